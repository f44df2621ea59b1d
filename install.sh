#!/bin/bash
# Installs on a fresh Debian machine all that the suite's build, tests and runs need:
# Mono (the programs' runtime), libgdiplus and Xvfb (WinForms), unixODBC with the SQLite ODBC driver
# (the SCADA database stand-in), gcc (the native stand-ins), then restores the NuGet packages.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-complete libgdiplus xvfb xauth unixodbc unixodbc-dev libsqliteodbc sqlite3 gcc make > /dev/null
dotnet restore IGSSSuite.sln
# Stand-ins for the SCADA host (stubs/host.md): builds the native libraries and writes the settings
# INI, the ODBC registration and the sample databases into ~/.igss (IGSS_HOME); safe to rerun.
stubs/setup.sh
