#!/usr/bin/env python3
"""Stand-in for a UHF RFID reader (stub, not the real device).

A TCP server on 127.0.0.1 that speaks the P30 frame protocol (default) or the P20 one (--p20)
that 004_SOLRINIXDeviceUHFReader's PCommand builds. Every reply is computed from the request and
the reader's own state: its 485 address, its parameter blocks, its two IO outputs and the tags in
its field. Run it behind stubs/serial_bridge.sh to reach it through a serial port.

    python3 stubs/uhf_reader.py [--port 49152] [--address 1] [--epc HEX]... [--iso6b HEX]...
                                [--p20] [--push SECONDS]
"""
import argparse
import socket
import socketserver
import threading
import time


def checksum(data):
    """Checksum.XOR of the C# code: the two's complement of the byte sum."""
    return (-sum(data)) & 0xFF


def crc16_epc(data):
    """The CRC-16 that a Gen2 tag keeps in word 0 of its EPC bank."""
    crc = 0xFFFF
    for byte in data:
        crc ^= byte << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else (crc << 1)
            crc &= 0xFFFF
    return crc ^ 0xFFFF


def basic_parameters():
    """The 28-byte block of BasicParameters.ToArray with the class's defaults."""
    return bytes([30, 1, 110, 0x54, 0x5D, 0x66, 0x6E, 0x77, 0x82, 2, 10, 0, 6, 0, 30, 10, 15,
                  1, 16, 1, 1, 2, 0, 2, 0, 0, 0, 32])


FACTORY = {
    0x81: basic_parameters(),                                                  # PARA
    0xB9: bytes([192, 168, 1, 115, 255, 255, 255, 0, 192, 168, 1, 1, 0x00, 0xC0,
                 0x5E, 0x45, 0xA2, 0x6C, 0x30, 0x1E]),                        # TCPIP
    0xB8: bytes([1, 0, 0, 0, 0x21, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF]),          # CANBUS
    0xBA: b"00000001" + b"1" + bytes(10),                                     # SYRIS
    0x31: bytes([0, 0, 0]),                                                    # OUTCARD
}
ANTENNA_INDEX = 17  # BasicParameters.Antenna in the PARA block


