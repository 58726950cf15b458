#!/usr/bin/env bash
# Buduje rozwiązanie i uruchamia wszystkie testy pod Xvfb; ostatni wiersz: "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build GN.sln -v quiet -nologo || exit 1
cd tests/GN.Tests/bin/Debug
out=$(mktemp)
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe GN.Tests.dll -noshadow -noappdomain -parallel none 2>&1 | tee "$out"
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then total=0; failed=1; errors=0; skipped=0; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
