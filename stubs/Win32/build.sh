#!/usr/bin/env bash
# Builds libwin32stub.so, the native stand-in for user32/winmm/shell32 (mapped by SolveNor.dll.config).
cd "$(dirname "$0")"
[ libwin32stub.so -nt win32stub.c ] && exit 0
command -v gcc >/dev/null || { echo "gcc is needed to build stubs/Win32"; exit 1; }
gcc -shared -fPIC -O2 -Wall -Wno-unused-parameter -o libwin32stub.so win32stub.c