class EpcTag:
    """Gen2 tag: bank 0 reserved, 1 EPC (CRC word, PC word, EPC), 2 TID, 3 user."""

    def __init__(self, epc):
        pc = (len(epc) // 2) << 11
        body = pc.to_bytes(2, "big") + epc
        self.banks = [bytearray(8), bytearray(crc16_epc(body).to_bytes(2, "big") + body),
                      bytearray(b"\xE2\x80\x11\x00" + epc[-4:]), bytearray(16)]

    @property
    def epc(self):
        return bytes(self.banks[1][4:])

    def read(self, bank, word, count):
        if bank >= len(self.banks) or (word + count) * 2 > len(self.banks[bank]):
            return None
        return bytes(self.banks[bank][word * 2:(word + count) * 2])

    def write(self, bank, word, data):
        if bank >= len(self.banks) or word * 2 + len(data) > len(self.banks[bank]):
            return False
        self.banks[bank][word * 2:word * 2 + len(data)] = data
        return True


class Iso6BTag:
    """ISO-18000-6B tag: its 8-byte UID, then user bytes, one address space."""

    def __init__(self, uid):
        self.memory = bytearray(uid[:8].ljust(8, b"\0") + bytes(40))

    @property
    def uid(self):
        return bytes(self.memory[:8])

    def read(self, start, length):
        return bytes(self.memory[start:start + length]) if start + length <= len(self.memory) else None

    def write(self, start, data):
        if start + len(data) > len(self.memory):
            return False
        self.memory[start:start + len(data)] = data
        return True


class Reader:
    """The reader's state and its answers to P30 and P20 requests."""

    def __init__(self, address, epcs, uids):
        self.lock = threading.Lock()
        self.address = address
        self.blocks = dict(FACTORY)
        self.outputs = {1: 0, 2: 0}
        self.epc_tags = [EpcTag(e) for e in epcs]
        self.iso_tags = [Iso6BTag(u) for u in uids]

    @property
    def antenna(self):
        return self.blocks[0x81][ANTENNA_INDEX]

    def find(self, selector):
        return next((t for t in self.epc_tags if t.epc.startswith(selector)), None)

    def records(self):
        """GetEPCMultCard's layout: record length, then antenna + EPC + checksum per tag."""
        size = max(len(t.epc) for t in self.epc_tags)
        rows = b""
        for tag in self.epc_tags:
            row = bytes([self.antenna]) + tag.epc.ljust(size, b"\0")
            rows += row + bytes([checksum(row)])
        return bytes([size + 2]) + rows

    # ---- P30 ----------------------------------------------------------------------------------
    def p30(self, cmd, op, data):
        """Returns (status, payload, reply address) for one P30 request."""
        setting = op in (0x31, 0x21)
        if cmd == 0x82:
            if setting:
                if len(data) != 2:
                    return 1, b""
                self.address = data[0] + data[1] * 0x100
                return 0, b""
            text = "UHF RFID READER   P" + "V1.00" + " ADR:" + "%05d" % self.address
            return 0, text.encode("ascii")
        if cmd in self.blocks:
            if not setting:
                return 0, self.blocks[cmd]
            if len(data) != len(FACTORY[cmd]):
                return 1, b""
            self.blocks[cmd] = bytes(data)
            return 0, b""
        if cmd == 0xBB:
            if len(data) != 2 or data[0] not in self.outputs:
                return 1, b""
            self.outputs[data[0]] = data[1]
            return 0, b""
        if cmd == 0x30:
            return (0, b"") if self.epc_tags else (1, b"")
        if cmd == 0x8F:
            self.blocks = dict(FACTORY)
            return 0, b""
        if cmd == 0x8D:
            if len(data) != len(FACTORY[0xBA]):
                return 1, b""
            self.blocks[0xBA] = bytes(data)
            return 0, b""
        if cmd == 0x10:
            if not self.epc_tags:
                return 1, b""
            return 0, bytes([self.antenna]) + self.epc_tags[0].epc
        if cmd == 0x11:
            if not self.epc_tags:
                return 1, b""
            return 0, self.records()
        if cmd in (0x12, 0x22):
            tag = self.epc_tags[0] if self.epc_tags else None
            if cmd == 0x22:
                if not data:
                    return 1, b""
                tag = self.find(bytes(data[1:1 + data[0]]))
                data = data[1 + data[0]:]
            if tag is None or len(data) < 3:
                return 1, b""
            bank, word, count = data[0], data[1], data[2]
            if not setting:
                words = tag.read(bank, word, count)
                return (1, b"") if words is None else (0, bytes([self.antenna]) + words)
            return (0, b"") if tag.write(bank, word, bytes(data[3:3 + count * 2])) else (1, b"")
        if cmd == 0x01:
            if not self.iso_tags:
                return 1, b""
            return 0, bytes([self.antenna]) + self.iso_tags[0].uid
        if cmd == 0x02:
            if not self.iso_tags or len(data) < 2:
                return 1, b""
            tag, start, length = self.iso_tags[0], data[0], data[1]
            if not setting:
                got = tag.read(start, length)
                return (1, b"") if got is None else (0, bytes([self.antenna]) + got)
            return (0, b"") if tag.write(start, bytes(data[2:2 + length])) else (1, b"")
        return 1, b""

    def p30_frame(self, frame):
        """Answers one whole, checked P30 request, or returns None when it is not for us."""
        address = frame[1] + frame[2] * 0x100
        if address not in (self.address, 0xFFFF):
            return None
        status, payload = self.p30(frame[3], frame[4], frame[6:-1])
        # A multi-card reply holds the record count where other replies hold the length.
        length = len(self.epc_tags) if frame[3] == 0x11 and status == 0 else len(payload)
        head = [0xCC, self.address % 0x100, self.address // 0x100, frame[3], status, length]
        reply = bytes(head) + payload
        return reply + bytes([checksum(reply)])

    def p30_push(self):
        frames = b""
        for tag in self.epc_tags:
            payload = bytes([self.antenna]) + tag.epc
            reply = bytes([0xCC, self.address % 0x100, self.address // 0x100, 0x10, 0,
                           len(payload)]) + payload
            frames += reply + bytes([checksum(reply)])
        return frames

    # ---- P20 ----------------------------------------------------------------------------------
    P20_PARAMS = {0x2080: 0, 0x0701: 0, 0x0702: 2, 0x0801: 0, 0x0811: 0, 0x0802: 3, 0x3082: 0,
                  0x708C: 2, 0x2087: 2}

    def p20_params(self, cmd, head):
        """How many parameter bytes follow the command word, or None for an unknown command."""
        if cmd in self.P20_PARAMS:
            return self.P20_PARAMS[cmd]
        if cmd == 0x3081:
            return len(self.blocks[0x81])
        if cmd == 0x0703:
            return 2 + head[1] if len(head) >= 2 else -1
        if cmd == 0x0803:
            return 3 + head[2] * 2 if len(head) >= 3 else -1
        return None

    def p20(self, cmd, data):
        """Returns the data of an accepted P20 request (b"" for a set) or None for a refusal."""
        if cmd == 0x3082:
            return self.blocks[0x81]
        if cmd == 0x3081:
            self.blocks[0x81] = bytes(data)
            return b""
        if cmd == 0x0801:
            return bytes([self.antenna]) + self.epc_tags[0].epc if self.epc_tags else None
        if cmd == 0x0802 and self.epc_tags:
            words = self.epc_tags[0].read(data[0], data[1], data[2])
            return None if words is None else bytes([self.antenna]) + words
        if cmd == 0x0803 and self.epc_tags:
            return b"" if self.epc_tags[0].write(data[0], data[1], bytes(data[3:])) else None
        if cmd == 0x0701:
            return bytes([self.antenna]) + self.iso_tags[0].uid if self.iso_tags else None
        if cmd == 0x0702 and self.iso_tags:
            got = self.iso_tags[0].read(data[0], data[1])
            return None if got is None else bytes([self.antenna]) + got
        if cmd == 0x0703 and self.iso_tags:
            return b"" if self.iso_tags[0].write(data[0], bytes(data[2:])) else None
        if cmd == 0x708C:
            self.address = data[0] + data[1] * 0x100
            return b""
        if cmd == 0x2087 and data[0] in self.outputs:
            self.outputs[data[0]] = data[1]
            return b""
        return None

    def p20_frame(self, frame):
        address = frame[1] + frame[2] * 0x100
        cmd = frame[3] + frame[4] * 0x100
        if address not in (self.address, 0xFFFF, 0xBBAA):
            return None
        if cmd == 0x2080:
            text = "UHF RFID Reader P20 Ver1.03 SerialNo: %05d" % self.address
            return text.ljust(104).encode("ascii")
        head = bytes([0xCC, self.address % 0x100, self.address // 0x100, frame[3], frame[4]])
        if cmd == 0x0811:
            if not self.epc_tags:
                reply = head + b"\0"
            else:
                reply = head + bytes([len(self.epc_tags)]) + self.records()
        else:
            data = self.p20(cmd, frame[5:-1])
            reply = head + (b"\0" if data is None else bytes([len(data) + 1]) + data)
        return reply + bytes([checksum(reply)])

    def p20_push(self):
        frames = b""
        for tag in self.epc_tags:
            data = bytes([self.antenna]) + tag.epc
            reply = bytes([0xCC, self.address % 0x100, self.address // 0x100, 0x01, 0x08,
                           len(data) + 1]) + data
            frames += reply + bytes([checksum(reply)])
        return frames

    # ---- stream -------------------------------------------------------------------------------
    def take(self, buffer, p20):
        """Takes whole requests off the front of buffer; returns the replies to send."""
        replies = []
        while buffer:
            if buffer[0] != 0x7C:
                del buffer[0]  # bytes that start no frame: link probes, P20 pad bytes
                continue
            if p20:
                if len(buffer) < 5:
                    break
                params = self.p20_params(buffer[3] + buffer[4] * 0x100, buffer[5:])
                if params is None:
                    del buffer[0]
                    continue
                if params < 0 or len(buffer) < 6 + params:
                    break
                size = 6 + params
            else:
                if len(buffer) < 6:
                    break
                size = 7 + buffer[5]
                if len(buffer) < size:
                    break
            frame = bytes(buffer[:size])
            if checksum(frame[:-1]) != frame[-1]:
                del buffer[0]
                continue
            del buffer[:size]
            with self.lock:
                reply = self.p20_frame(frame) if p20 else self.p30_frame(frame)
            if reply:
                replies.append(reply)
        return replies


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        server = self.server
        with server.clients_lock:
            server.clients.append(self.request)
        buffer = bytearray()
        try:
            while True:
                chunk = self.request.recv(4096)
                if not chunk:
                    break
                buffer += chunk
                for reply in server.reader.take(buffer, server.p20):
                    with server.clients_lock:
                        self.request.sendall(reply)
        except OSError:
            pass
        finally:
            with server.clients_lock:
                server.clients.remove(self.request)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def push_loop(server, seconds):
    while True:
        time.sleep(seconds)
        with server.reader.lock:
            frames = server.reader.p20_push() if server.p20 else server.reader.p30_push()
        with server.clients_lock:
            for client in list(server.clients):
                try:
                    client.sendall(frames)
                except OSError:
                    pass


def main():
    parser = argparse.ArgumentParser(description="Stand-in for a UHF RFID reader (P30/P20).")
    parser.add_argument("--port", type=int, default=49152)
    parser.add_argument("--address", type=int, default=1, help="the reader's 485 address")
    parser.add_argument("--epc", action="append", help="EPC (hex) of a Gen2 tag in the field")
    parser.add_argument("--iso6b", action="append", help="UID (hex) of an ISO-6B tag in the field")
    parser.add_argument("--no-tags", action="store_true", help="start with an empty field")
    parser.add_argument("--p20", action="store_true", help="speak the P20 protocol")
    parser.add_argument("--push", type=float, default=0,
                        help="every SECONDS, send each client an identify frame per tag")
    args = parser.parse_args()
    epcs = args.epc or ([] if args.no_tags else ["E20000001234567890ABCDEF", "E2000000FEDCBA0987654321"])
    uids = args.iso6b or ([] if args.no_tags else ["E004010012345678"])
    server = Server(("127.0.0.1", args.port), Handler)
    server.reader = Reader(args.address, [bytes.fromhex(e) for e in epcs],
                           [bytes.fromhex(u) for u in uids])
    server.p20 = args.p20
    server.clients = []
    server.clients_lock = threading.Lock()
    if args.push > 0:
        threading.Thread(target=push_loop, args=(server, args.push), daemon=True).start()
    print("UHF reader stand-in (%s) on 127.0.0.1:%d, address %d"
          % ("P20" if args.p20 else "P30", args.port, args.address), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
