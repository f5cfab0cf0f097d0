#!/usr/bin/env bash
# Builds everything and runs the tests under mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build All.sln -c Release -v q -clp:NoSummary
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe | head -1)"
log="$(mktemp)"
xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none | tee "$log"
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
	while read total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"; done
rm -f "$log"
