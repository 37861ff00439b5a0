#!/usr/bin/env bash
# Starts PostgreSQL, creates the database and the accounts file when missing, builds, and serves
# the WCF service on 127.0.0.1:8081 and the site on 127.0.0.1:8080 (nginx + fastcgi-mono-server4).
set -e
cd "$(dirname "$0")"
root=$PWD
mkdir -p run/tmp
service postgresql start
su postgres -c "createuser bugtracking" 2>/dev/null || true
su postgres -c "psql -qc \"ALTER ROLE bugtracking PASSWORD 'bugtracking'\""
su postgres -c "createdb -O bugtracking bugtracking" 2>/dev/null || true
PGPASSWORD=bugtracking psql -q -h localhost -U bugtracking -d bugtracking -f BtDataLayer/BtDb.sql
dotnet build BugTracking.slnx
data=BugTracking/App_Data
[ -f $data/aspnetdb.sqlite ] || sqlite3 $data/aspnetdb.sqlite < $data/aspnetdb.sql
pkill -f "fastcgi-mono-server4.exe /socket=tcp:127.0.0.1:908" || true
[ -f run/nginx.pid ] && kill "$(cat run/nginx.pid)" && sleep 1
for app in 9081:BtWcfService 9080:BugTracking; do
    TMPDIR=$root/run/tmp nohup fastcgi-mono-server4 /socket=tcp:127.0.0.1:${app%%:*} /applications=/:$root/${app#*:} > run/${app%%:*}.log 2>&1 &
done
nginx -c "$root/nginx.conf" -p "$root/" -e "$root/run/nginx.log"
for url in http://localhost:8081/BtService.svc?wsdl http://localhost:8080/Home/About; do
    curl -sf --retry 30 --retry-delay 2 --retry-all-errors -o /dev/null "$url"
done
