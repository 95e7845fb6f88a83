#!/bin/sh
# Starts the program: the local MariaDB (db/start.sh), the device stand-in on the serial port
# (stubs/serial.sh and stubs/device/device.py), then the program under Mono with the pt-BR culture,
# inside xvfb-run when there is no DISPLAY, its sounds going to ALSA's null device
# (stubs/alsa/null.conf). Builds the program first if it was never built.
#   ./start.sh [DEVICE-OPTION...]    device.py's options; default --type ep4 --serial 123456
cd "$(dirname "$0")" || exit 1
EXE=src/bin/Debug/net48/appWelriRa.exe
[ -f $EXE ] || (cd src && dotnet build) || exit 1
db/start.sh || exit 1
[ $# -gt 0 ] || set -- --type ep4 --serial 123456
DIR=/tmp/appWelriRa-ep.$$
X=
[ -n "$DISPLAY" ] || X='xvfb-run -a -s "-screen 0 1920x1080x24"'
export LANG=pt_BR.UTF-8 MONO_IOMAP=all ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$PWD/stubs/alsa/null.conf
exec stubs/serial.sh run sh -c "stubs/serial.sh start $DIR $* >/dev/null && stubs/serial.sh list $DIR >/dev/null &&
    $X mono $EXE; r=\$?; stubs/serial.sh stop $DIR; exit \$r"
