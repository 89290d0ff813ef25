#!/usr/bin/env bash
# Starts YODA: builds it when needed, starts MariaDB on 127.0.0.1 and creates the database, its user
# and its schema when missing, then runs the program with Mono from the working folder run/
# (gsm.ini, TEMP/ and the document models), under xvfb-run when there is no display.
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
cd "$here"
exe=src/bin/Debug/net48/YODA.exe
if [ ! -f "$exe" ] || [ -n "$(find src -newer "$exe" \( -name '*.cs' -o -name '*.resx' -o -name '*.csproj' \) -print -quit)" ]; then
  DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1 dotnet build src -v q -nologo
fi
scripts/db.sh yoda yoda yoda
mkdir -p run/TEMP run/MODELE
[ -f run/gsm.ini ] || cp gsm.ini run/gsm.ini
# The document models (DOC/ takes its copies at its first use): each one only when missing.
for f in $(cd models && find . -type f); do [ -f "run/$f" ] || cp "models/$f" "run/$f"; done
cd run
export MONO_IOMAP=all LANG=fr_FR.UTF-8 FONTCONFIG_FILE="$here/scripts/fonts.conf"
if [ -n "${DISPLAY:-}" ]; then exec mono "$here/$exe" "$@"; else exec xvfb-run -a mono "$here/$exe" "$@"; fi
