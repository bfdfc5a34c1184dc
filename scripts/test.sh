#!/usr/bin/env bash
# Builds everything, starts the services on an empty database (scripts/start.sh --empty) and runs the tests
# against the running site.
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
tests="$root/tests/TWS_V3WebSvc.Tests/TWS_V3WebSvc.Tests.csproj"
dotnet build -nologo -v q "$tests" || exit 1
"$root/scripts/start.sh" --empty || exit 1
rm -rf "$root/.run/test-results"
dotnet test --no-build -nologo "$tests" --logger "trx;LogFileName=results.trx" --results-directory "$root/.run/test-results"
