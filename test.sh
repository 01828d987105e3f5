#!/usr/bin/env bash
# Builds every project of Program.sln and runs the xunit tests under Mono (forms on an Xvfb display).
set -eu -o pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -nologo -v q
# The checker stand-in goes where DriveCheck starts it (Environment.SystemDirectory is empty under Mono).
install -m 755 bin/consolefilemonitor/consolefilemonitor.exe /consolefilemonitor.exe
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
status=0
home=$(mktemp -d)
# The update server stand-in answers https with its own certificate, trusted in Mono's store of the tests' user.
HOME=$home cert-sync --quiet --user bin/UpdateServer/www.vendor.example.crt
HOME=$home xvfb-run -a mono "$runner" bin/Program.Tests/Program.Tests.dll -parallel none -noshadow 2>&1 | tee "$log" || status=$?
totals=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1)
total=$(echo "$totals" | sed -E 's/Total: ([0-9]+).*/\1/')
failed=$(echo "$totals" | sed -E 's/.*Errors: ([0-9]+), Failed: ([0-9]+).*/\1+\2/' | bc)
skipped=$(echo "$totals" | sed -E 's/.*Skipped: ([0-9]+)/\1/')
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$status" -eq 0 ] && [ -n "$totals" ] && [ "$failed" -eq 0 ]
