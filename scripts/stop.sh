#!/usr/bin/env bash
# Stops what scripts/start.sh started (PostgreSQL is left running).
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/.run"
[ -f "$run/nginx.pid" ] && nginx -c "$run/nginx.conf" -s stop 2>/dev/null
for name in fastcgi v4server; do
  if [ -f "$run/$name.pid" ]; then
    kill "$(cat "$run/$name.pid")" 2>/dev/null
    rm -f "$run/$name.pid"
  fi
done
pkill -f "fastcgi-mono-server4.exe /applications=/:$root/site" 2>/dev/null
exit 0
