#!/usr/bin/env python3
"""Local SMTP sink for the tests: accepts every message and writes it as a .eml file.

Settings (environment): ZALVEVEL_SMTP_HOST (default 127.0.0.1), ZALVEVEL_SMTP_PORT (default 2525),
ZALVEVEL_SMTP_DIR (default /tmp/zalvevel-mail). The STDSMTPServer row that db/postgresql/23_approval.sql
seeds points at the same host and port. Start: python3 db/smtp_sink.py &
"""
import os, socketserver, uuid

HOST = os.environ.get("ZALVEVEL_SMTP_HOST", "127.0.0.1")
PORT = int(os.environ.get("ZALVEVEL_SMTP_PORT", "2525"))
OUT = os.environ.get("ZALVEVEL_SMTP_DIR", "/tmp/zalvevel-mail")


class Handler(socketserver.StreamRequestHandler):
    def say(self, line):
        self.wfile.write((line + "\r\n").encode("ascii"))

    def handle(self):
        self.say("220 zalvevel smtp sink")
        sender, rcpts = "", []
        for raw in self.rfile:
            cmd = raw.decode("utf-8", "replace").rstrip("\r\n")
            verb = cmd[:4].upper()
            if verb in ("HELO", "EHLO"):
                self.say("250 ok")
            elif verb == "MAIL":
                sender, rcpts = cmd[10:].strip(), []
                self.say("250 ok")
            elif verb == "RCPT":
                rcpts.append(cmd[8:].strip())
                self.say("250 ok")
            elif verb == "DATA":
                self.say("354 end with <CRLF>.<CRLF>")
                body = []
                for line in self.rfile:
                    if line in (b".\r\n", b".\n"):
                        break
                    body.append(line[1:] if line.startswith(b"..") else line)
                name = os.path.join(OUT, uuid.uuid4().hex + ".eml")
                with open(name, "wb") as f:
                    f.write(("X-Sink-From: %s\r\nX-Sink-To: %s\r\n" % (sender, ", ".join(rcpts))).encode("utf-8"))
                    f.write(b"".join(body))
                self.say("250 queued")
            elif verb == "QUIT":
                self.say("221 bye")
                return
            else:  # RSET, NOOP and anything else
                self.say("250 ok")


if __name__ == "__main__":
    os.makedirs(OUT, exist_ok=True)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer((HOST, PORT), Handler) as server:
        server.serve_forever()
