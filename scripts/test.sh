#!/usr/bin/env bash
# Builds everything and runs all tests against a fresh test database (port in tests/WorkOrder.Tests/App.config).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
"$root/scripts/db.sh" "$root/tests/WorkOrder.Tests/App.config" --fresh
cd "$root"
xvfb-run -a dotnet test tests/WorkOrder.Tests/WorkOrder.Tests.csproj "$@"
