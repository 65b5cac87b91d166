#!/bin/bash
# Builds SearchDemo and serves it on http://127.0.0.1:8080/ (Mono FastCGI behind nginx) until stopped.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build src
nginx -p "$PWD/src/" -c "$PWD/nginx.conf" &
trap 'kill $!' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000
