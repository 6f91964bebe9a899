/*
 * Exercises the FTP helper's static methods against a local FTP server, checking each result by
 * reading the served folder straight from disk. xUnit builds a new test-class instance per test,
 * so the constructor resets the shared static settings and gives each test its own empty folder.
 */
using System;
using System.IO;
using Coms;
using Xunit;

// Needs the FTP server of tests/servers.sh (pyftpdlib on 127.0.0.1:21, serving Root), with
// ftp.files.example pointed at 127.0.0.1 in /etc/hosts.
public class FtpTests
{
    const string Root = "/tmp/lanbevex-servers/ftp";
    /// <summary>
    /// "t" plus a GUID in "N" form (32 hex digits, no hyphens) names this test's folder, both on
    /// disk under Root and as "/" + dir on the server.
    /// </summary>
    readonly string dir = "t" + Guid.NewGuid().ToString("N");

    public FtpTests()
    {
        // These settings are static and shared; the missing-file test points FtpUrl at port 1, and
        // this line sets it back before the next test.
        FTP.FtpUrl = "ftp.files.example";
        FTP.Username = "<FTP_USERNAME>";
        FTP.Password = "<FTP_PASSWORD>";
        Directory.CreateDirectory(Path.Combine(Root, dir));
    }

    [Fact]
    public void CreateDirectoriesMakesEachMissingLevelAndSkipsExistingOnes()
    {
        FTP.CreateDirectories(dir + "/a/b");
        // The second call reuses the existing "a", so it passes only if a level that is already
        // there is skipped rather than failing the call.
        FTP.CreateDirectories(dir + "/a/c");

        Assert.True(Directory.Exists(Path.Combine(Root, dir, "a/b")));
        Assert.True(Directory.Exists(Path.Combine(Root, dir, "a/c")));
    }

    [Fact]
    public void PutFileUploadsIntoTheDirectory()
    {
        string local = Path.Combine(Path.GetTempPath(), dir + ".bin");
        // CR, LF, NUL and 255 would come back changed if the transfer rewrote line endings or
        // text, so an equal read-back shows a byte-exact transfer.
        File.WriteAllBytes(local, new byte[] { 1, 13, 10, 0, 255 });

        // The second argument is the remote folder; the file keeps its local name there, as the
        // check below relies on.
        FTP.PutFile(local, "/" + dir);

        Assert.Equal(new byte[] { 1, 13, 10, 0, 255 }, File.ReadAllBytes(Path.Combine(Root, dir, dir + ".bin")));
    }

    [Fact]
    public void PutFileOfAMissingFileThrowsBeforeAnyRequest()
    {
        // Nothing listens on port 1: a request would fail with a WebException instead.
        FTP.FtpUrl = "127.0.0.1:1";
        string missing = Path.Combine(Path.GetTempPath(), dir + ".missing");

        var e = Assert.Throws<FileNotFoundException>(() => FTP.PutFile(missing, "/" + dir));
        Assert.Equal("File No Longer Exists : " + missing, e.Message);
    }

    [Fact]
    public void DirectoryListGivesEveryName()
    {
        foreach (string name in new[] { "d", "a", "c" })
            File.WriteAllText(Path.Combine(Root, dir, name), name);
        Directory.CreateDirectory(Path.Combine(Root, dir, "b"));

        // pyftpdlib's NLST sends the names sorted, CRLF-terminated and without "." and "..".
        Assert.Equal(new[] { "a", "b", "c", "d" }, FTP.DirectoryList("/" + dir));
    }

    [Fact]
    public void GetFileDownloadsTheBytesToTheTargetFile()
    {
        File.WriteAllBytes(Path.Combine(Root, dir, "song.bin"), new byte[] { 0, 13, 10, 200 });
        string target = Path.GetTempPath();

        // The arguments are the remote path, the local folder and the local file name.
        FTP.GetFile(dir + "/song.bin", target, dir + ".bin");

        Assert.Equal(new byte[] { 0, 13, 10, 200 }, File.ReadAllBytes(Path.Combine(target, dir + ".bin")));
    }

    [Fact]
    public void ReadFileReturnsTheNonEmptyLines()
    {
        // The empty line between "two" and "three" and the final CRLF must yield no empty entries.
        File.WriteAllText(Path.Combine(Root, dir, "list.txt"), "one\r\ntwo\r\n\r\nthree\r\n");

        Assert.Equal(new[] { "one", "two", "three" }, FTP.ReadFile(dir + "/list.txt"));
    }
}
