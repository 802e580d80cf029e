#!/usr/bin/env bash
# Builds the program, its tests and the MMS platform stand-in, starts the stand-in on
# 127.0.0.1:5080, runs the tests under Xvfb and stops the stand-in again.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/MmsPlatform
dotnet build tests
dotnet stubs/MmsPlatform/bin/Debug/net10.0/MmsPlatform.dll > stubs/MmsPlatform/bin/platform.log 2>&1 &
platform=$!
trap 'kill $platform' EXIT
for i in $(seq 60); do
  (echo > /dev/tcp/127.0.0.1/5080) 2>/dev/null && break
  sleep 1
done
# FormMain builds its paths with backslashes; MONO_IOMAP=all maps them.
MONO_IOMAP=all xvfb-run -a dotnet test tests --no-build
