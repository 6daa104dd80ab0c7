"""Stand-in for the mail server (SMTP) that the program sends through (cSendMail; DESIGN 5).

A local SMTP server (Debian python3-aiosmtpd) on 127.0.0.1. Each received mail is written as one
.eml file to the mail folder. AUTH LOGIN/PLAIN is offered without TLS and any user/password is
accepted, so the program's settings (General tab: server, username = from address, password,
port) can point here.
Usage: /usr/bin/python3 smtp_server.py PORT MAILDIR
"""
import os
import sys
import time
import uuid

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult


class SaveToFolder:
    def __init__(self, folder):
        self.folder = folder

    async def handle_DATA(self, server, session, envelope):
        name = time.strftime("%Y%m%d-%H%M%S-") + uuid.uuid4().hex[:8] + ".eml"
        head = "X-Mail-From: %s\r\nX-Rcpt-To: %s\r\n" % (envelope.mail_from, ", ".join(envelope.rcpt_tos))
        with open(os.path.join(self.folder, name), "wb") as f:
            f.write(head.encode() + envelope.original_content)
        return "250 Message accepted for delivery"


def accept_any(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True)


def main():
    port = int(sys.argv[1])
    folder = sys.argv[2]
    os.makedirs(folder, exist_ok=True)
    controller = Controller(SaveToFolder(folder), hostname="127.0.0.1", port=port,
                            authenticator=accept_any, auth_require_tls=False)
    controller.start()
    try:
        while True:
            time.sleep(3600)
    finally:
        controller.stop()


if __name__ == "__main__":
    main()
