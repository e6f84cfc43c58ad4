# Stand-in for the mail server: an SMTP sink on 127.0.0.1 that prints each mail it receives
# (sender, recipients, subject, decoded body) and delivers nothing. Needs Python 3.11 (smtpd).
import warnings

warnings.simplefilter("ignore")
import asyncore
import email
import smtpd
import sys


class Sink(smtpd.SMTPServer):
    def process_message(self, peer, mailfrom, rcpttos, data, **kwargs):
        message = email.message_from_bytes(data)
        body = message.get_payload(decode=True) if not message.is_multipart() else message.get_payload(0).get_payload(decode=True)
        print("MAIL from %s to %s\nSubject: %s\n%s\n" % (mailfrom, ", ".join(rcpttos), message["Subject"], body.decode("utf-8", "replace")), flush=True)


Sink(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 2525), None)
asyncore.loop()
