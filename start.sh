#!/usr/bin/env bash
# Starts the program against the stand-ins (stubs/): builds if needed, starts the web stand-in with
# stubs/sample-data.json and the companion stand-in, points the program's proxy.ini at the web
# stand-in, and runs the program under Mono (under xvfb-run when there is no display).
#   bash start.sh            the companion hands over the session: the main window opens
#   bash start.sh --login    no companion: the login window opens
# PORT (default 18080) is the web stand-in's port on 127.0.0.1.
set -e
cd "$(dirname "$0")"
out=src/FentaZa/Taobao/p4pCrowd/bin/Debug/net48
port=${PORT:-18080}
dotnet build src/FentaZa/Taobao/p4pCrowd/p4pCrowd.csproj -nologo -v q >&2
pids=$(bash stubs/setup.sh start "$port" "$(mktemp -d)" stubs/sample-data.json)
trap 'kill $pids 2>/dev/null' EXIT
[ "$1" = --login ] || pids="$pids $(bash stubs/setup.sh companion stubs/sample-data.json)"
bash stubs/setup.sh ini "$out/proxy.ini" "$port"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono "$out/p4pCrowd.exe"; else xvfb-run -a mono "$out/p4pCrowd.exe"; fi
