#!/usr/bin/env bash
# Stand-in harness, not part of the program: builds the pty preload library, makes a
# pseudo-terminal pair with socat, starts the module stand-in (module.py) on one end, and runs the
# given command with the program's end in L101_PORT (and the preload library in LD_PRELOAD).
# Stops what it started and exits with the command's status.
#   usage: stubs/with-module.sh COMMAND [ARGS...]
set -u
here=$(cd "$(dirname "$0")" && pwd)
dir=$(mktemp -d /tmp/l101.XXXXXX)
socat_pid= module_pid=
cleanup() { kill $module_pid $socat_pid 2>/dev/null; rm -rf "$dir"; }
trap cleanup EXIT
trap 'exit 130' INT TERM
gcc -shared -fPIC -O2 -o "$dir/ptyfix.so" "$here/ptyfix.c" -ldl || exit 1
socat pty,raw,echo=0,link="$dir/module" pty,raw,echo=0,link="$dir/ttyL101" & socat_pid=$!
for _ in $(seq 50); do [ -e "$dir/module" ] && [ -e "$dir/ttyL101" ] && break; sleep 0.1; done
python3 "$here/module.py" "$dir/module" & module_pid=$!
echo "Module stand-in on port: $dir/ttyL101"
L101_PORT="$dir/ttyL101" LD_PRELOAD="$dir/ptyfix.so" "$@"
