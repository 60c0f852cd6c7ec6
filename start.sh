#!/bin/sh
# Builds the program when needed and starts it under Mono, under Xvfb when no display is set.
# The browser stand-in goes to /Windows/OperaL.exe when nothing is there.
cd "$(dirname "$0")" || exit 1
dotnet build b4p.csproj -nologo -v q || exit 1
[ -e /Windows/OperaL.exe ] || { mkdir -p /Windows && cp stubs/browser.sh /Windows/OperaL.exe; }
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then exec mono bin/Debug/net48/b4p.exe; fi
exec xvfb-run -a -s "-screen 0 800x900x24" mono bin/Debug/net48/b4p.exe
