#!/bin/bash
# Runs the built TasksRunner.exe as a user would; run under xvfb-run -a.
d=$(mktemp -d); cp -r "$(dirname "$0")/../src/bin/Debug/net48" "$d/app"
export XDG_CONFIG_HOME=$d/cfg; mkdir -p "$XDG_CONFIG_HOME/TasksRunner"
printf '[Action]\necho=/bin/echo\nsh=/bin/sh\n' > "$XDG_CONFIG_HOME/TasksRunner/Config.ini"
pass=0 fail=0
t() { # name, expected code, expected output, args...
  local n=$1 code=$2 want=$3; shift 3
  out=$(mono "$d/app/TasksRunner.exe" "$@"); rc=$?
  if [ $rc = $code ] && [ "$out" = "$want" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $n: $rc '$out'"; fi
}
t echo 0 "two words" echo "two words"
t failing-program 7 "" sh '-c "exit 7"'
t one-argument $((5002 % 256)) "" echo
t unknown-action $((5016 % 256)) "" nope x
rm -r "$XDG_CONFIG_HOME/TasksRunner"; printf '[Action]\nown=/bin/echo\n' > "$d/app/Config.ini"
t program-folder-config 0 "hi" own hi
touch -d 2090-01-01 "$d/app/TasksRunner.exe"
t published-2090 $((5019 % 256)) "" own hi
rm -rf "$d"
echo "$pass passed, $fail failed"; [ $fail = 0 ]
