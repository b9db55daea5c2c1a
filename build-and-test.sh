#!/usr/bin/env bash
# Builds every project into bin/ and runs all tests (xunit under Mono, inside Xvfb).
# The tests use the PostgreSQL database made by db/create.sh (default name zalvevel_test, see README).
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ZalveVel.sln -m -nologo -clp:ErrorsOnly || exit 1
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
pgrep -f db/smtp_sink.py >/dev/null || { python3 db/smtp_sink.py & sink=$!; }
: > TestResults.log
cd bin
# The runner runs from bin/, so that Application.StartupPath (under Mono the folder of the process's first
# argument) is bin/, as for the programs.
cp "$runner"/xunit.console.exe "$runner"/xunit.console.exe.config "$runner"/xunit.runner.utility.net452.dll "$runner"/xunit.runner.reporters.net452.dll .
# Each test assembly runs in a process of its own: the GUI start ends Mono's message loops for good.
# -noappdomain: Mono can crash natively while unloading the tests' AppDomain, and its crash reporter may then hang;
# the timeout ends such a hang. A run that prints no summary counts as failed.
dead=0
for tests in *.Tests.dll; do
  xvfb-run -a timeout -k 30 2400 mono xunit.console.exe "$tests" -noshadow -parallel none -noappdomain 2>&1 | tee run.log
  cat run.log >> ../TestResults.log
  grep -q 'Total: [0-9]' run.log || { echo "$tests: the test run ended without a summary"; dead=$((dead + 1)); }
done
rm -f run.log
cd ..
[ -n "${sink:-}" ] && kill "$sink"
total=$(grep -oE 'Total: [0-9]+' TestResults.log | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: [0-9]+' TestResults.log | awk '{s+=$2} END {print s+0}')
errors=$(grep -oE 'Errors: [0-9]+' TestResults.log | awk '{s+=$2} END {print s+0}')
skipped=$(grep -oE 'Skipped: [0-9]+' TestResults.log | awk '{s+=$2} END {print s+0}')
echo "$((total - failed - skipped)) passed, $((failed + errors + dead)) failed, $skipped skipped"
[ "$total" -gt 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ] && [ "$dead" -eq 0 ]
