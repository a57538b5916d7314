#!/usr/bin/env bash
# Builds everything (program, native core, stand-ins, tests) and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/PeldeTor.Tests/PeldeTor.Tests.csproj
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
# A home of its own keeps the tests off the user's Mono registry (~/.mono/registry).
export MONO_IOMAP=all HOME="$(mktemp -d)" FONTCONFIG_FILE="$PWD/bin/fonts/fonts.conf"
: > bin/test-output.txt
# Each test in a process of its own: every main form leaves timers, ports and static events behind.
# No shadow copies: Mono looks for the native libraries (libvaltaLinCppDLL.so) beside the assemblies.
for file in tests/PeldeTor.Tests/*Tests.cs; do
  for method in $(grep -A1 '\[Fact\]' "$file" | sed -n 's/.*public void \([A-Za-z0-9_]*\)(.*/\1/p'); do
    test=PeldeTor.Tests.$(basename "$file" .cs).$method
    xvfb-run -a -s "-screen 0 1920x1080x24" env LD_PRELOAD="$PWD/bin/libptyioctl.so" timeout 600 \
      mono "${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" bin/PeldeTor.Tests.dll \
      -parallel none -noshadow -noappdomain -method "$test" > bin/test-one.txt 2>&1 || true
    # -a: the copy that RESET REGISTRY restarts can write on after the next test empties the file,
    # leaving NUL bytes before that test's lines.
    grep -aE '\[FAIL\]|^      |Total:' bin/test-one.txt | grep -v '^      *at ' || true
    grep -ah 'Total: .*Skipped' bin/test-one.txt >> bin/test-output.txt || {
      echo "   $test  Total: 1, Errors: 1, Failed: 0, Skipped: 0 (the runner gave no totals)" | tee -a bin/test-output.txt
      # What the runner wrote last tells why it ended without totals.
      tail -n 20 bin/test-one.txt | tr -d '\0'; }
  done
done
# The runner's totals as the plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' bin/test-output.txt |
  awk '{ t += $1; e += $2; f += $3; s += $4 } END { printf "%d passed, %d failed, %d skipped\n", t - f - s - e, f + e, s; exit (f + e > 0) }'
