#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, PostgreSQL 15), starts this machine's PostgreSQL cluster
# and creates the ixtelix role and the database named by $1 (ixtelix) with the security tables
# (src/Security/tb_seg.sql), then loads any further SQL files named after $1.
set -euo pipefail
cd "$(dirname "$0")"
database=${1:-ixtelix}
sql_files=(src/Security/tb_seg.sql "${@:2}")
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
[ -x /usr/lib/postgresql/15/bin/postgres ] || need+=(postgresql-15)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
pg_lsclusters -h | grep -q '^15 main' || pg_createcluster 15 main >/dev/null
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
as_postgres() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'ixtelix'")" = 1 ] || as_postgres "CREATE ROLE ixtelix LOGIN PASSWORD 'ixtelix'"
[ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = '$database'")" = 1 ] || as_postgres "CREATE DATABASE $database OWNER ixtelix"
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=ixtelix psql -h 127.0.0.1 -U ixtelix -d "$database" -q "${sql_files[@]/#/-f}"
