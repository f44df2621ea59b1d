#!/bin/bash
# Builds the stand-ins for the SCADA host in IGSS_HOME (see env.sh and host.md):
# the native libraries, the settings INI (kept if it exists), the folders it names,
# the ODBC registration (DSN "IGSS" and the driver "Microsoft Access Driver (*.mdb)") and,
# anew each time, the databases with sample rows relative to now:
#   $IGSS_HOME/igss.db              <- db/schema.sql, then every other db/*.sql in name order
#   <ConfigPath><ConfigName>.MDB    <- db/config/schema.sql, then db/config/*.sql
#   <ReportPath>genhdm.MDB          <- db/genhdm/schema.sql, then db/genhdm/*.sql
set -e
. "$(dirname "$0")/env.sh"
make -s -C "$IGSS_STUBS/native"
mkdir -p "$IGSS_HOME"/{work,report,config,allusers/gss}
if [ ! -f "$IGSS_INI" ]; then
	cat > "$IGSS_INI" <<INI
[Environment]
IGSSWORK=$IGSS_HOME/work/
SysPath=$IGSS_HOME/work/
AllUsersPath=$IGSS_HOME/allusers/
ReportPath=$IGSS_HOME/report/
ConfigPath=$IGSS_HOME/config/
ConfigName=Plant
Language=ENG
SecLanguage=ENG
ODBCdsn=IGSS
LogFile=$IGSS_HOME/igss.log
CurrentUserID=1000
IGSSSTATION=Station A
SqlServerAuditConnectString=DSN=IGSS
[IGSS]
Theme=0
[CommDrv\\StationDataBase]
NumberOfStations=1
[CommDrv\\StationDataBase\\StationA]
stationname=Station A
[DefRun32_HKLM]
Scan frequency=0 0 2000  5000  10000  30000
[IgssPortal\\IgssPortal]
UtilServerPort=8080
INI
fi
value() { sed -n "s/^[[:space:]]*$1[[:space:]]*=[[:space:]]*//Ip" "$IGSS_INI" | head -1; }
folder() { local v; v="$(value "$1")"; echo "${v%/}/"; }
cat > "$IGSS_HOME/odbcinst.ini" <<INI
[IGSS SQLite]
Description=SQLite behind the SCADA dialect shim
Driver=$IGSS_STUBS/native/bin/libodbcshim.so
Threading=2

[Microsoft Access Driver (*.mdb)]
Description=SQLite files standing in for Access files (DBQ=<file>)
Driver=$IGSS_STUBS/native/bin/libodbcshim.so
Threading=2
INI
cat > "$IGSS_HOME/odbc.ini" <<INI
[$(value ODBCdsn)]
Driver=IGSS SQLite
Database=$IGSS_HOME/igss.db
Timeout=5000
INI
# builds database $1 from schema.sql and the other *.sql files of folder $2
build_db() {
	local tmp="$1.$$"
	rm -f "$tmp"
	cat "$2/schema.sql" $(ls "$2"/*.sql | grep -v '/schema\.sql$') | sqlite3 -bail "$tmp"
	mv -f "$tmp" "$1"
}
build_db "$IGSS_HOME/igss.db" "$IGSS_STUBS/db"
build_db "$(folder ConfigPath)$(value ConfigName).MDB" "$IGSS_STUBS/db/config"
build_db "$(folder ReportPath)genhdm.MDB" "$IGSS_STUBS/db/genhdm"
