#!/usr/bin/env bash
# start.sh addin [file.pptx]  - starts the PowerPoint add-in in its host
# start.sh toolkit            - starts the base-station and keypad configuration tool
set -u
cd "$(dirname "$0")"
what=${1:-}; shift || true
case "$what" in
  addin) EXTRA_PACKAGES="libreoffice-calc" ;;
  toolkit) EXTRA_PACKAGES="" ;;
  *) echo "usage: start.sh addin [file.pptx] | start.sh toolkit"; exit 2 ;;
esac
. ./scripts/setup.sh || exit 1
export MONO_IOMAP=all
run() { if [ -n "${DISPLAY:-}" ]; then mono "$@"; else xvfb-run -a mono "$@"; fi; }
case "$what" in
  addin)
    dotnet build stubs/PowerPointHost/PowerPointHost.csproj -nologo -v q || exit 1
    run stubs/PowerPointHost/bin/Debug/PowerPointHost.exe "$@" ;;
  toolkit)
    dotnet build 002_ToolKit/ToolKit.csproj -nologo -v q || exit 1
    run 002_ToolKit/bin/Debug/ToolKit.exe "$@" ;;
esac
