#!/usr/bin/env bash
# Starts the program's own PostgreSQL cluster on 127.0.0.1:55432 (data in $IIOT_PGDATA) and loads
# the schema into its database iiot. Run as root, initdb and pg_ctl run as the postgres user.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
data=${IIOT_PGDATA:-/tmp/iiot-pgdata}
as_pg() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/bash -c "$1"; else bash -c "$1"; fi; }
if [ ! -s "$data/PG_VERSION" ]; then
    mkdir -p "$data"
    if [ "$(id -u)" = 0 ]; then chown postgres "$data"; fi
    as_pg "'$bin/initdb' -D '$data' -A trust -U postgres" > /dev/null
fi
if ! as_pg "'$bin/pg_ctl' -D '$data' status" > /dev/null; then
    as_pg "'$bin/pg_ctl' -D '$data' -o \"-h 127.0.0.1 -p 55432 -k '$data'\" -l '$data/server.log' -w start" > /dev/null
fi
psql="env PGOPTIONS=-cclient_min_messages=warning psql -h 127.0.0.1 -p 55432 -U postgres -v ON_ERROR_STOP=1 -q"
$psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'iiot'" | grep -q 1 || $psql -d postgres -c "CREATE DATABASE iiot"
$psql -d iiot -f "$top/src/schema.sql"
echo "PostgreSQL on 127.0.0.1:55432, database iiot"
