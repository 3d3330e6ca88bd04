#!/usr/bin/env bash
# Starts the SQL Server stand-in with the schema and the sample data, then the host example
# with the window named: ./start.sh ProductZalveRia | ./start.sh PromotionApply
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ZalveRia.sln -c Release
source stubs/SqlServer/serve.sh 14331
cd example/PosHost/bin/Release/net48
mono PosHost.exe "${1:-ProductZalveRia}"
