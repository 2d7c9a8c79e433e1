#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:8080/: builds if needed, creates the database and
# settings.txt when absent, then runs the update-server and SQL Server login stand-ins,
# fastcgi-mono-server4 and nginx until Ctrl-C. The login is sa with the password $SA_PASSWORD
# (default "secret").
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
site=$root/Valmetor.WebSignIn
export MONO_IOMAP=all
cd "$root"

[ -f "$site/bin/Valmetor.WebSignIn.dll" ] && [ -f stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe ] \
    && [ -f stubs/SqlServerLogin/bin/Debug/net48/SqlServerLogin.exe ] \
    || dotnet build Valmetor.slnx -nologo -v q
mkdir -p "$site/App_Data" .run/updates
[ -f "$site/App_Data/valmetor.db" ] || sqlite3 "$site/App_Data/valmetor.db" < Valmetor.Data/Schema/valmetor.sql
[ -f "$site/settings.txt" ] || printf 'Data Source=%s' "$site/App_Data/valmetor.db" | base64 -w0 > "$site/settings.txt"

trap 'kill $(jobs -p) 2>/dev/null' INT TERM EXIT
mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe "${UPDATE_DIR:-$root/.run/updates}" 5792 &
mono stubs/SqlServerLogin/bin/Debug/net48/SqlServerLogin.exe "$site/App_Data" 1433 "${SA_PASSWORD:-secret}" &
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 &
nginx -c "$root/nginx.conf" -p "$root/" &
echo "http://127.0.0.1:8080/"
wait
