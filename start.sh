#!/usr/bin/env bash
# Starts the SQL Server stand-in with the schema and the sample data, then the host example
# with the window named: ./start.sh ProductZalveRia | ./start.sh PromotionApply
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ZalveRia.sln -c Release
work=$(mktemp -d)
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14331 "$work/pos.db" src/schema.sql stubs/SqlServer/sample-data.sql > "$work/sqlserver.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$work"' EXIT
for i in $(seq 1 100); do grep -q listening "$work/sqlserver.log" && break; sleep 0.2; done
cd example/PosHost/bin/Release/net48
mono PosHost.exe "${1:-ProductZalveRia}"
