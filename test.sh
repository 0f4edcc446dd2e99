#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL, builds everything and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
[ -x /usr/lib/postgresql/15/bin/postgres ] || need+=(postgresql-15)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && apt-get install -y -qq "${need[@]}" >/dev/null
fi
bash database.sh
dotnet build tests/Tests.csproj -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp)
status=0
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noappdomain | tee "$out" || status=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$out" |
  { read -r total errors failed skipped; echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"; }
exit $status
