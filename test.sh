#!/usr/bin/env bash
# Builds the library and its tests, then runs the tests under Mono and Xvfb.
# Prints the closing line "N passed, N failed" and exits non-zero on any failure or build error.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
command -v gcc >/dev/null || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi

dotnet build tests/MELDADEX.APP.Common.Tests.csproj -c Release -nologo
packages=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Release/net48/MELDADEX.APP.Common.Tests.dll -noappdomain -parallel none | tee /tmp/xunit.out
status=${PIPESTATUS[0]}
set -e

summary=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' /tmp/xunit.out | tail -n 1)
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
read -r total errors failed skipped <<<"$(echo "$summary" | grep -Eo '[0-9]+' | tr '\n' ' ')"
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit "$status"
