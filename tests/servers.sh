#!/bin/bash
# Starts or stops the local servers that Coms's tests and example talk to, all on 127.0.0.1:
# MariaDB (3306), an FTP server (pyftpdlib, 21) and the SMTP peer (stubs/smtp_peer.py, 2525).
# Points the host names fixed in Email.cs and SQL.cs at 127.0.0.1 in /etc/hosts if missing.
# Usage: bash tests/servers.sh start|stop [mariadb|ftp|smtp]   (no name: all three)
set -e
cd "$(dirname "$0")/.."
REPO=$(pwd)
ROOT=/tmp/lanbevex-servers
PY=/usr/bin/python3
DB=$ROOT/mariadb
# The FTP user and password SQL.ReadConnectionFile logs in with; the database, user and password
# its connection file names; the SMTP login the tests and example give Email.
FTP_USER='<FTP_USERNAME>' FTP_PASS='<FTP_PASSWORD>'
DB_NAME=coms_test DB_USER=coms DB_PASS=coms-pass
SMTP_USER=support@mailer.example SMTP_PASS=coms-smtp-pass

wait_port() { # pid port name
    for i in $(seq 60); do
        kill -0 "$1" 2>/dev/null || { echo "$3 exited; see $ROOT/$3.log" >&2; exit 1; }
        (exec 3<>"/dev/tcp/127.0.0.1/$2") 2>/dev/null && return 0
        sleep 0.5
    done
    echo "$3 did not listen on $2" >&2; exit 1
}

stop_one() { # name
    local pidfile=$ROOT/$1.pid
    [ -f "$pidfile" ] || return 0
    local pid; pid=$(cat "$pidfile")
    if kill "$pid" 2>/dev/null; then
        for i in $(seq 60); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
    fi
    rm -f "$pidfile"
}

start_mariadb() {
    rm -rf "$DB" && mkdir -p "$DB"
    mariadb-install-db --no-defaults --user=root --datadir="$DB" > "$ROOT/mariadb-install.log" 2>&1
    mariadbd --no-defaults --user=root --datadir="$DB" --socket="$DB/sock" --port=3306 \
        --bind-address=127.0.0.1 > "$ROOT/mariadb.log" 2>&1 &
    echo $! > "$ROOT/mariadb.pid"
    wait_port $! 3306 mariadb
    mariadb --no-defaults --socket="$DB/sock" -uroot <<SQL
CREATE DATABASE $DB_NAME;
CREATE USER '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASS';
CREATE USER '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
GRANT ALL ON $DB_NAME.* TO '$DB_USER'@'127.0.0.1';
GRANT ALL ON $DB_NAME.* TO '$DB_USER'@'localhost';
CREATE TABLE $DB_NAME.Performers (Id INT PRIMARY KEY, Name VARCHAR(50), Score INT);
INSERT INTO $DB_NAME.Performers VALUES (1, 'Ann', 30), (2, 'Ben', 10), (3, 'Cid', 20);
SQL
}

start_ftp() {
    rm -rf "$ROOT/ftp" && mkdir -p "$ROOT/ftp/DatabaseConnections"
    printf '127.0.0.1\n%s\n%s\n%s\n' $DB_NAME $DB_USER "$DB_PASS" > "$ROOT/ftp/DatabaseConnections/Coms.conn"
    $PY -m pyftpdlib -i 127.0.0.1 -p 21 -w -d "$ROOT/ftp" -u "$FTP_USER" -P "$FTP_PASS" \
        > "$ROOT/ftp.log" 2>&1 &
    echo $! > "$ROOT/ftp.pid"
    wait_port $! 21 ftp
}

start_smtp() {
    rm -rf "$ROOT/mail" && mkdir -p "$ROOT/mail"
    $PY "$REPO/stubs/smtp_peer.py" 2525 "$ROOT/mail" "$SMTP_USER" "$SMTP_PASS" > "$ROOT/smtp.log" 2>&1 &
    echo $! > "$ROOT/smtp.pid"
    wait_port $! 2525 smtp
}

names=${2:-mariadb ftp smtp}
mkdir -p "$ROOT"
case "$1" in
    start)
        for host in pro.turbo-smtp.com ftp.files.example; do
            grep -qE "^127\.0\.0\.1[[:space:]].*\b$host\b" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
        done
        for n in $names; do stop_one $n; start_$n; done ;;
    stop)
        for n in $names; do stop_one $n; done ;;
    *)
        echo "usage: $0 start|stop [mariadb|ftp|smtp]" >&2; exit 2 ;;
esac
