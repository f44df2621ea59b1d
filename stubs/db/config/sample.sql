-- Sample rows for the configuration's Access file stand-in: users, alarm texts and report
-- formats with their sections and elements (objects of ../sample.sql).
INSERT INTO USERS VALUES (1000, 'Administrator'), (1001, 'Operator');
INSERT INTO ATX VALUES (2, 3), (3, 2), (4, 1), (92, 1), (93, 1);
INSERT INTO ATXtext VALUES (2, 'High alarm'), (3, 'Low alarm'), (4, 'Pump fault'),
  (92, 'Driver warning'), (93, 'Driver error');
INSERT INTO ReportFormats VALUES (1, 'Daily plant', 1), (2, 'Energy', 1), (3, 'Monthly', 2);
INSERT INTO ReportSections VALUES (1, 1, 'Temperatures', 1), (2, 1, 'Pressures', 2),
  (3, 2, 'Consumption', 1), (4, 3, 'Summary', 1);
INSERT INTO ReportElements VALUES
  (1, 'Plant', 'TT101', 0, 1, 1, 'Supply temperature', 'degC', 1),
  (2, 'Boiler', 'PT102', 0, 1, 1, 'Boiler pressure', 'bar', 2),
  (3, 'Boiler', 'FT103', 0, 4, 1, 'Fuel flow', 'm3/h', 0),
  (4, 'Plant', 'TT101', 0, 1, 1, 'Supply temperature', 'degC', 1),
  (4, 'Boiler', 'FT103', 0, 4, 2, 'Fuel flow', 'm3/h', 0);
