#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/RFID_Utility.Tests -c Release -nologo -v q
# Mono's SerialPort needs the modem-line shim to open the stand-in's pseudo-terminal.
gcc -shared -fPIC -o tests/RFID_Utility.Tests/bin/Release/net48/ptyshim.so stubs/ptyshim.c -ldl
# Each run starts from the default settings, kept in a folder of its own.
export XDG_DATA_HOME=$(mktemp -d)
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
status=0
# -noreset: Xvfb resets when its last client leaves, and on a busy machine the next window then
# fails with "Could not open display".
LD_PRELOAD="$PWD/tests/RFID_Utility.Tests/bin/Release/net48/ptyshim.so" xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/RFID_Utility.Tests/bin/Release/net48/RFID_Utility.Tests.dll -parallel none -noshadow -noappdomain "$@" | tee "$XDG_DATA_HOME/run.log" || status=$?
# The runner's summary as one closing line; it alone decides the exit status, as Mono runs the
# finalizers of forms never disposed at its exit and one of them can fail (GDI+) after it.
awk '/Total:/ { match($0, /Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+/); split(substr($0, RSTART, RLENGTH), n, /[^0-9]+/)
  print n[2]-n[3]-n[4]-n[5] " passed, " n[3]+n[4] " failed, " n[5] " skipped"; failed = n[3]+n[4]; found = 1 }
  END { if (!found) print "no summary: the runner ended (exit " status ") before it"; exit !found || failed > 0 }' status=$status "$XDG_DATA_HOME/run.log"
