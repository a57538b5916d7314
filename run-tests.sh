#!/usr/bin/env bash
# Builds everything (program, native core, stand-ins, tests) and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/PeldeTor.Tests/PeldeTor.Tests.csproj
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
# A home of its own keeps the tests off the user's Mono registry (~/.mono/registry).
export MONO_IOMAP=all HOME="$(mktemp -d)" FONTCONFIG_FILE="$PWD/bin/fonts/fonts.conf"
rc=0
# No shadow copies: Mono looks for the native libraries (libvaltaLinCppDLL.so) beside the loaded assemblies.
xvfb-run -a -s "-screen 0 1920x1080x24" env LD_PRELOAD="$PWD/bin/libptyioctl.so" mono "${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" bin/PeldeTor.Tests.dll -parallel none -noshadow | tee bin/test-output.txt || rc=$?
# The runner's totals as the plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' bin/test-output.txt |
  awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $3 - $4 - $2, $3 + $2, $4 }'
exit $rc
