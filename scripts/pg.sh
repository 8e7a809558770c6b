#!/bin/bash
# Starts the throwaway PostgreSQL cluster that the program, the tests and CI use:
# 127.0.0.1, port ${BELVIFEN_PGPORT:-54329}, database belvifen, user postgres (trust).
# Installs Debian's postgresql when it is missing. Idempotent.
set -e
PORT=${BELVIFEN_PGPORT:-54329}
DATA=${BELVIFEN_PGDATA:-/tmp/belvifen-pg}
BIN=$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)
if [ -z "$BIN" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
  BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
fi
RUN="runuser -u postgres --"
[ "$(id -u)" != 0 ] && RUN=""
if [ ! -f "$DATA/PG_VERSION" ]; then
  mkdir -p "$DATA"; [ -n "$RUN" ] && chown postgres "$DATA"
  $RUN "$BIN/initdb" -D "$DATA" -U postgres -A trust >/dev/null
fi
if ! $RUN "$BIN/pg_ctl" -D "$DATA" status >/dev/null 2>&1; then
  $RUN "$BIN/pg_ctl" -D "$DATA" -l "$DATA/log" -w -o "-h 127.0.0.1 -p $PORT -k /tmp" start >/dev/null
fi
for db in belvifen belvifen_test; do
  "$BIN/psql" -h 127.0.0.1 -p "$PORT" -U postgres -tAc "select 1 from pg_database where datname='$db'" | grep -q 1 ||
    "$BIN/psql" -h 127.0.0.1 -p "$PORT" -U postgres -qc "create database $db"
done
echo "PostgreSQL on 127.0.0.1:$PORT"
