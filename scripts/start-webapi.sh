#!/usr/bin/env bash
# Starts the TELVILIN Web API on 127.0.0.1: MariaDB with the shop and licence databases (scripts/databases.sh),
# then fastcgi-mono-server4 (Mono's ASP.NET host) behind nginx. The application also opens its WebSocket
# server (port 9000). Prints the base URL once the application answers. Logs and pids go to .run/webapi/.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
APP="$ROOT/007_TELVILIN"
RUN="$ROOT/.run/webapi"
PORT="${WEBAPI_PORT:-8080}"
FCGI_PORT="${WEBAPI_FCGI_PORT:-9001}"
mkdir -p "$RUN"

bash "$ROOT/scripts/databases.sh"

[ -f "$APP/bin/TELVILIN.dll" ] || dotnet build "$APP/TELVILIN.csproj" -nologo -v q >"$RUN/build.log"

# Stop what an earlier start left running.
[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
[ -f "$RUN/fcgi.pid" ] && kill "$(cat "$RUN/fcgi.pid")" 2>/dev/null || true
sleep 1

cat >"$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$PORT;
    root $APP;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_read_timeout 300;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF

cd "$APP"
setsid fastcgi-mono-server4 /applications=/:"$APP"/ /socket=tcp:127.0.0.1:"$FCGI_PORT" \
  </dev/null >"$RUN/fcgi.log" 2>&1 &
echo $! >"$RUN/fcgi.pid"
nginx -c "$RUN/nginx.conf" </dev/null >"$RUN/nginx.log" 2>&1

URL="http://127.0.0.1:$PORT/"
for _ in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' -m 60 "${URL}api/" || true)
  case "$code" in 000|502|503|504) sleep 1 ;; *) echo "Web API: $URL"; exit 0 ;; esac
done
echo "Web API did not answer; see $RUN/fcgi.log" >&2
exit 1
