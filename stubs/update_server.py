#!/usr/bin/env python3
"""Stand-in for the update server, run as the program's HTTP proxy on 127.0.0.1.
It answers GET http://tuner-apps.example/updates/deskbtuner.txt with the version it is
given and 404 to anything else, so nothing reaches the network.
Usage: update_server.py VERSION [PORT]"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

URL = "http://tuner-apps.example/updates/deskbtuner.txt"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        found = self.path == URL
        body = sys.argv[1].encode() if found else b"not found"
        self.send_response(200 if found else 404)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 8631), Handler).serve_forever()
