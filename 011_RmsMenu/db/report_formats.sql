-- The standard report formats the RMS menu's Designer knows by name and FormatID
-- (m_ReportFormatTypeIdentifier: Periodical_Report 4, Manual_Report 5), with their sections and
-- elements (objects of stubs/db/sample.sql), added to the configuration file stand-in
-- <ConfigPath><ConfigName>.MDB after stubs/setup.sh has built it. Run at each start: the elements go in
-- only while the file has no format 4 yet, and rows that are there are kept.
INSERT INTO ReportElements SELECT * FROM (VALUES
  (5, 'Plant', 'TT101', 0, 1, 1, 'Supply temperature', 'degC', 1),
  (6, 'Boiler', 'PT102', 0, 1, 1, 'Boiler pressure', 'bar', 2),
  (6, 'Boiler', 'FT103', 0, 4, 2, 'Fuel flow', 'm3/h', 0),
  (7, 'Boiler', 'FT103', 0, 4, 1, 'Fuel flow', 'm3/h', 0))
  WHERE NOT EXISTS (SELECT 1 FROM ReportFormats WHERE FormatID = 4);
INSERT OR IGNORE INTO ReportFormats VALUES (4, 'Periodical_Report', 1), (5, 'Manual_Report', 1);
INSERT OR IGNORE INTO ReportSections VALUES (5, 4, 'Temperatures', 1), (6, 4, 'Boiler', 2),
  (7, 5, 'Consumption', 1);
