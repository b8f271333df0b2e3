#!/usr/bin/env python3
"""Stand-in for HTTPScan's image server, which recognises the sheets and is not rebuilt here.

python3 stubs/imageserver.py PORT FOLDER listens on 127.0.0.1:PORT. For each connection it reads
one command line and prints it (the command log). After a line BDGS,name,length it reads that many
bytes and saves them as FOLDER/name. It answers nothing.
"""
import os
import socketserver
import sys


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        line = self.rfile.readline().decode("utf-8").rstrip("\n")
        print(line, flush=True)
        parts = line.split(",")
        if parts[0] == "BDGS" and len(parts) == 3:
            data = self.rfile.read(int(parts[2]))
            with open(os.path.join(sys.argv[2], os.path.basename(parts[1])), "wb") as f:
                f.write(data)


if __name__ == "__main__":
    os.makedirs(sys.argv[2], exist_ok=True)
    with socketserver.TCPServer(("127.0.0.1", int(sys.argv[1])), Handler) as server:
        server.serve_forever()
