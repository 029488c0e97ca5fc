#!/usr/bin/env python3
"""Stand-in for the wallpaper web site: serves the files under stubs/site on 127.0.0.1 (the
newest version at updates/version.txt, the collection pages under wallpapers/) and answers the
install report, printing every request it gets."""
import http.server
import os
import sys

class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=os.path.join(os.path.dirname(os.path.abspath(__file__)), "site"), **kwargs)

    def do_GET(self):
        if self.path.startswith("/install"):
            print("site: install reported:", self.path, flush=True)
            self.send_response(200)
            self.end_headers()
            self.wfile.write(b"ok")
            return
        super().do_GET()

    def log_message(self, format, *args):
        print("site:", format % args, flush=True)

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
