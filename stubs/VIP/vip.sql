-- Stand-in for a Softline VIP payroll company database: the VIP tables and columns that
-- TorroRo/frmVIPSync.cs and TorroRo/mySync.cs read, with a few sample employees.
CREATE TABLE IF NOT EXISTS DESC_DEPARTMENT (
    DepartmentCode   VARCHAR(10) PRIMARY KEY,
    DeptLongDesc     VARCHAR(50)
);
CREATE TABLE IF NOT EXISTS DESC_JOBGRADE (
    JobGradeCode     VARCHAR(10) PRIMARY KEY,
    JobGradeLongDesc VARCHAR(50)
);
CREATE TABLE IF NOT EXISTS DESC_JOBTITLE (
    JobTitleCode     VARCHAR(10) PRIMARY KEY,
    JobTitleLongDesc VARCHAR(50)
);
CREATE TABLE IF NOT EXISTS DESC_PAYPOINT (
    PaypointCode     VARCHAR(10) PRIMARY KEY,
    PaypointLongDesc VARCHAR(50)
);
CREATE TABLE IF NOT EXISTS EMP_INFO_FIXED (
    EmployeeCode     VARCHAR(20) PRIMARY KEY,
    EmployeeTitle    VARCHAR(10),
    Initials         VARCHAR(10),
    FullNames        VARCHAR(50),
    KnownAsName      VARCHAR(30),
    Surname          VARCHAR(50),
    IDNumber         VARCHAR(20),
    DateOfBirth      DATE,
    DateEngaged      DATE,
    TerminationDate  DATE,
    HomeTelNo        VARCHAR(20),
    WorkTelNo        VARCHAR(20),
    CellPhoneNo      VARCHAR(20),
    EmailAddress     VARCHAR(80),
    ManagerCode      VARCHAR(20),
    DepartmentCode   VARCHAR(10),
    JobGradeCode     VARCHAR(10),
    JobTitleCode     VARCHAR(10),
    PaypointCode     VARCHAR(10)
);
CREATE TABLE IF NOT EXISTS PH_FIXED_INFO (
    EmployeeCode     VARCHAR(20) PRIMARY KEY,
    ClockCardNumber  VARCHAR(20)
);

INSERT IGNORE INTO DESC_DEPARTMENT VALUES ('ADM', 'Administration'), ('PRD', 'Production');
INSERT IGNORE INTO DESC_JOBGRADE VALUES ('A1', 'Grade A1'), ('B2', 'Grade B2');
INSERT IGNORE INTO DESC_JOBTITLE VALUES ('CLK', 'Clerk'), ('OPR', 'Machine Operator');
INSERT IGNORE INTO DESC_PAYPOINT VALUES ('HO', 'Head Office'), ('FAC', 'Factory');
INSERT IGNORE INTO EMP_INFO_FIXED VALUES
    ('E001', 'Mr', 'J', 'John', 'Johnny', 'Sample', '8001015009087', '1980-01-01', '2010-03-01', NULL,
     '0110000001', '0110000101', '0820000001', 'john.sample@example.com', '', 'ADM', 'A1', 'CLK', 'HO'),
    ('E002', 'Ms', 'M', 'Mary', '', 'Example', '8502020010088', '1985-02-02', '2012-06-15', NULL,
     '0110000002', '0110000102', '0820000002', 'mary.example@example.com', 'E001', 'PRD', 'B2', 'OPR', 'FAC'),
    ('E003', 'Mr', 'P', 'Peter', '', 'Former', '7503035011089', '1975-03-03', '2005-01-10', '2015-12-31',
     '', '', '', '', '', 'PRD', 'B2', 'OPR', 'FAC');
INSERT IGNORE INTO PH_FIXED_INFO VALUES ('E001', '1001'), ('E002', '1002'), ('E003', '1003');
