#!/bin/bash
# Setup for LocReport on a Debian machine: installs Mono, libgdiplus and Xvfb where they are
# missing, starts the local PostgreSQL and loads stubs/northwind.sql, the stand-in for the
# Northwind database, as database northwind owned by role locreport (src/App.config).
# It may run again: what is there already is kept, and the CUSTOMERS rows are reset.
set -e
cd "$(dirname "$0")"
if ! dpkg -s mono-devel libgdiplus xvfb xauth >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus xvfb xauth
fi
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start
psql_admin() { su postgres -c "psql -qtA -v ON_ERROR_STOP=1 -c \"$1\""; }
[ "$(psql_admin "SELECT 1 FROM pg_roles WHERE rolname = 'locreport'")" = 1 ] ||
    psql_admin "CREATE ROLE locreport LOGIN PASSWORD 'locreport'"
[ "$(psql_admin "SELECT 1 FROM pg_database WHERE datname = 'northwind'")" = 1 ] ||
    psql_admin "CREATE DATABASE northwind OWNER locreport"
PGPASSWORD=locreport PGOPTIONS="-c client_min_messages=warning" psql -q -v ON_ERROR_STOP=1 -h localhost -U locreport -d northwind -f northwind.sql
