#!/usr/bin/env bash
# Builds, lays out a site with fresh databases in a new folder, starts it on a free port, runs the
# tests in tests/ against it, stops it, and exits with the tests' status.
set -u
cd "$(dirname "$0")"
export SITE_DIR=$(mktemp -d)/site
for PORT in $(shuf -i 20000-40000 -n 50); do
  (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null || (exec 3<>/dev/tcp/127.0.0.1/$((PORT + 1))) 2>/dev/null || break
done
export SITE_URL=http://127.0.0.1:$PORT/
SITE=$SITE_DIR bash start.sh "$PORT" > "$SITE_DIR.log" 2>&1 &
server=$!
for _ in $(seq 120); do
  curl -sf -o /dev/null "${SITE_URL}person/Reg.aspx" && break
  kill -0 $server 2>/dev/null || { cat "$SITE_DIR.log"; exit 1; }
  sleep 1
done
dotnet test tests
status=$?
kill $server
wait $server 2>/dev/null
exit $status
