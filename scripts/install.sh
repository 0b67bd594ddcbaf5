#!/usr/bin/env bash
# Installs from Debian's packages what the program and its tests need and the machine lacks.
set -euo pipefail
need=()
command -v mono > /dev/null || need+=(mono-complete)
command -v xvfb-run > /dev/null || need+=(xvfb)
command -v xauth > /dev/null || need+=(xauth)
command -v psql > /dev/null || need+=(postgresql-client)
command -v cc > /dev/null || need+=(gcc)
ls /usr/lib/postgresql/*/bin/initdb > /dev/null 2>&1 || need+=(postgresql)
# the screens' Chinese labels
fc-list :lang=zh 2> /dev/null | grep -q . || need+=(fonts-wqy-microhei)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" > /dev/null
fi
