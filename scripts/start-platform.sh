#!/usr/bin/env bash
# Starts the integration platform stand-in on 127.0.0.1:8701 in the background, its output in the
# file given as $1; prints its process id once it listens.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
log=$1
(cd "$top/stubs/IntegrationPlatform/bin/Debug/net48" && exec mono IntegrationPlatform.exe) > "$log" 2>&1 &
pid=$!
for _ in $(seq 1 100); do
    grep -q "listening" "$log" && { echo "$pid"; exit 0; }
    kill -0 "$pid" 2> /dev/null || break
    sleep 0.2
done
cat "$log" >&2
exit 1
