#!/bin/sh
# Starts the stand-ins (the job server's service with its licence server, the vendor's update site
# on http://localhost:8000/ and an SMTP server on localhost:25), then JalriVo against them.
# Usage: stubs/start.sh [SERVER]   (SERVER defaults to this machine's name)
cd "$(dirname "$0")/.."
SERVER=${1:-$(hostname)}
python3 stubs/jobserver.py "$SERVER" & SERVICE=$!
python3 -m http.server 8000 --bind 127.0.0.1 --directory stubs/update-site >/dev/null 2>&1 & SITE=$!
python3 stubs/smtpserver.py & SMTP=$!
sleep 1
MONO_IOMAP=all mono src/bin/Release/net48/JalriVo.exe ${1:+"$1"}
kill $SERVICE $SITE $SMTP
