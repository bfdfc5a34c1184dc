#!/usr/bin/env bash
# Starts the TWS V3 services: PostgreSQL with the schema, the V4 server stand-in on localhost:8000,
# fastcgi-mono-server4 and nginx serving the site on 127.0.0.1:${TWS_PORT:-8080}. Stop with scripts/stop.sh.
# With --empty, the tws database is dropped first, so that everything starts from an empty database.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/.run"
port=${TWS_PORT:-8080}
mkdir -p "$run/nginx"
"$root/scripts/stop.sh" >/dev/null 2>&1 || true

# PostgreSQL, its role and database, the schema
version=$(ls /usr/lib/postgresql | sort -V | tail -n 1)
pg_lsclusters -h | grep -q online || pg_ctlcluster "$version" main start
until pg_isready -q -h 127.0.0.1; do sleep 1; done
if [ "${1:-}" = "--empty" ]; then
  su postgres -c "psql -q -c 'DROP DATABASE IF EXISTS tws'"
fi
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
SELECT 'CREATE ROLE tws LOGIN PASSWORD ''tws''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'tws')\gexec
SELECT 'CREATE DATABASE tws OWNER tws' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'tws')\gexec
SQL
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=tws psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U tws -d tws -f "$root/src/TWS_Database/schema.sql" >/dev/null

# the site's assemblies (site/bin) and the V4 server stand-in
dotnet build -nologo -v q "$root/stubs/TWS_V4Server/TWS_V4Server.csproj" >"$run/build.log" || { cat "$run/build.log"; exit 1; }

mono "$root/stubs/TWS_V4Server/bin/TWS_V4Server.exe" >"$run/v4server.log" 2>&1 &
echo $! >"$run/v4server.pid"
fastcgi-mono-server4 /applications=/:"$root/site" /socket=tcp:127.0.0.1:9000 >"$run/fastcgi.log" 2>&1 &
echo $! >"$run/fastcgi.pid"

cat >"$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
    access_log off;
    client_body_temp_path $run/nginx/body;
    fastcgi_temp_path $run/nginx/fastcgi;
    proxy_temp_path $run/nginx/proxy;
    uwsgi_temp_path $run/nginx/uwsgi;
    scgi_temp_path $run/nginx/scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$port;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            root $root/site;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
nginx -c "$run/nginx.conf"

# ready when the stand-in and the site answer
for i in $(seq 1 120); do
  if [ "$(curl -s -o /dev/null -w '%{http_code}' http://localhost:8000/tws/tws_adminwebsvc/tws_adminwebsvc.svc)" != 000 ] \
     && curl -sf -o /dev/null "http://127.0.0.1:$port/TWS_ConfigurationWebSvc.asmx?WSDL"; then
    echo "TWS V3 services: http://127.0.0.1:$port/"
    exit 0
  fi
  sleep 1
done
echo "start: the services did not answer; see $run/*.log" >&2
exit 1
