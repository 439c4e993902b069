#!/usr/bin/env python3
"""Stand-in for the remote config service and the download server that its config names.

Usage: remote_config_server.py INSTALLER [PORT]   (port 8000 unless told otherwise)
GET /remote-config answers a config whose downloadLink points at INSTALLER on this server;
GET /<INSTALLER's file name> answers its bytes.
"""
import hashlib
import http.server
import json
import os
import sys

INSTALLER = sys.argv[1]
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 8000
NAME = os.path.basename(INSTALLER)


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        with open(INSTALLER, "rb") as f:
            data = f.read()
        if self.path == "/remote-config":
            windows = {
                "size": len(data),
                "deprecated": False,
                "downloadLink": "http://127.0.0.1:%d/%s" % (PORT, NAME),
                "installerMd5": hashlib.md5(data).hexdigest(),
                "version": "1.0.0",
            }
            body = json.dumps({"version": "1.0.0", "content": {"windows": windows}}).encode()
        elif self.path == "/" + NAME:
            body = data
        else:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
