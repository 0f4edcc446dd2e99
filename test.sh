#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL, builds everything and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
dotnet build tests/Tests.csproj -v q -nologo
dotnet build examples/Host/Host.csproj -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp)
status=0
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noappdomain | tee "$out" || status=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$out" |
  { read -r total errors failed skipped; echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"; }
exit $status
