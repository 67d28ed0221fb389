/*
 * Exercises the FileUtils File helpers on a temp file: write and read, byte overwrite, move,
 * recreate, then encrypt, decrypt and hash a string.
 */
#:project src/FileUtils.csproj
using File = FileUtils.File;

string a = Path.GetTempPath() + "fileutils-a.txt", b = a + ".moved";
File.Write(a, "hello");
File.Read(a);
Console.WriteLine(File.GetLastFileContent() + " " + File.IsReadComplete());
File.WriteBytes(a, new byte[] { 104, 105 });
// Clears any target left by an earlier run.
System.IO.File.Delete(b);
File.MoveFile(a, b);
new File().CreateFile(a, "created");
Console.WriteLine(System.IO.File.ReadAllText(b) + " " + System.IO.File.ReadAllText(a));
string secret = File.Encrypt("hello", "password");
Console.WriteLine(secret + " " + File.Decrypt(secret, "password"));
Console.WriteLine(File.MD5Encrypt("hello"));
