#!/bin/bash
# Starts the RMS menu as a user would, against the stand-ins for the SCADA host (stubs/host.md):
#   011_RmsMenu/start.sh                                   the RMS control panel
#   011_RmsMenu/start.sh -sd<start> [-ed<end>] -ex<template.xls> [-v|-p|-h] [-lt|-ut]
#                                                          a report run from the command line
# IGSS_HOME (default ~/.igss) holds the host's settings and databases (stubs/env.sh; stubs/setup.sh makes
# them where the database is missing).
# Mono's registry is seeded from the settings INI: HKLM ...\V8.00.00\Environment IGSSWORK (kept in
# $IGSS_HOME/registry), HKCU ...\V8.00.00\DEFAULT.TXT_HKLM (Config Directory, Config file, Title 0/1/2,
# Report Directory) and ...\ODBCDriver_HKLM dsn (kept in ~/.mono/registry). Application data, which
# holds the RMS report folder zenriza/igss32/v8.0/rms/ (RmsConfigure.xml, date.txt, logs, outputs),
# is $IGSS_HOME/appdata. IGSSWORK gets RMSBOOK.xls, the standard-report workbook, if it has none, and
# the configuration file the standard report formats of db/report_formats.sql where it has none yet.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
. stubs/env.sh
[ -f "$IGSS_HOME/igss.db" ] || stubs/setup.sh
dotnet build -nologo -v q 011_RmsMenu/RmsMenu.csproj > /dev/null

value() { sed -n "s/^[[:space:]]*$1[[:space:]]*=[[:space:]]*//Ip" "$IGSS_INI" | head -1; }
IGSSWORK="$(value IGSSWORK)"
CONFIGPATH="$(value ConfigPath)"
CONFIGNAME="$(value ConfigName)"
export MONO_REGISTRY_PATH="$IGSS_HOME/registry"
export XDG_CONFIG_HOME="$IGSS_HOME/appdata"
mkdir -p "$XDG_CONFIG_HOME" "$IGSSWORK"
csharp -e "
const string V8 = @\"SOFTWARE\dalroRa\IGSS32\V8.00.00\\\";
Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\\" + V8 + \"Environment\", \"IGSSWORK\", \"$IGSSWORK\");
string t = @\"HKEY_CURRENT_USER\\\" + V8 + \"DEFAULT.TXT_HKLM\";
Microsoft.Win32.Registry.SetValue(t, \"Config Directory\", \"$CONFIGPATH\");
Microsoft.Win32.Registry.SetValue(t, \"Config file\", \"$CONFIGNAME\");
Microsoft.Win32.Registry.SetValue(t, \"Report Directory\", \"$(value ReportPath)\");
Microsoft.Win32.Registry.SetValue(t, \"Title 0\", \"\");
Microsoft.Win32.Registry.SetValue(t, \"Title 1\", \"$(value IGSSSTATION)\");
Microsoft.Win32.Registry.SetValue(t, \"Title 2\", \"V8.00.00\");
Microsoft.Win32.Registry.SetValue(@\"HKEY_CURRENT_USER\\\" + V8 + \"ODBCDriver_HKLM\", \"dsn\", \"$(value ODBCdsn)\");"
sqlite3 "$CONFIGPATH$CONFIGNAME.MDB" < 011_RmsMenu/db/report_formats.sql
[ -f "${IGSSWORK}RMSBOOK.xls" ] || cp 011_RmsMenu/RMSBOOK.xls "$IGSSWORK"

set +e
if [ -n "$DISPLAY" ]; then
    mono "$ROOT/011_RmsMenu/bin/Debug/RmsMenu.exe" "$@"
else
    xvfb-run -a mono "$ROOT/011_RmsMenu/bin/Debug/RmsMenu.exe" "$@"
fi
