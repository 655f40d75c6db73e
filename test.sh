#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs every test with Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/zenletix.Tests.csproj -c Release -nologo -v quiet
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
log=$(mktemp)
trap 'rm -f "$log"' EXIT
status=0
xvfb-run -a mono "$runner" tests/bin/Release/net48/zenletix.Tests.dll -noshadow 2>&1 | tee "$log" || status=$?
# The runner's summary as the plain closing line: "N passed, N failed, N skipped".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
    awk '{ printf "xunit: %d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
exit $status
