"""Stand-in for the FTP server that holds employee portraits and leave documents (DESIGN 5).

A local FTP server (Debian python3-pyftpdlib) on 127.0.0.1 with one user who may read and write
under the root folder. The program's settings (Employees and Leave tabs: address, username,
password, port) point here.
Usage: /usr/bin/python3 ftp_server.py PORT ROOT USER PASSWORD
"""
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


def main():
    port, root, user, password = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
    os.makedirs(root, exist_ok=True)
    authorizer = DummyAuthorizer()
    authorizer.add_user(user, password, root, perm="elradfmwMT")
    handler = FTPHandler
    handler.authorizer = authorizer
    handler.passive_ports = range(30000, 30100)
    server = FTPServer(("127.0.0.1", port), handler)
    server.serve_forever()


if __name__ == "__main__":
    main()
