#!/bin/bash
# Builds the launcher, lays it out with the stand-in runtime and checks what the runtime is handed.
dir=$PWD/out
dotnet build src -o "$dir" -v q -nologo && cp -r stubs/runtime "$dir" || exit 1
passed=0 failed=0
check() {
  expected=$1; shift
  got=$(mono "$dir/Launcher.exe" "$@")
  if [ "$got" = "$expected" ]; then passed=$((passed+1)); else failed=$((failed+1)); printf 'FAIL, got:\n%s\n' "$got"; fi
}
handed="DOTNET_ROOT=$dir/runtime
[$dir/app/GPT3D.dll]"
check "$handed"
check "$handed
[c d]
[a\"b]
[]
[C:\\dir\\]
[a\\\"b]
[next]" 'c d' 'a"b' '' 'C:\dir\' 'a\"b' next
echo "$passed passed, $failed failed"
[ $failed = 0 ]
