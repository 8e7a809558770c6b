#!/bin/bash
# Builds everything and runs all tests: installs what is missing (Mono, Xvfb, PostgreSQL, fonts),
# starts the throwaway PostgreSQL cluster, then runs the xunit tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
need=""
command -v mono >/dev/null || need="$need mono-complete"
# The date boxes ask for Arial Narrow, which fontconfig maps to Liberation Sans Narrow.
ls /usr/share/fonts/truetype/liberation/LiberationSansNarrow-Regular.ttf >/dev/null 2>&1 || need="$need fonts-liberation"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1 || need="$need postgresql"
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
bash scripts/pg.sh
export MONO_IOMAP=all
dotnet build BelviFen.sln -v q -nologo
xvfb-run -a dotnet test tests/BelviFen.Tests/BelviFen.Tests.csproj --no-build -v q -nologo --blame-hang --blame-hang-timeout 5m "$@"
