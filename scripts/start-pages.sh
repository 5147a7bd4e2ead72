#!/usr/bin/env bash
# Starts the IXVERIO service pages (Servis/MRC_SERVIS.aspx, Servis/MELRAVEX_SERVIS.aspx) and the Test page
# (application /Test) on 127.0.0.1: MariaDB first, then fastcgi-mono-server4 (Mono's ASP.NET host) behind nginx.
# Prints the URLs once the pages answer. Logs and pids go to .run/pages/.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
APP="$ROOT/009_IXVERIO"
TEST="$ROOT/008_Test"
RUN="$ROOT/.run/pages"
PORT="${PAGES_PORT:-8081}"
FCGI_PORT="${PAGES_FCGI_PORT:-9002}"
mkdir -p "$RUN"

bash "$ROOT/scripts/databases.sh" >"$RUN/databases.log"
[ -f "$APP/bin/IXVERIO.dll" ] || dotnet build "$APP/IXVERIO.csproj" -nologo -v q >"$RUN/build.log"
[ -f "$TEST/bin/RALVIRO.dll" ] || dotnet build "$TEST/RALVIRO.csproj" -nologo -v q >>"$RUN/build.log"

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
    location / {
      root $APP;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$request_filename;
      fastcgi_read_timeout 300;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
    location /Test/ {
      alias $TEST/;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$request_filename;
      fastcgi_read_timeout 300;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF

cd "$APP"
setsid fastcgi-mono-server4 /applications=/:"$APP"/,/Test:"$TEST"/ /socket=tcp:127.0.0.1:"$FCGI_PORT" \
  </dev/null >"$RUN/fcgi.log" 2>&1 &
echo $! >"$RUN/fcgi.pid"
nginx -c "$RUN/nginx.conf" </dev/null >"$RUN/nginx.log" 2>&1

URL="http://127.0.0.1:$PORT/"
answers() { # URL: the application answers (its first request also starts it)
  case "$(curl -s -o /dev/null -w '%{http_code}' -m 120 "$1" || true)" in 000|502|503|504) return 1 ;; esac
}
for _ in $(seq 1 120); do
  if answers "${URL}Servis/MRC_SERVIS.aspx" && answers "${URL}Test/Test/Test.aspx"; then
    echo "Service pages: ${URL}Servis/MRC_SERVIS.aspx?key=...&t=Method and ${URL}Servis/MELRAVEX_SERVIS.aspx?key=...&t=Method"
    echo "Test page: ${URL}Test/Test/Test.aspx"
    exit 0
  fi
  sleep 1
done
echo "The pages did not answer; see $RUN/fcgi.log" >&2
exit 1
