#!/usr/bin/env bash
# Builds the example host and runs it under the 32-bit Mono: bash scripts/start.sh example/messages.txt
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
bash "$ROOT/scripts/setup.sh" >/dev/null
dotnet build "$ROOT/example/Example.csproj" -c Release -nologo -v q >/dev/null
exec "$ROOT/scripts/mono32" "$ROOT/example/bin/Release/net48/Example.exe" "$@"
