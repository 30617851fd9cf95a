#!/usr/bin/env bash
# Stand-in for the telemetry modem: builds the pty shim, starts the simulated modem (sim_modem.py)
# in the background on a serial port name mono lists, and prints that port name.
# With a command after the options, runs it with the shim preloaded and MONO_IOMAP=all:
#   start-modem.sh [--port /dev/ttyUSB-SIM] [command ...]
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=/dev/ttyUSB-SIM
if [ "${1:-}" = "--port" ]; then port=$2; shift 2; fi

[ "$here/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -O2 -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl

if ! pgrep -f "sim_modem.py .* $port\$" >/dev/null; then
    nohup python3 "$here/sim_modem.py" "$here/SIM-TS-1.tcd" "$here/SIM-TS-1.values" "$port" >/dev/null 2>&1 &
    for _ in $(seq 50); do [ -L "$port" ] && break; sleep 0.1; done
fi
echo "$port"

if [ $# -gt 0 ]; then
    export LD_PRELOAD="$here/ptyshim.so${LD_PRELOAD:+:$LD_PRELOAD}" MONO_IOMAP=all
    exec "$@"
fi
