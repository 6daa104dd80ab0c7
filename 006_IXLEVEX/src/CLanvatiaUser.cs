/*
 * Holds one tblLanvatiaUser row in memory and turns it into SQL: an integer key, six text columns,
 * a last-login date and 116 bit flags. It fills in the CEntityBase overrides. InitializeValues
 * resets the fields, CanInsert picks a key, LoadFromDataTable copies one DataTable row into the
 * fields, and the QueryFor* methods build SELECT, INSERT, UPDATE and DELETE text with the key
 * written inline. Text passes through ENCD.Decode when a property reads it and through ENCD.Encode
 * when a query is built. Three related lists load lazily and are dropped by ClearObjects, which
 * InitializeValues also calls.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// An object representing the tblLanvatiaUser table in the data model: one program user with
    /// its sign-in details and one bit column per access right (Access_*).
    /// </summary>
    public class CLanvatiaUser : CEntityBase
    {
        #region Enums
        /// <summary>
        /// Has one member per tblLanvatiaUser column, in the same order as the column list in
        /// QueryForInsert, with None in front. No member after None has an explicit value, so each
        /// counts up by one. LanvatiaUserID is 1, EMailAddress is 7 and
        /// Access_Export_UnlockTimeEntries is 124, which equals the 124 columns that INSERT names.
        /// Inserting a member anywhere but the end renumbers every member after it, which shifts
        /// any integer value of Fields that is stored or compared elsewhere.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// Zero is the default value of any Fields variable, so an unassigned one reads as None
            /// rather than as a real column.
            /// </summary>
            None = 0,
            LanvatiaUserID,
            Firstname,
            Lastname,
            Username,
            Password,
            CellphoneNr,
            EMailAddress,
            /// <summary>
            /// From here the order no longer follows the field declarations. DateLastLogin is
            /// declared as a field right after EMailAddress, but it appears much later in this
            /// enum, at 110. That matches its place in both the INSERT and UPDATE lists. This first
            /// flag is 8.
            /// </summary>
            Access_Synchronize_ClearSyncTimeEntries,
            Access_Setup_CustomizeReportField,
            Access_Setup_CustomReportColumns,
            /// <summary>
            /// Access_Abesnteeism_Delete is 11, while EditReasons, View, Edit and Report for the
            /// same area are 16 to 19. The rights of one area do not always form one run of values.
            /// </summary>
            Access_Abesnteeism_Delete,
            Access_Setup_LanvatiaSettings,
            Access_MyData_ApproveExportValues,
            Access_MyData_CalculateShiftRules,
            Access_Sync_BioStarDeptSyncSelection,
            Access_Abesnteeism_EditReasons,
            Access_Abesnteeism_View,
            Access_Abesnteeism_Edit,
            Access_Abesnteeism_Report,
            Access_Analysis_ReaderLastDateSynced,
            Access_Reports_Latecomers,
            /// <summary>
            /// The Exporting rights Delete, ChangeValues, Submit and ApproveDeny are 22 to 25.
            /// Exporting View and Export come later, at 42 and 43, so code that picks rights by
            /// value range would miss half of this area.
            /// </summary>
            Access_Exporting_Delete,
            Access_Exporting_ChangeValues,
            Access_Exporting_Submit,
            Access_Exporting_ApproveDeny,
            /// <summary>
            /// The Analysis rights LogBrowser, Daily, Shift and Export are 26 to 29.
            /// Access_Analysis_ReaderLastDateSynced sits apart from them, at 20.
            /// </summary>
            Access_Analysis_LogBrowser,
            Access_Analysis_Daily,
            Access_Analysis_Shift,
            Access_Analysis_Export,
            Access_ExportSetup_View,
            Access_ExportSetup_Add,
            Access_ExportSetup_Edit,
            Access_ExportSetup_Delete,
            /// <summary>
            /// Access_MyData_Employees_Delete (34) and Access_MyData_Departments_Delete (35) sit
            /// apart from the View, Add and Edit members of the same areas (76 to 78 and 79 to 81).
            /// Look these up by name, not by position.
            /// </summary>
            Access_MyData_Employees_Delete,
            Access_MyData_Departments_Delete,
            /// <summary>
            /// IsMasterAdmin is 36 and is listed among the rights as one more bit column. Nothing
            /// in this class lets it stand in for the Access_* members.
            /// </summary>
            IsMasterAdmin,
            Access_Reports_DailyAttendanceRegister,
            Access_Reports_AttendanceRegister,
            Access_Reports_BasicEmployeeReport,
            Access_Reports_BasicEmployeeSummary,
            Access_Reports_EmployeeReport,
            Access_Exporting_View,
            Access_Exporting_Export,
            /// <summary>
            /// The ExportBatches rights View, Add, Edit and Delete are 44 to 47, one contiguous run
            /// in the order View, Add, Edit, Delete.
            /// </summary>
            Access_ExportBatches_View,
            Access_ExportBatches_Add,
            Access_ExportBatches_Edit,
            Access_ExportBatches_Delete,
            Access_LeaveEntries_View,
            Access_LeaveEntries_Add,
            Access_LeaveEntries_Edit,
            Access_LeaveEntries_Delete,
            Access_GlobalLeaveEntry_AllowAccess,
            Access_LeaveTypes_View,
            Access_LeaveTypes_Add,
            Access_LeaveTypes_Edit,
            Access_LeaveTypes_Delete,
            Access_ReasonCodes_View,
            Access_ReasonCodes_Add,
            Access_ReasonCodes_Edit,
            Access_ReasonCodes_Delete,
            Access_ExportLeave_View,
            Access_ExportLeave_Export,
            Access_Statistics_DepartmentalStatistics,
            /// <summary>
            /// The Synchronize rights from SoftlineVIP to ExportEmployeesDepartments are 64 to 70.
            /// Access_Synchronize_ClearSyncTimeEntries (8) and Access_Sync_BioStarDeptSyncSelection
            /// (15) belong to nearby areas but sit far from this run.
            /// </summary>
            Access_Synchronize_SoftlineVIP,
            Access_Synchronize_BioStarEmployeesTimeEntries,
            Access_Synchronize_ReloadBioStar,
            Access_Synchronize_BioStarLeave,
            Access_Synchronize_Readers,
            Access_Synchronize_ImportExportTimeEntries,
            Access_Synchronize_ExportEmployeesDepartments,
            /// <summary>
            /// The TimeEntries rights View, Add, Edit and Delete are 71 to 74, with the global
            /// entry right at 75. Access_MyData_TimeEntries_LinkShift comes much later, at 122.
            /// </summary>
            Access_MyData_TimeEntries_View,
            Access_MyData_TimeEntries_Add,
            Access_MyData_TimeEntries_Edit,
            Access_MyData_TimeEntries_Delete,
            Access_MyData_GlobalTimeEntry_AllowAccess,
            Access_MyData_Employees_View,
            Access_MyData_Employees_Add,
            Access_MyData_Employees_Edit,
            Access_MyData_Departments_View,
            Access_MyData_Departments_Add,
            Access_MyData_Departments_Edit,
            Access_MyData_Shifts_View,
            Access_MyData_Shifts_Add,
            Access_MyData_Shifts_Edit,
            Access_MyData_Shifts_Delete,
            Access_MyData_Groups_View,
            Access_MyData_Groups_Add,
            Access_MyData_Groups_Edit,
            Access_MyData_Groups_Delete,
            Access_MyData_DepartmentRules_View,
            Access_MyData_DepartmentRules_Add,
            Access_MyData_DepartmentRules_Edit,
            /// <summary>
            /// The Setup_Users rights View, Add, Edit and Delete are 93 to 96. The Setup pairs that
            /// follow run from 97 up to the proxy settings at 108 and 109.
            /// </summary>
            Access_Setup_Users_View,
            Access_Setup_Users_Add,
            Access_Setup_Users_Edit,
            Access_Setup_Users_Delete,
            Access_Setup_BioStarSyncSetup_View,
            Access_Setup_BioStarSyncSetup_Edit,
            Access_Setup_NAKOLeaveSetup_View,
            Access_Setup_NAKOLeaveSetup_Edit,
            Access_Setup_CompanyDetails_View,
            Access_Setup_CompanyDetails_Edit,
            Access_Setup_CustomFields_View,
            Access_Setup_CustomFields_Add,
            Access_Setup_CustomFields_Edit,
            Access_Setup_ReportFields_View,
            Access_Setup_ReportFields_Edit,
            Access_Setup_ProxySettings_View,
            Access_Setup_ProxySettings_Edit,
            /// <summary>
            /// DateLastLogin (110) is the only member whose column is a date. Every other member
            /// from 8 to 124 maps to a bit column, and 1 to 7 map to the key and the text columns.
            /// </summary>
            DateLastLogin,
            IsNumberVerified,
            Access_Reports_ShiftRuleReport,
            Access_Setup_DayLists,
            Access_Reports_DepartmentalAttendanceRegister,
            /// <summary>
            /// The Document rights run from 115 (LanvatiaFileTypes) to 120 (Personal). The three
            /// members after them, 121 to 123, are unrelated rights appended in turn.
            /// </summary>
            Access_Document_LanvatiaFileTypes,
            Access_Document_Section,
            Access_Document_Leave,
            Access_Document_Employee,
            Access_Document_Department,
            Access_Document_Personal,
            Access_Reports_EmployeeDataReport,
            Access_MyData_TimeEntries_LinkShift,
            Access_Export_ExportAnalysisReport,
            /// <summary>
            /// This is the last member, 124. A new column appended after it leaves every earlier
            /// value unchanged and keeps the enum in step with the end of the INSERT list.
            /// </summary>
            Access_Export_UnlockTimeEntries
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Key of the row. Only the ID constructor, CanInsert and LoadFromDataTable write it, and
        /// the public property has no setter. InitializeValues does not reset it, so a reset object
        /// keeps its ID.
        /// </summary>
        private int m_intLanvatiaUserID;
        /// <summary>
        /// The six text fields hold whatever the setter was given, or the raw cell text that
        /// LoadFromDataTable copied. Getters decode on each read and the INSERT and UPDATE builders
        /// encode on each write, so the field itself is not changed by either call.
        /// </summary>
        private string m_strFirstname;
        private string m_strLastname;
        private string m_strUsername;
        private string m_strPassword;
        private string m_strCellphoneNr;
        private string m_strEMailAddress;
        /// <summary>
        /// LoadFromDataTable stores the cell value here without GetValidDateTime. The property
        /// setter stores the processed value. The getter processes whatever the field holds.
        /// </summary>
        private DateTime m_dtDateLastLogin;
        /// <summary>
        /// Each bit field from here to the end of the region backs one public property, one column
        /// and one Fields member. Adding a right takes seven matching edits: the field, its
        /// property, its reset in InitializeValues, its read in LoadFromDataTable, a column and a
        /// value at the same position in QueryForInsert, a SET pair in QueryForUpdate, and a Fields
        /// member.
        /// </summary>
        private bool m_blnAccess_Synchronize_ClearSyncTimeEntries;
        private bool m_blnAccess_Setup_CustomizeReportField;
        private bool m_blnAccess_Setup_CustomReportColumns;
        private bool m_blnAccess_Abesnteeism_Delete;
        private bool m_blnAccess_Setup_LanvatiaSettings;
        private bool m_blnAccess_MyData_ApproveExportValues;
        private bool m_blnAccess_MyData_CalculateShiftRules;
        private bool m_blnAccess_Sync_BioStarDeptSyncSelection;
        private bool m_blnAccess_Abesnteeism_EditReasons;
        private bool m_blnAccess_Abesnteeism_View;
        private bool m_blnAccess_Abesnteeism_Edit;
        private bool m_blnAccess_Abesnteeism_Report;
        private bool m_blnAccess_Analysis_ReaderLastDateSynced;
        private bool m_blnAccess_Reports_Latecomers;
        private bool m_blnAccess_Exporting_Delete;
        private bool m_blnAccess_Exporting_ChangeValues;
        private bool m_blnAccess_Exporting_Submit;
        private bool m_blnAccess_Exporting_ApproveDeny;
        private bool m_blnAccess_Analysis_LogBrowser;
        private bool m_blnAccess_Analysis_Daily;
        private bool m_blnAccess_Analysis_Shift;
        private bool m_blnAccess_Analysis_Export;
        private bool m_blnAccess_ExportSetup_View;
        private bool m_blnAccess_ExportSetup_Add;
        private bool m_blnAccess_ExportSetup_Edit;
        private bool m_blnAccess_ExportSetup_Delete;
        private bool m_blnAccess_MyData_Employees_Delete;
        private bool m_blnAccess_MyData_Departments_Delete;
        /// <summary>
        /// IsMasterAdmin is stored, reset, loaded and saved exactly like the access flags around
        /// it. No code in this class treats it differently.
        /// </summary>
        private bool m_blnIsMasterAdmin;
        private bool m_blnAccess_Reports_DailyAttendanceRegister;
        private bool m_blnAccess_Reports_AttendanceRegister;
        private bool m_blnAccess_Reports_BasicEmployeeReport;
        private bool m_blnAccess_Reports_BasicEmployeeSummary;
        private bool m_blnAccess_Reports_EmployeeReport;
        private bool m_blnAccess_Exporting_View;
        private bool m_blnAccess_Exporting_Export;
        private bool m_blnAccess_ExportBatches_View;
        private bool m_blnAccess_ExportBatches_Add;
        private bool m_blnAccess_ExportBatches_Edit;
        private bool m_blnAccess_ExportBatches_Delete;
        private bool m_blnAccess_LeaveEntries_View;
        private bool m_blnAccess_LeaveEntries_Add;
        private bool m_blnAccess_LeaveEntries_Edit;
        private bool m_blnAccess_LeaveEntries_Delete;
        private bool m_blnAccess_GlobalLeaveEntry_AllowAccess;
        private bool m_blnAccess_LeaveTypes_View;
        private bool m_blnAccess_LeaveTypes_Add;
        private bool m_blnAccess_LeaveTypes_Edit;
        private bool m_blnAccess_LeaveTypes_Delete;
        private bool m_blnAccess_ReasonCodes_View;
        private bool m_blnAccess_ReasonCodes_Add;
        private bool m_blnAccess_ReasonCodes_Edit;
        private bool m_blnAccess_ReasonCodes_Delete;
        private bool m_blnAccess_ExportLeave_View;
        private bool m_blnAccess_ExportLeave_Export;
        private bool m_blnAccess_Statistics_DepartmentalStatistics;
        private bool m_blnAccess_Synchronize_SoftlineVIP;
        private bool m_blnAccess_Synchronize_BioStarEmployeesTimeEntries;
        private bool m_blnAccess_Synchronize_ReloadBioStar;
        private bool m_blnAccess_Synchronize_BioStarLeave;
        private bool m_blnAccess_Synchronize_Readers;
        private bool m_blnAccess_Synchronize_ImportExportTimeEntries;
        private bool m_blnAccess_Synchronize_ExportEmployeesDepartments;
        private bool m_blnAccess_MyData_TimeEntries_View;
        private bool m_blnAccess_MyData_TimeEntries_Add;
        private bool m_blnAccess_MyData_TimeEntries_Edit;
        private bool m_blnAccess_MyData_TimeEntries_Delete;
        private bool m_blnAccess_MyData_GlobalTimeEntry_AllowAccess;
        private bool m_blnAccess_MyData_Employees_View;
        private bool m_blnAccess_MyData_Employees_Add;
        private bool m_blnAccess_MyData_Employees_Edit;
        private bool m_blnAccess_MyData_Departments_View;
        private bool m_blnAccess_MyData_Departments_Add;
        private bool m_blnAccess_MyData_Departments_Edit;
        private bool m_blnAccess_MyData_Shifts_View;
        private bool m_blnAccess_MyData_Shifts_Add;
        private bool m_blnAccess_MyData_Shifts_Edit;
        private bool m_blnAccess_MyData_Shifts_Delete;
        private bool m_blnAccess_MyData_Groups_View;
        private bool m_blnAccess_MyData_Groups_Add;
        private bool m_blnAccess_MyData_Groups_Edit;
        private bool m_blnAccess_MyData_Groups_Delete;
        private bool m_blnAccess_MyData_DepartmentRules_View;
        private bool m_blnAccess_MyData_DepartmentRules_Add;
        private bool m_blnAccess_MyData_DepartmentRules_Edit;
        private bool m_blnAccess_Setup_Users_View;
        private bool m_blnAccess_Setup_Users_Add;
        private bool m_blnAccess_Setup_Users_Edit;
        private bool m_blnAccess_Setup_Users_Delete;
        private bool m_blnAccess_Setup_BioStarSyncSetup_View;
        private bool m_blnAccess_Setup_BioStarSyncSetup_Edit;
        private bool m_blnAccess_Setup_NAKOLeaveSetup_View;
        private bool m_blnAccess_Setup_NAKOLeaveSetup_Edit;
        private bool m_blnAccess_Setup_CompanyDetails_View;
        private bool m_blnAccess_Setup_CompanyDetails_Edit;
        private bool m_blnAccess_Setup_CustomFields_View;
        private bool m_blnAccess_Setup_CustomFields_Add;
        private bool m_blnAccess_Setup_CustomFields_Edit;
        private bool m_blnAccess_Setup_ReportFields_View;
        private bool m_blnAccess_Setup_ReportFields_Edit;
        private bool m_blnAccess_Setup_ProxySettings_View;
        private bool m_blnAccess_Setup_ProxySettings_Edit;
        /// <summary>
        /// IsNumberVerified describes the phone number rather than granting a right. It still
        /// follows the same bit-column path as the Access_* fields through reset, load and both
        /// queries.
        /// </summary>
        private bool m_blnIsNumberVerified;
        private bool m_blnAccess_Reports_ShiftRuleReport;
        private bool m_blnAccess_Setup_DayLists;
        private bool m_blnAccess_Reports_DepartmentalAttendanceRegister;
        private bool m_blnAccess_Document_LanvatiaFileTypes;
        private bool m_blnAccess_Document_Section;
        private bool m_blnAccess_Document_Leave;
        private bool m_blnAccess_Document_Employee;
        private bool m_blnAccess_Document_Department;
        private bool m_blnAccess_Document_Personal;
        private bool m_blnAccess_Reports_EmployeeDataReport;
        private bool m_blnAccess_MyData_TimeEntries_LinkShift;
        private bool m_blnAccess_Export_ExportAnalysisReport;
        private bool m_blnAccess_Export_UnlockTimeEntries;
        #endregion

        #region Related Table Variables
        /// <summary>
        /// These three caches back the related-list properties near the end of the class. Null
        /// means not loaded yet or dropped by ClearObjects, and the next get builds a new list from
        /// the ID current at that moment.
        /// </summary>
        private CLanvatiaFormLanvatiaUserList m_objLanvatiaFormLanvatiaUsers;
        private CLanvatiaUserLanvatiaDepartmentList m_objLanvatiaUserLanvatiaDepartments;
        private CLanvatiaUserLanvatiaDepartmentApproveList m_objLanvatiaUserLanvatiaDepartmentApproves;
        #endregion

        #region Properties
        /// <summary>
        /// [Primary Key]
        /// </summary>
        public int LanvatiaUserID
        {
            // DebuggerNonUserCode makes the debugger treat this accessor as non-user code, so
            // stepping passes over it. The text and date accessors below carry the same attribute.
            // The key has no setter; see m_intLanvatiaUserID for the three places that write it.
            [DebuggerNonUserCode()]
            get { return m_intLanvatiaUserID; }
        }

        public string Firstname
        {
            // Decodes the stored field on each read and returns the result. Nothing is cached, so
            // each read calls ENCD.Decode again.
            [DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strFirstname); }
            // Stores the value as given, without ENCD.Encode; encoding happens only when a query
            // string is built from the field. FnValuesUpdated is set even when the new value
            // equals the old one.
            [DebuggerNonUserCode()]
            set { m_strFirstname = value; FnValuesUpdated = true; }
        }

        /// <summary>
        /// Lastname, Username, CellphoneNr and EMailAddress follow the same pattern as Firstname:
        /// decode on read, store as given, set FnValuesUpdated on write.
        /// </summary>
        public string Lastname
        {
            [DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strLastname); }
            [DebuggerNonUserCode()]
            set { m_strLastname = value; FnValuesUpdated = true; }
        }

        public string Username
        {
            [DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strUsername); }
            [DebuggerNonUserCode()]
            set { m_strUsername = value; FnValuesUpdated = true; }
        }

        public string Password
        {
            // Password is read and written in the same way as the other text properties. This
            // class gives the column no separate handling beyond ENCD.Decode here and ENCD.Encode
            // in the queries.
            [DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strPassword); }
            [DebuggerNonUserCode()]
            set { m_strPassword = value; FnValuesUpdated = true; }
        }

        public string CellphoneNr
        {
            [DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strCellphoneNr); }
            [DebuggerNonUserCode()]
            set { m_strCellphoneNr = value; FnValuesUpdated = true; }
        }

        public string EMailAddress
        {
            [DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strEMailAddress); }
            [DebuggerNonUserCode()]
            set { m_strEMailAddress = value; FnValuesUpdated = true; }
        }

        public DateTime DateLastLogin
        {
            // Reads go through m_objAccess.GetValidDateTime even though the setter already applied
            // it. A date that came in through LoadFromDataTable, which skips the call, is
            // therefore processed at read time too.
            [DebuggerNonUserCode()]
            get { return m_objAccess.GetValidDateTime(m_dtDateLastLogin); }
            // Unlike the text setters, which keep raw input, this setter stores the processed
            // value. Setting a date and reading it back passes it twice through the same call.
            [DebuggerNonUserCode()]
            set { m_dtDateLastLogin = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

        // Access rights: one bit column each; true grants the right.
        public bool Access_Synchronize_ClearSyncTimeEntries { get { return m_blnAccess_Synchronize_ClearSyncTimeEntries; } set { m_blnAccess_Synchronize_ClearSyncTimeEntries = value; FnValuesUpdated = true; } }
        /// <summary>
        /// Like the one above, each setter in this block sets FnValuesUpdated even when the new
        /// value equals the stored one, so assigning the same value still marks the object as
        /// changed.
        /// </summary>
        public bool Access_Setup_CustomizeReportField { get { return m_blnAccess_Setup_CustomizeReportField; } set { m_blnAccess_Setup_CustomizeReportField = value; FnValuesUpdated = true; } }
        public bool Access_Setup_CustomReportColumns { get { return m_blnAccess_Setup_CustomReportColumns; } set { m_blnAccess_Setup_CustomReportColumns = value; FnValuesUpdated = true; } }
        /// <summary>
        /// The Access_Abesnteeism_* names use this spelling in the column strings of
        /// LoadFromDataTable and both queries. Those strings, not the property names, must match
        /// the table, so renaming a property alone does not affect the database.
        /// </summary>
        public bool Access_Abesnteeism_Delete { get { return m_blnAccess_Abesnteeism_Delete; } set { m_blnAccess_Abesnteeism_Delete = value; FnValuesUpdated = true; } }
        public bool Access_Setup_LanvatiaSettings { get { return m_blnAccess_Setup_LanvatiaSettings; } set { m_blnAccess_Setup_LanvatiaSettings = value; FnValuesUpdated = true; } }
        public bool Access_MyData_ApproveExportValues { get { return m_blnAccess_MyData_ApproveExportValues; } set { m_blnAccess_MyData_ApproveExportValues = value; FnValuesUpdated = true; } }
        public bool Access_MyData_CalculateShiftRules { get { return m_blnAccess_MyData_CalculateShiftRules; } set { m_blnAccess_MyData_CalculateShiftRules = value; FnValuesUpdated = true; } }
        public bool Access_Sync_BioStarDeptSyncSelection { get { return m_blnAccess_Sync_BioStarDeptSyncSelection; } set { m_blnAccess_Sync_BioStarDeptSyncSelection = value; FnValuesUpdated = true; } }
        public bool Access_Abesnteeism_EditReasons { get { return m_blnAccess_Abesnteeism_EditReasons; } set { m_blnAccess_Abesnteeism_EditReasons = value; FnValuesUpdated = true; } }
        public bool Access_Abesnteeism_View { get { return m_blnAccess_Abesnteeism_View; } set { m_blnAccess_Abesnteeism_View = value; FnValuesUpdated = true; } }
        public bool Access_Abesnteeism_Edit { get { return m_blnAccess_Abesnteeism_Edit; } set { m_blnAccess_Abesnteeism_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Abesnteeism_Report { get { return m_blnAccess_Abesnteeism_Report; } set { m_blnAccess_Abesnteeism_Report = value; FnValuesUpdated = true; } }
        public bool Access_Analysis_ReaderLastDateSynced { get { return m_blnAccess_Analysis_ReaderLastDateSynced; } set { m_blnAccess_Analysis_ReaderLastDateSynced = value; FnValuesUpdated = true; } }
        public bool Access_Reports_Latecomers { get { return m_blnAccess_Reports_Latecomers; } set { m_blnAccess_Reports_Latecomers = value; FnValuesUpdated = true; } }
        public bool Access_Exporting_Delete { get { return m_blnAccess_Exporting_Delete; } set { m_blnAccess_Exporting_Delete = value; FnValuesUpdated = true; } }
        public bool Access_Exporting_ChangeValues { get { return m_blnAccess_Exporting_ChangeValues; } set { m_blnAccess_Exporting_ChangeValues = value; FnValuesUpdated = true; } }
        public bool Access_Exporting_Submit { get { return m_blnAccess_Exporting_Submit; } set { m_blnAccess_Exporting_Submit = value; FnValuesUpdated = true; } }
        public bool Access_Exporting_ApproveDeny { get { return m_blnAccess_Exporting_ApproveDeny; } set { m_blnAccess_Exporting_ApproveDeny = value; FnValuesUpdated = true; } }
        public bool Access_Analysis_LogBrowser { get { return m_blnAccess_Analysis_LogBrowser; } set { m_blnAccess_Analysis_LogBrowser = value; FnValuesUpdated = true; } }
        public bool Access_Analysis_Daily { get { return m_blnAccess_Analysis_Daily; } set { m_blnAccess_Analysis_Daily = value; FnValuesUpdated = true; } }
        public bool Access_Analysis_Shift { get { return m_blnAccess_Analysis_Shift; } set { m_blnAccess_Analysis_Shift = value; FnValuesUpdated = true; } }
        public bool Access_Analysis_Export { get { return m_blnAccess_Analysis_Export; } set { m_blnAccess_Analysis_Export = value; FnValuesUpdated = true; } }
        public bool Access_ExportSetup_View { get { return m_blnAccess_ExportSetup_View; } set { m_blnAccess_ExportSetup_View = value; FnValuesUpdated = true; } }
        public bool Access_ExportSetup_Add { get { return m_blnAccess_ExportSetup_Add; } set { m_blnAccess_ExportSetup_Add = value; FnValuesUpdated = true; } }
        public bool Access_ExportSetup_Edit { get { return m_blnAccess_ExportSetup_Edit; } set { m_blnAccess_ExportSetup_Edit = value; FnValuesUpdated = true; } }
        public bool Access_ExportSetup_Delete { get { return m_blnAccess_ExportSetup_Delete; } set { m_blnAccess_ExportSetup_Delete = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Employees_Delete { get { return m_blnAccess_MyData_Employees_Delete; } set { m_blnAccess_MyData_Employees_Delete = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Departments_Delete { get { return m_blnAccess_MyData_Departments_Delete; } set { m_blnAccess_MyData_Departments_Delete = value; FnValuesUpdated = true; } }
        /// <summary>
        /// Returns only the stored bit. None of the other Access_* getters consult it, so a user
        /// with IsMasterAdmin true but a false bit for some right still reads false for that right
        /// here.
        /// </summary>
        public bool IsMasterAdmin { get { return m_blnIsMasterAdmin; } set { m_blnIsMasterAdmin = value; FnValuesUpdated = true; } }
        public bool Access_Reports_DailyAttendanceRegister { get { return m_blnAccess_Reports_DailyAttendanceRegister; } set { m_blnAccess_Reports_DailyAttendanceRegister = value; FnValuesUpdated = true; } }
        public bool Access_Reports_AttendanceRegister { get { return m_blnAccess_Reports_AttendanceRegister; } set { m_blnAccess_Reports_AttendanceRegister = value; FnValuesUpdated = true; } }
        public bool Access_Reports_BasicEmployeeReport { get { return m_blnAccess_Reports_BasicEmployeeReport; } set { m_blnAccess_Reports_BasicEmployeeReport = value; FnValuesUpdated = true; } }
        public bool Access_Reports_BasicEmployeeSummary { get { return m_blnAccess_Reports_BasicEmployeeSummary; } set { m_blnAccess_Reports_BasicEmployeeSummary = value; FnValuesUpdated = true; } }
        public bool Access_Reports_EmployeeReport { get { return m_blnAccess_Reports_EmployeeReport; } set { m_blnAccess_Reports_EmployeeReport = value; FnValuesUpdated = true; } }
        public bool Access_Exporting_View { get { return m_blnAccess_Exporting_View; } set { m_blnAccess_Exporting_View = value; FnValuesUpdated = true; } }
        public bool Access_Exporting_Export { get { return m_blnAccess_Exporting_Export; } set { m_blnAccess_Exporting_Export = value; FnValuesUpdated = true; } }
        public bool Access_ExportBatches_View { get { return m_blnAccess_ExportBatches_View; } set { m_blnAccess_ExportBatches_View = value; FnValuesUpdated = true; } }
        public bool Access_ExportBatches_Add { get { return m_blnAccess_ExportBatches_Add; } set { m_blnAccess_ExportBatches_Add = value; FnValuesUpdated = true; } }
        public bool Access_ExportBatches_Edit { get { return m_blnAccess_ExportBatches_Edit; } set { m_blnAccess_ExportBatches_Edit = value; FnValuesUpdated = true; } }
        public bool Access_ExportBatches_Delete { get { return m_blnAccess_ExportBatches_Delete; } set { m_blnAccess_ExportBatches_Delete = value; FnValuesUpdated = true; } }
        public bool Access_LeaveEntries_View { get { return m_blnAccess_LeaveEntries_View; } set { m_blnAccess_LeaveEntries_View = value; FnValuesUpdated = true; } }
        public bool Access_LeaveEntries_Add { get { return m_blnAccess_LeaveEntries_Add; } set { m_blnAccess_LeaveEntries_Add = value; FnValuesUpdated = true; } }
        public bool Access_LeaveEntries_Edit { get { return m_blnAccess_LeaveEntries_Edit; } set { m_blnAccess_LeaveEntries_Edit = value; FnValuesUpdated = true; } }
        public bool Access_LeaveEntries_Delete { get { return m_blnAccess_LeaveEntries_Delete; } set { m_blnAccess_LeaveEntries_Delete = value; FnValuesUpdated = true; } }
        public bool Access_GlobalLeaveEntry_AllowAccess { get { return m_blnAccess_GlobalLeaveEntry_AllowAccess; } set { m_blnAccess_GlobalLeaveEntry_AllowAccess = value; FnValuesUpdated = true; } }
        public bool Access_LeaveTypes_View { get { return m_blnAccess_LeaveTypes_View; } set { m_blnAccess_LeaveTypes_View = value; FnValuesUpdated = true; } }
        public bool Access_LeaveTypes_Add { get { return m_blnAccess_LeaveTypes_Add; } set { m_blnAccess_LeaveTypes_Add = value; FnValuesUpdated = true; } }
        public bool Access_LeaveTypes_Edit { get { return m_blnAccess_LeaveTypes_Edit; } set { m_blnAccess_LeaveTypes_Edit = value; FnValuesUpdated = true; } }
        public bool Access_LeaveTypes_Delete { get { return m_blnAccess_LeaveTypes_Delete; } set { m_blnAccess_LeaveTypes_Delete = value; FnValuesUpdated = true; } }
        public bool Access_ReasonCodes_View { get { return m_blnAccess_ReasonCodes_View; } set { m_blnAccess_ReasonCodes_View = value; FnValuesUpdated = true; } }
        public bool Access_ReasonCodes_Add { get { return m_blnAccess_ReasonCodes_Add; } set { m_blnAccess_ReasonCodes_Add = value; FnValuesUpdated = true; } }
        public bool Access_ReasonCodes_Edit { get { return m_blnAccess_ReasonCodes_Edit; } set { m_blnAccess_ReasonCodes_Edit = value; FnValuesUpdated = true; } }
        public bool Access_ReasonCodes_Delete { get { return m_blnAccess_ReasonCodes_Delete; } set { m_blnAccess_ReasonCodes_Delete = value; FnValuesUpdated = true; } }
        public bool Access_ExportLeave_View { get { return m_blnAccess_ExportLeave_View; } set { m_blnAccess_ExportLeave_View = value; FnValuesUpdated = true; } }
        public bool Access_ExportLeave_Export { get { return m_blnAccess_ExportLeave_Export; } set { m_blnAccess_ExportLeave_Export = value; FnValuesUpdated = true; } }
        public bool Access_Statistics_DepartmentalStatistics { get { return m_blnAccess_Statistics_DepartmentalStatistics; } set { m_blnAccess_Statistics_DepartmentalStatistics = value; FnValuesUpdated = true; } }
        public bool Access_Synchronize_SoftlineVIP { get { return m_blnAccess_Synchronize_SoftlineVIP; } set { m_blnAccess_Synchronize_SoftlineVIP = value; FnValuesUpdated = true; } }
        public bool Access_Synchronize_BioStarEmployeesTimeEntries { get { return m_blnAccess_Synchronize_BioStarEmployeesTimeEntries; } set { m_blnAccess_Synchronize_BioStarEmployeesTimeEntries = value; FnValuesUpdated = true; } }
        public bool Access_Synchronize_ReloadBioStar { get { return m_blnAccess_Synchronize_ReloadBioStar; } set { m_blnAccess_Synchronize_ReloadBioStar = value; FnValuesUpdated = true; } }
        public bool Access_Synchronize_BioStarLeave { get { return m_blnAccess_Synchronize_BioStarLeave; } set { m_blnAccess_Synchronize_BioStarLeave = value; FnValuesUpdated = true; } }
        public bool Access_Synchronize_Readers { get { return m_blnAccess_Synchronize_Readers; } set { m_blnAccess_Synchronize_Readers = value; FnValuesUpdated = true; } }
        public bool Access_Synchronize_ImportExportTimeEntries { get { return m_blnAccess_Synchronize_ImportExportTimeEntries; } set { m_blnAccess_Synchronize_ImportExportTimeEntries = value; FnValuesUpdated = true; } }
        public bool Access_Synchronize_ExportEmployeesDepartments { get { return m_blnAccess_Synchronize_ExportEmployeesDepartments; } set { m_blnAccess_Synchronize_ExportEmployeesDepartments = value; FnValuesUpdated = true; } }
        public bool Access_MyData_TimeEntries_View { get { return m_blnAccess_MyData_TimeEntries_View; } set { m_blnAccess_MyData_TimeEntries_View = value; FnValuesUpdated = true; } }
        public bool Access_MyData_TimeEntries_Add { get { return m_blnAccess_MyData_TimeEntries_Add; } set { m_blnAccess_MyData_TimeEntries_Add = value; FnValuesUpdated = true; } }
        public bool Access_MyData_TimeEntries_Edit { get { return m_blnAccess_MyData_TimeEntries_Edit; } set { m_blnAccess_MyData_TimeEntries_Edit = value; FnValuesUpdated = true; } }
        public bool Access_MyData_TimeEntries_Delete { get { return m_blnAccess_MyData_TimeEntries_Delete; } set { m_blnAccess_MyData_TimeEntries_Delete = value; FnValuesUpdated = true; } }
        public bool Access_MyData_GlobalTimeEntry_AllowAccess { get { return m_blnAccess_MyData_GlobalTimeEntry_AllowAccess; } set { m_blnAccess_MyData_GlobalTimeEntry_AllowAccess = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Employees_View { get { return m_blnAccess_MyData_Employees_View; } set { m_blnAccess_MyData_Employees_View = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Employees_Add { get { return m_blnAccess_MyData_Employees_Add; } set { m_blnAccess_MyData_Employees_Add = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Employees_Edit { get { return m_blnAccess_MyData_Employees_Edit; } set { m_blnAccess_MyData_Employees_Edit = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Departments_View { get { return m_blnAccess_MyData_Departments_View; } set { m_blnAccess_MyData_Departments_View = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Departments_Add { get { return m_blnAccess_MyData_Departments_Add; } set { m_blnAccess_MyData_Departments_Add = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Departments_Edit { get { return m_blnAccess_MyData_Departments_Edit; } set { m_blnAccess_MyData_Departments_Edit = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Shifts_View { get { return m_blnAccess_MyData_Shifts_View; } set { m_blnAccess_MyData_Shifts_View = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Shifts_Add { get { return m_blnAccess_MyData_Shifts_Add; } set { m_blnAccess_MyData_Shifts_Add = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Shifts_Edit { get { return m_blnAccess_MyData_Shifts_Edit; } set { m_blnAccess_MyData_Shifts_Edit = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Shifts_Delete { get { return m_blnAccess_MyData_Shifts_Delete; } set { m_blnAccess_MyData_Shifts_Delete = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Groups_View { get { return m_blnAccess_MyData_Groups_View; } set { m_blnAccess_MyData_Groups_View = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Groups_Add { get { return m_blnAccess_MyData_Groups_Add; } set { m_blnAccess_MyData_Groups_Add = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Groups_Edit { get { return m_blnAccess_MyData_Groups_Edit; } set { m_blnAccess_MyData_Groups_Edit = value; FnValuesUpdated = true; } }
        public bool Access_MyData_Groups_Delete { get { return m_blnAccess_MyData_Groups_Delete; } set { m_blnAccess_MyData_Groups_Delete = value; FnValuesUpdated = true; } }
        public bool Access_MyData_DepartmentRules_View { get { return m_blnAccess_MyData_DepartmentRules_View; } set { m_blnAccess_MyData_DepartmentRules_View = value; FnValuesUpdated = true; } }
        public bool Access_MyData_DepartmentRules_Add { get { return m_blnAccess_MyData_DepartmentRules_Add; } set { m_blnAccess_MyData_DepartmentRules_Add = value; FnValuesUpdated = true; } }
        public bool Access_MyData_DepartmentRules_Edit { get { return m_blnAccess_MyData_DepartmentRules_Edit; } set { m_blnAccess_MyData_DepartmentRules_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Setup_Users_View { get { return m_blnAccess_Setup_Users_View; } set { m_blnAccess_Setup_Users_View = value; FnValuesUpdated = true; } }
        public bool Access_Setup_Users_Add { get { return m_blnAccess_Setup_Users_Add; } set { m_blnAccess_Setup_Users_Add = value; FnValuesUpdated = true; } }
        public bool Access_Setup_Users_Edit { get { return m_blnAccess_Setup_Users_Edit; } set { m_blnAccess_Setup_Users_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Setup_Users_Delete { get { return m_blnAccess_Setup_Users_Delete; } set { m_blnAccess_Setup_Users_Delete = value; FnValuesUpdated = true; } }
        public bool Access_Setup_BioStarSyncSetup_View { get { return m_blnAccess_Setup_BioStarSyncSetup_View; } set { m_blnAccess_Setup_BioStarSyncSetup_View = value; FnValuesUpdated = true; } }
        public bool Access_Setup_BioStarSyncSetup_Edit { get { return m_blnAccess_Setup_BioStarSyncSetup_Edit; } set { m_blnAccess_Setup_BioStarSyncSetup_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Setup_NAKOLeaveSetup_View { get { return m_blnAccess_Setup_NAKOLeaveSetup_View; } set { m_blnAccess_Setup_NAKOLeaveSetup_View = value; FnValuesUpdated = true; } }
        public bool Access_Setup_NAKOLeaveSetup_Edit { get { return m_blnAccess_Setup_NAKOLeaveSetup_Edit; } set { m_blnAccess_Setup_NAKOLeaveSetup_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Setup_CompanyDetails_View { get { return m_blnAccess_Setup_CompanyDetails_View; } set { m_blnAccess_Setup_CompanyDetails_View = value; FnValuesUpdated = true; } }
        public bool Access_Setup_CompanyDetails_Edit { get { return m_blnAccess_Setup_CompanyDetails_Edit; } set { m_blnAccess_Setup_CompanyDetails_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Setup_CustomFields_View { get { return m_blnAccess_Setup_CustomFields_View; } set { m_blnAccess_Setup_CustomFields_View = value; FnValuesUpdated = true; } }
        public bool Access_Setup_CustomFields_Add { get { return m_blnAccess_Setup_CustomFields_Add; } set { m_blnAccess_Setup_CustomFields_Add = value; FnValuesUpdated = true; } }
        public bool Access_Setup_CustomFields_Edit { get { return m_blnAccess_Setup_CustomFields_Edit; } set { m_blnAccess_Setup_CustomFields_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Setup_ReportFields_View { get { return m_blnAccess_Setup_ReportFields_View; } set { m_blnAccess_Setup_ReportFields_View = value; FnValuesUpdated = true; } }
        public bool Access_Setup_ReportFields_Edit { get { return m_blnAccess_Setup_ReportFields_Edit; } set { m_blnAccess_Setup_ReportFields_Edit = value; FnValuesUpdated = true; } }
        public bool Access_Setup_ProxySettings_View { get { return m_blnAccess_Setup_ProxySettings_View; } set { m_blnAccess_Setup_ProxySettings_View = value; FnValuesUpdated = true; } }
        public bool Access_Setup_ProxySettings_Edit { get { return m_blnAccess_Setup_ProxySettings_Edit; } set { m_blnAccess_Setup_ProxySettings_Edit = value; FnValuesUpdated = true; } }
        /// <summary>
        /// Set and saved like any right. The CellphoneNr setter does not touch this flag, so
        /// changing the number leaves it as it was.
        /// </summary>
        public bool IsNumberVerified { get { return m_blnIsNumberVerified; } set { m_blnIsNumberVerified = value; FnValuesUpdated = true; } }
        public bool Access_Reports_ShiftRuleReport { get { return m_blnAccess_Reports_ShiftRuleReport; } set { m_blnAccess_Reports_ShiftRuleReport = value; FnValuesUpdated = true; } }
        public bool Access_Setup_DayLists { get { return m_blnAccess_Setup_DayLists; } set { m_blnAccess_Setup_DayLists = value; FnValuesUpdated = true; } }
        public bool Access_Reports_DepartmentalAttendanceRegister { get { return m_blnAccess_Reports_DepartmentalAttendanceRegister; } set { m_blnAccess_Reports_DepartmentalAttendanceRegister = value; FnValuesUpdated = true; } }
        public bool Access_Document_LanvatiaFileTypes { get { return m_blnAccess_Document_LanvatiaFileTypes; } set { m_blnAccess_Document_LanvatiaFileTypes = value; FnValuesUpdated = true; } }
        public bool Access_Document_Section { get { return m_blnAccess_Document_Section; } set { m_blnAccess_Document_Section = value; FnValuesUpdated = true; } }
        public bool Access_Document_Leave { get { return m_blnAccess_Document_Leave; } set { m_blnAccess_Document_Leave = value; FnValuesUpdated = true; } }
        public bool Access_Document_Employee { get { return m_blnAccess_Document_Employee; } set { m_blnAccess_Document_Employee = value; FnValuesUpdated = true; } }
        public bool Access_Document_Department { get { return m_blnAccess_Document_Department; } set { m_blnAccess_Document_Department = value; FnValuesUpdated = true; } }
        public bool Access_Document_Personal { get { return m_blnAccess_Document_Personal; } set { m_blnAccess_Document_Personal = value; FnValuesUpdated = true; } }
        public bool Access_Reports_EmployeeDataReport { get { return m_blnAccess_Reports_EmployeeDataReport; } set { m_blnAccess_Reports_EmployeeDataReport = value; FnValuesUpdated = true; } }
        public bool Access_MyData_TimeEntries_LinkShift { get { return m_blnAccess_MyData_TimeEntries_LinkShift; } set { m_blnAccess_MyData_TimeEntries_LinkShift = value; FnValuesUpdated = true; } }
        public bool Access_Export_ExportAnalysisReport { get { return m_blnAccess_Export_ExportAnalysisReport; } set { m_blnAccess_Export_ExportAnalysisReport = value; FnValuesUpdated = true; } }
        /// <summary>
        /// This is the last flag property. The flag properties follow the Fields enum order, so a
        /// new one added after it keeps the property, enum and INSERT orders aligned.
        /// </summary>
        public bool Access_Export_UnlockTimeEntries { get { return m_blnAccess_Export_UnlockTimeEntries; } set { m_blnAccess_Export_UnlockTimeEntries = value; FnValuesUpdated = true; } }

        /// <summary>
        /// First name and last name with one space between them.
        /// </summary>
        public string FirstnameLastname
        {
            // Built from the decoding properties, so both halves come back decoded. The space is
            // added in every case: first name "A" and last name "B" give "A B", an empty first
            // name gives " B", and two empty names give a single space.
            get { return Firstname + " " + Lastname; }
        }

        /// <summary>
        /// The name printed in the report footer ("Printed by ...").
        /// </summary>
        public string ReportDisplay
        {
            // Returns exactly FirstnameLastname. Changing the report name format here leaves
            // FirstnameLastname itself unchanged.
            get { return FirstnameLastname; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for new objects.
        /// </summary>
        public CLanvatiaUser()
        {
        }

        /// <summary>
        /// Loads the user with the given ID.
        /// </summary>
        public CLanvatiaUser(int intLanvatiaUserID)
        {
            // The ID must be in place before Load, because QueryForLoad and QueryForCheckExists
            // read LanvatiaUserID to build their WHERE clause.
            m_intLanvatiaUserID = intLanvatiaUserID;
            // Load comes from CEntityBase. What happens when no row has this ID is decided there,
            // not in this class.
            Load();
        }

        /// <summary>
        /// Resets every field to its default and drops the cached related lists.
        /// </summary>
        protected override void InitializeValues()
        {
            // Strings start empty rather than null. That is the same value LoadFromDataTable uses
            // when a text cell comes back null, so a reset object and a row of null text cells
            // hold the same field values.
            m_strFirstname = "";
            m_strLastname = "";
            m_strUsername = "";
            m_strPassword = "";
            m_strCellphoneNr = "";
            m_strEMailAddress = "";
            // new DateTime() equals DateTime.MinValue. It is also the fallback LoadFromDataTable
            // uses for a null DateLastLogin.
            m_dtDateLastLogin = new DateTime();
            // Every flag starts false, matching the null fallback in LoadFromDataTable, so a new
            // user holds no right until one is set.
            m_blnAccess_Synchronize_ClearSyncTimeEntries = false;
            m_blnAccess_Setup_CustomizeReportField = false;
            m_blnAccess_Setup_CustomReportColumns = false;
            m_blnAccess_Abesnteeism_Delete = false;
            m_blnAccess_Setup_LanvatiaSettings = false;
            m_blnAccess_MyData_ApproveExportValues = false;
            m_blnAccess_MyData_CalculateShiftRules = false;
            m_blnAccess_Sync_BioStarDeptSyncSelection = false;
            m_blnAccess_Abesnteeism_EditReasons = false;
            m_blnAccess_Abesnteeism_View = false;
            m_blnAccess_Abesnteeism_Edit = false;
            m_blnAccess_Abesnteeism_Report = false;
            m_blnAccess_Analysis_ReaderLastDateSynced = false;
            m_blnAccess_Reports_Latecomers = false;
            m_blnAccess_Exporting_Delete = false;
            m_blnAccess_Exporting_ChangeValues = false;
            m_blnAccess_Exporting_Submit = false;
            m_blnAccess_Exporting_ApproveDeny = false;
            m_blnAccess_Analysis_LogBrowser = false;
            m_blnAccess_Analysis_Daily = false;
            m_blnAccess_Analysis_Shift = false;
            m_blnAccess_Analysis_Export = false;
            m_blnAccess_ExportSetup_View = false;
            m_blnAccess_ExportSetup_Add = false;
            m_blnAccess_ExportSetup_Edit = false;
            m_blnAccess_ExportSetup_Delete = false;
            m_blnAccess_MyData_Employees_Delete = false;
            m_blnAccess_MyData_Departments_Delete = false;
            // IsMasterAdmin is cleared with the rights, so a reset object is not marked as master
            // admin either.
            m_blnIsMasterAdmin = false;
            m_blnAccess_Reports_DailyAttendanceRegister = false;
            m_blnAccess_Reports_AttendanceRegister = false;
            m_blnAccess_Reports_BasicEmployeeReport = false;
            m_blnAccess_Reports_BasicEmployeeSummary = false;
            m_blnAccess_Reports_EmployeeReport = false;
            m_blnAccess_Exporting_View = false;
            m_blnAccess_Exporting_Export = false;
            m_blnAccess_ExportBatches_View = false;
            m_blnAccess_ExportBatches_Add = false;
            m_blnAccess_ExportBatches_Edit = false;
            m_blnAccess_ExportBatches_Delete = false;
            m_blnAccess_LeaveEntries_View = false;
            m_blnAccess_LeaveEntries_Add = false;
            m_blnAccess_LeaveEntries_Edit = false;
            m_blnAccess_LeaveEntries_Delete = false;
            m_blnAccess_GlobalLeaveEntry_AllowAccess = false;
            m_blnAccess_LeaveTypes_View = false;
            m_blnAccess_LeaveTypes_Add = false;
            m_blnAccess_LeaveTypes_Edit = false;
            m_blnAccess_LeaveTypes_Delete = false;
            m_blnAccess_ReasonCodes_View = false;
            m_blnAccess_ReasonCodes_Add = false;
            m_blnAccess_ReasonCodes_Edit = false;
            m_blnAccess_ReasonCodes_Delete = false;
            m_blnAccess_ExportLeave_View = false;
            m_blnAccess_ExportLeave_Export = false;
            m_blnAccess_Statistics_DepartmentalStatistics = false;
            m_blnAccess_Synchronize_SoftlineVIP = false;
            m_blnAccess_Synchronize_BioStarEmployeesTimeEntries = false;
            m_blnAccess_Synchronize_ReloadBioStar = false;
            m_blnAccess_Synchronize_BioStarLeave = false;
            m_blnAccess_Synchronize_Readers = false;
            m_blnAccess_Synchronize_ImportExportTimeEntries = false;
            m_blnAccess_Synchronize_ExportEmployeesDepartments = false;
            m_blnAccess_MyData_TimeEntries_View = false;
            m_blnAccess_MyData_TimeEntries_Add = false;
            m_blnAccess_MyData_TimeEntries_Edit = false;
            m_blnAccess_MyData_TimeEntries_Delete = false;
            m_blnAccess_MyData_GlobalTimeEntry_AllowAccess = false;
            m_blnAccess_MyData_Employees_View = false;
            m_blnAccess_MyData_Employees_Add = false;
            m_blnAccess_MyData_Employees_Edit = false;
            m_blnAccess_MyData_Departments_View = false;
            m_blnAccess_MyData_Departments_Add = false;
            m_blnAccess_MyData_Departments_Edit = false;
            m_blnAccess_MyData_Shifts_View = false;
            m_blnAccess_MyData_Shifts_Add = false;
            m_blnAccess_MyData_Shifts_Edit = false;
            m_blnAccess_MyData_Shifts_Delete = false;
            m_blnAccess_MyData_Groups_View = false;
            m_blnAccess_MyData_Groups_Add = false;
            m_blnAccess_MyData_Groups_Edit = false;
            m_blnAccess_MyData_Groups_Delete = false;
            m_blnAccess_MyData_DepartmentRules_View = false;
            m_blnAccess_MyData_DepartmentRules_Add = false;
            m_blnAccess_MyData_DepartmentRules_Edit = false;
            m_blnAccess_Setup_Users_View = false;
            m_blnAccess_Setup_Users_Add = false;
            m_blnAccess_Setup_Users_Edit = false;
            m_blnAccess_Setup_Users_Delete = false;
            m_blnAccess_Setup_BioStarSyncSetup_View = false;
            m_blnAccess_Setup_BioStarSyncSetup_Edit = false;
            m_blnAccess_Setup_NAKOLeaveSetup_View = false;
            m_blnAccess_Setup_NAKOLeaveSetup_Edit = false;
            m_blnAccess_Setup_CompanyDetails_View = false;
            m_blnAccess_Setup_CompanyDetails_Edit = false;
            m_blnAccess_Setup_CustomFields_View = false;
            m_blnAccess_Setup_CustomFields_Add = false;
            m_blnAccess_Setup_CustomFields_Edit = false;
            m_blnAccess_Setup_ReportFields_View = false;
            m_blnAccess_Setup_ReportFields_Edit = false;
            m_blnAccess_Setup_ProxySettings_View = false;
            m_blnAccess_Setup_ProxySettings_Edit = false;
            // IsNumberVerified is also cleared, so after a reset the object reports the number as
            // unverified until the flag is set again.
            m_blnIsNumberVerified = false;
            m_blnAccess_Reports_ShiftRuleReport = false;
            m_blnAccess_Setup_DayLists = false;
            m_blnAccess_Reports_DepartmentalAttendanceRegister = false;
            m_blnAccess_Document_LanvatiaFileTypes = false;
            m_blnAccess_Document_Section = false;
            m_blnAccess_Document_Leave = false;
            m_blnAccess_Document_Employee = false;
            m_blnAccess_Document_Department = false;
            m_blnAccess_Document_Personal = false;
            m_blnAccess_Reports_EmployeeDataReport = false;
            m_blnAccess_MyData_TimeEntries_LinkShift = false;
            m_blnAccess_Export_ExportAnalysisReport = false;
            m_blnAccess_Export_UnlockTimeEntries = false;

            // Set after the reset, so an object that was just initialised counts as changed, as if
            // each setter had been called.
            FnValuesUpdated = true;
            // Runs after the fields are reset. Because ClearObjects ends by calling the base
            // version, a reset also clears whatever state the base class keeps there.
            ClearObjects();
        }
        #endregion

        #region Methods
        /// <summary>
        /// A zero ID gets the next free ID from tblLanvatiaUser before inserting; the insert
        /// proceeds only when the ID ends up above zero.
        /// </summary>
        protected override bool CanInsert()
        {
            // Zero marks an object without a key. A negative ID is not replaced, so the check
            // below returns false and the insert does not proceed.
            if (LanvatiaUserID == 0)
            {
                // The new key goes into the field, where QueryForInsert reads it for the first
                // VALUES entry. The field is then non-zero, so a second call does not fetch
                // another ID.
                m_intLanvatiaUserID = m_objAccess.GetNextAvailableID("tblLanvatiaUser");
            }

            // Worked cases: with ID 0 and a next available ID of 15, the result is true and the ID
            // is 15. A preset ID of 7 gives true without touching the table. A returned value of 0
            // gives false. No check for an existing row with a preset ID happens here.
            return LanvatiaUserID > 0;
        }

        /// <summary>
        /// Copies row intIndex of dtDataSource into the fields, column by column, looking each
        /// column up by name. Nothing is decoded or normalised here: text stays as the cell held it
        /// and the date skips GetValidDateTime, leaving both steps to the property getters. This
        /// method neither sets FnValuesUpdated nor clears the cached lists.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Database nulls become 0, false, an empty string or an empty date.
            m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? (int)0);
            // The key line and these text lines use direct casts, and the ?? fallback covers only
            // null. A key held as a boxed long, or a text cell holding another type, throws
            // InvalidCastException instead of falling back.
            m_strFirstname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Firstname") ?? "");
            m_strLastname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Lastname") ?? "");
            m_strUsername = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Username") ?? "");
            m_strPassword = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Password") ?? "");
            m_strCellphoneNr = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CellphoneNr") ?? "");
            m_strEMailAddress = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EMailAddress") ?? "");
            // Unboxing to DateTime also needs the cell to hold exactly a DateTime. The value is
            // stored without GetValidDateTime, which the getter applies later.
            m_dtDateLastLogin = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateLastLogin") ?? new DateTime());
            // Flags use Convert.ToBoolean rather than a cast. A cell holding a bool, a number (0
            // gives false, any other value true) or the text "True" or "False" loads, while other
            // text throws FormatException.
            m_blnAccess_Synchronize_ClearSyncTimeEntries = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_ClearSyncTimeEntries") ?? false);
            m_blnAccess_Setup_CustomizeReportField = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_CustomizeReportField") ?? false);
            m_blnAccess_Setup_CustomReportColumns = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_CustomReportColumns") ?? false);
            m_blnAccess_Abesnteeism_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Abesnteeism_Delete") ?? false);
            m_blnAccess_Setup_LanvatiaSettings = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_LanvatiaSettings") ?? false);
            m_blnAccess_MyData_ApproveExportValues = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_ApproveExportValues") ?? false);
            m_blnAccess_MyData_CalculateShiftRules = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_CalculateShiftRules") ?? false);
            m_blnAccess_Sync_BioStarDeptSyncSelection = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Sync_BioStarDeptSyncSelection") ?? false);
            m_blnAccess_Abesnteeism_EditReasons = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Abesnteeism_EditReasons") ?? false);
            m_blnAccess_Abesnteeism_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Abesnteeism_View") ?? false);
            m_blnAccess_Abesnteeism_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Abesnteeism_Edit") ?? false);
            m_blnAccess_Abesnteeism_Report = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Abesnteeism_Report") ?? false);
            m_blnAccess_Analysis_ReaderLastDateSynced = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Analysis_ReaderLastDateSynced") ?? false);
            m_blnAccess_Reports_Latecomers = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_Latecomers") ?? false);
            m_blnAccess_Exporting_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Exporting_Delete") ?? false);
            m_blnAccess_Exporting_ChangeValues = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Exporting_ChangeValues") ?? false);
            m_blnAccess_Exporting_Submit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Exporting_Submit") ?? false);
            m_blnAccess_Exporting_ApproveDeny = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Exporting_ApproveDeny") ?? false);
            m_blnAccess_Analysis_LogBrowser = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Analysis_LogBrowser") ?? false);
            m_blnAccess_Analysis_Daily = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Analysis_Daily") ?? false);
            m_blnAccess_Analysis_Shift = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Analysis_Shift") ?? false);
            m_blnAccess_Analysis_Export = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Analysis_Export") ?? false);
            m_blnAccess_ExportSetup_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportSetup_View") ?? false);
            m_blnAccess_ExportSetup_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportSetup_Add") ?? false);
            m_blnAccess_ExportSetup_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportSetup_Edit") ?? false);
            m_blnAccess_ExportSetup_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportSetup_Delete") ?? false);
            m_blnAccess_MyData_Employees_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Employees_Delete") ?? false);
            m_blnAccess_MyData_Departments_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Departments_Delete") ?? false);
            // IsMasterAdmin loads by the same Convert.ToBoolean rule as the rights, with the same
            // false fallback for null.
            m_blnIsMasterAdmin = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsMasterAdmin") ?? false);
            m_blnAccess_Reports_DailyAttendanceRegister = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_DailyAttendanceRegister") ?? false);
            m_blnAccess_Reports_AttendanceRegister = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_AttendanceRegister") ?? false);
            m_blnAccess_Reports_BasicEmployeeReport = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_BasicEmployeeReport") ?? false);
            m_blnAccess_Reports_BasicEmployeeSummary = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_BasicEmployeeSummary") ?? false);
            m_blnAccess_Reports_EmployeeReport = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_EmployeeReport") ?? false);
            m_blnAccess_Exporting_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Exporting_View") ?? false);
            m_blnAccess_Exporting_Export = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Exporting_Export") ?? false);
            m_blnAccess_ExportBatches_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportBatches_View") ?? false);
            m_blnAccess_ExportBatches_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportBatches_Add") ?? false);
            m_blnAccess_ExportBatches_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportBatches_Edit") ?? false);
            m_blnAccess_ExportBatches_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportBatches_Delete") ?? false);
            m_blnAccess_LeaveEntries_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveEntries_View") ?? false);
            m_blnAccess_LeaveEntries_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveEntries_Add") ?? false);
            m_blnAccess_LeaveEntries_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveEntries_Edit") ?? false);
            m_blnAccess_LeaveEntries_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveEntries_Delete") ?? false);
            m_blnAccess_GlobalLeaveEntry_AllowAccess = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_GlobalLeaveEntry_AllowAccess") ?? false);
            m_blnAccess_LeaveTypes_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveTypes_View") ?? false);
            m_blnAccess_LeaveTypes_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveTypes_Add") ?? false);
            m_blnAccess_LeaveTypes_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveTypes_Edit") ?? false);
            m_blnAccess_LeaveTypes_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_LeaveTypes_Delete") ?? false);
            m_blnAccess_ReasonCodes_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ReasonCodes_View") ?? false);
            m_blnAccess_ReasonCodes_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ReasonCodes_Add") ?? false);
            m_blnAccess_ReasonCodes_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ReasonCodes_Edit") ?? false);
            m_blnAccess_ReasonCodes_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ReasonCodes_Delete") ?? false);
            m_blnAccess_ExportLeave_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportLeave_View") ?? false);
            m_blnAccess_ExportLeave_Export = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_ExportLeave_Export") ?? false);
            m_blnAccess_Statistics_DepartmentalStatistics = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Statistics_DepartmentalStatistics") ?? false);
            m_blnAccess_Synchronize_SoftlineVIP = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_SoftlineVIP") ?? false);
            m_blnAccess_Synchronize_BioStarEmployeesTimeEntries = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_BioStarEmployeesTimeEntries") ?? false);
            m_blnAccess_Synchronize_ReloadBioStar = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_ReloadBioStar") ?? false);
            m_blnAccess_Synchronize_BioStarLeave = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_BioStarLeave") ?? false);
            m_blnAccess_Synchronize_Readers = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_Readers") ?? false);
            m_blnAccess_Synchronize_ImportExportTimeEntries = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_ImportExportTimeEntries") ?? false);
            m_blnAccess_Synchronize_ExportEmployeesDepartments = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Synchronize_ExportEmployeesDepartments") ?? false);
            m_blnAccess_MyData_TimeEntries_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_TimeEntries_View") ?? false);
            m_blnAccess_MyData_TimeEntries_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_TimeEntries_Add") ?? false);
            m_blnAccess_MyData_TimeEntries_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_TimeEntries_Edit") ?? false);
            m_blnAccess_MyData_TimeEntries_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_TimeEntries_Delete") ?? false);
            m_blnAccess_MyData_GlobalTimeEntry_AllowAccess = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_GlobalTimeEntry_AllowAccess") ?? false);
            m_blnAccess_MyData_Employees_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Employees_View") ?? false);
            m_blnAccess_MyData_Employees_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Employees_Add") ?? false);
            m_blnAccess_MyData_Employees_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Employees_Edit") ?? false);
            m_blnAccess_MyData_Departments_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Departments_View") ?? false);
            m_blnAccess_MyData_Departments_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Departments_Add") ?? false);
            m_blnAccess_MyData_Departments_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Departments_Edit") ?? false);
            m_blnAccess_MyData_Shifts_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Shifts_View") ?? false);
            m_blnAccess_MyData_Shifts_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Shifts_Add") ?? false);
            m_blnAccess_MyData_Shifts_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Shifts_Edit") ?? false);
            m_blnAccess_MyData_Shifts_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Shifts_Delete") ?? false);
            m_blnAccess_MyData_Groups_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Groups_View") ?? false);
            m_blnAccess_MyData_Groups_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Groups_Add") ?? false);
            m_blnAccess_MyData_Groups_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Groups_Edit") ?? false);
            m_blnAccess_MyData_Groups_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_Groups_Delete") ?? false);
            m_blnAccess_MyData_DepartmentRules_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_DepartmentRules_View") ?? false);
            m_blnAccess_MyData_DepartmentRules_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_DepartmentRules_Add") ?? false);
            m_blnAccess_MyData_DepartmentRules_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_DepartmentRules_Edit") ?? false);
            m_blnAccess_Setup_Users_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_Users_View") ?? false);
            m_blnAccess_Setup_Users_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_Users_Add") ?? false);
            m_blnAccess_Setup_Users_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_Users_Edit") ?? false);
            m_blnAccess_Setup_Users_Delete = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_Users_Delete") ?? false);
            m_blnAccess_Setup_BioStarSyncSetup_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_BioStarSyncSetup_View") ?? false);
            m_blnAccess_Setup_BioStarSyncSetup_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_BioStarSyncSetup_Edit") ?? false);
            m_blnAccess_Setup_NAKOLeaveSetup_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_NAKOLeaveSetup_View") ?? false);
            m_blnAccess_Setup_NAKOLeaveSetup_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_NAKOLeaveSetup_Edit") ?? false);
            m_blnAccess_Setup_CompanyDetails_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_CompanyDetails_View") ?? false);
            m_blnAccess_Setup_CompanyDetails_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_CompanyDetails_Edit") ?? false);
            m_blnAccess_Setup_CustomFields_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_CustomFields_View") ?? false);
            m_blnAccess_Setup_CustomFields_Add = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_CustomFields_Add") ?? false);
            m_blnAccess_Setup_CustomFields_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_CustomFields_Edit") ?? false);
            m_blnAccess_Setup_ReportFields_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_ReportFields_View") ?? false);
            m_blnAccess_Setup_ReportFields_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_ReportFields_Edit") ?? false);
            m_blnAccess_Setup_ProxySettings_View = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_ProxySettings_View") ?? false);
            m_blnAccess_Setup_ProxySettings_Edit = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_ProxySettings_Edit") ?? false);
            // IsNumberVerified takes the same path, so a null cell leaves the number marked
            // unverified.
            m_blnIsNumberVerified = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsNumberVerified") ?? false);
            m_blnAccess_Reports_ShiftRuleReport = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_ShiftRuleReport") ?? false);
            m_blnAccess_Setup_DayLists = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Setup_DayLists") ?? false);
            m_blnAccess_Reports_DepartmentalAttendanceRegister = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_DepartmentalAttendanceRegister") ?? false);
            m_blnAccess_Document_LanvatiaFileTypes = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Document_LanvatiaFileTypes") ?? false);
            m_blnAccess_Document_Section = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Document_Section") ?? false);
            m_blnAccess_Document_Leave = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Document_Leave") ?? false);
            m_blnAccess_Document_Employee = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Document_Employee") ?? false);
            m_blnAccess_Document_Department = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Document_Department") ?? false);
            m_blnAccess_Document_Personal = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Document_Personal") ?? false);
            m_blnAccess_Reports_EmployeeDataReport = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Reports_EmployeeDataReport") ?? false);
            m_blnAccess_MyData_TimeEntries_LinkShift = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_MyData_TimeEntries_LinkShift") ?? false);
            m_blnAccess_Export_ExportAnalysisReport = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Export_ExportAnalysisReport") ?? false);
            // Last column read. Each name read here must match a column that SELECT * in
            // QueryForLoad returns; what GetCellValueObject does with an unknown name is decided
            // in that method.
            m_blnAccess_Export_UnlockTimeEntries = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Access_Export_UnlockTimeEntries") ?? false);
        }

        protected override string QueryForCheckExists()
        {
            // The key is appended as its decimal text: ID 42 gives "... WHERE ([LanvatiaUserID] =
            // 42)". Only the key column is selected, which is enough to tell whether the row is
            // there.
            return "SELECT [LanvatiaUserID] FROM tblLanvatiaUser WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        protected override string QueryForLoad()
        {
            // SELECT * returns every column, and LoadFromDataTable then reads them by name. A
            // column added to the table is fetched but ignored until LoadFromDataTable reads it.
            return "SELECT * FROM tblLanvatiaUser WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        /// <summary>
        /// Builds one INSERT with 124 named columns and 124 values. The two lists match only by
        /// position, so a column added, removed or moved in one list must change at the same place
        /// in the other. DateLastLogin, for example, is the 110th entry in both, matching its
        /// Fields value.
        /// </summary>
        protected override string QueryForInsert()
        {
            // Values come from the fields, not the properties. Text goes through ENCD.Encode
            // inside single quotes, flags go through CAccess.GetBooleanString without quotes, and
            // the date goes through GetValidDateTimeString inside quotes. The first value is
            // m_intLanvatiaUserID, which CanInsert may have just assigned.
            return "INSERT INTO tblLanvatiaUser ([LanvatiaUserID], " +
                "[Firstname], [Lastname], [Username], [Password], " +
                "[CellphoneNr], [EMailAddress], [Access_Synchronize_ClearSyncTimeEntries], [Access_Setup_CustomizeReportField], " +
                "[Access_Setup_CustomReportColumns], [Access_Abesnteeism_Delete], [Access_Setup_LanvatiaSettings], [Access_MyData_ApproveExportValues], " +
                "[Access_MyData_CalculateShiftRules], [Access_Sync_BioStarDeptSyncSelection], [Access_Abesnteeism_EditReasons], [Access_Abesnteeism_View], " +
                "[Access_Abesnteeism_Edit], [Access_Abesnteeism_Report], [Access_Analysis_ReaderLastDateSynced], [Access_Reports_Latecomers], " +
                "[Access_Exporting_Delete], [Access_Exporting_ChangeValues], [Access_Exporting_Submit], [Access_Exporting_ApproveDeny], " +
                "[Access_Analysis_LogBrowser], [Access_Analysis_Daily], [Access_Analysis_Shift], [Access_Analysis_Export], " +
                "[Access_ExportSetup_View], [Access_ExportSetup_Add], [Access_ExportSetup_Edit], [Access_ExportSetup_Delete], " +
                "[Access_MyData_Employees_Delete], [Access_MyData_Departments_Delete], [IsMasterAdmin], [Access_Reports_DailyAttendanceRegister], " +
                "[Access_Reports_AttendanceRegister], [Access_Reports_BasicEmployeeReport], [Access_Reports_BasicEmployeeSummary], [Access_Reports_EmployeeReport], " +
                "[Access_Exporting_View], [Access_Exporting_Export], [Access_ExportBatches_View], [Access_ExportBatches_Add], " +
                "[Access_ExportBatches_Edit], [Access_ExportBatches_Delete], [Access_LeaveEntries_View], [Access_LeaveEntries_Add], " +
                "[Access_LeaveEntries_Edit], [Access_LeaveEntries_Delete], [Access_GlobalLeaveEntry_AllowAccess], [Access_LeaveTypes_View], " +
                "[Access_LeaveTypes_Add], [Access_LeaveTypes_Edit], [Access_LeaveTypes_Delete], [Access_ReasonCodes_View], " +
                "[Access_ReasonCodes_Add], [Access_ReasonCodes_Edit], [Access_ReasonCodes_Delete], [Access_ExportLeave_View], " +
                "[Access_ExportLeave_Export], [Access_Statistics_DepartmentalStatistics], [Access_Synchronize_SoftlineVIP], [Access_Synchronize_BioStarEmployeesTimeEntries], " +
                "[Access_Synchronize_ReloadBioStar], [Access_Synchronize_BioStarLeave], [Access_Synchronize_Readers], [Access_Synchronize_ImportExportTimeEntries], " +
                "[Access_Synchronize_ExportEmployeesDepartments], [Access_MyData_TimeEntries_View], [Access_MyData_TimeEntries_Add], [Access_MyData_TimeEntries_Edit], " +
                "[Access_MyData_TimeEntries_Delete], [Access_MyData_GlobalTimeEntry_AllowAccess], [Access_MyData_Employees_View], [Access_MyData_Employees_Add], " +
                "[Access_MyData_Employees_Edit], [Access_MyData_Departments_View], [Access_MyData_Departments_Add], [Access_MyData_Departments_Edit], " +
                "[Access_MyData_Shifts_View], [Access_MyData_Shifts_Add], [Access_MyData_Shifts_Edit], [Access_MyData_Shifts_Delete], " +
                "[Access_MyData_Groups_View], [Access_MyData_Groups_Add], [Access_MyData_Groups_Edit], [Access_MyData_Groups_Delete], " +
                "[Access_MyData_DepartmentRules_View], [Access_MyData_DepartmentRules_Add], [Access_MyData_DepartmentRules_Edit], [Access_Setup_Users_View], " +
                "[Access_Setup_Users_Add], [Access_Setup_Users_Edit], [Access_Setup_Users_Delete], [Access_Setup_BioStarSyncSetup_View], " +
                "[Access_Setup_BioStarSyncSetup_Edit], [Access_Setup_NAKOLeaveSetup_View], [Access_Setup_NAKOLeaveSetup_Edit], [Access_Setup_CompanyDetails_View], " +
                "[Access_Setup_CompanyDetails_Edit], [Access_Setup_CustomFields_View], [Access_Setup_CustomFields_Add], [Access_Setup_CustomFields_Edit], " +
                "[Access_Setup_ReportFields_View], [Access_Setup_ReportFields_Edit], [Access_Setup_ProxySettings_View], [Access_Setup_ProxySettings_Edit], " +
                "[DateLastLogin], [IsNumberVerified], [Access_Reports_ShiftRuleReport], [Access_Setup_DayLists], " +
                "[Access_Reports_DepartmentalAttendanceRegister], [Access_Document_LanvatiaFileTypes], [Access_Document_Section], [Access_Document_Leave], " +
                "[Access_Document_Employee], [Access_Document_Department], [Access_Document_Personal], [Access_Reports_EmployeeDataReport], " +
                "[Access_MyData_TimeEntries_LinkShift], [Access_Export_ExportAnalysisReport], [Access_Export_UnlockTimeEntries]) " +
            "VALUES (" + m_intLanvatiaUserID + ", " +
                "'" + ENCD.Encode(m_strFirstname) + "'" + ", " +
                "'" + ENCD.Encode(m_strLastname) + "'" + ", " +
                "'" + ENCD.Encode(m_strUsername) + "'" + ", " +
                "'" + ENCD.Encode(m_strPassword) + "'" + ", " +
                "'" + ENCD.Encode(m_strCellphoneNr) + "'" + ", " +
                "'" + ENCD.Encode(m_strEMailAddress) + "'" + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_ClearSyncTimeEntries) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_CustomizeReportField) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_CustomReportColumns) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Abesnteeism_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_LanvatiaSettings) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_ApproveExportValues) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_CalculateShiftRules) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Sync_BioStarDeptSyncSelection) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Abesnteeism_EditReasons) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Abesnteeism_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Abesnteeism_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Abesnteeism_Report) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Analysis_ReaderLastDateSynced) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_Latecomers) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Exporting_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Exporting_ChangeValues) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Exporting_Submit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Exporting_ApproveDeny) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Analysis_LogBrowser) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Analysis_Daily) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Analysis_Shift) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Analysis_Export) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportSetup_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportSetup_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportSetup_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportSetup_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Employees_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Departments_Delete) + ", " +
                CAccess.GetBooleanString(m_blnIsMasterAdmin) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_DailyAttendanceRegister) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_AttendanceRegister) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_BasicEmployeeReport) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_BasicEmployeeSummary) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_EmployeeReport) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Exporting_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Exporting_Export) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportBatches_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportBatches_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportBatches_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportBatches_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveEntries_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveEntries_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveEntries_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveEntries_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_GlobalLeaveEntry_AllowAccess) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveTypes_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveTypes_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveTypes_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_LeaveTypes_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ReasonCodes_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ReasonCodes_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ReasonCodes_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ReasonCodes_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportLeave_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_ExportLeave_Export) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Statistics_DepartmentalStatistics) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_SoftlineVIP) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_BioStarEmployeesTimeEntries) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_ReloadBioStar) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_BioStarLeave) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_Readers) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_ImportExportTimeEntries) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Synchronize_ExportEmployeesDepartments) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_GlobalTimeEntry_AllowAccess) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Employees_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Employees_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Employees_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Departments_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Departments_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Departments_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Groups_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Groups_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Groups_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_Groups_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_DepartmentRules_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_DepartmentRules_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_DepartmentRules_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_Users_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_Users_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_Users_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_Users_Delete) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_BioStarSyncSetup_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_BioStarSyncSetup_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_NAKOLeaveSetup_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_NAKOLeaveSetup_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_CompanyDetails_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_CompanyDetails_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_CustomFields_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_CustomFields_Add) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_CustomFields_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_ReportFields_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_ReportFields_Edit) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_ProxySettings_View) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_ProxySettings_Edit) + ", " +
                "'" + m_objAccess.GetValidDateTimeString(m_dtDateLastLogin) + "'" + ", " +
                CAccess.GetBooleanString(m_blnIsNumberVerified) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_ShiftRuleReport) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Setup_DayLists) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_DepartmentalAttendanceRegister) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Document_LanvatiaFileTypes) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Document_Section) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Document_Leave) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Document_Employee) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Document_Department) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Document_Personal) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Reports_EmployeeDataReport) + ", " +
                CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_LinkShift) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Export_ExportAnalysisReport) + ", " +
                CAccess.GetBooleanString(m_blnAccess_Export_UnlockTimeEntries) + ")";
        }

        /// <summary>
        /// Writes every column except the key on each update, whether or not its value changed. The
        /// key appears only in WHERE, so an update cannot move the row to another ID.
        /// </summary>
        protected override string QueryForUpdate()
        {
            // Uses the same value sources as QueryForInsert, paired by column name instead of by
            // position. The last SET pair ends in a space rather than a comma so that WHERE
            // follows directly. A new pair added at the end needs that last separator changed to a
            // comma.
            return "UPDATE tblLanvatiaUser SET " +
                "[Firstname] = " + "'" + ENCD.Encode(m_strFirstname) + "'" + ", " +
                "[Lastname] = " + "'" + ENCD.Encode(m_strLastname) + "'" + ", " +
                "[Username] = " + "'" + ENCD.Encode(m_strUsername) + "'" + ", " +
                "[Password] = " + "'" + ENCD.Encode(m_strPassword) + "'" + ", " +
                "[CellphoneNr] = " + "'" + ENCD.Encode(m_strCellphoneNr) + "'" + ", " +
                "[EMailAddress] = " + "'" + ENCD.Encode(m_strEMailAddress) + "'" + ", " +
                "[Access_Synchronize_ClearSyncTimeEntries] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_ClearSyncTimeEntries) + ", " +
                "[Access_Setup_CustomizeReportField] = " + CAccess.GetBooleanString(m_blnAccess_Setup_CustomizeReportField) + ", " +
                "[Access_Setup_CustomReportColumns] = " + CAccess.GetBooleanString(m_blnAccess_Setup_CustomReportColumns) + ", " +
                "[Access_Abesnteeism_Delete] = " + CAccess.GetBooleanString(m_blnAccess_Abesnteeism_Delete) + ", " +
                "[Access_Setup_LanvatiaSettings] = " + CAccess.GetBooleanString(m_blnAccess_Setup_LanvatiaSettings) + ", " +
                "[Access_MyData_ApproveExportValues] = " + CAccess.GetBooleanString(m_blnAccess_MyData_ApproveExportValues) + ", " +
                "[Access_MyData_CalculateShiftRules] = " + CAccess.GetBooleanString(m_blnAccess_MyData_CalculateShiftRules) + ", " +
                "[Access_Sync_BioStarDeptSyncSelection] = " + CAccess.GetBooleanString(m_blnAccess_Sync_BioStarDeptSyncSelection) + ", " +
                "[Access_Abesnteeism_EditReasons] = " + CAccess.GetBooleanString(m_blnAccess_Abesnteeism_EditReasons) + ", " +
                "[Access_Abesnteeism_View] = " + CAccess.GetBooleanString(m_blnAccess_Abesnteeism_View) + ", " +
                "[Access_Abesnteeism_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Abesnteeism_Edit) + ", " +
                "[Access_Abesnteeism_Report] = " + CAccess.GetBooleanString(m_blnAccess_Abesnteeism_Report) + ", " +
                "[Access_Analysis_ReaderLastDateSynced] = " + CAccess.GetBooleanString(m_blnAccess_Analysis_ReaderLastDateSynced) + ", " +
                "[Access_Reports_Latecomers] = " + CAccess.GetBooleanString(m_blnAccess_Reports_Latecomers) + ", " +
                "[Access_Exporting_Delete] = " + CAccess.GetBooleanString(m_blnAccess_Exporting_Delete) + ", " +
                "[Access_Exporting_ChangeValues] = " + CAccess.GetBooleanString(m_blnAccess_Exporting_ChangeValues) + ", " +
                "[Access_Exporting_Submit] = " + CAccess.GetBooleanString(m_blnAccess_Exporting_Submit) + ", " +
                "[Access_Exporting_ApproveDeny] = " + CAccess.GetBooleanString(m_blnAccess_Exporting_ApproveDeny) + ", " +
                "[Access_Analysis_LogBrowser] = " + CAccess.GetBooleanString(m_blnAccess_Analysis_LogBrowser) + ", " +
                "[Access_Analysis_Daily] = " + CAccess.GetBooleanString(m_blnAccess_Analysis_Daily) + ", " +
                "[Access_Analysis_Shift] = " + CAccess.GetBooleanString(m_blnAccess_Analysis_Shift) + ", " +
                "[Access_Analysis_Export] = " + CAccess.GetBooleanString(m_blnAccess_Analysis_Export) + ", " +
                "[Access_ExportSetup_View] = " + CAccess.GetBooleanString(m_blnAccess_ExportSetup_View) + ", " +
                "[Access_ExportSetup_Add] = " + CAccess.GetBooleanString(m_blnAccess_ExportSetup_Add) + ", " +
                "[Access_ExportSetup_Edit] = " + CAccess.GetBooleanString(m_blnAccess_ExportSetup_Edit) + ", " +
                "[Access_ExportSetup_Delete] = " + CAccess.GetBooleanString(m_blnAccess_ExportSetup_Delete) + ", " +
                "[Access_MyData_Employees_Delete] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Employees_Delete) + ", " +
                "[Access_MyData_Departments_Delete] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Departments_Delete) + ", " +
                "[IsMasterAdmin] = " + CAccess.GetBooleanString(m_blnIsMasterAdmin) + ", " +
                "[Access_Reports_DailyAttendanceRegister] = " + CAccess.GetBooleanString(m_blnAccess_Reports_DailyAttendanceRegister) + ", " +
                "[Access_Reports_AttendanceRegister] = " + CAccess.GetBooleanString(m_blnAccess_Reports_AttendanceRegister) + ", " +
                "[Access_Reports_BasicEmployeeReport] = " + CAccess.GetBooleanString(m_blnAccess_Reports_BasicEmployeeReport) + ", " +
                "[Access_Reports_BasicEmployeeSummary] = " + CAccess.GetBooleanString(m_blnAccess_Reports_BasicEmployeeSummary) + ", " +
                "[Access_Reports_EmployeeReport] = " + CAccess.GetBooleanString(m_blnAccess_Reports_EmployeeReport) + ", " +
                "[Access_Exporting_View] = " + CAccess.GetBooleanString(m_blnAccess_Exporting_View) + ", " +
                "[Access_Exporting_Export] = " + CAccess.GetBooleanString(m_blnAccess_Exporting_Export) + ", " +
                "[Access_ExportBatches_View] = " + CAccess.GetBooleanString(m_blnAccess_ExportBatches_View) + ", " +
                "[Access_ExportBatches_Add] = " + CAccess.GetBooleanString(m_blnAccess_ExportBatches_Add) + ", " +
                "[Access_ExportBatches_Edit] = " + CAccess.GetBooleanString(m_blnAccess_ExportBatches_Edit) + ", " +
                "[Access_ExportBatches_Delete] = " + CAccess.GetBooleanString(m_blnAccess_ExportBatches_Delete) + ", " +
                "[Access_LeaveEntries_View] = " + CAccess.GetBooleanString(m_blnAccess_LeaveEntries_View) + ", " +
                "[Access_LeaveEntries_Add] = " + CAccess.GetBooleanString(m_blnAccess_LeaveEntries_Add) + ", " +
                "[Access_LeaveEntries_Edit] = " + CAccess.GetBooleanString(m_blnAccess_LeaveEntries_Edit) + ", " +
                "[Access_LeaveEntries_Delete] = " + CAccess.GetBooleanString(m_blnAccess_LeaveEntries_Delete) + ", " +
                "[Access_GlobalLeaveEntry_AllowAccess] = " + CAccess.GetBooleanString(m_blnAccess_GlobalLeaveEntry_AllowAccess) + ", " +
                "[Access_LeaveTypes_View] = " + CAccess.GetBooleanString(m_blnAccess_LeaveTypes_View) + ", " +
                "[Access_LeaveTypes_Add] = " + CAccess.GetBooleanString(m_blnAccess_LeaveTypes_Add) + ", " +
                "[Access_LeaveTypes_Edit] = " + CAccess.GetBooleanString(m_blnAccess_LeaveTypes_Edit) + ", " +
                "[Access_LeaveTypes_Delete] = " + CAccess.GetBooleanString(m_blnAccess_LeaveTypes_Delete) + ", " +
                "[Access_ReasonCodes_View] = " + CAccess.GetBooleanString(m_blnAccess_ReasonCodes_View) + ", " +
                "[Access_ReasonCodes_Add] = " + CAccess.GetBooleanString(m_blnAccess_ReasonCodes_Add) + ", " +
                "[Access_ReasonCodes_Edit] = " + CAccess.GetBooleanString(m_blnAccess_ReasonCodes_Edit) + ", " +
                "[Access_ReasonCodes_Delete] = " + CAccess.GetBooleanString(m_blnAccess_ReasonCodes_Delete) + ", " +
                "[Access_ExportLeave_View] = " + CAccess.GetBooleanString(m_blnAccess_ExportLeave_View) + ", " +
                "[Access_ExportLeave_Export] = " + CAccess.GetBooleanString(m_blnAccess_ExportLeave_Export) + ", " +
                "[Access_Statistics_DepartmentalStatistics] = " + CAccess.GetBooleanString(m_blnAccess_Statistics_DepartmentalStatistics) + ", " +
                "[Access_Synchronize_SoftlineVIP] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_SoftlineVIP) + ", " +
                "[Access_Synchronize_BioStarEmployeesTimeEntries] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_BioStarEmployeesTimeEntries) + ", " +
                "[Access_Synchronize_ReloadBioStar] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_ReloadBioStar) + ", " +
                "[Access_Synchronize_BioStarLeave] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_BioStarLeave) + ", " +
                "[Access_Synchronize_Readers] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_Readers) + ", " +
                "[Access_Synchronize_ImportExportTimeEntries] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_ImportExportTimeEntries) + ", " +
                "[Access_Synchronize_ExportEmployeesDepartments] = " + CAccess.GetBooleanString(m_blnAccess_Synchronize_ExportEmployeesDepartments) + ", " +
                "[Access_MyData_TimeEntries_View] = " + CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_View) + ", " +
                "[Access_MyData_TimeEntries_Add] = " + CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_Add) + ", " +
                "[Access_MyData_TimeEntries_Edit] = " + CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_Edit) + ", " +
                "[Access_MyData_TimeEntries_Delete] = " + CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_Delete) + ", " +
                "[Access_MyData_GlobalTimeEntry_AllowAccess] = " + CAccess.GetBooleanString(m_blnAccess_MyData_GlobalTimeEntry_AllowAccess) + ", " +
                "[Access_MyData_Employees_View] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Employees_View) + ", " +
                "[Access_MyData_Employees_Add] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Employees_Add) + ", " +
                "[Access_MyData_Employees_Edit] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Employees_Edit) + ", " +
                "[Access_MyData_Departments_View] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Departments_View) + ", " +
                "[Access_MyData_Departments_Add] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Departments_Add) + ", " +
                "[Access_MyData_Departments_Edit] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Departments_Edit) + ", " +
                "[Access_MyData_Shifts_View] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_View) + ", " +
                "[Access_MyData_Shifts_Add] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_Add) + ", " +
                "[Access_MyData_Shifts_Edit] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_Edit) + ", " +
                "[Access_MyData_Shifts_Delete] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Shifts_Delete) + ", " +
                "[Access_MyData_Groups_View] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Groups_View) + ", " +
                "[Access_MyData_Groups_Add] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Groups_Add) + ", " +
                "[Access_MyData_Groups_Edit] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Groups_Edit) + ", " +
                "[Access_MyData_Groups_Delete] = " + CAccess.GetBooleanString(m_blnAccess_MyData_Groups_Delete) + ", " +
                "[Access_MyData_DepartmentRules_View] = " + CAccess.GetBooleanString(m_blnAccess_MyData_DepartmentRules_View) + ", " +
                "[Access_MyData_DepartmentRules_Add] = " + CAccess.GetBooleanString(m_blnAccess_MyData_DepartmentRules_Add) + ", " +
                "[Access_MyData_DepartmentRules_Edit] = " + CAccess.GetBooleanString(m_blnAccess_MyData_DepartmentRules_Edit) + ", " +
                "[Access_Setup_Users_View] = " + CAccess.GetBooleanString(m_blnAccess_Setup_Users_View) + ", " +
                "[Access_Setup_Users_Add] = " + CAccess.GetBooleanString(m_blnAccess_Setup_Users_Add) + ", " +
                "[Access_Setup_Users_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Setup_Users_Edit) + ", " +
                "[Access_Setup_Users_Delete] = " + CAccess.GetBooleanString(m_blnAccess_Setup_Users_Delete) + ", " +
                "[Access_Setup_BioStarSyncSetup_View] = " + CAccess.GetBooleanString(m_blnAccess_Setup_BioStarSyncSetup_View) + ", " +
                "[Access_Setup_BioStarSyncSetup_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Setup_BioStarSyncSetup_Edit) + ", " +
                "[Access_Setup_NAKOLeaveSetup_View] = " + CAccess.GetBooleanString(m_blnAccess_Setup_NAKOLeaveSetup_View) + ", " +
                "[Access_Setup_NAKOLeaveSetup_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Setup_NAKOLeaveSetup_Edit) + ", " +
                "[Access_Setup_CompanyDetails_View] = " + CAccess.GetBooleanString(m_blnAccess_Setup_CompanyDetails_View) + ", " +
                "[Access_Setup_CompanyDetails_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Setup_CompanyDetails_Edit) + ", " +
                "[Access_Setup_CustomFields_View] = " + CAccess.GetBooleanString(m_blnAccess_Setup_CustomFields_View) + ", " +
                "[Access_Setup_CustomFields_Add] = " + CAccess.GetBooleanString(m_blnAccess_Setup_CustomFields_Add) + ", " +
                "[Access_Setup_CustomFields_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Setup_CustomFields_Edit) + ", " +
                "[Access_Setup_ReportFields_View] = " + CAccess.GetBooleanString(m_blnAccess_Setup_ReportFields_View) + ", " +
                "[Access_Setup_ReportFields_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Setup_ReportFields_Edit) + ", " +
                "[Access_Setup_ProxySettings_View] = " + CAccess.GetBooleanString(m_blnAccess_Setup_ProxySettings_View) + ", " +
                "[Access_Setup_ProxySettings_Edit] = " + CAccess.GetBooleanString(m_blnAccess_Setup_ProxySettings_Edit) + ", " +
                "[DateLastLogin] = " + "'" + m_objAccess.GetValidDateTimeString(m_dtDateLastLogin) + "'" + ", " +
                "[IsNumberVerified] = " + CAccess.GetBooleanString(m_blnIsNumberVerified) + ", " +
                "[Access_Reports_ShiftRuleReport] = " + CAccess.GetBooleanString(m_blnAccess_Reports_ShiftRuleReport) + ", " +
                "[Access_Setup_DayLists] = " + CAccess.GetBooleanString(m_blnAccess_Setup_DayLists) + ", " +
                "[Access_Reports_DepartmentalAttendanceRegister] = " + CAccess.GetBooleanString(m_blnAccess_Reports_DepartmentalAttendanceRegister) + ", " +
                "[Access_Document_LanvatiaFileTypes] = " + CAccess.GetBooleanString(m_blnAccess_Document_LanvatiaFileTypes) + ", " +
                "[Access_Document_Section] = " + CAccess.GetBooleanString(m_blnAccess_Document_Section) + ", " +
                "[Access_Document_Leave] = " + CAccess.GetBooleanString(m_blnAccess_Document_Leave) + ", " +
                "[Access_Document_Employee] = " + CAccess.GetBooleanString(m_blnAccess_Document_Employee) + ", " +
                "[Access_Document_Department] = " + CAccess.GetBooleanString(m_blnAccess_Document_Department) + ", " +
                "[Access_Document_Personal] = " + CAccess.GetBooleanString(m_blnAccess_Document_Personal) + ", " +
                "[Access_Reports_EmployeeDataReport] = " + CAccess.GetBooleanString(m_blnAccess_Reports_EmployeeDataReport) + ", " +
                "[Access_MyData_TimeEntries_LinkShift] = " + CAccess.GetBooleanString(m_blnAccess_MyData_TimeEntries_LinkShift) + ", " +
                "[Access_Export_ExportAnalysisReport] = " + CAccess.GetBooleanString(m_blnAccess_Export_ExportAnalysisReport) + ", " +
                "[Access_Export_UnlockTimeEntries] = " + CAccess.GetBooleanString(m_blnAccess_Export_UnlockTimeEntries) + " " +
                "WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        protected override string QueryForDelete()
        {
            // Removes only the tblLanvatiaUser row with this key. This statement does not touch
            // rows in the link tables that the related lists read. With ID 0 it matches a row only
            // if one has key 0.
            return "DELETE FROM tblLanvatiaUser WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }
        #endregion

        #region Related Tables Properties
        /// <summary>
        /// The user's form links (menu favourites); loaded on first access and cached until
        /// ClearObjects runs.
        /// </summary>
        public CLanvatiaFormLanvatiaUserList LanvatiaFormLanvatiaUsers
        {
            get
            {
                // Built once, with the ID current at the first read, and later reads return the
                // same object. If first read while the ID is still 0, the list is built for ID 0
                // and stays cached after an insert assigns a key, until ClearObjects or the setter
                // replaces it.
                if (m_objLanvatiaFormLanvatiaUsers == null)
                {
                    m_objLanvatiaFormLanvatiaUsers = new CLanvatiaFormLanvatiaUserList(CLanvatiaFormLanvatiaUserList.FilterBy.LanvatiaUser, this.LanvatiaUserID);
                }

                return m_objLanvatiaFormLanvatiaUsers;
            }
            // Assigning null makes the next read build a new list. Any other value is returned as
            // is, with no check that it belongs to this user.
            set { m_objLanvatiaFormLanvatiaUsers = value; }
        }

        /// <summary>
        /// The departments this user may see (tblLanvatiaUserLanvatiaDepartment).
        /// </summary>
        public CLanvatiaUserLanvatiaDepartmentList LanvatiaUserLanvatiaDepartments
        {
            get
            {
                // Uses the same lazy caching as LanvatiaFormLanvatiaUsers. It is built from the ID
                // current at the first read and kept until ClearObjects or the setter replaces it.
                if (m_objLanvatiaUserLanvatiaDepartments == null)
                {
                    m_objLanvatiaUserLanvatiaDepartments = new CLanvatiaUserLanvatiaDepartmentList(CLanvatiaUserLanvatiaDepartmentList.FilterBy.LanvatiaUser, this.LanvatiaUserID);
                }

                return m_objLanvatiaUserLanvatiaDepartments;
            }
            // Assigning null forces a fresh list on the next read. A non-null list is kept as
            // given.
            set { m_objLanvatiaUserLanvatiaDepartments = value; }
        }

        /// <summary>
        /// The departments whose export values this user may approve
        /// (tblLanvatiaUserLanvatiaDepartmentApprove).
        /// </summary>
        public CLanvatiaUserLanvatiaDepartmentApproveList LanvatiaUserLanvatiaDepartmentApproves
        {
            get
            {
                // Uses the same lazy caching as the two lists above, over the approve link list. A
                // first read made while the ID is 0 builds the list for ID 0.
                if (m_objLanvatiaUserLanvatiaDepartmentApproves == null)
                {
                    m_objLanvatiaUserLanvatiaDepartmentApproves = new CLanvatiaUserLanvatiaDepartmentApproveList(CLanvatiaUserLanvatiaDepartmentApproveList.FilterBy.LanvatiaUser, this.LanvatiaUserID);
                }

                return m_objLanvatiaUserLanvatiaDepartmentApproves;
            }
            // Assigning null forces a fresh list on the next read. A non-null list is kept as
            // given.
            set { m_objLanvatiaUserLanvatiaDepartmentApproves = value; }
        }

        /// <summary>
        /// The departments linked to this user through tblLanvatiaUserLanvatiaDepartment, ordered
        /// by name. Read fresh on every access.
        /// </summary>
        public CLanvatiaDepartmentList Get_LanvatiaDepartmentList_WithAccess
        {
            get
            {
                // EXISTS keeps each department to one row even if the link table holds the same
                // department and user pair twice. A user with no link rows gets an empty list, and
                // the key is appended as plain decimal text.
                return new CLanvatiaDepartmentList(@"
select * from tblLanvatiaDepartment
where exists
    (
        select LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartment
        where tblLanvatiaUserLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
        and tblLanvatiaUserLanvatiaDepartment.LanvatiaUserID = " + this.LanvatiaUserID + @"
    )
order by Name");
            }
        }

        /// <summary>
        /// The departments of the run's export batch that this user may approve
        /// (tblLanvatiaUserLanvatiaDepartmentApprove), ordered by name.
        /// </summary>
        public CLanvatiaDepartmentList Get_LanvatiaDepartmentList_WithAccessAndApproval(CExportBatchRun objExportBatchRun)
        {
            // Both EXISTS tests must pass: the department belongs to the export batch of the given
            // run, and this user has an approve row for it. tblLanvatiaUserLanvatiaDepartment is
            // not consulted, so a department linked only there is left out. Example: batch
            // departments A, B and C with approve rows for B and D give just B. A null run throws
            // NullReferenceException when ExportBatchRunID is read.
            return new CLanvatiaDepartmentList(@"
select * from tblLanvatiaDepartment
where exists
    (
        select tblExportBatchLanvatiaDepartment.LanvatiaDepartmentID from tblExportBatchLanvatiaDepartment
        inner join tblExportBatchRun on tblExportBatchRun.ExportBatchID = tblExportBatchLanvatiaDepartment.ExportBatchID
        where tblExportBatchLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
        and tblExportBatchRun.ExportBatchRunID = " + objExportBatchRun.ExportBatchRunID + @"
    )
and exists
    (
        select LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartmentApprove
        where tblLanvatiaUserLanvatiaDepartmentApprove.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID
        and tblLanvatiaUserLanvatiaDepartmentApprove.LanvatiaUserID = " + this.LanvatiaUserID + @"
    )
order by Name");
        }
        #endregion

        /// <summary>
        /// Clears the cached related lists before the base class clears its own state.
        /// </summary>
        public override void ClearObjects()
        {
            // With the caches null, each related-list getter builds a new list from the current ID
            // on its next read. This is how a changed key reaches those lists.
            m_objLanvatiaFormLanvatiaUsers = null;
            m_objLanvatiaUserLanvatiaDepartments = null;
            m_objLanvatiaUserLanvatiaDepartmentApproves = null;
            // The base cleanup runs after this class's caches are gone. InitializeValues reaches
            // it through this override as well.
            base.ClearObjects();
        }
    }
}
