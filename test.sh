#!/usr/bin/env bash
# Builds everything, starts the SQL Server stand-in with a fresh database (schema + sample data),
# runs all tests under Mono and Xvfb, and stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ZalveRia.sln -c Release
source stubs/SqlServer/serve.sh 14330
xvfb-run -a dotnet test tests/ZalveRia.Tests/ZalveRia.Tests.csproj -c Release --no-build
