#!/usr/bin/env bash
# Starts the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1,1433 with the database file data/NORDATRO_Skilte.db,
# then SponsorSkilte. .sql files named as arguments run in the stand-in first (see README: the first user).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/SqlServer -o build/stub
dotnet build src/Sponsorskiltning/SponsorSkilte -o build/app
mkdir -p data
dotnet build/stub/SqlServer.dll data/NORDATRO_Skilte.db src/Sponsorskiltning/SponsorSkilte/Database/NORDATRO_Skilte.sql "$@" &
stub=$!
trap 'kill $stub' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; do kill -0 $stub; sleep 0.2; done
if [ -n "${DISPLAY:-}" ]; then mono build/app/SponsorSkilte.exe; else xvfb-run -a mono build/app/SponsorSkilte.exe; fi
