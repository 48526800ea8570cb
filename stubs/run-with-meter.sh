#!/bin/sh
# Part of the stand-in for the meter behind the optical head: runs the program against the stand-in meter instead of a real one.
# socat makes a pseudo-terminal pair (/dev/ttyUSB0 for the program, /tmp/obdevik-meter for the stand-in), MeterStub
# answers on its end, and the program runs with libptyserial.so preloaded so that SerialPort opens the pty.
# It builds the two small stand-in libraries (serial line, User32); first: dotnet build ObdeVik.csproj;
#   dotnet build stubs/MeterStub/MeterStub.csproj
# Usage: stubs/run-with-meter.sh [program arguments]   (COMPORT /dev/ttyUSB0 in the program's COM dialog)
# Environment: XVFB     display command, default "xvfb-run -a"; XVFB= runs on the existing DISPLAY
#              METER_ARGS options for the stand-in, e.g. "--id 4711 --password geheim"
#              METER_LOG  the stand-in's telegram log, default /tmp/obdevik-meter.log
cd "$(dirname "$0")/.." || exit 1
gcc -shared -fPIC -o stubs/serialline/libptyserial.so stubs/serialline/ptyserial.c -ldl || exit 1
gcc -shared -fPIC -o stubs/user32/libUser32.so stubs/user32/user32.c || exit 1
PORT=/dev/ttyUSB0
METER=/tmp/obdevik-meter
XVFB=${XVFB-xvfb-run -a}
METER_LOG=${METER_LOG:-/tmp/obdevik-meter.log}

[ -L $PORT ] && rm -f $PORT
[ -L $METER ] && rm -f $METER
socat pty,raw,echo=0,link=$PORT pty,raw,echo=0,link=$METER &
SOCAT=$!
STUB=
trap 'kill $STUB $SOCAT 2>/dev/null' EXIT
trap 'exit 130' INT TERM
i=0
until [ -e $PORT ] && [ -e $METER ]; do
    i=$((i + 1))
    [ $i -gt 50 ] && { echo "socat: keine Verbindung $PORT <-> $METER" >&2; exit 1; }
    sleep 0.1
done
# shellcheck disable=SC2086
mono stubs/MeterStub/bin/Debug/net48/MeterStub.exe $METER $METER_ARGS >"$METER_LOG" 2>&1 &
STUB=$!
i=0
until grep -q bereit "$METER_LOG" 2>/dev/null; do
    i=$((i + 1))
    [ $i -gt 100 ] && { echo "MeterStub startet nicht, siehe $METER_LOG" >&2; exit 1; }
    sleep 0.1
done

# shellcheck disable=SC2086
MONO_IOMAP=all LD_LIBRARY_PATH=$PWD/stubs/user32 LD_PRELOAD=$PWD/stubs/serialline/libptyserial.so $XVFB mono bin/Debug/net48/ObdeVik.exe "$@"
