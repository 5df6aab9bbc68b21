#!/usr/bin/env python3
"""Stand-in for the FTG/FTB power units (not the devices' firmware): one FTG unit at 127.0.0.2 and
one FTB unit at 127.0.0.3, server id 1, answering Modbus frames (CRC-16, big-endian 32-bit registers)
over UDP port 7000: FC3 reads and FC16 writes of the register memory, FC64 data blocks, FC65 ranges,
FC66 identity texts and FC68 FIFO data. The state register follows the written output and mode, and
readings follow the written set points (VI voltage 82, current 84) while the output is on. Search
frames (FC3 of register 8) sent to 127.0.0.1 or 127.255.255.255 are answered by every unit holding
that id, each from its own address. A write outside a listed range gets exception reply 0x90.
Usage: python3 stubs/units.py [--seconds N]"""
import argparse, select, signal, socket, struct, sys, time

# FC65 ranges: [0] = 0, [1] = the rating's V, I or P for these registers, 1000 otherwise.
RANGES = {
    'FTG': {'V': (82, 88, 90, 122, 128, 216, 248, 258, 260, 262, 274, 278, 286, 310, 312, 322, 326),
            'I': (84, 92, 94, 124, 218, 250, 268, 276, 280, 308, 324, 328), 'P': (126, 220)},
    'FTB': {'V': (82, 92, 94, 124, 130, 234, 276, 282, 298, 304, 306, 308, 336, 346, 350, 358, 394),
            'I': (84, 86, 96, 98, 100, 102, 126, 236, 242, 278, 284, 292, 314, 348, 352),
            'P': (88, 90, 128, 238, 244, 280, 296, 316, 334)}}
INT_RANGES = (222, 332, 288, 302)
RATING = {'FTG': '80V/40A/2000W', 'FTB': '60V/60A/3000W'}


def crc(b):
    c = 0xFFFF
    for x in b:
        c ^= x
        for _ in range(8):
            c = (c >> 1) ^ 0xA001 if c & 1 else c >> 1
    return struct.pack('<H', c)


class Unit:
    def __init__(s, kind, addr, sid):
        s.kind, s.sid, s.mem, s.run = kind, sid, {}, 0.0
        s.top = dict(zip('VIP', (float(x[:-1]) for x in RATING[kind].split('/'))))
        s.text = [RATING[kind], 'MB V1.0', 'CB V1.0', 'Stand-in', kind + '-C V1.0', kind + '0001', '2024-01-01']
        s.sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        s.sock.bind((addr, 7000))
        s.t = s.tf = time.time()
        ip, mask, mid = (176, 178, 190) if kind == 'FTG' else (184, 186, 198)
        s.mem[ip], s.mem[mask] = socket.inet_aton(addr)[::-1], bytes([0, 255, 255, 255])
        s.seti(mid, sid)
        s.setf(82, 12.0)
        s.setf(84, 1.0)
        if kind == 'FTB':
            s.seti(76, 0x00FFFFFF)

    def geti(s, r): return struct.unpack('>i', s.mem.get(r, bytes(4)))[0]
    def getf(s, r): return struct.unpack('>f', s.mem.get(r, bytes(4)))[0]
    def seti(s, r, v): s.mem[r] = struct.pack('>I', v & 0xFFFFFFFF)
    def setf(s, r, v): s.mem[r] = struct.pack('>f', v)

    def update(s):
        now = time.time()
        dt, s.t = now - s.t, now
        on = s.geti(32) & 1
        s.seti(8, on | (s.geti(28) & 31) << (4 if s.kind == 'FTG' else 7))
        v, i = (s.getf(82), s.getf(84)) if on else (0.0, 0.0)
        s.run += dt if on else 0
        s.setf(10, v)
        s.setf(12, i)
        s.setf(14, v * i)
        s.setf(16, v / i if i else 0.0)
        s.setf(18, s.getf(18) + i * dt / 3600)
        s.setf(20, s.getf(20) + v * i * dt / 3600)
        if s.kind == 'FTB':
            s.seti(22, int(s.run))
        s.setf(24, 25 + 20 * v * i / s.top['P'])

    def fifo(s):
        now = time.time()
        n, s.tf = max(1, min(100, int((now - s.tf) * 100))), now
        v, i = s.getf(10), s.getf(12)
        r = struct.pack('>BBHii6fii', s.sid, 68, n, 0, s.geti(8), v, i, v * i, s.getf(16), s.getf(18), s.getf(20), 0, 0)
        return r + bytes(40) + struct.pack('>i%df' % (2 * n), n, *[v, i] * n)

    def range(s, a):
        if a in INT_RANGES:
            return struct.pack('>ii', 0, 1000)
        top = next((s.top[k] for k, regs in RANGES[s.kind].items() if a in regs), 1000.0)
        return struct.pack('>ff', 0.0, top)

    def refused(s, a, v):
        f = '>i' if a in INT_RANGES else '>f'
        if a not in INT_RANGES and not any(a in regs for regs in RANGES[s.kind].values()):
            return False
        lo, hi = struct.unpack(f + f[1], s.range(a))
        return not lo <= struct.unpack(f, v)[0] <= hi

    def handle(s, d):
        if len(d) < 4 or crc(d[:-2]) != d[-2:] or d[0] != s.sid:
            return None
        fc, a = d[1], d[2] << 8 | d[3]
        s.update()
        if fc == 3:
            body = b''.join(s.mem.get(a + 2 * k, bytes(4)) for k in range((d[4] << 8 | d[5]) // 2))
            r = bytes([s.sid, 3, len(body) & 255]) + body
        elif fc == 16:
            w = {a + 2 * k: d[7 + 4 * k:11 + 4 * k] for k in range(d[6] // 4)}
            if any(s.refused(k, v) for k, v in w.items()):
                r = bytes([s.sid, 0x90, 3])
            else:
                s.mem.update(w)
                r = d[:6]
        elif fc == 64:
            r = d[:4]
        elif fc == 65:
            r = d[:2] + s.range(a)
        elif fc == 66:
            t = s.text[d[3]].encode() if d[3] < len(s.text) else b''
            r = bytes([s.sid, 66, len(t)]) + t
        elif fc == 68:
            r = s.fifo()
        else:
            return None
        return r + crc(r)


def main():
    p = argparse.ArgumentParser(description='Stand-in FTG/FTB units on UDP port 7000')
    p.add_argument('--seconds', type=float)
    a = p.parse_args()
    units = [Unit('FTG', '127.0.0.2', 1), Unit('FTB', '127.0.0.3', 1)]
    own = {u.sock: u for u in units}
    search = []
    for addr in ('127.0.0.1', '127.255.255.255'):
        search.append(socket.socket(socket.AF_INET, socket.SOCK_DGRAM))
        search[-1].bind((addr, 7000))
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    signal.signal(signal.SIGINT, lambda *_: sys.exit(0))
    print('FTG 127.0.0.2 id 1, FTB 127.0.0.3 id 1, search 127.0.0.1 and 127.255.255.255', flush=True)
    end = time.time() + a.seconds if a.seconds else None
    while end is None or time.time() < end:
        for so in select.select(list(own) + search, [], [], 0.2)[0]:
            d, peer = so.recvfrom(2048)
            for u in [own[so]] if so in own else [u for u in units if d[1:6] == b'\x03\x00\x08\x00\x02']:
                r = u.handle(d)
                if r:
                    u.sock.sendto(r, peer)


if __name__ == '__main__':
    main()
