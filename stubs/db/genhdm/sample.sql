-- Sample rows for the historical data file stand-in: reductions of ../sample.sql's objects with
-- hour values of the last two days, day values of the last week and month values of the last
-- three months, at the local hour, day and month starts the portal asks for (stored as UTC), and
-- how far each has been collected.
INSERT INTO Reduction VALUES (1, 'Plant', 'TT101', 0, 1), (2, 'Boiler', 'PT102', 0, 1),
  (3, 'Boiler', 'FT103', 0, 4);
WITH RECURSIVE h(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM h WHERE n < 48)
INSERT INTO HourValues SELECT r.ReportIx,
  strftime('%Y-%m-%d %H:%M:%S.000', strftime('%Y-%m-%d %H:00:00', 'now', 'localtime', '-' || n || ' hours'), 'utc'),
  r.ReportIx * 20.5 + (n % 24) * 0.25, 216 FROM Reduction r, h;
WITH RECURSIVE d(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM d WHERE n < 7)
INSERT INTO DayValues SELECT r.ReportIx,
  strftime('%Y-%m-%d %H:%M:%S.000', 'now', 'localtime', 'start of day', '-' || n || ' days', 'utc'),
  r.ReportIx * 20 + n * 0.5, 216 FROM Reduction r, d;
WITH RECURSIVE m(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM m WHERE n < 3)
INSERT INTO MonthValues SELECT r.ReportIx,
  strftime('%Y-%m-%d %H:%M:%S.000', 'now', 'localtime', 'start of month', '-' || n || ' months', 'utc'),
  r.ReportIx * 19 + n, 216 FROM Reduction r, m;
INSERT INTO CollectionStatus VALUES
  (1, strftime('%Y-%m-%d %H:%M:%S.000', strftime('%Y-%m-%d %H:00:00', 'now', 'localtime'), 'utc')),
  (2, strftime('%Y-%m-%d %H:%M:%S.000', 'now', 'localtime', 'start of day', 'utc')),
  (3, strftime('%Y-%m-%d %H:%M:%S.000', 'now', 'localtime', 'start of month', 'utc'));
