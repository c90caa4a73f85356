#!/usr/bin/env bash
# The start: builds if needed, starts the services stand-in, runs the Revit host stand-in on a model file with
# the commands given, and stops the services stand-in. Windows open on $DISPLAY, or on Xvfb when there is none.
#   bash scripts/start.sh <model.xml> <output.xml> [command ...]     e.g. Selectie Updater menu item:<id>
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
source "$top/scripts/setup.sh"
dotnet build "$top/EVRALIO-BIM.slnx" -nologo -v quiet >/dev/null
mono "$top/stubs/WholesalerServices/bin/Debug/WholesalerServices.exe" 8780 &
services=$!
trap 'kill $services' EXIT
until (exec 3<>/dev/tcp/localhost/8780) 2>/dev/null; do sleep 0.2; done
export MONO_IOMAP=all PATH="$top/stubs/Excel:$PATH"
host=(mono "$top/stubs/RevitHost/bin/Debug/RevitHost.exe" "$top/src/bin/Debug/EVRALIO-BIM.addin" "$@")
if [ -n "${DISPLAY:-}" ]; then "${host[@]}"; else xvfb-run -a "${host[@]}"; fi
