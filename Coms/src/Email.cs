using System;
using System.Linq;
using System.Threading.Tasks;
using System.Security;
using System.Net;
using System.Net.Mail;

namespace Coms
{
    /// <summary>
    /// Process-wide mailer reached only through Instance; the constructor is private, so the first
    /// Instance read creates it and later reads return that same object until Dispose clears it.
    /// </summary>
    public class Email : IDisposable
    {
        private static Email _Instance = null;
        /// <summary>
        /// Creating the object stores it in _Instance from the constructor, so this getter both
        /// builds and caches on first use.
        /// </summary>
        public static Email Instance { get { return _Instance ?? new Email(); } }

        private String _User = "support@mailer.example";
        private String _Password = "<SMTP_PASSWORD>";

        private Email() : base()
        {
            _Instance = this;
        }

        public String User
        {
            set { _User = value; }
            private get { return _User; }
        }

        public String Password
        {
            set { _Password = value; }
            private get { return _Password; }
        }

        private SecureString SecurePassword
        {
            get
            {
                SecureString SS = new SecureString();
                // A new SecureString is filled character by character on every read, so each
                // Credentials call gets its own copy of the password.
                Password.ToList().ForEach(C => SS.AppendChar(C));
                return SS;
            }
        }

        private NetworkCredential Credentials { get { return new NetworkCredential(User, SecurePassword); } }

        public void SendMail(MailMessage MM)
        {
            Int32 port = 0;
            // Ports are tried in this order: 25, then 587, then 2525. The index moves on before
            // Send runs, so a failed send retries on the next port.
            Int32[] ports = {25, 587, 2525}; 
            Boolean sent = false;
            Exception failure = null;

            using (SmtpClient Out = new SmtpClient()
            {
                Host = "pro.turbo-smtp.com",
                UseDefaultCredentials = false,
                EnableSsl = true,
                Credentials = Credentials
            })
            {
                // Any exception other than running past the last port is kept and the loop tries
                // the next port. Only the read of ports[3] ends the loop with an error.
                while (!sent)
                {
                    try
                    {
                        Out.Port = ports[port++];
                        Out.Send(MM);
                        sent = true;
                    }
                    catch (Exception e)
                    {
                        // IndexOutOfRangeException here can only come from ports[port++] after all
                        // three ports have failed; the last port's failure is thrown as the cause.
                        if (e is IndexOutOfRangeException)
                            throw new Exception("Email failed to send on ports 25, 587 and 2525!", failure);
                        failure = e;
                    }
                }
            }
        }

        public async Task SendMailAsync(MailMessage Message)
        {
            Int32 port = 0;
            Int32[] ports = { 25, 587, 2525 };
            Boolean sent = false;
            Exception failure = null;

            using (SmtpClient Out = new SmtpClient()
            {
                Host = "pro.turbo-smtp.com",
                UseDefaultCredentials = false,
                EnableSsl = true,
                Credentials = Credentials
            })
            {
                // Same port sequence and retry rule as SendMail, but awaited; a failed attempt on
                // one port surfaces, as the cause, only if all three fail.
                while (!sent)
                {
                    try
                    {
                        Out.Port = ports[port++];
                        // Mono's SmtpClient raises SendCompleted before it is free again, so an awaited
                        // retry on the same client fails as busy; Send on a pool thread does not.
                        await Task.Run(() => Out.Send(Message));
                        sent = true;
                    }
                    catch (Exception e)
                    {
                        if (e is IndexOutOfRangeException)
                            throw new Exception("Email failed to send on ports 25, 587 and 2525!", failure);
                        failure = e;
                    }
                }
            }
        }

        /// <summary>
        /// True once Dispose has cleared the shared instance. A later Instance read builds a fresh
        /// object with the default user and password.
        /// </summary>
        public Boolean Disposed { get { return _Instance == null; } }

        public void Dispose()
        {
            _Instance = null;
            // The setters are public but the getters are private, so clearing here is the only
            // reset of the stored credentials.
            Password = null;
            User = null;
        }

        public class RestMessage
        {
            public String error { get; set; }
            public String message { get; set; }

            public RestMessage() { }
        }
    }
}
