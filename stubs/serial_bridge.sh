#!/usr/bin/env bash
# Stand-in for a serial cable to the reader (stub): links a pty at LINK to the reader stand-in's
# TCP port, so Mono's SerialPort can open LINK. Builds stubs/pty_ioctl.so, the LD_PRELOAD
# library that a Mono program opening the pty needs; `serial_bridge.sh --build` only builds it.
#   bash stubs/serial_bridge.sh [TCP_PORT=49152] [LINK=/dev/ttyUSB9]
# The link is made anew each time a program closes the port.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
[ "$here/pty_ioctl.so" -nt "$here/pty_ioctl.c" ] ||
  gcc -shared -fPIC -o "$here/pty_ioctl.so" "$here/pty_ioctl.c" -ldl
[ "${1:-}" = "--build" ] && exit 0
port=${1:-49152}
link=${2:-/dev/ttyUSB9}
trap 'kill $socat 2>/dev/null; rm -f "$link"; exit 0' TERM INT
while true; do
  socat "pty,link=$link,raw,echo=0,wait-slave" "tcp:127.0.0.1:$port" & socat=$!
  wait $socat || sleep 0.5
done
