#!/usr/bin/env bash
# Запуск примера хоста Revit.exe на этой машине. Сеть: прокси (ProxyBim.ini) и сервер лицензий (RlocLic.lic)
# указывают на эту машину (127.0.0.1), сервер лицензий - заглушка, которая всегда отказывает.
# Аргументы - как у Revit.exe: [--year 2024] [--run Namespace.Class]
set -eu
here=$(cd "$(dirname "$0")" && pwd)
REVIT_EXE=${REVIT_EXE:-$here/bin/Debug/net48/Revit.exe}
LICSERVER_EXE=${LICSERVER_EXE:-$here/../LicServer/bin/Debug/net48/LicServer.exe}
year=2024
for ((i = 1; i <= $#; i++)); do [ "${!i}" = "--year" ] && { j=$((i + 1)); year=${!j}; }; done
cfg=${XDG_CONFIG_HOME:-$HOME/.config}
addins="$cfg/Autodesk/Revit/Addins/$year"
mkdir -p "$addins/DorriTia" "$cfg/DorriTia/PlugMan"
printf 'Server=127.0.0.1\nPort=9\n' > "$addins/ProxyBim.ini"
printf 'Server=127.0.0.1\nPort=9\n' > "$cfg/DorriTia/PlugMan/ProxyBim.ini"
printf 'Server=127.0.0.1\nPort=10123\nLannoVo=1\nBriraRel=1\nDorriTia_Bim=1\nMelreRa=1\nTorteVan=1\n' > "$addins/DorriTia/RlocLic.lic"
mono "$LICSERVER_EXE" 10123 & lic=$!
trap 'kill $lic 2>/dev/null || true' EXIT
export MONO_IOMAP=all MONO_VISUAL_STYLES=gtkplus AppData="$cfg" http_proxy=http://127.0.0.1:9 https_proxy=http://127.0.0.1:9
mono "$REVIT_EXE" "$@"
