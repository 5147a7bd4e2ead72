#!/usr/bin/env bash
# Starts the kitchen printer program (001_MRCSERVERWINFORMS, MRC_SERVER_WINFORMS.exe) under Mono:
#  - MariaDB and the shop database (scripts/databases.sh);
#  - CUPS (cupsd, on localhost) with a CUPS-PDF queue named like each printer of TBL_YAZICI (ADI and
#    OZEL_ALAN_1, the second copy): the printers' stand-in. Every queue writes its tickets as PDF files
#    (job_<n>-<title>.pdf) to .run/printer/pdf/, through the cups-pdf instance "mrc"
#    (/etc/cups/cups-pdf-mrc.conf, device cups-pdf:/mrc);
#  - Xvfb on display :99 (PRINTER_DISPLAY), for WinForms;
#  - the program, in the background, its log in .run/printer/program.log.
# With --printers it only does the CUPS and Xvfb part (for a database that is already up; the tests use it).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run/printer"
PDF="$RUN/pdf"
EKRAN="${PRINTER_DISPLAY:-:99}"
mkdir -p "$RUN" "$PDF"

yazicilar() {
  # lpstat -r answers 0 either way; its text says whether the scheduler runs.
  if [ "$(lpstat -r 2>/dev/null)" != "scheduler is running" ]; then
    /usr/sbin/cupsd
    for _ in $(seq 1 50); do [ "$(lpstat -r 2>/dev/null)" = "scheduler is running" ] && break; sleep 0.2; done
  fi
  printf 'Out %s\nLabel 1\nUserUMask 0022\n' "$PDF" >/etc/cups/cups-pdf-mrc.conf

  mysql -uroot -N -B -r MELRAVEX -e "SELECT ADI FROM TBL_YAZICI WHERE ADI <> ''
      UNION SELECT OZEL_ALAN_1 FROM TBL_YAZICI WHERE OZEL_ALAN_1 <> ''" |
  while IFS= read -r ad; do
    lpstat -v "$ad" 2>/dev/null | grep -q 'cups-pdf:/mrc' && continue
    if lpadmin -p "$ad" -E -v cups-pdf:/mrc -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd 2>/dev/null; then
      echo "Printer queue $ad (CUPS-PDF)"
    else
      echo "No queue for printer '$ad': not a valid CUPS queue name" >&2
    fi
  done

  local kilit="/tmp/.X${EKRAN#:}-lock"
  if ! { [ -f "$kilit" ] && kill -0 "$(tr -d ' ' <"$kilit")" 2>/dev/null; }; then
    rm -f "$kilit"
    setsid Xvfb "$EKRAN" -screen 0 1024x768x24 -nolisten tcp </dev/null >"$RUN/xvfb.log" 2>&1 &
    for _ in $(seq 1 50); do [ -f "$kilit" ] && break; sleep 0.2; done
  fi
  echo "CUPS-PDF queues write tickets to $PDF; X display $EKRAN"
}

if [ "${1:-}" = --printers ]; then
  yazicilar
  exit 0
fi

bash "$ROOT/scripts/databases.sh"
# The program reads the shop settings (SBT_SISTEM.AYAR_JSON) for every ticket: a new shop gets its
# first settings row, with the default settings ('{}'), as the settings screen would save them.
mysql -uroot MELRAVEX -e "INSERT INTO SBT_SISTEM (FIRMAADI, AYAR_JSON, AKTIF)
    SELECT 'Demo Firma Ltd.', '{}', 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM SBT_SISTEM);
  UPDATE SBT_SISTEM SET AYAR_JSON = '{}' WHERE AYAR_JSON IS NULL AND ID = (SELECT MIN(ID) FROM SBT_SISTEM)"
yazicilar

EXE="$ROOT/001_MRCSERVERWINFORMS/bin/Debug/MRC_SERVER_WINFORMS.exe"
if [ ! -f "$EXE" ]; then
  echo "Building the kitchen printer program (log: $RUN/build.log)"
  dotnet build "$ROOT/001_MRCSERVERWINFORMS/MRC_SERVER_WINFORMS.csproj" -nologo -v q >"$RUN/build.log" ||
    { echo "The build failed; see $RUN/build.log" >&2; exit 1; }
fi

# Stop what an earlier start left running.
if [ -f "$RUN/program.pid" ] && kill "$(cat "$RUN/program.pid")" 2>/dev/null; then
  for _ in $(seq 1 50); do kill -0 "$(cat "$RUN/program.pid")" 2>/dev/null || break; sleep 0.2; done
fi

cd "$(dirname "$EXE")"
DISPLAY="$EKRAN" setsid mono "$EXE" </dev/null >>"$RUN/program.log" 2>&1 &
echo $! >"$RUN/program.pid"
sleep 3
if ! kill -0 "$(cat "$RUN/program.pid")" 2>/dev/null; then
  echo "The kitchen printer program stopped; see $RUN/program.log" >&2
  exit 1
fi
echo "Kitchen printer program running (pid $(cat "$RUN/program.pid")): every 5 s it prints the new order lines"
echo "of each section to the section's printer queue; tickets: $PDF; log: $RUN/program.log"
