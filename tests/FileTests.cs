/*
 * These xUnit facts pin down the File helpers: reads keep their content and completion in static
 * state, byte writes keep every byte, and encryption round-trips with new output each call.
 */
using System.IO;
using System.Security.Cryptography;
using Xunit;
using File = FileUtils.File;

public class FileTests {
	[Fact]
	public void ReadGivesBackWrittenTextOrEmptyOrThrows() {
		File.Write("r.txt", "text");
		File.Read("r.txt");
		Assert.True(File.IsReadComplete());
		Assert.Equal("text", File.GetLastFileContent());
		// A missing directory throws, clears the completion flag and keeps the earlier content,
		// while a missing file in an existing directory reads as empty and complete.
		Assert.Throws<DirectoryNotFoundException>(() => File.Read("none/r.txt"));
		Assert.False(File.IsReadComplete());
		Assert.Equal("text", File.GetLastFileContent());
		File.Read("none.txt");
		Assert.True(File.IsReadComplete());
		Assert.Equal("", File.GetLastFileContent());
	}

	[Fact]
	public void WriteBytesKeepsBytes() {
		byte[] data = { 0x00, 0xFF, 0xC3, 0x28 };
		File.WriteBytes("b.bin", data);
		Assert.Equal(data, System.IO.File.ReadAllBytes("b.bin"));
	}

	[Fact]
	public void CreateFileThenMoveFile() {
		System.IO.File.Delete("m2.txt");
		new File().CreateFile("m1.txt", "text");
		File.MoveFile("m1.txt", "m2.txt");
		Assert.False(System.IO.File.Exists("m1.txt"));
		Assert.Equal("text", System.IO.File.ReadAllText("m2.txt"));
	}

	[Fact]
	public void EncryptRoundTripsDiffersAndRefusesWrongPassword() {
		string secret = File.Encrypt("héllo", "pw");
		Assert.Equal("héllo", File.Decrypt(secret, "pw"));
		Assert.NotEqual(secret, File.Encrypt("héllo", "pw"));
		Assert.ThrowsAny<CryptographicException>(() => File.Decrypt(secret, "bad"));
	}

	[Fact]
	public void MD5EncryptGivesHexHash() {
		// The expected value is the standard MD5 digest of "abc" in lowercase hex.
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", File.MD5Encrypt("abc"));
	}
}
