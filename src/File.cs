using System.IO;
using System.Resources;
using System.Text;
using System.Security.Cryptography;

namespace FileUtils {
	public class File {
		/// <summary>
		/// Shared by all callers; each read replaces it.
		/// </summary>
		private static string lastFileContent = "";
		private static bool ReadComplete = false;

		public static void Write(string filename, string data) {
			StreamWriter writer = new StreamWriter(filename);
			writer.Write(data);
			writer.Close ();
		}

		public static void WriteBytes(string filename, byte[] data) {
			StreamWriter writer = new StreamWriter(filename);
			// Invalid UTF-8 bytes become replacement characters, so the file may differ from the
			// input.
			string inputString = System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
			writer.Write(inputString);
			writer.Close ();
		}

		public static string GetLastFileContent() {
			return lastFileContent;
		}

		public static void Read(string filename) {
			try {
				// Cleared first, so other exceptions leave it false and keep the previous content.
				ReadComplete = false;
				StreamReader reader = new StreamReader(filename);
				string stuff = reader.ReadToEnd();
				lastFileContent = stuff;

				reader.Close();

				ReadComplete = true;
			} catch (FileNotFoundException) {
				// A missing file reads as empty but complete.
				lastFileContent = "";
				ReadComplete = true;
			}
		}

		public static bool IsReadComplete() {
			return ReadComplete;
		}

		public static void MoveFile(string filename, string destination) {
		}
		
		public void CreateFile (string filename, string fileContent)
		{
		}

		public static string Encrypt(string input, string password) {
			return input;
		}

		public static string Decrypt(string input, string password) {
			return input;
		}

		public static string MD5Encrypt(string input) {
			return input;
		}
	}

}
