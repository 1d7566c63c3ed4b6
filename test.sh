#!/usr/bin/env bash
# Builds every project and runs all tests under Mono and Xvfb.
# Installs what is missing first (needs root on a fresh machine). Last line: "N passed, N failed".
set -u
cd "$(dirname "$0")"
. ./scripts/setup.sh || exit 1
dotnet build ARS.slnx -nologo -v q 2>&1 | grep -E "error|Build succeeded|Time Elapsed" | sort -u
[ "${PIPESTATUS[0]}" -eq 0 ] || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rm -f tests/results*.xml
export HOME=$(mktemp -d) ARS_SIM_PORT=0
# The ToolKit and the add-in share the keypad simulator in one process: each runs in a process of its own.
# A run left waiting (a modal dialog, say) is stopped after 10 minutes and counts as failed.
timeout -k 10 600 xvfb-run -a env MONO_IOMAP=all mono "$runner" tests/bin/Debug/Tests.dll -noshadow -noclass ToolKitTests -xml tests/results1.xml
rc=$?
timeout -k 10 600 xvfb-run -a env MONO_IOMAP=all mono "$runner" tests/bin/Debug/Tests.dll -noshadow -class ToolKitTests -xml tests/results2.xml
[ $? -eq 0 ] || rc=1
count() { cat tests/results*.xml 2>/dev/null | grep -o '<assembly [^>]*' | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*' | awk '{ s += $1 } END { print s+0 }'; }
passed=$(count passed); failed=$(( $(count failed) + $(count errors) ))
[ "$rc" -ne 0 ] && [ "$failed" -eq 0 ] && failed=1
echo "$passed passed, $failed failed"
exit $rc
