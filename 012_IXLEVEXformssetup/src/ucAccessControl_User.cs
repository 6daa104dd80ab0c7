/*
 * Edits one application user. The constructor copies the user's profile fields, a block of boolean
 * access rights and two department assignment lists into the form's controls, and the save handler
 * copies them back and stores them. Profile text and rights live on the single CLanvatiaUser held
 * in objNakoUser, which every handler reads and writes. Saving stores that object first, then
 * deletes and rebuilds the user's rows in the department and department-approve link tables from
 * whichever departments are ticked. Cancel, a successful save and a confirmed delete each end by
 * raising the Close event, and the logged-in user's own rights decide whether Save, Delete and the
 * master admin box are usable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class;

namespace IXLEVEX.forms_setup
{
    public partial class ucAccessControl_User : UserControl
    {
        /// <summary>
        /// The user being edited, supplied by the caller. Load reads from it, save writes the
        /// control values onto this same instance before calling its Save, and delete calls its
        /// Delete.
        /// </summary>
        private CLanvatiaUser objNakoUser;
        /// <summary>
        /// One cipher instance serves both directions: LoadUserDetails decrypts the stored password
        /// into the text box and btnSave_Click_1 encrypts the box's text back, so both use the key
        /// given here.
        /// </summary>
        private CEncrypt enc = new CEncrypt("ENCRYPTION_KEY_PLACEHOLDER");

        /// <summary>
        /// The user argument must not be null, because the load methods read it at once.
        /// </summary>
        public ucAccessControl_User(CLanvatiaUser user)
        {
            // InitializeComponent creates the controls, so it has to run before either load method
            // touches them.
            InitializeComponent();

            this.objNakoUser = user;
            // LoadUserDetails must run first: it fills both department check lists, and
            // LoadAccessDetails can only tick departments that are already items in those lists.
            this.LoadUserDetails();
            this.LoadAccessDetails();


            // Rights come from the logged-in user (g_Login.CurrentUser), not from the user being
            // edited. Without edit rights the form still loads and shows everything, but it cannot
            // be saved.
            if (!g_Login.CurrentUser.Access_Setup_Users_Edit)
                this.btnSave.Enabled = false;

            // Delete is gated separately from edit, so a user may be able to delete but not save,
            // or the reverse.
            if (!g_Login.CurrentUser.Access_Setup_Users_Delete)
                this.btnDeleteUser.Enabled = false;

            // This only ever switches the master admin box on, never off, so for anyone else it
            // keeps the Enabled state set in the designer.
            if (g_Login.CurrentUser.IsMasterAdmin)
                cbMasterAdmin.Enabled = true;
        }

        /// <summary>
        /// Copies the profile fields into the text boxes and populates the two department lists
        /// whose ticks LoadAccessDetails sets afterwards.
        /// </summary>
        private void LoadUserDetails()
        {

            this.txtCellphone.Text = objNakoUser.CellphoneNr;
            this.txtEMail.Text = objNakoUser.EMailAddress;
            this.txtFirstname.Text = objNakoUser.Firstname;
            this.txtLastname.Text = objNakoUser.Lastname;
            this.cbMasterAdmin.Checked = objNakoUser.IsMasterAdmin;

            // An empty stored password is not passed to DecreyptText, so the password box keeps
            // its designer text. Save refuses an empty box, so a password must be typed before the
            // user can be saved.
            if (objNakoUser.Password != "")
                this.txtPassword.Text = enc.DecreyptText(objNakoUser.Password);

            this.txtUsername.Text = objNakoUser.Username;

            // The access list is emptied before PopulateCheckboxList_DepartmentList adds its
            // items. The same helper with the same four flags fills the approve list on the next
            // call, so both lists offer entries built the same way.
            this.clbDepartmentList.Items.Clear();
            g_GlobalData.PopulateCheckboxList_DepartmentList(this.clbDepartmentList, false, false, false, false);

            g_GlobalData.PopulateCheckboxList_DepartmentList(this.cbDepartmentsApprove, false, false, false, false);
        }

        /// <summary>
        /// Ticks each access checkbox from the matching boolean on the user, then re-ticks the
        /// departments the user is linked to for access and for approval. SaveAccess is the exact
        /// inverse of the first block, so adding a right needs one line here and one there, naming
        /// the same property and checkbox.
        /// </summary>
        private void LoadAccessDetails()
        {


            // Each line mirrors one property to one checkbox. Checkbox names do not always match
            // property names (cbNakoSettings holds Access_Setup_LanvatiaSettings), so pair them by
            // the property, exactly as SaveAccess does.
            this.cbAttendanceRegister.Checked = objNakoUser.Access_Reports_AttendanceRegister;
            this.cbBasicEmployeeReport.Checked = objNakoUser.Access_Reports_BasicEmployeeReport;
            this.cbBasicEmployeeSummary.Checked = objNakoUser.Access_Reports_BasicEmployeeSummary;
            this.cbBioStarSyncSetupEdit.Checked = objNakoUser.Access_Setup_BioStarSyncSetup_Edit;
            this.cbBioStarSyncSetupView.Checked = objNakoUser.Access_Setup_BioStarSyncSetup_View;
            this.cbCompanyDetailsEdit.Checked = objNakoUser.Access_Setup_CompanyDetails_Edit;
            this.cbCompanyDetailsView.Checked = objNakoUser.Access_Setup_CompanyDetails_View;
            this.cbCustomFieldsAdd.Checked = objNakoUser.Access_Setup_CustomFields_Add;
            this.cbCustomFieldsEdit.Checked = objNakoUser.Access_Setup_CustomFields_Edit;
            this.cbCustomFieldsView.Checked = objNakoUser.Access_Setup_CustomFields_View;
            this.cbDailAttendanceRegister.Checked = objNakoUser.Access_Reports_DailyAttendanceRegister;
            this.cbDepartmentRulesAdd.Checked = objNakoUser.Access_MyData_DepartmentRules_Add;
            this.cbDepartmentRulesEdit.Checked = objNakoUser.Access_MyData_DepartmentRules_Edit;
            this.cbDepartmentRulesView.Checked = objNakoUser.Access_MyData_DepartmentRules_View;
            this.cbDepartmentsAdd.Checked = objNakoUser.Access_MyData_Departments_Add;
            this.cbDepartmentsEdit.Checked = objNakoUser.Access_MyData_Departments_Edit;
            this.cbDepartmentsView.Checked = objNakoUser.Access_MyData_Departments_View;
            this.cbDepartmentsDelete.Checked = objNakoUser.Access_MyData_Departments_Delete;
            this.cbEmployeeReport.Checked = objNakoUser.Access_Reports_EmployeeReport;
            this.cbEmployeesAdd.Checked = objNakoUser.Access_MyData_Employees_Add;
            this.cbEmployeesDelete.Checked = objNakoUser.Access_MyData_Employees_Delete;
            this.cbEmployeesEdit.Checked = objNakoUser.Access_MyData_Employees_Edit;
            this.cbEmployeesView.Checked = objNakoUser.Access_MyData_Employees_View;
            this.cbExportBatchesAdd.Checked = objNakoUser.Access_ExportBatches_Add;
            this.cbExportBatchesDelete.Checked = objNakoUser.Access_ExportBatches_Delete;
            this.cbExportBatchesEdit.Checked = objNakoUser.Access_ExportBatches_Edit;
            this.cbExportBatchesView.Checked = objNakoUser.Access_ExportBatches_View;
            this.cbExportingExport.Checked = objNakoUser.Access_Exporting_Export;
            this.cbExportingView.Checked = objNakoUser.Access_Exporting_View;
            this.cbExportLeaveExport.Checked = objNakoUser.Access_ExportLeave_Export;
            this.cbExportLeaveView.Checked = objNakoUser.Access_ExportLeave_View;
            this.cbGlobalLeaveEntryAllowAccess.Checked = objNakoUser.Access_GlobalLeaveEntry_AllowAccess;
            this.cbGlobalTimeEntryAllowAccess.Checked = objNakoUser.Access_MyData_GlobalTimeEntry_AllowAccess;
            this.cbGroupsAdd.Checked = objNakoUser.Access_MyData_Groups_Add;
            this.cbGroupsDelete.Checked = objNakoUser.Access_MyData_Groups_Delete;
            this.cbGroupsEdit.Checked = objNakoUser.Access_MyData_Groups_Edit;
            this.cbGroupsView.Checked = objNakoUser.Access_MyData_Groups_View;
            this.cbLeaveEntriesAdd.Checked = objNakoUser.Access_LeaveEntries_Add;
            this.cbLeaveEntriesDelete.Checked = objNakoUser.Access_LeaveEntries_Delete;
            this.cbLeaveEntriesEdit.Checked = objNakoUser.Access_LeaveEntries_Edit;
            this.cbLeaveEntriesView.Checked = objNakoUser.Access_LeaveEntries_View;
            this.cbLeaveTypeAdd.Checked = objNakoUser.Access_LeaveTypes_Add;
            this.cbLeaveTypeDelete.Checked = objNakoUser.Access_LeaveTypes_Delete;
            this.cbLeaveTypeEdit.Checked = objNakoUser.Access_LeaveTypes_Edit;
            this.cbLeaveTypeView.Checked = objNakoUser.Access_LeaveTypes_View;
            this.cbNakoLeaveSetupEdit.Checked = objNakoUser.Access_Setup_NAKOLeaveSetup_Edit;
            this.cbNakoLeaveSetupView.Checked = objNakoUser.Access_Setup_NAKOLeaveSetup_View;
            this.cbReasonCodesAdd.Checked = objNakoUser.Access_ReasonCodes_Add;
            this.cbReasonCodesDelete.Checked = objNakoUser.Access_ReasonCodes_Delete;
            this.cbReasonCodesEdit.Checked = objNakoUser.Access_ReasonCodes_Edit;
            this.cbReasonCodesView.Checked = objNakoUser.Access_ReasonCodes_View;
            this.cbShiftsAdd.Checked = objNakoUser.Access_MyData_Shifts_Add;
            this.cbShiftsDelete.Checked = objNakoUser.Access_MyData_Shifts_Delete;
            this.cbShiftsEdit.Checked = objNakoUser.Access_MyData_Shifts_Edit;
            this.cbShiftsView.Checked = objNakoUser.Access_MyData_Shifts_View;
            this.cbStatisticsDepartmentalStatistics.Checked = objNakoUser.Access_Statistics_DepartmentalStatistics;
            this.cbSynchronizeBioStarEmployeesTimeEntries.Checked = objNakoUser.Access_Synchronize_BioStarEmployeesTimeEntries;
            this.cbSynchronizeBioStarLeave.Checked = objNakoUser.Access_Synchronize_BioStarLeave;
            this.cbSynchronizeExportEmployeesDepartments.Checked = objNakoUser.Access_Synchronize_ExportEmployeesDepartments;
            this.cbSynchronizeImportExportTimeEntries.Checked = objNakoUser.Access_Synchronize_ImportExportTimeEntries;
            this.cbSynchronizeReaders.Checked = objNakoUser.Access_Synchronize_Readers;
            this.cbSynchronizeReloadBioStar.Checked = objNakoUser.Access_Synchronize_ReloadBioStar;
            this.cbSynchronizeSoftlineVIP.Checked = objNakoUser.Access_Synchronize_SoftlineVIP;
            this.cbTimeEntriesAdd.Checked = objNakoUser.Access_MyData_TimeEntries_Add;
            this.cbTimeEntriesDelete.Checked = objNakoUser.Access_MyData_TimeEntries_Delete;
            this.cbTimeEntriesEdit.Checked = objNakoUser.Access_MyData_TimeEntries_Edit;
            this.cbTimeEntriesView.Checked = objNakoUser.Access_MyData_TimeEntries_View;
            this.cbUsersAdd.Checked = objNakoUser.Access_Setup_Users_Add;
            this.cbUsersDelete.Checked = objNakoUser.Access_Setup_Users_Delete;
            this.cbUsersEdit.Checked = objNakoUser.Access_Setup_Users_Edit;
            this.cbUsersView.Checked = objNakoUser.Access_Setup_Users_View;
            this.cbExportSetupAdd.Checked = objNakoUser.Access_ExportSetup_Add;
            this.cbExportSetupDelete.Checked = objNakoUser.Access_ExportSetup_Delete;
            this.cbExportSetupEdit.Checked = objNakoUser.Access_ExportSetup_Edit;
            this.cbExportSetupView.Checked = objNakoUser.Access_ExportSetup_View;
            this.cbAnalysisLogBrowser.Checked = objNakoUser.Access_Analysis_LogBrowser;
            this.cbAnalysisDailyTimeEntryAnalysis.Checked = objNakoUser.Access_Analysis_Daily;
            this.cbAnalysisExportTimeEntryAnalysis.Checked = objNakoUser.Access_Analysis_Export;
            this.cbAnalysisShiftTimeEntryAnalysis.Checked = objNakoUser.Access_Analysis_Shift;
            // Pairings here differ more from their names: cbApproveExport holds
            // Access_Exporting_ApproveDeny and cbExportingDeleteRuns holds
            // Access_Exporting_Delete. Keep each pair identical in SaveAccess.
            this.cbApproveExport.Checked = objNakoUser.Access_Exporting_ApproveDeny;
            this.cbExportingSubmit.Checked = objNakoUser.Access_Exporting_Submit;
            this.cbExportingDeleteRuns.Checked = objNakoUser.Access_Exporting_Delete;
            this.cbExportingChangeValues.Checked = objNakoUser.Access_Exporting_ChangeValues;
            this.cbReports_Latecomers.Checked = objNakoUser.Access_Reports_Latecomers;
            this.cbAnalysis_ReadersLastDateSynced.Checked = objNakoUser.Access_Analysis_ReaderLastDateSynced;
            // The Access_Abesnteeism_* properties are used as spelled. Their checkboxes are named
            // cbAbsenteeism*, and the delete right sits further down on cbAbsenteeismsDelete.
            this.cbAbsenteeismView.Checked = objNakoUser.Access_Abesnteeism_View;
            this.cbAbsenteeismEdit.Checked = objNakoUser.Access_Abesnteeism_Edit;
            this.cbAbsenteeismReport.Checked = objNakoUser.Access_Abesnteeism_Report;
            this.cbAbsenteeismReasonEdit.Checked = objNakoUser.Access_Abesnteeism_EditReasons;
            this.cbBioStarSelectDepartmentSync.Checked = objNakoUser.Access_Sync_BioStarDeptSyncSelection;
            this.cbMyData_CalculateShiftRules.Checked = objNakoUser.Access_MyData_CalculateShiftRules;
            this.cbNakoSettings.Checked = objNakoUser.Access_Setup_LanvatiaSettings;
            this.cbExportApproveTimeEntries.Checked = objNakoUser.Access_MyData_ApproveExportValues;
            this.cbAbsenteeismsDelete.Checked = objNakoUser.Access_Abesnteeism_Delete;
            this.cbCustomizeRepotFields.Checked = objNakoUser.Access_Setup_CustomizeReportField;
            this.cbSync_ClearSyncedTimeEntries.Checked = objNakoUser.Access_Synchronize_ClearSyncTimeEntries;
            this.cbShiftRuleReport.Checked = objNakoUser.Access_Reports_ShiftRuleReport;
            this.cbDayLists.Checked = objNakoUser.Access_Setup_DayLists;
            this.cbDepartmentalAttendanceRegister.Checked = objNakoUser.Access_Reports_DepartmentalAttendanceRegister;
            this.cbDocument_Department.Checked = objNakoUser.Access_Document_Department;
            this.cbDocument_Employee.Checked = objNakoUser.Access_Document_Employee;
            this.cbDocument_FileTypes.Checked = objNakoUser.Access_Document_LanvatiaFileTypes;
            this.cbDocument_Leave.Checked = objNakoUser.Access_Document_Leave;
            this.cbDocument_Personal.Checked = objNakoUser.Access_Document_Personal;
            this.cbDocument_Section.Checked = objNakoUser.Access_Document_Section;
            this.cbEmployeeDataReport.Checked = objNakoUser.Access_Reports_EmployeeDataReport;
            this.cbLinkShifts.Checked = objNakoUser.Access_MyData_TimeEntries_LinkShift;
            this.cbExportAnalysisReport.Checked = objNakoUser.Access_Export_ExportAnalysisReport;
            this.cbUnlockTimeEntries.Checked = objNakoUser.Access_Export_UnlockTimeEntries;
 
            // Both lists are unticked before the stored links are applied, so whatever state the
            // populate helper left behind is replaced by exactly the saved selections.
            this.ClearAllDepartmentSelections();
            this.ClearAllDepartmentSelectionsApprove();

            // Each link row names a department by ID. A row with ID 0 calls SelectDepartment with
            // null, which ticks nothing, because SelectDepartment only matches non-null
            // departments.
            foreach (CLanvatiaUserLanvatiaDepartment item in objNakoUser.LanvatiaUserLanvatiaDepartments)
            {
                // For a non-zero ID the row's LanvatiaDepartment object is passed, and only its ID
                // is compared with the list items. It therefore need not be the same instance as
                // the list item.
                if (item.LanvatiaDepartmentID != 0)
                    this.SelectDepartment(item.LanvatiaDepartment);
                else
                    this.SelectDepartment(null);
            }

            // Same pass for the approve links, ticking entries in cbDepartmentsApprove instead.
            foreach (CLanvatiaUserLanvatiaDepartmentApprove item in objNakoUser.LanvatiaUserLanvatiaDepartmentApproves)
            {
                if (item.LanvatiaDepartmentID != 0)
                    this.SelectDepartmentApprove(item.LanvatiaDepartment);
                else
                    this.SelectDepartmentApprove(null);
            }
        }

        /// <summary>
        /// Ticks every list item that is a CLanvatiaDepartment with the same LanvatiaDepartmentID
        /// as the argument. Other items, and a null argument, leave the list unchanged. The scan
        /// covers the whole list, so two entries for one department would both be ticked.
        /// </summary>
        private void SelectDepartment(CLanvatiaDepartment department)
        {
            for (int i = 0; i < this.clbDepartmentList.Items.Count; i++)
            {
                // The is test filters out non-department items before the as cast, so the cast
                // result here is never null.
                if (department != null && this.clbDepartmentList.Items[i] is CLanvatiaDepartment &&
                    (this.clbDepartmentList.Items[i] as CLanvatiaDepartment).LanvatiaDepartmentID ==
                    department.LanvatiaDepartmentID)
                {
                    this.clbDepartmentList.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Unticks every item in the access list; used before the stored links are re-applied.
        /// </summary>
        private void ClearAllDepartmentSelections()
        {
            for (int i = 0; i < this.clbDepartmentList.Items.Count; i++)
            {
                this.clbDepartmentList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Same matching as SelectDepartment, applied to the approve list.
        /// </summary>
        private void SelectDepartmentApprove(CLanvatiaDepartment department)
        {
            for (int i = 0; i < this.cbDepartmentsApprove.Items.Count; i++)
            {
                if (department != null && this.cbDepartmentsApprove.Items[i] is CLanvatiaDepartment &&
                    (this.cbDepartmentsApprove.Items[i] as CLanvatiaDepartment).LanvatiaDepartmentID == department.LanvatiaDepartmentID)
                {
                    this.cbDepartmentsApprove.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Unticks every item in the approve list.
        /// </summary>
        private void ClearAllDepartmentSelectionsApprove()
        {
            for (int i = 0; i < this.cbDepartmentsApprove.Items.Count; i++)
            {
                this.cbDepartmentsApprove.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Raised when the control is done: after cancel, after a successful save, or after a
        /// confirmed delete, so the host can remove or hide it. Each raise site checks for null
        /// first, because invoking an event with no subscribers throws a NullReferenceException.
        /// </summary>
        public event Action Close;

        /// <summary>
        /// Discards edits. Typed values are only copied onto objNakoUser by the save handler, so
        /// closing here leaves the user object exactly as it was loaded.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            if (this.Close != null)
                this.Close();
        }

        /// <summary>
        /// Validates the form, writes it back onto objNakoUser and saves it, then rebuilds both
        /// department link tables for this user. After that it reloads the logged-in user and
        /// closes. Nothing at all is written if validation fails.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            // Only first name, last name, username and password are required; cellphone and e-mail
            // may be empty. The test compares with the empty string only, so a single space
            // passes.
            if (txtFirstname.Text != "" &&
                txtLastname.Text != "" &&
                txtUsername.Text != "" &&
                txtPassword.Text != "")
            {
                // Profile fields are copied exactly as typed, with no trimming.
                this.objNakoUser.CellphoneNr = txtCellphone.Text;
                this.objNakoUser.EMailAddress = txtEMail.Text;
                this.objNakoUser.Firstname = txtFirstname.Text;
                this.objNakoUser.Lastname = txtLastname.Text;
                this.objNakoUser.Username = txtUsername.Text;
                // The box always holds plain text, so the password is encrypted again on every
                // save, even when it was not changed.
                this.objNakoUser.Password = enc.EncrypText(txtPassword.Text);
                this.objNakoUser.IsMasterAdmin = cbMasterAdmin.Checked;

                // SaveAccess only sets properties. The Save call right after is what stores them
                // together with the profile fields.
                this.SaveAccess();
                // Link rows are written only after this call and are keyed by the user's
                // LanvatiaUserID as it stands at that point.
                objNakoUser.Save();


                CAccess acc = new CAccess();

                // Old access links are deleted outright and rebuilt from the ticks, so unticking a
                // department drops its link. Example: the user is linked to departments 3 and 5
                // and the form now ticks only 5. Both rows are deleted, then only 5, plus any
                // departments reached through it, is inserted again.
                acc.ExecuteDelete("Delete from tblLanvatiaUserLanvatiaDepartment Where LanvatiaUserID = " + this.objNakoUser.LanvatiaUserID.ToString());
                // CheckedItems holds only the ticked entries, and the is test skips any that are
                // not departments.
                for (int i = 0; i < this.clbDepartmentList.CheckedItems.Count; i++)
                {
                    if (this.clbDepartmentList.CheckedItems[i] is CLanvatiaDepartment)
                    {
                        CLanvatiaDepartment dept = (CLanvatiaDepartment)this.clbDepartmentList.CheckedItems[i];
                        // Links this department and, recursively, each department in its
                        // ParentLanvatiaDepartments collection.
                        this.SaveChildDepartments(dept);
                    }
                }

                // Same delete-and-rebuild for the approve table, driven by the approve list's
                // ticks.
                acc.ExecuteDelete("Delete from tblLanvatiaUserLanvatiaDepartmentApprove Where LanvatiaUserID = " + this.objNakoUser.LanvatiaUserID.ToString());
                for (int i = 0; i < this.cbDepartmentsApprove.CheckedItems.Count; i++)
                {
                    if (this.cbDepartmentsApprove.CheckedItems[i] is CLanvatiaDepartment)
                    {
                        CLanvatiaDepartment dept = (CLanvatiaDepartment)this.cbDepartmentsApprove.CheckedItems[i];
                        this.SaveChildDepartmentsApprove(dept);
                    }
                }

                // Reloads the logged-in user's object only after every write has finished. The
                // user just edited may be that same logged-in user.
                g_Login.CurrentUser.Reload();
                if (this.Close != null)
                    this.Close();
            }
            else
            {
                // The control stays open and keeps every typed value, so the user can fill in the
                // gaps and save again.
                MessageBox.Show("Please enter all the required fields marked with *.");
            }
        }

        /// <summary>
        /// Copies every access checkbox back onto the matching boolean of objNakoUser, the inverse
        /// of the first block of LoadAccessDetails. It does not store anything itself.
        /// </summary>
        private void SaveAccess()
        {
            objNakoUser.Access_Reports_AttendanceRegister = cbAttendanceRegister.Checked;
            objNakoUser.Access_Reports_BasicEmployeeReport = cbBasicEmployeeReport.Checked;
            objNakoUser.Access_Reports_BasicEmployeeSummary = cbBasicEmployeeSummary.Checked;
            objNakoUser.Access_Setup_BioStarSyncSetup_Edit = cbBioStarSyncSetupEdit.Checked;
            objNakoUser.Access_Setup_BioStarSyncSetup_View = cbBioStarSyncSetupView.Checked;
            objNakoUser.Access_Setup_CompanyDetails_Edit = cbCompanyDetailsEdit.Checked;
            objNakoUser.Access_Setup_CompanyDetails_View = cbCompanyDetailsView.Checked;
            objNakoUser.Access_Setup_CustomFields_Add = cbCustomFieldsAdd.Checked;
            objNakoUser.Access_Setup_CustomFields_Edit = cbCustomFieldsEdit.Checked;
            objNakoUser.Access_Setup_CustomFields_View = cbCustomFieldsView.Checked;
            objNakoUser.Access_Reports_DailyAttendanceRegister = cbDailAttendanceRegister.Checked;
            objNakoUser.Access_MyData_DepartmentRules_Add = cbDepartmentRulesAdd.Checked;
            objNakoUser.Access_MyData_DepartmentRules_Edit = cbDepartmentRulesEdit.Checked;
            objNakoUser.Access_MyData_DepartmentRules_View = cbDepartmentRulesView.Checked;
            objNakoUser.Access_MyData_Departments_Add = cbDepartmentsAdd.Checked;
            objNakoUser.Access_MyData_Departments_Edit = cbDepartmentsEdit.Checked;
            objNakoUser.Access_MyData_Departments_View = cbDepartmentsView.Checked;
            objNakoUser.Access_MyData_Departments_Delete = this.cbDepartmentsDelete.Checked;
            objNakoUser.Access_Reports_EmployeeReport = cbEmployeeReport.Checked;
            objNakoUser.Access_MyData_Employees_Add = cbEmployeesAdd.Checked;
            objNakoUser.Access_MyData_Employees_Delete = this.cbEmployeesDelete.Checked;
            objNakoUser.Access_MyData_Employees_Edit = cbEmployeesEdit.Checked;
            objNakoUser.Access_MyData_Employees_View = cbEmployeesView.Checked;
            objNakoUser.Access_ExportBatches_Add = cbExportBatchesAdd.Checked;
            objNakoUser.Access_ExportBatches_Delete = cbExportBatchesDelete.Checked;
            objNakoUser.Access_ExportBatches_Edit = cbExportBatchesEdit.Checked;
            objNakoUser.Access_ExportBatches_View = cbExportBatchesView.Checked;
            objNakoUser.Access_Exporting_Export = cbExportingExport.Checked;
            objNakoUser.Access_Exporting_View = cbExportingView.Checked;
            objNakoUser.Access_Exporting_ApproveDeny = cbApproveExport.Checked;
            objNakoUser.Access_Exporting_Submit = cbExportingSubmit.Checked;
            objNakoUser.Access_ExportLeave_Export = cbExportLeaveExport.Checked;
            objNakoUser.Access_ExportLeave_View = cbExportLeaveView.Checked;
            objNakoUser.Access_GlobalLeaveEntry_AllowAccess = cbGlobalLeaveEntryAllowAccess.Checked;
            objNakoUser.Access_MyData_GlobalTimeEntry_AllowAccess = cbGlobalTimeEntryAllowAccess.Checked;
            objNakoUser.Access_MyData_Groups_Add = cbGroupsAdd.Checked;
            objNakoUser.Access_MyData_Groups_Delete = this.cbGroupsDelete.Checked;
            objNakoUser.Access_MyData_Groups_Edit = cbGroupsEdit.Checked;
            objNakoUser.Access_MyData_Groups_View = cbGroupsView.Checked;
            objNakoUser.Access_LeaveEntries_Add = cbLeaveEntriesAdd.Checked;
            objNakoUser.Access_LeaveEntries_Delete = cbLeaveEntriesDelete.Checked;
            objNakoUser.Access_LeaveEntries_Edit = cbLeaveEntriesEdit.Checked;
            objNakoUser.Access_LeaveEntries_View = cbLeaveEntriesView.Checked;
            objNakoUser.Access_LeaveTypes_Add = cbLeaveTypeAdd.Checked;
            objNakoUser.Access_LeaveTypes_Delete = cbLeaveTypeDelete.Checked;
            objNakoUser.Access_LeaveTypes_Edit = cbLeaveTypeEdit.Checked;
            objNakoUser.Access_LeaveTypes_View = cbLeaveTypeView.Checked;
            objNakoUser.Access_Setup_NAKOLeaveSetup_Edit = cbNakoLeaveSetupEdit.Checked;
            objNakoUser.Access_Setup_NAKOLeaveSetup_View = cbNakoLeaveSetupView.Checked;
            objNakoUser.Access_ReasonCodes_Add = cbReasonCodesAdd.Checked;
            objNakoUser.Access_ReasonCodes_Delete = cbReasonCodesDelete.Checked;
            objNakoUser.Access_ReasonCodes_Edit = cbReasonCodesEdit.Checked;
            objNakoUser.Access_ReasonCodes_View = cbReasonCodesView.Checked;
            objNakoUser.Access_MyData_Shifts_Add = cbShiftsAdd.Checked;
            objNakoUser.Access_MyData_Shifts_Delete = this.cbShiftsDelete.Checked;
            objNakoUser.Access_MyData_Shifts_Edit = cbShiftsEdit.Checked;
            objNakoUser.Access_MyData_Shifts_View = cbShiftsView.Checked;
            objNakoUser.Access_Statistics_DepartmentalStatistics = cbStatisticsDepartmentalStatistics.Checked;
            objNakoUser.Access_Synchronize_BioStarEmployeesTimeEntries = cbSynchronizeBioStarEmployeesTimeEntries.Checked;
            objNakoUser.Access_Synchronize_BioStarLeave = cbSynchronizeBioStarLeave.Checked;
            objNakoUser.Access_Synchronize_ExportEmployeesDepartments = cbSynchronizeExportEmployeesDepartments.Checked;
            objNakoUser.Access_Synchronize_ImportExportTimeEntries = cbSynchronizeImportExportTimeEntries.Checked;
            objNakoUser.Access_Synchronize_Readers = cbSynchronizeReaders.Checked;
            objNakoUser.Access_Synchronize_ReloadBioStar = cbSynchronizeReloadBioStar.Checked;
            objNakoUser.Access_Synchronize_SoftlineVIP = cbSynchronizeSoftlineVIP.Checked;
            objNakoUser.Access_MyData_TimeEntries_Add = cbTimeEntriesAdd.Checked;
            objNakoUser.Access_MyData_TimeEntries_Delete = cbTimeEntriesDelete.Checked;
            objNakoUser.Access_MyData_TimeEntries_Edit = cbTimeEntriesEdit.Checked;
            objNakoUser.Access_MyData_TimeEntries_View = cbTimeEntriesView.Checked;
            objNakoUser.Access_Setup_Users_Add = cbUsersAdd.Checked;
            objNakoUser.Access_Setup_Users_Delete = cbUsersDelete.Checked;
            objNakoUser.Access_Setup_Users_Edit = cbUsersEdit.Checked;
            objNakoUser.Access_Setup_Users_View = cbUsersView.Checked;
            objNakoUser.Access_ExportSetup_Add = this.cbExportSetupAdd.Checked;
            objNakoUser.Access_ExportSetup_Delete = this.cbExportSetupDelete.Checked;
            objNakoUser.Access_ExportSetup_Edit = this.cbExportSetupEdit.Checked;
            objNakoUser.Access_ExportSetup_View = this.cbExportSetupView.Checked;
            objNakoUser.Access_Analysis_LogBrowser = this.cbAnalysisLogBrowser.Checked;
            objNakoUser.Access_Analysis_Daily = this.cbAnalysisDailyTimeEntryAnalysis.Checked;
            objNakoUser.Access_Analysis_Export = this.cbAnalysisExportTimeEntryAnalysis.Checked;
            objNakoUser.Access_Analysis_Shift = this.cbAnalysisShiftTimeEntryAnalysis.Checked;
            objNakoUser.Access_Exporting_Delete = this.cbExportingDeleteRuns.Checked;
            objNakoUser.Access_Exporting_ChangeValues = this.cbExportingChangeValues.Checked;

            // Second group of rights, paired checkbox to property the same way as their
            // counterparts in LoadAccessDetails.
            objNakoUser.Access_Reports_Latecomers = this.cbReports_Latecomers.Checked;
            objNakoUser.Access_Analysis_ReaderLastDateSynced = this.cbAnalysis_ReadersLastDateSynced.Checked;
            objNakoUser.Access_Abesnteeism_View = this.cbAbsenteeismView.Checked;
            objNakoUser.Access_Abesnteeism_Edit = this.cbAbsenteeismEdit.Checked;
            objNakoUser.Access_Abesnteeism_Report = this.cbAbsenteeismReport.Checked;
            objNakoUser.Access_Abesnteeism_EditReasons = this.cbAbsenteeismReasonEdit.Checked;
            objNakoUser.Access_Sync_BioStarDeptSyncSelection = this.cbBioStarSelectDepartmentSync.Checked;
            objNakoUser.Access_MyData_CalculateShiftRules = this.cbMyData_CalculateShiftRules.Checked;
            objNakoUser.Access_Setup_LanvatiaSettings = this.cbNakoSettings.Checked;
            objNakoUser.Access_MyData_ApproveExportValues = this.cbExportApproveTimeEntries.Checked;
            objNakoUser.Access_Abesnteeism_Delete = this.cbAbsenteeismsDelete.Checked;
            objNakoUser.Access_Setup_CustomizeReportField = cbCustomizeRepotFields.Checked;
            objNakoUser.Access_Synchronize_ClearSyncTimeEntries = cbSync_ClearSyncedTimeEntries.Checked;
            objNakoUser.Access_Reports_ShiftRuleReport = cbShiftRuleReport.Checked;
            objNakoUser.Access_Setup_DayLists = cbDayLists.Checked;
            objNakoUser.Access_Reports_DepartmentalAttendanceRegister = cbDepartmentalAttendanceRegister.Checked;
            objNakoUser.Access_Document_Department = cbDocument_Department.Checked;
            objNakoUser.Access_Document_Employee = cbDocument_Employee.Checked;
            objNakoUser.Access_Document_LanvatiaFileTypes = cbDocument_FileTypes.Checked;
            objNakoUser.Access_Document_Leave = cbDocument_Leave.Checked;
            objNakoUser.Access_Document_Personal = cbDocument_Personal.Checked;
            objNakoUser.Access_Document_Section = cbDocument_Section.Checked;
            objNakoUser.Access_Reports_EmployeeDataReport = cbEmployeeDataReport.Checked;
            objNakoUser.Access_MyData_TimeEntries_LinkShift = cbLinkShifts.Checked;

            objNakoUser.Access_Export_ExportAnalysisReport = cbExportAnalysisReport.Checked;
            objNakoUser.Access_Export_UnlockTimeEntries = cbUnlockTimeEntries.Checked;
        }

        /// <summary>
        /// Inserts a link between the edited user and dept if none exists yet, then repeats for
        /// every department in dept.ParentLanvatiaDepartments. Ticking one department can therefore
        /// link a whole branch.
        /// </summary>
        private void SaveChildDepartments(CLanvatiaDepartment dept)
        {
            // The user's current links are read again on every call, including each recursive one,
            // so rows inserted earlier in the same save are seen and not inserted twice.
            CLanvatiaUserLanvatiaDepartmentList lst = new CLanvatiaUserLanvatiaDepartmentList(false);
            lst.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, this.objNakoUser.LanvatiaUserID);
            lst.Reload();

            // Example: departments A and B are both ticked, and A's ParentLanvatiaDepartments
            // holds B. The call for A finds no links, inserts A, then recurses and inserts B. The
            // later call for the ticked B finds B already there, skips the insert and only
            // recurses.
            if (lst.FirstOrDefault(x => x.LanvatiaDepartmentID == dept.LanvatiaDepartmentID) == null)
            {

                CLanvatiaUserLanvatiaDepartment obj = new CLanvatiaUserLanvatiaDepartment();
                obj.LanvatiaDepartmentID = dept.LanvatiaDepartmentID;
                obj.LanvatiaUserID = this.objNakoUser.LanvatiaUserID;
                // Each link is saved at once, before recursing, which is what lets the next call's
                // Reload see it.
                obj.Save();
            }

            if (dept != null)
            {
                // Recursion stops at a department whose collection is empty. A department reached
                // twice is walked twice but linked only once.
                foreach (CLanvatiaDepartment item in dept.ParentLanvatiaDepartments)
                {
                    this.SaveChildDepartments(item);
                }
            }
        }

        /// <summary>
        /// Approve-table twin of SaveChildDepartments, with the same lookup, insert and recursion
        /// against CLanvatiaUserLanvatiaDepartmentApprove rows.
        /// </summary>
        private void SaveChildDepartmentsApprove(CLanvatiaDepartment dept)
        {
            // Read again on every call, for the same reason as in SaveChildDepartments.
            CLanvatiaUserLanvatiaDepartmentApproveList lst = new CLanvatiaUserLanvatiaDepartmentApproveList(false);
            lst.AddFilter(CLanvatiaUserLanvatiaDepartmentApprove.Fields.LanvatiaUserID, FieldComparer.Equal, this.objNakoUser.LanvatiaUserID);
            lst.Reload();

            if (lst.FirstOrDefault(x => x.LanvatiaDepartmentID == dept.LanvatiaDepartmentID) == null)
            {

                CLanvatiaUserLanvatiaDepartmentApprove obj = new CLanvatiaUserLanvatiaDepartmentApprove();
                obj.LanvatiaDepartmentID = dept.LanvatiaDepartmentID;
                obj.LanvatiaUserID = this.objNakoUser.LanvatiaUserID;
                obj.Save();
            }

            if (dept != null)
            {
                foreach (CLanvatiaDepartment item in dept.ParentLanvatiaDepartments)
                {
                    this.SaveChildDepartmentsApprove(item);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, naming the user. On Yes it removes the user's rows from three
        /// tables by LanvatiaUserID, then deletes the user itself, then raises Close. On No nothing
        /// changes and the control stays open.
        /// </summary>
        private void btnDeleteUser_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete " + objNakoUser.Firstname + " " + objNakoUser.Lastname + "?", "Confirm Deletion", MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                CAccess access = new CAccess();
                // Page access, department links and settings rows are removed before
                // objNakoUser.Delete() removes the user record.
                access.ExecuteDelete("Delete from tblLanvatiaUserPageAccess where LanvatiaUserID = " + objNakoUser.LanvatiaUserID.ToString());
                access.ExecuteDelete("Delete from tblLanvatiaUserLanvatiaDepartment Where LanvatiaUserID = " + objNakoUser.LanvatiaUserID.ToString());
                access.ExecuteDelete("Delete from tblSetting Where LanvatiaUserID = " + objNakoUser.LanvatiaUserID.ToString());
                objNakoUser.Delete();

                if (this.Close != null)
                    this.Close();
            }
        }

        /// <summary>
        /// Ticks every entry in the access department list. Only the on-screen ticks change;
        /// nothing is stored until Save.
        /// </summary>
        private void btnSelectAllDepartment_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.clbDepartmentList.Items.Count; i++)
            {
                this.clbDepartmentList.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unticks every entry in the access list, with the same effect as
        /// ClearAllDepartmentSelections.
        /// </summary>
        private void btnSelectNoneDepartment_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.clbDepartmentList.Items.Count; i++)
            {
                this.clbDepartmentList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Unticks every enabled CheckBox inside this control, including cbMasterAdmin when it is
        /// enabled. The department lists are CheckedListBox controls, not CheckBox controls, so
        /// they are untouched.
        /// </summary>
        private void btnAccessSelectNone_Click(object sender, EventArgs e)
        {
            this.ChangeChildrenSelection(this, false);
        }

        /// <summary>
        /// Ticks every enabled CheckBox inside this control, reaching the same boxes as Select
        /// None.
        /// </summary>
        private void btnAccessSelectAll_Click(object sender, EventArgs e)
        {
            this.ChangeChildrenSelection(this, true);
        }

        /// <summary>
        /// Walks the control tree depth-first from ctrlParent, setting Checked on each enabled
        /// CheckBox it meets. Children are visited whatever the parent is, so boxes inside group
        /// boxes and tab pages are reached. Control.Enabled reads false when any container is
        /// disabled, so boxes inside a disabled panel are skipped as well.
        /// </summary>
        private void ChangeChildrenSelection(Control ctrlParent, bool Status)
        {
            // A disabled box, such as master admin for a user who is not one, is left as it is.
            if (ctrlParent is CheckBox && ctrlParent.Enabled)
            {
                ((CheckBox)ctrlParent).Checked = Status;
            }

            foreach (Control Child in ctrlParent.Controls)
            {
                ChangeChildrenSelection(Child, Status);
            }
        }

        /// <summary>
        /// Ticks every entry in the approve department list.
        /// </summary>
        private void btnSelectAllApprove_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.cbDepartmentsApprove.Items.Count; i++)
            {
                this.cbDepartmentsApprove.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unticks every entry in the approve list, with the same effect as
        /// ClearAllDepartmentSelectionsApprove.
        /// </summary>
        private void btnSelectNoneApprove_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.cbDepartmentsApprove.Items.Count; i++)
            {
                this.cbDepartmentsApprove.SetItemChecked(i, false);
            }
        }

    }
}
