# Sourced by the start scripts: serves ASP.NET applications on 127.0.0.1 with fastcgi-mono-server4
# (Mono's ASP.NET host) behind nginx, logs and pids in the run folder given.
#   serve RUN PORT FCGI_PORT APPLICATIONS   (APPLICATIONS: "/:dir" or "/:dir,/Test:dir2")
#   answers URL                             (the application answers; its first request starts it)
serve() {
  local run="$1" port="$2" fcgi="$3" apps="$4" locations="" app
  mkdir -p "$run"
  # Stop what an earlier start left running, and wait until it is gone (its ports are free again).
  local old pid
  for old in "$run/nginx.pid" "$run/fcgi.pid"; do
    pid="$(cat "$old" 2>/dev/null)" || continue
    kill "$pid" 2>/dev/null || continue
    for _ in $(seq 1 100); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  done
  IFS=',' read -ra app <<<"$apps"
  for a in "${app[@]}"; do
    local at="${a%%:*}"; [ "$at" = / ] || at="$at/"
    locations="$locations
    location $at {
      alias ${a#*:}/;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO \"\";
      fastcgi_param SCRIPT_FILENAME \$request_filename;
      fastcgi_read_timeout 300;
      fastcgi_pass 127.0.0.1:$fcgi;
    }"
  done
  cat >"$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $run/nginx-access.log;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$port;$locations
  }
}
CONF
  pushd "${app[0]#*:}" >/dev/null
  setsid fastcgi-mono-server4 /applications="$apps" /socket=tcp:127.0.0.1:"$fcgi" </dev/null >"$run/fcgi.log" 2>&1 &
  echo $! >"$run/fcgi.pid"
  popd >/dev/null
  nginx -c "$run/nginx.conf" </dev/null >"$run/nginx.log" 2>&1
}

answers() {
  case "$(curl -s -o /dev/null -w '%{http_code}' -m 120 "$1" || true)" in 000|502|503|504) return 1 ;; esac
}
