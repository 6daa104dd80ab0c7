-- Stand-in for the BioStar access-control database tables that IXLEVEX reads (it shares BioStar's
-- SQL Server database): the columns that the program's queries name. BioStar keeps times as Unix
-- seconds (nDateTime, nStartDate, nEndDate). The update scripts add ExcludeFromSync and isSyncToNAKO.
-- MariaDB types for the SQL Server stand-in; each COMMENT keeps the table's name as written.

CREATE TABLE IF NOT EXISTS TB_USER_DEPT
(
    nDepartmentIdn      INT NOT NULL PRIMARY KEY,
    sName               NVARCHAR(64) NULL,
    sDepartment         NVARCHAR(128) NULL,
    nParentIdn          INT NOT NULL DEFAULT 0
) COMMENT='TB_USER_DEPT';

CREATE TABLE IF NOT EXISTS TB_USER
(
    nUserIdn            INT NOT NULL PRIMARY KEY,
    sUserID             NVARCHAR(32) NULL,
    sUserName           NVARCHAR(64) NULL,
    nDepartmentIdn      INT NULL,
    sTelNumber          NVARCHAR(32) NULL,
    sEmail              NVARCHAR(64) NULL,
    nStartDate          INT NULL,
    nEndDate            INT NULL
) COMMENT='TB_USER';

CREATE TABLE IF NOT EXISTS TB_USER_CUSTOMINFO
(
    nUserIdn            INT NOT NULL PRIMARY KEY,
    sFieldValue1        NVARCHAR(128) NULL,
    sFieldValue2        NVARCHAR(128) NULL,
    sFieldValue3        NVARCHAR(128) NULL,
    sFieldValue4        NVARCHAR(128) NULL,
    sFieldValue5        NVARCHAR(128) NULL,
    sFieldValue6        NVARCHAR(128) NULL,
    sFieldValue7        NVARCHAR(128) NULL,
    sFieldValue8        NVARCHAR(128) NULL,
    sFieldValue9        NVARCHAR(128) NULL,
    sFieldValue10       NVARCHAR(128) NULL,
    sFieldValue11       NVARCHAR(128) NULL,
    sFieldValue12       NVARCHAR(128) NULL,
    sFieldValue13       NVARCHAR(128) NULL,
    sFieldValue14       NVARCHAR(128) NULL,
    sFieldValue15       NVARCHAR(128) NULL,
    sFieldValue16       NVARCHAR(128) NULL,
    sFieldValue17       NVARCHAR(128) NULL,
    sFieldValue18       NVARCHAR(128) NULL,
    sFieldValue19       NVARCHAR(128) NULL,
    sFieldValue20       NVARCHAR(128) NULL
) COMMENT='TB_USER_CUSTOMINFO';

CREATE TABLE IF NOT EXISTS TB_READER
(
    nReaderIdn          INT NOT NULL PRIMARY KEY,
    sName               NVARCHAR(64) NULL
) COMMENT='TB_READER';

CREATE TABLE IF NOT EXISTS TB_EVENT_LOG
(
    nEventLogIdn        INT NOT NULL PRIMARY KEY,
    nDateTime           INT NOT NULL,
    nReaderIdn          INT NULL,
    nEventIdn           INT NULL,
    nUserID             INT NULL,
    nIsLog              INT NULL,
    nTNAEvent           INT NULL,
    nIsUseTA            INT NULL
) COMMENT='TB_EVENT_LOG';

CREATE TABLE IF NOT EXISTS TB_EVENT_LOG_MODIFY
(
    nEventLogIdn        INT NOT NULL PRIMARY KEY,
    nDateTime           INT NOT NULL,
    nReaderIdn          INT NULL,
    nEventIdn           INT NULL,
    nUserID             INT NULL,
    nTNAEvent           INT NULL,
    nIsUseTA            INT NULL,
    nFlag               INT NULL
) COMMENT='TB_EVENT_LOG_MODIFY';

CREATE TABLE IF NOT EXISTS TB_TA_RESULT
(
    nUserIdn            INT NOT NULL,
    nDateTime           INT NOT NULL,
    nShiftIdn           INT NOT NULL DEFAULT 0,
    nTAResult           INT NULL,
    PRIMARY KEY (nUserIdn, nDateTime, nShiftIdn)
) COMMENT='TB_TA_RESULT';
