#!/bin/bash
# Starts InfoTrafic Trains after the build (see README): first the web services stand-in on
# 127.0.0.1, then the program under Mono reaching it through http_proxy. Uses the current
# DISPLAY, else a virtual one (Xvfb). The stand-in is stopped when the program ends.
cd "$(dirname "$0")"
PORT=${PORT:-8642}
mono stubs/WebServices/bin/Debug/net48/WebServices.exe "$PORT" stubs/WebServices/horaires.txt &
SERVICES=$!
trap 'kill $SERVICES 2>/dev/null' EXIT
sleep 1
export http_proxy=http://127.0.0.1:$PORT
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/InfoTrafic.exe
else
    xvfb-run -a -s "-screen 0 800x600x24" mono src/bin/Debug/net48/InfoTrafic.exe
fi
