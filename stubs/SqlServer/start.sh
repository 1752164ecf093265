#!/bin/bash
# Stand-in for SQL Server, used because no SQL Server can be had here. Run as root:
# starts PostgreSQL, makes role sqlstub (password sqlstub) and a fresh database sqlstub with
# catalog.sql (master only), builds the stand-in, starts it in the background (stopping the one
# it started before) and waits until 127.0.0.1 answers at settings.json's port (SQLSTUB_PORT).
# Log: stubs/SqlServer/bin/stub.log. Stop: kill "$(cat stubs/SqlServer/bin/stub.pid)".
set -e
cd "$(dirname "$0")"
mkdir -p bin
pid=$(cat bin/stub.pid 2>/dev/null || true)
[ -n "$pid" ] && grep -q SqlServer.dll "/proc/$pid/cmdline" 2>/dev/null && kill "$pid" && sleep 1 || true
read -r version cluster _ < <(pg_lsclusters -h | head -1)
pg_ctlcluster "$version" "$cluster" start >/dev/null 2>&1 || pg_ctlcluster "$version" "$cluster" status >/dev/null
runuser -u postgres -- env PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 <<'SQL'
do $$ begin
    if not exists (select from pg_roles where rolname = 'sqlstub') then create role sqlstub login password 'sqlstub'; end if;
end $$;
drop database if exists sqlstub with (force);
create database sqlstub owner sqlstub;
SQL
PGPASSWORD=sqlstub psql -h 127.0.0.1 -U sqlstub -d sqlstub -q -v ON_ERROR_STOP=1 -f catalog.sql
dotnet build -c Release -o bin/stub --nologo > bin/build.log || { cat bin/build.log; exit 1; }
nohup dotnet bin/stub/SqlServer.dll > bin/stub.log 2>&1 &
echo $! > bin/stub.pid
port=${SQLSTUB_PORT:-$(sed -n 's/.*"port": *\([0-9]*\).*/\1/p' settings.json)}
for _ in $(seq 60); do
    kill -0 "$(cat bin/stub.pid)" 2>/dev/null || break
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && { echo "SQL Server stand-in on 127.0.0.1,$port"; exit 0; }
    sleep 1
done
cat bin/stub.log >&2
exit 1
