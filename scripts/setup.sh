#!/usr/bin/env bash
# Installs what the TWS V3 services need, from Debian's packages. Safe to run twice.
set -euo pipefail
packages="mono-complete mono-fastcgi-server4 nginx postgresql curl"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
echo "setup: done"
