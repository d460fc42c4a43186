#!/usr/bin/env bash
# Starts the stand-in servers for a person, until Ctrl-C (or a kill of this script):
#   stubs/Servers (account service, content API, update server) on http://127.0.0.1:${PORT:-5080}
#   pyftpdlib, standing in for the FTP server, on 127.0.0.1:21 (root needed for port 21)
# Both work in $RUN (default: ixtalor-servers in the temp folder): it is the FTP root, and its
# home/ixtalor/public_html is the web root, so what FTPService uploads to
# /home/ixtalor/public_html/guidelines_app is served at /guidelines_app/.
set -euo pipefail
cd "$(dirname "$0")/.."
RUN="${RUN:-${TMPDIR:-/tmp}/ixtalor-servers}"
WEB="$RUN/home/ixtalor/public_html"
mkdir -p "$WEB/guidelines_app"
dotnet build stubs/Servers/Servers.csproj -v q -nologo
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -w -u YOUR_FTP_USER -P YOUR_FTP_PASSWORD -d "$RUN" &
dotnet stubs/Servers/bin/Debug/net10.0/Servers.dll --urls "http://127.0.0.1:${PORT:-5080}" --webroot "$WEB" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT INT TERM
wait
