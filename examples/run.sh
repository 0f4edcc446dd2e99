#!/usr/bin/env bash
# Builds and starts the example designer host, with its own database of sample security rows.
set -euo pipefail
cd "$(dirname "$0")/.."
bash setup.sh ixtelix_exemplo examples/seguranca.sql
dotnet build examples/Host/Host.csproj -v q -nologo
if [ -n "${DISPLAY:-}" ]; then exec mono examples/Host/bin/Host.exe; else exec xvfb-run -a -s "-screen 0 1280x800x24" mono examples/Host/bin/Host.exe; fi
