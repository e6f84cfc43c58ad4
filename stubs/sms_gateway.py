# Stand-in for the HTTP SMS gateway: takes each message (GET or POST, fields mobile, message and,
# abroad, countrycode) on 127.0.0.1 and prints its number, dial code and text instead of sending it.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse


class Gateway(BaseHTTPRequestHandler):
    def do_GET(self):
        self.take(urlparse(self.path).query)

    def do_POST(self):
        self.take(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())

    def take(self, query):
        fields = {k: v[0] for k, v in parse_qs(query).items()}
        print("SMS to %s (dial code %s): %s" % (fields.get("mobile"), fields.get("countrycode", "national"), fields.get("message")), flush=True)
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b"OK")

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 9025), Gateway).serve_forever()
