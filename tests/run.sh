#!/usr/bin/env bash
# Builds everything and runs every test under Mono, on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build RenvaNo.sln -nologo -v quiet
runner="${NUGET_PACKAGES:-${HOME:-/root}/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" tests/RenvaNo.Tests/bin/Debug/net48/RenvaNo.Tests.dll -noshadow
