#!/bin/sh
# Stand-in for the reports server that FormProductionTestReport_01 uploads the report PDF to
# (WebClient FTP, ftp://reports.example/<serial>.pdf, account upload@reports.example with the
# password the code names): Debian's pure-ftpd on 127.0.0.1:21 with that one virtual account, whose
# files land in $APPWELRIRA_FTP_DIR/upload (default /tmp/appWelriRa-ftp/upload). The name
# reports.example reaches it through the /etc/hosts entry that "stubs/serial.sh run" adds in its
# private mount namespace.
#
#   stubs/ftp.sh start   start it (a server this script started and that still runs is reused);
#                        prints the upload folder.
#   stubs/ftp.sh stop    stop it.
set -e
DIR=${APPWELRIRA_FTP_DIR:-/tmp/appWelriRa-ftp}
USER_FTP='upload@reports.example'
PASS_FTP='<FTP_PASSWORD>'

case "$1" in
start)
    if [ -f "$DIR/pure-ftpd.pid" ] && kill -0 "$(cat "$DIR/pure-ftpd.pid")" 2>/dev/null; then
        echo "$DIR/upload"
        exit 0
    fi
    rm -rf "$DIR" && mkdir -p "$DIR/upload"
    # The account writes as nobody (pure-ftpd refuses uid 0 for virtual users).
    chown nobody:nogroup "$DIR/upload"
    printf '%s\n%s\n' "$PASS_FTP" "$PASS_FTP" |
        pure-pw useradd "$USER_FTP" -u nobody -g nogroup -d "$DIR/upload" -f "$DIR/pureftpd.passwd" >/dev/null
    pure-pw mkdb "$DIR/pureftpd.pdb" -f "$DIR/pureftpd.passwd"
    pure-ftpd -S 127.0.0.1,21 -l "puredb:$DIR/pureftpd.pdb" -E -A -H -u 1 -p 30000:30099 \
        -g "$DIR/pure-ftpd.pid" -B
    i=0
    until [ -s "$DIR/pure-ftpd.pid" ]; do
        i=$((i + 1)); [ $i -lt 100 ] || { echo "ftp.sh: pure-ftpd did not start" >&2; exit 1; }
        sleep 0.05
    done
    echo "$DIR/upload"
    ;;
stop)
    [ -f "$DIR/pure-ftpd.pid" ] && kill "$(cat "$DIR/pure-ftpd.pid")" 2>/dev/null || true
    rm -f "$DIR/pure-ftpd.pid"
    ;;
*)
    sed -n '2,12p' "$0" >&2
    exit 2
    ;;
esac
