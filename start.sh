#!/usr/bin/env bash
# Builds everything, starts the stand-ins of stubs/ and the program pointed at them.
set -e
cd "$(dirname "$0")"
dotnet build ZBtoTally.sln -v q -nologo
mono stubs/bin/Debug/net48/Stubs.exe --addon http://127.0.0.1:5181/ --zoho http://127.0.0.1:5182/ --tally http://localhost:9000/ &
stubs=$!
trap 'kill $stubs' EXIT
sleep 2
mono ZBtoTally.Api/bin/Debug/net48/ZBtoTally.Api.exe --url http://127.0.0.1:5180 \
    --addon http://127.0.0.1:5181/ \
    --zoho-books http://127.0.0.1:5182/books/v3 --zoho-inventory http://127.0.0.1:5182/inventory/v1
