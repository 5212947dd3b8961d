#!/usr/bin/env bash
# Builds the program and starts it with Mono. Where there is no display: xvfb-run -a ./run.sh
set -u
cd "$(dirname "$0")"
dotnet build src/ElteZo.csproj -nologo -v quiet || exit 1
exec mono src/bin/Debug/net48/ElteZo.exe "$@"
