#!/usr/bin/env bash
# Builds the program, runs it in a temporary export folder as a user would and checks both jobs.
set -u
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root" -nologo -v q || exit 1
dir=$(mktemp -d); trap 'rm -rf "$dir"' EXIT
printf '{"bones":[1],"skeleton":{"spine":"3.3.07","images":"./image/"},"slots":[]}\n' > "$dir/hero.json"
printf 'hero.png\n' > "$dir/hero_tex.atlas"
(cd "$dir" && "$root/bin/Debug/net10.0/spineheal")
passed=0 failed=0
check() { if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "failed: $*"; fi; }
check cmp -s "$dir/hero.json" <(printf '{"bones":[1],"slots":[]}\n')
check test "$(ls "$dir" | grep atlas)" = hero.atlas
# Without an atlas file it stops before the json is rewritten.
rm "$dir/hero.atlas"; printf ',"skeleton":{"spine":"3.3.07","images":"./image/"}' > "$dir/hero.json"
(cd "$dir" && "$root/bin/Debug/net10.0/spineheal") 2>/dev/null
check grep -q skeleton "$dir/hero.json"
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
