#!/usr/bin/env bash
# Builds the program and its tests, runs the tests with Mono (under Xvfb: the forms need a display),
# and prints "N passed, N failed" last. No shadow copies: the native calendar renderer (libLMcal.so) is found beside ElteZo.dll.
set -u
cd "$(dirname "$0")"
dotnet build tests/ElteZo.Tests/ElteZo.Tests.csproj -nologo -v quiet || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
log=$(mktemp)
xvfb-run -a mono "$runner" tests/ElteZo.Tests/bin/Debug/net48/ElteZo.Tests.dll -parallel none -noshadow "$@" 2>&1 | tee "$log"
totals=$(grep -E "Total: [0-9]+" "$log" | tail -n 1)
total=$(echo "$totals" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$totals" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$totals" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$totals" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
rm -f "$log"
if [ -z "$totals" ]; then echo "0 passed, 1 failed"; exit 1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
