#!/bin/bash
# Installs what is missing, loads a fresh schema, builds and runs the tests; ends on a line
# "N passed, N failed". The tests take the SMTP and SMS ports of the settings (2525, 9025).
cd "$(dirname "$0")/.."
bash scripts/setup.sh fresh || { echo "0 passed, 1 failed"; exit 1; }
output=$(dotnet test tests/TouchBaseWebAPI.Tests 2>&1)
status=$?
echo "$output"
summary=$(echo "$output" | grep -E "Failed: +[0-9]+, Passed: +[0-9]+" | tail -1)
passed=$(echo "$summary" | sed -nE 's/.*Passed: +([0-9]+).*/\1/p')
failed=$(echo "$summary" | sed -nE 's/.*Failed: +([0-9]+).*/\1/p')
if [ -z "$summary" ]; then failed=1; status=1; fi
echo "${passed:-0} passed, ${failed:-0} failed"
exit $status
