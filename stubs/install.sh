#!/usr/bin/env bash
# Installs what the build, the tests and the stand-ins need on a clean machine that has only the .NET SDK.
set -euo pipefail
cd "$(dirname "$0")/.."

# The FTP stand-in (stubs/start-servers.sh and the tests run it with /usr/bin/python3).
if ! /usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq python3-pyftpdlib >/dev/null
fi

# npm: the app's build fetches the jquery package for its assets.
if ! command -v npm >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq npm >/dev/null
fi
