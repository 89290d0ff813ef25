#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:3306 with a data folder of its own when none answers,
# then creates the database and user given as arguments when they are missing,
# and loads schema.sql into a database that has no table yet.
# Usage: scripts/db.sh [database] [user] [password]
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
db=${1:-yoda}; user=${2:-yoda}; pass=${3:-yoda}
data="$here/.db"
sock="$data/mysqld.sock"
client() { mariadb --protocol=socket -S "$sock" -uroot "$@" 2>/dev/null || mariadb -h127.0.0.1 -P3306 -uroot "$@"; }
if ! mariadb-admin -h127.0.0.1 -P3306 -u"$user" -p"$pass" ping >/dev/null 2>&1 \
   && ! mariadb-admin --protocol=socket -S "$sock" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$data/data/mysql" ]; then
    mkdir -p "$data/data"
    mariadb-install-db --user="$(id -un)" --datadir="$data/data" --auth-root-authentication-method=socket >/dev/null
  fi
  (mariadbd --user="$(id -un)" --datadir="$data/data" --socket="$sock" --pid-file="$data/mysqld.pid" \
     --bind-address=127.0.0.1 --port=3306 --skip-name-resolve --character-set-server=utf8mb4 \
     --collation-server=utf8mb4_general_ci >"$data/mysqld.log" 2>&1 &)
  for i in $(seq 1 60); do
    mariadb-admin --protocol=socket -S "$sock" -uroot ping >/dev/null 2>&1 && break
    sleep 0.5
  done
fi
# The user may already have the right to make the database (on a server started earlier).
if ! mariadb -h127.0.0.1 -P3306 -u"$user" -p"$pass" -e "CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4" 2>/dev/null; then
  client -e "CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pass';
    CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$pass';
    GRANT ALL ON \`$db%\`.* TO '$user'@'localhost'; GRANT ALL ON \`$db%\`.* TO '$user'@'127.0.0.1';"
fi
if [ -f "$here/schema.sql" ] && [ -z "$(mariadb -h127.0.0.1 -P3306 -u"$user" -p"$pass" "$db" -N -e 'SHOW TABLES' 2>/dev/null)" ]; then
  mariadb -h127.0.0.1 -P3306 -u"$user" -p"$pass" "$db" < "$here/schema.sql"
fi
