#!/usr/bin/env bash
# Starts the stand-ins for the outside services (stubs/OutsideServices) in the background on 127.0.0.1:
# Yemeksepeti SOAP 8085, exchange-rate feed 8086, Getir 8087, M320/Logo ERP 8088, caller-ID WebSocket 3010.
# Waits until each answers and prints the addresses. Log and pid go to .run/stubs/.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run/stubs"
EXE="$ROOT/stubs/OutsideServices/bin/Debug/OutsideServices.exe"
mkdir -p "$RUN"

[ -f "$EXE" ] || dotnet build "$ROOT/stubs/OutsideServices/OutsideServices.csproj" -nologo -v q >"$RUN/build.log"

# Stop what an earlier start left running.
if [ -f "$RUN/stubs.pid" ]; then
  kill "$(cat "$RUN/stubs.pid")" 2>/dev/null || true
  for _ in $(seq 1 20); do kill -0 "$(cat "$RUN/stubs.pid")" 2>/dev/null || break; sleep 0.25; done
fi

setsid mono "$EXE" </dev/null >"$RUN/stubs.log" 2>&1 &
echo $! >"$RUN/stubs.pid"

URLS="http://127.0.0.1:8085/_stub/ http://127.0.0.1:8086/_stub/ http://127.0.0.1:8087/_stub/ http://127.0.0.1:8088/_stub/ http://127.0.0.1:3010/_stub/calls"
for _ in $(seq 1 60); do
  up=0
  for u in $URLS; do
    code=$(curl -s -o /dev/null -w '%{http_code}' -m 5 "$u" || true)
    [ "$code" != 000 ] && up=$((up + 1))
  done
  if [ "$up" = 5 ]; then
    echo "Yemeksepeti SOAP:   http://127.0.0.1:8085/Integration.asmx"
    echo "Exchange rates:     http://127.0.0.1:8086/kurlar/today.xml"
    echo "Getir food API:     http://127.0.0.1:8087"
    echo "M320 / Logo ERP:    http://127.0.0.1:8088"
    echo "Caller-ID device:   ws://127.0.0.1:3010"
    exit 0
  fi
  kill -0 "$(cat "$RUN/stubs.pid")" 2>/dev/null || break
  sleep 0.5
done
echo "The stand-ins did not answer; see $RUN/stubs.log" >&2
exit 1
