#!/usr/bin/env bash
# Builds every project (through the test project's references) and runs the tests under Mono.
set -o pipefail
cd "$(dirname "$0")"
dotnet build tests/Vellevia.Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
out=$(mktemp)
run() {
  # timeout signals Mono itself, not only xvfb-run; Mono's crash handler can hang on the TERM, so a KILL follows.
  xvfb-run -a timeout -k 30 300 mono "$runner" bin/tests/Vellevia.Tests.dll -noshadow -parallel none | tee "$out"
  rc=${PIPESTATUS[0]}
}
run
# Now and then libgdiplus aborts on Mono's finalizer thread (a double free under GdipDeleteFont);
# the runner then dies before its summary. Run once more.
if ! grep -q "^=== TEST EXECUTION SUMMARY ===" "$out" && grep -q "Native Crash Reporting" "$out"; then
  echo "The test runner crashed in native code; running the tests once more."
  run
fi
line=$(grep -E "^=== TEST EXECUTION SUMMARY ===" -A20 "$out" | grep -E "Total: [0-9]+" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $failed failed"
exit $rc
