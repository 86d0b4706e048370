#!/usr/bin/env bash
# Builds, creates what the database misses and serves src/ on 127.0.0.1:8080. Needs PostgreSQL up.
set -eu
cd "$(dirname "$0")"
dotnet build MVPClassLib
db() { runuser -u postgres -- psql -qtAc "$1"; }
[ "$(db "SELECT 1 FROM pg_roles WHERE rolname = 'members'")" ] || db "CREATE ROLE members LOGIN PASSWORD 'members'"
[ "$(db "SELECT 1 FROM pg_database WHERE datname = 'members'")" ] || db "CREATE DATABASE members OWNER members"
PGPASSWORD=members psql -q -h localhost -U members members -f db/schema.sql
fastcgi-mono-server4 /applications=/:"$PWD/src/" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf
