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

. "$ROOT/scripts/web-host.sh"
serve "$RUN" "$PORT" "$FCGI_PORT" "/:$APP,/Test:$TEST"

URL="http://127.0.0.1:$PORT/"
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
