#!/bin/bash
# Starts the device stand-in (ThsDevice, see ThsDevice/Program.cs) on a socat pseudo-terminal
# pair and prints the port name to type into the program; stops both at end of input (Enter,
# Ctrl-D) or when killed.
#   stubs/device.sh [DATA-FILE] [DUMP-FILE]
# DATA-FILE defaults to stubs/device.txt. Build the stand-in first (the README's build command).
here="$(cd "$(dirname "$0")" && pwd)"
data="${1:-$here/device.txt}"
dump="$2"
exe="$here/ThsDevice/bin/Debug/net48/ThsDevice.exe"
dir="$(mktemp -d)"
socat pty,raw,echo=0,link="$dir/device" pty,raw,echo=0,link="$dir/port" 2>"$dir/socat.log" &
socat_pid=$!
for _ in $(seq 50); do [ -e "$dir/port" ] && [ -e "$dir/device" ] && break; sleep 0.1; done
LD_PRELOAD="$here/modemlines.so" mono "$exe" "$(readlink -f "$dir/device")" "$data" $dump &
device_pid=$!
trap 'kill $device_pid $socat_pid 2>/dev/null; rm -rf "$dir"' EXIT
trap 'exit 0' INT TERM
readlink -f "$dir/port"
read -r _
