/*
 * Provides static file helpers and password-based text encryption. Read loads a whole file into
 * shared static fields, so GetLastFileContent and IsReadComplete reflect only the latest Read.
 * Encrypt and Decrypt share one layout: 12-byte salt, 16-byte tag, then ciphertext,
 * Base64-encoded.
 */
using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Security.Cryptography;

namespace FileUtils {
	public class File {
		private static string lastFileContent = "";
		private static bool ReadComplete = false;

		public static void Write(string filename, string data) {
			StreamWriter writer = new StreamWriter(filename);
			writer.Write(data);
			writer.Close ();
		}

		public static void WriteBytes(string filename, byte[] data) {
			StreamWriter writer = new StreamWriter(filename);
			writer.BaseStream.Write(data, 0, data.Length);
			writer.Close ();
		}

		public static string GetLastFileContent() {
			return lastFileContent;
		}

		/// <summary>
		/// The flag is cleared first; a missing file yields empty content with the flag set, while
		/// any other exception propagates and leaves it false.
		/// </summary>
		public static void Read(string filename) {
			try {
				ReadComplete = false;
				StreamReader reader = new StreamReader(filename);
				string stuff = reader.ReadToEnd();
				lastFileContent = stuff;

				reader.Close();

				ReadComplete = true;
			} catch (FileNotFoundException) {
				lastFileContent = "";
				ReadComplete = true;
			}
		}

		public static bool IsReadComplete() {
			return ReadComplete;
		}

		public static void MoveFile(string filename, string destination) {
			System.IO.File.Move(filename, destination);
		}
		
		public void CreateFile (string filename, string fileContent)
		{
			Write(filename, fileContent);
		}

		public static string Encrypt(string input, string password) {
			byte[] salt = RandomNumberGenerator.GetBytes(12);
			byte[] plain = Encoding.UTF8.GetBytes(input);
			// For "hi", 2 plaintext bytes give a 30-byte buffer and 40 Base64 characters.
			byte[] data = new byte[28 + plain.Length];
			salt.CopyTo(data, 0);
			Cipher(password, salt).Encrypt(salt, plain, data.AsSpan(28), data.AsSpan(12, 16));
			return Convert.ToBase64String(data);
		}

		public static string Decrypt(string input, string password) {
			byte[] data = Convert.FromBase64String(input);
			byte[] plain = new byte[data.Length - 28];
			Cipher(password, data[..12]).Decrypt(data[..12], data[28..], data[12..28], plain);
			return Encoding.UTF8.GetString(plain);
		}

		private static AesGcm Cipher(string password, byte[] salt) {
			// The salt, also used as the GCM nonce, drives 100000 PBKDF2-SHA256 rounds to make a
			// 32-byte AES-256 key.
			return new AesGcm(Rfc2898DeriveBytes.Pbkdf2(password, salt, 100000, HashAlgorithmName.SHA256, 32), 16);
		}

		public static string MD5Encrypt(string input) {
			// Yields 32 lowercase hex characters.
			return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(input)));
		}
	}

}
