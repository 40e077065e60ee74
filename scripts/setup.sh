#!/usr/bin/env bash
# 准备运行环境并编译: Mono, 127.0.0.1:5432 上的 PostgreSQL 与数据库 teldaNix, 然后编译 Enterprise.sln。
# 由 scripts/test.sh 与 scripts/start.sh 调用。
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete >/dev/null
fi

if ! pg_isready -h 127.0.0.1 -p 5432 -q 2>/dev/null; then
  bin=$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1 || true)
  if [ -z "$bin" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
    bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
  fi
  data=/tmp/enterprise-pgdata
  if [ ! -f "$data/PG_VERSION" ]; then
    mkdir -p "$data" && chown postgres "$data"
    su postgres -c "$bin/initdb -D $data -U postgres -A trust" >/dev/null
  fi
  su postgres -c "$bin/pg_ctl -D $data -l $data/server.log -o '-h 127.0.0.1 -p 5432 -k /tmp' -w start" >/dev/null
fi

export PGOPTIONS="--client-min-messages=warning"
psql="psql -h 127.0.0.1 -p 5432 -U postgres -v ON_ERROR_STOP=1 -q"
$psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'teldaNix'" | grep -q 1 || $psql -d postgres -c 'CREATE DATABASE "teldaNix"'
$psql -d teldaNix -f Jaltavia.WFService/teldaNix.sql

dotnet build Enterprise.sln -nologo -v q
