# Stand-in for SQL Server's T-SQL (this project's tests/runs): runs the project's T-SQL over sqlite3.
# Database(path).execute(sql, params) -> [(columns, rows)]; `python3 tsql.py DBFILE SCRIPT.sql` runs a script.
import re, sys, sqlite3, calendar, datetime as dt
from decimal import Decimal
from functools import lru_cache

TOKRE = re.compile(r"\s+|--[^\n]*|/\*.*?\*/|N?'(?:[^']|'')*'|\[[^\]]*\]|\"[^\"]*\"|\d+\.?\d*(?:[eE][-+]?\d+)?"
                   r"|\.\d+|@@?\w+|#*\w+|<=|>=|<>|!=|.", re.S)
KW = set('''SELECT FROM WHERE AND OR NOT IS LIKE ESCAPE IN BETWEEN EXISTS ALL ANY SOME DISTINCT TOP AS ON USING BY WHEN
THEN ELSE END OVER PARTITION UNION EXCEPT INTERSECT GROUP HAVING ORDER INTO VALUES SET INSERT UPDATE DELETE JOIN INNER
OUTER LEFT RIGHT FULL CROSS LIMIT OFFSET WITH DEFAULT COLLATE ASC DESC PRIMARY KEY'''.split())
STARTERS = set('SELECT INSERT UPDATE DELETE DECLARE SET CREATE DROP ALTER USE PRINT TRUNCATE BEGIN COMMIT ROLLBACK WITH'.split())
SCHEMAS = {'dbo', 'cdn', 'modeldanychcontainer'}
DRE = re.compile(r'(\d{4})-?(\d\d)-?(\d\d)(?:[ T](\d\d):(\d\d)(?::(\d\d)(?:\.(\d+))?)?)?$')
DSTR = re.compile(r'\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d+)?)?)?$')
DTFULL = re.compile(r'\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$')
STYLES = {120: '%Y-%m-%d %H:%M:%S', 20: '%Y-%m-%d %H:%M:%S', 112: '%Y%m%d', 104: '%d.%m.%Y', 102: '%Y.%m.%d',
          23: '%Y-%m-%d', 108: '%H:%M:%S', 103: '%d/%m/%Y'}


class SqlError(Exception):
    def __init__(self, msg, number=50000):
        super().__init__(msg)
        self.number = number


def U(t): return t.upper() if isinstance(t, str) else ''
def isname(t): return isinstance(t, str) and (t[0] == '"' or (t[0].isalpha() or t[0] in '_#') and U(t) not in KW)
def unq(t): return t[1:-1].replace('""', '"') if t[0] == '"' else t
def flat(items): return [x for t in items for x in (flat(t) if isinstance(t, list) else [t])]
def plain(it): return len(it) % 2 == 1 and all(isname(x) if j % 2 == 0 else x == '.' for j, x in enumerate(it))
def render(items): return ' '.join('(' + render(t) + ')' if isinstance(t, list) else t for t in items)


def pdate(v):
    if isinstance(v, dt.datetime): return v
    m = DRE.match(str(v).strip())
    if not m: return None
    y, mo, d, h, mi, s, f = m.groups()
    return dt.datetime(int(y), int(mo), int(d), int(h or 0), int(mi or 0), int(s or 0), int((f or '0')[:6].ljust(6, '0')))


