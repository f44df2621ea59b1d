#!/bin/bash
# Installs on a fresh Debian machine all that the suite's build, tests and runs need:
# Mono (the programs' runtime), libgdiplus and Xvfb (WinForms), unixODBC with the SQLite ODBC driver
# (the SCADA database stand-in), gcc (the native stand-ins), then restores the NuGet packages.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-complete libgdiplus xvfb xauth unixodbc unixodbc-dev libsqliteodbc sqlite3 gcc make > /dev/null
# A printer: Mono's page settings throw without one (the audit trail reads its margins at start-up).
apt-get install -y -qq --no-install-recommends cups printer-driver-cups-pdf > /dev/null
pgrep -x cupsd > /dev/null || cupsd
for i in $(seq 40); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.25; done
lpstat -p PDF > /dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; }
dotnet restore IGSSSuite.sln
# Stand-ins for the SCADA host (stubs/host.md): builds the native libraries and writes the settings
# INI, the ODBC registration and the sample databases into ~/.igss (IGSS_HOME); safe to rerun.
stubs/setup.sh
