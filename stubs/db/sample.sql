-- Sample rows for the stand-in SCADA database: two areas with an analog, digital, counter, table
-- and string object, their atoms and online values, and log, BCL and alarm rows over the last
-- three days (UTC, relative to the time the database is built; off the whole minute, so that no
-- row sits on a period boundary).
INSERT INTO UNITTXT VALUES (1, 'degC'), (2, 'bar'), (3, 'm3/h'), (4, 'kWh');
-- LIMIT, STATUS and QUALITY are the OPC limit (2 bits), substatus (4 bits) and quality (2 bits: 3 good),
-- read as separate columns (004 dbAccess).
-- OAN, ETYPE, AREA, ENAME, DESCRIPTION, DRM_AVG..DRM_DIF, DECIMALS, UNIT, LOGGING, SCAN_CLASS, BCLASS, SUB_OAN
INSERT INTO SUPERCONF VALUES
 (1, 64, 'Plant', 'Plant', 'Process plant', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 0, 0, 0, NULL),
 (2, 64, 'Boiler', 'Boiler', 'Boiler house', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 0, 0, 0, NULL),
 (10, 512, 'Plant', 'TT101', 'Supply temperature', 1, 2, 2, 0, 0, 0, 0, 1, 1, 1, 2, 2, NULL),
 (11, 512, 'Boiler', 'PT102', 'Boiler pressure', 1, 1, 1, 0, 0, 0, 0, 2, 2, 1, 2, 2, NULL),
 (20, 256, 'Plant', 'P101', 'Feed pump', 0, 0, 0, 0, 1, 1, 0, 0, NULL, 1, 2, 2, 91),
 (30, 1024, 'Boiler', 'FT103', 'Fuel flow counter', 0, 0, 0, 1, 0, 0, 1, 0, 3, 1, 3, 2, NULL),
 (40, 2048, 'Plant', 'RECIPE', 'Recipe table', 1, 0, 0, 0, 0, 0, 0, 1, NULL, 1, 4, 2, NULL),
 (50, 4096, 'Plant', 'MSG', 'Operator message', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, 2, 0, NULL);
INSERT INTO EHEADER SELECT COUNT(*) FROM SUPERCONF;
INSERT INTO AREA SELECT OAN, AREA FROM SUPERCONF WHERE ETYPE = 64;
INSERT INTO TABLEOBJ VALUES (40, 8);
INSERT INTO GROUPOBJ VALUES (70, 'Pumps', 1);
INSERT INTO MEMBERS VALUES (70, 20), (70, 10);
INSERT INTO CONF SELECT OAN, AREA, ENAME, ETYPE, DESCRIPTION,
  CASE WHEN OAN IN (SELECT MEMBER_OAN FROM MEMBERS) THEN 'Pumps' END, SUB_OAN FROM SUPERCONF;
INSERT INTO CONF VALUES (60, 'Plant', 'Trend1', 2, 'Temperature trend', NULL, NULL);
INSERT INTO PICTURE VALUES (80, 'Overview', 'Plant', 1), (81, 'BoilerHouse', 'Boiler', 1);
INSERT INTO DSC_MAIN VALUES (10, 'Overview', 80), (20, 'Overview', 80), (40, 'Overview', 80),
  (50, 'Overview', 80), (11, 'BoilerHouse', 81), (30, 'BoilerHouse', 81);
INSERT INTO DIG_CMD VALUES (91, 'Start', 1), (91, 'Stop', 2);
INSERT INTO DIG_STATE VALUES (91, 'Stopped', 0), (91, 'Running', 1);
INSERT INTO ATOM SELECT c.OAN, a.ATOM, c.AREA, c.ENAME FROM SUPERCONF c, (SELECT 0 AS ATOM UNION
  SELECT 1 UNION SELECT 2) a WHERE (c.ETYPE = 512 AND a.ATOM <= 2) OR (c.ETYPE = 256 AND a.ATOM <= 1)
  OR (c.ETYPE IN (1024, 2048, 4096) AND a.ATOM = 0);
-- online values, a few minutes old
INSERT INTO ATOM_ONLINE SELECT OAN, ATOM, AREA, ENAME,
  strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-' || (OAN % 7 + 1) || ' minutes'), 250 + OAN,
  CASE ENAME WHEN 'TT101' THEN 71.5 + ATOM WHEN 'PT102' THEN 3.25 + ATOM WHEN 'P101' THEN 1
    WHEN 'FT103' THEN 12840 WHEN 'RECIPE' THEN 4 ELSE 0 END,
  CASE ENAME WHEN 'MSG' THEN 'Shift change at 14:00' END, 0, 0, 3, 0, 1 FROM ATOM;
