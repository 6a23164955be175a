#!/usr/bin/env bash
# Builds everything and runs the tests against a fresh database in the SQL Server stand-in (stubs/SqlServer).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/SqlServer -o build/stub
dotnet build tests/SponsorSkilte.Tests
db="$(mktemp -d)/NORDATRO_Skilte.db"
dotnet build/stub/SqlServer.dll "$db" src/Sponsorskiltning/SponsorSkilte/Database/NORDATRO_Skilte.sql tests/SponsorSkilte.Tests/Brugere.sql --port 14331 &
stub=$!
trap 'kill $stub' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/14331) 2>/dev/null; do kill -0 $stub; sleep 0.2; done
xvfb-run -a dotnet test tests/SponsorSkilte.Tests --no-build
