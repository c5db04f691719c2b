#!/usr/bin/env bash
# Builds the program and its tests and runs the tests under Mono, on this display or on a virtual
# one (Xvfb) where there is none. Ends with a line "N passed, N failed"; exits non-zero on a failure.
set -u
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/tests/Tests.csproj" -nologo -v q || exit 1
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

if [ -z "${DISPLAY:-}" ]; then
  display=:$((90 + RANDOM % 9))
  Xvfb "$display" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=$display
  sleep 1
fi
MONO_IOMAP=all timeout 1200 mono "$runner" "$here/tests/bin/Debug/net48/Tests.dll" -noshadow | tee /tmp/rexsvcadmin-tests.log
status=${PIPESTATUS[0]}
[ -n "${xvfb:-}" ] && kill "$xvfb"
rm -rf "${TMPDIR:-/tmp}"/rexsvc-tests-* "${TMPDIR:-/tmp}"/rexsvc-nonroot-*
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/rexsvcadmin-tests.log | tail -n 1)
if [ -n "$summary" ]; then
  read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ,' | tr ',' ' ')"
  echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
fi
exit $status
