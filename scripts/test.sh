#!/usr/bin/env bash
# Builds the program and its tests and runs them against MariaDB on 127.0.0.1 (started by db.sh).
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
cd "$here"
scripts/db.sh "${YODA_TEST_DB:-yoda_test}" >/dev/null
export MONO_IOMAP=all LANG=fr_FR.UTF-8 FONTCONFIG_FILE="$here/scripts/fonts.conf" DOTNET_CLI_UI_LANGUAGE=en DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
xvfb-run -a dotnet test tests/YODA.Tests "$@"
