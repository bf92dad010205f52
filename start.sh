#!/usr/bin/env bash
# Starts the site on loopback: the stand-in database (stubs/), fastcgi-mono-server4 and nginx.
# Usage: bash start.sh [port]   (8080 unless told another; fastcgi listens on port + 1)
# Ctrl-C or TERM stops all that it started.
set -eu
cd "$(dirname "$0")"
ROOT=$(pwd)
PORT=${1:-8080}
FPORT=$((PORT + 1))
dotnet build src/Web.csproj -nologo -v q
dotnet build stubs/BaseDatos.csproj -nologo -v q
DBPORT=$(sed -n 's/.*127\.0\.0\.1,\([0-9]*\).*/\1/p' web.config)
TMP=$(mktemp -d)
PIDS=""
trap 'kill $PIDS 2>/dev/null; wait; rm -rf "$TMP"' EXIT
trap 'exit 0' INT TERM

dotnet stubs/bin/Debug/net10.0/BaseDatos.dll "$DBPORT" > "$TMP/basedatos.log" 2>&1 &
PIDS="$PIDS $!"

fastcgi-mono-server4 /applications=/:"$ROOT"/ /socket=tcp:127.0.0.1:"$FPORT" > "$TMP/fastcgi.log" 2>&1 &
PIDS="$PIDS $!"

cat > "$TMP/nginx.conf" <<CONF
daemon off;
pid $TMP/nginx.pid;
error_log $TMP/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $TMP;
  fastcgi_temp_path $TMP;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT;
    location / {
      fastcgi_pass 127.0.0.1:$FPORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$TMP/nginx.conf" &
PIDS="$PIDS $!"

echo "Open http://127.0.0.1:$PORT/stubs/ingreso.aspx?SG_nusr=1&SG_nomu=rramirez&SG_cses=A1B2C3&SG_user=Ramon&SG_nrec=1&SG_nmod=1&SG_ntra=1&SG_ntop=1&SG_nope=F107&SG_archi=A1&SG_nope1=F107&SG_archi1=A1&SG_xreg=1001,1002,&SG_nomt=Venta&SG_nomo=Mostrador&e_dest=/src/quarimex_tra_k_reg.htm"
wait
