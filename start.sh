#!/usr/bin/env bash
# Starts the game: PostgreSQL with the schema brought up to date, the app built, and
# fastcgi-mono-server4 behind nginx at http://127.0.0.1:8080/. Stops both on exit.
set -e
cd "$(dirname "$0")"
mkdir -p .run
pg_ctlcluster "$(ls /etc/postgresql | tail -1)" main start 2>/dev/null || true
psql_admin() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(psql_admin "SELECT 1 FROM pg_roles WHERE rolname = 'evtatro'")" = 1 ] ||
    psql_admin "CREATE ROLE evtatro LOGIN PASSWORD 'evtatro'"
[ "$(psql_admin "SELECT 1 FROM pg_database WHERE datname = 'evtatro'")" = 1 ] ||
    psql_admin "CREATE DATABASE evtatro OWNER evtatro"
PGPASSWORD=evtatro PGOPTIONS=--client-min-messages=warning psql -q -h 127.0.0.1 -U evtatro -d evtatro -f 001_Evtatro/src/App_Data/schema.sql
dotnet build 001_Evtatro/src/Evtatro.csproj -nologo -v quiet
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/001_Evtatro/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf &
echo "Evtatro is served at http://127.0.0.1:8080/ (canvas URL: /Account/Login)"
wait
