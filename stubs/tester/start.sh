#!/usr/bin/env bash
# Stand-in for the tester device: a virtual serial line (a socat pty pair) with one end linked at
# LINE (default /dev/ttyUSB0), and the simulated tester on the other end. Builds the pty shim and
# the simulator first. Runs until stopped (Ctrl+C).
# Usage: stubs/tester/start.sh [LINE] [--speed N] [--prod 10|11] [--capacity AH]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
line=/dev/ttyUSB0
if [ $# -gt 0 ] && [ "${1#--}" = "$1" ]; then line=$1; shift; fi
mkdir -p "$here/bin"
[ "$here/bin/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -O2 -o "$here/bin/ptyshim.so" "$here/ptyshim.c" -ldl
[ "$here/bin/Tester.exe" -nt "$here/Tester.cs" ] || dotnet build -nologo -v q -c Release -o "$here/bin" "$here/Tester.csproj" >&2
far=$(mktemp -u /tmp/velbevex-tester.XXXXXX)
socat pty,raw,echo=0,link="$line" pty,raw,echo=0,link="$far" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null' EXIT
for _ in $(seq 50); do [ -e "$far" ] && [ -e "$line" ] && break; sleep 0.1; done
mono "$here/bin/Tester.exe" "$far" "$@"
