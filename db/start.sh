#!/usr/bin/env bash
# Starts this machine's PostgreSQL, creates the role mp and the databases mp (the back end's) and
# mp_test (the tests'), and lays db/schema.sql into mp where its tables are missing. It can run twice.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update && apt-get install -y postgresql
fi
version=$(ls /usr/lib/postgresql | sort -V | tail -n 1)
pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main
pg_ctlcluster "$version" main status >/dev/null || pg_ctlcluster "$version" main start

as_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
[ "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'mp'")" = 1 ] \
    || as_postgres -c "CREATE ROLE mp LOGIN PASSWORD 'mp'"
for db in mp mp_test; do
    [ "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = '$db'")" = 1 ] \
        || as_postgres -c "CREATE DATABASE $db OWNER mp"
done
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=mp psql -h localhost -U mp -d mp -v ON_ERROR_STOP=1 -q -f schema.sql
