#!/bin/bash
# Starts the program with its stand-ins: the gateway (a Modbus RTU slave on a pseudo-terminal
# linked at $RENROZA_GATEWAY_PORT, default /dev/ttyUSB0), the pty modem-line shim and the simulated
# Bluetooth sensors. Run from the repo root: bash stubs/start.sh
cd "$(dirname "$0")/.." || exit 1
shim=$PWD/stubs/ptyshim/ptyshim.so
[ -f "$shim" ] || gcc -shared -fPIC -O2 -o "$shim" stubs/ptyshim/ptyshim.c -ldl || exit 1
port=${RENROZA_GATEWAY_PORT:-/dev/ttyUSB0}
if [ "$RENROZA_NO_GATEWAY" != 1 ]; then
  python3 stubs/gateway/gateway.py "${RENROZA_GATEWAY_CONF:-stubs/gateway/gateway.conf}" "$port" &
  gw=$!
  trap 'kill $gw 2>/dev/null' EXIT
  for i in $(seq 50); do [ -L "$port" ] && break; sleep 0.1; done
fi
export RENROZA_BLE_SIM=${RENROZA_BLE_SIM:-$PWD/stubs/ble-sensors.conf} MONO_IOMAP=all
run=(env LD_PRELOAD="$shim" mono src/RenroZa/bin/Debug/net48/RenroZa.exe "$@")
if [ -z "$DISPLAY" ]; then xvfb-run -a -s "-screen 0 1920x1080x24" "${run[@]}"; else "${run[@]}"; fi
