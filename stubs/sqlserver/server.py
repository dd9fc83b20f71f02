# Stand-in for SQL Server (this project's tests/runs): a TDS 7.4 server on 127.0.0.1:1433 over sqlite3 (tsql.py).
# Run: /usr/bin/python3 stubs/sqlserver/server.py [--data DIR]; database X = DIR/x.db, made from sql/*.sql + seed/wspolne.sql + seed/<X up to '-'>.sql.
import os, re, sys, glob, struct, socketserver, threading, traceback, datetime as dt
from decimal import Decimal
HERE = os.path.dirname(os.path.abspath(__file__))
sys.path.insert(0, HERE)
from tsql import Database, SqlError

DATA = sys.argv[sys.argv.index('--data') + 1] if '--data' in sys.argv else '/tmp/sqlstub'
LOCK = threading.Lock()
COLL = bytes.fromhex('0904d00034')  # SQL_Latin1_General_CP1_CI_AS
D1900 = dt.datetime(1900, 1, 1)
CMD = {'INSERT': 0xc3, 'DELETE': 0xc4, 'UPDATE': 0xc5}


def bvar(s): b = s.encode('utf-16-le'); return bytes([len(b) // 2]) + b
def usvar(s): b = s.encode('utf-16-le'); return struct.pack('<H', len(b) // 2) + b
def tok(t, body): return bytes([t]) + struct.pack('<H', len(body)) + body
def done(t, status, cmd, count): return bytes([t]) + struct.pack('<HHQ', status, cmd, count)
def error(msg, num, cls=16): return tok(0xaa, struct.pack('<iBB', num, 1, cls) + usvar(msg) + bvar('SQLSTUB') + bvar('') + struct.pack('<i', 1))


def opendb(name):
    key = name.lower() or 'master'
    path = os.path.join(DATA, re.sub(r'[^\w.-]', '_', key) + '.db')
    with LOCK:
        if not os.path.exists(path):
            seed = os.path.join(HERE, 'seed', key.split('-')[0] + '.sql')
            if key != 'master' and not os.path.exists(seed): raise LookupError(name)
            tmp = path + '.tmp'
            if os.path.exists(tmp): os.remove(tmp)
            db = Database(tmp)
            if key != 'master':
                for f in sorted(glob.glob(os.path.join(HERE, '..', '..', 'sql', '*.sql'))) + [os.path.join(HERE, 'seed', 'wspolne.sql'), seed]:
                    try: db.execute(open(f, encoding='utf-8-sig').read())
                    except Exception as e: raise SqlError('%s: %s' % (os.path.basename(f), e))
            db.con.close()
            os.replace(tmp, path)
    return Database(path)


def rows_tokens(cols, rows):
    out, fmt = [], []
    for c, (name, typ) in enumerate(cols):
        vals = [r[c] for r in rows if r[c] is not None]
        if typ == 'int':
            w = 8 if any(not -2 ** 31 <= v < 2 ** 31 for v in vals) else 4
            ti = bytes([0x26, w])
        elif typ == 'decimal':
            w = min(max([-v.as_tuple().exponent for v in vals] + [0 if vals else 2]), 38)
            ti = bytes([0x6a, 17, 38, w])
        else: w, ti = 0, {'bit': b'\x68\x01', 'float': b'\x6d\x08', 'datetime': b'\x6f\x08'}.get(typ, b'\xe7\xff\xff' + COLL)
        fmt.append((typ, w))
        out.append(struct.pack('<IH', 0, 1) + ti + bvar(name))
    out = [b'\x81' + struct.pack('<H', len(cols))] + out
    for r in rows:
        out.append(b'\xd1')
        for v, (typ, w) in zip(r, fmt):
            if typ not in ('int', 'decimal', 'bit', 'float', 'datetime'):
                if v is None: out.append(b'\xff' * 8); continue
                b = v.encode('utf-16-le')
                out.append(struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\0\0\0\0')
            elif v is None: out.append(b'\0')
            elif typ == 'int': out.append(bytes([w]) + v.to_bytes(w, 'little', signed=True))
            elif typ == 'bit': out.append(bytes([1, v]))
            elif typ == 'float': out.append(b'\x08' + struct.pack('<d', v))
            elif typ == 'decimal':
                i = int(v.scaleb(w))
                out.append(bytes([17, i >= 0]) + abs(i).to_bytes(16, 'little'))
            else:
                d = v - D1900
                out.append(b'\x08' + struct.pack('<iI', d.days, min(round((d.seconds + d.microseconds / 1e6) * 300), 25919999)))
    return b''.join(out)


FIXED = {0x30: (0x26, 1), 0x32: (0x68, 1), 0x34: (0x26, 2), 0x38: (0x26, 4), 0x7f: (0x26, 8), 0x3e: (0x6d, 8), 0x3b: (0x6d, 4),
         0x3d: (0x6f, 8), 0x3a: (0x6f, 4), 0x3c: (0x6e, 8), 0x7a: (0x6e, 4)}


def param(d, p):  # one RPC parameter value (TYPE_INFO + data) -> (value, next offset)
    t = d[p]; p += 1
    if t in FIXED:
        t, n = FIXED[t]; raw = d[p:p + n]; p += n
    elif t in (0xe7, 0xa7, 0xef, 0xaf, 0xa5, 0xad):
        ml = struct.unpack_from('<H', d, p)[0]; p += 2 + 5 * (t in (0xe7, 0xa7, 0xef, 0xaf))
        if ml == 0xffff:
            total = struct.unpack_from('<Q', d, p)[0]; p += 8; raw = None if total == 2 ** 64 - 1 else b''
            while raw is not None:
                n = struct.unpack_from('<I', d, p)[0]; p += 4
                if not n: break
                raw += d[p:p + n]; p += n
        else:
            n = struct.unpack_from('<H', d, p)[0]; p += 2
            raw = None if n == 0xffff else d[p:p + n]; p += 0 if raw is None else n
        if raw is None or t in (0xa5, 0xad): return raw, p
        return raw.decode('utf-16-le' if t in (0xe7, 0xef) else 'cp1252'), p
    else:
        scale = 0
        if t in (0x6a, 0x6c): scale = d[p + 2]; p += 3
        elif t == 0x2a: scale = d[p]; p += 1
        elif t != 0x28: p += 1
        n = d[p]; raw = d[p + 1:p + 1 + n]; p += 1 + n
        if not n: return None, p
    if t == 0x26: return int.from_bytes(raw, 'little', signed=True), p
    if t == 0x68: return bool(raw[0]), p
    if t == 0x6d: return struct.unpack('<d' if len(raw) == 8 else '<f', raw)[0], p
    if t == 0x6e: return Decimal(int.from_bytes(raw[:4], 'little', signed=True) if len(raw) == 4 else
                                 struct.unpack('<i', raw[:4])[0] << 32 | struct.unpack('<I', raw[4:])[0]) / 10000, p
    if t == 0x6f:
        a, b = struct.unpack('<iI' if len(raw) == 8 else '<HH', raw)
        return D1900 + dt.timedelta(days=a, milliseconds=round(b * 10 / 3) if len(raw) == 8 else b * 60000), p
    if t in (0x6a, 0x6c): return Decimal(int.from_bytes(raw[1:], 'little') * (1 if raw[0] else -1)).scaleb(-scale), p
    if t in (0x2a, 0x28):
        days = int.from_bytes(raw[-3:], 'little')
        secs = int.from_bytes(raw[:-3], 'little') / 10 ** scale if t == 0x2a else 0
        return dt.datetime(1, 1, 1) + dt.timedelta(days=days, seconds=secs), p
    raise SqlError('Unsupported parameter type 0x%02x' % t)


class Handler(socketserver.StreamRequestHandler):
    def send(self, data, size=4096):
        size = getattr(self, 'psize', size) - 8
        for i in range(0, max(len(data), 1), size):
            c = data[i:i + size]
            self.wfile.write(struct.pack('>BBHHBB', 4, i + size >= len(data), len(c) + 8, 0, 1, 0) + c)

    def recv(self):
        data = b''
        while True:
            h = self.rfile.read(8)
            if len(h) < 8: return None, None
            typ, st, ln = struct.unpack('>BBH', h[:4])
            data += self.rfile.read(ln - 8)
            if st & 1: return typ, data

    def handle(self):
        self.db = None
        try:
            while True:
                typ, d = self.recv()
                if typ is None: break
                if typ == 0x12:
                    opts = [(0, bytes([15, 0, 7, 0xd0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
                    off, head, body = 5 * len(opts) + 1, b'', b''
                    for k, v in opts:
                        head += struct.pack('>BHH', k, off + len(body), len(v)); body += v
                    self.send(head + b'\xff' + body)
                elif typ == 0x10:
                    if not self.login(d): break
                elif typ == 0x01: self.run(d[struct.unpack_from('<I', d)[0]:].decode('utf-16-le'), {}, False)
                elif typ == 0x03: self.rpc(d[struct.unpack_from('<I', d)[0]:])
                elif typ == 0x06: self.send(done(0xfd, 0x20, 0, 0))
                else: self.send(error('Request type %d not supported by the stand-in.' % typ, 50000) + done(0xfd, 2, 0, 0))
        except (ConnectionError, OSError): pass
        except Exception: traceback.print_exc()
        finally:
            if self.db: self.db.con.close()

    def login(self, d):
        psize = min(max(struct.unpack_from('<I', d, 8)[0], 512), 32767)
        ib, cch = struct.unpack_from('<HH', d, 68)
        name = d[ib:ib + 2 * cch].decode('utf-16-le')
        try: self.db = opendb(name)
        except LookupError:
            self.send(error('Cannot open database "%s" requested by the login. The login failed.' % name, 4060, 11) + done(0xfd, 2, 0, 0))
            return False
        except Exception as e:
            print('sqlserver stub: database %s: %s' % (name, e), file=sys.stderr)
            self.send(error(str(e), getattr(e, 'number', 50000)) + done(0xfd, 2, 0, 0))
            return False
        ack = b'\x01' + bytes([0x74, 0, 0, 4]) + bvar('Microsoft SQL Server') + bytes([15, 0, 7, 0xd0])
        self.send(tok(0xe3, b'\x01' + bvar(name or 'master') + bvar('master')) + tok(0xe3, b'\x07\x05' + COLL + b'\x00') +
                  tok(0xe3, b'\x04' + bvar(str(psize)) + bvar('4096')) + tok(0xad, ack) + done(0xfd, 0, 0, 0))
        self.psize = psize
        return True

    def rpc(self, d):
        n = struct.unpack_from('<H', d)[0]
        proc, p = (struct.unpack_from('<H', d, 2)[0], 4) if n == 0xffff else (d[2:2 + 2 * n].decode('utf-16-le'), 2 + 2 * n)
        p += 2
        args = []
        try:
            while p < len(d) and d[p] not in (0x80, 0xff):
                nl = d[p]; name = d[p + 1:p + 1 + 2 * nl].decode('utf-16-le'); p += 2 + 2 * nl
                v, p = param(d, p)
                args.append((name, v))
            if proc != 10 and not str(proc).lower().endswith('sp_executesql'):
                raise SqlError("Could not find stored procedure '%s'." % proc, 2812)
        except SqlError as e:
            return self.send(error(str(e), e.number) + done(0xfe, 2, 0, 0))
        self.run(args[0][1], dict(args[2:]), True)

    def run(self, sql, params, rpc):
        out, st, dn = [], 0, 0xff if rpc else 0xfd
        try:
            for ev in self.db.run(sql, params):
                if ev[0] == 'rows': out += [rows_tokens(ev[1], ev[2]), done(dn, 0x11, 0xc1, len(ev[2]))]
                else: out.append(done(dn, 0x11, CMD.get(ev[2], 0xc3), ev[1]))
        except SqlError as e: out.append(error(str(e), e.number)); st = 2
        except Exception as e: out.append(error('%s: %s' % (type(e).__name__, e), 50000)); st = 2
        out.append(b'\x79\0\0\0\0' + done(0xfe, st, 0xe0, 0) if rpc else done(0xfd, st, 0, 0))
        self.send(b''.join(out))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = daemon_threads = True


if __name__ == '__main__':
    os.makedirs(DATA, exist_ok=True)
    Server(('127.0.0.1', 1433), Handler).serve_forever()
