#!/bin/bash
# Starts the web portal with its worker as a user would:
#   007_IgssPortal/start.sh
# It points the run at the stand-ins of the SCADA host (stubs/env.sh; IGSS_HOME may be set, default
# ~/.igss) and makes them with stubs/setup.sh if the database is not there yet, builds the worker's
# host, the portal, the web host and the stand-ins of the report and graph programs, registers
# msaccess.exe's stand-in under the App Paths key of Mono's registry (machine part kept in
# IGSS_HOME/registry) and puts def.exe's stand-in into IGSSWORK. Then it starts the worker in the
# background (port UtilServerPort of the INI) and serves the portal on http://127.0.0.1:8090/ until
# stopped; the worker is stopped with it.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
. stubs/env.sh
[ -f "$IGSS_HOME/igss.db" ] || stubs/setup.sh
value() { sed -n "s/^[[:space:]]*$1[[:space:]]*=[[:space:]]*//Ip" "$IGSS_INI" | head -1; }

for p in 009_PortalUtilServerWorker/host/PortalUtilServer.csproj 007_IgssPortal/IgssPortal.csproj stubs/PortalHost/PortalHost.csproj stubs/msaccess/msaccess.csproj stubs/def/def.csproj; do
	dotnet build -nologo -v q "$p" > /dev/null
done

export MONO_REGISTRY_PATH="$IGSS_HOME/registry"
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\software\microsoft\windows\currentversion\app paths\msaccess.exe\", \"\", \"mono $ROOT/stubs/msaccess/bin/Debug/msaccess.exe\");"
IGSSWORK="$(value IGSSWORK)"
mkdir -p "$IGSSWORK"
cp stubs/def/bin/Debug/def.exe stubs/def/bin/Debug/libmsacsupp7.so "${IGSSWORK%/}/"

mono 009_PortalUtilServerWorker/host/bin/Debug/PortalUtilServer.exe &
WORKER=$!
trap 'kill $WORKER 2>/dev/null' EXIT
PORT="$(value UtilServerPort)"
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/${PORT:-8080}) 2>/dev/null && break; sleep 0.2; done

mono stubs/PortalHost/bin/Debug/PortalHost.exe 007_IgssPortal 8090
