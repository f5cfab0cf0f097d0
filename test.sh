#!/usr/bin/env bash
# Builds everything and runs the tests under mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build All.sln -c Release -v q -clp:NoSummary
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe | head -1)"
xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none
