#!/usr/bin/env bash
# Starts the update manager with its stand-ins: builds it if needed, serves the update site
# stand-in (stubs/updates) on 127.0.0.1:8765, puts the host tool's settings file stand-in
# next to UpdateMe.exe and runs it from there with the registry stand-in (stubs/registry).
# Arguments go to the program, e.g. LaunchUpdateManagerFromMenu IsCGD.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
out="$stubs/../src/bin/Debug/net48"
[ -f "$out/UpdateMe.exe" ] || dotnet build "$stubs/../src/UpdateMe.csproj" >&2
python3 -m http.server 8765 --bind 127.0.0.1 --directory "$stubs/updates" >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
cp "$stubs/BSETTINGS.xml" "$out/"
cd "$out"
MONO_IOMAP=all MONO_REGISTRY_PATH="$stubs/registry" mono UpdateMe.exe "$@"
