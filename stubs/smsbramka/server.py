# Stand-in for SMS centre "1" (FTP file gateway + phone gateway), for this project's tests/runs. Run as root:
# HTTP :80 (smsCentrum/klienci/<login>.txt, smsCentrum/serwer/serwer1.txt), FTP :21 (uploads into dowyslania/, klienci/), TCP 127.0.0.1:9100 ("number|text" -> id).
import argparse, os, re, socket, socketserver, threading, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

ap = argparse.ArgumentParser()
ap.add_argument('--data', default='/tmp/smsbramka')
ap.add_argument('--hosts', action='store_true')  # kept for scripts; /etc/hosts is always checked
D = os.path.abspath(ap.parse_args().data)
for d in ('dowyslania', 'klienci', 'serwer'):
    os.makedirs(os.path.join(D, d), exist_ok=True)
open(os.path.join(D, 'serwer', 'serwer1.txt'), 'w').write('127.0.0.1;9100')
HOSTS = '127.0.0.1 pliki.smshub.example pliki.vendor.example smshub.example'
try:
    h = open('/etc/hosts').read()
    if HOSTS not in h:
        open('/etc/hosts', 'a').write(('' if h.endswith('\n') else '\n') + HOSTS + '\n')
except OSError as e:
    print('cannot update /etc/hosts:', e)
lock = threading.Lock()

class Http(BaseHTTPRequestHandler):
    def do_GET(self):
        m = re.fullmatch(r'/smsCentrum/(klienci/[^/]+\.txt|serwer/serwer1\.txt)', urllib.parse.unquote(self.path))
        f = m and os.path.join(D, m.group(1))
        if not f or not os.path.isfile(f):
            return self.send_error(404)
        b = open(f, 'rb').read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(b)))
        self.end_headers()
        self.wfile.write(b)

class Phone(socketserver.BaseRequestHandler):
    def handle(self):
        s, data = self.request, b''
        s.settimeout(5)
        try:
            while True:
                chunk = s.recv(65536)
                if not chunk:
                    break
                data += chunk
                s.settimeout(0.3)
        except socket.timeout:
            pass
        nr, _, text = data.decode('utf-8', 'replace').partition('|')
        with lock:
            f = os.path.join(D, 'telefon.txt')
            n = len(open(f, encoding='utf-8').read().splitlines()) + 1 if os.path.exists(f) else 1
            open(f, 'a', encoding='utf-8').write('%s|%s\n' % (nr, text.replace('\r', '').replace('\n', '\\n')))
        s.sendall(str(n).encode('ascii'))

threading.Thread(target=ThreadingHTTPServer(('127.0.0.1', 80), Http).serve_forever, daemon=True).start()
socketserver.ThreadingTCPServer.allow_reuse_address = True
threading.Thread(target=socketserver.ThreadingTCPServer(('127.0.0.1', 9100), Phone).serve_forever, daemon=True).start()
auth = DummyAuthorizer()
for u, p in (('FTP_USER', 'FTP_PASSWORD'), ('FTP_USER_PLACEHOLDER', 'FTP_PASSWORD_PLACEHOLDER')):
    auth.add_user(u, p, D, perm='elradfmwMT')
FTPHandler.authorizer = auth
FTPServer(('127.0.0.1', 21), FTPHandler).serve_forever()
