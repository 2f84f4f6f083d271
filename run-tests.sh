#!/usr/bin/env bash
# Builds every part, starts ContactManager with its testing DLL under Xvfb in a folder of its own,
# waits until the test host listens on port 3893, runs all the tests, then stops what it started.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build

folder=$(mktemp -d)
(cd "$folder" && exec setsid xvfb-run -a mono "$OLDPWD/008_ContactManagerTesting/bin/Debug/net48/ContactManager.exe") &
app=$!
trap 'kill -- -$app 2>/dev/null; rm -rf "$folder"' EXIT

# 0F35 is port 3893 and 0A the LISTEN state in /proc/net/tcp.
for i in $(seq 120); do
    grep -sqE ':0F35 [0-9A-F]+:0000 0A ' /proc/net/tcp /proc/net/tcp6 && break
    kill -0 $app 2>/dev/null || { echo "ContactManager stopped before its test host listened" >&2; exit 1; }
    sleep 1
done

dotnet test --no-build
