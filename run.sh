#!/usr/bin/env bash
# Starts the program under Xvfb with Mono, with the stimulation hardware stand-in answering on the
# pseudo-terminal /dev/ttyUSB9 (what it receives goes to bin/hardware.log). Build first with
# run-tests.sh (or dotnet build tests/PeldeTor.Tests/PeldeTor.Tests.csproj). The README names
# the other stand-ins and the environment variables that feed them.
set -euo pipefail
cd "$(dirname "$0")"
rm -f /dev/ttyUSB9
stubs/hardware/run.sh /dev/ttyUSB9 "${HARDWARE_BOARD:-stubs/hardware/board.txt}" 2> bin/hardware.log &
hardware=$!
trap 'kill "$hardware" 2>/dev/null || true' EXIT
for i in $(seq 50); do [ -e /dev/ttyUSB9 ] && break; sleep 0.1; done
cd bin
# The pipe keeps the display while a copy that the program restarts (RESET REGISTRY) runs: that copy
# inherits the pipe, and cat ends only when both have ended.
MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts/fonts.conf" LD_PRELOAD="$PWD/libptyioctl.so" xvfb-run -a -s "-screen 0 1920x1080x24" sh -c 'mono PeldeTorProgram.exe | cat' || true
