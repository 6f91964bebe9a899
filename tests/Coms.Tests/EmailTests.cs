/*
 * Tests the Email singleton against a local SMTP peer that a shell script starts and stops. Each
 * theory runs twice, once through SendMail and once through SendMailAsync, by way of Send. The
 * tests check three things: a send falls through the closed ports 25 and 587 to 2525, a stopped
 * peer or a wrong password ends in one error naming all three ports, and Dispose makes Instance
 * hand out a new object.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading.Tasks;
using Coms;
using Xunit;

// FTP's settings are static and SQL.ReadConnectionFile changes them, and one email test stops the
// SMTP peer: the test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Needs the servers of tests/servers.sh: the SMTP peer on 127.0.0.1:2525 only, with
// pro.turbo-smtp.com pointed at 127.0.0.1 in /etc/hosts.
public class EmailTests
{
    /// <summary>
    /// The peer writes each message it receives here as an .eml file, and the send test finds its
    /// own message by a unique subject.
    /// </summary>
    const string MailDir = "/tmp/lanbevex-servers/mail";

    public EmailTests()
    {
        // The peer's certificate is self-signed; the test accepts it, the library does not.
        ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
        Email.Instance.User = "support@mailer.example";
        Email.Instance.Password = "coms-smtp-pass";
    }

    /// <summary>
    /// A refused TCP connection means nothing is listening on that port.
    /// </summary>
    static bool Listening(int port)
    {
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }

    static void Servers(string action)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries' folder to the folder holding the script, so the script
        // runs from there.
        while (!File.Exists(Path.Combine(dir, "tests/servers.sh")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        using (Process p = Process.Start(new ProcessStartInfo("bash", "tests/servers.sh " + action + " smtp") { WorkingDirectory = dir, UseShellExecute = false }))
            p.WaitForExit();
    }

    /// <summary>
    /// Lets one test body cover both paths: a synchronous failure throws inside the ThrowsAsync
    /// lambda, so it is caught the same way.
    /// </summary>
    static Task Send(bool async, MailMessage message)
    {
        if (async)
            return Email.Instance.SendMailAsync(message);
        Email.Instance.SendMail(message);
        return Task.CompletedTask;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task SendsOverStartTlsOnPort2525After25And587Fail(bool async)
    {
        Assert.False(Listening(25));
        Assert.False(Listening(587));
        string subject = "Result " + Guid.NewGuid();

        await Send(async, new MailMessage("support@mailer.example", "judge@example.org", subject, "Ann won."));

        // The Guid in the subject keeps messages left by earlier runs from making Single fail.
        string mail = Directory.GetFiles(MailDir, "*.eml").Select(File.ReadAllText).Single(m => m.Contains("Subject: " + subject));
        Assert.Contains("X-Envelope-To: judge@example.org", mail);
        Assert.EndsWith("\r\n\r\nAnn won.", mail.TrimEnd());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task FailsWithOneErrorWhenNoPortAnswers(bool async)
    {
        Servers("stop");
        try
        {
            Assert.False(Listening(2525));
            Exception e = await Assert.ThrowsAsync<Exception>(() => Send(async, new MailMessage("support@mailer.example", "judge@example.org", "x", "y")));
            Assert.Equal("Email failed to send on ports 25, 587 and 2525!", e.Message);
        }
        finally
        {
            // Restarting in finally means later tests find the peer running even when an assertion
            // fails.
            Servers("start");
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task AWrongPasswordEndsInTheAllPortsError(bool async)
    {
        // xUnit runs the constructor again before the next test, which restores the right
        // password.
        Email.Instance.Password = "wrong";

        Exception e = await Assert.ThrowsAsync<Exception>(() => Send(async, new MailMessage("support@mailer.example", "judge@example.org", "x", "y")));

        Assert.Equal("Email failed to send on ports 25, 587 and 2525!", e.Message);
    }

    [Fact]
    public void DisposeClearsTheInstance()
    {
        Email mailer = Email.Instance;
        Assert.Same(mailer, Email.Instance);

        mailer.Dispose();

        Assert.True(mailer.Disposed);
        Assert.NotSame(mailer, Email.Instance);
    }
}
