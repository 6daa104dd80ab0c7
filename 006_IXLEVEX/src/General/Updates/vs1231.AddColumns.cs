/*
 * Passes a long, fixed sequence of schema changes to the static DataBaseUpdate.g_DataBaseUpdate
 * object, one AddColumnsQuery call per change. Each call gives a table name, the name of the
 * column the change concerns, and the T-SQL statement that makes the change. Most statements are
 * ALTER TABLE ... ADD of a nullable column, some with a foreign key to another table. Two use
 * sp_RENAME to rename an existing column instead. The calls run in source order, so a statement
 * that needs a table or column to exist must come after whatever provides it.
 */
using System.Windows.Forms;

using DataBaseUpdate = IXLEVEX.Class.DataBaseUpdate;
using IXLEVEX.Class;
using IXLEVEX.General;


namespace IXLEVEX.General.Updates
{
    public partial class vs1231
    {
        /// <summary>
        /// Makes one AddColumnsQuery call per change, in source order, and returns nothing. It does
        /// no checks of its own, so whether a statement runs, or what happens when it fails, is
        /// decided inside AddColumnsQuery. Each SQL text is a verbatim (@) string, so its line
        /// breaks and tabs reach SQL Server unchanged; T-SQL treats them as whitespace. Adding a
        /// NOT NULL column without a DEFAULT fails on any table that already holds rows, so new
        /// entries that follow the pattern here use null.
        /// </summary>
        private void AddAddColumnQueries()
        {
            // Access_ columns on tblLanvatiaUser are bit null. A user row that existed before the
            // column was added holds NULL, not 0 or 1, so code that reads these flags meets three
            // states until a value is written.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_ClearSyncTimeEntries", 
                @" 
alter table tblLanvatiaUser
	add Access_Synchronize_ClearSyncTimeEntries		bit	null
");



            // The References clause creates an unnamed foreign key to tblShift.ShiftID, and SQL
            // Server generates its constraint name. No NULL or NOT NULL is written, so nullability
            // follows the session's ANSI null default. Any non-NULL value must match an existing
            // ShiftID. No ON DELETE action is given, so a tblShift row cannot be deleted while a
            // log entry points to it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "FixedShiftID", @" 
alter table tblLogEntry
	add FixedShiftID			int				References tblShift (ShiftID)
");


            // varchar is non-Unicode. Under default ANSI_WARNINGS, an INSERT or UPDATE that writes
            // a value longer than 250 characters into this column fails with a truncation error.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "EmployeeImage", @" 
alter table tblLanvatiaEmployee
	add	EmployeeImage					varchar(250)	null
");

            // The thumbnail column has the same varchar(250) type and length limit as
            // EmployeeImage, and is added as a separate entry with its own key.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "EmployeeImageThumbnail", @" 
alter table tblLanvatiaEmployee
	add	EmployeeImageThumbnail					varchar(250)	null
");



            // tblShiftRounding must already exist, with ShiftRoundingID as its primary or unique
            // key, when this statement runs, or the ALTER fails. NormalTotalRoundingID and the
            // overtime column after it each get their own generated foreign key name.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "NormalTotalRoundingID", @" 
alter table tblShift
	add NormalTotalRoundingID		int				references tblShiftRounding (ShiftRoundingID)
	");


            // Points at the same tblShiftRounding key as NormalTotalRoundingID, so one rounding
            // row can be used for both the normal and the overtime total of a shift.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "OvertimeTotalRoundingID", @" 
alter table tblShift
	add OvertimeTotalRoundingID		int				references tblShiftRounding (ShiftRoundingID)
	");


            // The two ...TotalRoundingValue columns are plain int null with no link to
            // tblShiftRounding, so the schema does not tie a value to the rounding row chosen in
            // the matching ...RoundingID column.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "NormalTotalRoundingValue", @" 
alter table tblShift
	add NormalTotalRoundingValue		int				null
");

            // Mirrors NormalTotalRoundingValue for the overtime side. It uses the same int type,
            // so fractional minutes cannot be stored here.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "OvertimeTotalRoundingValue", @" 
alter table tblShift
	add OvertimeTotalRoundingValue		int				null
");

            // tblUserReportSetup gets several bit null options across this method. This one comes
            // first, and GroupRecordsByEmployee and the other grouping and printing flags follow
            // much further down.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportSetup", "ListRecordsIndividually", @" 
alter table tblUserReportSetup
	add		ListRecordsIndividually		bit			null
");


            // A setup permission flag, bit null like the other Access_ columns, so existing users
            // start at NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_CustomizeReportField", @" 
alter table tblLanvatiaUser
	add Access_Setup_CustomizeReportField	bit	null
");

            // float without a size is float(53), an approximate double-precision type. Sums can
            // pick up tiny binary errors: 0.1 + 0.2 is stored as a value a little above 0.3, so
            // equality tests on LostTime totals can miss.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryDailySummary", "LostTime", @" 
alter table tblLogEntryDailySummary
	add LostTime					float			null
");


            // TextDivider holds at most 15 non-Unicode characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportColumn", "TextDivider", @" 
alter table tblUserReportColumn
	add TextDivider				varchar(15)			null
");

            // HorizontalAlignment, Colour, FontType and BackColour are all varchar(100) null text.
            // The schema puts no restriction on which alignment, colour or font strings they hold;
            // any check has to be made by the code that writes them.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportColumn", "HorizontalAlignment", @" 
alter table tblUserReportColumn
	add			HorizontalAlignment		varchar(100)		null
");

            // Stored as free text like the other formatting columns on tblUserReportColumn, so the
            // database accepts any string up to 100 characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportColumn", "Colour", @" 
alter table tblUserReportColumn
	add			Colour		varchar(100)		null
");

            // Same varchar(100) null shape as Colour. The two columns are independent, and a row
            // can set one and leave the other NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportColumn", "FontType", @" 
alter table tblUserReportColumn
	add			FontType		varchar(100)		null
");

            // BackColour is a separate column from Colour, so rows written before this change have
            // NULL here even if Colour was set.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportColumn", "BackColour", @" 
alter table tblUserReportColumn
	add			BackColour		varchar(100)		null
");

            // AutoSetMinuteLimit is float, so it can hold fractional minutes such as 7.5. It is
            // NULL on every reader row that existed before the change.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaReader", "AutoSetMinuteLimit", @" 
alter table tblLanvatiaReader
	add	AutoSetMinuteLimit			float			null
");


            // Width is float null on tblUserReportColumn, so a column row written before this
            // change has no width and reads as NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportColumn", "Width", @" 
alter table tblUserReportColumn
	add Width				float			null
");

            // Another report permission flag on tblLanvatiaUser, bit null, distinct from
            // Access_Setup_CustomizeReportField registered earlier.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_CustomReportColumns", @" 
alter table tblLanvatiaUser
	add Access_Setup_CustomReportColumns	bit	null
");

            // The column name is Access_Abesnteeism_Delete in both the key and the SQL, and code
            // that reads it must use that exact spelling. The same spelling is used by the other
            // Access_Abesnteeism_ columns further down.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Abesnteeism_Delete", @" 
alter table tblLanvatiaUser
	add Access_Abesnteeism_Delete	bit	null
");

            // Setup permission flag, bit null like the other Access_ columns.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_LanvatiaSettings", @" 
alter table tblLanvatiaUser
	add Access_Setup_LanvatiaSettings	bit	null
");


            // Permission flag under the MyData group. Existing users hold NULL until a value is
            // written.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_ApproveExportValues", @" 
alter table tblLanvatiaUser
	add Access_MyData_ApproveExportValues	bit	null
");



            // Adds a foreign key from tblExportBatchRunLastShift to tblExportBatchColumn. With no
            // ON DELETE action, a tblExportBatchColumn row that one of these rows points to cannot
            // be deleted.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRunLastShift", "ExportBatchColumnID", @" 
alter table tblExportBatchRunLastShift
	add ExportBatchColumnID			int			References tblExportBatchColumn (ExportBatchColumnID)
");


            // Same column and target as the entry above, on tblExportBatchLastShift. Each table
            // gets its own constraint, so a column row referenced from either table stays
            // undeletable.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchLastShift", "ExportBatchColumnID", @" 
alter table tblExportBatchLastShift
	add ExportBatchColumnID			int			References tblExportBatchColumn (ExportBatchColumnID)
");


            // A bit null flag on tblShift. Shifts created before the change hold NULL here.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "CountAsNormalShift", @" 
alter table tblShift
	add CountAsNormalShift				bit			null
");


            // LastShiftRuleActive and LastShiftRuleTotalMinutes are added to tblExportBatch here.
            // Columns with the same names and types are added to tblExportBatchRun much further
            // down, as separate columns on a separate table.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "LastShiftRuleActive", @" 
alter table tblExportBatch
	add LastShiftRuleActive				bit			null
");


            // float, so the total can carry fractional minutes, for example 90.5.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "LastShiftRuleTotalMinutes", @" 
alter table tblExportBatch
	add LastShiftRuleTotalMinutes		float			null
");


            // Permission flag for the MyData group, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_CalculateShiftRules", @" 
alter table tblLanvatiaUser
	add Access_MyData_CalculateShiftRules	bit	null
");


            // Table names are used exactly as written. Whether casing such as TB_USER_DEPT against
            // tb_user_dept matters depends on the database collation, because SQL Server compares
            // identifiers under it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("TB_USER_DEPT", "ExcludeFromSync", @" 
alter table TB_USER_DEPT
	add ExcludeFromSync				bit		null
");


            // Another synchronisation permission flag on tblLanvatiaUser, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Sync_BioStarDeptSyncSelection", @" 
alter table tblLanvatiaUser
	add Access_Sync_BioStarDeptSyncSelection	bit	null
");


            // First of several bit null options on tblGroupAllocation; more are added further
            // down, including TakeHoursFromOvertime and NoOvertime.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "DoNotCalculateProRata", @" 
alter table tblGroupAllocation
	add	DoNotCalculateProRata		bit		null
");


            // UseDepartmentRules, UseCustomRequiredHours and UseClockPayrollCombinationHours are
            // three independent bit null columns. Nothing in the schema stops more than one of
            // them from being 1 on the same run.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "UseDepartmentRules", @" 
alter table tblExportBatchRun
	add UseDepartmentRules		bit			null
");


            // Second of the three Use... flags on tblExportBatchRun, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "UseCustomRequiredHours", @" 
alter table tblExportBatchRun
	add UseCustomRequiredHours		bit			null
");


            // Third of the three Use... flags. An export run row that existed before the change
            // holds NULL in all three.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "UseClockPayrollCombinationHours", @" 
alter table tblExportBatchRun
	add UseClockPayrollCombinationHours		bit			null
");


            // Stored as float, so required hours such as 37.5 fit.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "PayRollRequiredHours", @" 
alter table tblExportBatchRun
	add PayRollRequiredHours				float		null
");


            // StartLogEntryID and EndLogEntryID each point at tblLogEntry.LogEntryID. A log entry
            // cannot be deleted while an absenteeism row names it as start or end, and the two
            // values may name the same entry or be NULL independently.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblAbsenteeism", "StartLogEntryID", @" 
alter table tblAbsenteeism
	add StartLogEntryID		int			References tblLogEntry (LogEntryID)
");

            // Same target as StartLogEntryID but a separate foreign key with its own generated
            // name.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblAbsenteeism", "EndLogEntryID", @" 
alter table tblAbsenteeism
	add EndLogEntryID		int			References tblLogEntry (LogEntryID)	
");

            // Same spelling as Access_Abesnteeism_Delete above. The View, Edit and Report columns
            // that follow use it too.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Abesnteeism_EditReasons", @" 
alter table tblLanvatiaUser
	add Access_Abesnteeism_EditReasons	bit	null
");

            // View permission for the Abesnteeism group, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Abesnteeism_View", @" 
alter table tblLanvatiaUser
	add Access_Abesnteeism_View	bit	null
");


            // Edit permission for the Abesnteeism group, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Abesnteeism_Edit", @" 
alter table tblLanvatiaUser
	add Access_Abesnteeism_Edit	bit	null
");

            // Report permission for the Abesnteeism group, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Abesnteeism_Report", @" 
alter table tblLanvatiaUser
	add Access_Abesnteeism_Report	bit	null
");

            // Starts the LunchMinimumRule_ columns on tblShift: a bit switch and two float minute
            // values, all null. A fourth column with this prefix,
            // LunchMinimumRule_IfTotalTimeMoreThan, is added much further down.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "LunchMinimumRule_IsActive", @" 
alter table tblShift
	add LunchMinimumRule_IsActive		bit			null
");


            // float minutes, so a threshold such as 29.5 can be stored.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "LunchMinimumRule_IfLessThanMinutes", @" 
alter table tblShift
	add LunchMinimumRule_IfLessThanMinutes		float			null
");


            // float minutes. NULL on shifts that existed before the change, like the other rule
            // columns.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "LunchMinimumRule_SetEqualToMinutes", @" 
alter table tblShift
	add LunchMinimumRule_SetEqualToMinutes		float			null
");


            // bit null flag on tblLanvatiaReader. A separate IsDisabled column is added later to
            // tblLeaveType, tblReasonCode and tblExportBatch.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaReader", "IsDisabled", @" 
alter table tblLanvatiaReader
	add IsDisabled	bit	null
");

            // Analysis permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Analysis_ReaderLastDateSynced", @" 
alter table tblLanvatiaUser
	add Access_Analysis_ReaderLastDateSynced	bit	null
");


            // Links each export run to its tblExportBatch row. Only NULL or an existing
            // ExportBatchID is accepted, and a batch cannot be deleted while a run points to it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "ExportBatchID", @" 
alter table tblExportBatchRun
	add ExportBatchID					int				References tblExportBatch (ExportBatchID)
");


            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_Latecomers", @" 
alter table tblLanvatiaUser
	add Access_Reports_Latecomers	bit	null
");

            // First of the Access_Exporting_ permission columns. View and Export in this group are
            // added further down than Delete, ChangeValues, Submit and ApproveDeny.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Exporting_Delete", @" 
alter table tblLanvatiaUser
	add Access_Exporting_Delete	bit	null
	");


            // Exporting permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Exporting_ChangeValues", @" 
alter table tblLanvatiaUser
	add Access_Exporting_ChangeValues	bit	null
");

            // Exporting permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Exporting_Submit", @" 
alter table tblLanvatiaUser
	add Access_Exporting_Submit			bit	null
");

            // Exporting permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Exporting_ApproveDeny", @" 
alter table tblLanvatiaUser
	add Access_Exporting_ApproveDeny	bit	null
");


            // Foreign key to tblBatchRunStatus. That table must already exist with
            // BatchRunStatusID as a primary or unique key before this statement runs.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "BatchRunStatusID", @" 
alter table tblExportBatchRun
	add BatchRunStatusID			int		References tblBatchRunStatus (BatchRunStatusID)
");


            // TextValue takes up to 450 non-Unicode characters, alongside the datetime and lock
            // columns added to the same table just below.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRunExportBatchColumn", "TextValue", @" 
alter table tblExportBatchRunExportBatchColumn
	add TextValue							varchar(450)		null
");


            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryInstance", "IsCustomRecord", @" 
alter table tblLogEntryInstance
	add IsCustomRecord					bit		null
");


            // The extra indentation before alter table inside this string is plain whitespace to
            // SQL Server and does not change the statement.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRunExportBatchColumn", "DateStart", @" 
            alter table tblExportBatchRunExportBatchColumn
	add			DateStart			datetime			null
");

            // DateStart and DateEnd are independent datetime null columns. Nothing in the schema
            // checks that DateEnd comes after DateStart.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRunExportBatchColumn", "DateEnd", @" 
alter table tblExportBatchRunExportBatchColumn
	add			DateEnd			datetime			null
");

            // One of several IsLocked bit null columns. The others are on tblLogEntryInstance,
            // tblLogEntryDailySummary and tblLogEntry, each a separate column with its own value.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRunExportBatchColumn", "IsLocked", @" 
alter table tblExportBatchRunExportBatchColumn
	add			IsLocked			bit			null
");



            // datetime accepts dates from 1753-01-01 to 9999-12-31 and rounds times to .000, .003
            // or .007 seconds. A .NET DateTime.MinValue sent here is out of range and is rejected.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "LastDateCalculated", @" 
alter table tblLogEntry
	add LastDateCalculated				datetime	null
");


            // Analysis permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Analysis_LogBrowser", @" 
alter table tblLanvatiaUser
	add Access_Analysis_LogBrowser	bit	null
");


            // Begins the automatic-period settings on tblExportBatch: three bit choices (month to
            // month, week to week, custom period), two start dates and a duration in days. The
            // three choices are separate bits, so the schema does not force exactly one of them to
            // be set.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "UseAutomaticBatchRunPeriods", @" 
alter table tblExportBatch
	add UseAutomaticBatchRunPeriods		bit		null
");


            // One of the three period choices, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "AutomaticPeriodMonthToMonth", @" 
alter table tblExportBatch
	add AutomaticPeriodMonthToMonth		bit		null
");


            // The trailing tab after null in this statement is whitespace and has no effect.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "AutomaticPeriodWeekToWeek", @" 
alter table tblExportBatch
	add AutomaticPeriodWeekToWeek		bit		null	
");
            // Third period choice, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "AutomaticPeriodCustomPeriod", @" 
alter table tblExportBatch
	add AutomaticPeriodCustomPeriod		bit		null
");


            // datetime null, with the same 1753 to 9999 range rule as other datetime columns.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "DateWeekToWeekStart", @" 
alter table tblExportBatch
	add DateWeekToWeekStart				datetime	null
"); 


            // Start date used alongside CustomPeriodDurationInDays.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "DateCustomPeriodStart", @" 
alter table tblExportBatch
	add DateCustomPeriodStart			datetime		null
");

            // float, so a duration can be fractional, for example 14.5 days.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "CustomPeriodDurationInDays", @" 
alter table tblExportBatch
	add CustomPeriodDurationInDays			float		null
	");


            // CalculateBatchRunHoursByDepartment and CalculateBatchRunHoursByCustomValue are two
            // independent bits. CustomBatchRunRequiredHours holds the float hours value added
            // right after them.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "CalculateBatchRunHoursByDepartment", @" 
alter table tblExportBatch
	add CalculateBatchRunHoursByDepartment		bit		null
");

            // Independent of the department flag above, so both can be 1 or both NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "CalculateBatchRunHoursByCustomValue", @" 
alter table tblExportBatch
	add CalculateBatchRunHoursByCustomValue		bit		null
");


            // float hours, such as 37.5. NULL on batches created before the change.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "CustomBatchRunRequiredHours", @" 
alter table tblExportBatch
	add CustomBatchRunRequiredHours		float		null
");



            // Analysis permission flags Daily, Shift and Export follow, each bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Analysis_Daily", @" 
alter table tblLanvatiaUser
	add Access_Analysis_Daily	bit	null
");

            // Analysis permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Analysis_Shift", @" 
alter table tblLanvatiaUser
	add Access_Analysis_Shift	bit	null
");

            // A tab follows the opening of this string; it is whitespace and does not change the
            // statement.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Analysis_Export", @" 	
alter table tblLanvatiaUser
	add Access_Analysis_Export	bit	null
");

            // Starts the four Access_ExportSetup_ columns (View, Add, Edit, Delete), each bit null
            // and independent of the others.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportSetup_View", @" 
alter table tblLanvatiaUser
	add Access_ExportSetup_View	bit	null
");

            // ExportSetup permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportSetup_Add", @" 
alter table tblLanvatiaUser
	add Access_ExportSetup_Add	bit	null
");

            // ExportSetup permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportSetup_Edit", @" 
alter table tblLanvatiaUser
	add Access_ExportSetup_Edit	bit	null
");

            // ExportSetup permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportSetup_Delete", @" 
alter table tblLanvatiaUser
	add Access_ExportSetup_Delete	bit	null
");


            // IsLocked on tblLogEntryInstance is separate from the IsLocked columns added to
            // tblLogEntryDailySummary and tblLogEntry below. Locking one row does not change the
            // others at schema level.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryInstance", "IsLocked", @" 
alter table tblLogEntryInstance
	add IsLocked						bit			null
");


            // IsLocked for the daily summary table, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryDailySummary", "IsLocked", @" 
alter table tblLogEntryDailySummary
	add IsLocked						bit			null
");


            // ShiftRequiredHours is float null on the daily summary.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryDailySummary", "ShiftRequiredHours", @" 
alter table tblLogEntryDailySummary
	add ShiftRequiredHours				float		null
");


            // IsLocked on tblLogEntry itself, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "IsLocked", @" 
alter table tblLogEntry
	add IsLocked				bit			null
");

            // Self-reference: PairedLogEntryID must be NULL or the LogEntryID of another row in
            // tblLogEntry. While one entry points at another, the entry pointed to cannot be
            // deleted.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "PairedLogEntryID", @" 
alter table tblLogEntry
	add PairedLogEntryID		int			References tblLogEntry (LogEntryID)
");


            // Permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Employees_Delete", @" 
alter table tblLanvatiaUser
	add Access_MyData_Employees_Delete	bit	null
");


            // Permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Departments_Delete", @" 
alter table tblLanvatiaUser
	add Access_MyData_Departments_Delete	bit	null
");


            // IsMasterAdmin is an ordinary bit null column. Existing users hold NULL here, which
            // is neither true nor false.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "IsMasterAdmin", @" 
alter table tblLanvatiaUser
	add IsMasterAdmin			bit			null
");


            // Starts a run of report permission flags on tblLanvatiaUser, each bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_DailyAttendanceRegister", @" 
alter table tblLanvatiaUser
	add Access_Reports_DailyAttendanceRegister	bit	null
");


            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_AttendanceRegister", @" 
alter table tblLanvatiaUser
	add Access_Reports_AttendanceRegister	bit	null
");


            // Report permission flag. The tab before the closing quote is whitespace only.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_BasicEmployeeReport", @" 
alter table tblLanvatiaUser
	add Access_Reports_BasicEmployeeReport	bit	null
	");


            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_BasicEmployeeSummary", @" 
alter table tblLanvatiaUser
	add Access_Reports_BasicEmployeeSummary	bit	null
");


            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_EmployeeReport", @" 
alter table tblLanvatiaUser
	add Access_Reports_EmployeeReport	bit	null
");


            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_EmployeeSummary", @" 
alter table tblLanvatiaUser
	add Access_Reports_EmployeeSummary	bit	null
");

            // Exporting permission (View), bit null, part of the Access_Exporting_ set begun
            // further up.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Exporting_View", @" 
alter table tblLanvatiaUser
	add Access_Exporting_View	bit	null
");

            // Exporting permission (Export), bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Exporting_Export", @" 
alter table tblLanvatiaUser
	add Access_Exporting_Export	bit	null
	");


            // Starts the Access_ExportBatches_ View, Add, Edit and Delete flags, each bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportBatches_View", @" 
alter table tblLanvatiaUser
	add Access_ExportBatches_View	bit	null
");

            // ExportBatches permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportBatches_Add", @" 
alter table tblLanvatiaUser
	add Access_ExportBatches_Add	bit	null
");

            // ExportBatches permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportBatches_Edit", @" 
alter table tblLanvatiaUser
	add Access_ExportBatches_Edit	bit	null
");

            // ExportBatches permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportBatches_Delete", @" 
alter table tblLanvatiaUser
	add Access_ExportBatches_Delete	bit	null
");

            // Starts the Access_LeaveEntries_ View, Add, Edit and Delete flags, each bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveEntries_View", @" 
alter table tblLanvatiaUser
	add Access_LeaveEntries_View	bit	null
");

            // LeaveEntries permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveEntries_Add", @" 
alter table tblLanvatiaUser
	add Access_LeaveEntries_Add	bit	null
");

            // LeaveEntries permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveEntries_Edit", @" 
alter table tblLanvatiaUser
	add Access_LeaveEntries_Edit	bit	null
");

            // LeaveEntries permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveEntries_Delete", @" 
alter table tblLanvatiaUser
	add Access_LeaveEntries_Delete	bit	null
");

            // A single global-access flag for leave entries, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_GlobalLeaveEntry_AllowAccess", @" 
alter table tblLanvatiaUser
	add Access_GlobalLeaveEntry_AllowAccess	bit	null
");

            // Starts the Access_LeaveTypes_ View, Add, Edit and Delete flags.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveTypes_View", @" 
alter table tblLanvatiaUser
	add Access_LeaveTypes_View	bit	null
");

            // LeaveTypes permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveTypes_Add", @" 
alter table tblLanvatiaUser
	add Access_LeaveTypes_Add	bit	null
");

            // LeaveTypes permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveTypes_Edit", @" 
alter table tblLanvatiaUser
	add Access_LeaveTypes_Edit	bit	null
");

            // LeaveTypes permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_LeaveTypes_Delete", @" 
alter table tblLanvatiaUser
	add Access_LeaveTypes_Delete	bit	null
");


            // Starts the Access_ReasonCodes_ View, Add, Edit and Delete flags.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ReasonCodes_View", @" 
alter table tblLanvatiaUser
	add Access_ReasonCodes_View	bit	null
");

            // ReasonCodes permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ReasonCodes_Add", @" 
alter table tblLanvatiaUser
	add Access_ReasonCodes_Add	bit	null
");

            // ReasonCodes permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ReasonCodes_Edit", @" 
alter table tblLanvatiaUser
	add Access_ReasonCodes_Edit	bit	null
");

            // ReasonCodes permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ReasonCodes_Delete", @" 
alter table tblLanvatiaUser
	add Access_ReasonCodes_Delete	bit	null
");


            // Leave export permission flags View and Export, each bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportLeave_View", @" 
alter table tblLanvatiaUser
	add Access_ExportLeave_View	bit	null
");

            // Leave export permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_ExportLeave_Export", @" 
alter table tblLanvatiaUser
	add Access_ExportLeave_Export	bit	null
");


            // Statistics permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Statistics_DepartmentalStatistics", @" 
alter table tblLanvatiaUser
	add Access_Statistics_DepartmentalStatistics	bit	null
");


            // Starts a run of Access_Synchronize_ flags on tblLanvatiaUser, each bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_SoftlineVIP", @" 
alter table tblLanvatiaUser
	add Access_Synchronize_SoftlineVIP	bit	null
");

            // Synchronize permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_BioStarEmployeesTimeEntries", @" 
alter table tblLanvatiaUser
	add Access_Synchronize_BioStarEmployeesTimeEntries	bit	null
");

            // Synchronize permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_ReloadBioStar", @" 
alter table tblLanvatiaUser
	add Access_Synchronize_ReloadBioStar	bit	null
");

            // Synchronize permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_BioStarLeave", @" 
alter table tblLanvatiaUser
	add Access_Synchronize_BioStarLeave	bit	null
");

            // Synchronize permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_Readers", @" 
alter table tblLanvatiaUser
	add Access_Synchronize_Readers	bit	null
");

            // Synchronize permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_ImportExportTimeEntries", @" 
alter table tblLanvatiaUser
	add Access_Synchronize_ImportExportTimeEntries	bit	null
");

            // Synchronize permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Synchronize_ExportEmployeesDepartments", @" 
alter table tblLanvatiaUser
	add Access_Synchronize_ExportEmployeesDepartments	bit	null
");


            // Starts the Access_MyData_TimeEntries_ View, Add, Edit and Delete flags. A LinkShift
            // flag in the same group is added much further down.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_TimeEntries_View", @" 
alter table tblLanvatiaUser
	add Access_MyData_TimeEntries_View	bit	null
");

            // TimeEntries permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_TimeEntries_Add", @" 
alter table tblLanvatiaUser
	add Access_MyData_TimeEntries_Add	bit	null
");

            // TimeEntries permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_TimeEntries_Edit", @" 
alter table tblLanvatiaUser
	add Access_MyData_TimeEntries_Edit	bit	null
");

            // TimeEntries permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_TimeEntries_Delete", @" 
alter table tblLanvatiaUser
	add Access_MyData_TimeEntries_Delete	bit	null
");

            // A single global-access flag for time entries, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_GlobalTimeEntry_AllowAccess", @" 
alter table tblLanvatiaUser
	add Access_MyData_GlobalTimeEntry_AllowAccess	bit	null
");

            // Employees View, Add and Edit are added here. Access_MyData_Employees_Delete was
            // registered earlier in the method.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Employees_View", @" 
alter table tblLanvatiaUser
	add Access_MyData_Employees_View	bit	null
");

            // Employees permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Employees_Add", @" 
alter table tblLanvatiaUser
	add Access_MyData_Employees_Add	bit	null
");

            // Employees permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Employees_Edit", @" 
alter table tblLanvatiaUser
	add Access_MyData_Employees_Edit	bit	null
");

            // Departments View, Add and Edit are added here. The Departments Delete flag was
            // registered earlier.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Departments_View", @" 
alter table tblLanvatiaUser
	add Access_MyData_Departments_View	bit	null
");

            // Departments permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Departments_Add", @" 
alter table tblLanvatiaUser
	add Access_MyData_Departments_Add	bit	null
");

            // Departments permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Departments_Edit", @" 
alter table tblLanvatiaUser
	add Access_MyData_Departments_Edit	bit	null
");

            // Starts the Access_MyData_Shifts_ View, Add, Edit and Delete flags.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Shifts_View", @" 
alter table tblLanvatiaUser
	add Access_MyData_Shifts_View	bit	null
");

            // Shifts permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Shifts_Add", @" 
alter table tblLanvatiaUser
	add Access_MyData_Shifts_Add	bit	null
");

            // Shifts permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Shifts_Edit", @" 
alter table tblLanvatiaUser
	add Access_MyData_Shifts_Edit	bit	null
");

            // Shifts permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Shifts_Delete", @" 
alter table tblLanvatiaUser
	add Access_MyData_Shifts_Delete	bit	null
");

            // Starts the Access_MyData_Groups_ View, Add, Edit and Delete flags.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Groups_View", @" 
alter table tblLanvatiaUser
	add Access_MyData_Groups_View	bit	null
");

            // Groups permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Groups_Add", @" 
alter table tblLanvatiaUser
	add Access_MyData_Groups_Add	bit	null
");

            // Groups permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Groups_Edit", @" 
alter table tblLanvatiaUser
	add Access_MyData_Groups_Edit	bit	null
");

            // Groups permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_Groups_Delete", @" 
alter table tblLanvatiaUser
	add Access_MyData_Groups_Delete	bit	null
");


            // DepartmentRules gets View, Add and Edit flags only; no Delete flag for it appears in
            // this method.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_DepartmentRules_View", @" 
alter table tblLanvatiaUser
	add Access_MyData_DepartmentRules_View	bit	null
");

            // DepartmentRules permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_DepartmentRules_Add", @" 
alter table tblLanvatiaUser
	add Access_MyData_DepartmentRules_Add	bit	null
");

            // DepartmentRules permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_DepartmentRules_Edit", @" 
alter table tblLanvatiaUser
	add Access_MyData_DepartmentRules_Edit	bit	null
");

            // AddNormalTimeToShiftOvertime is a different column from AddNormalTimeToOvertime,
            // which is added to the same table further down. Both exist side by side once both
            // statements have run.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "AddNormalTimeToShiftOvertime", @" 
alter table tblGroupAllocation
	add AddNormalTimeToShiftOvertime bit	null
");

            // Starts the Access_Setup_Users_ View, Add, Edit and Delete flags.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_Users_View", @" 
alter table tblLanvatiaUser
	add Access_Setup_Users_View	bit	null
");

            // Users permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_Users_Add", @" 
alter table tblLanvatiaUser
	add Access_Setup_Users_Add	bit	null
");

            // Users permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_Users_Edit", @" 
alter table tblLanvatiaUser
	add Access_Setup_Users_Edit	bit	null
");

            // Users permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_Users_Delete", @" 
alter table tblLanvatiaUser
	add Access_Setup_Users_Delete	bit	null
");


            // Setup sections from here to the proxy settings mostly come as a View/Edit pair of
            // bit null flags; custom fields also have an Add flag.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_BioStarSyncSetup_View", @" 
alter table tblLanvatiaUser
	add Access_Setup_BioStarSyncSetup_View	bit	null
");

            // Edit half of the pair above, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_BioStarSyncSetup_Edit", @" 
alter table tblLanvatiaUser
	add Access_Setup_BioStarSyncSetup_Edit	bit	null
");


            // View half of a setup pair, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_NAKOLeaveSetup_View", @" 
alter table tblLanvatiaUser
	add Access_Setup_NAKOLeaveSetup_View	bit	null
");

            // Edit half of the pair above, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_NAKOLeaveSetup_Edit", @" 
alter table tblLanvatiaUser
	add Access_Setup_NAKOLeaveSetup_Edit	bit	null
");


            // View half of a setup pair, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_CompanyDetails_View", @" 
alter table tblLanvatiaUser
	add Access_Setup_CompanyDetails_View	bit	null
");

            // Edit half of the pair above, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_CompanyDetails_Edit", @" 
alter table tblLanvatiaUser
	add Access_Setup_CompanyDetails_Edit	bit	null
");


            // Custom fields get View, Add and Edit flags.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_CustomFields_View", @" 
alter table tblLanvatiaUser
	add Access_Setup_CustomFields_View	bit	null
");

            // Custom fields permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_CustomFields_Add", @" 
alter table tblLanvatiaUser
	add Access_Setup_CustomFields_Add	bit	null
");

            // Custom fields permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_CustomFields_Edit", @" 
alter table tblLanvatiaUser
	add Access_Setup_CustomFields_Edit	bit	null
");


            // View half of a setup pair, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_ReportFields_View", @" 
alter table tblLanvatiaUser
	add Access_Setup_ReportFields_View	bit	null
");

            // Edit half of the pair above, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_ReportFields_Edit", @" 
alter table tblLanvatiaUser
	add Access_Setup_ReportFields_Edit	bit	null
");


            // View half of a setup pair, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_ProxySettings_View", @" 
alter table tblLanvatiaUser
	add Access_Setup_ProxySettings_View	bit	null
");

            // Edit half of the pair above, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_ProxySettings_Edit", @" 
alter table tblLanvatiaUser
	add Access_Setup_ProxySettings_Edit	bit	null
");


            // bit null flag on tblShift. Later in the method,
            // ShiftWeightClashPreviousMinimumInclusion is added as an int on the same table.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "IsUseWeightApproach", @" 
alter table tblShift
	add		IsUseWeightApproach	bit		null
");


            // datetime null. Existing users have no value until one is written, and values follow
            // the 1753 to 9999 datetime range.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "DateLastLogin", @" 
alter table tblLanvatiaUser
	add		DateLastLogin		datetime		null
");



            // float hours on tblGroupAllocation, for example 7.5.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "HoursPerDayForShortTime", @" 
alter table tblGroupAllocation
	add HoursPerDayForShortTime		float		null
");


            // Plain int null with no References clause, so the database accepts any integer here,
            // including one that matches no department row.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblImage", "LanvatiaDepartmentID", @" 
alter table tblImage
	add	LanvatiaDepartmentID		int		null
");


            // bit null flag on tblLanvatiaEmployee. Employees that existed before the change hold
            // NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "ShouldSyncFromVIP", @" 
alter table tblLanvatiaEmployee
	add	ShouldSyncFromVIP		bit		null
");


            // bit null flag on tblLogEntry.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "IsModifiedVersion", @" 
alter table tblLogEntry
	add IsModifiedVersion		bit		null
");


            // AutoCalculateHours and IsIncludePublicHolidays are bit null options on tblLeave.
            // AutoCalculateDays and NoteRequired are added to the same table later.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeave", "AutoCalculateHours", @" 
alter table tblLeave
	add	AutoCalculateHours	bit			null
");

            // Leave option, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeave", "IsIncludePublicHolidays", @" 
alter table tblLeave
	add	IsIncludePublicHolidays	bit			null
");


            // BorderStart and BorderEnd are int null. Nothing in the schema requires BorderStart
            // to be less than BorderEnd.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "BorderStart", @" 
alter table tblShift 
	add	BorderStart				int			null
");

            // Second half of the border pair, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "BorderEnd", @" 
alter table tblShift 
	add	BorderEnd				int			null
");


            // Eight Add_ int null columns combine EarlyIn, EarlyOut, LateIn and LateOut with
            // _Minutes and _Border. None refers to another, so their order does not matter, and
            // the trailing whitespace before each closing quote is ignored.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_EarlyIn_Minutes", @" 
alter table tblShift
	add Add_EarlyIn_Minutes int	null
				 ");

            // Add_ minutes column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_EarlyOut_Minutes", @" 
alter table tblShift
	add Add_EarlyOut_Minutes int	null
		 ");

            // Add_ minutes column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_LateIn_Minutes", @" 
alter table tblShift
	add Add_LateIn_Minutes int	null
		 ");

            // Add_ minutes column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_LateOut_Minutes", @" 
alter table tblShift
	add Add_LateOut_Minutes int	null
		 ");

            // The _Border columns are int, so they hold whole numbers only.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_EarlyIn_Border", @" 
alter table tblShift
	add Add_EarlyIn_Border int	null
		 ");

            // Add_ border column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_LateIn_Border", @" 
alter table tblShift
	add Add_LateIn_Border int	null
			 ");

            // Add_ border column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_EarlyOut_Border", @" 
alter table tblShift
	add Add_EarlyOut_Border int	null
		 ");

            // Add_ border column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Add_LateOut_Border", @" 
alter table tblShift
	add Add_LateOut_Border int	null
		");

            // float null on tblGroupAllocation. The extra spaces in the statement are whitespace
            // only.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TotalFixedHours", @" 
alter table tblGroupAllocation
	add TotalFixedHours        float         null
");


            // LeaveTypeID here is a plain int null with no References clause, so it is not tied to
            // any leave type row.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumnShift", "LeaveTypeID",
@" 
alter table tblExportBatchColumnShift
	add		LeaveTypeID			int			null
");


            // T-SQL keywords are not case sensitive, so NULL and null in these statements mean the
            // same.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "IsNumberVerified",
@" 
alter table tblLanvatiaUser 
	add		IsNumberVerified	bit		NULL
");


            // bit null option on tblLeaveType.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "IsIncludeForNormalHourCalculation",
@" 
alter table tblLeaveType
	add		IsIncludeForNormalHourCalculation	bit		null
");


            // Same table, column and statement as the LeaveTypeID entry a few entries up.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumnShift", "LeaveTypeID",
@" 
alter table tblExportBatchColumnShift
	add		LeaveTypeID			int			null
");


            // LanvatiaUserID on tblSMSGroup is int null with no foreign key, so any integer is
            // accepted.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblSMSGroup", "LanvatiaUserID",
@" 
alter table tblSMSGroup
	add LanvatiaUserID		int				null
");


            // bit null flag on tblSMSGroup. Groups created before the change hold NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblSMSGroup", "IsPublic",
@" 
alter table tblSMSGroup
	add IsPublic		bit				null
");


            // float null, so partial hours such as 3.75 can be stored.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeave", "HoursTaken",
@" 
alter table tblLeave
	add	HoursTaken	float		null
");


            // IsTerminated is added to two tables as separate columns; setting one does not change
            // the other.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartmentLanvatiaEmployee", "IsTerminated", 
@" 
alter table tblLanvatiaDepartmentLanvatiaEmployee
	add IsTerminated	bit		NULL
");


            // Second IsTerminated column, on the employment history table.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployeeEmployementHistory", "IsTerminated", 
@" 
alter table tblLanvatiaEmployeeEmployementHistory
	add IsTerminated	bit		NULL
");


            // No References clause, unlike FixedShiftID on tblLogEntry, so any integer is accepted
            // even without a matching ShiftID.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "MoveFixedHolidayHoursToShiftID",
@" 
alter table tblShift
	add MoveFixedHolidayHoursToShiftID	int		null
");


            // bit null option on tblShift.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Split_OnStandardDays", 
@" 
alter table tblShift
	add		Split_OnStandardDays	bit			NULL
");

            // bit null option on tblShift.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "IsStandardShift",
@" 
alter table tblShift
	add		IsStandardShift	bit			NULL
");


            // TakeHoursFromOvertime, TakeFromSmallest and TakeFromLargest follow
            // IgnoreMissingHours. They are separate bits, so the schema allows both
            // TakeFromSmallest and TakeFromLargest to be 1. The space before @ here is outside the
            // string and has no effect.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "IgnoreMissingHours", 
 @"  
alter table tblGroupAllocation
	add	IgnoreMissingHours		bit		NULL
");

            // One of the Take... options, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TakeHoursFromOvertime", 
@" 
alter table tblGroupAllocation
	add	TakeHoursFromOvertime	bit		NULL
");

            // One of the Take... options, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TakeFromSmallest", 
@" 
alter table tblGroupAllocation
	add	TakeFromSmallest		bit		NULL
");

            // One of the Take... options, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TakeFromLargest", 
@" 
alter table tblGroupAllocation
	add	TakeFromLargest			bit		NULL
");


            // nvarchar is Unicode: up to 50 characters at two bytes each for most characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "BatchName",
@" 
alter table tblExportBatch
	add		BatchName				nvarchar(50)	NULL
");



            // Plain int null with no foreign key to a type table.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "ExportBatchTypeID",
@"
alter table tblExportBatch
	add		ExportBatchTypeID				int	NULL
");

            // IsDisabled on tblLeaveType, bit null. The one on tblReasonCode below is a separate
            // column.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "IsDisabled",
@"
alter table tblLeaveType
	add     IsDisabled      bit       NULL
");

            // decimal(18,2) is exact with two decimal places. 7.5 is stored as 7.50, and 7.125 is
            // rounded to two places.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "HolidayNormalHours",
@"
alter table tblShift
	add     HolidayNormalHours      decimal(18,2)       NULL
");

            // IsDisabled on tblReasonCode, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblReasonCode", "IsDisabled",
@"
alter table tblReasonCode
	add     IsDisabled      bit       NULL
");

            // Plain INT NULL, with no constraint against a type table.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumnShift", "ExportBatchColumnShiftTypeID",
@"
alter table tblExportBatchColumnShift 
	add ExportBatchColumnShiftTypeID		INT			NULL
");

            // int null with no References clause, so it is not checked against any employee row.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeave", "LanvatiaEmployeeID",
@"
alter table tblLeave 
	add LanvatiaEmployeeID		INT			NULL
");


            // The same isSync bit null column is added to TB_EVENT_LOG, TB_EVENT_LOG_MODIFY,
            // TB_TA_RESULT and TB_USER, each as its own entry.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("TB_EVENT_LOG", "isSyncToNAKO",
@"
alter table TB_EVENT_LOG
	add			isSyncToNAKO		BIT			NULL
");


            // Same isSync bit null column, on TB_EVENT_LOG_MODIFY.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("TB_EVENT_LOG_MODIFY", "isSyncToNAKO",
@"
alter table TB_EVENT_LOG_MODIFY
	add			isSyncToNAKO		BIT			NULL
");


            // nEventLogIdn is a plain int null with no foreign key.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "nEventLogIdn",
@"
alter table tblLogEntry
	add		nEventLogIdn		int			NULL
");

            // This statement ends right after null with no trailing line break; that has no effect
            // on how SQL Server parses it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("TB_TA_RESULT", "isSyncToNAKO", @"
alter table TB_TA_RESULT
	add     isSyncToNAKO    bit     null");


            // SplitLunch_OptionID is a plain int with no foreign key.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_OptionID", @"
alter table tblShift
	Add SplitLunch_OptionID				INT				NULL
");

            // decimal with no precision is decimal(18,0), so these SplitLunch values hold whole
            // numbers only. A value of 12.5 cannot keep its .5.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_PercentageOne", @"
alter table tblShift
	Add SplitLunch_PercentageOne		decimal				NULL
");

            // Same decimal(18,0) type as SplitLunch_PercentageOne.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_PercentageTwo", @"
alter table tblShift
	Add SplitLunch_PercentageTwo		decimal				NULL
");

            // Also decimal(18,0), so the minute threshold is a whole number.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitLunch_IfMoreThanMinutes", @"
alter table tblShift
	Add SplitLunch_IfMoreThanMinutes	decimal				NULL
");

            // bit null option on tblGroupAllocation.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "MultiplyOvertimeByMultiplierFirst", @"
alter table tblGroupAllocation
	Add	MultiplyOvertimeByMultiplierFirst			bit			NULL
");

            // int null on tblGroup, so the value is a whole number of minutes.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroup", "MinimumWorkingMinutes", @"
alter table tblGroup
	Add MinimumWorkingMinutes                       int         NULL
");


            // bit null on tblLeaveType. Leave types that existed before the change hold NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "UnpaidLeave", @"
alter table tblLeaveType
	Add UnpaidLeave                       bit         NULL
");


            // No References clause, unlike PairedLogEntryID, so ChildLogEntryID accepts any
            // integer and does not block deleting the entry it names.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "ChildLogEntryID",
@"
alter table tblLogEntry
	add	ChildLogEntryID			int			null
");

            // datetime null, with the usual 1753 to 9999 range and rounding to .000, .003 or .007
            // seconds.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "Date_Updated", @"
alter table tblLogEntry
	add     Date_Updated        datetime        NULL
");


            // nvarchar(75) null: Unicode text of up to 75 characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblVIPColumn", "VIPColumnName", @"
alter table tblVIPColumn
	Add	VIPColumnName			nvarchar(75)			NULL
");


            // Six nvarchar(50) null columns with short names are added to tblVIPPayrolCompany, one
            // entry each with its own key.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "NTL",
@"
alter table tblVIPPayrolCompany
	add NTL		nvarchar(50)		NULL
");

            // One of the six short-named columns, nvarchar(50) null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "LLU",
@"
alter table tblVIPPayrolCompany
	add LLU		nvarchar(50)		NULL
");

            // One of the six short-named columns, nvarchar(50) null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "RDB",
@"
alter table tblVIPPayrolCompany
	add RDB		nvarchar(50)		NULL
");

            // One of the six short-named columns, nvarchar(50) null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "PC",
@"
alter table tblVIPPayrolCompany
	add PC		nvarchar(50)		NULL
");

            // One of the six short-named columns, nvarchar(50) null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "DS",
@"
alter table tblVIPPayrolCompany
	add DS		nvarchar(50)		NULL
");

            // One of the six short-named columns, nvarchar(50) null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblVIPPayrolCompany", "RO",
@"
alter table tblVIPPayrolCompany
	add RO		nvarchar(50)		NULL
");



            // A separate column from AddNormalTimeToShiftOvertime on the same table.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "AddNormalTimeToOvertime",
@"
alter table tblGroupAllocation 
	add		AddNormalTimeToOvertime		BIT			NULL
");

            // The three FixedLunch_ columns are int null, so hours and minutes are stored as whole
            // numbers.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "FixedLunch_AdditionalHours",
@"
alter table tblShift 
	add		FixedLunch_AdditionalHours				int			NULL
");

            // FixedLunch_ minutes column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "FixedLunch_AdditionalMinutes",
@"
alter table tblShift 
	add		FixedLunch_AdditionalMinutes			int			NULL
");

            // FixedLunch_ minutes-worked column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "FixedLunch_AdditionalMinutesWorked",
@"
alter table tblShift 
	add		FixedLunch_AdditionalMinutesWorked		int			NULL
");


            // nvarchar(1) holds exactly one character at most. LeaveType below uses the same type.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "MethodNr",
@"
ALTER TABLE tblLeaveType 
	ADD MethodNr nvarchar(1) NULL
");


            // int null on tblLeaveType.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "LeaveLineNr",
@"
ALTER TABLE tblLeaveType 
	ADD LeaveLineNr int NULL
");

            // A column named LeaveType inside tblLeaveType. Queries must qualify or alias it
            // wherever another table in the query also has a LeaveType column.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "LeaveType",
@"
ALTER TABLE tblLeaveType 
	ADD LeaveType nvarchar(1) NULL
");


            // int null on tblLeaveType.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeaveType", "Earning",
@"
ALTER TABLE tblLeaveType 
	ADD Earning int NULL
");

            // Bit is written in mixed case; it is the same bit type.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeave", "AutoCalculateDays",
@"
ALTER TABLE tblLeave 
	Add AutoCalculateDays Bit NULL
");


            // decimal(18,2), exact to two decimal places like HolidayNormalHours.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "AddFixedHolidayHoursToRate",
@"
alter table tblShift
	add AddFixedHolidayHoursToRate	decimal(18,2)	NULL
");


            // BonusHours and BonusMinutes are separate int columns, and HasBonusTime is the bit
            // that goes with them. The schema does not limit BonusMinutes to below 60.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "BonusHours",
@"
alter table tblExportBatchColumn
	add BonusHours			int			NULL
");


            // Bonus minutes column, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "BonusMinutes",
@"
alter table tblExportBatchColumn
	add BonusMinutes		int			NULL
");


            // bit null flag; NULL on columns created before the change.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "HasBonusTime",
@"
alter table tblExportBatchColumn
	add HasBonusTime		bit			NULL
");


            // bit null option on tblGroupAllocation.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "SubtractShortTimeFromNormalHours",
@"
alter table tblGroupAllocation
	add SubtractShortTimeFromNormalHours	bit		NULL
");

            // Field1 to Field4 use TEXT, which holds long non-Unicode text. In SQL Server a TEXT
            // column cannot be compared with = or used in ORDER BY or GROUP BY.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field1",
@"
alter table tblLanvatiaDepartment
	add		Field1				TEXT			NULL
");

            // Same TEXT null type as Field1.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field2",
@"
alter table tblLanvatiaDepartment
	add		Field2				TEXT			NULL
");

            // Same TEXT null type as Field1.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field3",
@"
alter table tblLanvatiaDepartment
	add		Field3				TEXT			NULL
");

            // Same TEXT null type as Field1.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "Field4",
@"
alter table tblLanvatiaDepartment
	add		Field4				TEXT			NULL
");

            // nvarchar(50) null, so a name longer than 50 characters is rejected under default
            // settings.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "LogoName",
@"
alter table tblLanvatiaDepartment
	add		LogoName			nvarchar(50)	NULL
");



            // nvarchar(50) null on tblLanvatiaEmployee.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "ClockSystemCode",
@"
alter table tblLanvatiaEmployee
	add		ClockSystemCode		nvarchar(50)	NULL
");


            // bit null on tblLanvatiaCustomField. DisplayIndex is added to the same table further
            // down.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaCustomField", "IsFixed",
@"
alter table tblLanvatiaCustomField
	add		IsFixed			BIT				NULL
");


            // This repeats the earlier ClockSystemCode registration on tblLanvatiaEmployee. The column
            // is present by then, so the second one does not run.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "ClockSystemCode",
@"
alter table tblLanvatiaEmployee
	add		ClockSystemCode		nvarchar(50)	NULL
");

            // nvarchar(10): Unicode text of up to 10 characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "VIPCompanyID",
@"
alter table tblLanvatiaEmployee
	add VIPCompanyID		nvarchar(10)			NULL
");

            // nvarchar(50) null on tblLanvatiaEmployee.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "VIPEmployeeID",
@"
alter table tblLanvatiaEmployee
	add VIPEmployeeID		nvarchar(50)			NULL
");

            // nvarchar(100) null, so up to 100 Unicode characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaEmployee", "FirstnameAndSurname",
@"
alter table tblLanvatiaEmployee
	add FirstnameAndSurname	nvarchar(100)			NULL
");


            // Same isSync bit null column as on the event tables, here on TB_USER.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("TB_USER", "isSyncToNAKO",
@"
alter table TB_USER
	add			isSyncToNAKO		BIT			NULL
");

            // LanvatiaEmployeeID and ClockSystemID on tblLogEntry are plain int null with no
            // foreign keys.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "LanvatiaEmployeeID",
@"
alter table tblLogEntry
	add	LanvatiaEmployeeID		int			NULL
");

            // Second plain int null column on tblLogEntry, with no foreign key.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "ClockSystemID", @"
alter table tblLogEntry
	add	ClockSystemID		int			NULL
");


            // NoOvertime on tblGroupAllocation is separate from the NoOvertime column added to
            // tblShift near the end of the method.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "NoOvertime",
@"
alter table tblGroupAllocation
	add NoOvertime		bit			null
");


            // int null on tblExportBatch.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "MinCompanyNoLength",
@"
alter table tblExportBatch
	add MinCompanyNoLength  int         null
");


            // ColumnIndex is int null, and nothing in the schema keeps the values unique within a
            // batch.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "ColumnIndex",
@"
alter table tblExportBatchColumn
	add ColumnIndex  int         null
");


            // From_Late_ShiftRoundingID and To_Late_ShiftRoundingID are plain int with no
            // References clause, unlike NormalTotalRoundingID, so they are not checked against
            // tblShiftRounding.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "From_Late_ShiftRoundingID",
@"
alter table tblShift
	add From_Late_ShiftRoundingID int	null
");

            // Minutes value for the From_Late_ rounding, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "From_Late_ShiftRoundingMinutes",
@"
alter table tblShift
	add From_Late_ShiftRoundingMinutes int	null
");

            // Second rounding ID column, plain int with no foreign key.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "To_Late_ShiftRoundingID",
@"
alter table tblShift
	add To_Late_ShiftRoundingID int	null
");

            // Minutes value for the To_Late_ rounding, int null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "To_Late_ShiftRoundingMinutes",
@"
alter table tblShift
	add To_Late_ShiftRoundingMinutes int	null
");

            // int minutes, so 0 and NULL are different stored values.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Include_Late_IfMinutesBeforeStart",
@"
alter table tblShift
	add Include_Late_IfMinutesBeforeStart int	null
");

            // int minutes, NULL on existing shifts.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "Include_Late_IfMinutesAfterEnd",
@"
alter table tblShift
	add Include_Late_IfMinutesAfterEnd int	null
");


            // decimal(18, 2) with a space is the same type as decimal(18,2): exact to two places.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "MaximumNormalHours",
@"
alter table tblGroupAllocation
	add MaximumNormalHours		decimal(18, 2)	null
");

            // float null on tblShift.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "WarnHourLevel",
@"
alter table tblShift
	add WarnHourLevel	float		null
");


            // int null, with no uniqueness rule across custom fields.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaCustomField", "DisplayIndex",
@"
alter table tblLanvatiaCustomField 
	add		DisplayIndex		int				NULL
");


            // Column name used as spelled, TotalClockTimeToCalenderTime; code that reads it must
            // match that spelling.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroupAllocation", "TotalClockTimeToCalenderTime",
@"
alter table tblGroupAllocation
	add TotalClockTimeToCalenderTime        bit         null
");


            // The statement ends right after NULL with no line break; that is still valid T-SQL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLeave", "NoteRequired",
@"
ALTER TABLE tblLeave 
	ADD NoteRequired BIT NULL");


            // Same name and type as the tblExportBatch column registered earlier, but added to
            // tblExportBatchRun. The key includes the table, so the two entries differ.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "LastShiftRuleActive",
@"
alter table tblExportBatchRun
	add LastShiftRuleActive				bit			null
");


            // Matches the tblExportBatch column of the same name, here on tblExportBatchRun.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchRun", "LastShiftRuleTotalMinutes",
@"
alter table tblExportBatchRun
	add LastShiftRuleTotalMinutes		float			null
");


            // Fourth LunchMinimumRule_ column, float null, joining the three added earlier.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "LunchMinimumRule_IfTotalTimeMoreThan",
@"
alter table tblShift
	add LunchMinimumRule_IfTotalTimeMoreThan	float			null
");


            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_ShiftRuleReport",
@"
alter table tblLanvatiaUser
	add Access_Reports_ShiftRuleReport	bit	null
");


            // SpecialDayListID and ExceptionDayListID are two foreign keys from tblGroup to the
            // same tblDayList key. A day list cannot be deleted while either column of any group
            // points to it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroup", "SpecialDayListID",
@"
alter table tblGroup
	add SpecialDayListID		int		References tblDayList (DayListID)
");

            // Second foreign key to tblDayList, with its own generated constraint name.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblGroup", "ExceptionDayListID",
@"
alter table tblGroup
	add ExceptionDayListID		int		References tblDayList (DayListID)
");


            // Another foreign key into tblDayList, so export batch columns also hold day lists in
            // place.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "BonusTimeDayListID",
@"
alter table tblExportBatchColumn
	add BonusTimeDayListID		int		References tblDayList (DayListID)
");


            // Setup permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Setup_DayLists",
@"
alter table tblLanvatiaUser
	add Access_Setup_DayLists		bit	null
");


            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_DepartmentalAttendanceRegister",
@"
alter table tblLanvatiaUser
	add Access_Reports_DepartmentalAttendanceRegister	bit	null
");


            // GroupByDepartment, OrderByEmployeeCode and OrderByFirstnameLastname are independent
            // bits. The schema allows both OrderBy flags to be 1.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "GroupByDepartment",
@"
alter table tblExportBatch
	add GroupByDepartment			bit			null
");

            // OrderBy option, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "OrderByEmployeeCode",
@"
alter table tblExportBatch
	add OrderByEmployeeCode			bit			null
");

            // OrderBy option. The trailing tab is whitespace only.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "OrderByFirstnameLastname",
@"
alter table tblExportBatch
	add OrderByFirstnameLastname			bit			null	
");


            // tblDayList must exist before this runs. tblShift then holds one more foreign key
            // into it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "SplitHolidayDayListID",
@"
alter table tblShift
	add SplitHolidayDayListID		int			References tblDayList (DayListID)
");


            // GroupRecordsByEmployee, GroupRecordsByDepartment, PrintEmployeePerPage and
            // PrintSequentially are independent bit null options, next to ListRecordsIndividually
            // added earlier.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportSetup", "GroupRecordsByEmployee",
@"
alter table tblUserReportSetup
	add		GroupRecordsByEmployee		bit			null
");

            // Grouping option, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportSetup", "GroupRecordsByDepartment",
@"
alter table tblUserReportSetup
	add		GroupRecordsByDepartment		bit			null
");

            // Print option, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportSetup", "PrintEmployeePerPage",
@"
alter table tblUserReportSetup
	add		PrintEmployeePerPage		bit			null
");

            // The tab on the first line of this string is whitespace.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblUserReportSetup", "PrintSequentially",
@"	
alter table tblUserReportSetup
	add		PrintSequentially		bit			null
");


            // bit null on tblExportBatch. Batches created before the change hold NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "ShowTotalRow",
@"	
alter table tblExportBatch
	add ShowTotalRow			bit			null
");


            // PayPointNumber, SiteAgent and CompanyName are varchar(150) null, non-Unicode text of
            // up to 150 characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "PayPointNumber",
@"	
alter table tblLanvatiaDepartment
	add PayPointNumber			varchar(150)	null
");

            // varchar(150) null on tblLanvatiaDepartment.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "SiteAgent",
@"	
alter table tblLanvatiaDepartment
	add SiteAgent				varchar(150)	null
");

            // varchar(150) null on tblLanvatiaDepartment.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaDepartment", "CompanyName",
@"	
alter table tblLanvatiaDepartment
	add CompanyName				varchar(150)	null
");


            // tblLanvatiaFileType must exist before this column can reference it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaFile", "LanvatiaFileTypeID",
@"	
alter table tblLanvatiaFile 
	add		LanvatiaFileTypeID		int		References tblLanvatiaFileType (LanvatiaFileTypeID)
");

            // Access_Document_ flags follow, each bit null and independent of the others.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Document_LanvatiaFileTypes",
@"	
alter table tblLanvatiaUser
	add		Access_Document_LanvatiaFileTypes		bit			null
");

            // Document permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Document_Section",
@"	
alter table tblLanvatiaUser
	add		Access_Document_Section		bit			null
	");

            // Document permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Document_Leave",
@"	
alter table tblLanvatiaUser
	add		Access_Document_Leave		bit			null
	");

            // Document permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Document_Employee",
@"	
alter table tblLanvatiaUser
	add		Access_Document_Employee		bit			null
");

            // Document permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Document_Department",
@"		
alter table tblLanvatiaUser
	add		Access_Document_Department		bit			null
");

            // Document permission, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Document_Personal",
@"	
alter table tblLanvatiaUser
	add		Access_Document_Personal		bit			null
");


            // bit null on tblLanvatiaFileType. File types created before the change hold NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaFileType", "IsRequired",
@"	
alter table tblLanvatiaFileType
	add		IsRequired			bit			null
");


            // The key is the target name, so the rename runs only until LanvatiaFileLogID exists.
            // sp_RENAME raises an error when tblLanvatiaFileLog has no column named tblLanvatiaFileLogID.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaFileLog", "LanvatiaFileLogID",
@"	
sp_RENAME 'tblLanvatiaFileLog.[tblLanvatiaFileLogID]' , 'LanvatiaFileLogID', 'COLUMN'
");

            // Report permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Reports_EmployeeDataReport",
@"	
alter table tblLanvatiaUser
	add Access_Reports_EmployeeDataReport	bit	null
");




            // sp_RENAME keeps the column's existing type and data, and it adds no foreign key to
            // tblErrorType. The call works without EXEC only because it is the first statement in
            // its batch; placing anything before it would need EXEC.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "ErrorTypeID",
@"	
sp_RENAME 'tblLogEntry.[ErrorType]' , 'ErrorTypeID', 'COLUMN'
");

            // Same table and column key as the rename above. This statement instead adds
            // ErrorTypeID as a new int with a foreign key to tblErrorType. ALTER TABLE ADD fails
            // with a duplicate column error if ErrorTypeID already exists.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "ErrorTypeID",
@"	
alter table tblLogEntry
	add ErrorTypeID	int	References tblErrorType (ErrorTypeID)
");

            // Foreign key from tblLogEntryInstance to tblErrorType. An error type cannot be
            // deleted while an instance row points to it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryInstance", "ErrorTypeID",
@"	
alter table tblLogEntryInstance
	add	ErrorTypeID		int		References tblErrorType (ErrorTypeID)");


            // Late addition to the MyData TimeEntries permissions, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_MyData_TimeEntries_LinkShift",
@"	
alter table tblLanvatiaUser
	add Access_MyData_TimeEntries_LinkShift	bit	null
");


            // Comment is varchar(450) null on tblLogEntry, so at most 450 non-Unicode characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntry", "Comment",
@"	
alter table tblLogEntry
	add Comment		varchar(450)		null
");


            // float null, so bonus time can be fractional.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryInstance", "BonusTime",
@"	
alter table tblLogEntryInstance
	add BonusTime			float			null
");



            // Export permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Export_ExportAnalysisReport",
@"	
alter table tblLanvatiaUser
	add Access_Export_ExportAnalysisReport	bit	null
");

            // Export permission flag, bit null.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLanvatiaUser", "Access_Export_UnlockTimeEntries",
@"	
alter table tblLanvatiaUser
	add Access_Export_UnlockTimeEntries	bit	null
");

            // float null on the daily summary. Paired by name with the tblShift flag added next.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryDailySummary", "BreakTimeForNormalTime",
@"	
alter table tblLogEntryDailySummary
	add		BreakTimeForNormalTime		float		null
");

            // The column name is spelled AddBreakTimeToNormaltime with a lower-case t, and code
            // must match it.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "AddBreakTimeToNormaltime",
@"	
alter table tblShift
	add		AddBreakTimeToNormaltime	bit		null
");

            // ExcludeFromExport and HideOnExport, added below, are two separate bit null columns
            // on tblExportBatchColumn.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "ExcludeFromExport",
@"	
alter table tblExportBatchColumn
	add		ExcludeFromExport			bit		null
");

            // bit null on tblLogEntryDailySummary. Existing summaries hold NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblLogEntryDailySummary", "ToBeDeleted",
@"
alter table tblLogEntryDailySummary
	add		ToBeDeleted			bit			null
");


            // int null on tblShift.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "ShiftWeightClashPreviousMinimumInclusion",
@"
alter table tblShift
	add		ShiftWeightClashPreviousMinimumInclusion		int			null
");


            // NoOvertime on tblShift is separate from the tblGroupAllocation column with the same
            // name.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblShift", "NoOvertime",
@"
alter table tblShift
	add NoOvertime			bit			null
");


            // bit null option on tblExportBatchColumn.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "ForceAsNormalTime",
@"
alter table tblExportBatchColumn
	add ForceAsNormalTime		bit		null
");


            // A separate flag from ExcludeFromExport.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "HideOnExport",
@"
alter table tblExportBatchColumn
	add HideOnExport		bit		null
");


            // varchar(50) null, so up to 50 non-Unicode characters.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatchColumn", "TransactionCode",
@"
alter table tblExportBatchColumn
	add TransactionCode		varchar(50)		null
");


            // The only column here with a default. Rows already in tblExportBatch still get NULL,
            // because the statement has no WITH VALUES. A later INSERT that leaves IsDisabled out
            // gets 0, while one that writes NULL explicitly keeps NULL.
            DataBaseUpdate.g_DataBaseUpdate.AddColumnsQuery("tblExportBatch", "IsDisabled",
@"
alter table tblExportBatch
	add IsDisabled			bit			null Default(0)
");
        }
    }
}
