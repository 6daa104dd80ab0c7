#!/usr/bin/env bash
# Stand-in for the Softline VIP payroll host (DESIGN 5): creates, once, the VIP company database
# VIP_Company001 (vip.sql) on the local MariaDB of stubs/start-hosts.sh, which must be running.
# The program reaches it over ODBC (unixODBC + odbc-mariadb) through the DSN files here; start it
# with  ODBCINI=<repo>/stubs/VIP/odbc.ini ODBCSYSINI=<repo>/stubs/VIP  in its environment.
set -euo pipefail
VIP="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
VIP_DB=VIP_Company001
vip_sql() { mariadb --no-defaults -h127.0.0.1 -P3307 -uixlevex -pixlevex "$@"; }

if [ -z "$(vip_sql -N -e "SHOW DATABASES LIKE '$VIP_DB'")" ]; then
    vip_sql -e "CREATE DATABASE \`$VIP_DB\`"
    vip_sql "$VIP_DB" < "$VIP/vip.sql"
fi
echo "VIP stand-in: database $VIP_DB, DSN VIP_Company001 (ODBCINI=$VIP/odbc.ini ODBCSYSINI=$VIP)"
