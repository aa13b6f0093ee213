# Stand-in for the licence server that RegisterPrev.CheckRegKeyDatabase asks (the real one cannot
# be had here). It refuses every key: whatever the query, it answers -1 ("invalid").
# Start: python3 stubs/licence-server/server.py PORT   (listens on 127.0.0.1 only)
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.end_headers()
        self.wfile.write(b"-1")


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8765), Refuse).serve_forever()
