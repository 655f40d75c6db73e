#!/usr/bin/env bash
# Builds the program and starts it, with an optional argument; under Xvfb when there is no display.
set -euo pipefail
# A file named relative to the caller's folder keeps naming it after the cd below.
if [ $# -gt 0 ] && [ -e "$1" ]; then set -- "$(realpath "$1")" "${@:2}"; fi
cd "$(dirname "$0")"
dotnet build zenletix.csproj -c Release -nologo -v quiet
exe=bin/Release/net48/zenletix.exe
if [ ! -f "$exe" ]; then
    echo "The start (zenletix/Launcher.cs) is not in the build yet: see README.md, 'Left out of the build'." >&2
    exit 1
fi
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$exe" "$@"
fi
exec xvfb-run -a mono "$exe" "$@"
