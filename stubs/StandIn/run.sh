#!/bin/sh
# Starts the stand-in for the outside web and the vendor's servers on http://127.0.0.1:$STANDIN_PORT/
# (default 8077) in the background, building it first; it keeps its state in $STANDIN_DATA when set.
# Point the client at it with http_proxy=http://127.0.0.1:$STANDIN_PORT. "run.sh stop" stops it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${STANDIN_PORT:-8077}
pid=${TMPDIR:-/tmp}/standin-$port.pid
if [ "$1" = stop ]; then
  [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null; rm -f "$pid"
  exit 0
fi
dotnet build -v q "$here/StandIn.csproj" >&2
mono "$here/bin/Debug/net48/StandIn.exe" "$port" > "${TMPDIR:-/tmp}/standin-$port.log" 2>&1 &
echo $! > "$pid"
# wait until it answers
for i in 1 2 3 4 5 6 7 8 9 10; do
  curl -s -o /dev/null "http://127.0.0.1:$port/" && break
  sleep 0.5
done
echo "http://127.0.0.1:$port/"
