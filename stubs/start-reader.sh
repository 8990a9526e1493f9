#!/bin/sh
# Starts the RFID reader stand-in (stubs/ReaderStandIn, built beforehand with
# `dotnet build stubs/ReaderStandIn -c Release`) behind socat on a pseudo-terminal, builds
# ptyshim.so (stand-in for the serial driver's modem-line ioctls) into the same folder if
# missing, and prints the port path. Run the program with LD_PRELOAD=<dir>/ptyshim.so.
# A firmware image the stand-in receives lands in $READER_STANDIN_DIR (default: dir).
# Usage: start-reader.sh [type 1=HF|2=UHF] [dir] [ReaderStandIn.exe]
set -e
here=$(cd "$(dirname "$0")" && pwd)
type=${1:-1}
dir=${2:-/tmp/rfid}
exe=${3:-$(ls -t "$here"/ReaderStandIn/bin/*/net48/ReaderStandIn.exe 2>/dev/null | head -n 1)}
[ -f "$exe" ] || { echo "ReaderStandIn.exe not found: build stubs/ReaderStandIn first" >&2; exit 1; }
mkdir -p "$dir"
[ -f "$dir/ptyshim.so" ] || gcc -shared -fPIC -o "$dir/ptyshim.so" "$here/ptyshim.c" -ldl
rm -f "$dir/ttyRFID0"
READER_STANDIN_DIR=${READER_STANDIN_DIR:-$dir} socat pty,link="$dir/ttyRFID0",raw,echo=0 EXEC:"mono $exe $type" </dev/null >"$dir/socat.log" 2>&1 &
echo $! >"$dir/socat.pid"
for i in $(seq 50); do [ -e "$dir/ttyRFID0" ] && break; sleep 0.1; done
[ -e "$dir/ttyRFID0" ] || { cat "$dir/socat.log" >&2; exit 1; }
echo "$dir/ttyRFID0"
