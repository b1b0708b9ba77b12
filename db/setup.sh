#!/bin/bash
# Installs PostgreSQL if missing, starts it, creates the role and database aat (password aat) if absent,
# and (re)loads db/schema.sql. Runs unattended as root; safe to run again.
set -euo pipefail
cd "$(dirname "$0")"

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi

if [ -z "$(pg_lsclusters -h)" ]; then
    pg_createcluster "$(ls /usr/lib/postgresql | sort -V | tail -1)" main
fi
read -r version cluster _ status _ < <(pg_lsclusters -h | head -1)
if [ "$status" != online ]; then
    pg_ctlcluster "$version" "$cluster" start
fi

as_postgres() { (cd / && runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"); }
if [ -z "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'aat'")" ]; then
    as_postgres -c "CREATE ROLE aat LOGIN PASSWORD 'aat'"
fi
if [ -z "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = 'aat'")" ]; then
    as_postgres -c "CREATE DATABASE aat OWNER aat"
fi

PGPASSWORD=aat PGOPTIONS="-c client_min_messages=warning" psql -h localhost -U aat -d aat -v ON_ERROR_STOP=1 -q -f schema.sql
