#!/bin/sh
# Starts the stand-in for the total station (GeoComDevice.c) on a serial port name: builds it and
# the serial-line shim (stubs/SerialLineShim) with gcc into their bin/ folders, then runs socat,
# which links a pseudo-terminal to the port name and the device to the pseudo-terminal, in the
# foreground (Ctrl-C stops it).
#   usage: start-device.sh [port name, default /dev/ttyUSB9] [targets file: "E N H" lines]
# /dev/ttyUSB<n> is a name Mono's SerialPort.GetPortNames() lists; creating it needs root.
# GEOCOM_DEVICE_VERBOSE=1 logs every request and reply on stderr.
# The program using the port must run with the shim preloaded (see the README), e.g.
#   LD_PRELOAD=<repo>/stubs/SerialLineShim/bin/libSerialLineShim.so MONO_IOMAP=all xvfb-run -a mono <exe>
set -e
stubs="$(cd "$(dirname "$0")/.." && pwd)"
port="${1:-/dev/ttyUSB9}"
targets="${2:+$(cd "$(dirname "$2")" && pwd)/$(basename "$2")}"

mkdir -p "$stubs/GeoComDevice/bin" "$stubs/SerialLineShim/bin"
gcc -O2 -o "$stubs/GeoComDevice/bin/GeoComDevice" "$stubs/GeoComDevice/GeoComDevice.c" -lm
gcc -shared -fPIC -O2 -o "$stubs/SerialLineShim/bin/libSerialLineShim.so" "$stubs/SerialLineShim/SerialLineShim.c" -ldl

device="$stubs/GeoComDevice/bin/GeoComDevice"
[ -n "$GEOCOM_DEVICE_VERBOSE" ] && device="$device -v"
[ -n "$targets" ] && device="$device $targets"
echo "GeoCom device stand-in on $port; start the program with"
echo "  LD_PRELOAD=$stubs/SerialLineShim/bin/libSerialLineShim.so"
exec socat "pty,link=$port,raw,echo=0,perm=0666" "EXEC:$device"
