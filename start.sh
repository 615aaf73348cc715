#!/usr/bin/env bash
# Builds the pages (dotnet build), makes the SQLite database from src/App_Data/schema.sql and dados.sql if it is
# missing, and serves src/ with mono-fastcgi-server4 behind nginx on 127.0.0.1:${PORT:-8080} until stopped.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
PORT=${PORT:-8080}

dotnet build src/CentroCusto.csproj -nologo -v q

DB=src/App_Data/castelo.db
if [ ! -f "$DB" ]; then
    python3 -c 'import sqlite3, sys; c = sqlite3.connect(sys.argv[1]); c.executescript(open(sys.argv[2], encoding="utf-8").read() + open(sys.argv[3], encoding="utf-8").read()); c.close()' \
        "$DB" src/App_Data/schema.sql src/App_Data/dados.sql
fi
mkdir -p /tmp/centro-custo-mail    # web.config's pickup folder for e-mail

RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
daemon off;
user root;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $ROOT/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$RUN/fastcgi.sock;
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=unix:"$RUN/fastcgi.sock" > "$RUN/fastcgi.log" 2>&1 &
FASTCGI=$!
nginx -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $NGINX $FASTCGI 2>/dev/null; wait 2>/dev/null; rm -rf "$RUN"' EXIT INT TERM
echo "Servindo em http://127.0.0.1:$PORT/Finaneiro/CentroCusto/PainelCentroCusto.aspx (logs em $RUN)"
wait -n $NGINX $FASTCGI
