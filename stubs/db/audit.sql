-- Stand-in for the audit trail database ([Environment] SqlServerAuditConnectString, a SQL Server
-- database in the product): the table AUDITTRAIL in the SCADA database, read and written by
-- 003_AuditTrailLib/src/AuditDataGrid.cs. DATE is UTC text 'yyyy-mm-dd hh:mm:ss'; TYPE is
-- AuditTrailDefns.AUDITTRAILTYPE (1 start, 2 stop, 3 log on, 4 log off, 5 command, 6 setpoint,
-- 7 acknowledge, 8 configuration, 9 user note, 10 answer).
CREATE TABLE AUDITTRAIL (ID INTEGER PRIMARY KEY AUTOINCREMENT, DATE TIMESTAMP NOT NULL,
  TYPE INTEGER NOT NULL, SUBTYPE VARCHAR(64), STATION VARCHAR(64), USERNAME VARCHAR(64),
  AREA VARCHAR(32), OBJECT VARCHAR(32), ATOM VARCHAR(32), VALUE VARCHAR(64), STRING VARCHAR(255),
  NOTE VARCHAR(255), COMMENTS VARCHAR(255), APPROVEDBY VARCHAR(64));
CREATE INDEX AUDITTRAIL_DATE ON AUDITTRAIL (DATE);
-- sample records of the last three days (relative to the time the database is built)
INSERT INTO AUDITTRAIL (DATE, TYPE, SUBTYPE, STATION, USERNAME, AREA, OBJECT, ATOM, VALUE, STRING, NOTE, COMMENTS, APPROVEDBY)
SELECT strftime('%Y-%m-%d %H:%M:%S', 'now', h || ' minutes', '-23 seconds'), t, s, st, u, a, o, at, v, str, n, c, ap FROM (
  SELECT -4300 AS h, 1 AS t, 'Runtime' AS s, 'Station A' AS st, 'Administrator' AS u, NULL AS a, NULL AS o, NULL AS at, NULL AS v, NULL AS str, NULL AS n, NULL AS c, NULL AS ap
  UNION ALL SELECT -4290, 3, 'Operator station', 'Station A', 'Administrator', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  UNION ALL SELECT -4100, 6, 'Changed', 'Station A', 'Administrator', 'Plant', 'TT101', 'Setpoint', '72.5', NULL, NULL, 'Summer setting', 'Operator'
  UNION ALL SELECT -3950, 5, 'Start', 'Station A', 'Administrator', 'Plant', 'P101', 'Command', '1', NULL, NULL, NULL, NULL
  UNION ALL SELECT -3700, 8, 'Download', 'Station A', 'Administrator', 'Plant', 'RECIPE', 'Table[2]', '4', NULL, NULL, NULL, NULL
  UNION ALL SELECT -3300, 4, 'Operator station', 'Station A', 'Administrator', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  UNION ALL SELECT -2800, 3, 'Operator station', 'Station B', 'Operator', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  UNION ALL SELECT -2750, 7, 'High alarm', 'Station B', 'Operator', 'Boiler', 'PT102', 'Actual value', '7.9', NULL, NULL, NULL, NULL
  UNION ALL SELECT -2700, 6, 'Changed', 'Station B', 'Operator', 'Boiler', 'PT102', 'High limit', '8.5', NULL, NULL, 'Raised after inspection', 'Administrator'
  UNION ALL SELECT -2600, 9, 'AuditTrail', 'Station B', 'Operator', NULL, NULL, NULL, NULL, NULL, 'Boiler inspection done', NULL, NULL
  UNION ALL SELECT -2200, 5, 'Stop', 'Station B', 'Operator', 'Plant', 'P101', 'Command', '2', NULL, NULL, NULL, NULL
  UNION ALL SELECT -2150, 4, 'Operator station', 'Station B', 'Operator', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  UNION ALL SELECT -1500, 3, 'Operator station', 'Station A', 'Operator', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  UNION ALL SELECT -1440, 10, 'Confirm', 'Station A', 'Operator', 'Plant', 'MSG', 'String', NULL, 'Shift change at 14:00', NULL, NULL, NULL
  UNION ALL SELECT -1400, 5, 'Preset', 'Station A', 'Operator', 'Boiler', 'FT103', 'Preset', '0', NULL, NULL, NULL, NULL
  UNION ALL SELECT -700, 7, 'Pump fault', 'Station A', 'Operator', 'Plant', 'P101', 'State', '0', NULL, NULL, NULL, NULL
  UNION ALL SELECT -650, 5, 'Start', 'Station A', 'Operator', 'Plant', 'P101', 'Command', '1', NULL, NULL, NULL, NULL
  UNION ALL SELECT -240, 6, 'Changed', 'Station A', 'Administrator', 'Plant', 'TT101', 'Setpoint', '70.0', NULL, NULL, NULL, NULL
  UNION ALL SELECT -120, 9, 'Dashboard', 'Station A', 'Administrator', NULL, NULL, NULL, NULL, NULL, 'Setpoint lowered for the night', NULL, NULL
  UNION ALL SELECT -20, 2, 'Runtime', 'Station A', 'Administrator', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
) ORDER BY h;
