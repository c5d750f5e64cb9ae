#!/usr/bin/env bash
# Builds, starts the FFTesterWS stand-in on loopback, and runs FFWebService.exe under Mono as a user would: one check a job.
set -u
cd "$(dirname "$0")/.."
dotnet build src/FFWebService.csproj -nologo -v:q && dotnet build stubs/FFTesterWS/FFTesterWS.csproj -nologo -v:q || exit 1
out=src/bin/Debug/net48
tmp=$(mktemp -d)
printf 'T1|FT1\nT2|FT2\n' > "$tmp/units.txt"
printf '<result unit="T1">PASS</result>' > "$tmp/good.xml"
printf '<result>' > "$tmp/bad.xml"
passed=0; failed=0

check() # name, glob pattern, what was printed or written
{
    if [[ "$3" == $2 ]]; then passed=$((passed + 1)); else failed=$((failed + 1)); printf 'FAIL %s:\n%s\n' "$1" "$3"; fi
}
ff() { mono "$out/FFWebService.exe" "$@" 2>&1; }

mono stubs/FFTesterWS/bin/Debug/net48/FFTesterWS.exe "$tmp/units.txt" > "$tmp/ws.log" 2>&1 & ws=$!
trap 'kill $ws 2>/dev/null' EXIT
for i in $(seq 50); do grep -q listening "$tmp/ws.log" && break; sleep 0.2; done

check "GETUNITINFO ready unit" $'0\nT1 is ready for test at FT1' "$(ff GETUNITINFO T1 FT1 op 1)"
check "GETUNITINFO unit at another station" $'2\n*FT2*\nT2: Not ready for Validation in FlexFlow' "$(ff GETUNITINFO T2 FT1 op 1)"
rm -f "$out"/GetUnitInfo/T1_*.txt
ff GETUNITINFO T1 FT1 op 0
check "GETUNITINFO to a file" $'GetUnitInfo/T1_[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9].txt:0\r\nT1 is ready*' "$(cd "$out" && grep -H -z '' GetUnitInfo/T1_*.txt | tr -d '\0')"
check "SAVERESULT well-formed" $'SaveResult response = 0|FT1\n<result unit="T1">PASS</result>' "$(ff SAVERESULT "$tmp/good.xml" FT1)|$(cat "$tmp/results.txt")"
check "SAVERESULT malformed" $'SaveResult response = [1-9]*\nXML, Save Results File Not properly Processed*' "$(ff SAVERESULT "$tmp/bad.xml" FT1)"
check "unknown command" "Incorrect Function Parameter" "$(ff FOO)"

kill $ws; wait $ws 2>/dev/null
check "GETUNITINFO, service down" $'9999\n*\nT1: Not ready for Validation in FlexFlow' "$(ff GETUNITINFO T1 FT1 op 1)"
check "SAVERESULT, service down" "$tmp/good.xml Upload Unsuccessful"$'\nXML, Save Results File Not properly Processed*' "$(ff SAVERESULT "$tmp/good.xml" FT1)"

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
