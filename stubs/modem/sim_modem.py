#!/usr/bin/env python3
"""Stand-in for the telemetry modem (a device this machine lacks).

Owns a pseudo-terminal, links it under a port name mono lists (/dev/ttyUSB...) and answers the
7-byte register protocol of Protocol.cs from the register table of a definition file:
STX, address (bit 7 set for a write), value big-endian, ETX. A read returns the register; a write
to a read-write register stores the value and echoes it, a write to a read-only register echoes the
old value, an unknown address gets no answer. Behind the definition's special registers it does
what a modem does: the remote link (Addr/Data/Strobe), the self test and the flash test.

usage: sim_modem.py DEFINITION.tcd VALUES PORT
"""
import os
import random
import signal
import sys
import tty

STX, ETX = 2, 3


def sections(text):
    """Lines of each '*HEADER' section of a definition file."""
    result, current = {}, None
    for line in text.splitlines():
        if line.startswith("*"):
            current = result.setdefault(line.strip(), [])
        elif current is not None and line.strip():
            current.append(line.split("\t"))
    return result


class SimulatedModem:
    def __init__(self, definition, values):
        parts = sections(definition)
        self.registers = {}
        for cols in parts["*REGISTERS"]:
            self.registers[int(cols[1], 0) & 0x7F] = {
                "name": cols[2], "rw": cols[0] == "RW", "polled": cols[3].strip() == "T",
                "value": 0, "spread": 0}
        self.by_name = {r["name"]: r for r in self.registers.values()}
        for line in values.splitlines():
            cols = line.split("\t")
            if line.startswith("#") or len(cols) < 2 or cols[0] not in self.by_name:
                continue
            self.by_name[cols[0]]["value"] = int(cols[1], 0)
            self.by_name[cols[0]]["spread"] = int(cols[2]) if len(cols) > 2 and cols[2] else 0
        leaders = {cols[0]: cols[1:] for key in ("*SPESIAL", "*SELF TEST") for cols in parts.get(key, [])}
        special = lambda leader: self.by_name.get((leaders.get(leader) or [""])[0].strip())
        self.remote_addr, self.remote_data, self.remote_strobe = (
            special("Remote Addr:"), special("Remote Data:"), special("Remote Strobe:"))
        self.self_test_control = special("Self test control")
        self.remote = {}
        self.self_test = None
        if self.self_test_control:
            number = lambda leader: int(leaders[leader][0])
            self.self_test = (leaders["Result core (# =gain, + = Hz)"][0].strip(),
                              range(number("Min Gain number(#)"), number("Max Gain number(#)") + 1),
                              range(number("Min Frequenzy number(+)"), number("Max Frequenzy number(+)") + 1))
            self.run_self_test(0)  # a modem tests itself on startup

    def read(self, reg):
        if reg["polled"] and reg["spread"]:
            return max(0, reg["value"] + random.randint(-reg["spread"], reg["spread"]))
        return reg["value"]

    def write(self, reg, value):
        reg["value"] = value
        if reg is self.remote_strobe and value == 1 and self.remote_addr["value"] & 0x80:
            self.remote[self.remote_addr["value"] & 0x7F] = self.remote_data["value"]
        elif reg is self.remote_addr and not value & 0x80:
            self.remote_data["value"] = self.remote.get(value & 0x7F, 0)
        elif reg is self.self_test_control:
            self.run_self_test(value)

    def run_self_test(self, relay):
        """Loop-back amplitude per gain step and frequency: rises with gain, falls with frequency,
        lower through the outer loop (relay 1)."""
        core, gains, frequencies = self.self_test
        for gain in gains:
            for freq in frequencies:
                reg = self.by_name.get(core.replace("#", str(gain)).replace("+", str(freq)))
                if reg:
                    level = 400 * 4 ** gain * (1 - 0.08 * freq) * (0.7 if relay else 1.0)
                    reg["value"] = int(level * random.uniform(0.98, 1.02))

    def answer(self, frame):
        """Reply to one 7-byte request, or None for an address the modem does not have."""
        reg = self.registers.get(frame[1] & 0x7F)
        if reg is None:
            return None
        if frame[1] & 0x80:
            if reg["rw"]:
                self.write(reg, int.from_bytes(frame[2:6], "big"))
            value = reg["value"]
        else:
            value = self.read(reg)
        return bytes([STX, frame[1] & 0x7F]) + value.to_bytes(4, "big") + bytes([ETX])


def serve(modem, port):
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print(port, flush=True)
    pending = b""
    try:
        while True:
            pending += os.read(master, 256)
            while len(pending) >= 7:
                if pending[0] != STX:
                    pending = pending[1:]
                    continue
                frame, pending = pending[:7], pending[7:]
                reply = modem.answer(frame) if frame[6] == ETX else None
                if reply:
                    os.write(master, reply)
    finally:
        if os.path.islink(port):
            os.remove(port)


if __name__ == "__main__":
    definition, values, port = sys.argv[1:4]
    serve(SimulatedModem(open(definition, newline="").read(), open(values).read()), port)
