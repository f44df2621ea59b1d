-- Stand-in for the configuration's Access file <config path><config name>.MDB (a SQLite file under
-- that name, opened through the ODBC driver "Microsoft Access Driver (*.mdb)" with DBQ=<file>):
-- exactly the tables and columns the suite's code reads.
CREATE TABLE USERS (USERID INTEGER PRIMARY KEY, USERNAME VARCHAR(32) NOT NULL);
CREATE TABLE ATX (AtxNo INTEGER PRIMARY KEY, Priority TINYINT NOT NULL);
CREATE TABLE ATXtext (AtxNo INTEGER NOT NULL, ShortTxt VARCHAR(64) NOT NULL);
CREATE TABLE ReportFormats (FormatID INTEGER PRIMARY KEY, FormatName VARCHAR(64) NOT NULL,
  FormatType INTEGER NOT NULL);
CREATE TABLE ReportSections (SectionID INTEGER PRIMARY KEY, FormatID INTEGER NOT NULL,
  Description VARCHAR(64), SerialNo INTEGER NOT NULL);
CREATE TABLE ReportElements (SectionID INTEGER NOT NULL, AreaName VARCHAR(32) NOT NULL,
  ElemName VARCHAR(32) NOT NULL, TableIndex INTEGER NOT NULL, Reduction INTEGER NOT NULL,
  SerialNo INTEGER NOT NULL, Description VARCHAR(64), Unit VARCHAR(16), Decimals INTEGER);
