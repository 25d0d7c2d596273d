#!/usr/bin/env bash
# Builds and starts the example under Mono, with the user32 stand-in (stubs/user32.c), inside
# xvfb-run where there is no display. Run ./test.sh once first on a new machine (it installs Mono).
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/libuser32.so stubs/user32.c
dotnet build examples/Example/Example.csproj -c Release -nologo -v q
run=(mono examples/Example/bin/Release/net48/Example.exe)
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a "${run[@]}")
LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" MONO_IOMAP=all "${run[@]}"
