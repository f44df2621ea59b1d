# Points a run of the suite at this machine's stand-ins for the SCADA host (see host.md).
# Source it:  . stubs/env.sh   (then stubs/setup.sh builds what it points at).
# IGSS_HOME (default ~/.igss) holds the settings INI, the ODBC registration and the databases;
# set IGSS_HOME before sourcing to use another folder, e.g. a temporary one for a test run.
IGSS_STUBS="$(cd "$(dirname "${BASH_SOURCE[0]:-$0}")" && pwd)"
export IGSS_STUBS
export IGSS_HOME="${IGSS_HOME:-$HOME/.igss}"
# settings of the native stand-ins (msacsupp7/8, shmemmgr7/8)
export IGSS_INI="$IGSS_HOME/igss.ini"
# unixODBC: odbcinst.ini (drivers) and odbc.ini (the DSN) in IGSS_HOME
export ODBCSYSINI="$IGSS_HOME"
export ODBCINI="$IGSS_HOME/odbc.ini"
# the native stand-ins for programs that do not carry them beside their assemblies
export LD_LIBRARY_PATH="$IGSS_STUBS/native/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
