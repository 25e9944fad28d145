#!/usr/bin/env bash
# Builds the solution and runs the tests inside Xvfb. On a clean Debian machine it first installs
# Mono, libgdiplus and Xvfb. The tests start the PBX stand-in on 127.0.0.2 (UDP 5060, TCP 80), so
# they run as root.
set -euo pipefail
cd "$(dirname "$0")"
missing=()
command -v mono >/dev/null || missing+=(mono-complete)
dpkg -s libgdiplus >/dev/null 2>&1 || missing+=(libgdiplus)
command -v xvfb-run >/dev/null || missing+=(xvfb xauth)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi
dotnet build LanlaTec.slnx -c Release
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/LanlaTec.Tests/bin/Release/net48/LanlaTec.Tests.dll
