#!/usr/bin/env bash
# Builds everything in the solution, then runs the xunit tests under Mono.
# Run from the project's root: bash tests/run.sh
# Test classes that open the main window share the program's singletons (AppManager, DataManager),
# so each runs in a process of its own; the other classes run together.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build DataLoggingSettings.sln -c Debug -nologo -v q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
windows=(MainWindowTests Tests.ProjectJobsTests Tests.ModalDialogTests Tests.ToolJobsTests EditJobsTests EditRowsTests Tests.RSeriesEditTests Tests.OnlineOperationWindowTests Tests.UnitFileExportRefusalTests)
rest=()
for c in "${windows[@]}"; do rest+=(-noclass "$c"); done
total=0; failed=0; skipped=0; rc=0
run() {
  local out; out=$(mktemp)
  set +e
  timeout 600 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none "$@" | tee "$out"
  local r=${PIPESTATUS[0]}
  set -e
  [ "$r" -eq 0 ] || rc=1
  local line; line=$(grep -E 'Total: [0-9]+' "$out" | tail -1 || true)
  [ -n "$line" ] || { echo "no summary from the run of: $*"; rc=1; return; }
  total=$(( total + $(grep -oE 'Total: [0-9]+' <<<"$line" | grep -oE '[0-9]+') ))
  failed=$(( failed + $(grep -oE 'Failed: [0-9]+' <<<"$line" | grep -oE '[0-9]+') + $(grep -oE 'Errors: [0-9]+' <<<"$line" | grep -oE '[0-9]+') ))
  skipped=$(( skipped + $(grep -oE 'Skipped: [0-9]+' <<<"$line" | grep -oE '[0-9]+') ))
}
run "${rest[@]}"
for c in "${windows[@]}"; do run -class "$c"; done
echo "Tests: $(( total - failed - skipped )) passed, $failed failed, $skipped skipped"
[ "$total" -gt 0 ] || { echo "no tests ran"; exit 1; }
exit $rc
