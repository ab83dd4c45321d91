#!/usr/bin/env bash
# Stands in for the scanner and its cable: a socat pseudo-terminal pair is the cable, the scanner
# stand-in (stubs/scanner) sits on one end, the program on the other with modemlines.so preloaded.
#   stubs/run.sh            start cable + scanner + program; stop them all when the program exits
#   stubs/run.sh --no-app   start cable + scanner only (for tests); stop on SIGTERM / Ctrl-C
# Env: SCANNER_MODEL (44; 60 76 15107 15875 16042), APP (src/bin/Debug/net48/PRIVITIA.exe),
#      PORT_APP (/dev/ttyS90, the program's end), PORT_SCANNER (/dev/ttyS91).
set -e
cd "$(dirname "$0")/.."
S=stubs PA=${PORT_APP:-/dev/ttyS90} PS=${PORT_SCANNER:-/dev/ttyS91} DLL=stubs/scanner/bin/Release/net10.0/scanner.dll
[ $S/modemlines.so -nt $S/modemlines.c ] || gcc -shared -fPIC -o $S/modemlines.so $S/modemlines.c -ldl
[ $DLL -nt $S/scanner/Program.cs ] || dotnet build -c Release -v q --nologo $S/scanner >&2
pids=
trap 'kill -- $pids 2>/dev/null; wait' EXIT
trap 'exit 130' INT TERM
rm -f $PA $PS
socat pty,raw,echo=0,link=$PA pty,raw,echo=0,link=$PS & pids=$!
for i in $(seq 50); do [ -e $PA ] && [ -e $PS ] && break; sleep 0.1; done
dotnet $DLL $PS ${SCANNER_MODEL:-44} & pids="$pids $!"
for i in $(seq 100); do kill -0 $! 2>/dev/null || exit 1; ls -l /proc/$!/fd 2>/dev/null | grep -q "$(readlink -f $PS)$" && break; sleep 0.1; done
echo "stubs: scanner model ${SCANNER_MODEL:-44} ready; program port $PA" >&2
if [ "$1" = --no-app ]; then wait; exit; fi
run=; [ -n "$DISPLAY" ] || run="xvfb-run -a"
# own process group, so that stopping this script also stops the program and its Xvfb
setsid $run env LD_PRELOAD="$PWD/$S/modemlines.so" MONO_IOMAP=all mono "${APP:-src/bin/Debug/net48/PRIVITIA.exe}" &
pids="$pids -$!"
wait $! || true
