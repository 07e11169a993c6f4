#!/usr/bin/env bash
# Starts, or reuses where already running, PostgreSQL, fastcgi-mono-server4 and nginx for the site.
set -e
cd "$(dirname "$0")"
export PATH=/usr/lib/postgresql/15/bin:$PATH
up() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
mkdir -p .run
if ! up 5432; then
  if [ ! -d .run/pgdata ]; then
    install -d -o postgres .run/pgdata
    runuser -u postgres -- initdb -A trust -U postgres -D .run/pgdata >/dev/null
    schema=1
  fi
  runuser -u postgres -- pg_ctl -D .run/pgdata -l .run/pgdata/log -o "-h localhost -p 5432" -w start >/dev/null
  [ -z "$schema" ] || psql -h localhost -U postgres -q -f mohaseb/schema.sql
fi
if ! up 9000; then
  ODBCINI=$PWD/stubs/odbc.ini nohup fastcgi-mono-server4 /applications=/:$PWD/mohaseb/src /socket=tcp:127.0.0.1:9000 >.run/fastcgi.log 2>&1 &
  while ! up 9000; do sleep 1; done
fi
up 80 || nginx -p "$PWD" -c stubs/nginx.conf
echo "The site is at http://localhost/"
