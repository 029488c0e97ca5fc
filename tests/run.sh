#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb; ends with the line "N passed, N failed".
cd "$(dirname "$0")/.."
rm -rf TestResults
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test livewall.slnx --logger "trx;LogFileName=results.trx" --results-directory TestResults
rc=$?
counters=$(grep -o '<Counters [^>]*>' TestResults/results.trx 2>/dev/null)
passed=$(echo "$counters" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
failed=$(echo "$counters" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed"
exit $rc
