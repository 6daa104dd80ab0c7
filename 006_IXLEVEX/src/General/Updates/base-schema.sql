-- Tables that the update scripts (vs1231*.cs) and the entity classes expect to exist already and that
-- no script creates: the older base schema, in its plainest working form. Columns that the scripts
-- add themselves (vs1231.cs, vs1231.AddColumns.cs, and LastDateModified/LastDateSynchronised on every table)
-- are left to them. Written for the SQL Server stand-in (MariaDB): TINYINT(1) is SQL Server's bit,
-- DATETIME(3) its datetime, and each table's COMMENT keeps its name as written (stubs/SqlServer).
-- Applied by stubs/start-hosts.sh when it creates the database.

CREATE TABLE IF NOT EXISTS tblShiftRounding
(
    ShiftRoundingID                          INT NOT NULL PRIMARY KEY,
    Description                              NVARCHAR(250) NULL
) COMMENT='tblShiftRounding';

INSERT INTO tblShiftRounding (ShiftRoundingID, Description) VALUES (1, 'None'), (2, 'Up'), (3, 'Down'), (4, 'Fixed');

CREATE TABLE IF NOT EXISTS tblHoursRequiredInterval
(
    HoursRequiredIntervalID                  INT NOT NULL PRIMARY KEY,
    Description                              NVARCHAR(250) NULL
) COMMENT='tblHoursRequiredInterval';

CREATE TABLE IF NOT EXISTS tblShift
(
    ShiftID                                  INT NOT NULL PRIMARY KEY,
    Name                                     NVARCHAR(250) NULL,
    Description                              NVARCHAR(250) NULL,
    Time_ShiftStart                          DATETIME(3) NULL,
    Time_ShiftEnd                            DATETIME(3) NULL,
    From_ShiftRoundingID                     INT NULL,
    From_ShiftRoundingMinutes                INT NULL,
    To_ShiftRoundingID                       INT NULL,
    To_ShiftRoundingMinutes                  INT NULL,
    isLunch                                  TINYINT(1) NULL,
    Time_LunchStart                          DATETIME(3) NULL,
    Time_LunchEnd                            DATETIME(3) NULL,
    From_LunchRoundingID                     INT NULL,
    From_LunchRoundingMinutes                INT NULL,
    Lunch_IncludeLimit                       INT NULL,
    Include_IfMinutesBeforeStart             INT NULL,
    Include_IfMinutesAfterEnd                INT NULL,
    To_LunchRoundingID                       INT NULL,
    To_LunchRoundingMinutes                  INT NULL,
    TotalTime_Hours                          INT NULL,
    TotalTime_Minutes                        INT NULL,
    isBreak                                  TINYINT(1) NULL,
    Break_Hours                              INT NULL,
    Break_Minutes                            INT NULL,
    SalaryMultiplier                         DECIMAL(18,2) NULL,
    SalaryMultiplier_Overtime                DECIMAL(18,2) NULL,
    isFixedLunch                             TINYINT(1) NULL,
    FixedLunch_Hours                         DECIMAL(18,2) NULL,
    FixedLunch_Minutes                       DECIMAL(18,2) NULL,
    Date_ActiveFrom                          DATETIME(3) NULL,
    Date_ActiveTo                            DATETIME(3) NULL,
    ActiveFrom_Hour                          INT NULL,
    ActiveFrom_Minute                        INT NULL,
    ActiveTo_Hour                            INT NULL,
    ActiveTo_Minute                          INT NULL,
    Split_OnSaturdays                        TINYINT(1) NULL,
    Split_OnSundays                          TINYINT(1) NULL,
    Split_OnHolidays                         TINYINT(1) NULL,
    IsSaturdayShift                          TINYINT(1) NULL,
    IsSundayShift                            TINYINT(1) NULL,
    IsHolidayShift                           TINYINT(1) NULL,
    isDisabled                               TINYINT(1) NULL,
    IncludeFixedLunchIfLessThanMinutes       INT NULL
) COMMENT='tblShift';

CREATE TABLE IF NOT EXISTS tblGroup
(
    GroupID                                  INT NOT NULL PRIMARY KEY,
    Name                                     NVARCHAR(250) NULL,
    Description                              NVARCHAR(250) NULL,
    Day_Monday                               TINYINT(1) NULL,
    Day_Tuesday                              TINYINT(1) NULL,
    Day_Wednesday                            TINYINT(1) NULL,
    Day_Thursday                             TINYINT(1) NULL,
    Day_Friday                               TINYINT(1) NULL,
    Day_Saturday                             TINYINT(1) NULL,
    Day_Sunday                               TINYINT(1) NULL,
    WorkDay_Monday                           TINYINT(1) NULL,
    WorkDay_Tuesday                          TINYINT(1) NULL,
    WorkDay_Wednesday                        TINYINT(1) NULL,
    WorkDay_Thursday                         TINYINT(1) NULL,
    WorkDay_Friday                           TINYINT(1) NULL,
    WorkDay_Saturday                         TINYINT(1) NULL,
    WorkDay_Sunday                           TINYINT(1) NULL,
    isDisabled                               TINYINT(1) NULL
) COMMENT='tblGroup';

CREATE TABLE IF NOT EXISTS tblGroupAllocation
(
    GroupAllocationID                        INT NOT NULL PRIMARY KEY,
    HoursRequiredIntervalID                  INT NULL,
    HoursRequired                            DECIMAL(18,2) NULL,
    DepartmentID                             INT NULL
) COMMENT='tblGroupAllocation';

CREATE TABLE IF NOT EXISTS tblGroupGroupAllocation
(
    GroupAllocationID                        INT NOT NULL,
    GroupID                                  INT NOT NULL,
    isActive                                 TINYINT(1) NULL,
    PRIMARY KEY (GroupAllocationID, GroupID)
) COMMENT='tblGroupGroupAllocation';

CREATE TABLE IF NOT EXISTS tblShiftGroup
(
    ShiftID                                  INT NOT NULL,
    GroupID                                  INT NOT NULL,
    isEnabled                                TINYINT(1) NULL,
    PRIMARY KEY (ShiftID, GroupID)
) COMMENT='tblShiftGroup';
