#!/usr/bin/env python3
"""Stand-in for the EP3/EP4 device under test and for the test rig's own Modbus slaves (relay-contact
reader, temperature simulators, button actuator, current meter). There is no device here, so this
program answers the bench program on a serial port: one end of the socat pty pair that
stubs/serial.sh makes (the program opens the other end, with stubs/ptyshim under Mono).

Modbus RTU as the program speaks it: functions 03 and 06 only, 8-byte requests, CRC-16/MODBUS low
byte first, 19200 8N1 (a pty has no line speed). Each request is answered in one write, at once:
03 as `addr 03 2n data crc`, 06 as an exact echo. Reads of up to 125
words. Bytes that do not make a request with a good CRC are skipped one at a time until one does.
No exception replies and no unsolicited bytes; only slaves 1, 5, 13, 21, 153 and 213 answer.

Registers are numbered as the program writes them (R, 1-based); R-1 goes on the wire. Every slave
holds 64K registers for real (default 0); the ones below also act:
  slave 1, the device:
    R160 page (0/50; 10 buttons, 20 relays, 30 current output, 60 LEDs), R43, R44: held.
    R136-138 day, month, year (2 digits); R139/R140 serial high/low word; R141-143 product code
      (the program joins the three numbers as text); R157 type, 22 = EP3, 33 = EP4.
    R159 burn-in: 257 start, 258 zero the time and start, 256 stop; reads 1 while on, else 0.
    R89, R90, R91 burn-in time in minutes, hours, days, counting while on.
    R97 relay mask (1, 2, 4, 8 = relay 1-4 on); R98-R101 relay results (held).
    R93-R96 SET, ESC, Up, Down results: set to 4 when the actuator presses that button.
    R102-R125 sensors 1-4, six words each: +0 low reference, +1 high reference (raw, held),
      +2/+3 AD min/max (held), +4 AD now, +5 temperature now; raw = degC*10 + 1000.
    R2 LED test arm (7 on, 0 off), R147 LED step i: while armed, LED slot i (0-35) is lit.
    Current output: a write of 0/4/10/20/1 to R1 selects channel 00/04/10/20/AD; R3-R7 are their
      calibration words (held, start at 10/150/450/900/10).
  slave 13, relay contacts: R5 = two bits a relay (relay 1 = bits 1:0 ... relay 4 = bits 7:6),
    "01" when the device's relay is on, "10" when off (0xAA at rest).
  slaves 153 and 21, temperature simulators: R69 held. 153 at 15 puts every sensor at
    its +0 reference, 240 at its +1 reference; the pairs (17,34) (130,20) (68,136) (40,65) are the
    gauging steps r = 0..3, where sensor k reads --slot-temps of slot (k-1-r) mod 4 (000 070 170
    200). Otherwise the sensors read 25 degC.
  slave 213, button actuator: R69 press mask, SET 64, ESC 2, Up 16, Down 8.
  slave 5, current meter: every register reads the output, in the units of the program's
    LimitGigValue* (0/150/450/900/0 by default): the channel's nominal 10/150/450/900/10 *
    calibration word / its start value.

LED state file (read by the camera stand-in, stubs' wpfUserControls.pageUserControl): path from
--leds, else the environment variable APPWELRIRA_LEDS, else /tmp/appWelriRa-leds. It holds the lit
LED slots (0-35, order of FormChannels' camera check: 0 LED_S4, 1-3 LED_S1-S3, 4-7 LED_T1-T4, 8-11
LED_E1-E4, 12-19 display D2 S0-S7, 20-27 D1, 28-35 D0), one number a line; empty = all dark. It is
rewritten (atomically) on every change and emptied at the start and at the end. An EP3 has no LED in
slots 0 and 8.

Faults (--fail, repeatable): silent (no answer at all), relay:K (stuck open),
button:set|esc|up|down, sensor:K (5 degC off), co:00|04|10|20|AD (100 off,
whatever the calibration), led:SLOT (never lit).

Example: device.py --port /tmp/x/device --type ep4 --serial 123456 --date 5/5/24 --fail relay:2
"""
import argparse
import errno
import os
import select
import signal
import sys
import termios
import time
import tty

