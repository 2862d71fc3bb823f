#!/usr/bin/env bash
# Builds the tests, starts the game (start.sh), runs the tests over HTTP against it and stops it.
set -eo pipefail
cd "$(dirname "$0")"
mkdir -p .run
dotnet build tests/Evtatro.Tests.csproj -nologo -v quiet
./start.sh > .run/host.log 2>&1 &
trap 'kill $! 2>/dev/null; wait' EXIT
curl -s -o /dev/null --retry 120 --retry-delay 2 --retry-connrefused --retry-all-errors http://127.0.0.1:8080/Error/GeneralErrorPage ||
    { cat .run/host.log; exit 1; }
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Evtatro.Tests.dll -noshadow | tee .run/tests.log
awk '/Total:/ { gsub(",", ""); print $3 - $7 - $9 " passed, " $7 " failed, " $9 " skipped" }' .run/tests.log
