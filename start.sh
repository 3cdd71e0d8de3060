#!/usr/bin/env bash
# Builds the site, lays it out in site/ (or $SITE), makes the databases that are missing, and serves
# it on http://127.0.0.1:PORT (8080, or the first argument) until stopped: Mono's FastCGI server
# behind nginx.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${1:-8080}
FCGIPORT=${FCGIPORT:-$((PORT + 1))}
SITE=${SITE:-$PWD/site}
dotnet build person.csproj -c Release --nologo -v q -clp:ErrorsOnly
mkdir -p "$SITE/person/admin" "$SITE/bin" "$SITE/App_Data"
lay() { tar -C "$1" --exclude='*.cs' -cf - . | tar -C "$2" -xf -; }
lay 001_person/src "$SITE"
for part in 003_person 004_person 005_person; do lay "$part/src" "$SITE/person"; done
for part in 002_personadmin 006_personadmin; do lay "$part/src" "$SITE/person/admin"; done
cp web.config "$SITE/"
cp bin/Release/person.dll bin/Release/FreeTextBox.dll "$SITE/bin/"
for schema in schema/*.sql; do
  db="$SITE/App_Data/$(basename "$schema" .sql).db"
  [ -f "$db" ] || sqlite3 "$db" < "$schema"
done
RUN=$(mktemp -d)
mkdir -p "$RUN/logs"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/body; proxy_temp_path $RUN/proxy; fastcgi_temp_path $RUN/fastcgi;
  uwsgi_temp_path $RUN/uwsgi; scgi_temp_path $RUN/scgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      root $SITE;
      fastcgi_pass 127.0.0.1:$FCGIPORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGIPORT" &
pids=$!
nginx -c "$RUN/nginx.conf" -p "$RUN" &
pids="$pids $!"
trap 'kill $pids 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$PORT/person/index.aspx (back office: /person/admin/manage.aspx)"
wait
