#!/usr/bin/env bash
# Buduje rozwiązanie i uruchamia wszystkie testy pod Xvfb; ostatni wiersz: "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build GN.sln -v quiet -nologo || exit 1
cd tests/GN.Tests/bin/Debug
out=$(mktemp)
# własny serwer Xvfb na wolnym numerze ekranu; testy startują, gdy xdpyinfo się z nim połączy
for attempt in 1 2 3 4 5; do
  n=$((200 + RANDOM % 300))
  while [ -e "/tmp/.X$n-lock" ] || [ -e "/tmp/.X11-unix/X$n" ]; do n=$((n + 1)); done
  Xvfb ":$n" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
  xvfb=$!
  for _ in $(seq 50); do DISPLAY=":$n" xdpyinfo >/dev/null 2>&1 && break 2; sleep 0.2; done
  kill "$xvfb" 2>/dev/null
done
# czysty katalog domowy z ~/Desktop: okno pliku Mono wraca do ~/Desktop, gdy zapamiętany
# folder (usunięty katalog tymczasowy testu) już nie istnieje
home=$(mktemp -d)
mkdir -p "$home/Desktop"
HOME="$home" DISPLAY=":$n" mono xunit.console.exe GN.Tests.dll -noshadow -noappdomain -parallel none 2>&1 | tee "$out"
kill "$xvfb" 2>/dev/null
rm -rf "$home"
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then total=0; failed=1; errors=0; skipped=0; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
