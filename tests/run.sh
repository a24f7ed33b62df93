#!/usr/bin/env bash
# Builds the program and its tests, starts the tester stand-in on a virtual line (and a virtual
# screen where there is none), and runs all tests under Mono.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build -nologo -v q "$top/tests/VelbeVex.Tests/VelbeVex.Tests.csproj"
out=$top/tests/VelbeVex.Tests/bin/Debug/net48
rm -rf "$out/Data" "$out/Config.ini"
line=$(mktemp -u /tmp/velbevex-line.XXXXXX)
setsid "$top/stubs/tester/start.sh" "$line" --speed 10 --capacity 20 > "$out/tester.log" 2>&1 &
tester=$!
trap 'kill -- -$tester 2>/dev/null || true' EXIT
for _ in $(seq 600); do [ -e "$line" ] && grep -q '^tester:' "$out/tester.log" && break; sleep 0.2; done
export VELBEVEX_LINE=$line MONO_IOMAP=all LD_PRELOAD=$top/stubs/tester/bin/ptyshim.so
cd "$out"
screen=()
[ -n "${DISPLAY:-}" ] || screen=(xvfb-run -a -s "-screen 0 1280x900x24")
status=0
"${screen[@]}" mono xunit.console.exe VelbeVex.Tests.dll -noappdomain -parallel none | tee test.log || status=$?
# the closing line: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' test.log |
  awk '{ print $1 - $2 - $3 " passed, " $2 + $3 " failed" }'
exit $status