BUTTONS = {"set": (64, 93), "esc": (2, 94), "up": (16, 95), "down": (8, 96)}
CO_CHANNELS = ["00", "04", "10", "20", "AD"]
GAUGING = {(17, 34): 0, (130, 20): 1, (68, 136): 2, (40, 65): 3}
SLAVES = {1, 5, 13, 21, 153, 213}
METER = 5                                       # current meter's slave address
MRE_LOW, MRE_HIGH = 15, 240                     # slave 153 R69 for the low/high reference
CO_CMD = [(1, 0), (1, 4), (1, 10), (1, 20), (1, 1)]  # R, V writes that select 00, 04, 10, 20, AD
CO_CAL = 3                                      # first of the five calibration registers
CO_NOMINAL = [10, 150, 450, 900, 10]            # meter reading of each channel, and its start word


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def ints(text):
    return [int(x) for x in text.split(",")]


class Bench:
    def __init__(self, a):
        self.a = a
        self.slaves = SLAVES if "silent" not in a.fail else set()
        self.regs = {s: [0] * 65537 for s in SLAVES}
        self.stuck_relays, self.dead_buttons, self.sensor_faults, self.co_faults, self.dark = set(), set(), set(), set(), set()
        for f in a.fail:
            kind, _, rest = f.partition(":")
            if kind == "relay":
                self.stuck_relays.add(int(rest))
            elif kind == "button":
                self.dead_buttons.add(BUTTONS[rest][1])
            elif kind == "sensor":
                self.sensor_faults.add(int(rest))
            elif kind == "co":
                self.co_faults.add(CO_CHANNELS.index(rest))
            elif kind == "led":
                self.dark.add(int(rest))
            elif kind != "silent":
                sys.exit("device.py: unknown --fail " + f)
        d = self.regs[1]
        kinds = {"ep3": 22, "ep4": 33}
        d[157] = kinds[a.type.lower()]
        d[136], d[137], d[138] = (int(x) for x in a.date.split("/"))
        d[139], d[140] = a.serial >> 16 & 0xFFFF, a.serial & 0xFFFF
        d[141], d[142], d[143] = (0, 4, 1) if d[157] == 33 else (0, 1, 1)
        d[160] = a.page
        for k in range(4):
            d[102 + 6 * k], d[103 + 6 * k], d[104 + 6 * k], d[105 + 6 * k] = 1000, 3000, 0, 1023
        self.slot_temps = [float(x) for x in a.slot_temps.split(",")]
        if len(self.slot_temps) == 4:
            self.slot_temps *= 4
        for i in range(5):
            d[CO_CAL + i] = CO_NOMINAL[i]
        self.co_channel = 0
        dd, hh, mm = ints(a.burn.replace(":", ","))
        self.burn_base = ((dd * 24 + hh) * 60 + mm) * 60.0
        self.burn_since = None
        self.leds = None
        self.show_leds()

    # --- burn-in -------------------------------------------------------------------------------
    def burn(self, on):
        if on and self.burn_since is None:
            self.burn_since = time.monotonic()
        if not on and self.burn_since is not None:
            self.burn_base = self.burn_seconds()
            self.burn_since = None
        self.regs[1][159] = 1 if on else 0

    def burn_seconds(self):
        if self.burn_since is None:
            return self.burn_base
        return self.burn_base + (time.monotonic() - self.burn_since)

    # --- values that follow the rig --------------------------------------------------------------
    def temperature(self, k):
        d, m1, m2 = self.regs[1], self.regs[153][69], self.regs[21][69]
        step = GAUGING.get((m1, m2))
        if step is not None:
            t = self.slot_temps[(k - 1) * 4 + (k - 1 - step) % 4]
        elif m1 == MRE_LOW:
            t = (d[96 + 6 * k] - 1000) / 10.0
        elif m1 == MRE_HIGH:
            t = (d[97 + 6 * k] - 1000) / 10.0
        else:
            t = 25.0
        if k in self.sensor_faults:
            t += 5.0
        return t

    def contacts(self):
        mask = self.regs[1][97]
        value = 0
        for k in range(1, 5):
            closed = mask >> (k - 1) & 1 and k not in self.stuck_relays
            value |= (0b01 if closed else 0b10) << (2 * k - 2)
        return value

    def microamps(self):
        ch = self.co_channel
        if ch in self.co_faults:
            return CO_NOMINAL[ch] + 100
        return CO_NOMINAL[ch] * self.regs[1][CO_CAL + ch] // CO_NOMINAL[ch]

    def value(self, slave, r):
        if slave == METER:
            return max(0, min(65535, self.microamps()))
        if slave == 13 and r == 5:
            return self.contacts()
        if slave == 1:
            if 89 <= r <= 91:
                minutes = int(self.burn_seconds() // 60)
                return [minutes % 60, minutes // 60 % 24, min(minutes // 1440, 32767)][r - 89]
            if 102 <= r <= 125 and (r - 102) % 6 in (4, 5):
                t = self.temperature((r - 102) // 6 + 1)
                raw = int(round(t * 10 + 1000))
                return raw if (r - 102) % 6 == 5 else max(0, min(1023, int(round(t * 4)) + 100))
        return self.regs[slave][r]

    def write(self, slave, r, v):
        if slave == 1 and 89 <= r <= 91:
            now = [self.value(1, x) for x in (89, 90, 91)]
            now[r - 89] = v
            self.burn_base = ((now[2] * 24 + now[1]) * 60 + now[0]) * 60.0
            if self.burn_since is not None:
                self.burn_since = time.monotonic()
        self.regs[slave][r] = v
        if slave == 213 and r == 69:
            for bit, reg in BUTTONS.values():
                if v & bit and reg not in self.dead_buttons:
                    self.regs[1][reg] = 4
        elif slave == 1:
            if r == 159 and v in (256, 257, 258):
                if v == 258:
                    self.burn_base, self.burn_since = 0.0, None
                self.burn(v != 256)
            elif r == 159:
                self.burn(v == 1)
            if (r, v) in CO_CMD:
                self.co_channel = CO_CMD.index((r, v))
            if r in (2, 147):
                self.show_leds()

    def show_leds(self, off=False):
        d = self.regs[1]
        lit = [] if off or not d[2] or not 0 <= d[147] < 36 else [d[147]]
        lit = [s for s in lit if s not in self.dark and not (d[157] == 22 and s in (0, 8))]
        if lit == self.leds:
            return
        self.leds = lit
        tmp = self.a.leds + ".tmp"
        with open(tmp, "w") as f:
            f.write("".join("%d\n" % s for s in lit))
        os.replace(tmp, self.a.leds)

    # --- frames ----------------------------------------------------------------------------------
    def handle(self, frame):
        slave, fc = frame[0], frame[1]
        if slave not in self.slaves:
            return None
        wire, count = frame[2] << 8 | frame[3], frame[4] << 8 | frame[5]
        if fc == 6:
            self.write(slave, wire + 1, count)
            return bytes(frame)
        if not 1 <= count <= 125:
            return None
        words = [self.value(slave, (wire + i) % 65536 + 1) for i in range(count)]
        body = bytes([slave, 3, 2 * count]) + b"".join(bytes([w >> 8 & 0xFF, w & 0xFF]) for w in words)
        crc = crc16(body)
        return body + bytes([crc & 0xFF, crc >> 8])


def main():
    p = argparse.ArgumentParser(description="EP3/EP4 device and rig stand-in (Modbus RTU slave).")
    p.add_argument("--port", required=True, help="serial device to serve (the stand-in's pty end)")
    p.add_argument("--type", default="ep3", help="ep3 (22) or ep4 (33), R157")
    p.add_argument("--serial", type=int, default=70000)
    p.add_argument("--date", default="5/5/24", help="D/M/Y for R136-138 (0/0/0: no identification)")
    p.add_argument("--page", type=int, default=0, help="R160 at start")
    p.add_argument("--burn", default="0:0:0", help="burn-in time at start, D:H:M")
    p.add_argument("--slot-temps", default="0,70,170,200",
                   help="degC of slots 000,070,170,200 (4 values, or 16: S1 T000..T200, S2 ...)")
    p.add_argument("--fail", action="append", default=[], help="make one part fail (see top)")
    p.add_argument("--leds", default=os.environ.get("APPWELRIRA_LEDS") or "/tmp/appWelriRa-leds")
    p.add_argument("--log", help="file that gets every request and reply in hex")
    a = p.parse_args()

    bench = Bench(a)
    log = open(a.log, "a", buffering=1) if a.log else None
    fd = os.open(a.port, os.O_RDWR | os.O_NOCTTY)
    try:
        tty.setraw(fd, termios.TCSANOW)
    except termios.error:
        pass

    def stop(*_):
        bench.show_leds(off=True)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    buf = bytearray()
    while True:
        if not select.select([fd], [], [], 1.0)[0]:
            continue
        try:
            data = os.read(fd, 512)
        except OSError as e:
            if e.errno != errno.EIO:
                raise
            time.sleep(0.05)
            continue
        buf += data
        while len(buf) >= 8:
            if buf[1] in (3, 6) and crc16(buf[:6]) == buf[6] | buf[7] << 8:
                frame = bytes(buf[:8])
                del buf[:8]
                reply = bench.handle(frame)
                if log:
                    log.write("%.3f %s -> %s\n" % (time.time(), frame.hex(), reply.hex() if reply else "-"))
                if reply:
                    os.write(fd, reply)
            else:
                del buf[0]


if __name__ == "__main__":
    main()
