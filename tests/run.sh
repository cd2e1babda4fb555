#!/usr/bin/env bash
# Builds JalraDor, puts the PelviLor stand-in beside it and starts it twice from another folder.
root=$(cd "$(dirname "$0")/.." && pwd)
out=$(mktemp -d)
dotnet build "$root/src" -o "$out" -v q || exit 1
cp "$root/stubs/PelviLor.exe" "$out/"
before=$(pgrep -x PelviLor)
pass=0 fail=0
check()
{
    sleep 1
    local n=$(pgrep -x PelviLor | wc -l)
    if [ "$n" -eq 1 ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1: $n PelviLor processes"; fi
}
cd / && "$out/JalraDor"; check "first start"
cd / && "$out/JalraDor"; check "second start"
for pid in $(pgrep -x PelviLor); do
    grep -qx "$pid" <<< "$before" || kill "$pid"
done
rm -rf "$out"
echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
