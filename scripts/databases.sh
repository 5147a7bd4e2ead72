#!/usr/bin/env bash
# Starts MariaDB (SQL Server's place) on 127.0.0.1 and creates the shop database (MELRAVEX) and the
# licence database (JalmevexLisans) from the SQL files in the data-layer folders, where missing.
# Both in the Turkish collation (I/ı, İ/i), as a Turkish shop's SQL Server lowers and compares text.
# With --fresh, both are dropped and created anew (the test command does this).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"

if ! mysqladmin ping --silent >/dev/null 2>&1; then
  service mariadb start >/dev/null
fi

mysql -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'backend'@'127.0.0.1' IDENTIFIED BY 'backend';
CREATE USER IF NOT EXISTS 'backend'@'localhost' IDENTIFIED BY 'backend';
GRANT ALL ON `MELRAVEX`.* TO 'backend'@'127.0.0.1', 'backend'@'localhost';
GRANT ALL ON `JalmevexLisans`.* TO 'backend'@'127.0.0.1', 'backend'@'localhost';
SQL

create() { # database, SQL files
  local db="$1"; shift
  [ "${FRESH:-}" = 1 ] && mysql -uroot -e "DROP DATABASE IF EXISTS \`$db\`"
  if ! mysql -uroot -e "USE \`$db\`" 2>/dev/null; then
    mysql -uroot -e "CREATE DATABASE \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_turkish_ci"
    for f in "$@"; do mysql -uroot "$db" <"$f"; done
    echo "Database $db created"
  fi
}
[ "${1:-}" = --fresh ] && FRESH=1
create MELRAVEX "$ROOT"/006_DRANOREL/sql/MELRAVEX.*.sql
create JalmevexLisans "$ROOT"/002_ZENDAL/sql/JalmevexLisans.*.sql
