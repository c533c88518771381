#!/usr/bin/env bash
# Starts the map client under mono and Xvfb: the database (database/setup.sh: Firebird started, seed
# loaded), the XACS stand-in on 127.0.0.1:2525 (the port of main_settings.xml), the map servers'
# stand-in on ports 80 and 8080 (WMS, routing, geocoding; their host names mapped to 127.0.0.1 in
# /etc/hosts), then the program.
# Log in as admin/admin. Run as root (setup.sh installs Firebird; the settings go to /usr/share).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
bash database/setup.sh
dotnet build Obvetor.sln -nologo -v q
mono stubs/Xacs/bin/Debug/net48/Xacs.exe 2525 &
xacs=$!
mono stubs/MapServer/bin/Debug/net48/MapServer.exe 80 8080 &
maps=$!
trap 'kill $xacs $maps' EXIT
# The program calls the map servers by name: http://mapa.miderio.example:8080 (WMS),
# http://mapa.example (routing) and http://geocoding.example (geocoding).
for host in mapa.miderio.example mapa.example geocoding.example; do
  grep -qE "^127\.0\.0\.1[[:space:]]+$host\$" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
done
# The start sequence reads main_settings.xml from the common application data folder of the program
# (company Obvetor, product MapaSTv3: the namespace of its Main).
install -D -m 644 bin/Obvetor/main_settings.xml /usr/share/Obvetor/MapaSTv3/main_settings.xml
xvfb-run -a mono bin/Obvetor/Obvetor.exe
