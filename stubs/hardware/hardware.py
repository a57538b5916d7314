#!/usr/bin/env python3
# Stand-in for the stimulation hardware on the far end of the serial link. It reads what the
# program sends on its standard input (socat joins it to a pseudo-terminal, see run.sh), answers
# on its standard output as the device does, and prints every command and stim frame it gets on
# standard error. The board info comes from a file of "key: value" lines given on the command
# line (board.txt), read again at each ping, with key=value arguments taking precedence.
import os
import sys
import time

# Keys sent back in the pong, in this order when present.
PONG_KEYS = ["pno", "seq num", "hardware", "internal name", "board num", "firmware",
             "multistim", "american produced", "e1", "e2", "e3", "e4"]


def log(text):
    sys.stderr.write("hardware: " + text + "\n")
    sys.stderr.flush()


def load_board(args):
    board = {}
    overrides = [a for a in args if "=" in a]
    for path in [a for a in args if "=" not in a]:
        with open(path) as f:
            for line in f:
                line = line.split("#", 1)[0]
                if ":" in line:
                    key, value = line.split(":", 1)
                    board[key.strip().lower()] = value.strip()
    for a in overrides:
        key, value = a.split("=", 1)
        board[key.strip().lower()] = value.strip()
    return board


class Device:
    def __init__(self, args):
        self.args = args
        self.board = load_board(args)
        self.stimulating = False
        self.rate = None
        self.phase = None

    def send(self, data):
        # A reply gap (ms) sends each reply in two writes, as a slow link delivers it.
        gap = float(self.board.get("reply gap", "0")) / 1000
        if gap > 0:
            os.write(1, data[:len(data) // 2])
            time.sleep(gap)
            data = data[len(data) // 2:]
        os.write(1, data)

    def send_text(self, text):
        log("sent <%s>" % text)
        self.send(b"<" + text.encode("ascii") + b">")

    def send_status(self):
        # 1 0 connected stimulating: bit 7 marks a status byte, bit 5 connected, bit 4 stimulating.
        status = 0x80 | 0x20 | (0x10 if self.stimulating else 0)
        log("sent status 0x%02X" % status)
        self.send(bytes([0x3C, status, 0x3E]))

    def pong(self):
        self.board = load_board(self.args)
        kind = self.board.get("pong", "detailed").lower()
        if kind == "none":
            log("ping not answered (pong: none)")
        elif kind == "plain":
            self.send_text("pong")
        elif kind == "dc":
            self.send_text("pong dc")
        else:
            fields = ["%s: %s" % (k, self.board[k]) for k in PONG_KEYS if k in self.board]
            self.send_text(", ".join(["pong"] + fields))

    def setting(self, name, value, low, high):
        # A new value inside the board's range is applied; the same value again is just ok.
        try:
            number = float(value)
        except ValueError:
            self.send_text("invalid parm range")
            return None
        if number < float(self.board.get(low, "-inf")) or number > float(self.board.get(high, "inf")):
            self.send_text("invalid parm range")
            return None
        self.send_text("ok" if getattr(self, name) == number else "applied")
        return number

    def text_command(self, text):
        words = text.strip().split()
        command = words[0].lower() if words else ""
        if command == "stim":
            self.stim_text(words[1:])
            return
        log("received <%s>" % text)
        if command == "ping":
            self.pong()
        elif command == "start":
            self.stimulating = True
            self.send_text("started")
        elif command == "stop":
            self.stimulating = False
            self.send_text("stopped")
        elif command in ("rate", "phase") and len(words) == 1:
            # Asked for the current value: the rate is reported in the program's units, that is
            # the value it sent divided by 1000.
            value = getattr(self, command)
            if value is not None:
                self.send_text("%s %d" % (command, value / 1000 if command == "rate" else value))
        elif command in ("rate", "phase"):
            value = self.setting(command, words[1], command + " min", command + " max")
            if value is not None:
                setattr(self, command, value)
        else:
            log("unknown command, not answered")

    def stim_text(self, words):
        # <stim P incl m1 m2 m3 m4 ...>: P phases of an include mask (hex, e1=8 e2=4 e3=2 e4=1)
        # and four levels; multistim boards pad a single phase with five zeros.
        try:
            count = int(words[0])
            phases = []
            for i in range(1, len(words) - 4, 5):
                mask = int(words[i], 16)
                levels = [int(w) for w in words[i + 1:i + 5]]
                phases.append("incl %s levels %s" % (mask_text(mask), " ".join("%4d" % v for v in levels)))
            log("stim %d phase(s): %s" % (count, " | ".join(phases)))
        except (ValueError, IndexError):
            log("malformed stim <stim %s>" % " ".join(words))

    def binary_frame(self, frame):
        if frame[0] == 0x4B:
            log("received probe %s" % frame.hex(" "))
            self.send_status()
            return
        on = (frame[0] & 0x10) != 0
        levels = [b - 256 if b > 127 else b for b in frame[1:]]
        log("frame %s on %d incl %s levels %s" % (frame.hex(" "), on, mask_text(frame[0] & 0x0F),
                                                 " ".join("%4d" % v for v in levels)))
        if on != self.stimulating:
            self.stimulating = on
            self.send_status()


def mask_text(mask):
    names = [name for bit, name in ((8, "e1"), (4, "e2"), (2, "e3"), (1, "e4")) if mask & bit]
    return ",".join(names) or "-"


def main():
    device = Device(sys.argv[1:])
    log("ready, board %s" % device.board)
    data = b""
    while True:
        chunk = os.read(0, 4096)
        if not chunk:
            break
        data += chunk
        while data:
            first = data[0]
            if first == 0x3C:
                end = data.find(b">")
                if end < 0:
                    break
                device.text_command(data[1:end].decode("ascii", "replace"))
                data = data[end + 1:]
            elif first == 0x4B or (first & 0xE0) == 0xA0:
                # Five-byte binary frames: the probe 4B 00 00 00 00, and the stim frame whose
                # first byte is 101 on e1 e2 e3 e4.
                if len(data) < 5:
                    break
                device.binary_frame(data[:5])
                data = data[5:]
            else:
                if first not in (0x0D, 0x0A):
                    log("stray byte 0x%02X" % first)
                data = data[1:]


if __name__ == "__main__":
    main()
