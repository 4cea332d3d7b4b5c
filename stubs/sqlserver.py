#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server (stub, not the real server).

A TDS 7.4 server on 127.0.0.1 that a SQL login reaches (Mono's System.Data.SqlClient) and that
does the real work for exactly the statements that SOLRINIX.Database.SQL.SqlBase and script.sql
send: the sysdatabases count, CREATE/DROP DATABASE, BACKUP and RESTORE DATABASE, USE and
CREATE TABLE. A database is a JSON file at its data file's path (backslashes made slashes); the
list of databases is kept in the --data folder. Any other statement gets an error.

    python3 stubs/sqlserver.py [--port 1433] [--user sa] [--password sa] [--data DIR]
"""
import argparse
import json
import os
import re
import socketserver
import struct
import tempfile
import threading

SYSTEM_DATABASES = ("master", "tempdb", "model", "msdb")
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
PACKET_SIZE = 4096


class SqlError(Exception):
    def __init__(self, number, message, severity=16):
        super().__init__(message)
        self.number, self.message, self.severity = number, message, severity


# ---- token writers ------------------------------------------------------------------------------
def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def done(status=0, rowcount=0):
    return struct.pack("<BHHQ", 0xFD, status, 0, rowcount)


def envchange(kind, new, old):
    body = bytes([kind]) + new + old
    return struct.pack("<BH", 0xE3, len(body)) + body


def error(number, message, severity=16, state=1):
    body = (struct.pack("<iBB", number, state, severity) + us_varchar(message)
            + b_varchar("SQLSTANDIN") + b_varchar("") + struct.pack("<i", 1))
    return struct.pack("<BH", 0xAA, len(body)) + body


def count_result(value):
    meta = struct.pack("<BH", 0x81, 1) + struct.pack("<IH", 0, 0x0001) + bytes([0x26, 4]) + b_varchar("")
    row = bytes([0xD1, 4]) + struct.pack("<i", value)
    return meta + row + done(0x10, 1)


# ---- request readers ----------------------------------------------------------------------------
def ucs2(data, offset, chars):
    return data[offset:offset + chars * 2].decode("utf-16-le")


def skip_all_headers(data):
    return struct.unpack_from("<I", data, 0)[0]


def read_rpc(data):
    """Returns (statement, {name: value}) of an sp_executesql RPC request."""
    pos = skip_all_headers(data)
    name_length = struct.unpack_from("<H", data, pos)[0]
    pos += 2
    if name_length == 0xFFFF:
        proc = struct.unpack_from("<H", data, pos)[0]
        pos += 2
        if proc != 10:
            raise SqlError(2812, "Could not find stored procedure %d." % proc)
    else:
        proc = ucs2(data, pos, name_length)
        pos += name_length * 2
        if proc.lower() != "sp_executesql":
            raise SqlError(2812, "Could not find stored procedure '%s'." % proc)
    pos += 2  # option flags
    values = []
    while pos < len(data):
        name = ucs2(data, pos + 1, data[pos])
        pos += 1 + data[pos] * 2 + 1  # name, status flags
        kind = data[pos]
        if kind not in (0xE7, 0xEF):
            raise SqlError(8000, "Parameter %s has a type this server does not take." % name)
        max_length = struct.unpack_from("<H", data, pos + 1)[0]
        pos += 1 + 2 + 5  # type, max length, collation
        if max_length == 0xFFFF:  # PLP: total length, then chunks ending with an empty one
            total = struct.unpack_from("<Q", data, pos)[0]
            pos += 8
            chunks = b""
            while total != 0xFFFFFFFFFFFFFFFF:
                size = struct.unpack_from("<I", data, pos)[0]
                pos += 4
                if size == 0:
                    break
                chunks += data[pos:pos + size]
                pos += size
            value = None if total == 0xFFFFFFFFFFFFFFFF else chunks.decode("utf-16-le")
        else:
            size = struct.unpack_from("<H", data, pos)[0]
            pos += 2
            value = None if size == 0xFFFF else data[pos:pos + size].decode("utf-16-le")
            pos += 0 if size == 0xFFFF else size
        values.append((name, value))
    statement = values[0][1]
    return statement, {name.lower(): value for name, value in values[2:]}


def read_login(data):
    """Returns (user, password, database) of a LOGIN7 request."""
    def field(index):
        offset, chars = struct.unpack_from("<HH", data, 36 + index * 4)
        return data[offset:offset + chars * 2]
    user = field(1).decode("utf-16-le")
    password = bytes(((b ^ 0xA5) >> 4 | ((b ^ 0xA5) & 0x0F) << 4) for b in field(2)).decode("utf-16-le")
    database = field(8).decode("utf-16-le")
    return user, password, database


# ---- the server's databases ---------------------------------------------------------------------
class Catalog:
    """The databases, listed in DATA/databases.json as name -> data file."""

    def __init__(self, folder):
        self.folder = folder
        self.lock = threading.Lock()
        os.makedirs(folder, exist_ok=True)
        self.list_file = os.path.join(folder, "databases.json")

    def databases(self):
        if not os.path.exists(self.list_file):
            return {}
        with open(self.list_file) as f:
            return json.load(f)

    def save_list(self, databases):
        with open(self.list_file, "w") as f:
            json.dump(databases, f, indent=1)

    def find(self, name):
        return next((n for n in self.databases() if n.lower() == name.lower()), None)

    def exists(self, name):
        return name.lower() in SYSTEM_DATABASES or self.find(name) is not None

    def load(self, name):
        with open(self.databases()[self.find(name)]) as f:
            return json.load(f)

    def write(self, path, content):
        try:
            with open(path, "w") as f:
                json.dump(content, f, indent=1)
        except OSError as e:
            raise SqlError(5123, "CREATE FILE encountered operating system error: %s" % e.strerror)

    def create(self, name, path):
        if self.exists(name):
            raise SqlError(1801, "Database '%s' already exists. Choose a different database name." % name)
        path = path or os.path.join(self.folder, name + ".mdf")
        if os.path.exists(path):
            raise SqlError(5170, "Cannot create file '%s' because it already exists." % path)
        self.write(path, {"database": name, "tables": {}})
        databases = self.databases()
        databases[name] = path
        self.save_list(databases)

    def drop(self, name):
        found = self.find(name)
        if found is None:
            raise SqlError(3701, "Cannot drop the database '%s', because it does not exist." % name)
        databases = self.databases()
        if os.path.exists(databases[found]):
            os.remove(databases[found])
        del databases[found]
        self.save_list(databases)

    def backup(self, name, path):
        if self.find(name) is None:
            raise SqlError(911, "Database '%s' does not exist." % name)
        content = self.load(name)
        content["backup"] = True
        self.write(path, content)

    def restore(self, name, path):
        try:
            with open(path) as f:
                content = json.load(f)
        except OSError:
            raise SqlError(3201, "Cannot open backup device '%s'." % path)
        except ValueError:
            content = None
        if not isinstance(content, dict) or not content.get("backup"):
            raise SqlError(3241, "The media family on device '%s' is incorrectly formed." % path)
        del content["backup"]
        content["database"] = name
        databases = self.databases()
        found = self.find(name)
        target = databases[found] if found else os.path.join(self.folder, name + ".mdf")
        self.write(target, content)
        databases[found or name] = target
        self.save_list(databases)

    def create_table(self, database, table, columns):
        if database.lower() in SYSTEM_DATABASES:
            raise SqlError(262, "CREATE TABLE permission denied in database '%s'." % database)
        content = self.load(database)
        if any(t.lower() == table.lower() for t in content["tables"]):
            raise SqlError(2714, "There is already an object named '%s' in the database." % table)
        content["tables"][table] = columns
        self.write(self.databases()[self.find(database)], content)


# ---- statements ---------------------------------------------------------------------------------
NAME = r"(?:\[((?:[^\]]|\]\])+)\]|([A-Za-z_][\w]*))"
TEXT = r"N?'((?:[^']|'')*)'"


def name_of(match, group):
    bracketed, plain = match.group(group), match.group(group + 1)
    return bracketed.replace("]]", "]") if bracketed is not None else plain


def host_path(path):
    return path.replace("\\", "/")


class Session:
    """One client connection: its current database and the statements it runs."""

    def __init__(self, catalog):
        self.catalog = catalog
        self.database = "master"

    def value(self, text, params):
        """A database name or file given as @parameter, [name], name or N'text'."""
        text = text.strip()
        if text.startswith("@"):
            if text.lower() not in params:
                raise SqlError(137, "Must declare the scalar variable \"%s\"." % text)
            return params[text.lower()]
        match = re.fullmatch(TEXT, text)
        if match:
            return match.group(1).replace("''", "'")
        match = re.fullmatch(NAME, text)
        if match:
            return name_of(match, 1)
        raise SqlError(102, "Incorrect syntax near '%s'." % text)

    def run(self, statement, params):
        """Runs one statement; returns the tokens of its result."""
        sql = " ".join(statement.replace(";", " ").split())
        with self.catalog.lock:
            match = re.fullmatch(r"select count\(\*\) from master\.dbo\.sysdatabases where name = (\S+)", sql, re.I)
            if match:
                return count_result(1 if self.catalog.exists(self.value(match.group(1), params)) else 0)
            match = re.fullmatch(r"drop database " + NAME, sql, re.I)
            if match:
                self.catalog.drop(name_of(match, 1))
                return done()
            match = re.fullmatch(r"create database " + NAME + r"(?: on (?:primary )?\( ?name ?= ?" + TEXT
                                 + r" ?, ?filename ?= ?" + TEXT + r" ?\)(?: log on \(.*\))?)?", sql, re.I)
            if match:
                path = match.group(4)
                self.catalog.create(name_of(match, 1), host_path(path.replace("''", "'")) if path else None)
                return done()
            match = re.fullmatch(r"backup database (\S+) to disk ?= ?(.+?)(?: with init)?", sql, re.I)
            if match:
                self.catalog.backup(self.value(match.group(1), params),
                                    host_path(self.value(match.group(2), params)))
                return done()
            match = re.fullmatch(r"restore database (\S+) from disk ?= ?(.+?)(?: with replace)?", sql, re.I)
            if match:
                self.catalog.restore(self.value(match.group(1), params),
                                     host_path(self.value(match.group(2), params)))
                return done()
            match = re.fullmatch(r"use " + NAME, sql, re.I)
            if match:
                name = name_of(match, 1)
                if not self.catalog.exists(name):
                    raise SqlError(911, "Database '%s' does not exist." % name)
                old, self.database = self.database, self.catalog.find(name) or name.lower()
                return envchange(1, b_varchar(self.database), b_varchar(old)) + done()
            match = re.fullmatch(r"create table (?:" + NAME + r"\.)?" + NAME + r" ?\((.*)\)", sql, re.I)
            if match:
                self.catalog.create_table(self.database, name_of(match, 3), match.group(5).strip())
                return done()
        raise SqlError(102, "Incorrect syntax near '%s'." % sql[:40])


# ---- the TDS connection -------------------------------------------------------------------------
class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        """Reads packets until end of message; returns (type, payload) or None at EOF."""
        payload, kind = b"", None
        while True:
            header = self.read_exact(8)
            if header is None:
                return None
            kind, status, length = header[0], header[1], struct.unpack(">H", header[2:4])[0]
            body = self.read_exact(length - 8)
            if body is None:
                return None
            payload += body
            if status & 0x01:
                return kind, payload

    def read_exact(self, size):
        data = b""
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, payload, kind=0x04):
        room = PACKET_SIZE - 8
        chunks = [payload[i:i + room] for i in range(0, len(payload), room)] or [b""]
        for number, chunk in enumerate(chunks, 1):
            status = 0x01 if number == len(chunks) else 0x00
            self.request.sendall(struct.pack(">BBHHBB", kind, status, len(chunk) + 8, 0, number % 256, 0) + chunk)

    def prelogin(self):
        options = [(0x00, bytes([16, 0, 0x10, 0x00, 0, 0])), (0x01, bytes([0x02])),
                   (0x02, bytes([0])), (0x03, bytes(4)), (0x04, bytes([0]))]
        offset = len(options) * 5 + 1
        head, data = b"", b""
        for token, value in options:
            head += struct.pack(">BHH", token, offset + len(data), len(value))
            data += value
        self.send(head + b"\xFF" + data)

    def login(self, payload):
        server = self.server
        user, password, database = read_login(payload)
        if user != server.user or password != server.password:
            self.send(error(18456, "Login failed for user '%s'." % user, 14) + done(0x02))
            return None
        session = Session(server.catalog)
        if database and not server.catalog.exists(database):
            self.send(error(4060, "Cannot open database \"%s\" requested by the login." % database, 11) + done(0x02))
            return None
        session.database = database or "master"
        prog = "SQL Server stand-in"
        ack = bytes([1]) + struct.pack(">I", 0x74000004) + b_varchar(prog) + bytes([16, 0, 0, 0])
        tokens = (struct.pack("<BH", 0xAD, len(ack)) + ack
                  + envchange(1, b_varchar(session.database), b_varchar("master"))
                  + envchange(7, bytes([len(COLLATION)]) + COLLATION, bytes([0]))
                  + envchange(4, b_varchar(str(PACKET_SIZE)), b_varchar(str(PACKET_SIZE)))
                  + done())
        self.send(tokens)
        return session

    def handle(self):
        session = None
        while True:
            message = self.read_message()
            if message is None:
                return
            kind, payload = message
            if kind == 0x12:
                self.prelogin()
            elif kind == 0x10:
                session = self.login(payload)
                if session is None:
                    return
            elif kind == 0x06:
                self.send(done(0x20))
            elif session is None:
                return
            else:
                try:
                    if kind == 0x01:
                        statement, params = payload[skip_all_headers(payload):].decode("utf-16-le"), {}
                    elif kind == 0x03:
                        statement, params = read_rpc(payload)
                    else:
                        raise SqlError(8000, "Unsupported request type 0x%02X." % kind)
                    self.send(session.run(statement, params))
                except SqlError as e:
                    self.send(error(e.number, e.message, e.severity) + done(0x02))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    parser = argparse.ArgumentParser(description="Stand-in for SQL Server (TDS 7.4).")
    parser.add_argument("--port", type=int, default=1433)
    parser.add_argument("--user", default="sa")
    parser.add_argument("--password", default="sa")
    parser.add_argument("--data", default=os.path.join(tempfile.gettempdir(), "sqlserver-standin"),
                        help="folder that keeps the list of databases")
    args = parser.parse_args()
    server = Server(("127.0.0.1", args.port), Handler)
    server.user, server.password = args.user, args.password
    server.catalog = Catalog(args.data)
    print("SQL Server stand-in on 127.0.0.1:%d, login %s, data in %s" % (args.port, args.user, args.data), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
