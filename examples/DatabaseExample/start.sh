#!/usr/bin/env bash
# Starts the database example on the current display with the SQL Server stand-in on
# 127.0.0.1:1433 (login sa / sa); the stand-in stops when the example closes.
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build DatabaseExample.csproj -c Release -nologo -v q
python3 ../../stubs/sqlserver.py --port 1433 --user sa --password sa & server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
mono bin/Release/net48/DatabaseExample.exe
