#!/usr/bin/env bash
# Starts the licence-management example site (010_WelviNix/example/site: a page on ZEN_BLL's BasePage
# with a master page on BaseMasterPage) on 127.0.0.1: fastcgi-mono-server4 behind nginx.
# Prints the page's URL once it answers. Logs and pids go to .run/licence-site/.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
EXAMPLE="$ROOT/010_WelviNix/example"
APP="$EXAMPLE/site"
RUN="$ROOT/.run/licence-site"
PORT="${LICENCE_SITE_PORT:-8083}"
FCGI_PORT="${LICENCE_SITE_FCGI_PORT:-9003}"
mkdir -p "$RUN" "$APP/bin"

# The site's bin/: ZEN_BLL and what it needs, from the example program's build.
[ -f "$EXAMPLE/bin/Debug/LicenceExample.exe" ] || dotnet build "$EXAMPLE/LicenceExample.csproj" -nologo -v q >"$RUN/build.log"
cp "$EXAMPLE"/bin/Debug/*.dll "$APP/bin/"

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

URL="http://127.0.0.1:$PORT/Default.aspx"
for _ in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' -m 60 "$URL?cType=tr-TR" || true)
  case "$code" in 000|502|503|504) sleep 1 ;; *) echo "Licence site: $URL"; exit 0 ;; esac
done
echo "Licence site did not answer; see $RUN/fcgi.log" >&2
exit 1
