#!/bin/bash
cd "$(dirname "$0")"
apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-fastcgi-server4 nginx-light mariadb-server odbc-mariadb unixodbc >/dev/null || exit 1
service mariadb start && mysql < src/App_Data/schema.sql || exit 1
fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 &
site=$!
nginx -p "$PWD" -c nginx.conf &
web=$!
[ "$1" = test ] || { wait; exit; }
for i in $(seq 60); do curl -so /dev/null 127.0.0.1:8080/Talents/Default.aspx && break; sleep 1; done
python3 -m pytest -q tests
rc=$?
kill $site $web
exit $rc
