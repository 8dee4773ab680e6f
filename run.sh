#!/bin/sh
# Builds Desktop Background Tuner and starts it under Mono with the stand-ins of stubs/.
# APPDATA and USERPROFILE may be set beforehand; UPDATE_VERSION is the version that the
# update server stand-in announces (the program's own by default).
set -e
cd "$(dirname "$0")"
make -s -C stubs
dotnet build src -nologo -v q
export MONO_IOMAP=all
export APPDATA="${APPDATA:-$HOME/AppData/Roaming}" USERPROFILE="${USERPROFILE:-$HOME}"
export PATH="$PWD/stubs:$PATH" LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
python3 stubs/update_server.py "${UPDATE_VERSION:-1.0.0.0}" 8631 &
server=$!
export http_proxy=http://127.0.0.1:8631
mono src/bin/Debug/net48/DesktopBackgroundTuner.exe || true
kill $server
