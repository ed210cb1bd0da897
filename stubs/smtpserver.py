#!/usr/bin/env python3
"""Stand-in for an SMTP server on this machine, for the e-mail of JalriVo's Reports page.

    python3 stubs/smtpserver.py [FOLDER] [PORT]

Listens on localhost (port 25 by default, the port SmtpClient uses) and saves each mail it is
given, as sent, into FOLDER (default /tmp/jalrivo-mail) as <n>.eml.
"""
import os, socketserver, sys

FOLDER = sys.argv[1] if len(sys.argv) > 1 else "/tmp/jalrivo-mail"
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 25


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode())

    def handle(self):
        self.reply("220 localhost SMTP stand-in")
        sender, recipients = None, []
        for line in self.rfile:
            command = line.decode(errors="replace").strip()
            verb = command[:4].upper()
            if verb in ("HELO", "EHLO"):
                self.reply("250 localhost")
            elif verb == "MAIL":
                sender, recipients = command[10:].strip(), []
                self.reply("250 OK")
            elif verb == "RCPT":
                recipients.append(command[8:].strip())
                self.reply("250 OK")
            elif verb == "DATA":
                if not sender or not recipients:
                    self.reply("503 MAIL and RCPT first")
                    continue
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                data = []
                for body in self.rfile:
                    if body in (b".\r\n", b".\n"):
                        break
                    data.append(body[1:] if body.startswith(b"..") else body)
                os.makedirs(FOLDER, exist_ok=True)
                path = os.path.join(FOLDER, "%d.eml" % (len(os.listdir(FOLDER)) + 1))
                with open(path, "wb") as f:
                    f.write(b"".join(data))
                print("mail from %s to %s saved as %s" % (sender, ", ".join(recipients), path), flush=True)
                self.reply("250 OK")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            elif verb in ("RSET", "NOOP"):
                self.reply("250 OK")
            else:
                self.reply("502 Command not implemented")


if __name__ == "__main__":
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", PORT), Session) as server:
        server.serve_forever()
