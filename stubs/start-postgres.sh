#!/usr/bin/env bash
# Stand-in for the customer's database server: starts a throwaway PostgreSQL cluster on
# 127.0.0.1:55432 with the database and login (vcdb/vcdb) that the DSN VCDB of stubs/odbc.ini uses.
# PostgreSQL refuses to run as root, so the cluster runs as the postgres user. Safe to run twice.
set -e
dir=/tmp/vcdb-postgres
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if [ ! -s "$dir/PG_VERSION" ]; then
	mkdir -p "$dir"
	[ "$(id -u)" = 0 ] && chown postgres "$dir"
	as_pg "$bin/initdb" -D "$dir" -U postgres -A trust >/dev/null
fi
if ! as_pg "$bin/pg_ctl" -D "$dir" status >/dev/null 2>&1; then
	as_pg "$bin/pg_ctl" -D "$dir" -w -l "$dir/server.log" -o "-k /tmp -h 127.0.0.1 -p 55432" start >/dev/null
fi
psql="$bin/psql -h 127.0.0.1 -p 55432 -U postgres -v ON_ERROR_STOP=1 -qtA"
[ "$($psql -c "SELECT 1 FROM pg_roles WHERE rolname='vcdb'")" = 1 ] || $psql -c "CREATE ROLE vcdb LOGIN PASSWORD 'vcdb'"
[ "$($psql -c "SELECT 1 FROM pg_database WHERE datname='vcdb'")" = 1 ] || $psql -c "CREATE DATABASE vcdb OWNER vcdb"
