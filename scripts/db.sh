#!/usr/bin/env bash
# Starts MariaDB for the program (or the tests) when it is not running, on 127.0.0.1, with its own data
# folder inside the checkout. The port is the one in the App.config given (default: src/App.config).
# DB_PORT overrides the port. A new data folder gets database dbo with db/schema.sql and db/seed.sql. --fresh starts from a new folder.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
config=${1:-$root/src/App.config}
fresh=${2:-}
port=${DB_PORT:-$(grep -o 'Port=[0-9]*' "$config" | head -1 | cut -d= -f2)}
data=$root/.db/$port
sock=$data/mysqld.sock
client() { mariadb --socket="$sock" -uroot "$@"; }

if client -e 'select 1' >/dev/null 2>&1; then
	[ "$fresh" = "--fresh" ] || exit 0
	pid=$(cat "$data/mysqld.pid" 2>/dev/null || true)
	client -e 'shutdown' || true
	while client -e 'select 1' >/dev/null 2>&1 || { [ -n "$pid" ] && kill -0 "$pid" 2>/dev/null; }; do sleep 0.2; done
fi
[ "$fresh" = "--fresh" ] && rm -rf "$data"
new=0
if [ ! -d "$data/mysql" ]; then
	new=1
	mkdir -p "$data"
	mariadb-install-db --no-defaults --datadir="$data" --user="$(id -un)" --auth-root-authentication-method=normal >"$data.install.log" 2>&1
fi
mariadbd --no-defaults --datadir="$data" --socket="$sock" --pid-file="$data/mysqld.pid" --port="$port" \
	--bind-address=127.0.0.1 --user="$(id -un)" --max-connections=1000 --lower-case-table-names=1 \
	--sql-mode=NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION \
	--character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
	--log-error="$data.err.log" >/dev/null 2>&1 &
for _ in $(seq 1 100); do client -e 'select 1' >/dev/null 2>&1 && break; sleep 0.2; done
client -e 'select 1' >/dev/null
if [ $new = 1 ]; then
	client -e "CREATE DATABASE dbo; CREATE USER 'workorder'@'127.0.0.1' IDENTIFIED BY 'workorder'; GRANT ALL ON *.* TO 'workorder'@'127.0.0.1';"
	client dbo < "$root/db/schema.sql"
	client dbo < "$root/db/seed.sql"
fi