-- hourly log rows of the last three days, at the atom the report add-in reads by default (analogue
-- actual value 2, digital state 1, else 0)
WITH RECURSIVE h(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM h WHERE n < 72)
INSERT INTO LOG SELECT c.OAN, CASE c.ETYPE WHEN 512 THEN 2 WHEN 256 THEN 1 ELSE 0 END, c.ENAME, c.AREA,
  strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-' || n || ' hours', '-' || (c.OAN % 5 + 3) || ' minutes',
    '-17 seconds'), (n * 37) % 1000,
  CASE c.ETYPE WHEN 512 THEN c.OAN * 6.5 + (n % 12) * 0.75 WHEN 256 THEN n / 6 % 2
    WHEN 1024 THEN 12840 - n * 3 ELSE NULL END,
  CASE c.ETYPE WHEN 4096 THEN 'Message ' || n END,
  CASE WHEN c.ETYPE = 512 AND n % 12 = 11 THEN 2 ELSE 0 END, 0, 3, 0, 1
  FROM SUPERCONF c, h WHERE c.ETYPE IN (256, 512, 1024, 4096) AND (c.ETYPE <> 4096 OR n % 8 = 0);
-- user log-ins, read as LOG rows named LogUserLogin; SVAL is 'function,length,user,value,length'
INSERT INTO LOG VALUES
  (0, 0, 'LogUserLogin', 'Plant', strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-26 hours', '-11 minutes'), 0, NULL, '1,0,Operator,Station A,0', 0, 0, 3, 0, 2),
  (0, 0, 'LogUserLogin', 'Plant', strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-3 hours', '-41 minutes'), 0, NULL, '1,0,Administrator,Station A,0', 0, 0, 3, 0, 1);
-- hourly averages (REDUCTION 1) and minima (2) of the analog objects, table index 0
WITH RECURSIVE h(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM h WHERE n < 72)
INSERT INTO BCL SELECT c.AREA, c.ENAME, 0, r.red,
  strftime('%Y-%m-%d %H:00:00.000', 'now', '-' || n || ' hours'), c.OAN * 6.5 + (n % 12) * 0.5 - r.red,
  0, 0, 3
  FROM SUPERCONF c, h, (SELECT 1 AS red UNION SELECT 2) r WHERE c.ETYPE = 512;
-- ended alarms (91-98 are system alarms the views leave out), and the ones still on
INSERT INTO ALM SELECT OAN, ALMNO, AREA, ENAME,
  strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-' || d || ' hours', '-7 minutes'), 120,
  strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-' || d || ' hours', '-2 minutes'), 340,
  strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-' || (d - 1) || ' hours', '-13 minutes'), 560,
  wv, 1, 1 FROM (
  SELECT 10 AS OAN, 2 AS ALMNO, 'Plant' AS AREA, 'TT101' AS ENAME, 60 AS d, 82.5 AS wv UNION ALL
  SELECT 10, 3, 'Plant', 'TT101', 30, 58.0 UNION ALL
  SELECT 11, 2, 'Boiler', 'PT102', 45, 9.75 UNION ALL
  SELECT 20, 4, 'Plant', 'P101', 20, 0 UNION ALL
  SELECT 20, 4, 'Plant', 'P101', 8, 0 UNION ALL
  SELECT 30, 92, 'Boiler', 'FT103', 12, 0);
INSERT INTO ALM_ONLINE VALUES
  (11, 2, 'Boiler', 'PT102', strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-2 hours', '-9 minutes'), 80,
   NULL, NULL, NULL, NULL, 9.9, 1, 1, 1),
  (20, 4, 'Plant', 'P101', strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-5 hours', '-3 minutes'), 410,
   strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-4 hours', '-53 minutes'), 20, NULL, NULL, 0, 1, 1, 3),
  (30, 93, 'Boiler', 'FT103', strftime('%Y-%m-%d %H:%M:%S.000', 'now', '-1 hours', '-1 minutes'), 0,
   NULL, NULL, NULL, NULL, 0, 1, 1, 1);
