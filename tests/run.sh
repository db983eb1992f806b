#!/usr/bin/env bash
# Builds everything in the solution, then runs the xunit tests under Mono.
# Run from the project's root: bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build DataLoggingSettings.sln -c Debug -nologo -v q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp)
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none -xml "$out.xml" | tee "$out"
rc=${PIPESTATUS[0]}
set -e
total=$(grep -oE 'Total: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(( $(grep -oE 'Failed: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0) + $(grep -oE 'Errors: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0) ))
skipped=$(grep -oE 'Skipped: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0)
echo "Tests: $(( total - failed - skipped )) passed, $failed failed, $skipped skipped"
[ "$total" -gt 0 ] || { echo "no tests ran"; exit 1; }
exit $rc
