#!/usr/bin/env python3
"""Stand-in for the wireless sensor gateway: a Modbus RTU slave (address 11, 38400 8N1) on a
pseudo-terminal whose slave end is linked at LINK, answering function 3 (read holding registers).
Register map: 6400 + channel holds the channel's device type code (0 = no device); channel*10 + w
holds the channel's data: w0 raw value (2.768 + fraction of range * 60000), w1-w2 serial number
(high word first), w6 update-rate code, w8 quality, w9 age; every other register reads 0.
The channels come from CONF (see gateway.conf), re-read whenever the file changes.
Usage: gateway.py [CONF] [LINK]   (defaults: gateway.conf beside this script, /dev/ttyUSB0)"""
import math, os, pty, select, signal, sys, termios, time, tty

SLAVE, TYPE_BASE = 11, 6400


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(pdu):
    c = crc16(pdu)
    return pdu + bytes([c & 0xFF, c >> 8])


def load(path):
    """channel -> (type, serial, quality, age, rate, low, high, period)"""
    chans = {}
    with open(path) as f:
        for line in f:
            v = line.split('#')[0].split()
            if len(v) >= 9:
                chans[int(v[0])] = tuple(int(x) for x in v[1:6]) + tuple(float(x) for x in v[6:9])
    return chans


def register(chans, addr, now):
    if TYPE_BASE <= addr < TYPE_BASE + 128:
        c = chans.get(addr - TYPE_BASE)
        return c[0] if c else 0
    c = chans.get(addr // 10) if addr < TYPE_BASE else None
    if not c:
        return 0
    typ, serial, quality, age, rate, low, high, period = c
    w = addr % 10
    if w == 0:
        f = low + (high - low) * (0.5 + 0.5 * math.sin(2 * math.pi * now / period))
        return max(0, min(65535, round(2.768 + f * 60000)))
    return {1: (serial >> 16) & 0xFFFF, 2: serial & 0xFFFF, 6: rate, 8: quality, 9: age}.get(w, 0)


def answer(req, chans):
    """Response to a CRC-checked request frame, or None when it is not for us. The program only
    sends function 3 frames (8 bytes) for 2 to 32 registers, all within the register space."""
    if req[0] != SLAVE or len(req) != 8:
        return None
    start, count = (req[2] << 8) | req[3], (req[4] << 8) | req[5]
    now = time.time()
    data = b''.join(register(chans, a, now).to_bytes(2, 'big') for a in range(start, start + count))
    return frame(bytes([SLAVE, 3, 2 * count]) + data)


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    conf = sys.argv[1] if len(sys.argv) > 1 else os.path.join(here, 'gateway.conf')
    link = sys.argv[2] if len(sys.argv) > 2 else '/dev/ttyUSB0'
    master, slave = pty.openpty()
    tty.setraw(slave)
    attr = termios.tcgetattr(slave)
    attr[4] = attr[5] = termios.B38400
    termios.tcsetattr(slave, termios.TCSANOW, attr)
    if os.path.islink(link):
        os.unlink(link)
    elif os.path.exists(link):
        sys.exit('gateway: %s exists and is not a link' % link)
    os.symlink(os.ttyname(slave), link)

    def stop(*_):
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.unlink(link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    chans, stamp = {}, None
    print('gateway: slave %d on %s -> %s, channels from %s' % (SLAVE, link, os.ttyname(slave), conf), file=sys.stderr, flush=True)
    buf = b''
    while True:
        # A request is complete when its CRC checks; a gap of 20 ms ends (and drops) a bad frame.
        if not select.select([master], [], [], 0.02 if buf else None)[0]:
            buf = b''
            continue
        buf += os.read(master, 512)
        if len(buf) < 4 or crc16(buf) != 0:
            continue
        try:
            st = os.stat(conf)
            if (st.st_mtime, st.st_size) != stamp:
                chans, stamp = load(conf), (st.st_mtime, st.st_size)
                print('gateway: channels %s' % sorted(chans), file=sys.stderr, flush=True)
        except (OSError, ValueError) as e:
            print('gateway: cannot read %s: %s' % (conf, e), file=sys.stderr, flush=True)
        resp = answer(buf, chans)
        buf = b''
        if resp:
            os.write(master, resp)


if __name__ == '__main__':
    main()
