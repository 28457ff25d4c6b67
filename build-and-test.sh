#!/usr/bin/env bash
# Builds every part in LMS.sln and runs the xUnit tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build LMS.sln -c Release
mkdir -p TestResults
# The Windows Forms tests need a display: use Xvfb when none is set. No shadow copies, so that the
# native engine stand-in beside Tests.dll is found.
run=""; [ -n "$DISPLAY" ] || run="xvfb-run -a"
$run mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Release/net48/Tests.dll -parallel none -noshadow -xml TestResults/results.xml
