#!/usr/bin/env bash
# Builds the solution and runs every test under Mono; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build SOLRINIX.sln -c Release -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
bin=tests/SOLRINIX.Tests/bin/Release/net48
# The runner runs from the tests' folder, so Application.StartupPath is that folder (script.sql, Data\).
cp "$packages/xunit.runner.console/2.9.3/tools/net452/"* "$bin/"
bash stubs/serial_bridge.sh --build || exit 1
# The serial-port tests open a pty, which needs the modem-line ioctl stand-in.
run=(env LD_PRELOAD="$PWD/stubs/pty_ioctl.so" mono "$bin/xunit.console.exe" "$bin/SOLRINIX.Tests.dll" -noshadow)
# Windows Forms tests need a display: use a virtual one when none is set.
if [ -z "${DISPLAY:-}" ] && command -v xvfb-run >/dev/null; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}" 2>&1 | tee test-output.log
status=${PIPESTATUS[0]}
summary=$(grep -E 'Total: [0-9]+' test-output.log | tail -1)
rm -f test-output.log
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit "$status"
