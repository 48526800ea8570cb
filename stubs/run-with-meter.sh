#!/bin/sh
# Stand-in for the meter's serial line: runs the program against the stand-in meter instead of a real meter behind
# the optical head. socat makes a pseudo-terminal pair (/dev/ttyUSB0 for the program, /tmp/obdevik-meter for the
# stand-in), MeterStub answers on its end, the program runs with libptyserial.so preloaded so that SerialPort opens
# the pty. Builds nothing: first `dotnet build ObdeVik.csproj`, `dotnet build stubs/MeterStub/MeterStub.csproj` and
# `gcc -shared -fPIC -o stubs/serialline/libptyserial.so stubs/serialline/ptyserial.c -ldl`.
#   stubs/run-with-meter.sh [program arguments]
# Environment: XVFB (display command, default "xvfb-run -a"; XVFB= uses the existing DISPLAY),
#   METER_ARGS (options for the stand-in, e.g. "--id 4711 --password geheim"), METER_LOG (default /tmp/obdevik-meter.log).
cd "$(dirname "$0")/.." || exit 1
PORT=/dev/ttyUSB0
METER=/tmp/obdevik-meter
XVFB=${XVFB-xvfb-run -a}
METER_LOG=${METER_LOG:-/tmp/obdevik-meter.log}

socat pty,raw,echo=0,link=$PORT pty,raw,echo=0,link=$METER &
SOCAT=$!
i=0
while [ ! -e $PORT ] || [ ! -e $METER ]; do
    i=$((i + 1))
    if [ $i -gt 50 ]; then echo "socat: keine Verbindung $PORT <-> $METER" >&2; kill $SOCAT 2>/dev/null; exit 1; fi
    sleep 0.1
done
# shellcheck disable=SC2086
mono stubs/MeterStub/bin/Debug/net48/MeterStub.exe $METER $METER_ARGS >"$METER_LOG" 2>&1 &
STUB=$!
trap 'kill $STUB $SOCAT 2>/dev/null' EXIT INT TERM

# shellcheck disable=SC2086
MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/serialline/libptyserial.so $XVFB mono bin/Debug/net48/ObdeVik.exe "$@"
