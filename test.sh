#!/usr/bin/env bash
# Builds everything, starts the SQL Server stand-in with a fresh database (schema + sample data),
# runs all tests under Mono and Xvfb, and stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ZalveRia.sln -c Release
work=$(mktemp -d)
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14330 "$work/pos.db" src/schema.sql stubs/SqlServer/sample-data.sql > "$work/sqlserver.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$work"' EXIT
for i in $(seq 1 100); do grep -q listening "$work/sqlserver.log" && break; sleep 0.2; done
grep -q listening "$work/sqlserver.log" || { cat "$work/sqlserver.log"; exit 1; }
xvfb-run -a dotnet test tests/ZalveRia.Tests/ZalveRia.Tests.csproj -c Release --no-build
