/*
 * Hands SQL Server schema statements to the shared update helper held in g_DataBaseUpdate, in
 * three groups: two-column primary keys for link tables, single-column foreign keys to parent
 * tables, and one foreign-key drop. Each method builds a Dictionary whose key names a constraint
 * and whose value is the ALTER TABLE text, then passes the whole dictionary in one call to the
 * matching helper method. No SQL runs here, and no connection is opened. The methods share no
 * state besides that helper and do not call each other. The foreign keys point at parent tables,
 * not at the link tables keyed in the primary-key group.
 */
using System.Collections.Generic;
using IXLEVEX.Class.DataBaseUpdate;

namespace IXLEVEX.General.Updates {
    public partial class vs1231 {

        /// <summary>
        /// Passes one composite primary key per link table to the helper, each built over two ID
        /// columns. The pair is unique, but neither column is unique alone. In
        /// tblSMSGroupSMSContact the rows (SMSGroupID 5, SMSContactID 9) and (5, 10) can both
        /// exist, while a second (5, 9) is rejected. SQL Server refuses an ADD CONSTRAINT PRIMARY
        /// KEY statement if the table already has a primary key, if either column allows NULL, or
        /// if existing rows already repeat a pair. Such data has to be cleaned before the statement
        /// runs.
        /// </summary>
        private void AddCreatePrimaryKeysQueries() {
            // The collection initializer calls Dictionary.Add for each entry. A repeated key
            // throws ArgumentException while the dictionary is being built, before
            // AddCreatePrimaryQuery is reached, so none of the entries are passed on. Column order
            // inside PRIMARY KEY matters. When the table has no clustered index, SQL Server makes
            // the primary key clustered by default, so rows are ordered by the first column and
            // then the second. A filter on the first column alone can seek that index, but a
            // filter on the second alone cannot. Leading line breaks and tabs in the text are
            // plain whitespace to SQL Server.
            g_DataBaseUpdate.AddCreatePrimaryQuery(new Dictionary<string, string> {
                { "pk_tblUserReportCustomColumn","\r\nALTER TABLE tblUserReportCustomColumn \r\nADD CONSTRAINT pk_tblUserReportCustomColumn\r\nPRIMARY KEY (UserReportColumnID, CustomReportColumnID)\r\n" },
                { "pk_tblUserReportLeaveColumn","\r\nALTER TABLE tblUserReportLeaveColumn \r\nADD CONSTRAINT pk_tblUserReportLeaveColumn\r\nPRIMARY KEY (UserReportColumnID, LeaveTypeID)\r\n" },            
				{ "pk_tblUserReportStandardColumn","\r\nALTER TABLE tblUserReportStandardColumn \r\nADD CONSTRAINT pk_tblUserReportStandardColumn\r\nPRIMARY KEY (UserReportColumnID, StandardReportColumnID)\r\n" },
				{ "pk_tblLanvatiaFormLanvatiaUser","\r\nALTER TABLE tblLanvatiaFormLanvatiaUser \r\nADD CONSTRAINT pk_tblLanvatiaFormLanvatiaUser\r\nPRIMARY KEY (LanvatiaFormID, LanvatiaUserID)\r\n" },
				{ "pk_tblSMSDistributionOptionLanvatiaUser","\r\nALTER TABLE tblSMSDistributionOptionLanvatiaUser \r\nADD CONSTRAINT pk_tblSMSDistributionOptionLanvatiaUser\r\nPRIMARY KEY (SMSDistributionOptionID, LanvatiaUserID)\r\n" },
				{ "pk_tblLanvatiaUserPageAccess","\r\nALTER TABLE tblLanvatiaUserPageAccess \r\nADD CONSTRAINT pk_tblLanvatiaUserPageAccess \r\nPRIMARY KEY (LanvatiaUserID, PageAccessID)" },
				{ "pk_tblLanvatiaEmployeeCustomField","\r\nALTER TABLE tblLanvatiaEmployeeCustomField \r\nADD CONSTRAINT pk_tblLanvatiaEmployeeCustomField \r\nPRIMARY KEY (LanvatiaEmployeeID, LanvatiaCustomFieldID)\r\n" },
				{ "pk_tblLanvatiaCustomFieldBioStarField","\r\nALTER TABLE tblLanvatiaCustomFieldBioStarField \r\n\tADD CONSTRAINT pk_tblLanvatiaCustomFieldBioStarField \r\nPRIMARY KEY (LanvatiaCustomFieldID, BioStarFieldID)" },
				{ "pk_tblSMSGroupSMSContact","\r\nALTER TABLE tblSMSGroupSMSContact \r\nADD CONSTRAINT pk_tblSMSGroupSMSContact\r\nPRIMARY KEY (SMSGroupID, SMSContactID)\r\n" },
				{ "pk_tblSMSGroupLanvatiaUser","\r\nALTER TABLE tblSMSGroupLanvatiaUser \r\nADD CONSTRAINT pk_tblSMSGroupLanvatiaUser\r\nPRIMARY KEY (SMSGroupID, LanvatiaUserID)\r\n" },
				{ "pk_tblSMSGroupLanvatiaDepartment","\r\nALTER TABLE tblSMSGroupLanvatiaDepartment \r\nADD CONSTRAINT pk_tblSMSGroupLanvatiaDepartment\r\nPRIMARY KEY (SMSGroupID, LanvatiaDepartmentID)\r\n" },
				{ "pk_tblSMSGroupLanvatiaEmployee","\r\nALTER TABLE tblSMSGroupLanvatiaEmployee \r\nADD CONSTRAINT pk_tblSMSGroupLanvatiaEmployee\r\nPRIMARY KEY (SMSGroupID, LanvatiaEmployeeID)\r\n" },
				{ "PK_tblLogEntryDailySummaryInstance", "\r\nALTER TABLE tblLogEntryDailySummaryInstance\r\nADD CONSTRAINT PK_tblLogEntryDailySummaryInstance\r\nPRIMARY KEY (LogEntryDailySummaryID, LogEntryInstnaceID)\r\n" },
				{ "PK_tblExportBatchRunColumnLogEntryDailySummary", "\r\nALTER TABLE tblExportBatchRunColumnLogEntryDailySummary\r\nADD CONSTRAINT PK_tblExportBatchRunColumnLogEntryDailySummary\r\nPRIMARY KEY (ExportBatchRunExportBatchColumnID, LogEntryDailySummaryID)\r\n" },
				{ "pk_tblLanvatiaFileLanvatiaUserVersion", "\r\nALTER TABLE tblLanvatiaFileLanvatiaUserVersion \r\nADD CONSTRAINT pk_tblLanvatiaFileLanvatiaUserVersion\r\nPRIMARY KEY (LanvatiaFileID, LanvatiaUserID)\r\n" },
				{ "pk_tblLeaveLanvatiaFile", "\r\nALTER TABLE tblLeaveLanvatiaFile \r\nADD CONSTRAINT pk_tblLeaveLanvatiaFile\r\nPRIMARY KEY (LeaveID, LanvatiaFileID)\r\n" },
				{ "tblLanvatiaEmployeeLanvatiaFile", "\r\nALTER TABLE tblLanvatiaEmployeeLanvatiaFile \r\nADD CONSTRAINT pk_tblLanvatiaEmployeeLanvatiaFile\r\nPRIMARY KEY (LanvatiaEmployeeID, LanvatiaFileID)\r\n" },
				{ "tblLanvatiaDepartmentLanvatiaFile", "\r\nALTER TABLE tblLanvatiaDepartmentLanvatiaFile \r\nADD CONSTRAINT pk_tblLanvatiaDepartmentLanvatiaFile\r\nPRIMARY KEY (LanvatiaDepartmentID, LanvatiaFileID)\r\n" },
				{ "tblLanvatiaUserLanvatiaFile", "\r\nALTER TABLE tblLanvatiaUserLanvatiaFile \r\nADD CONSTRAINT pk_tblLanvatiaUserLanvatiaFile\r\nPRIMARY KEY (LanvatiaUserID, LanvatiaFileID)\r\n" },
				{ "pk_tblLogEntryDailySummaryLeave", "\r\nALTER TABLE tblLogEntryDailySummaryLeave \r\nADD CONSTRAINT pk_tblLogEntryDailySummaryLeave\r\nPRIMARY KEY (LogEntryDailySummaryID, LeaveID)\r\n" },
				{ "pk_tblEmployeeDataReportLanvatiaCustomField", "\r\nALTER TABLE tblEmployeeDataReportLanvatiaCustomField \r\nADD CONSTRAINT pk_tblEmployeeDataReportLanvatiaCustomField\r\nPRIMARY KEY (LanvatiaUserID, LanvatiaCustomFieldID)\r\n" },
				{ "pk_tblLanvatiaEmployeeExportBatchRunLog", "\r\nALTER TABLE tblLanvatiaEmployeeExportBatchRunLog\r\nADD CONSTRAINT pk_tblLanvatiaEmployeeExportBatchRunLog\r\nPRIMARY KEY (LanvatiaEmployeeID, ExportBatchRunID)\r\n" },
				{ "pk_tblUserReportShare", "\r\nALTER TABLE tblUserReportShare \r\nADD CONSTRAINT pk_tblUserReportShare\r\nPRIMARY KEY (UserReportSetupID, LanvatiaUserID)\r\n" }

			});
		}

