#!/usr/bin/env bash
# Builds the library, the DevExpress stand-in, the example and the tests, then runs the tests under Mono on an
# X display of their own. Installs what the machine lacks from Debian's packages first.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! dpkg -s mono-complete libgdiplus xvfb >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete libgdiplus xvfb >/dev/null
fi
dotnet build example -c Release
dotnet build tests -c Release
display=90
while [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
Xvfb ":$display" -screen 0 1280x1024x24 >/dev/null 2>&1 &
xvfb_pid=$!
trap 'kill "$xvfb_pid"' EXIT
for _ in $(seq 50); do [ -e "/tmp/.X11-unix/X$display" ] && break; sleep 0.1; done
DISPLAY=":$display" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/Gartetix.DradaVo.LicenceUi.Tests.dll -parallel none -maxthreads 1
