#!/usr/bin/env bash
# Builds the program, starts the stand-in units (stubs/units.py), points the search address of
# the program's Link_config.xml at them (127.0.0.1) and runs the program from its output folder,
# under Xvfb where there is no display. The stand-ins end with the program.
set -e
cd "$(dirname "$0")"
dotnet build PlatformUI.csproj
python3 stubs/units.py & units=$!
trap 'kill $units' EXIT
cd bin/Debug/net48
sed -i 's/<SearchAddress Ip="[^"]*"/<SearchAddress Ip="127.0.0.1"/' Link_config.xml
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono PlatformUI.exe; else xvfb-run -a mono PlatformUI.exe; fi
