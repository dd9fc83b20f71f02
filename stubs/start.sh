#!/usr/bin/env bash
# Starts the stand-ins the program talks to on this machine (see README): SQL Server (TDS over SQLite),
# SMTP sink, the SMS service of centre "2" and the SMS file gateway of centre "1". Logs go to /tmp/stubs.
cd "$(dirname "$0")"
mkdir -p /tmp/stubs
py=/usr/bin/python3
$py sqlserver/server.py --data /tmp/sqlstub > /tmp/stubs/sqlserver.log 2>&1 &
$py -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 > /tmp/smtp-sink.log 2> /tmp/stubs/smtp.err &
$py smsserwis/server.py --data /tmp/smsserwis > /tmp/stubs/smsserwis.log 2>&1 &
$py smsbramka/server.py --data /tmp/smsbramka > /tmp/stubs/smsbramka.log 2>&1 &
for port in 1433 2525 8081 80 21 9100; do
    for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
done
