#!/usr/bin/env bash
# Builds the tests, starts the game (start.sh), runs the tests over HTTP against it and stops it.
set -eo pipefail
cd "$(dirname "$0")"
mkdir -p .run
dotnet build tests/Evtatro.Tests.csproj -nologo -v quiet
./start.sh > .run/host.log 2>&1 &
trap 'kill $! 2>/dev/null; wait' EXIT
until curl -sf -o /dev/null http://127.0.0.1:8080/Error/GeneralErrorPage; do
    kill -0 $! 2>/dev/null || { cat .run/host.log; exit 1; }
    sleep 2
done
mono "$(dotnet nuget locals global-packages -l | sed "s/^[^/]*//")xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Evtatro.Tests.dll -noshadow | tee .run/tests.log
awk '/Total:/ { gsub(",", ""); print $3 - $7 - $9 " passed, " $7 " failed, " $9 " skipped" }' .run/tests.log
