# Starts the SQL Server stand-in (built in Release) on 127.0.0.1:$1 with a fresh database holding
# the schema and the sample data, waits until it listens, and stops it when the calling script exits.
# Sourced by test.sh and start.sh from the repository root.
work=$(mktemp -d)
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll "$1" "$work/pos.db" src/schema.sql stubs/SqlServer/sample-data.sql > "$work/sqlserver.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$work"' EXIT
for i in $(seq 1 100); do grep -q listening "$work/sqlserver.log" && break; sleep 0.2; done
grep -q listening "$work/sqlserver.log" || { cat "$work/sqlserver.log"; exit 1; }
