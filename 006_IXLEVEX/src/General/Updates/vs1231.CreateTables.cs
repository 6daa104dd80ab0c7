/*
 * Registers one batch of table-creation scripts with the shared database-update object, handing
 * each script over under the name of the table it creates. The only work is in
 * AddCreateTableQueries, which builds a single dictionary from table name to a SQL Server CREATE
 * TABLE script and passes it to g_DataBaseUpdate in one call. Several scripts declare REFERENCES
 * to other tables in the same batch, so those tables must exist before the referencing script can
 * run. The scripts themselves hold no existence checks.
 */
using System;
using System.Collections.Generic;

namespace IXLEVEX.General.Updates
{
    public partial class vs1231
    {
        #region AddCreateTableQueries
        /// <summary>
        /// Runs no SQL itself and returns nothing. Its only effect is the single
        /// AddCreateTableQuery call on the static g_DataBaseUpdate instance. Calling it more than
        /// once hands over the same set of scripts again.
        /// </summary>
        private void AddCreateTableQueries()
        {
            // Each key is a table name, and its value is the raw T-SQL script that creates that
            // table. Dictionary.Add backs the collection initializer, so a repeated key would
            // throw ArgumentException while the dictionary is being built, before
            // AddCreateTableQuery is reached. Scripts with foreign keys, such as tblExportBatchRun
            // referencing tblExportBatch, come after the tables they reference in the initializer.
            // However, Dictionary<TKey,TValue> does not promise to enumerate in insertion order.
            // When adding a script, keep the key equal to the table name inside it and place it
            // after every table it references.
            IXLEVEX.Class.DataBaseUpdate.g_DataBaseUpdate.AddCreateTableQuery(new Dictionary<string, string>()
            {
                {
                    "tblCustomReportColumn", 
                    @"
create table tblCustomReportColumn
(
	CustomReportColumnID		int			Primary Key,
	[Description]				varchar(150)	null
)	
"
                },
                {
                    "tblBatchRunStatus", 
                    @"
create table tblBatchRunStatus
(
	BatchRunStatusID				int		Primary Key,
	Description						varchar(150)	null
)"
                },
                {
                    "tblGroupAllocationNoOvertimeRate", 
                    @"
create table tblGroupAllocationNoOvertimeRate
(
	GroupAllocationNoOvertimeRateID					int			Primary Key,
	GroupAllocationID								int			null,
	Rate											float		null,
	LastDateModified								datetime	null,
	LastDateSynchronised							datetime	null
)
"
                },
                {
                    "tblSMSMessageStatus", 
                    @"
create table tblSMSMessageStatus
(
	SMSMessageStatusID			int		Primary Key,
	[Description]				nvarchar(75)
)	
"
                },
                {
                    "tblSMSMessage", 
                    @"
create table tblSMSMessage
(
	SMSMessageID			int				Primary Key,
	SMSMessageStatusID		int				null,
	Date_Created			datetime		null,
	Date_Sent				datetime		null,
	From_LanvatiaUserID			int				null,
	To_SMSContactID			int				null,
	To_LanvatiaUserID			int				null,
	To_LanvatiaEmployeeID		int				null,
	To_SMSGroupID			int				null,
	To_LanvatiaDepartmentID		int				null,
	Number_From				varchar(20)		null,
	Number_To				varchar(20)		null,
	[Message]				varchar(500)	null,
	BatchUI					uniqueidentifier	null,
	Date_LastDeliveryCheck	datetime		null,
	FailReason				nvarchar(500)	null
)
"
                },
                {
                    "tblSMSDistributionOption", 
                    @"
create table tblSMSDistributionOption
(
	SMSDistributionOptionID			int			Primary Key,
	Description						nvarchar(100)	null
)
"
                },
                {
                    "tblSMSDistributionOptionLanvatiaUser", 
                    @"
create table tblSMSDistributionOptionLanvatiaUser
(
	SMSDistributionOptionID			int				not null,
	LanvatiaUserID						int				not null,
	CustomValue						int				null
)
"
                },
                { 
                    "tblImage", 
                    @"
CREATE TABLE [tblImage]
(
	[ImageName] [nvarchar](150) NULL,
	[ActualImage] [image] NULL
) 
"
                },
                {
                    "tblGroupAllocationSubtractRate", 
                    @"
create table tblGroupAllocationSubtractRate
(
	GroupAllocationSubtractRateID			int				Primary Key,
	GroupAllocationID						int				NULL,
	Rate									decimal(18,2)	NULL
)
"
                },
                {
                    "tblExportBatchType", @"
create table tblExportBatchType
(
	ExportBatchTypeID       INT     Primary Key,
	Description             nvarchar(50)    NULL
)
"
                },
                {
                    "tblLeaveType", @"
create table tblLeaveType
(
	LeaveTypeID         INT             Primary Key,
	Name                nvarchar(75)    NULL,
	Description         text            NULL
)"
                },
                {
                    "tblReasonCode", @"
create table tblReasonCode
(
	ReasonCodeID        INT             Primary Key,
	Code                nvarchar(4)     NULL,
	Description         text            NULL
)
"
                },
                {
                    "tblExportRounding", @"
create table tblExportRounding
(
	ExportRoundingID	int				Primary Key,
	Description			nvarchar(50)	NULL
)"
                },
                { 
                    "tblExportBatch", 
                    @"
create table tblExportBatch
(
	ExportBatchID								int				Primary	Key,
	BatchNo										nvarchar(10)	NULL,
	CompanyNo									nvarchar(15)	NULL,
	DepartmentID								nvarchar(5)		NULL,
	MultiplyNumbersBy							decimal(18,2)	NULL,
	IsDelimeted									bit				NULL,
	DelimeterValue								nvarchar(5)		NULL,
)
"
                },
                {
                    "tblExportBatchColumn", 
                    @"
create table tblExportBatchColumn
(
	ExportBatchColumnID                         int             Primary Key,
	ExportBatchID                               int             NULL,
	ColumnName									nvarchar(50)	NULL,
	ColumnHeading								nvarchar(50)	NULL,
	ExportDataTypeID							int				NULL,
	ExportRoundingID							int				NULL,
	ExportRoundingValueID						int				NULL,
	ExceptionTime_LessThan						decimal(18,2)	NULL,
	ExceptionTime_LessThanEqual					decimal(18,2)	NULL,
	ExceptionTime_GreaterThan					decimal(18,2)	NULL,
	ExceptionTime_GreaterThanMultiplyFirst		decimal(18,2)	NULL,
	ExceptionTime_GreaterThanMultiplyFirstBy	decimal(18,2)	NULL,
	ExceptionTime_GreaterThanRestBy				decimal(18,2)	NULL,
	BonusTime_FromHour							int				NULL,
	BonusTime_FromMinute						int				NULL,
	BonusTime_ToHour							int				NULL,
	BonusTime_ToMinute							int				NULL,
	BonusTime_Monday							bit				NULL,
	BonusTime_Tuesday							bit				NULL,
	BonusTime_Wednesday							bit				NULL,
	BonusTime_Thursday							bit				NULL,
	BonusTime_Friday							bit				NULL,
	BonusTime_Saturday							bit				NULL,
	BonusTime_Sunday							bit				NULL,
	BonusTime_DayList							text			NULL
)
"
                },
                {
                    "tblExportDataType", 
                    @"
create table tblExportDataType
(
	ExportDataTypeID	int				Primary Key,
	Description			nvarchar(50)	NULL
)
"
                }, 
                {
                    "tblExportRoundingValue", 
                    @"
create table tblExportRoundingValue
(
	ExportRoundingValueID	int				Primary Key,
	ExportDataTypeID		int				NULL,
	Description				decimal(18,2)	NULL
)
"
                }, 
                {
                    "tblExportBatchColumnShift", 
                    @"
create table tblExportBatchColumnShift
(
	ExportBatchColumnShiftID				int				Primary Key,
	ExportBatchColumnID					    int				NULL,
	ShiftID							        int				NULL,
	UseNormalRate					        bit				NULL
)
"
                }, 
                {
                    "tblExportBatchColumnShiftType", 
                    @"
create table [tblExportBatchColumnShiftType]
(
	ExportBatchColumnShiftTypeID		Int				Primary Key,
	Description							nvarchar(50)	NULL
)"
                }, 
                {
                    "tblLeave", 
                    @"
 CREATE TABLE [tblLeave](
	[LeaveID] [int] PRIMARY KEY ,
	[LeaveLineNr] [nvarchar] (4) NOT NULL,
	[LeaveTypeID] [int] NOT NULL,
	[EmployeeID] [int] NOT NULL,
	[LeaveTakenFrom] [DateTime] NOT NULL,
	[LeaveTakenTo] [DateTime] NOT NULL,
	[DaysTaken] [int] NOT NULL,
	[ReasonCodeID] [int] NOT NULL ,
	[LeaveReason] [nvarchar] (100) NOT NULL,
	[DoctorName] [nvarchar] (50) NOT NULL,
	[DoctorPracticeNr] [nvarchar] (20) NOT NULL,
	[NoteRecieved] [Bit] NOT NULL ,
	[LeaveRefNr] [nvarchar] (20) NOT NULL ,
	[Comments] [nvarchar] (500) NULL
)
"
                }, 
                {
                    "tblTnAEventCode", 
                    @"
create table tblTnAEventCode
(
	TnAEventCode	INT				PRIMARY KEY,
	Number			int				NULL,
	Description		nvarchar(150)	NULL
)
"
                }, 
                {
                    "tblLanvatiaUser", 
                    @"
create table tblLanvatiaUser
(
	LanvatiaUserID		int				PRIMARY KEY,
	Firstname		nvarchar(75)	NULL,
	Lastname		nvarchar(75)	NULL,
	Username		nvarchar(75)	NULL,
	Password		nvarchar(75)	NULL,
	CellphoneNr		nvarchar(75)	NULL,
	EMailAddress	nvarchar(75)	NULL
)
"
                }, 
                {
                    "tblPageAccess", 
                    @"
create table tblPageAccess
(
	PageAccessID		int				PRIMARY KEY,
	[Name]				nvarchar(100)	NULL
)
"
                }, 
                {
                    "tblLanvatiaUserPageAccess", 
                    @"
create table tblLanvatiaUserPageAccess
(
	LanvatiaUserID			int		NOT NULL,
	PageAccessID		int		NOT NULL
)
"
                }, 
                {
                    "tblVIPPayrolCompany", 
                    @"
create table tblVIPPayrolCompany
(
	VIPPayrolCompanyID		INT				Primary Key,
	[Name]					nvarchar(10)	NULL,
	Username				nvarchar(25)	NULL,
	PasswordHashed			nvarchar(100)	NULL
)
"
                }, 
                {
                    "tblVIPColumnType", 
                    @"
create table tblVIPColumnType
(
	VIPColumnTypeID				INT				PRIMARY KEY,
	[Name]						nvarchar(50)	NULL
)
"
                }, 
                {
                    "tblVIPColumn", 
                    @"
create table tblVIPColumn
(
	VIPColumnID			INT				PRIMARY KEY,
	VIPColumnTypeID		INT				NULL,		
	[Name]				nvarchar(100)	NULL
)
"
                }, 
                {
                    "tblSplitLunch_Option", 
                    @"
create table tblSplitLunch_Option
(
	SplitLunch_OptionID				INT					PRIMARY KEY,
	Description						nvarchar(75)		NULL
)
"
                }, 
                {
                    "tblLogEntry", 
                    @" 
create table tblLogEntry
(
	LogEntryID				INT				PRIMARY KEY,
	nUserIdn				int				NULL,
	LoggedTime				datetime		NULL,
	LogEntryEventID			int				NULL,
	nReaderIdn				int				NULL,
	ReaderName				nvarchar(100)	NULL,
	IsDisabled				bit				NULL
)
"
                }, 
                {
                    "tblLogEntryEvent", 
                    @"
create table tblLogEntryEvent
(
	LogEntryEventID			INT				PRIMARY KEY,
	Description				nvarchar(100)	NULL
)
"
                }, 
                {
                    "tblLanvatiaDepartment", 
                    @"
create table tblLanvatiaDepartment
(
	LanvatiaDepartmentID			int				Primary Key,
	ClockSystemID				nvarchar(40)	null,
	ParentLanvatiaDepartmentID		int				NULL,
	[Name]						nvarchar(100)	NULL,
	DisplayName					nvarchar(100)	NULL
)
"
                }, 
                {
                    "tblLanvatiaEmployee", 
                    @"
create table tblLanvatiaEmployee
(
	LanvatiaEmployeeID				int				Primary Key,
	ClockSystemID				nvarchar(40)	NULL,
	EmployeeCode				nvarchar(50)	NULL,
	IDNumber					nvarchar(50)	NULL,
	Title						nvarchar(50)	NULL,
	Firstname					nvarchar(50)	NULL,
	Lastname					nvarchar(100)	NULL,
	KnownAsName					nvarchar(100)	NULL,
	JobGrade					nvarchar(100)	NULL,
	JobTitle					nvarchar(100)	NULL,
	TelNumber					nvarchar(30)	NULL,
	CellNumber					nvarchar(30)	NULL,
	FaxNumber					nvarchar(30)	NULL,
	Email						nvarchar(75)	NULL,
	Date_BirthDate				datetime		NULL
)
"
                }, 
                {
                    "tblLanvatiaDepartmentLanvatiaEmployee", 
                    @"
create table tblLanvatiaDepartmentLanvatiaEmployee
(
	LanvatiaDepartmentLanvatiaEmployeeID		int			Primary Key,
	LanvatiaDepartmentID					int			NULL,
	LanvatiaEmployeeID						int			NULL,
	Date_From							datetime	NULL,
	Date_To								datetime	NULL
)
"
                }, 
                {
                    "tblLanvatiaEmployeeEmployementHistory", 
                    @"
create table tblLanvatiaEmployeeEmployementHistory
(
	LanvatiaEmployeeEmployementHistoryID			int				PRIMARY KEY,
	LanvatiaEmployeeID								int				NULL,
	Date_FromEmployed							datetime		NULL,
	Date_ToEmployed								datetime		NULL,
	CancelReason								text			NULL
)
"
                }, 
                {
                    "tblLanvatiaCustomField", 
                    @"
create table tblLanvatiaCustomField
(
	LanvatiaCustomFieldID			int				PRIMARY KEY,
	[Name]						nvarchar(150)	NULL
)
"
                }, 
                {
                    "tblLanvatiaEmployeeCustomField", 
                    @"
create table tblLanvatiaEmployeeCustomField
(
	LanvatiaEmployeeID				int				NOT NULL,
	LanvatiaCustomFieldID			int				NOT NULL,
	[Value]						text			NULL
)
"
                }, 
                { 
                    "tblBioStarField", 
                    @"
create table tblBioStarField
(
	BioStarFieldID			int				Primary Key,
	Description				nvarchar(150)	null
)
"
                }, 
                {
                    "tblLanvatiaCustomFieldBioStarField", 
                    @"
create table tblLanvatiaCustomFieldBioStarField
(
	LanvatiaCustomFieldID		int				NOT NULL,
	BioStarFieldID			int				NOT NULL
)
"
                }, 
                {
                    "tblLanvatiaUserLanvatiaDepartment", 
                    @"
create table tblLanvatiaUserLanvatiaDepartment
(
	LanvatiaUserLanvatiaDepartmentID	INT		Primary Key,
	LanvatiaUserID					int		NULL,
	LanvatiaDepartmentID			int		NULL
)
"
                }, 
                {
                    "tblExportBatchLanvatiaDepartment", 
                    @"
create table tblExportBatchLanvatiaDepartment
(
	ExportBatchLanvatiaDepartmentID		int				PRIMARY KEY,
	ExportBatchID					int				NULL,
	LanvatiaDepartmentID				int				NULL
)
"
                }, 
                {
                    "tblExportBatchRun", 
                    @"
create table tblExportBatchRun
(
	ExportBatchRunID				int				Primary Key,
	ExportBatchID				    int				References tblExportBatch (ExportBatchID),
	DateFrom						datetime		null,
	DateTo							datetime		null,
	RequiredHours					float   		null,
	IsApproved						bit				null,
	IsLocked						bit				null,
	DateApproved					datetime		null,
	DateLocked						datetime		null
)"
                }, 
                {
                    "tblExportBatchRunExportBatchColumn", 
                    @"
create table tblExportBatchRunExportBatchColumn
(
	ExportBatchRunExportBatchColumnID			int			Primary Key,
	ExportBatchRunID							int			References tblExportBatchRun (ExportBatchRunID),
	LanvatiaEmployeeID								int			References tblLanvatiaEmployee (LanvatiaEmployeeID),
	ExportBatchColumnID							int			References tblExportBatchColumn (ExportBatchColumnID),
	Date_LastCalculated							datetime	not null,
	Total										float		not null
)
"
                }, 
                {
                    "tblLanvatiaCustomFieldVIPColumn", 
                    @"
create table tblLanvatiaCustomFieldVIPColumn
(
	LanvatiaCustomFieldVIPColumnID	int				PRIMARY KEY,
	VIPPayrolCompanyID			int				NULL,	
	VIPColumnID					int				NULL,
	LanvatiaCustomFieldID			int				NULL
)"
                }, 
                {
                    "tblLanvatiaReportField", 
                    @"
create table tblLanvatiaReportField
(
	LanvatiaReportFieldID		INT		Primary Key,
	Description				nvarchar(100)		NULL
)
"
                }, 
                {
                    "tblReportCustomField", 
                    @"
create table tblReportCustomField
(
	ReportCustomFieldID		int				Primary Key,
	FieldNumber				int				NULL,
	Title					nvarchar(75)	NULL,
	LanvatiaReportFieldID		int				NULL,
	LanvatiaCustomFieldID		int				NULL
)
"
                }, 
                {
                    "tblLanvatiaReader", 
                    @"
create table tblLanvatiaReader
(
	LanvatiaReaderID			int				PRIMARY KEY,
	ClockSystemID			int				NULL,
	Name					nvarchar(150)	NULL,
	Synchronize255Fields	bit				NULL,
	Disabled				bit				NULL
)
"
                }, 
                { 
                    "tblCountry", @"
CREATE TABLE tblCountry
(
	CountryID		int				PRIMARY KEY,
	Description		nvarchar(150)	NOT NULL
)"
                    },
                    { 
                        "tblFixedHoliday", 
                        @"
CREATE TABLE tblFixedHoliday
(
	FixedHolidayID		int			PRIMARY KEY,
	CountryID			int			NOT NULL,
	HolidayDate			datetime	NOT NULL
)"
                    }, 
                    { 
                        "tblSMSContact", 
                        @"
create table tblSMSContact
(
	SMSContactID			int				Primary Key,
	LanvatiaUserID				int				NULL,
	[Name]					varchar(100)	NULL,
	[Surname]				varchar(100)	null,
	[Initials]				varchar(15)		null,
	[Title]					varchar(35)		null,
	[Company]				varchar(150)	null,
	[Cellphone]				varchar(20)		null,
	[Email]					varchar(150)	null,	
	DisplayName				bit				null,
	IsPublic				bit				null
)
"
                        }, 
                        { 
                            "tblSMSGroup", 
                            @"
create table tblSMSGroup
(
	SMSGroupID			int				Primary Key,
	[Name]				nvarchar(150)	null,
	[Description]		text			null
)
"
                        }, 
                        { 
                            "tblSMSGroupSMSContact", @"
create table tblSMSGroupSMSContact
(
	SMSGroupID			int				NOT NULL,
	SMSContactID		int				NOT NULL
)
"
                        }, 
                        { 
                            "tblSMSGroupLanvatiaUser", @"
create table tblSMSGroupLanvatiaUser
(
	SMSGroupID			int				NOT NULL,
	LanvatiaUserID			int				NOT NULL
)
"
                        }, 
                        { 
                            "tblSMSGroupLanvatiaDepartment", @"
create table tblSMSGroupLanvatiaDepartment
(
	SMSGroupID			int				NOT NULL,
	LanvatiaDepartmentID	int				NOT NULL
)
"
                        }, 
                        { 
                            "tblSMSGroupLanvatiaEmployee", @"
create table tblSMSGroupLanvatiaEmployee
(
	SMSGroupID			int				NOT NULL,
	LanvatiaEmployeeID		int				NOT NULL
)
"
                        }, 
                        { 
                            "tblAbsenteeismReason", 
                            @"
create table tblAbsenteeismReason
(
	AbsenteeismReasonid		int		Primary Key,
	Name					varchar(150)	null,
	[Description]			varchar(250)	null,
	IsDisabled				bit				null
)"
                        }, 
                        { 
                            "tblAbsenteeism", 
                            @"
create table tblAbsenteeism
(
	AbsenteeismID			int			Primary Key,
	LanvatiaEmployeeID			int			References tblLanvatiaEmployee (LanvatiaEmployeeID),
	Date_Absent				datetime	not null,
	AbsenteeismReasonID		int			References tblAbsenteeismReason (AbsenteeismReasonID),
	ShiftID					int			References tblShift (ShiftID),
	LeaveID					int			References tblLeave (LeaveID),
	Comments				varchar(450)	null
)"
                        }, 
                        { 
                            "tblLanvatiaForm", 
                            @"
create table tblLanvatiaForm
(
	LanvatiaFormID					int			Primary Key,
	Name						varchar(150)	null,
	FormName					varchar(150)	null,
	LinkDisplayText				varchar(150)	null,
	IconName					varchar(150)	null,
	AccessFieldName				varchar(150)	null
)"
                        }, 
                        { 
                            "tblLanvatiaFormLanvatiaUser", 
                            @"
create table tblLanvatiaFormLanvatiaUser
(
	LanvatiaFormID					int			not null References tblLanvatiaForm (LanvatiaFormID),
	LanvatiaUserID					int			not null references tblLanvatiaUser (LanvatiaUserID),
	[Weight]					float		null	
)"
                        }, 
                        { 
                            "tblExportBatchLastShift", 
                            @"
create table tblExportBatchLastShift
(
	ExportBatchLastShiftID			int			Primary Key,
	ExportBatchID					int			References tblExportBatch (ExportBatchID),
	FromHour						int			null,
	FromMinute						int			null,
	ToHour							int			null,
	ToMinute						int			null,
	Multiplier						float		null
)"
                        }, 
                        { 
                            "tblExportBatchRunLastShift", 
                            @"
create table tblExportBatchRunLastShift
(
	ExportBatchRunLastShiftID			int			Primary Key,
	ExportBatchRunID				int			References tblExportBatchRun (ExportBatchRunID),
	FromHour						int			null,
	FromMinute						int			null,
	ToHour							int			null,
	ToMinute						int			null,
	Multiplier						float		null
)"
                        }, 
                        { 
                            "tblLogEntryInstance", 
                            @"
create table tblLogEntryInstance
(
	LogEntryInstanceID				int			Primary Key,
	LanvatiaEmployeeID					int			References tblLanvatiaEmployee (LanvatiaEmployeeID),
	StartLogEntryID					int			References tblLogEntry (LogEntryID),
	EndLogEntryID					int			References tblLogEntry (LogEntryID),
	ShiftID							int			References tblShift (ShiftID),
	InstanceDate					datetime	not null,
	StartTime						datetime	not null,
	EndTime							datetime	not	null,
	ShiftRequiredHours				float		null,
	TotalDuration					float		null,
	NormalTime						float		null,
	Overtime						float		null,
	LunchTime						float		null,
	BreakTime						float		null,
	Multiplier_NormalTime			float		null,
	Multiplier_Overtime				float		null,
	IncludeAsNormalTime				bit			null,
	SplitLogEntryInstanceID			int			References tblLogEntryInstance (LogEntryInstanceID)
)
"
                        }, 
                        { 
                            "tblLogEntryDailySummary", 
                            @"
create table tblLogEntryDailySummary
(
	LogEntryDailySummaryID			int		Primary Key,
	LanvatiaEmployeeID					int		References tblLanvatiaEmployee (LanvatiaEmployeeID),
	ShiftID							int		References tblShift (ShiftID),
	RegistryDate					datetime	null,
	TotalTime						float		null,
	NormalTime						float		null,
	Overtime						float		null,
	LunchTime						float		null,
	BreakTime						float		null,
	Multiplier_NormalTime			float		null,
	Multiplier_Overtime				float		null,
	IncludeAsNormalTime				bit			null
)
"
                        }, 
                        { 
                            "tblLogEntryDailySummaryInstance", 
                            @"
create table tblLogEntryDailySummaryInstance
(
	LogEntryDailySummaryID			int	not null References tblLogEntryDailySummary (LogEntryDailySummaryID),
	LogEntryInstnaceID				int	not null References tblLogEntryInstance (LogEntryInstanceID)
)
"
                        }, 
                        { 
                            "tblExportBatchRunColumnLogEntryDailySummary", @"
create table tblExportBatchRunColumnLogEntryDailySummary
(
	ExportBatchRunExportBatchColumnID			int	not null References tblExportBatchRunExportBatchColumn (ExportBatchRunExportBatchColumnID),
	LogEntryDailySummaryID						int	not null References tblLogEntryDailySummary (LogEntryDailySummaryID)
)
"
                        }, 
                        { 
                            "tblLogEntryLogType", 
                            @"
create table tblLogEntryLogType
(
	LogEntryLogTypeID			int		Primary Key,
	[Description]				varchar(150)	null
)"
                        }, 
                        { 
                            "tblLogEntryLog", 
                            @"
create table tblLogEntryLog
(
	LogEntryLogID				int			Primary Key,
	LogEntryID					int			References tblLogEntry (LogEntryID),
	LanvatiaUserID					int			References tblLanvatiaUser (LanvatiaUserID),
	LogEntryLogTypeID			int			References tblLogEntryLogType (LogEntryLogTypeID),
	DateModified				datetime	not null,
	[Description]				varchar(450)	not null,
	RuleApplied					varchar(450)	not null
)"
                        }, 
                        { 
                            "tblExportBatchRunDepartmentStatus", 
                            @"
create table tblExportBatchRunDepartmentStatus
(
	ExportBatchRunDepartmentStatusID		int			Primary Key,
	ExportBatchRunID						int			References tblExportBatchRun (ExportBatchRunID),
	LanvatiaDepartmentID						int			References tblLanvatiaDepartment (LanvatiaDepartmentID),	
	LanvatiaUserID								int			References tblLanvatiaUser (LanvatiaUSerID),
	IsApproved				bit			not null,
	DateApproved			datetime	not null
)"
                        }, 
                        { 
                            "tblExportBatchRunColumnUpdate", 
                            @"
create table tblExportBatchRunColumnUpdate
(
	ExportBatchRunColumnUpdateID			int		Primary Key,
	ExportBatchRunExportBatchColumnID		int		References tblExportBatchRunExportBatchColumn (ExportBatchRunExportBatchColumnID),
	LanvatiaUserID				int		References tblLanvatiaUser (LanvatiaUserID),
	DateModified			datetime not null,
	ValuePreEdit			varchar(150) not null,
	ValuePostEdit			varchar(150)	not null
)"
                        }, 
                        { 
                            "tblStandardReportColumn", 
                            @"
create table tblStandardReportColumn
(
	StandardReportColumnID		int		Primary Key,
	Name				varchar(250)	null
)"
                        }, 
                        { 
                            "tblUserReportSetup", 
                            @"
create table tblUserReportSetup
(
	UserReportSetupID		int			Primary Key,
	Name					varchar(150)	null,
	[Description]			varchar(450)	null,
	LanvatiaUserID				int				null
)"
                        }, 
                        { 
                            "tblUserReportColumn", 
                            @"
create table tblUserReportColumn
(
	UserReportColumnID		int				Primary Key,
	UserReportSetupID		int				References tblUserReportSetup (UserReportSetupID),
	[Index]					int				null,
	Heading					varchar(150)	null,
	Visible					bit				null
)"
                        }, 
                        { 
                            "tblUserReportStandardColumn", @"
create table tblUserReportStandardColumn
(
	UserReportColumnID				int			Not Null References tblUserReportColumn (UserReportColumnID),
	StandardReportColumnID			int			Not Null References tblStandardReportColumn (StandardReportColumnID)
)"
                        }, 
                        { 
                            "tblUserReportShiftColumn", 
                            @"
create table tblUserReportShiftColumn
(
	UserReportShiftColumnID			int			Primary Key,
	UserReportColumnID				int			Not Null References tblUserReportColumn (UserReportColumnID),
	ShiftID							int			Not Null References tblShift (ShiftID),
	IsNormalRate					bit			not null
)"
                        }, 
                        { 
                            "tblUserReportCustomColumn", @"
 create table tblUserReportCustomColumn
 (
 	UserReportColumnID				int			Not Null References tblUserReportColumn (UserReportColumnID),
	CustomReportColumnID			int			Not Null References tblCustomReportColumn (CustomReportColumnID)
 ) 
"
                        }, 
                        { 
                            "tblUserReportLeaveColumn", @"
 create table tblUserReportLeaveColumn
 (
 	UserReportColumnID				int			Not Null References tblUserReportColumn (UserReportColumnID),
	LeaveTypeID						int			Not Null References tblLeaveType (LeaveTypeID)
 )
"
                        }, 
                        { 
                            "tblLanvatiaFile", 
                            @"
create table tblLanvatiaFile
(
	LanvatiaFileID					int				Primary Key,
	[Name]						varchar(250)	null,
	[Description]				text			null,
	[FileName]					varchar(150)	null,
	[EncryptedFileName]			varchar(150)	null,
	[ZipFileName]				varchar(150)	null,
	IsLocked					bit				null,
	IsUploaded					bit				null,
	DateAdded					datetime		null,
	DateLastModified			datetime		null,
	FileVersion					float			null
)	"
                        }, 
                        { 
                            "tblLanvatiaFileLanvatiaUserVersion", @"
create table tblLanvatiaFileLanvatiaUserVersion
(
	LanvatiaFileID					int			not null References tblLanvatiaFile (LanvatiaFileID),
	LanvatiaUserID					int			not null REferences tblLanvatiaUser (LanvatiaUserID),
	DateLastDownload			datetime	not null,
	LatestLocalVersion			float		not null
)"
                        }, 
                        { 
                            "tblLanvatiaFileLog", 
                            @"
create table tblLanvatiaFileLog
(
	LanvatiaFileLogID				int				Primary Key,
	LanvatiaFileID					int				References tblLanvatiaFile (LanvatiaFileID),
	LanvatiaUserID					int				References tblLanvatiaUser (LanvatiaUserID),
	DateModified				datetime		null,
	[Name]						varchar(250)	null,
	[Description]				text			null,
	[FileName]					varchar(150)	null,
	[EncryptedFileName]			varchar(150)	null,
	FileVersion					float			null
)"
                        }, 
                        { 
                            "tblLeaveLanvatiaFile", 
                            @"
            create table tblLeaveLanvatiaFile
(
	LeaveID					int			not null References tblLeave (LeaveID),
	LanvatiaFileID				int			not null REferences tblLanvatiaFile (LanvatiaFileID)
)"
                        }, 
                        { 
                            "tblDayList", 
                            @"
create table tblDayList
(
	DayListID					int			Primary Key,
	[Name]						varchar(150)	null,
	[Description]				varchar(450)	null,
	DateCreated					varchar(150)	null,
	IsSystemList				bit				null,
	LanvatiaUserID					int				References tblLanvatiaUser (LanvatiaUserID)
)
"
                        }, 
                        { 
                            "tblDayListDay", 
                            @"
create table tblDayListDay
(
	DayListDayID				int			Primary Key,
	DayListID					int			References tblDayList (DayListID),
	[Year]						int			not null,
	[Month]					int			not null,
	[Day]						int			not null
)"
                        }, 
                        { 
                            "tblLanvatiaEmployeeLanvatiaFile", 
                            @"
create table tblLanvatiaEmployeeLanvatiaFile
(
	LanvatiaEmployeeID					int			not null References tblLanvatiaEmployee (LanvatiaEmployeeID),
	LanvatiaFileID				int			not null REferences tblLanvatiaFile (LanvatiaFileID)
)"
                        }, 
                        { 
                            "tblLanvatiaFileTypeSection", 
                            @"
create table tblLanvatiaFileTypeSection
(
	LanvatiaFileTypeSectionID		int			Primary Key,
	Description					varchar(150)	null
)
"
                        }, 
                        { 
                            "tblLanvatiaFileType", @"
create table tblLanvatiaFileType
(
	LanvatiaFileTypeID			int			Primary Key,
	LanvatiaFileTypeSectionID	int			References tblLanvatiaFileTypeSection (LanvatiaFileTypeSectionID),
	[Name]					varchar(150)	null,
	[Description]			varchar(150)	null
)"
                        }, 
                        { 
                            "tblLanvatiaDepartmentLanvatiaFile", 
                            @"
create table tblLanvatiaDepartmentLanvatiaFile
(
	LanvatiaDepartmentID		int			not null References tblLanvatiaDepartment (LanvatiaDepartmentID),
	LanvatiaFileID				int			not null REferences tblLanvatiaFile (LanvatiaFileID)
)"
                        }, 
                        { 
                            "tblLanvatiaUserLanvatiaFile", 
                            @"
create table tblLanvatiaUserLanvatiaFile
(
	LanvatiaUserID		int			not null References tblLanvatiaUser (LanvatiaUserID),
	LanvatiaFileID				int			not null REferences tblLanvatiaFile (LanvatiaFileID)
)"
                        }, 
                        { 
                            "tblLogEntryDailySummaryLeave", @"
create table tblLogEntryDailySummaryLeave
(
	LogEntryDailySummaryID		int		not null	References tblLogEntryDailySummary (LogEntryDailySummaryID),
	LeaveID						int		not null	References tblLeave (LeaveID),
	TotalHours					float		not null
)"
                        }, 
                        {
                            "tblExportBatchRunStatus", @"

create table tblExportBatchRunStatus
(
	ExportBatchRunStatusID			int			Primary Key,
	ExportBatchRunID				int			References tblExportBatchRun (ExportBatchRunID),
	BatchRunStatusID				int			References tblBatchRunStatus (BatchRunStatusID),
	Date_Logged						datetime	not null,
	LoggedByLanvatiaUserID				int			References tblLanvatiaUser (LanvatiaUserID),
	Comments						text		null
)
"
                        }, 
                        { 
                            "tblLanvatiaUserLanvatiaDepartmentApprove", 
                            @"
create table tblLanvatiaUserLanvatiaDepartmentApprove
(
	LanvatiaUserLanvatiaDepartmentApproveID			int			Primary Key,
	LanvatiaUserID								int			References tblLanvatiaUser (LanvatiaUserID),
	LanvatiaDepartmentID						int			References tblLanvatiaDepartment (LanvatiaDepartmentID)
)
"
                        }, 
                        { 
                            "tblLanvatiaEmployeeCalculationLog", 
                            @"
create table tblLanvatiaEmployeeCalculationLog
(
	LanvatiaEmployeeCalculationLogID		int			Primary Key,
	LanvatiaEmployeeID						int			References tblLanvatiaEmployee (LanvatiaEmployeeID),
	DateLogged							datetime	null,
	LogValue							text		null
)
"
                        }, 
                        { 
                            "tblEmployeeDataReportLanvatiaCustomField", 
                            @"
create table tblEmployeeDataReportLanvatiaCustomField
(
	LanvatiaUserID								int			not null References tblLanvatiaUser (LanvatiaUserID),
	LanvatiaCustomFieldID						int			not null References tblLanvatiaCustomField (LanvatiaCustomFieldID)
)
"
                        }, 
                        { 
                            "tblErrorType", 
                            @"
create table tblErrorType
(
	ErrorTypeID			int				Primary Key,
	[Description]		varchar(150)	null
)"
                        }, 
                        { 
                            "tblLanvatiaEmployeeError", 
                            @"
create table tblLanvatiaEmployeeError
(
	LanvatiaEmployeeErrorID			int		Primary Key,
	LanvatiaEmployeeID				int		References tblLanvatiaEmployee (LanvatiaEmployeeID),
	ErrorTypeID					int		References tblErrorType (ErrorTypeID),
	ErrorDate					datetime	not null,
	IsLocked					bit			null
)
"
                        }, 
                        { 
                            "tblLanvatiaEmployeeExportBatchRunLog", 
                            @"
create table tblLanvatiaEmployeeExportBatchRunLog
(
	LanvatiaEmployeeID		int		not null References tblLanvatiaEmployee (LanvatiaEmployeeID),
	ExportBatchRunID	int		not null REferences tblExportBatchRun (ExportBatchRunID),
	MyLog				text	null,
	DateLogged			datetime	null
)
"
                        }, 
                        { 
                            "tblUserReportShare", 
                            @"
create table tblUserReportShare
(
	UserReportSetupID		int			not null References tblUserReportSetup (UserReportSetupID),
	LanvatiaUserID				int			not null References tblLanvatiaUser (LanvatiaUSerID)
)
"
                        }
            });
        }
        #endregion
    }
}
