#!/bin/bash
# Builds the handler and serves src/ at http://127.0.0.1:8080
set -e
cd "$(dirname "$0")"
dotnet build
mkdir -p run
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 >run/mono.log 2>&1 &
echo $! > run/mono.pid
nginx -p "$PWD" -c nginx.conf
