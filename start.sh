#!/usr/bin/env bash
# Starts the program under Mono: builds it if needed, starts the stand-in server (stubs/server) in the
# background, points the program's provisioning (app setting ProvisionBaseUrl) at it, starts Xvfb when
# there is no $DISPLAY, and runs MELTETIX.exe with MONO_IOMAP=all and the pty shim (stubs/Vendor/pty, built here)
# preloaded. Arguments are handed to the program (e.g. --log writes the program's log under ~/ModooPos/log). Xvfb,
# the stand-in and the com0com stand-in's port pairs stay up until the program ends, also when it restarts itself
# (log out, restore).
#
#   STANDIN_ACCOUNT  account(s) the stand-in accepts, ID:PASSWORD[,ID:PASSWORD]  (default shop1:pass1)
#   STANDIN_PORT     stand-in HTTP port (default 18080); STANDIN_ORDER_PORT order-server port (default 9000,
#                    the program's own order_server_port)
#   COM0COM_DIR, VSPC_DIR  where the com0com and FabulaTech stand-ins put their port ends (README: Devices)
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
CONFIGURATION=${CONFIGURATION:-Release}
APP_DIR=$ROOT/001_MELTETIX/bin/$CONFIGURATION/net48
SERVER_EXE=$ROOT/stubs/server/bin/$CONFIGURATION/net48/StandInServer.exe
SETUPC=$APP_DIR/com0com/setupc.exe
export STANDIN_ACCOUNT=${STANDIN_ACCOUNT:-shop1:pass1}
export STANDIN_PORT=${STANDIN_PORT:-18080}
export STANDIN_ORDER_PORT=${STANDIN_ORDER_PORT:-9000}
NOTIFY_PORT=${NOTIFY_PORT:-9090}

for tool in mono dotnet; do
    command -v "$tool" >/dev/null || { echo "start.sh: $tool is missing (see README: Install)" >&2; exit 1; }
done

if [ ! -f "$APP_DIR/MELTETIX.exe" ] || [ ! -f "$SERVER_EXE" ] || [ ! -f "$SETUPC" ]; then
    dotnet build "$ROOT/MELTETIX.sln" -c "$CONFIGURATION"
fi

PIDS=()
cleanup()
{
    for pid in "${PIDS[@]:-}"; do [ -n "$pid" ] && kill "$pid" 2>/dev/null || true; done
    [ -f "$SETUPC" ] && mono "$SETUPC" disable all || true
}
trap cleanup EXIT

# the pty shim (stubs/Vendor/pty): Mono opens the ptys of the capture ports as serial ports only with it preloaded
SHIM=$APP_DIR/ptyshim.so
if [ ! -f "$SHIM" ] || [ "$ROOT/stubs/Vendor/pty/ptyshim.c" -nt "$SHIM" ]; then
    gcc -shared -fPIC -o "$SHIM" "$ROOT/stubs/Vendor/pty/ptyshim.c" -ldl \
        || { echo "start.sh: gcc could not build the pty shim (see README: Install)" >&2; exit 1; }
fi
# the com0com stand-in's installed port pairs come up with the program, as the driver's do at boot
mono "$SETUPC" enable all || echo "start.sh: a com0com port pair did not come up (socat missing?)" >&2

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# stand-in server (left alone when one already answers on the port)
if ! listening "$STANDIN_PORT"; then
    mono "$SERVER_EXE" --port "$STANDIN_PORT" --order-port "$STANDIN_ORDER_PORT" --notify-port "$NOTIFY_PORT" &
    PIDS+=($!)
    for _ in $(seq 1 50); do listening "$STANDIN_PORT" && break; sleep 0.2; done
    listening "$STANDIN_PORT" || { echo "start.sh: the stand-in server did not start" >&2; exit 1; }
fi

# provisioning from the stand-in: appSettings/ProvisionBaseUrl in the program's config file
CONFIG=$APP_DIR/MELTETIX.exe.config
BASE_URL="http://127.0.0.1:$STANDIN_PORT/"
if grep -q 'key="ProvisionBaseUrl"' "$CONFIG"; then
    sed -i "s#<add key=\"ProvisionBaseUrl\" value=\"[^\"]*\"#<add key=\"ProvisionBaseUrl\" value=\"$BASE_URL\"#" "$CONFIG"
elif grep -q '<appSettings>' "$CONFIG"; then
    sed -i "s#<appSettings>#<appSettings>\n        <add key=\"ProvisionBaseUrl\" value=\"$BASE_URL\" />#" "$CONFIG"
else
    sed -i "s#</configSections>#</configSections>\n    <appSettings>\n        <add key=\"ProvisionBaseUrl\" value=\"$BASE_URL\" />\n    </appSettings>#" "$CONFIG"
fi

# a screen
if [ -z "${DISPLAY:-}" ]; then
    command -v Xvfb >/dev/null || { echo "start.sh: no DISPLAY and no Xvfb (apt-get install -y xvfb)" >&2; exit 1; }
    DISPLAY_NUMBER=${XVFB_DISPLAY:-99}
    while [ -e "/tmp/.X$DISPLAY_NUMBER-lock" ]; do DISPLAY_NUMBER=$((DISPLAY_NUMBER + 1)); done
    Xvfb ":$DISPLAY_NUMBER" -screen 0 1280x1024x24 -nolisten tcp &
    PIDS+=($!)
    export DISPLAY=":$DISPLAY_NUMBER"
    for _ in $(seq 1 50); do [ -e "/tmp/.X11-unix/X$DISPLAY_NUMBER" ] && break; sleep 0.1; done
    echo "start.sh: Xvfb on DISPLAY=$DISPLAY (screenshot: DISPLAY=$DISPLAY import -window root shot.png)"
fi

cd "$APP_DIR"
# The program restarts itself (Program.restartApplication after a restore, a log out ...): Application.Restart
# starts a new "mono MELTETIX.exe" with the same arguments and environment, and the first one exits. The screen and
# the stand-in server stay up while a copy started from here (marked by MELTETIX_START_SH) still runs; the port
# pairs' socat, started by the program, carries the mark too.
status=0
MELTETIX_START_SH=$$ MONO_IOMAP=all LD_PRELOAD="$SHIM${LD_PRELOAD:+:$LD_PRELOAD}" mono MELTETIX.exe "$@" || status=$?
running() { for env in $(grep -lsxz "MELTETIX_START_SH=$$" /proc/[0-9]*/environ); do grep -qsz MELTETIX.exe "${env%/environ}/cmdline" && return 0; done; return 1; }
while running; do sleep 1; done
exit $status
