-- Stand-in for the historical data file <report path>genhdm.MDB (a SQLite file under that name,
-- opened through the ODBC driver "Microsoft Access Driver (*.mdb)" with DBQ=<file>): exactly the
-- tables and columns the suite's code reads and writes. A value's key is (ReportIx, DateTime):
-- an INSERT of an existing one fails, which the code answers with an UPDATE.
-- CollectionStatus.Type: 1 hour, 2 day, 3 month. Times as in ../schema.sql ('yyyy-mm-dd hh:mm:ss.000', UTC).
CREATE TABLE Reduction (ReportIx INTEGER PRIMARY KEY, AreaName VARCHAR(32) NOT NULL,
  EName VARCHAR(32) NOT NULL, TabIx INTEGER NOT NULL, ReductionMethod INTEGER NOT NULL);
CREATE TABLE HourValues (ReportIx INTEGER NOT NULL, DateTime TIMESTAMP NOT NULL, Value DOUBLE,
  Quality INTEGER NOT NULL, PRIMARY KEY (ReportIx, DateTime));
CREATE TABLE DayValues (ReportIx INTEGER NOT NULL, DateTime TIMESTAMP NOT NULL, Value DOUBLE,
  Quality INTEGER NOT NULL, PRIMARY KEY (ReportIx, DateTime));
CREATE TABLE MonthValues (ReportIx INTEGER NOT NULL, DateTime TIMESTAMP NOT NULL, Value DOUBLE,
  Quality INTEGER NOT NULL, PRIMARY KEY (ReportIx, DateTime));
CREATE TABLE CollectionStatus (Type INTEGER PRIMARY KEY, CollectedUntil TIMESTAMP NOT NULL);
