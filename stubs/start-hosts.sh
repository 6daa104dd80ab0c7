#!/usr/bin/env bash
# Starts, idempotently, the local stand-ins for the hosts the program talks to (README, "Stand-ins").
# Each host has its own start_* function below; add new hosts the same way and call them at the end.
# Data lives in stubs/.data/ (ignored by git).
set -euo pipefail

STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
REPO="$(dirname "$STUBS")"
DATA="$STUBS/.data"
mkdir -p "$DATA"

# ---------------------------------------------------------------------------------------------
# SQL Server stand-in: a private MariaDB on 127.0.0.1:3307 (stubs/SqlServer/).
# ---------------------------------------------------------------------------------------------
DB_PORT=3307
DB_USER=ixlevex
DB_PASSWORD=ixlevex
DB_NAME=BioStar
DB_DIR="$DATA/mariadb"
DB_SOCK="$DATA/mariadb.sock"
DB_CNF="$DATA/mariadb.cnf"

db_root() { mariadb --no-defaults --socket="$DB_SOCK" -uroot "$@"; }

start_sqlserver() {
    if ! command -v mariadbd >/dev/null 2>&1 && [ ! -x /usr/sbin/mariadbd ]; then
        echo "mariadbd not found: install the Debian package mariadb-server" >&2
        return 1
    fi
    local MARIADBD
    MARIADBD="$(command -v mariadbd || echo /usr/sbin/mariadbd)"
    cat > "$DB_CNF" <<EOF
[mariadbd]
datadir=$DB_DIR
socket=$DB_SOCK
pid-file=$DATA/mariadb.pid
log-error=$DATA/mariadb.err
bind-address=127.0.0.1
port=$DB_PORT
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
default-storage-engine=InnoDB
innodb_buffer_pool_size=128M
innodb_log_file_size=48M
innodb_flush_log_at_trx_commit=2
max_connections=500
skip-name-resolve
EOF
    if [ ! -d "$DB_DIR/mysql" ]; then
        rm -rf "$DB_DIR"
        mariadb-install-db --no-defaults --datadir="$DB_DIR" --user="$(id -un)" \
            --auth-root-authentication-method=normal --skip-test-db --lower-case-table-names=1 >"$DATA/mariadb-install.log" 2>&1
    fi
    if ! mariadb-admin --no-defaults --socket="$DB_SOCK" -uroot ping >/dev/null 2>&1; then
        setsid "$MARIADBD" --defaults-file="$DB_CNF" --user="$(id -un)" </dev/null >/dev/null 2>&1 &
        for _ in $(seq 1 60); do
            mariadb-admin --no-defaults --socket="$DB_SOCK" -uroot ping >/dev/null 2>&1 && break
            sleep 0.5
        done
        mariadb-admin --no-defaults --socket="$DB_SOCK" -uroot ping >/dev/null || { cat "$DATA/mariadb.err" >&2; return 1; }
    fi
    db_root <<EOF
CREATE USER IF NOT EXISTS '$DB_USER'@'%' IDENTIFIED BY '$DB_PASSWORD';
CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'%' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'localhost' WITH GRANT OPTION;
EOF
    # SQL Server's sys.* catalog views, once per server.
    db_root < "$STUBS/SqlServer/sys.sql"
    # The program's database: created and filled with its setup SQL when new.
    if [ -z "$(db_root -N -e "SHOW DATABASES LIKE '$DB_NAME'")" ]; then
        db_root -e "CREATE DATABASE \`$DB_NAME\`"
        cat "$STUBS/SqlServer/catalog.sql" "$STUBS/BioStar/biostar.sql" \
            "$REPO/006_IXLEVEX/src/General/Updates/base-schema.sql" | db_root "$DB_NAME"
    fi
    echo "SQL Server stand-in: MariaDB on 127.0.0.1:$DB_PORT, database $DB_NAME, user $DB_USER/$DB_PASSWORD"
}

start_sqlserver
# Softline VIP payroll (ODBC): its company database on the same MariaDB (stubs/VIP/).
bash "$STUBS/VIP/setup.sh"
# SMTP (e-mail) and FTP (documents, portraits) on 127.0.0.1 (stubs/Mail/, stubs/Ftp/).
bash "$STUBS/Mail/start.sh"
bash "$STUBS/Ftp/start.sh"
# A printer (CUPS, PDF queue) for print preview and printing (stubs/Printer/).
bash "$STUBS/Printer/start.sh"
