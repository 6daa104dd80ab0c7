using System;
using System.Collections.Generic;

namespace IXLEVEX.General.Updates
{
    public partial class vs1231
    {
        #region AddCreateTableQueries
        /// <summary>
        /// Registers one CREATE TABLE script per table with the shared database update object. Each
        /// key is the bare table name, and it matches the name in its own script. Keep that pairing
        /// when adding an entry, so a key always describes the table its script creates.
        /// </summary>
        private void AddCreateTableQueries()
        {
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
	From_NakoUserID			int				null,
	To_SMSContactID			int				null,
	To_NakoUserID			int				null,
	To_NakoEmployeeID		int				null,
	To_SMSGroupID			int				null,
	To_NakoDepartmentID		int				null,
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
                    "tblSMSDistributionOptionNakoUser", 
                    @"
create table tblSMSDistributionOptionNakoUser
(
	SMSDistributionOptionID			int				not null,
	NakoUserID						int				not null,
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
                    "tblNakoUser", 
                    @"
create table tblNakoUser
(
	NakoUserID		int				PRIMARY KEY,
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
                    "tblNakoUserPageAccess", 
                    @"
create table tblNakoUserPageAccess
(
	NakoUserID			int		NOT NULL,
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
                    "tblNakoDepartment", 
                    @"
create table tblNakoDepartment
(
	NakoDepartmentID			int				Primary Key,
	ClockSystemID				nvarchar(40)	null,
	ParentNakoDepartmentID		int				NULL,
	[Name]						nvarchar(100)	NULL,
	DisplayName					nvarchar(100)	NULL
)
"
                }, 
                {
                    "tblNakoEmployee", 
                    @"
create table tblNakoEmployee
(
	NakoEmployeeID				int				Primary Key,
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
                    "tblNakoDepartmentNakoEmployee", 
                    @"
create table tblNakoDepartmentNakoEmployee
(
	NakoDepartmentNakoEmployeeID		int			Primary Key,
	NakoDepartmentID					int			NULL,
	NakoEmployeeID						int			NULL,
	Date_From							datetime	NULL,
	Date_To								datetime	NULL
)
"
                }, 
                {
                    "tblNakoEmployeeEmployementHistory", 
                    @"
create table tblNakoEmployeeEmployementHistory
(
	NakoEmployeeEmployementHistoryID			int				PRIMARY KEY,
	NakoEmployeeID								int				NULL,
	Date_FromEmployed							datetime		NULL,
	Date_ToEmployed								datetime		NULL,
	CancelReason								text			NULL
)
"
                }, 
                {
                    "tblNakoCustomField", 
                    @"
create table tblNakoCustomField
(
	NakoCustomFieldID			int				PRIMARY KEY,
	[Name]						nvarchar(150)	NULL
)
"
                }, 
                {
                    "tblNakoEmployeeCustomField", 
                    @"
create table tblNakoEmployeeCustomField
(
	NakoEmployeeID				int				NOT NULL,
	NakoCustomFieldID			int				NOT NULL,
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
                    "tblNakoCustomFieldBioStarField", 
                    @"
create table tblNakoCustomFieldBioStarField
(
	NakoCustomFieldID		int				NOT NULL,
	BioStarFieldID			int				NOT NULL
)
"
                }, 
                {
                    "tblNakoUserNakoDepartment", 
                    @"
create table tblNakoUserNakoDepartment
(
	NakoUserNakoDepartmentID	INT		Primary Key,
	NakoUserID					int		NULL,
	NakoDepartmentID			int		NULL
)
"
                }, 
                {
                    "tblExportBatchNakoDepartment", 
                    @"
create table tblExportBatchNakoDepartment
(
	ExportBatchNakoDepartmentID		int				PRIMARY KEY,
	ExportBatchID					int				NULL,
	NakoDepartmentID				int				NULL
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
	NakoEmployeeID								int			References tblNakoEmployee (NakoEmployeeID),
	ExportBatchColumnID							int			References tblExportBatchColumn (ExportBatchColumnID),
	Date_LastCalculated							datetime	not null,
	Total										float		not null
)
"
                }, 
                {
                    "tblNakoCustomFieldVIPColumn", 
                    @"
create table tblNakoCustomFieldVIPColumn
(
	NakoCustomFieldVIPColumnID	int				PRIMARY KEY,
	VIPPayrolCompanyID			int				NULL,	
	VIPColumnID					int				NULL,
	NakoCustomFieldID			int				NULL
)"
                }, 
                {
                    "tblNakoReportField", 
                    @"
create table tblNakoReportField
(
	NakoReportFieldID		INT		Primary Key,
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
	NakoReportFieldID		int				NULL,
	NakoCustomFieldID		int				NULL
)
"
                }, 
                {
                    "tblNakoReader", 
                    @"
create table tblNakoReader
(
	NakoReaderID			int				PRIMARY KEY,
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
	NakoUserID				int				NULL,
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
                            "tblSMSGroupNakoUser", @"
create table tblSMSGroupNakoUser
(
	SMSGroupID			int				NOT NULL,
	NakoUserID			int				NOT NULL
)
"
                        }, 
                        { 
                            "tblSMSGroupNakoDepartment", @"
create table tblSMSGroupNakoDepartment
(
	SMSGroupID			int				NOT NULL,
	NakoDepartmentID	int				NOT NULL
)
"
                        }, 
                        { 
                            "tblSMSGroupNakoEmployee", @"
create table tblSMSGroupNakoEmployee
(
	SMSGroupID			int				NOT NULL,
	NakoEmployeeID		int				NOT NULL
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
	NakoEmployeeID			int			References tblNakoEmployee (NakoEmployeeID),
	Date_Absent				datetime	not null,
	AbsenteeismReasonID		int			References tblAbsenteeismReason (AbsenteeismReasonID),
	ShiftID					int			References tblShift (ShiftID),
	LeaveID					int			References tblLeave (LeaveID),
	Comments				varchar(450)	null
)"
                        }, 
                        { 
                            "tblNakoForm", 
                            @"
create table tblNakoForm
(
	NakoFormID					int			Primary Key,
	Name						varchar(150)	null,
	FormName					varchar(150)	null,
	LinkDisplayText				varchar(150)	null,
	IconName					varchar(150)	null,
	AccessFieldName				varchar(150)	null
)"
                        }, 
                        { 
                            "tblNakoFormNakoUser", 
                            @"
create table tblNakoFormNakoUser
(
	NakoFormID					int			not null References tblNakoForm (NakoFormID),
	NakoUserID					int			not null references tblNakoUser (NakoUserID),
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
	NakoEmployeeID					int			References tblNakoEmployee (NakoEmployeeID),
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
	NakoEmployeeID					int		References tblNakoEmployee (NakoEmployeeID),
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
	NakoUserID					int			References tblNakoUser (NakoUserID),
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
	NakoDepartmentID						int			References tblNakoDepartment (NakoDepartmentID),	
	NakoUserID								int			References tblNakoUser (NakoUSerID),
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
	NakoUserID				int		References tblNakoUser (NakoUserID),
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
	NakoUserID				int				null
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
                            "tblNakoFile", 
                            @"
create table tblNakoFile
(
	NakoFileID					int				Primary Key,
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
                            "tblNakoFileNakoUserVersion", @"
create table tblNakoFileNakoUserVersion
(
	NakoFileID					int			not null References tblNakoFile (NakoFileID),
	NakoUserID					int			not null REferences tblNakoUser (NakoUserID),
	DateLastDownload			datetime	not null,
	LatestLocalVersion			float		not null
)"
                        }, 
                        { 
                            "tblNakoFileLog", 
                            @"
create table tblNakoFileLog
(
	NakoFileLogID				int				Primary Key,
	NakoFileID					int				References tblNakoFile (NakoFileID),
	NakoUserID					int				References tblNakoUser (NakoUserID),
	DateModified				datetime		null,
	[Name]						varchar(250)	null,
	[Description]				text			null,
	[FileName]					varchar(150)	null,
	[EncryptedFileName]			varchar(150)	null,
	FileVersion					float			null
)"
                        }, 
                        { 
                            "tblLeaveNakoFile", 
                            @"
            create table tblLeaveNakoFile
(
	LeaveID					int			not null References tblLeave (LeaveID),
	NakoFileID				int			not null REferences tblNakoFile (NakoFileID)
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
	NakoUserID					int				References tblNakoUser (NakoUserID)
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
                            "tblNakoEmployeeNakoFile", 
                            @"
create table tblNakoEmployeeNakoFile
(
	NakoEmployeeID					int			not null References tblNakoEmployee (NakoEmployeeID),
	NakoFileID				int			not null REferences tblNakoFile (NakoFileID)
)"
                        }, 
                        { 
                            "tblNakoFileTypeSection", 
                            @"
create table tblNakoFileTypeSection
(
	NakoFileTypeSectionID		int			Primary Key,
	Description					varchar(150)	null
)
"
                        }, 
                        { 
                            "tblNakoFileType", @"
create table tblNakoFileType
(
	NakoFileTypeID			int			Primary Key,
	NakoFileTypeSectionID	int			References tblNakoFileTypeSection (NakoFileTypeSectionID),
	[Name]					varchar(150)	null,
	[Description]			varchar(150)	null
)"
                        }, 
                        { 
                            "tblNakoDepartmentNakoFile", 
                            @"
create table tblNakoDepartmentNakoFile
(
	NakoDepartmentID		int			not null References tblNakoDepartment (NakoDepartmentID),
	NakoFileID				int			not null REferences tblNakoFile (NakoFileID)
)"
                        }, 
                        { 
                            "tblNakoUserNakoFile", 
                            @"
create table tblNakoUserNakoFile
(
	NakoUserID		int			not null References tblNakoUser (NakoUserID),
	NakoFileID				int			not null REferences tblNakoFile (NakoFileID)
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
	LoggedByNakoUserID				int			References tblNakoUser (NakoUserID),
	Comments						text		null
)
"
                        }, 
                        { 
                            "tblNakoUserNakoDepartmentApprove", 
                            @"
create table tblNakoUserNakoDepartmentApprove
(
	NakoUserNakoDepartmentApproveID			int			Primary Key,
	NakoUserID								int			References tblNakoUser (NakoUserID),
	NakoDepartmentID						int			References tblNakoDepartment (NakoDepartmentID)
)
"
                        }, 
                        { 
                            "tblNakoEmployeeCalculationLog", 
                            @"
create table tblNakoEmployeeCalculationLog
(
	NakoEmployeeCalculationLogID		int			Primary Key,
	NakoEmployeeID						int			References tblNakoEmployee (NakoEmployeeID),
	DateLogged							datetime	null,
	LogValue							text		null
)
"
                        }, 
                        { 
                            "tblEmployeeDataReportNakoCustomField", 
                            @"
create table tblEmployeeDataReportNakoCustomField
(
	NakoUserID								int			not null References tblNakoUser (NakoUserID),
	NakoCustomFieldID						int			not null References tblNakoCustomField (NakoCustomFieldID)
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
                            "tblNakoEmployeeError", 
                            @"
create table tblNakoEmployeeError
(
	NakoEmployeeErrorID			int		Primary Key,
	NakoEmployeeID				int		References tblNakoEmployee (NakoEmployeeID),
	ErrorTypeID					int		References tblErrorType (ErrorTypeID),
	ErrorDate					datetime	not null,
	IsLocked					bit			null
)
"
                        }, 
                        { 
                            "tblNakoEmployeeExportBatchRunLog", 
                            @"
create table tblNakoEmployeeExportBatchRunLog
(
	NakoEmployeeID		int		not null References tblNakoEmployee (NakoEmployeeID),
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
	NakoUserID				int			not null References tblNakoUser (NakoUSerID)
)
"
                        }
            });
        }
        #endregion
    }
}
