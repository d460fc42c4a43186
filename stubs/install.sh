#!/usr/bin/env bash
# Installs what the build, the tests and the stand-ins need on a clean machine that has only the .NET SDK.
set -euo pipefail
cd "$(dirname "$0")/.."

# npm: the app's build fetches the jquery package for its assets.
if ! command -v npm >/dev/null; then
    apt-get update && apt-get install -y npm
fi
