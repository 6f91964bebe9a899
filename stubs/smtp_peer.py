# Stands in for the mail provider's SMTP server that Coms.Email sends through (test peer only).
# Listens on 127.0.0.1 only, offers STARTTLS (TLS 1.0 allowed, since Mono's SmtpClient speaks
# no newer) with a self-signed certificate made at start, requires AUTH LOGIN/PLAIN with the
# given user and password (a refused login is answered 535), and writes each received message
# to MAILDIR as <pid>-<n>.eml, headed by its envelope sender and recipients.
# Usage: /usr/bin/python3 stubs/smtp_peer.py PORT MAILDIR USER PASSWORD
import os
import signal
import ssl
import subprocess
import sys
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword

port, maildir, user, password = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
os.makedirs(maildir, exist_ok=True)

cert, key = os.path.join(maildir, "peer.crt"), os.path.join(maildir, "peer.key")
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "1",
                "-subj", "/CN=localhost", "-keyout", key, "-out", cert],
               check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.load_cert_chain(cert, key)


def authenticator(server, session, envelope, mechanism, auth_data):
    ok = (isinstance(auth_data, LoginPassword)
          and auth_data.login.decode() == user and auth_data.password.decode() == password)
    return AuthResult(success=ok, handled=False)


class Handler:
    count = 0

    async def handle_DATA(self, server, session, envelope):
        Handler.count += 1
        name = os.path.join(maildir, "%d-%d.eml" % (os.getpid(), Handler.count))
        with open(name + ".part", "wb") as f:
            f.write(("X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n"
                     % (envelope.mail_from, ", ".join(envelope.rcpt_tos))).encode())
            f.write(envelope.original_content)
        os.replace(name + ".part", name)
        return "250 OK"


controller = Controller(Handler(), hostname="127.0.0.1", port=port, tls_context=context,
                        require_starttls=True, auth_required=True, authenticator=authenticator)
controller.start()
stop = threading.Event()
signal.signal(signal.SIGTERM, lambda *a: stop.set())
signal.signal(signal.SIGINT, lambda *a: stop.set())
print("smtp peer on 127.0.0.1:%d" % port, flush=True)
stop.wait()
controller.stop()
