#!/usr/bin/env bash
# Starts this machine's PostgreSQL 15 cluster and creates the ixtelix role and database with the
# security tables (src/Security/tb_seg.sql).
set -euo pipefail
cd "$(dirname "$0")"
pg_lsclusters -h | grep -q '^15 main' || pg_createcluster 15 main >/dev/null
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
as_postgres() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'ixtelix'")" = 1 ] || as_postgres "CREATE ROLE ixtelix LOGIN PASSWORD 'ixtelix'"
[ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = 'ixtelix'")" = 1 ] || as_postgres "CREATE DATABASE ixtelix OWNER ixtelix"
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=ixtelix psql -h 127.0.0.1 -U ixtelix -d ixtelix -q -f src/Security/tb_seg.sql
