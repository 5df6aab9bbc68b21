-- Tables of db\WaveDB.mdb (AccessDBHelper), applied when the database file is new.
-- Wave projects and their steps; a step's Id keeps the insertion order.
CREATE TABLE TB_TestProjectName (ProjectId INTEGER PRIMARY KEY AUTOINCREMENT, TestName TEXT NOT NULL, LoopTimes INTEGER NOT NULL DEFAULT 1, StepCount INTEGER NOT NULL DEFAULT 0);
CREATE TABLE TB_TestList (Id INTEGER PRIMARY KEY AUTOINCREMENT, ProjectId INTEGER NOT NULL, StepName TEXT, StepAttrib TEXT, ItemTag INTEGER);
-- PV curves (PV_Line_ListDBHelper reads the columns in this order).
CREATE TABLE TB_PVLine_List (Id INTEGER PRIMARY KEY AUTOINCREMENT, PV_Name TEXT, TestRegul INTEGER, VMP REAL, IMP REAL, PMP REAL, VOC REAL, ISC REAL, FillFctor INTEGER, PvLineLen INTEGER);
-- PV test runs (PV_TestItem) and irradiance profiles.
CREATE TABLE TB_PVTest_List (Id INTEGER PRIMARY KEY AUTOINCREMENT, TestName TEXT, TestRegul INTEGER, VMP REAL, IMP REAL, PMP REAL, VOC REAL, ISC REAL, FillFctor INTEGER, LinkTestFileName TEXT, TestFileLen INTEGER, IRR_ID INTEGER);
CREATE TABLE TB_IRR_List (ID INTEGER PRIMARY KEY AUTOINCREMENT, Irr_Name TEXT);