def dstr(d):
    s = d.strftime('%Y-%m-%d %H:%M:%S')
    return s + '.%03d' % (d.microsecond // 1000) if d.microsecond else s


def tostr(v):
    if isinstance(v, dt.datetime): return dstr(v)
    if isinstance(v, bool): return '1' if v else '0'
    return v if isinstance(v, str) else str(v)


def sqlval(v):
    if isinstance(v, bool): return int(v)
    if isinstance(v, Decimal): return int(v) if v == v.to_integral_value() else float(v)
    if isinstance(v, dt.datetime): return dstr(v)
    return v


def dkind(decl):
    d = decl.lower()
    w = re.match(r'\w*', d).group()
    if w in ('datetime', 'date', 'smalldatetime', 'datetime2', 'time', 'datetimeoffset'): return 'datetime'
    if w == 'bit': return 'bit'
    if 'int' in w: return 'int'
    if w in ('numeric', 'decimal'):
        m = re.search(r',(\d+)', d.replace(' ', ''))
        return 'decimal:' + (m.group(1) if m else '0')
    if 'money' in w: return 'decimal:4'
    if w in ('float', 'real'): return 'float'
    return 'nvarchar'


# functions registered in sqlite
def tnorm(k, v):
    if v is None: return None
    if k == 'd':
        d = pdate(v) if v != '' else dt.datetime(1900, 1, 1)
        return dstr(d) if d else v
    s = str(v).strip().lower()
    if k == 'b' and s in ('true', 'false'): return int(s == 'true')
    if s == '': return 0
    if k == 'b' and isinstance(v, (int, float)): return int(v != 0)
    return v


def num(v):
    if not isinstance(v, str): return v
    try: return int(v)
    except ValueError: return float(v)


def tplus(a, b, sign=1):
    if a is None or b is None: return None
    if isinstance(a, str) and isinstance(b, str) and sign > 0: return a + b
    if isinstance(a, str) and DSTR.match(a) and not isinstance(b, str): return dstr(pdate(a) + dt.timedelta(days=sign * b))
    if isinstance(b, str) and DSTR.match(b) and not isinstance(a, str) and sign > 0: return dstr(pdate(b) + dt.timedelta(days=a))
    try: return num(a) + sign * num(b)
    except ValueError:
        if sign < 0: raise
        return tostr(a) + tostr(b)


def tconvert(t, v, style=None):
    if v is None: return None
    t = t.lower()
    k = dkind(t)
    if k == 'bit': return tnorm('b', v) != 0
    if k == 'int': return int(float(v)) if v != '' else 0
    if k == 'float': return float(v) if v != '' else 0.0
    if k.startswith('decimal'): return round(float(v), int(k[8:])) if v != '' else 0
    if k == 'datetime':
        d = pdate(v) if v != '' else dt.datetime(1900, 1, 1)
        return dstr(d.replace(hour=0, minute=0, second=0, microsecond=0) if t == 'date' else d)
    d = pdate(v) if style is not None and isinstance(v, str) and DSTR.match(v) else None
    if d: s = d.strftime(STYLES[style]) if style in STYLES else d.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (d.microsecond // 1000)
    else: s = tostr(v)
    m = re.search(r'\((\d+)\)', t)
    return s if 'max' in t else s[:int(m.group(1)) if m else 30]


def datediff(u, a, b):
    a, b = pdate(a), pdate(b)
    if a is None or b is None: return None
    u = u.lower()
    if u in ('year', 'yy', 'yyyy'): return b.year - a.year
    if u in ('month', 'mm', 'm'): return (b.year - a.year) * 12 + b.month - a.month
    if u in ('day', 'dd', 'd'): return (b.date() - a.date()).days
    s = {'hour': 3600, 'hh': 3600, 'minute': 60, 'mi': 60, 'second': 1, 'ss': 1}[u]
    return int(b.timestamp() // s - a.timestamp() // s)


def dateadd(u, n, d):
    d = pdate(d) if d is not None else None
    if d is None or n is None: return None
    u = u.lower()
    if u in ('month', 'mm', 'm', 'year', 'yy', 'yyyy'):
        m = d.month - 1 + int(n) * (1 if u[0] == 'm' else 12)
        y, m = d.year + m // 12, m % 12 + 1
        return dstr(d.replace(year=y, month=m, day=min(d.day, calendar.monthrange(y, m)[1])))
    unit = {'day': 'days', 'dd': 'days', 'd': 'days', 'hour': 'hours', 'hh': 'hours', 'minute': 'minutes', 'mi': 'minutes',
            'second': 'seconds', 'ss': 'seconds'}[u]
    return dstr(d + dt.timedelta(**{unit: n}))


@lru_cache(256)
def likere(p, esc=None):
    out, i = '', 0
    while i < len(p):
        c = p[i]
        j = p.find(']', i + 1) if c == '[' else -1
        if esc and c == esc and i + 1 < len(p): out, i = out + re.escape(p[i + 1]), i + 1
        elif c == '%': out += '.*'
        elif c == '_': out += '.'
        elif j > i + 1: out, i = out + '[' + p[i + 1:j].replace('\\', '\\\\') + ']', j
        else: out += re.escape(c)
        i += 1
    return re.compile(out + r'\Z', re.S | re.I)


def like(p, s, esc=None):
    return None if p is None or s is None else likere(tostr(p), esc).match(tostr(s)) is not None


FUNCS = [('getdate', 0, lambda: dstr(dt.datetime.now().replace(microsecond=0))),
         ('len', 1, lambda v: None if v is None else len(tostr(v).rstrip(' '))),
         ('tplus', 2, tplus), ('tminus', 2, lambda a, b: tplus(a, b, -1)), ('tnorm', 2, tnorm),
         ('tconvert', 2, tconvert), ('tconvert', 3, tconvert), ('datediff', 3, datediff), ('dateadd', 3, dateadd),
         ('tleft', 2, lambda s, n: None if s is None else tostr(s)[:max(n, 0)]),
         ('tright', 2, lambda s, n: None if s is None else tostr(s)[len(tostr(s)) - n:] if n > 0 else ''),
         ('like', 2, like), ('like', 3, like)]
ERRS = [(r'no such table: (?:\w+\.)?(.+)', "Invalid object name '{}'.", 208),
        (r'no such column: (?:.*\.)?(.+)', "Invalid column name '{}'.", 207),
        (r'near "(.*)": syntax error', "Incorrect syntax near '{}'.", 102),
        (r'.*binding parameter :(\w+)', 'Must declare the scalar variable "@{}".', 137),
        (r'UNIQUE constraint failed: (\w+)', "Violation of PRIMARY KEY constraint. Cannot insert duplicate key in object 'dbo.{}'.", 2627)]


def tokens(sql):
    out = []
    for m in TOKRE.finditer(sql):
        t = m.group()
        if t[0].isspace() or t[:2] in ('--', '/*'): continue
        if t[:2] == "N'": t = t[1:]
        elif t[0] == '[': t = '"' + t[1:-1].replace('"', '""') + '"'
        elif t[0] == '.' and len(t) > 1: t = '0' + t
        elif t[0] == '@': t = t.lower()
        out.append(t)
    return out


def deschema(ts):  # drop schema prefixes: cdn.X, [dbo].[X], .[Schema].[X]
    out, i = [], 0
    while i < len(ts):
        t, tab = ts[i], bool(out) and U(out[-1]) in ('FROM', 'JOIN', 'INTO', 'UPDATE', 'TABLE')
        if t == '.' and tab: i += 1; continue
        if isname(t) and i + 2 < len(ts) and ts[i + 1] == '.' and isname(ts[i + 2]) and (tab or unq(t).lower() in SCHEMAS):
            i += 2; continue
        out.append(t); i += 1
    return out


def nest(ts):
    stack = [[]]
    for t in ts:
        if t == '(': stack.append([])
        elif t == ')' and len(stack) > 1: g = stack.pop(); stack[-1].append(g)
        else: stack[-1].append(t)
    while len(stack) > 1: g = stack.pop(); stack[-1].append(g)
    return stack[0]


def split(items, sep=None):
    if sep: # split on a separator token
        out = [[]]
        for t in items:
            if t == sep: out.append([])
            else: out[-1].append(t)
        return [p for p in out if p]
    sts, cur = [], []
    for i, t in enumerate(items):
        u = U(t)
        if u == 'WITH' and isinstance(items[i + 1:i + 2] and items[i + 1], list): u = ''
        if t == ';' or u == 'GO':
            if cur: sts.append(cur)
            cur = []; continue
        if u in STARTERS and cur:
            words, prev, first = [U(x) for x in cur], U(cur[-1]), U(cur[0])
            new = not (prev in ('UNION', 'ALL', 'EXCEPT', 'INTERSECT', 'AS') or
                       u == 'SELECT' and first in ('INSERT', 'WITH') and 'VALUES' not in words and 'SELECT' not in words or
                       u == 'SET' and first == 'UPDATE' and 'SET' not in words)
            if new: sts.append(cur); cur = []
        cur.append(t)
    return sts + ([cur] if cur else [])


def term_end(s, i):  # end index of the operand starting at s[i], or None
    n = len(s)
    while i < n and s[i] in ('-', '+', '~'): i += 1
    if i >= n: return None
    t, u = s[i], U(s[i])
    if isinstance(t, list): i += 1
    elif u == 'CASE': i = case_end(s, i) + 1
    elif u == 'NULL' or t[0] in '\'"@' or t[0].isdigit() or isname(t) or u in ('LEFT', 'RIGHT') and i + 1 < n and isinstance(s[i + 1], list):
        i += 1
        while i + 1 < n and s[i] == '.' and isname(s[i + 1]): i += 2
        if i < n and isinstance(s[i], list):
            i += 1
            if i + 1 < n and U(s[i]) == 'OVER' and isinstance(s[i + 1], list): i += 2
    else: return None
    if i < n and s[i] in ('*', '/', '%'):
        j = term_end(s, i + 1)
        if j: return j
    return i


def case_end(s, i):
    d = 0
    for j in range(i, len(s)):
        d += (U(s[j]) == 'CASE') - (U(s[j]) == 'END')
        if d == 0: return j
    return len(s) - 1


def case_fix(t):
    out, i = [], 0
    while i < len(t):
        if U(t[i]) == 'CASE':
            e = case_end(t, i)
            out += ['CASE'] + chains(t[i + 1:e]) + ['END']; i = e + 1
        else: out.append(t[i]); i += 1
    return out


def chains(s):  # T-SQL '+'/'-' chains -> tplus()/tminus() calls
    out, i = [], 0
    while i < len(s):
        j = term_end(s, i)
        if j is None: out.append(s[i]); i += 1; continue
        e = case_fix(s[i:j])
        while j < len(s) and s[j] in ('+', '-'):
            k = term_end(s, j + 1)
            if k is None: break
            e = ['tplus' if s[j] == '+' else 'tminus', e + [','] + case_fix(s[j + 1:k])]
            j = k
        out += e; i = j
    return out


class Database:
    def __init__(self, path):
        self.con = sqlite3.connect(path, isolation_level=None, timeout=30, check_same_thread=False)
        for name, n, f in FUNCS: self.con.create_function(name, n, f)
        self.cols, self.tabs, self.rowcount = None, [], 0

    def colmap(self):
        if self.cols is None:
            self.cols = {}
            for (t,) in self.con.execute("select name from sqlite_master where type='table'").fetchall():
                self.cols[t.lower()] = {r[1].lower(): r[2] for r in self.con.execute('pragma table_info("%s")' % t)}
        return self.cols

    def ctype(self, name):
        cm = self.colmap()
        for t in self.tabs + list(cm):
            d = cm.get(t, {}).get(name.lower())
            if d is not None: return dkind(d)

    def exec(self, sql, params=None):
        try: return self.con.execute(sql, params or {})
        except (sqlite3.Error, ValueError, OverflowError) as e:
            msg = str(e)
            for rx, fmt, number in ERRS:
                m = re.match(rx, msg)
                if m: raise SqlError(fmt.format(m.group(1)), number)
            raise SqlError(msg)

    def execute(self, sql, params=None):
        return [(e[1], e[2]) for e in self.run(sql, params) if e[0] == 'rows']

    def run(self, sql, params=None):  # yields ('rows', columns, rows) / ('count', n, verb)
        v = {k.lstrip('@').lower(): sqlval(x) for k, x in (params or {}).items()}
        self.rowcount = 0
        for st in split(nest(deschema(tokens(sql)))):
            yield from self.stmt(st, v)

    def rx(self, items):
        items = [self.rx(t) if isinstance(t, list) else t for t in items]
        if U(items[:1] and items[0]) == 'SELECT':
            k = 2 if U(items[1:2] and items[1]) in ('DISTINCT', 'ALL') else 1
            if U(items[k:k + 1] and items[k]) == 'TOP':
                n = items[k + 1]
                items = items[:k] + items[k + 2:] + ['LIMIT', render(n) if isinstance(n, list) else n]
        out = []
        for i, t in enumerate(items):
            if isinstance(t, list) and out and U(out[-1]) == 'WITH' or U(out[-1:] and out[-1]) == 'COLLATE':
                out.pop(); continue  # table hints, collations
            if isinstance(t, list) and out and (isname(out[-1]) or U(out[-1]) in ('LEFT', 'RIGHT')):
                f = U(out[-1])
                if f == 'ISNULL': out[-1] = 'ifnull'
                elif f in ('LEFT', 'RIGHT'): out[-1] = 't' + f.lower()
                elif f in ('CONVERT', 'CAST') and t:
                    k = next((j for j, x in enumerate(t) if (U(x) == 'AS' if f == 'CAST' else x == ',')), len(t))
                    typ, ex = (t[k + 1:], t[:k]) if f == 'CAST' else (t[:k], t[k + 1:])
                    out[-1], t = 'tconvert', ["'" + render(typ).replace(' ', '') + "'", ','] + ex
                elif f in ('DATEDIFF', 'DATEADD') and t and isname(t[0]): t = ["'" + t[0] + "'"] + t[1:]
            elif isinstance(t, str) and t[0] == "'":  # bit column = 'true', date column < '20240131'
                ops = ('=', '<>', '!=', '<', '>', '<=', '>=')
                a = items[i - 2] if i > 1 and items[i - 1] in ops else items[i + 2] if i + 2 < len(items) and items[i + 1] in ops else None
                k = self.ctype(unq(a)) if isname(a) else None
                if k == 'bit' and t.lower() in ("'true'", "'false'"): t = '1' if t.lower() == "'true'" else '0'
                elif k == 'datetime' and pdate(t[1:-1]): t = "'%s'" % dstr(pdate(t[1:-1]))
            out.append(t)
        return chains(out)

    def stmt(self, st, v):
        u = U(st[0])
        self.tabs = [unq(t).lower() for t in flat(st) if isname(t) and unq(t).lower() in self.colmap()]
        if u == 'DECLARE':
            for part in split(st[1:], ','):
                v[part[0][1:]] = self.scalar(part[part.index('=') + 1:], v) if '=' in part else None
        elif u == 'SET':
            if len(st) > 2 and st[1][0] == '@' and st[2] == '=': v[st[1][1:]] = self.scalar(st[3:], v)
        elif u in ('CREATE', 'DROP', 'ALTER'):
            if U(st[1]) == 'TABLE' and u == 'CREATE': self.create(st)
            elif 'INDEX' not in [U(x) for x in st[:4]]: self.exec(render(st))
            self.cols = None
        elif u in ('USE', 'PRINT', 'BEGIN', 'COMMIT', 'ROLLBACK'): pass
        elif u in ('SELECT', 'INSERT', 'UPDATE', 'DELETE', 'TRUNCATE', 'WITH'):
            if u == 'TRUNCATE': st = ['DELETE', 'FROM'] + st[2:]
            if u in ('INSERT', 'DELETE') and U(st[1]) not in ('INTO', 'FROM'): st = [st[0], 'INTO' if u == 'INSERT' else 'FROM'] + st[1:]
            st = self.rx(st)
            cur = self.exec(render(st), v)
            if cur.description: yield ('rows',) + self.typed(st, cur)
            else:
                self.rowcount += max(cur.rowcount, 0)
                yield ('count', max(cur.rowcount, 0), U(st[0]))
        else: raise SqlError("Incorrect syntax near '%s'." % render(st[:1]), 102)

    def scalar(self, expr, v):
        row = self.exec(render(self.rx(['SELECT'] + expr)), v).fetchone()
        return row[0] if row else None

    def hints(self, st):  # [(name, type hint)] of the first select list, or None
        i = next((j for j, t in enumerate(st) if U(t) == 'SELECT'), None)
        if i is None: return None
        i += U(st[i + 1:i + 2] and st[i + 1]) in ('DISTINCT', 'ALL')
        e = next((j for j in range(i + 1, len(st)) if U(st[j]) in ('FROM', 'INTO', 'WHERE', 'GROUP', 'HAVING', 'ORDER', 'UNION',
                                                                        'EXCEPT', 'INTERSECT', 'LIMIT')), len(st))
        out = []
        for it in split(st[i + 1:e], ','):
            if it[-1] == '*': return None
            alias = None
            if len(it) > 1 and isname(it[-1]) and (U(it[-2]) == 'AS' or isinstance(it[-2], list) or it[-2][0] not in '+-*/%=<>!~&|^.,'):
                alias, it = unq(it[-1]), it[:-2] if U(it[-2]) == 'AS' else it[:-1]
            if plain(it):
                out.append((alias or unq(it[-1]), self.ctype(unq(it[-1])))); continue
            f, h = U(it[0]), None
            if f == 'TCONVERT' and len(it) == 2: h = dkind(it[1][0][1:-1])
            elif f in ('GETDATE', 'DATEADD'): h = 'datetime'
            elif f in ('COUNT', 'LEN', 'DATEDIFF', 'ROW_NUMBER') and len(it) == 2: h = 'int'
            elif f in ('MIN', 'MAX') and len(it) == 2 and plain(it[1]): h = self.ctype(unq(it[1][-1]))
            elif f != 'TCONVERT':
                sc = [k[8:] for k in (self.ctype(unq(x)) for x in flat(it) if isname(x)) if k and k[:7] == 'decimal']
                if sc: h = 'num:' + max(sc)
            out.append((alias or '', h))
        return out

    def typed(self, st, cur):
        names = [d[0] for d in cur.description]
        rows = [list(r) for r in cur.fetchall()]
        hints = self.hints(st)
        if not hints or len(hints) != len(names): hints = [(n, self.ctype(n)) for n in names]
        cols = []
        for c, (name, h) in enumerate(hints):
            v0 = next((r[c] for r in rows if r[c] is not None), None)
            if h and h[:4] == 'num:': h = 'decimal:' + h[4:] if v0 is None or isinstance(v0, (int, float)) else None
            if h is None:
                h = 'int' if isinstance(v0, int) else 'float' if isinstance(v0, float) else \
                    'datetime' if isinstance(v0, str) and DTFULL.match(v0) else 'nvarchar'
            q = Decimal(1).scaleb(-int(h[8:])) if h[:7] == 'decimal' else 0
            conv = {'bit': lambda x: tnorm('b', x) != 0, 'int': lambda x: int(num(x)), 'float': float,
                    'datetime': lambda x: pdate(x) or dt.datetime.strptime(x, ''), 'nvarchar': tostr}.get(
                        h, lambda x: Decimal(repr(x) if isinstance(x, float) else str(x)).quantize(q))
            try: col = [None if r[c] is None else conv(r[c]) for r in rows]
            except (ValueError, TypeError, ArithmeticError): h, col = 'nvarchar', [None if r[c] is None else tostr(r[c]) for r in rows]
            for r, x in zip(rows, col): r[c] = x
            cols.append((name, h.split(':')[0]))
        return cols, rows

    def create(self, st):
        name, defs, out, tcs, norm, ident = st[2], st[3], [], [], [], None
        for p in split(defs, ','):
            u = U(p[0])
            if u == 'CONSTRAINT': p = p[2:]; u = U(p[0])
            if u in ('PRIMARY', 'UNIQUE'):
                g = next(j for j, x in enumerate(p) if isinstance(x, list))
                tcs.append([x for x in p[:g + 1] if U(x) not in ('CLUSTERED', 'NONCLUSTERED')])
                continue
            if u in ('FOREIGN', 'CHECK', 'INDEX'): continue
            col, w, k = p[0], unq(p[1]).lower(), 2
            args = render(p[2]).replace(' ', '') if len(p) > 2 and isinstance(p[2], list) else ''
            k += bool(args)
            kind, decl = dkind(w), w + ('(%s)' % args if args and args != 'max' else '')
            kind = {'datetime': 'd', 'bit': 'b', 'int': 'i'}.get(kind, 't' if kind == 'nvarchar' else '')
            decl = {'d': 'datetime text', 'b': 'bit int', 't': decl + ('' if 'char' in w or 'text' in w else ' text')}.get(kind, decl)
            rest, i = [], k
            while i < len(p):
                x = U(p[i])
                if x == 'IDENTITY': ident = col; i += 1 + (i + 1 < len(p) and isinstance(p[i + 1], list)); continue
                if x == 'COLLATE': i += 2; continue
                if x == 'DEFAULT' and i + 2 < len(p) and isinstance(p[i + 2], list) and isname(p[i + 1]):
                    rest += ['DEFAULT', p[i + 1:i + 3]]; i += 3; continue
                if x not in ('CLUSTERED', 'NONCLUSTERED', 'ROWGUIDCOL'): rest.append(p[i])
                i += 1
            if ident == col: decl, rest = 'INTEGER', [x for x in rest if U(x) not in ('PRIMARY', 'KEY')] + ['PRIMARY KEY AUTOINCREMENT']
            if kind == 't': rest += ['COLLATE NOCASE']
            if kind in ('d', 'b', 'i') and ident != col: norm.append((col, kind))
            out.append([col, decl] + rest)
        if ident: tcs = [t for t in tcs if U(t[0]) != 'PRIMARY']
        self.exec('CREATE TABLE %s (%s)' % (name, ', '.join(render(x) for x in out + tcs)))
        if norm:
            sets = ', '.join("%s = tnorm('%s', %s)" % (c, k, c) for c, k in norm)
            for ev in ('INSERT', 'UPDATE'):
                self.exec('CREATE TRIGGER "%s__%s" AFTER %s ON %s BEGIN UPDATE %s SET %s WHERE rowid = NEW.rowid; END'
                          % (unq(name), ev, ev, name, name, sets))


if __name__ == '__main__':
    try:
        for kind, a, b in Database(sys.argv[1]).run(open(sys.argv[2], encoding='utf-8-sig').read()):
            if kind == 'count': print('(%d rows affected)' % a)
            else:
                print('\t'.join('%s:%s' % c for c in a))
                for r in b: print('\t'.join('NULL' if x is None else str(x) for x in r))
    except SqlError as e: sys.exit('Msg %d: %s' % (e.number, e))
