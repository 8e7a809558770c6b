#!/bin/bash
# Starts the main program (BelviFen.exe): starts PostgreSQL (scripts/pg.sh), builds BelviFen
# and runs it under Mono, inside Xvfb when no display is set. An empty database gets its schema
# and seed rows on the first start.
set -e
cd "$(dirname "$0")/.."
need=""
command -v mono >/dev/null || need="$need mono-complete"
# The date boxes ask for Arial Narrow, which fontconfig maps to Liberation Sans Narrow.
ls /usr/share/fonts/truetype/liberation/LiberationSansNarrow-Regular.ttf >/dev/null 2>&1 || need="$need fonts-liberation"
[ -z "$DISPLAY" ] && ! command -v xvfb-run >/dev/null && need="$need xvfb xauth"
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
bash scripts/pg.sh
dotnet build BelviFen/BelviFen.csproj -v q -nologo
export MONO_IOMAP=all
cd BelviFen/bin/Debug
if [ -n "$DISPLAY" ]; then
  exec mono BelviFen.exe "$@"
else
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono BelviFen.exe "$@"
fi
