#!/usr/bin/env bash
# The start command: builds, brings up PostgreSQL and the integration platform stand-in, then
# runs the DCI host, which starts the task (ERP GUI, MES GUI, SCADA UI) until Ctrl+C.
# Headless by default (xvfb-run); with a display of your own, set IIOT_DISPLAY=1.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
. scripts/prepare.sh
platform=$(bash scripts/start-platform.sh "${TMPDIR:-/tmp}/iiot-platform.log")
trap 'kill $platform 2> /dev/null' EXIT
cd stubs/DCIHost/bin/Debug/net48
if [ -n "${IIOT_DISPLAY:-}" ]; then env "$mono_env" mono DCIHost.exe; else xvfb-run -a env "$mono_env" mono DCIHost.exe; fi
