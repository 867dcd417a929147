#!/usr/bin/env bash
# Starts the program: MariaDB first (when it is not running), then the built exe under Mono.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
"$root/scripts/db.sh"
cd "$root"
dotnet build src/WorkOrder.csproj -nologo -v q
cd src/bin/Debug/net48
MONO_IOMAP=all exec mono WorkOrder.exe "$@"
