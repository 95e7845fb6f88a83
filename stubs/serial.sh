#!/bin/sh
# Serial plumbing for the device stand-in (stubs/device/device.py stands for the EP3/EP4 and the
# rig's slaves) and Mono's SerialPort on Linux:
#
#   stubs/serial.sh run CMD...          build the shim, then run CMD with LD_PRELOAD=ptyshim.so and,
#                                       when allowed (root), in a private mount namespace (unshare)
#                                       so that "list" below can show the port as /dev/ttyS0 alone;
#                                       there reports.example is 127.0.0.1 (stubs/ftp.sh).
#   stubs/serial.sh start DIR [OPT...]  socat pty pair DIR/device <-> DIR/port, the stand-in on
#                                       DIR/device with device.py's options OPT; prints DIR/port,
#                                       the end the program opens. Returns once the stand-in listens.
#   stubs/serial.sh list DIR            make DIR/port one of SerialPort.GetPortNames(): inside a
#                                       private mount namespace with a /dev/ttyS0, bind the pty on
#                                       /dev/ttyS0 (the only port listed); otherwise a /dev/ttyUSBn
#                                       symlink (the program then offers two ports). Prints the name.
#   stubs/serial.sh stop DIR            undo list, stop the stand-in and socat, remove DIR.
#   stubs/serial.sh build               build stubs/ptyshim/ptyshim.so if it is missing or older.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
SHIM=$HERE/ptyshim/ptyshim.so

build() {
    if [ ! -f "$SHIM" ] || [ "$HERE/ptyshim/ptyshim.c" -nt "$SHIM" ]; then
        gcc -shared -fPIC -O2 -o "$SHIM" "$HERE/ptyshim/ptyshim.c" -ldl
    fi
}

# True inside the mount namespace that "run" made (never in the machine's own one).
private_ns() {
    [ -n "$APPWELRIRA_MNTNS" ] && [ "$(readlink /proc/self/ns/mnt)" = "$APPWELRIRA_MNTNS" ]
}

cmd=$1
[ $# -gt 0 ] && shift
case "$cmd" in
build)
    build
    ;;
run)
    build
    LD_PRELOAD="$SHIM${LD_PRELOAD:+ $LD_PRELOAD}"
    export LD_PRELOAD
    if [ "$(id -u)" = 0 ] && unshare -m true 2>/dev/null; then
        # There the report server's name (FormProductionTestReport_01) is this machine, where
        # stubs/ftp.sh serves it: an /etc/hosts with that entry is bound over the machine's one.
        exec unshare -m --propagation private sh -c 'h=$(mktemp) && { cat /etc/hosts; echo "127.0.0.1 reports.example"; } >"$h" &&
            mount --bind "$h" /etc/hosts && rm -f "$h"
            APPWELRIRA_MNTNS=$(readlink /proc/self/ns/mnt) exec "$@"' sh "$@"
    fi
    exec "$@"
    ;;
start)
    DIR=$1
    shift
    mkdir -p "$DIR"
    socat pty,raw,echo=0,link="$DIR/device" pty,raw,echo=0,link="$DIR/port" >"$DIR/socat.log" 2>&1 </dev/null &
    echo $! >"$DIR/socat.pid"
    i=0
    until [ -e "$DIR/device" ] && [ -e "$DIR/port" ]; do
        i=$((i + 1)); [ $i -lt 100 ] || { echo "serial.sh: socat made no pty pair" >&2; exit 1; }
        sleep 0.05
    done
    python3 "$HERE/device/device.py" --port "$DIR/device" "$@" >"$DIR/device.log" 2>&1 </dev/null &
    pid=$!
    echo $pid >"$DIR/device.pid"
    pts=$(readlink -f "$DIR/device")
    i=0
    until ls -l /proc/$pid/fd 2>/dev/null | grep -q " $pts\$"; do
        kill -0 $pid 2>/dev/null || { cat "$DIR/device.log" >&2; exit 1; }
        i=$((i + 1)); [ $i -lt 200 ] || { echo "serial.sh: the stand-in did not open $pts" >&2; exit 1; }
        sleep 0.05
    done
    echo "$DIR/port"
    ;;
list)
    DIR=$1
    pts=$(readlink -f "$DIR/port")
    if private_ns && [ -e /dev/ttyS0 ] && [ ! -L /dev/ttyS0 ]; then
        mount --bind "$pts" /dev/ttyS0
        name=/dev/ttyS0
    else
        n=0
        while [ -e /dev/ttyUSB$n ] || [ -L /dev/ttyUSB$n ]; do n=$((n + 1)); done
        ln -s "$pts" /dev/ttyUSB$n
        name=/dev/ttyUSB$n
    fi
    echo $name >>"$DIR/listed"
    echo $name
    ;;
stop)
    DIR=$1
    [ -d "$DIR" ] || exit 0
    if [ -f "$DIR/listed" ]; then
        while read -r name; do
            if [ -L "$name" ]; then rm -f "$name"; else umount "$name" 2>/dev/null || true; fi
        done <"$DIR/listed"
    fi
    for p in device socat; do
        [ -f "$DIR/$p.pid" ] && kill "$(cat "$DIR/$p.pid")" 2>/dev/null || true
    done
    sleep 0.1
    rm -rf "$DIR"
    ;;
*)
    sed -n '2,20p' "$0" >&2
    exit 2
    ;;
esac
