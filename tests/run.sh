#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono and Xvfb, and prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build tests/RenroZa.Tests/RenroZa.Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# The gateway stand-in's pseudo-terminal needs the modem-line shim (stubs/ptyshim).
shim=$PWD/stubs/ptyshim/ptyshim.so
[ -f "$shim" ] || gcc -shared -fPIC -O2 -o "$shim" stubs/ptyshim/ptyshim.c -ldl || exit 1
result=$(mktemp --suffix .xml)
MONO_IOMAP=all LD_PRELOAD="$shim" xvfb-run -a mono "$runner" tests/RenroZa.Tests/bin/Debug/net48/RenroZa.Tests.dll -noshadow -xml "$result"
code=$?
python3 - "$result" <<'PY' || code=1
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
passed, failed = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", "0"))
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or passed == 0 else 0)
PY
exit $code
