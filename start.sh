#!/usr/bin/env bash
# Starts NewPassive on the current display with the reader stand-in on 127.0.0.1:49152 and the
# serial bridge at /dev/ttyUSB9; both stop when the program closes.
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build 001_NewPassive/NewPassive.csproj -c Release -nologo -v q
bash stubs/serial_bridge.sh --build
# The program's IP setting points at the stand-in on this machine.
sed -i 's/key="IP" value="[^"]*"/key="IP" value="127.0.0.1"/' 001_NewPassive/bin/Release/net48/NewPassive.exe.config
python3 stubs/uhf_reader.py --port 49152 & reader=$!
bash stubs/serial_bridge.sh 49152 /dev/ttyUSB9 & bridge=$!
trap 'kill $bridge $reader 2>/dev/null' EXIT
sleep 1
LD_PRELOAD="$PWD/stubs/pty_ioctl.so" mono 001_NewPassive/bin/Release/net48/NewPassive.exe
