#!/usr/bin/env bash
# Installs what the build, the tests and the stand-ins need on a clean machine that has only the .NET SDK.
set -euo pipefail
cd "$(dirname "$0")/.."
