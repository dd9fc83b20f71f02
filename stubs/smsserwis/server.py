# Stand-in for the HTTP SMS service that src/SmsApiClient.cs calls, for this project's tests/runs.
# 127.0.0.1:8081; --data DIR (default /tmp/smsserwis): accounts.txt "login;password;credits", outbox.txt "disposition;id;number;text".
import argparse, base64, hashlib, os, re, secrets, threading, urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

ap = argparse.ArgumentParser()
ap.add_argument('--data', default='/tmp/smsserwis')
D = ap.parse_args().data
ACC, OUT = os.path.join(D, 'accounts.txt'), os.path.join(D, 'outbox.txt')
lock = threading.Lock()

def lines(f):
    return open(f, encoding='utf-8').read().splitlines() if os.path.exists(f) else []

def accounts():
    return [l.split(';') for l in lines(ACC) if l.count(';') >= 2]

def save_accounts(acc):
    open(ACC, 'w', encoding='utf-8').write(''.join(';'.join(a) + '\n' for a in acc))

def parts(t):
    pl = re.search('[ąćęłńóśźżĄĆĘŁŃÓŚŹŻ]', t)
    one, many = (70, 67) if pl else (160, 153)
    return 1 if len(t) <= one else -(-len(t) // many)

def number(r):
    r = re.sub(r'^\+?48(?=\d{9}$)', '', r.strip())
    return r if re.fullmatch(r'\d{9}', r) else None

def error(fails):
    return '<error-response><errors>%s</errors></error-response>' % ''.join(
        '<error><message>%s</message><details><key>%s</key></details></error>' % (m, escape(k)) for k, m in fails)

class H(BaseHTTPRequestHandler):
    def reply(self, code, text, ctype='text/plain'):
        b = text.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(b)))
        self.end_headers()
        self.wfile.write(b)

    def user(self, acc):
        try:
            u, p = base64.b64decode(self.headers['Authorization'].split()[1]).decode('utf-8', 'replace').split(':', 1)
        except Exception:
            return None
        return next((a for a in acc if a[0] == u and hashlib.md5(a[1].encode()).hexdigest().upper() == p), None)

    def body(self):
        return self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8', 'replace')

    def do_GET(self):
        with lock:
            if not self.user(accounts()):
                return self.reply(401, 'Unauthorized')
            if self.path == '/account/credits':
                return self.reply(200, self.user(accounts())[2])
            m = re.fullmatch(r'/dispositions/(\d+)\.xml', self.path)
            msgs = [l.split(';', 3) for l in lines(OUT)]
            msgs = [x for x in msgs if m and x[0] == m.group(1)]
            if not msgs:
                return self.reply(404, 'Not found')
            self.reply(200, '<disposition><id>%s</id><messages>%s</messages></disposition>' % (m.group(1), ''.join(
                '<message><id>%s</id><status>sent</status></message>' % x[1] for x in msgs)), 'text/xml')

    def do_POST(self):
        data = self.body()
        with lock:
            acc = accounts()
            if self.path == '/sms/count':
                return self.reply(200, str(parts(data)))
            if self.path.startswith('/customers/new/') and self.path.endswith('/users.xml'):
                email = urllib.parse.parse_qs(data).get('email', [''])[0]
                if not email or any(a[0] == email for a in acc):
                    return self.reply(200, error([('', 'Login taken or empty: ' + escape(email))]), 'text/xml')
                pw = secrets.token_hex(4)
                save_accounts(acc + [[email, pw, '0']])
                return self.reply(200, '<user><login>%s</login><password>%s</password></user>' % (escape(email), pw), 'text/xml')
            if self.path != '/dispositions.xml':
                return self.reply(404, 'Not found')
            a = self.user(acc)
            if not a:
                return self.reply(401, 'Unauthorized')
            msgs = [(m.findtext('key', ''), m.findtext('recipient', ''), m.findtext('body', ''))
                    for m in ET.fromstring(data).iter('message')]
            credits, fails = int(a[2]), []
            for k, r, b in msgs:
                if not number(r):
                    fails.append((k, 'Invalid recipient number'))
                elif parts(b) > credits:
                    fails.append((k, 'Not enough credits'))
                else:
                    credits -= parts(b)
            if fails:
                return self.reply(200, error(fails), 'text/xml')
            a[2] = str(credits)
            save_accounts(acc)
            out = lines(OUT)
            did, mid = max([int(l.split(';')[0]) for l in out] + [0]) + 1, len(out)
            with open(OUT, 'a', encoding='utf-8') as f:
                for i, (k, r, b) in enumerate(msgs):
                    f.write('%d;%d;%s;%s\n' % (did, mid + i + 1, number(r), b.replace('\r', '').replace('\n', '\\n')))
            self.reply(200, '<disposition><id>%d</id><messages>%s</messages></disposition>' % (did, ''.join(
                '<message><id>%d</id><key>%s</key><status>queued</status></message>' % (mid + i + 1, escape(k))
                for i, (k, r, b) in enumerate(msgs))), 'text/xml')

os.makedirs(D, exist_ok=True)
ThreadingHTTPServer(('127.0.0.1', 8081), H).serve_forever()
