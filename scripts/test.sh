#!/usr/bin/env bash
# Builds everything and runs all tests against a fresh test database (port in tests/WorkOrder.Tests/App.config;
# DB_PORT overrides it, so that two checkouts can test at once).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
"$root/scripts/db.sh" tests/WorkOrder.Tests/App.config --fresh
dotnet build tests/WorkOrder.Tests/WorkOrder.Tests.csproj -nologo -v q
if [ -n "${DB_PORT:-}" ]; then
	sed -i "s/Port=[0-9]*/Port=$DB_PORT/" tests/WorkOrder.Tests/bin/Debug/net48/WorkOrder.Tests.dll.config
fi
# Mono's file dialog remembers its last folder in ~/.mono/mwf_config; once a run leaves it as "/tmp\", the next
# run's dialogs refuse the paths the tests type. Each run starts without that memory.
rm -f "$HOME/.mono/mwf_config"
# A test that hangs (a window no step answers) ends the run after 5 minutes and is named, instead of holding CI.
xvfb-run -a dotnet test tests/WorkOrder.Tests/WorkOrder.Tests.csproj --no-build --blame-hang-timeout 5m --blame-hang-dump-type none "$@"
