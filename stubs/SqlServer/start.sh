#!/usr/bin/env bash
# Starts the SQL Server stand-in: PostgreSQL, database MELSAREL_Automation with the schema of
# PackageList/schema.sql, and the TDS stand-in on 127.0.0.1:1433. Running it again is harmless.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
answers() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
pg_lsclusters -h | grep -q online || pg_ctlcluster "$(pg_lsclusters -h | awk 'NR==1{print $1}')" main start
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt"; }
echo "SELECT 1 FROM pg_roles WHERE rolname = 'standin'" | psql_pg | grep -q 1 ||
    echo "CREATE ROLE standin LOGIN PASSWORD 'standin'" | psql_pg
echo "SELECT 1 FROM pg_database WHERE datname = 'MELSAREL_Automation'" | psql_pg | grep -q 1 ||
    echo 'CREATE DATABASE "MELSAREL_Automation" OWNER standin' | psql_pg
PGPASSWORD=standin PGOPTIONS="-c client_min_messages=warning" psql -h 127.0.0.1 -U standin -d MELSAREL_Automation -v ON_ERROR_STOP=1 -q -f "$here/../../PackageList/schema.sql"
if ! answers; then
    dotnet build "$here/SqlServerStandIn.csproj" -c Release -o "$here/bin/out" -v q -nologo
    nohup dotnet "$here/bin/out/SqlServerStandIn.dll" > "$here/bin/standin.log" 2>&1 &
    for _ in $(seq 1 60); do answers && break; sleep 0.5; done
fi
answers && echo "SQL Server stand-in answers on 127.0.0.1:1433"
