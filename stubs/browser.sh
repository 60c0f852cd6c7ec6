#!/bin/sh
# Stand-in for the device's web browser (\Windows\OperaL.exe, \Windows\iexplore.exe): records each
# address it is given, a line in the file named by BROWSER_RECORD when that is set, else on
# standard output.
for address in "$@"; do
    if [ -n "$BROWSER_RECORD" ]; then echo "$address" >> "$BROWSER_RECORD"; else echo "$address"; fi
done
