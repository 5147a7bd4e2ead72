#!/usr/bin/env bash
# Installs what is missing (Debian packages), builds the solution and runs all tests.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"

PACKAGES="mono-complete mono-fastcgi-server4 nginx-light curl mariadb-server cups printer-driver-cups-pdf xvfb poppler-utils"
missing=""
for p in $PACKAGES; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  echo "Installing:$missing"
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq $missing >/dev/null
fi

dotnet build BackEnd.sln -nologo
bash scripts/databases.sh --fresh
dotnet test BackEnd.sln --no-build -nologo
