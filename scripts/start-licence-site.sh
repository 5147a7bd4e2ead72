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

. "$ROOT/scripts/web-host.sh"
serve "$RUN" "$PORT" "$FCGI_PORT" "/:$APP"

URL="http://127.0.0.1:$PORT/Default.aspx"
for _ in $(seq 1 120); do
  answers "$URL?cType=tr-TR" && { echo "Licence site: $URL"; exit 0; }
  sleep 1
done
echo "Licence site did not answer; see $RUN/fcgi.log" >&2
exit 1
