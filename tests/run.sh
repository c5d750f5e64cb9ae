#!/usr/bin/env bash
# Builds and runs FFWebService.exe under Mono as a user would: one check a job.
set -u
cd "$(dirname "$0")/.."
dotnet build src/FFWebService.csproj -nologo -v:q || exit 1
out=src/bin/Debug/net48
tmp=$(mktemp -d)
printf '<result unit="T1">PASS</result>' > "$tmp/good.xml"
passed=0; failed=0

check() # name, glob pattern, what was printed or written
{
    if [[ "$3" == $2 ]]; then passed=$((passed + 1)); else failed=$((failed + 1)); printf 'FAIL %s:\n%s\n' "$1" "$3"; fi
}
ff() { mono "$out/FFWebService.exe" "$@" 2>&1; }

check "unknown command" "Incorrect Function Parameter" "$(ff FOO)"

check "GETUNITINFO" $'9999\n*\nT1: Not ready for Validation in FlexFlow' "$(ff GETUNITINFO T1 FT1 op 1)"
check "SAVERESULT" "$tmp/good.xml Upload Unsuccessful" "$(ff SAVERESULT "$tmp/good.xml" FT1)"

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
