#!/usr/bin/env bash
# The one command that builds and runs the tests: xunit.console.x86.exe under the 32-bit Mono.
# Ends with a line "N passed, M failed"; exits non-zero when a test fails or nothing ran.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"
bash scripts/setup.sh
file -L .mono32/usr/bin/mono-sgen | grep -q '32-bit' || { echo "test.sh: .mono32 mono-sgen is not 32-bit" >&2; exit 1; }

dotnet build tests/LteDecoder.Tests.csproj -c Release -nologo -v q
DLL="$ROOT/tests/bin/Release/net48/LteDecoder.Tests.dll"

PKGS="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')"
RUNNER="$(ls "$PKGS"/xunit.runner.console/2.9.3/tools/net4*/xunit.console.x86.exe | sort | tail -1)"

XML="$(mktemp)"; trap 'rm -f "$XML"' EXIT
rc=0
scripts/mono32 "$RUNNER" "$DLL" -noshadow -parallel none -nologo -xml "$XML" || rc=$?

# Counts from the runner's xml (<assembly total passed failed skipped errors>); an unreadable xml
# counts as nothing run, and assembly-level errors (a fixture or runner crash) as failures.
COUNT='
import sys, xml.etree.ElementTree as ET
try:
    asm = ET.parse(sys.argv[1]).getroot().findall("assembly")
except Exception:
    asm = []
n = lambda k: sum(int(a.get(k, 0)) for a in asm)
print(n("passed"), n("failed") + n("errors"))'
read -r passed failed < <(python3 -c "$COUNT" "$XML")
echo "$passed passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