        /// <summary>
        /// Passes foreign keys to the helper, each tying one column to the ID column of a parent
        /// table. None of the statements uses WITH NOCHECK. SQL Server therefore checks existing
        /// rows when the statement runs, and it fails if any non-null value has no matching parent
        /// row. NULL values are never checked. The referenced parent column must carry a primary
        /// key or unique constraint. Once a key exists, the default NO ACTION rule applies:
        /// deleting a parent row that is still referenced fails, and so does changing its ID. For
        /// example, if a tblSMSMessage row holds To_SMSGroupID 7, deleting group 7 fails until that
        /// value is cleared or the message is removed.
        /// </summary>
        private void AddCreateForeignKeysQueries() {
            // Three entries point a table at itself: tblShift through
            // MoveFixedHolidayHoursToShiftID, tblLogEntry through ChildLogEntryID, and
            // tblLanvatiaDepartment through ParentLanvatiaDepartmentID. A value in these columns
            // must name an existing row of the same table, and NULL ends a chain. The constraint
            // does not stop cycles, so a department can still be recorded as its own parent. The
            // To_ keys on tblSMSMessage are checked independently of one another, and nothing here
            // requires that exactly one of them is set. Bracketed and unbracketed names, and
            // keyword case such as References, mean the same to SQL Server. As with the primary
            // keys, a repeated dictionary key throws before the helper is called.
            g_DataBaseUpdate.AddCreateForeignQuery(new Dictionary<string, string> { 
				{ "FK_tblImage_LanvatiaDepartmentID","\r\nALTER TABLE tblImage\r\nADD CONSTRAINT [FK_tblImage_LanvatiaDepartmentID]\r\nFOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblGroupAllocationNoOvertimeRate_GroupAllocationID", "\r\nALTER TABLE tblGroupAllocationNoOvertimeRate\r\nADD CONSTRAINT [FK_tblGroupAllocationNoOvertimeRate_GroupAllocationID]\r\nFOREIGN KEY (GroupAllocationID) REFERENCES tblGroupAllocation (GroupAllocationID)\r\n" },
				{ "FK_tblSMSMessage_SMSMessageStatusID", "\r\nALTER TABLE tblSMSMessage\r\nADD CONSTRAINT [FK_tblSMSMessage_SMSMessageStatusID]\r\nFOREIGN KEY (SMSMessageStatusID) REFERENCES tblSMSMessageStatus (SMSMessageStatusID)\r\n" },
				{ "FK_tblSMSMessage_From_LanvatiaUserID", "\r\nALTER TABLE tblSMSMessage\r\nADD CONSTRAINT [FK_tblSMSMessage_From_LanvatiaUserID]\r\nFOREIGN KEY (From_LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblSMSMessage_To_SMSContactID", "\r\nALTER TABLE tblSMSMessage\r\nADD CONSTRAINT [FK_tblSMSMessage_To_SMSContactID]\r\nFOREIGN KEY (To_SMSContactID) REFERENCES tblSMSContact (SMSContactID)\r\n" },
				{ "FK_tblSMSMessage_To_LanvatiaUserID", "\r\nALTER TABLE tblSMSMessage\r\nADD CONSTRAINT [FK_tblSMSMessage_To_LanvatiaUserID]\r\nFOREIGN KEY (To_LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblSMSMessage_To_LanvatiaEmployeeID", "\r\nALTER TABLE tblSMSMessage\r\nADD CONSTRAINT [FK_tblSMSMessage_To_LanvatiaEmployeeID]\r\nFOREIGN KEY (To_LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)\r\n" },
				{ "FK_tblSMSMessage_To_SMSGroupID", "\r\nALTER TABLE tblSMSMessage\r\nADD CONSTRAINT [FK_tblSMSMessage_To_SMSGroupID]\r\nFOREIGN KEY (To_SMSGroupID) REFERENCES tblSMSGroup (SMSGroupID)\r\n" },
				{ "FK_tblSMSMessage_To_LanvatiaDepartmentID", "\r\nALTER TABLE tblSMSMessage\r\nADD CONSTRAINT [FK_tblSMSMessage_To_LanvatiaDepartmentID]\r\nFOREIGN KEY (To_LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblSMSGroup_LanvatiaUserID", "\r\nALTER TABLE tblSMSGroup\r\nADD CONSTRAINT [FK_tblSMSGroup_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblExportBatchColumnShift_LeaveTypeID", "\r\nALTER TABLE tblExportBatchColumnShift\r\nADD CONSTRAINT [FK_tblExportBatchColumnShift_LeaveTypeID]\r\nFOREIGN KEY (LeaveTypeID) REFERENCES tblLeaveType (LeaveTypeID)\r\n" },
				{ "FK_tblSMSDistributionOptionLanvatiaUser_SMSDistributionOptionID", "\r\nALTER TABLE tblSMSDistributionOptionLanvatiaUser\r\nADD CONSTRAINT [FK_tblSMSDistributionOptionLanvatiaUser_SMSDistributionOptionID]\r\nFOREIGN KEY (SMSDistributionOptionID) REFERENCES tblSMSDistributionOption (SMSDistributionOptionID)\r\n" },
				{ "FK_tblSMSDistributionOptionLanvatiaUser_LanvatiaUserID", "\r\nALTER TABLE tblSMSDistributionOptionLanvatiaUser\r\nADD CONSTRAINT [FK_tblSMSDistributionOptionLanvatiaUser_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblSMSContact_LanvatiaUserID", "\r\nALTER TABLE tblSMSContact\r\nADD CONSTRAINT [FK_tblSMSContact_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblSMSGroupSMSContact_SMSGroupID", "\r\nALTER TABLE tblSMSGroupSMSContact\r\nADD CONSTRAINT [FK_tblSMSGroupSMSContact_SMSGroupID]\r\nFOREIGN KEY (SMSGroupID) REFERENCES tblSMSGroup (SMSGroupID)\r\n" },
				{ "FK_tblSMSGroupSMSContact_SMSContactID", "\r\nALTER TABLE tblSMSGroupSMSContact\r\nADD CONSTRAINT [FK_tblSMSGroupSMSContact_SMSContactID]\r\nFOREIGN KEY (SMSContactID) REFERENCES tblSMSContact (SMSContactID)\r\n" },
				{ "FK_tblSMSGroupLanvatiaUser_SMSGroupID", "\r\nALTER TABLE tblSMSGroupLanvatiaUser\r\nADD CONSTRAINT [FK_tblSMSGroupLanvatiaUser_SMSGroupID]\r\nFOREIGN KEY (SMSGroupID) REFERENCES tblSMSGroup (SMSGroupID)\r\n" },
				{ "FK_tblSMSGroupLanvatiaUser_LanvatiaUserID", "\r\nALTER TABLE tblSMSGroupLanvatiaUser\r\nADD CONSTRAINT [FK_tblSMSGroupLanvatiaUser_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblSMSGroupLanvatiaDepartment_SMSGroupID", "\r\nALTER TABLE tblSMSGroupLanvatiaDepartment\r\nADD CONSTRAINT [FK_tblSMSGroupLanvatiaDepartment_SMSGroupID]\r\nFOREIGN KEY (SMSGroupID) REFERENCES tblSMSGroup (SMSGroupID)\r\n" },
				{ "FK_tblSMSGroupLanvatiaDepartment_LanvatiaDepartmentID", "\r\nALTER TABLE tblSMSGroupLanvatiaDepartment\r\nADD CONSTRAINT [FK_tblSMSGroupLanvatiaDepartment_LanvatiaDepartmentID]\r\nFOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblSMSGroupLanvatiaEmployee_SMSGroupID", "\r\nALTER TABLE tblSMSGroupLanvatiaEmployee\r\nADD CONSTRAINT [FK_tblSMSGroupLanvatiaEmployee_SMSGroupID]\r\nFOREIGN KEY (SMSGroupID) REFERENCES tblSMSGroup (SMSGroupID)\r\n" },
				{ "FK_tblSMSGroupLanvatiaEmployee_LanvatiaEmployeeID", "\r\nALTER TABLE tblSMSGroupLanvatiaEmployee\r\nADD CONSTRAINT [FK_tblSMSGroupLanvatiaEmployee_LanvatiaEmployeeID]\r\nFOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)\r\n" },
				{ "FK_tblShift_MoveFixedHolidayHoursToShiftID", "\r\nALTER TABLE tblShift\r\nADD CONSTRAINT [FK_tblShift_MoveFixedHolidayHoursToShiftID]\r\nFOREIGN KEY (MoveFixedHolidayHoursToShiftID) REFERENCES tblShift (ShiftID)\r\n" },
				{ "FK_tblLanvatiaCustomFieldVIPColumn_VIPPayrolCompanyID", "\r\nALTER TABLE tblLanvatiaCustomFieldVIPColumn\r\nADD CONSTRAINT [FK_tblLanvatiaCustomFieldVIPColumn_VIPPayrolCompanyID]\r\nFOREIGN KEY (VIPPayrolCompanyID) REFERENCES tblVIPPayrolCompany (VIPPayrolCompanyID)\r\n" },
				{ "FK_tblLanvatiaCustomFieldVIPColumn_VIPColumnID", "\r\nALTER TABLE tblLanvatiaCustomFieldVIPColumn\r\nADD CONSTRAINT [FK_tblLanvatiaCustomFieldVIPColumn_VIPColumnID]\r\nFOREIGN KEY (VIPColumnID) REFERENCES tblVIPColumn (VIPColumnID)\r\n" },
				{ "FK_tblLanvatiaCustomFieldVIPColumn_LanvatiaCustomFieldID", "\r\nALTER TABLE tblLanvatiaCustomFieldVIPColumn\r\nADD CONSTRAINT [FK_tblLanvatiaCustomFieldVIPColumn_LanvatiaCustomFieldID]\r\nFOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)\r\n" },
				{ "FK_tblGroupAllocationSubtractRate_GroupAllocationID", "\r\nALTER TABLE tblGroupAllocationSubtractRate\r\nADD CONSTRAINT [FK_tblGroupAllocationSubtractRate_GroupAllocationID]\r\nFOREIGN KEY ([GroupAllocationID]) REFERENCES [tblGroupAllocation] ([GroupAllocationID])\r\n" },
				{ "FK_tblExportBatch_ExportBatchTypeID", " \r\nALTER TABLE tblExportBatch\r\nADD CONSTRAINT [FK_tblExportBatch_ExportBatchTypeID]\r\nFOREIGN KEY ([ExportBatchTypeID]) REFERENCES [tblExportBatchType] ([ExportBatchTypeID])\r\n" },
				{ "FK_tblLeave_LanvatiaEmployeeID", "\r\n\t\t\tALTER TABLE tblLeave\r\nADD CONSTRAINT [FK_tblLeave_LanvatiaEmployeeID]\r\nFOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)\r\n" },
				{ "FK_tblExportRoundingValue_ExportDataTypeID", "\r\n\t\t\tALTER TABLE tblExportRoundingValue\r\nADD CONSTRAINT [FK_tblExportRoundingValue_ExportDataTypeID]\r\nFOREIGN KEY ([ExportDataTypeID]) REFERENCES [tblExportDataType] ([ExportDataTypeID])\r\n" },
				{ "FK_tblExportBatchColumnShift_ShiftID", "\r\nALTER TABLE tblExportBatchColumnShift\r\nADD CONSTRAINT [FK_tblExportBatchColumnShift_ShiftID]\r\nFOREIGN KEY ([ShiftID]) REFERENCES [tblShift] ([ShiftID])\r\n" },
				{ "FK_tblExportBatchColumnShift_ExportBatchColumnID", "\r\nALTER TABLE tblExportBatchColumnShift\r\nADD CONSTRAINT [FK_tblExportBatchColumnShift_ExportBatchColumnID]\r\nFOREIGN KEY ([ExportBatchColumnID]) REFERENCES [tblExportBatchColumn] ([ExportBatchColumnID])\r\n" },
				{ "FK_tblExportBatchColumn_ExportBatchID", "\r\nALTER TABLE tblExportBatchColumn\r\nADD CONSTRAINT [FK_tblExportBatchColumn_ExportBatchID]\r\nFOREIGN KEY ([ExportBatchID]) REFERENCES [tblExportBatch] ([ExportBatchID])\r\n" },
				{ "FK_tblExportBatchColumn_ExportRoundingValueID", "\r\nALTER TABLE tblExportBatchColumn\r\nADD CONSTRAINT [FK_tblExportBatchColumn_ExportRoundingValueID]\r\nFOREIGN KEY ([ExportRoundingValueID]) REFERENCES [tblExportRoundingValue] ([ExportRoundingValueID])\r\n" },
				{ "FK_tblExportBatchColumn_ExportRoundingID", "\r\nALTER TABLE tblExportBatchColumn\r\nADD CONSTRAINT [FK_tblExportBatchColumn_ExportRoundingID]\r\nFOREIGN KEY ([ExportRoundingID]) REFERENCES [tblExportRounding] ([ExportRoundingID])\r\n" },
				{ "FK_tblExportBatchColumn_ExportDataTypeID", "\r\nALTER TABLE tblExportBatchColumn\r\nADD CONSTRAINT [FK_tblExportBatchColumn_ExportDataTypeID]\r\nFOREIGN KEY ([ExportDataTypeID]) REFERENCES [tblExportDataType] ([ExportDataTypeID])\r\n" },
				{ "FK_tblExportBatchColumnShift_ExportBatchColumnShiftTypeID", "\r\nALTER TABLE tblExportBatchColumnShift\r\nADD CONSTRAINT [FK_tblExportBatchColumnShift_ExportBatchColumnShiftTypeID]\r\nFOREIGN KEY ([ExportBatchColumnShiftTypeID]) REFERENCES [tblExportBatchColumnShiftType] ([ExportBatchColumnShiftTypeID])\r\n" },
				{ "FK_tblShift_SplitLunch_OptionID", "\r\nALTER TABLE tblShift\r\nADD CONSTRAINT [FK_tblShift_SplitLunch_OptionID]\r\nFOREIGN KEY (SplitLunch_OptionID) REFERENCES tblSplitLunch_Option (SplitLunch_OptionID)\r\n" },
				{ "FK_tblSetting_LanvatiaUserID", "\r\nALTER TABLE tblSetting\r\nADD CONSTRAINT [FK_tblSetting_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblLeave_tblLeaveType","\r\nALTER TABLE [tblLeave]\r\nADD CONSTRAINT [FK_tblLeave_tblLeaveType]\r\nFOREIGN KEY ([LeaveTypeID]) REFERENCES [tblLeaveType] ([LeaveTypeID])\r\n" },
				{ "FK_tblLeave_tblReasonCode","\r\nALTER TABLE [tblLeave]\r\nADD CONSTRAINT [FK_tblLeave_tblReasonCode]\r\nFOREIGN KEY ([ReasonCodeID]) REFERENCES [tblReasonCode] ([ReasonCodeID])\r\n" },
				{ "FK_tblLanvatiaUserPageAccess_LanvatiaUserID","\r\nALTER TABLE tblLanvatiaUserPageAccess\r\nADD CONSTRAINT [FK_tblLanvatiaUserPageAccess_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES [tblLanvatiaUser] (LanvatiaUserID)\r\n" },
				{ "FK_tblLanvatiaUserPageAccess_PageAccessID", "\r\nALTER TABLE tblLanvatiaUserPageAccess\r\nADD CONSTRAINT [FK_tblLanvatiaUserPageAccess_PageAccessID]\r\nFOREIGN KEY (PageAccessID) REFERENCES [tblPageAccess] (PageAccessID)\r\n" },
				{ "FK_tblVIPColumn_VIPColumnTypeID", "\r\nALTER TABLE tblVIPColumn\r\nADD CONSTRAINT [FK_tblVIPColumn_VIPColumnTypeID]\r\nFOREIGN KEY (VIPColumnTypeID) REFERENCES tblVIPColumnType (VIPColumnTypeID)\r\n" },
				{ "FK_tblLogEntry_LogEntryEventID", "\r\nALTER TABLE tblLogEntry\r\nADD CONSTRAINT [FK_tblLogEntry_LogEntryEventID]\r\nFOREIGN KEY (LogEntryEventID) REFERENCES tblLogEntryEvent (LogEntryEventID)\r\n" },
				{ "FK_tblLogEntry_ChildLogEntryID", "\r\nALTER TABLE tblLogEntry\r\nADD CONSTRAINT [FK_tblLogEntry_ChildLogEntryID]\r\nFOREIGN KEY (ChildLogEntryID) REFERENCES tblLogEntry (LogEntryID)\r\n" },
				{ "FK_tblLanvatiaDepartment_ParentLanvatiaDepartmentID", "\r\nALTER TABLE tblLanvatiaDepartment\r\nADD CONSTRAINT [FK_tblLanvatiaDepartment_ParentLanvatiaDepartmentID]\r\nFOREIGN KEY (ParentLanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaDepartmentID", "\r\nALTER TABLE tblLanvatiaDepartmentLanvatiaEmployee\r\nADD CONSTRAINT [FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaDepartmentID]\r\nFOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaEmployeeID", "\r\nALTER TABLE tblLanvatiaDepartmentLanvatiaEmployee\r\nADD CONSTRAINT [FK_tblLanvatiaDepartmentLanvatiaEmployee_LanvatiaEmployeeID]\r\nFOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)\r\n" },
				{ "FK_tblLanvatiaEmployeeEmployementHistory_LanvatiaEmployeeID", "\r\nALTER TABLE tblLanvatiaEmployeeEmployementHistory\r\nADD CONSTRAINT [FK_tblLanvatiaEmployeeEmployementHistory_LanvatiaEmployeeID]\r\nFOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)\r\n" },
				{ "FK_tblLanvatiaEmployeeCustomField_LanvatiaEmployeeID", "\r\nALTER TABLE tblLanvatiaEmployeeCustomField\r\nADD CONSTRAINT [FK_tblLanvatiaEmployeeCustomField_LanvatiaEmployeeID]\r\nFOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)\r\n" },
				{ "FK_tblLanvatiaEmployeeCustomField_LanvatiaCustomFieldID", "\r\nALTER TABLE tblLanvatiaEmployeeCustomField\r\nADD CONSTRAINT [FK_tblLanvatiaEmployeeCustomField_LanvatiaCustomFieldID]\r\nFOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)\r\n" },
				{ "FK_tblLanvatiaCustomFieldBioStarField_LanvatiaCustomFieldID", "\r\nALTER TABLE tblLanvatiaCustomFieldBioStarField\r\nADD CONSTRAINT [FK_tblLanvatiaCustomFieldBioStarField_LanvatiaCustomFieldID]\r\nFOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)\r\n" },
				{ "FK_tblLanvatiaCustomFieldBioStarField_BioStarFieldID", "\r\nALTER TABLE tblLanvatiaCustomFieldBioStarField\r\nADD CONSTRAINT [FK_tblLanvatiaCustomFieldBioStarField_BioStarFieldID]\r\nFOREIGN KEY (BioStarFieldID) REFERENCES tblBioStarField (BioStarFieldID)\r\n" },
				{ "FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaUserID", "\r\nALTER TABLE tblLanvatiaUserLanvatiaDepartment\r\nADD CONSTRAINT [FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
				{ "FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaDepartmentID", "\r\nALTER TABLE tblLanvatiaUserLanvatiaDepartment\r\nADD CONSTRAINT [FK_tblLanvatiaUserLanvatiaDepartment_LanvatiaDepartmentID]\r\nFOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblExportBatchLanvatiaDepartment_ExportBatchID", "\r\nALTER TABLE tblExportBatchLanvatiaDepartment\r\nADD CONSTRAINT [FK_tblExportBatchLanvatiaDepartment_ExportBatchID]\r\nFOREIGN KEY (ExportBatchID) REFERENCES [tblExportBatch] (ExportBatchID)\r\n" },
				{ "FK_tblExportBatchLanvatiaDepartment_LanvatiaDepartmentID", "\r\nALTER TABLE tblExportBatchLanvatiaDepartment\r\nADD CONSTRAINT [FK_tblExportBatchLanvatiaDepartment_LanvatiaDepartmentID]\r\nFOREIGN KEY (LanvatiaDepartmentID) REFERENCES [tblLanvatiaDepartment] (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblLogEntry_LanvatiaEmployeeID", "\r\nALTER TABLE tblLogEntry\r\nADD CONSTRAINT [FK_tblLogEntry_LanvatiaEmployeeID]\r\nFOREIGN KEY (LanvatiaEmployeeID) REFERENCES tblLanvatiaEmployee (LanvatiaEmployeeID)\r\n" },
				{ "FK_tblGroupAllocation_LanvatiaDepartmentID", "\r\nALTER TABLE tblGroupAllocation\r\nADD CONSTRAINT [FK_tblGroupAllocation_LanvatiaDepartmentID]\r\nFOREIGN KEY (LanvatiaDepartmentID) REFERENCES tblLanvatiaDepartment (LanvatiaDepartmentID)\r\n" },
				{ "FK_tblReportCustomField_LanvatiaCustomFieldID", "\r\nALTER TABLE tblReportCustomField\r\nADD CONSTRAINT [FK_tblReportCustomField_LanvatiaCustomFieldID]\r\nFOREIGN KEY (LanvatiaCustomFieldID) REFERENCES tblLanvatiaCustomField (LanvatiaCustomFieldID)\r\n" },
				{ "FK_tblReportCustomField_LanvatiaReportFieldID", "\r\nALTER TABLE tblReportCustomField\r\nADD CONSTRAINT [FK_tblReportCustomField_LanvatiaReportFieldID]\r\nFOREIGN KEY (LanvatiaReportFieldID) REFERENCES tblLanvatiaReportField (LanvatiaReportFieldID)\r\n" },
				{ "fk_tblShift_From_Late_ShiftRoundingID", "\r\nALTER TABLE tblShift\r\nADD CONSTRAINT fk_tblShift_From_Late_ShiftRoundingID\r\nFOREIGN KEY (From_Late_ShiftRoundingID)\r\nReferences tblShiftRounding (ShiftRoundingID)\r\n" },
				{ "fk_tblShift_To_Late_ShiftRoundingID", "\r\nALTER TABLE tblShift\r\nADD CONSTRAINT fk_tblShift_To_Late_ShiftRoundingID\r\nFOREIGN KEY (To_Late_ShiftRoundingID)\r\nReferences tblShiftRounding (ShiftRoundingID)" },
				{ "fk_tblLogEntry_ErrorTypeID", "\r\nALTER TABLE tblLogEntry\r\nADD CONSTRAINT fk_tblLogEntry_ErrorTypeID\r\nFOREIGN KEY (ErrorTypeID)\r\nReferences tblErrorType (ErrorTypeID)" },
				{ "FK_tblUserReportSetup_LanvatiaUserID", "\r\nALTER TABLE tblUserReportSetup\r\nADD CONSTRAINT [FK_tblUserReportSetup_LanvatiaUserID]\r\nFOREIGN KEY (LanvatiaUserID) REFERENCES tblLanvatiaUser (LanvatiaUserID)\r\n" },
			});
        }

        /// <summary>
        /// Registers the removal of a single foreign key from tblLanvatiaEmployee to
        /// tblLanvatiaDepartment. Dropping a constraint removes only the rule. The
        /// LanvatiaDepartmentID column and its values stay on tblLanvatiaEmployee, and any index on
        /// that column is left in place. After the drop, that column is no longer checked against
        /// departments. New or changed values there can point at departments that do not exist. The
        /// employee-to-department link that is enforced is the one on
        /// tblLanvatiaDepartmentLanvatiaEmployee, whose two foreign keys are registered in the
        /// create list. Code that needs a valid department for an employee should read it from that
        /// table.
        /// </summary>
        private void AddDeleteForeignKeysQueries() {
            // The SQL names the constraint directly. DROP CONSTRAINT fails if no constraint of
            // that name exists on the table, so running it against a database where the key was
            // never created or was already dropped raises an error unless the helper checks first.
            // Keep the key equal to the constraint name, matching the statement, if more drops are
            // added here. A drop is also the step that must come before any change to, or removal
            // of, the LanvatiaDepartmentID column on tblLanvatiaEmployee, because SQL Server
            // refuses to alter or drop a column that a foreign key still uses.
            g_DataBaseUpdate.AddDeleteForeignQuery(new Dictionary<string, string> {
                { "FK_tblLanvatiaEmployee_LanvatiaDepartmentID", "\r\nalter table tblLanvatiaEmployee\r\n\tdrop constraint FK_tblLanvatiaEmployee_LanvatiaDepartmentID\r\n" },
            });
        }
    }
}
