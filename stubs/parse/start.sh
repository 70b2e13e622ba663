#!/usr/bin/env bash
# Starts the online high score list on this machine in place of the hosted Parse server:
# the npm package parse-server (see package.json) on http://127.0.0.1:1337/parse, with the keys
# that BackendManager sends (config.json), backed by the machine's PostgreSQL 15.
# Each start begins with an empty list. Point the app at it with
#   SWEEPER_BACKEND_URL=http://127.0.0.1:1337/parse/
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v pg_ctlcluster >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start

if [ -f server.pid ]; then
  pid=$(cat server.pid)
  rm -f server.pid
  { kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done; } || true
fi

if curl -sf http://127.0.0.1:1337/parse/health >/dev/null; then
  echo "port 1337 is taken by another server; stop it first" >&2
  exit 1
fi

admin() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -qtAX -c "$1"; }
[ "$(admin "SELECT 1 FROM pg_roles WHERE rolname = 'sweeper'")" = 1 ] || admin "CREATE ROLE sweeper LOGIN PASSWORD 'sweeper'"
admin "DROP DATABASE IF EXISTS sweeper WITH (FORCE)"
admin "CREATE DATABASE sweeper OWNER sweeper"

[ -d node_modules/parse-server ] || npm ci --no-audit --no-fund --loglevel=error

nohup node_modules/.bin/parse-server config.json >server.log 2>&1 &
pid=$!
echo $pid >server.pid
for _ in $(seq 60); do
  sleep 1
  kill -0 $pid 2>/dev/null || break
  curl -sf http://127.0.0.1:1337/parse/health >/dev/null && kill -0 $pid 2>/dev/null && exit 0
done
echo "parse-server did not start, see stubs/parse/server.log" >&2
exit 1
