#!/usr/bin/env bash
# Builds every project and runs all tests under Mono and Xvfb.
# Installs what is missing first (needs root on a fresh machine). Last line: "N passed, N failed".
set -u
cd "$(dirname "$0")"
. ./scripts/setup.sh || exit 1
dotnet build ARS.slnx -nologo -v q 2>&1 | grep -E "error|Build succeeded|Time Elapsed" | sort -u
[ "${PIPESTATUS[0]}" -eq 0 ] || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rm -f tests/results.xml
export HOME=$(mktemp -d) ARS_SIM_PORT=0
xvfb-run -a env MONO_IOMAP=all mono "$runner" tests/bin/Debug/Tests.dll -noshadow -xml tests/results.xml
rc=$?
total=$(grep -o '<assembly [^>]*' tests/results.xml 2>/dev/null | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' tests/results.xml 2>/dev/null | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
errors=$(grep -o '<assembly [^>]*' tests/results.xml 2>/dev/null | grep -o ' errors="[0-9]*"' | grep -o '[0-9]*')
[ -n "$total" ] || { total=0; failed=$(( rc != 0 )); errors=0; }
echo "$total passed, $((failed + errors)) failed"
exit $rc
