#!/bin/sh
# Starts the stimulation hardware stand-in (hardware.py) on the far end of a pseudo-terminal
# made by socat and linked under a serial-port name Mono lists (/dev/ttyS*, /dev/ttyUSB*,
# /dev/ttyACM*; making the link in /dev needs root). Usage:
#   stubs/hardware/run.sh [link] [board file or key=value ...]
# Default link /dev/ttyUSB9, default board stubs/hardware/board.txt. Runs in the foreground
# and prints what the program sends; the program needs LD_PRELOAD=libptyioctl.so to open it.
# The serial motion input takes a second pair, one end under a listed name (pick it as the
# input port), the other for the user to write motion lines or binary packets into:
#   socat PTY,link=/dev/ttyUSB8,raw,echo=0 PTY,link=/tmp/motion,raw,echo=0 &
#   printf '10 20 30\n' > /tmp/motion
here=$(cd "$(dirname "$0")" && pwd)
link=${1:-/dev/ttyUSB9}
[ $# -gt 0 ] && shift
[ $# -gt 0 ] || set -- "$here/board.txt"
exec socat PTY,link="$link",raw,echo=0 EXEC:"python3 -u $here/hardware.py $*"
