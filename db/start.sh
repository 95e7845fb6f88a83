#!/usr/bin/env bash
# Starts the program's local MariaDB, or reuses the one already answering, then creates the
# database electron_local from tables.sql, procedures.sql and seed.sql when it does not exist yet,
# so the program keeps its runs, users and settings; with --reload (the tests) it recreates it
# from them every time:
#   db/start.sh [--reload]
# The server is the local connection of ClassModule.Registry.cs IsRemoteConnection(false): TCP
# localhost:3306, user root, password YOUR_LOCAL_PASSWORD. It keeps its files in
# $APPWELRIRA_DB_DIR (default /tmp/appWelriRa-mariadb) and runs until stopped with:
#   kill $(cat /tmp/appWelriRa-mariadb/mysqld.pid)
set -euo pipefail
cd "$(dirname "$0")"
DATA=${APPWELRIRA_DB_DIR:-/tmp/appWelriRa-mariadb}
PASS=YOUR_LOCAL_PASSWORD
# The .sql files are UTF-8; where LANG names no installed locale (pt_BR.UTF-8 in the tests), the
# client would read them as latin1 and store their accents doubly encoded.
SQL=(mariadb --no-defaults --default-character-set=utf8mb4 --protocol=tcp -h 127.0.0.1 -P 3306
    -u root "-p$PASS")

if ! "${SQL[@]}" -e 'SELECT 1' >/dev/null 2>&1; then
    if [ ! -d "$DATA/mysql" ]; then
        rm -rf "$DATA" && mkdir -p "$DATA"
        mariadb-install-db --no-defaults --user=root --datadir="$DATA" --skip-test-db \
            --auth-root-authentication-method=socket >"$DATA/install.log" 2>&1 \
            || { cat "$DATA/install.log" >&2; exit 1; }
    fi
    # This runs as root here (and in CI), which mariadbd accepts only with --user=root.
    setsid mariadbd --no-defaults --user=root --datadir="$DATA" --socket="$DATA/mysqld.sock" \
        --pid-file="$DATA/mysqld.pid" --log-error="$DATA/error.log" --port=3306 \
        --bind-address=127.0.0.1 --skip-name-resolve --innodb-buffer-pool-size=64M \
        </dev/null >/dev/null 2>&1 &
    PID=$!
    for i in $(seq 300); do
        mariadb-admin --no-defaults --socket="$DATA/mysqld.sock" -u root --silent ping \
            >/dev/null 2>&1 && break
        if [ "$i" = 300 ] || ! kill -0 "$PID" 2>/dev/null; then
            tail -n 5 "$DATA/error.log" >&2; echo "MariaDB did not start; see $DATA/error.log" >&2
            exit 1
        fi
        sleep 0.1
    done
    # root over TCP with the program's password; skip-name-resolve matches TCP clients by
    # address, so 127.0.0.1 and ::1 get their own account.
    mariadb --no-defaults --socket="$DATA/mysqld.sock" -u root <<SQL
ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('$PASS');
CREATE USER IF NOT EXISTS root@'127.0.0.1' IDENTIFIED BY '$PASS';
CREATE USER IF NOT EXISTS root@'::1' IDENTIFIED BY '$PASS';
GRANT ALL ON *.* TO root@'127.0.0.1' WITH GRANT OPTION;
GRANT ALL ON *.* TO root@'::1' WITH GRANT OPTION;
SQL
fi

if [ "${1:-}" = --reload ] || [ -z "$("${SQL[@]}" -N -e "SHOW DATABASES LIKE 'electron_local'")" ]; then
    cat tables.sql procedures.sql seed.sql | "${SQL[@]}"
fi
