/*
 * Schema and data changes for one update step are registered against the static g_DataBaseUpdate
 * helper, split across four private methods of the partial vs1231 class: column type changes,
 * column drops, table drops and direct data updates. The Add calls pass only table, column and
 * type names, and the helper builds the SQL from them. ExecuteUpdateQuery instead receives literal
 * SQL text. The drop method uses both kinds of call: it removes a foreign key and clears a column
 * by direct SQL before that column is listed for removal. No state is kept in this part of the
 * class, and every call goes through g_DataBaseUpdate.
 */
using System;
using System.Data.SqlClient;
using IXLEVEX.Class.DataBaseUpdate;

namespace IXLEVEX.General.Updates
{
    /// <summary> This code should only run once, when a user does an update.
    /// The update process is initiated here
    /// </summary>
    public partial class vs1231
    {
        /// <summary> Alter column SQL templates
        /// These queries are prepared to do alterations to table columns.
        /// This is usually necessary when the width or varible type is incorrect
        /// To do the alteration, simply call the function as such:
        /// <code> g_DataBaseUpdate.AddAlterColumnQuery("tblExportBatchColumn", "DefaultFormatA", g_DataBaseUpdate.ColumnType.NVARCHAR, "(50)"); </code>
        /// You can add multiple alterations that will all be run in a batch at the end.
        /// </summary>
        private void AddAlterColumnQueries()
        {
            // Types that carry no size, such as DATETIME, FLOAT and INT, pass an empty last
            // argument. Sized types pass the whole parenthesised suffix, for example "(50)" for
            // NVARCHAR of length 50, or "(18,2)" for a DECIMAL with 18 digits, 2 of them after the
            // point.
            g_DataBaseUpdate.AddAlterColumnQuery("tblDayList", "DateCreated", g_DataBaseUpdate.ColumnType.DATETIME, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "DaysTaken", g_DataBaseUpdate.ColumnType.FLOAT, "");

            g_DataBaseUpdate.AddAlterColumnQuery("tblExportBatchColumn", "ColumnIndex", g_DataBaseUpdate.ColumnType.INT, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblExportBatchColumnShift", "ExportBatchColumnShiftTypeID", g_DataBaseUpdate.ColumnType.INT, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblExportBatch", "MinCompanyNoLength", g_DataBaseUpdate.ColumnType.INT, "");

            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "DoctorName", g_DataBaseUpdate.ColumnType.NVARCHAR, "(50)");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "DoctorName", g_DataBaseUpdate.ColumnType.NVARCHAR, "(50)");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "DoctorPracticeNr", g_DataBaseUpdate.ColumnType.NVARCHAR, "(20)");
            // NoteRecieved is given the BIT type here, and AddExecuteUpdates later reads it with
            // "= 1" and "= 0" to fill NoteRequired.
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "NoteRecieved", g_DataBaseUpdate.ColumnType.BIT, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "LeaveRefNr", g_DataBaseUpdate.ColumnType.NVARCHAR, "(20)");
            g_DataBaseUpdate.AddAlterColumnQuery("tblLeave", "LeaveReason", g_DataBaseUpdate.ColumnType.NVARCHAR, "(100)");

            
            g_DataBaseUpdate.AddAlterColumnQuery("tblSetting", "LanvatiaUserID", g_DataBaseUpdate.ColumnType.INT, "");

            g_DataBaseUpdate.AddAlterColumnQuery("tblGroupAllocation", "HoursRequired", g_DataBaseUpdate.ColumnType.DECIMAL, "(18,2)");
            g_DataBaseUpdate.AddAlterColumnQuery("tblSetting", "SettingKey", g_DataBaseUpdate.ColumnType.TEXT, "");
            g_DataBaseUpdate.AddAlterColumnQuery("tblSetting", "Value", g_DataBaseUpdate.ColumnType.TEXT, "");

            // The size argument is the string form of DBNull.Value rather than a literal, because
            // the MAX size is already named by the VARBINARYMAX type.
            g_DataBaseUpdate.AddAlterColumnQuery("tblImage", "ActualImage", Class.DataBaseUpdate.g_DataBaseUpdate.ColumnType.VARBINARYMAX,
                System.DBNull.Value.ToString());


            g_DataBaseUpdate.AddAlterColumnQuery("tblSetting", "SettingKey", Class.DataBaseUpdate.g_DataBaseUpdate.ColumnType.VARCHAR, "(550)");
        }


        /// <summary> Removes columns from database - use only when column contains 'bad' data, and the data cannot be updated 
        /// before column removal. All other removals should be done as deprecates (removal from .dbml and update to .designer.cs).
        /// Columns added here are only called when update is called - on restart of the application.
        /// Cannot be undone
        /// </summary>
        private void AddDropColumns()
        {
            // A column drop needs only the table and column names, with no type or size argument.
            g_DataBaseUpdate.AddDropColumnQuery("tblGroupAllocation", "SubtractMissingHours_BeforeMultiplier");
            g_DataBaseUpdate.AddDropColumnQuery("tblGroupAllocation", "SubtractMissingHours_FromTotalHours");
            g_DataBaseUpdate.AddDropColumnQuery("tblGroupAllocation", "SubtractMissingHours_FromOverTime");
            g_DataBaseUpdate.AddDropColumnQuery("tblLeaveType", "isEnabled");

            // SQL Server will not drop a column that a foreign key constraint still depends on. So
            // the constraint on ParentLogEntryID is removed by direct SQL before that column is
            // listed for dropping below. The IF EXISTS check against sys.foreign_keys lets this
            // run without error on a database where the constraint is already gone.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
IF  EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[FK_tblLogEntry_ParentLogEntryID]') 
AND parent_object_id = OBJECT_ID(N'tblLogEntry'))
ALTER TABLE tblLogEntry DROP CONSTRAINT [FK_tblLogEntry_ParentLogEntryID]
");

            // Has no WHERE clause, so it clears ParentLogEntryID on every row of tblLogEntry. It
            // runs after the constraint above has been removed and before the column itself is
            // listed for removal.
            g_DataBaseUpdate.ExecuteUpdateQuery("update tblLogEntry set ParentLogEntryID = null");
            

            g_DataBaseUpdate.AddDropColumnQuery("tblExportBatch", "DepartmentId");

            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "nUserIdn");
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "nLogEventIdn");
            // This drop relies on the foreign key removal earlier in this method having been
            // issued first.
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "ParentLogEntryID");
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "nUserIdn");
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "nEventLogIdn");
            g_DataBaseUpdate.AddDropColumnQuery("tblLeave", "EmployeeID");
            g_DataBaseUpdate.AddDropColumnQuery("tblLanvatiaEmployee", "LanvatiaDepartmentID");

            g_DataBaseUpdate.AddDropColumnQuery("tblShift", "OvertimeRateCarriesOver");

            g_DataBaseUpdate.AddDropColumnQuery("tblShift", "Split_HolidayList");
            g_DataBaseUpdate.AddDropColumnQuery("tblExportBatchColumn", "BonusTime_DayList");

            g_DataBaseUpdate.AddDropColumnQuery("tblLanvatiaUser", "Access_Reports_EmployeeSummary");
            g_DataBaseUpdate.AddDropColumnQuery("tblLogEntry", "ErrorMessage");

        }
        /// <summary>
        /// Lists whole tables for removal by name alone. Unlike the column drops, no constraint is
        /// cleared here first, so on SQL Server each drop succeeds only if no remaining table still
        /// holds a foreign key to it.
        /// </summary>
        private void AddDropTables()
        {
            g_DataBaseUpdate.AddDropTableQuery("tblDepartment");
            g_DataBaseUpdate.AddDropTableQuery("tblBioStarFixedSyncColumnVIPColumn");
            g_DataBaseUpdate.AddDropTableQuery("tblBioStarFixedSyncColumn");
            g_DataBaseUpdate.AddDropTableQuery("tblTB_User_CustomFieldVIPColumn");
            g_DataBaseUpdate.AddDropTableQuery("tblFixedHoliday");
            g_DataBaseUpdate.AddDropTableQuery("tblCountry");
        }
        
        /// <summary>
        /// Runs literal SQL data fixes through ExecuteUpdateQuery. One call's text may hold several
        /// UPDATE statements, which go to the server together as one batch.
        /// </summary>
        private void AddExecuteUpdates()
        {
            // A shift is marked standard only when all three flags are exactly 0. A row with NULL
            // in any flag fails the "= 0" test and is left as it is. Rows already marked standard
            // are never reset to 0 by this statement.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblShift 
set IsStandardShift = 1
where 
IsSundayShift = 0 and 
IsSaturdayShift = 0 and 
IsHolidayShift = 0
");
            // Changes a single row by its fixed key. If no row has BioStarFieldID 1, the statement
            // matches nothing and raises no error.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblBioStarField set Description = 'sUserName' where BioStarFieldID = 1
");

            // Renames rows by fixed ID. IDs 19 and 23 are not listed, so their names stay as they
            // are. A listed ID with no matching row is passed over without error.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblVIPColumn set VIPColumnName = 'EmployeeCode' where VIPColumnID = 2
update tblVIPColumn set VIPColumnName = 'EmployeeTitle' where VIPColumnID = 3
update tblVIPColumn set VIPColumnName = 'Initials' where VIPColumnID = 4
update tblVIPColumn set VIPColumnName = 'FullNames' where VIPColumnID = 5
update tblVIPColumn set VIPColumnName = 'KnownAsName' where VIPColumnID = 6
update tblVIPColumn set VIPColumnName = 'Surname' where VIPColumnID = 7
update tblVIPColumn set VIPColumnName = 'Department' where VIPColumnID = 8
update tblVIPColumn set VIPColumnName = 'Paypoint' where VIPColumnID = 9
update tblVIPColumn set VIPColumnName = 'JobGradeCode' where VIPColumnID = 10
update tblVIPColumn set VIPColumnName = 'JobTitleCode' where VIPColumnID = 11
update tblVIPColumn set VIPColumnName = 'Category' where VIPColumnID = 12
update tblVIPColumn set VIPColumnName = 'RSCCode' where VIPColumnID = 13
update tblVIPColumn set VIPColumnName = 'Manager' where VIPColumnID = 14
update tblVIPColumn set VIPColumnName = 'IDNumber' where VIPColumnID = 15
update tblVIPColumn set VIPColumnName = 'DateOfBirth' where VIPColumnID = 16
update tblVIPColumn set VIPColumnName = 'DateEngaged' where VIPColumnID = 17
update tblVIPColumn set VIPColumnName = 'TerminationDate' where VIPColumnID = 18
update tblVIPColumn set VIPColumnName = 'HomeTelNo' where VIPColumnID = 20
update tblVIPColumn set VIPColumnName = 'WorkTelNo' where VIPColumnID = 21
update tblVIPColumn set VIPColumnName = 'CellPhoneNo' where VIPColumnID = 22
update tblVIPColumn set VIPColumnName = 'EMailAddress' where VIPColumnID = 24
update tblVIPColumn set VIPColumnName = 'EmployeeCode' where VIPColumnID = 25
");

            // Gives each of the 16 IDs a distinct DisplayIndex from 0 to 15, a full reordering.
            // For example, ID 15 gets 0, ID 16 gets 1 and ID 12 gets 15. Sorted ascending, fields
            // 15 and 16 therefore come first and field 12 comes last.
            g_DataBaseUpdate.ExecuteUpdateQuery(@"
update tblLanvatiaCustomField set DisplayIndex = 8 where LanvatiaCustomFieldID = 1
update tblLanvatiaCustomField set DisplayIndex = 5 where LanvatiaCustomFieldID = 2
update tblLanvatiaCustomField set DisplayIndex = 6 where LanvatiaCustomFieldID = 3
update tblLanvatiaCustomField set DisplayIndex = 7 where LanvatiaCustomFieldID = 4
update tblLanvatiaCustomField set DisplayIndex = 3 where LanvatiaCustomFieldID = 5
update tblLanvatiaCustomField set DisplayIndex = 9 where LanvatiaCustomFieldID = 6
update tblLanvatiaCustomField set DisplayIndex = 10 where LanvatiaCustomFieldID = 7
update tblLanvatiaCustomField set DisplayIndex = 11 where LanvatiaCustomFieldID = 8
update tblLanvatiaCustomField set DisplayIndex = 12 where LanvatiaCustomFieldID = 9
update tblLanvatiaCustomField set DisplayIndex = 13 where LanvatiaCustomFieldID = 10
update tblLanvatiaCustomField set DisplayIndex = 14 where LanvatiaCustomFieldID = 11
update tblLanvatiaCustomField set DisplayIndex = 15 where LanvatiaCustomFieldID = 12
update tblLanvatiaCustomField set DisplayIndex = 2 where LanvatiaCustomFieldID = 13
update tblLanvatiaCustomField set DisplayIndex = 4 where LanvatiaCustomFieldID = 14
update tblLanvatiaCustomField set DisplayIndex = 0 where LanvatiaCustomFieldID = 15
update tblLanvatiaCustomField set DisplayIndex = 1 where LanvatiaCustomFieldID = 16
");

            // These two statements copy NoteRecieved into NoteRequired row by row. A row whose
            // NoteRecieved is NULL matches neither statement and keeps its old NoteRequired value.
            g_DataBaseUpdate.ExecuteUpdateQuery("UPDATE tblLeave SET NoteRequired = 1 WHERE NoteRecieved = 1");
            g_DataBaseUpdate.ExecuteUpdateQuery("UPDATE tblLeave SET NoteRequired = 0 WHERE NoteRecieved = 0");
        }
    }
}
