#!/bin/bash
# Builds the launcher and runs it under mono, one case a job, each in a fresh folder and TMPDIR.
cd "$(dirname "$0")/.." && dotnet build src -v q -nologo >/dev/null || exit 1
exe=$PWD/src/bin/Debug/net48/DOSBOXBATLauncher.exe
export MONO_IOMAP=all
pass=0 fail=0
check() { if "$@"; then pass=$((pass+1)); echo "ok $name"; else fail=$((fail+1)); echo "FAIL $name"; fi; }
fresh() { d=$(mktemp -d) && export TMPDIR=$(mktemp -d) && cd "$d"; }
launch() { timeout 20 mono "$exe"; }

name=launch; fresh
printf '#!/bin/sh\nsleep 1\ntouch marker\n' > KQ6VID.bat && chmod +x KQ6VID.bat
launch; check test -f marker

name=missing; fresh
check timeout 60 xvfb-run -a sh -c "mono '$exe' & xdotool search --sync --onlyvisible --name OK >/dev/null && xdotool key Return && wait \$!"

name=failed-start; fresh
echo 'echo no' > KQ6VID.bat
launch; launch; check test "$(grep -c '^Error: ' "$TMPDIR/KQ6VID_ERR.LOG")" = 2

echo "$pass passed, $fail failed"
[ $fail = 0 ]
