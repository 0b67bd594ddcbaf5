#!/usr/bin/env bash
# The test command: installs what is missing, builds, starts PostgreSQL and the integration
# platform stand-in, and runs every test under a virtual X display.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
. scripts/prepare.sh
export PLATFORM_LOG=$(mktemp)
platform=$(bash scripts/start-platform.sh "$PLATFORM_LOG")
trap 'kill $platform 2> /dev/null' EXIT
xunit=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
xvfb-run -a env "$mono_env" mono "$xunit" tests/bin/Debug/net48/Tests.dll -parallel none
