#!/bin/bash
# Starts the update starter as a user would, against the update service stand-in:
#   008_IgssUpdateStarter/start.sh [--quiet]
# IGSSWORK (the install folder, with a trailing /; default $IGSS_HOME/work/, IGSS_HOME defaulting
# to ~/.igss as in stubs/env.sh) and UPDATE_FILES (the folder the service serves; default
# stubs/UpdateService/sample) may be set.
# The service listens on port 8731, the port of the URL in 008_IgssUpdateStarter/app.config.
# Mono's registry (machine part kept in IGSSWORK's parent folder) is seeded with IGSSWORK for the
# versions V8.00.00 and V7.00.00, and the update log level; UpdateIGSSClient.exe's stand-in is put
# into IGSSWORK. Exits with the starter's exit code.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
IGSSWORK=${IGSSWORK:-${IGSS_HOME:-$HOME/.igss}/work/}
UPDATE_FILES=$(cd "${UPDATE_FILES:-stubs/UpdateService/sample}" && pwd)
PORT=8731

for p in 008_IgssUpdateStarter/IgssUpdateStarter.csproj stubs/UpdateService/UpdateService.csproj stubs/UpdateIGSSClient/UpdateIGSSClient.csproj; do
    dotnet build -nologo -v q "$p" > /dev/null
done

mkdir -p "$IGSSWORK"
cp stubs/UpdateIGSSClient/bin/Debug/UpdateIGSSClient.exe "$IGSSWORK"
export MONO_REGISTRY_PATH="$(dirname "${IGSSWORK%/}")/registry"
csharp -e "
foreach (string v in new[] { \"V8.00.00\", \"V7.00.00\" })
    Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\SOFTWARE\dalroRa\IGSS32\\\" + v + @\"\ENVIRONMENT\", \"IGSSWORK\", \"$IGSSWORK\");
Microsoft.Win32.Registry.SetValue(@\"HKEY_CURRENT_USER\SOFTWARE\dalroRa\IGSS32\V7.00.00\LogLevels\", \"IgssUpdate\", 3);"

mono stubs/UpdateService/bin/Debug/UpdateService.exe $PORT "$UPDATE_FILES" &
SERVICE=$!
trap 'kill $SERVICE 2>/dev/null' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.2; done

# The starter deletes a broken igssupdateconfig.xml from its working folder: run it in IGSSWORK.
cd "$IGSSWORK"
export MONO_IOMAP=all
set +e
if [ -n "$DISPLAY" ]; then
    mono "$ROOT/008_IgssUpdateStarter/bin/Debug/IgssUpdateStarter.exe" "$@"
else
    xvfb-run -a mono "$ROOT/008_IgssUpdateStarter/bin/Debug/IgssUpdateStarter.exe" "$@"
fi
RC=$?
echo "IgssUpdateStarter exited with $RC"
exit $RC
