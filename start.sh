#!/bin/bash
# Starts the program against the device stand-in: builds both, starts socat and the stand-in
# (stubs/device.sh [DATA-FILE]), prints the port name to type in Interface > Config, runs the
# program under Mono, and stops the stand-in when the program exits.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
dotnet build -nologo -v q stubs/ThsDevice/ThsDevice.csproj
dotnet build -nologo -v q src/UI01.csproj
coproc DEVICE { stubs/device.sh "$@"; }
read -r port <&"${DEVICE[0]}"
echo "Device stand-in on $port: open Interface > Config, type $port as the port, and connect."
LD_PRELOAD="$PWD/stubs/modemlines.so" MONO_IOMAP=all mono src/bin/Debug/net48/UI01.exe || true
eval "exec ${DEVICE[1]}>&-"
wait
