#!/usr/bin/env bash
# Builds the server and its tests, then runs the tests under Mono and Xvfb.
# The event log entries and the saved settings of the run go to a temporary folder, removed afterwards.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/CyteVik.Tests/CyteVik.Tests.csproj -c Release
scratch=$(mktemp -d)
trap 'rm -rf "$scratch"' EXIT
cd tests/CyteVik.Tests/bin/Release/net48
MONO_IOMAP=all MONO_EVENTLOG_TYPE="local:$scratch/EventLog" XDG_DATA_HOME="$scratch/data" \
    xvfb-run -a mono xunit.console.exe CyteVik.Tests.dll "$@"
