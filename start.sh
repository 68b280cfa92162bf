#!/bin/bash
# Builds, lays out web/, creates the database (schema + example data) when missing, starts
# fastcgi-mono-server4 and nginx on 127.0.0.1:8080. Ctrl-C stops both.
set -euo pipefail
cd "$(dirname "$0")"
WEB=$PWD/web TMP=${TMPDIR:-/tmp}/mantdatpersonales-nginx
dotnet build src/MantDatPersonales.csproj -nologo -v q
mkdir -p "$WEB/bin" "$TMP"
cp src/bin/Debug/net48/*.dll "$WEB/bin/"
if [ ! -f "$WEB/mantdatpersonales.db" ]; then
  cat src/schema.sql web/example-data.sql | sqlite3 "$WEB/mantdatpersonales.db"
fi
sed -e "s#@WEB@#$WEB#g" -e "s#@TMP@#$TMP#g" web/nginx.conf > "$TMP/nginx.conf"
fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:9000 &
FCGI=$!
nginx -c "$TMP/nginx.conf" &
NGINX=$!
trap 'kill $FCGI $NGINX 2>/dev/null; wait' INT TERM EXIT
echo "MantDatPersonales: http://127.0.0.1:8080/mantdatpersonales.aspx (sign in at http://127.0.0.1:8080/genteag.aspx)"
wait
