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

. "$ROOT/scripts/web-host.sh"
serve "$RUN" "$PORT" "$FCGI_PORT" "/:$APP"

URL="http://127.0.0.1:$PORT/"
for _ in $(seq 1 120); do
  answers "${URL}api/" && { echo "Web API: $URL"; exit 0; }
  sleep 1
done
echo "Web API did not answer; see $RUN/fcgi.log" >&2
exit 1
