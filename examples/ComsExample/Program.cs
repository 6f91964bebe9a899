/*
 * Runs one example of each Coms service in turn. It reads connection settings and a table through
 * SQL, changes one row and writes it back, then refills the table with a parameterised filter.
 * Next it creates a remote FTP folder, uploads three temporary files, and lists, downloads and
 * reads one of them. Last it sends mail synchronously and asynchronously, then disposes the shared
 * mailer. The parts share no state, and each sets its own connection settings before use.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using Coms;

namespace ComsExample
{
    /// <summary>
    /// Does one of each Coms job against the local servers that tests/servers.sh starts.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // SQL: connection settings come from DatabaseConnections/Coms.conn on the FTP server.
            SQL Db = new SQL();
            Db.ReadConnectionFile("Coms.conn");
            // Db.Now is added to the Unix epoch, so the printed server time is read as the span
            // elapsed since then.
            Console.WriteLine("Server time: " + new DateTime(1970, 1, 1).Add(Db.Now) + " UTC");
            Db.ReadTable("Performers", "Score");
            DataTable Performers = Db.Tables["Performers"];
            foreach (DataRow Row in Performers.Rows)
                Console.WriteLine("{0} {1}", Row["Name"], Row["Score"]);
            // Only the in-memory row changes here; Db.Write sends it. An empty Performers table
            // makes Rows[0] throw.
            Performers.Rows[0]["Score"] = (Int32)Performers.Rows[0]["Score"] + 5;
            Db.Write();
            // Refills the same DataTable with a filter whose @param_val_0 placeholder is paired
            // with the 14 in the array, so the next line sees only the matching rows.
            Db.ReadTable(Performers, "`Score` > @param_val_0", new Object[] { 14 }, "Name");
            Console.WriteLine("Score above 14: " + String.Join(", ", Performers.AsEnumerable().Select(R => R["Name"] + " " + R["Score"])));

            // FTP: make a folder, upload three files into it, list it, download one and read it back.
            FTP.FtpUrl = "ftp.files.example";
            FTP.Username = "<FTP_USERNAME>";
            FTP.Password = "<FTP_PASSWORD>";
            FTP.CreateDirectories("uploads/example");
            foreach (String Name in new[] { "a.txt", "b.txt", "c.txt" })
            {
                String Local = Path.Combine(Path.GetTempPath(), Name);
                File.WriteAllLines(Local, new[] { "first line of " + Name, "second line" });
                // Each file is written to the temp folder first because PutFile takes a local path
                // and a remote folder.
                FTP.PutFile(Local, "/uploads/example");
            }
            Console.WriteLine("Listed: " + String.Join(", ", FTP.DirectoryList("/uploads/example")));
            FTP.GetFile("uploads/example/c.txt", Path.GetTempPath(), "c-copy.txt");
            Console.WriteLine("Downloaded: " + File.ReadAllText(Path.Combine(Path.GetTempPath(), "c-copy.txt")).Length + " bytes");
            Console.WriteLine("Read: " + String.Join(" | ", FTP.ReadFile("uploads/example/c.txt")));

            // Email: the local SMTP peer's certificate is self-signed, so this program accepts it.
            ServicePointManager.ServerCertificateValidationCallback = (S, C, Ch, E) => true;
            Email.Instance.User = "support@mailer.example";
            Email.Instance.Password = "coms-smtp-pass";
            Email.Instance.SendMail(new MailMessage("support@mailer.example", "judge@example.org", "Coms example", "Sent by SendMail."));
            // Wait blocks until the asynchronous send ends, so the mailer is not disposed below
            // while still sending.
            Email.Instance.SendMailAsync(new MailMessage("support@mailer.example", "judge@example.org", "Coms example async", "Sent by SendMailAsync.")).Wait();
            Console.WriteLine("Mail sent; see /tmp/lanbevex-servers/mail");
            Email Mailer = Email.Instance;
            Mailer.Dispose();
            // Prints whether Instance, read after Dispose, gives a different object from the
            // disposed one.
            Console.WriteLine("Disposed: " + Mailer.Disposed + "; next Instance is a new mailer: " + (Email.Instance != Mailer));
        }
    }
}
