/*
 * A Windows Forms user control for browsing employees and editing one employee at a time. The left
 * pane builds a single SQL query from the department, status, text, row-limit and order controls
 * and fills lvEmployees. Picking a row stores that employee in cEmployee and reloads every tab
 * from it: details, custom fields, employment history, department history, leave and documents.
 * Each history tab works through a pair of fields: the record being edited (cEmpHist or cDepEmp)
 * and an add flag. Both are set by the list selection or the Add button and then read by Save, so
 * a row must be picked or Add pressed before Save. Portraits are resized locally and uploaded over
 * FTP on a background worker while a modal busy form waits, and several list choices are written
 * back per user through CSetting.SetValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAKOzLibrary.Properties;
using LanvatiaNetworkAdapter;

namespace IXLEVEX.edit_forms
{
    public partial class ucEmployeeManagement : UserControl
    {
        #region GlobalVariables

        /// <summary>
        /// Used only by SaveImage, to decrypt the four stored FTP settings.
        /// </summary>
        private readonly CEncrypt objEncrypt = new CEncrypt("ENCRYPTION_KEY_PLACEHOLDER");
        private CLanvatiaCustomFieldList lstFields = new CLanvatiaCustomFieldList();
        /// <summary>
        /// Reloaded in full on each EmployeeHistory call and then filtered in memory to the
        /// selected employee.
        /// </summary>
        private CLanvatiaEmployeeEmployementHistoryList lstEmpHist = new CLanvatiaEmployeeEmployementHistoryList();
        /// <summary>
        /// Reloaded in full on each DepartmentHistory call and filtered in memory to the selected
        /// employee, like lstEmpHist.
        /// </summary>
        private CLanvatiaDepartmentLanvatiaEmployeeList lstDepEmp = new CLanvatiaDepartmentLanvatiaEmployeeList();
        private CLanvatiaEmployeeCustomFieldList lstEmpCustField = new CLanvatiaEmployeeCustomFieldList();
        /// <summary>
        /// Set by LoadFields for each field it draws; it holds the selected employee's stored value
        /// for that field, or null.
        /// </summary>
        private CLanvatiaEmployeeCustomField cEmpCustField;
        /// <summary>
        /// The employee picked in lvEmployees. tcEmployeeEdit starts disabled and is enabled only
        /// in the selection handler, so the handlers on its tabs that dereference this field run
        /// after a pick.
        /// </summary>
        private CLanvatiaEmployee cEmployee;
        /// <summary>
        /// The employment period shown in the form: either the selected list row's record or a new
        /// unsaved object from btnAddEmpHistory_Click. btnSaveHistory_Click copies the form into
        /// it.
        /// </summary>
        private CLanvatiaEmployeeEmployementHistory cEmpHist;
        /// <summary>
        /// The department link shown in the form: either the selected row's record or a new object
        /// from btnDepHistAdd_Click. btnDephistSave_Click copies the form into it.
        /// </summary>
        private CLanvatiaDepartmentLanvatiaEmployee cDepEmp;
        /// <summary>
        /// Never assigned, so it holds default(DateTime), 1 January 0001. It is written as the end
        /// date of a period or link saved without an end date.
        /// </summary>
        private DateTime emptyDate;
        /// <summary>
        /// Created in the constructor and docked into the Documents tab. It is pointed at each
        /// newly selected employee.
        /// </summary>
        private MelroDex.usercontrols.ucDocumentManagement ucDocumentManagement1;
        /// <summary>
        /// True after Add and false after a list row is picked. Only when it is true does
        /// btnSaveHistory_Click run its open-period check.
        /// </summary>
        private bool IsEmployeeHistoryAdd;
        /// <summary>
        /// True after Add and false after a list row is picked. Only when it is true does
        /// btnDephistSave_Click run its open-link check.
        /// </summary>
        private bool IsDepartmentHistoryAdd;
        /// <summary>
        /// Stays true while the constructor restores cbTop and txtFind, whose events call
        /// LoadEmployees, so those calls skip the query. The Load handler clears it and then does
        /// the first real load.
        /// </summary>
        private bool isStart = true;
        /// <summary>
        /// Raised while PopulateDepartments adds items, so cbDepartmentMultiple_EditValueChanged
        /// ignores any change raised meanwhile.
        /// </summary>
        private bool isDepartmentLoading = false;
        private bool isDepartmentSelection = false;
        private edit_leave2 frmAddOrEditLeave;
        /// <summary>
        /// Leave row picked in dgvEmpLeave. It is found by taking the selected grid row's index
        /// into lstLeave.
        /// </summary>
        private CLeave cLeave;
        /// <summary>
        /// The leave rows currently bound to the grid. Grid row i is read as lstLeave[i], so this
        /// field is replaced every time the grid's DataSource is.
        /// </summary>
        private CLeaveList lstLeave;

        #endregion

        #region Constructor
        
        public ucEmployeeManagement()
        {
            InitializeComponent();
            // Restores the per-user portrait choice. bool.Parse throws unless the stored text is
            // true or false in any case. Setting Checked raises CheckedChanged, which writes the
            // same value back.
            if (!string.IsNullOrEmpty(CSetting.GetValue("LanvatiaEmployees_AutomaticallyDownloadPortraits", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                cbAutomaticallDownloadPortraits.Checked = bool.Parse(CSetting.GetValue("LanvatiaEmployees_AutomaticallyDownloadPortraits", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            // Restoring the saved text raises TextChanged, which starts tmrUpdateFilter. Its tick
            // saves the filter again and reloads the list.
            txtFind.Text = CSetting.EmployeeFilter;
            ucDocumentManagement1 = new MelroDex.usercontrols.ucDocumentManagement();
            // An empty selection stands for every department the user may access.
            // GetDepartmentWhere fills it in on first use.
            SelectedLanvatiaDepartmentList = new CLanvatiaDepartmentList(false);
            // Index 5 is tabPage5, Documents, the sixth page in the designer's AddRange order.
            tcEmployeeEdit.TabPages[5].Controls.Add(ucDocumentManagement1);
            ucDocumentManagement1.Dock = DockStyle.Fill;
            
            // Portraits are shown as BackgroundImage, so this stretch setting is what scales them
            // into the 130 by 165 box.
            pbPortrait.BackgroundImageLayout = ImageLayout.Stretch;

            PopulateDepartments();
            
            // Restoring cbTop raises cbTop_SelectedIndexChanged, which writes ShowTop back; its
            // LoadEmployees call does nothing while isStart is true. Without a stored value the
            // list shows 50 rows.
            if (!string.IsNullOrEmpty(CSetting.GetValue("ShowTop", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                cbTop.SelectedItem = CSetting.GetValue("ShowTop", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            else
                cbTop.SelectedItem = "50";


            // The designer hides the delete button; only the delete right shows it.
            if (Class.CustomEntities.g_Login.CurrentUser.Access_MyData_Employees_Delete)
                btnDeleteEmployee.Visible = true;

            // Without the edit right, each Add and Save button on the tabs is disabled.
            // LoadCustomFields later sets btnSaveField from the same right.
            if (!Class.CustomEntities.g_Login.CurrentUser.Access_MyData_Employees_Edit)
            {
                btnAddEmpHistory.Enabled = false;
                btnDepHistAdd.Enabled = false;
                btnDephistSave.Enabled = false;
                btnSaveField.Enabled = false;
                btnSaveHistory.Enabled = false;
                btnSaveEmployeeDetail.Enabled = false;
            }

            // The first query runs here, on Load, and not in the constructor.
            this.Load += new EventHandler(ucEmployeeManagement_Load);

            // The selected employee's deleted clockings (TorroRo_BioStarLogEntries.frmDeletedEntries).
            Button btnDeletedEntries = new Button();
            btnDeletedEntries.BackColor = Color.White;
            btnDeletedEntries.Location = new Point(3, 3);
            btnDeletedEntries.Name = "btnDeletedEntries";
            btnDeletedEntries.Size = new Size(120, 38);
            btnDeletedEntries.Text = "Deleted Entries";
            btnDeletedEntries.Click += new EventHandler(btnDeletedEntries_Click);
            // Placed at the left of the bottom panel, beside Save and Cancel. Its handler does
            // nothing until an employee is picked.
            panel3.Controls.Add(btnDeletedEntries);


            // Both document rights are needed. Missing either one leaves the documents panel
            // visible but disabled.
            if (!Class.CustomEntities.g_Login.CurrentUser.Access_Document_Section || !Class.CustomEntities.g_Login.CurrentUser.Access_Document_Employee)
            {
                ucDocumentManagement1.Enabled = false;
            }
            
        }
        #endregion

        #region Other methods

        /// <summary>
        /// The departments that limit the employee list. GetDepartmentWhere treats an empty list as
        /// every accessible department and stores that list here.
        /// </summary>
        public CLanvatiaDepartmentList SelectedLanvatiaDepartmentList { get; set; }

        /// <summary>
        /// Adds each accessible department to both the filter combo and the history combo, so both
        /// hold CLanvatiaDepartment objects. It appends without clearing, and DepartmentHistory
        /// calls it again only when the history combo is empty.
        /// </summary>
        private void PopulateDepartments()
        {
            isDepartmentLoading = true;
            CLanvatiaDepartmentList departments = Class.CustomEntities.g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
            foreach (CLanvatiaDepartment dep in departments)
            {
                cbDepartmentMultiple.Properties.Items.Add(dep);
                cbxDepartmentHist.Items.Add(dep);
            }

            // Resets the filter to empty, which means all accessible departments.
            SelectedLanvatiaDepartmentList = new CLanvatiaDepartmentList(false);
            isDepartmentLoading = false;
        }

        void ucEmployeeManagement_Load(object sender, EventArgs e)
        {
            // Must come before LoadEmployees, which does nothing while isStart is true.
            isStart = false;
            LoadEmployees();        
        }

        private void lstvEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection, for example after LoadEmployees clears the items, leaves the
            // tabs showing the previous employee.
            if (lvEmployees.SelectedItems.Count > 0)
            {
                tcEmployeeEdit.Visible = true;
                tcEmployeeEdit.Enabled = true;
                // LoadEmployees stores each employee in its item's Tag.
                cEmployee = lvEmployees.SelectedItems[0].Tag as CLanvatiaEmployee;
                EmployeeDetails(cEmployee);
                // Must come after cEmployee is assigned. Clearing a non-empty leave filter raises
                // txtEmpLeaveFilter_TextChanged, which loads leave for cEmployee.
                ClearData();
                LoadCustomFields();
                EmployeeHistory();
                DepartmentHistory();
                // This second call sees the controls the first one added. It therefore takes the
                // branch that enables btnSaveField and btnCancelField before rebuilding them. With
                // no non-fixed custom fields, both buttons stay disabled.
                LoadCustomFields();
                EmployeeLeave();
                ucDocumentManagement1.SetDocumentSettings(cEmployee);
            }

        }

        /// <summary>
        /// Builds one SELECT from four helpers. The WHERE clause always begins with the department
        /// exists-test, so the status and text parts, which begin with "and", can follow it.
        /// </summary>
        private void LoadEmployees()
        {
            if (!isStart)
            {
                lvEmployees.Items.Clear();
                string sTop = "";
                // No selection or "All" omits the row limit. Picking 50 gives "Select  Top 50 *".
                if (cbTop.SelectedItem != null && cbTop.SelectedItem.ToString() != @"All")
                {
                    sTop = " Top " + cbTop.SelectedItem;
                }
                string sSql = @"
Select " + sTop + @" * 
From tblLanvatiaEmployee
Where
" + GetDepartmentWhere() + @"
" + GetEmployeeStatusWhere() + @"
" + GetFilterWhere() + @"
Order By " + GetOrderBy() + @"
";
                CLanvatiaEmployeeList employees = new CLanvatiaEmployeeList(sSql);
                foreach (CLanvatiaEmployee emp in employees)
                {
                    ListViewItem item;
                    // The first column shows ClockSystemCode when the per-user "employeedisplay"
                    // setting is empty or "Clock System Code", and VIPEmployeeID otherwise.
                    // GetOrderBy applies the same test, so sorting by code follows the column that
                    // is shown.
                    if (CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "" || CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Clock System Code")
                    {
                        item = new ListViewItem(emp.ClockSystemCode);
                    }
                    else
                    {
                        item = new ListViewItem(emp.VIPEmployeeID);
                    }

                    item.SubItems.Add(emp.FirstnameAndSurname);
                    // Rows for employees not active at this moment are shaded, which matters in
                    // the All and Inactive views.
                    if (!emp.IsActiveAtDate(DateTime.Now))
                    {
                        item.BackColor = Color.MistyRose;
                    }
                    // The selection handler reads the employee back from this Tag.
                    item.Tag = emp;
                    lvEmployees.Items.Add(item);
                }
            }
        }

        private string GetOrderBy()
        {
            if (rbSortCode.Checked)
            {
                // With numerical ordering the code is left-padded with zeros to 12 characters. "7"
                // becomes "000000000007" and sorts before "000000000012"; unpadded, "12" would
                // sort before "7". Codes longer than 12 characters keep only their last 12.
                string sOrderNumerical = "";
                if (CSetting.VIPEmployeeID_OrderIsNumerical)
                    sOrderNumerical = @" RIGHT('000000000000' + CONVERT(VARCHAR,VIPEmployeeID), 12)";
                else
                    sOrderNumerical = @" VIPEmployeeID";

                if (CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "" || CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Clock System Code")
                {
                    if (CSetting.ClockSystemCode_OrderIsNumerical)
                        sOrderNumerical = @" RIGHT('000000000000' + CONVERT(VARCHAR, ClockSystemCode), 12)";
                    else
                        sOrderNumerical = @" ClockSystemCode ";
                }

                return sOrderNumerical;
            }
            else
                return @"FirstnameAndSurname";
        }

        private string GetDepartmentWhere()
        {
            string str = "";

            // An empty selection is replaced by every department the user may access. From then on
            // the property stays filled unless the user has no such departments.
            if (SelectedLanvatiaDepartmentList.Count() == 0)
                SelectedLanvatiaDepartmentList = Class.CustomEntities.g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;

            foreach (CLanvatiaDepartment d in SelectedLanvatiaDepartmentList)
            {
                if (str != "")
                    str += " or ";

                // Each selected department adds its own ID plus those from DepartmentChildWhere.
                // Department 3 whose ParentLanvatiaDepartments holds 7 gives "LanvatiaDepartmentID
                // = 3 or LanvatiaDepartmentID = 7".
                str += @" LanvatiaDepartmentID = " + d.LanvatiaDepartmentID;

                str += DepartmentChildWhere(d);
            }

            // The else branch runs only when the user has no accessible departments. It then lists
            // anyone linked to a department with a positive ID.
            if (SelectedLanvatiaDepartmentList.Count() > 0)
            {
                return @"
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
        And (" + str + @")
    )
";
            }
            else
            {
                return @"
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
        And LanvatiaDepartmentID > 0
    )";
            }
        }

        /// <summary>
        /// Active means some employment period started by now and is either not terminated or ends
        /// at or after now. Inactive is the negation of that test. The time is appended as Hour and
        /// Minute without padding, so 9:05 becomes "9:5".
        /// </summary>
        private string GetEmployeeStatusWhere()
        {
            if (rbAllEmployees.Checked)
                return "";

            if (rbActiveEmployees.Checked)
            {
                return @"
and
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_FromEmployed <= '" + Class.Global.g_GlobalData.CorrectDateTime(DateTime.Now) + @" " + DateTime.Now.Hour + @":" + DateTime.Now.Minute + @"' 
        and 
        (IsTerminated is null or IsTerminated = 0 or Date_ToEmployed >= '" + Class.Global.g_GlobalData.CorrectDateTime(DateTime.Now) + @" " + DateTime.Now.Hour + @":" + DateTime.Now.Minute + @"')
    ) 
";
            }

            if (rbInactiveEmployees.Checked)
            {
                return @"
and
	not exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_FromEmployed <= '" + Class.Global.g_GlobalData.CorrectDateTime(DateTime.Now) + @" " + DateTime.Now.Hour + @":" + DateTime.Now.Minute + @"' 
        and 
        (IsTerminated is null or IsTerminated = 0 or  Date_ToEmployed >= '" + Class.Global.g_GlobalData.CorrectDateTime(DateTime.Now) + @" " + DateTime.Now.Hour + @":" + DateTime.Now.Minute + @"')
    ) 
";
            }

            // Reached only when none of the three radio buttons is checked. No status filter is
            // applied then.
            return "";
        }

        private string GetFilterWhere()
        {
            // Doubling single quotes keeps the text inside the SQL string literal: O'Neil becomes
            // O''Neil. "%" and "_" in the box still act as LIKE wildcards.
            string filter = txtFind.Text.Replace("'", "''");
            // An empty box yields like '%%' on all eight columns. That matches any row where at
            // least one of those columns is not null.
            return @"
and
(
EmployeeCode like '%" + filter + @"%' or
IDNumber like '%" + filter + @"%' or
Firstname like '%" + filter + @"%' or
Lastname like '%" + filter + @"%' or
FirstnameAndSurname like '%" + filter + @"%' or
KnownAsName like '%" + filter + @"%' or
ClockSystemCode like '%" + filter + @"%' or 
VIPEmployeeID like '%" + filter + @"%'
)
";
        }

        /// <summary>
        /// Recursive. It ends only when a department's ParentLanvatiaDepartments is empty, and each
        /// level adds an "or LanvatiaDepartmentID = n" term.
        /// </summary>
        private string DepartmentChildWhere(CLanvatiaDepartment dept)
        {
            string str = "";

            foreach (CLanvatiaDepartment d in dept.ParentLanvatiaDepartments)
            {
                str += @" or LanvatiaDepartmentID = " + d.LanvatiaDepartmentID;

                str += DepartmentChildWhere(d);
            }

            return str;
        }

        /// <summary>
        /// Restarting the timer on each keystroke means the query runs only after a 250 ms pause in
        /// typing.
        /// </summary>
        private void txtDetails_TextChanged(object sender, EventArgs e)
        {
            tmrUpdateFilter.Stop();
            tmrUpdateFilter.Start();
        }

        private void tmrUpdateFilter_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each burst of typing cause a single reload.
            tmrUpdateFilter.Stop();
            CSetting.EmployeeFilter = txtFind.Text;
            LoadEmployees();
        }

        /// <summary>
        /// Keeps a key only if its character parses as an int, which means a single digit.
        /// Backspace, "+", "-" and spaces are refused, while pasted text never passes through
        /// KeyPress. The cellphone, telephone and fax handlers below apply the same test.
        /// </summary>
        private void txtIdNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iVal = 0;
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out iVal); ;
        }

        private void txtCellphone_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iVal = 0;
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out iVal); ;
        }

        private void txtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iVal = 0;
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out iVal); ;
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iVal = 0;
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out iVal); ;
        }

        private void btnSaveEmployeeDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // VIP company and employee IDs are stored twice: as custom field values with IDs
                // 15 and 16, and as properties on the employee. Each value is updated if the
                // employee already has one, or else created.
                CLanvatiaEmployeeCustomField VIPCompanyField =
                    cEmployee.LanvatiaEmployeeCustomFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == 15);
                CLanvatiaEmployeeCustomField VIPEmployeeField=
                    cEmployee.LanvatiaEmployeeCustomFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == 16);

                if (VIPCompanyField != null)
                {
                    VIPCompanyField.Value = txtVIPCompany.Text;
                    VIPCompanyField.Save();
                }
                else
                {
                    VIPCompanyField = new CLanvatiaEmployeeCustomField(cEmployee.LanvatiaEmployeeID, 15);
                    VIPCompanyField.Value = txtVIPCompany.Text;
                    VIPCompanyField.Save();
                }

                if (VIPEmployeeField != null)
                {
                    VIPEmployeeField.Value = txtVIPEmployee.Text;
                    VIPEmployeeField.Save();
                }
                else
                {
                    VIPEmployeeField = new CLanvatiaEmployeeCustomField(cEmployee.LanvatiaEmployeeID, 16);
                    VIPEmployeeField.Value = txtVIPEmployee.Text;
                    VIPEmployeeField.Save();
                }

                cEmployee.VIPCompanyID = txtVIPCompany.Text;
                cEmployee.VIPEmployeeID = txtVIPEmployee.Text;
                cEmployee.Title = txtTitle.Text;
                // An empty combined-name box falls back to first name, a space and last name, so
                // "Ann" and "Lee" give "Ann Lee".
                cEmployee.FirstnameAndSurname = txtFirstnameSurname.Text == "" ? txtFirstname.Text + " " + txtLastname.Text : txtFirstnameSurname.Text;
                cEmployee.Firstname = txtFirstname.Text;
                cEmployee.Lastname = txtLastname.Text;
                cEmployee.KnownAsName = txtKnownName.Text;
                cEmployee.EmployeeCode = txtEmployeeCode.Text;
                cEmployee.IDNumber = txtIdNumber.Text;
                cEmployee.JobGrade = txtJobGrade.Text;
                cEmployee.JobTitle = txtJobTitle.Text;
                cEmployee.TelNumber = txtTelephone.Text;
                cEmployee.CellNumber = txtCellphone.Text;
                cEmployee.FaxNumber = txtFax.Text;
                cEmployee.Email = txtEmail.Text;

                // A birth date is written only when the picker's date is not 1 January 1900. The
                // ToShortDateString round trip drops the time part.
                if (DateTime.Parse(dtBirthdate.Value.ToShortDateString()).Date != new DateTime(1900, 1, 1).Date)
                {
                    cEmployee.Date_BirthDate = DateTime.Parse(dtBirthdate.Value.ToShortDateString());
                }

                cEmployee.ClockSystemCode = txtClockSystemCode.Text;
                cEmployee.Save();
                // Rebuilding the list clears its selection. The selection handler ignores an empty
                // selection, so the tabs keep cEmployee.
                LoadEmployees();
                EmployeeDetails(cEmployee);
                Class.Global.g_GlobalData.ShowMessageBox("Save Completed", "Changes to " + cEmployee.FirstnameAndSurname + " was saved successfully!");
            }
            catch (Exception ex)
            {
                // Custom field values saved before the failure stay saved.
                Class.Global.g_GlobalData.ShowMessageBox("Save Failed", "Error ocurred while attempting to save the changes to " + cEmployee.FirstnameAndSurname + "! \n" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Refills the boxes from cEmployee's properties, which drops unsaved typing. The tabs
            // then stay disabled until another row is picked.
            EmployeeDetails(cEmployee);
            tcEmployeeEdit.Enabled = false;
        }

        private void EmployeeDetails(CLanvatiaEmployee emp)
        {
            #region Employee Portrait

            txtVIPCompany.Text = emp.VIPCompanyID;
            txtVIPEmployee.Text = emp.VIPEmployeeID;
            #endregion

            #region Personal Details
            txtTitle.Text = emp.Title;
            txtFirstname.Text = emp.Firstname;
            txtLastname.Text = emp.Lastname;
            txtFirstnameSurname.Text = emp.FirstnameAndSurname;
            txtKnownName.Text = emp.KnownAsName;
            txtEmployeeCode.Text = emp.EmployeeCode;
            txtIdNumber.Text = emp.IDNumber;
            txtJobGrade.Text = emp.JobGrade;
            txtJobTitle.Text = emp.JobTitle;
            txtTelephone.Text = emp.TelNumber;
            txtCellphone.Text = emp.CellNumber;
            txtFax.Text = emp.FaxNumber;
            txtEmail.Text = emp.Email;
            // 1 January 1900 marks a missing birth date. In that case the picker keeps whatever it
            // showed before.
            if (emp.Date_BirthDate.Date != new DateTime(1900, 1, 1).Date)
            {
                dtBirthdate.Value = emp.Date_BirthDate;
            }
            txtClockSystemCode.Text = emp.ClockSystemCode;

            #endregion

            if (emp.EmployeeImage != "")
            {
                // The thumbnail is looked up by its stored file name in the Images folder under
                // the startup path, where SaveImage writes it.
                if (File.Exists(Application.StartupPath + "\\Images\\" + emp.EmployeeImageThumbnail))
                {
                    pbPortrait.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + emp.EmployeeImageThumbnail);
                }
                else
                {
                    // The download runs only when the setting reads TRUE in any case. Otherwise a
                    // missing file leaves the picture box as it was.
                    if (!string.IsNullOrEmpty(CSetting.GetValue("LanvatiaEmployees_AutomaticallyDownloadPortraits", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) && CSetting.GetValue("LanvatiaEmployees_AutomaticallyDownloadPortraits", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID).ToUpper()=="TRUE")
                    {
                        pbPortrait.BackgroundImage = Resources.downloading;

                        emp.DownloadPortraits();
                        // When the download finishes, the thumbnail is loaded again from disk. A
                        // failure to load it shows no_portrait.
                        emp.PortraitsDownloaded += () =>
                        {
                            try
                            {

                                pbPortrait.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + emp.EmployeeImageThumbnail);
                            }
                            catch { pbPortrait.BackgroundImage = Resources.no_portrait; }
                        };
                    }
                }
            }
            else
            {
                pbPortrait.BackgroundImage = Resources.no_portrait;
            }
        }

        private void lsvEmpHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvEmpHistory.SelectedItems.Count != 0)
            {
                btnDelete.Enabled = true;
                // Picking a row switches the form to edit mode for that record.
                IsEmployeeHistoryAdd = false;
                gbEmploymentHistory.Enabled = true;
                cEmpHist = lsvEmpHistory.SelectedItems[0].Tag as CLanvatiaEmployeeEmployementHistory;
                dtEmployeeFrom.Value = cEmpHist.Date_FromEmployed;
                // An end year of 1900 marks an open period, so the picker shows today instead.
                if (cEmpHist.Date_ToEmployed.Year == 1900)
                {
                    dtEmployeeTo.Value = DateTime.Now;
                }
                else
                {
                    dtEmployeeTo.Value = cEmpHist.Date_ToEmployed;
                }
                // Setting the box raises chbEmpEndDate_CheckedChanged, which enables or disables
                // the end date and the reason.
                chbEmpEndDate.Checked = cEmpHist.IsTerminated;
                txtCancellationReason.Text = cEmpHist.CancelReason;
            }
            else
            {
                // Also runs when a row is deselected, for example when EmployeeHistory clears the
                // list. The fields are reset, but gbEmploymentHistory keeps its enabled state.
                btnDelete.Enabled = false;
                dtEmployeeFrom.Value = DateTime.Now;
                dtEmployeeTo.Value = DateTime.Now;
                txtCancellationReason.Text = "";
                dtEmployeeTo.Enabled = false;
                chbEmpEndDate.Checked = false;
            }
        }

        private void EmployeeHistory()
        {
            if (cEmployee != null)
            {
                lsvEmpHistory.Items.Clear();
                String[] str = new String[2];
                lstEmpHist.Reload();
                // Newest start first. Whether the To column shows a date or "N/A" depends on
                // IsTerminated, not on the stored date.
                IEnumerable<CLanvatiaEmployeeEmployementHistory> EmpHistory = lstEmpHist.Where(x => x.LanvatiaEmployeeID.Equals(cEmployee.LanvatiaEmployeeID)).OrderByDescending(x => x.Date_FromEmployed);
                foreach (CLanvatiaEmployeeEmployementHistory eh in EmpHistory)
                {
                    str[0] = eh.Date_FromEmployed.ToShortDateString();
                    if (!eh.IsTerminated)
                    {
                        str[1] = "N/A";
                    }
                    else
                    {
                        str[1] = eh.Date_ToEmployed.ToShortDateString();
                    }
                    // Reusing str is fine because this constructor copies each string into its own
                    // subitem.
                    ListViewItem li = new ListViewItem(str);
                    li.Tag = eh;
                    lsvEmpHistory.Items.Add(li);
                }
            }
            else
            {
                // Reached only when no employee has been picked.
                MessageBox.Show("Select an Employee");
            }
        }

        private void btnSaveHistory_Click(object sender, EventArgs e)
        {

            if (IsEmployeeHistoryAdd)
            {
                // Only a new row is checked. It is rejected if an open-ended period started on or
                // before the new start date. The employee's periods are read again, as saved.
                cEmployee.LanvatiaEmployeeEmployementHistories = null;
                CLanvatiaEmployeeEmployementHistory hist = cEmployee.LanvatiaEmployeeEmployementHistories.FirstOrDefault(x => x.Date_FromEmployed <= dtEmployeeFrom.Value && x.Date_ToEmployed.Year == 1900);
                if (hist != null)
                {
                    MessageBox.Show(cEmployee.FirstnameAndSurname + " is employed at the start date you specified. Please end the employment history for that specific date first.");
                    return;
                }
            }
            // Edit and Add both reach this point. Without the terminated box, the end date becomes
            // emptyDate.
            cEmpHist.Date_FromEmployed = dtEmployeeFrom.Value;
            if (chbEmpEndDate.Checked)
            {
                cEmpHist.Date_ToEmployed = dtEmployeeTo.Value;
            }
            else
            {
                cEmpHist.Date_ToEmployed = emptyDate;
            }
            cEmpHist.IsTerminated = chbEmpEndDate.Checked;
            cEmpHist.CancelReason = txtCancellationReason.Text;
            cEmpHist.Save();
            // Shown after every save, whether or not the department links are changed next.
            Class.Global.g_GlobalData.ShowMessageBox("Department History", "Remember to update your department history accordingly!");

            // Ending employment also ends every department link still running past its end. A link from 1
            // January left open is closed on a 31 March employment end.
            if (cEmpHist.IsTerminated && cEmpHist.LanvatiaEmployee.ActiveDepartmentAtDate(cEmpHist.Date_ToEmployed) != null)
            {
                // Picks links that started on or before the end date and are either open or end
                // after it. A link that already ends on or before that date is left as it is.
                foreach (CLanvatiaDepartmentLanvatiaEmployee dept in cEmpHist.LanvatiaEmployee.LanvatiaDepartmentLanvatiaEmployees.Where(x => x.Date_From.Date <= cEmpHist.Date_ToEmployed.Date && (!x.IsTerminated || x.Date_To.Date > cEmpHist.Date_ToEmployed.Date)))
                {
                    dept.Date_To = cEmpHist.Date_ToEmployed;
                    dept.IsTerminated = true;
                    dept.Save();
                }
                // Refreshes the department tab so that the closed links show their new end date.
                DepartmentHistory();
            }
            EmployeeHistory();
            ClearData();
        }

        private void btnCancelHistory_Click(object sender, EventArgs e)
        {
            // cEmpHist keeps its object, and the form's edits were never copied into it.
            dtEmployeeTo.Enabled = false;
            EmployeeHistory();
            ClearData();
        }

        private void ClearData()
        {
            // Besides the employment form, this also clears the leave filter. If the filter had
            // text, that reloads the leave grid for cEmployee.
            gbEmploymentHistory.Enabled = false;
            chbEmpEndDate.Checked = false;
            dtEmployeeFrom.Value = DateTime.Now;
            dtEmployeeTo.Value = DateTime.Now;
            txtEmpLeaveFilter.Clear();
            txtCancellationReason.Text = "";
        }

        private void btnAddEmpHistory_Click(object sender, EventArgs e)
        {
            IsEmployeeHistoryAdd = true;
            // ClearData disables the group box, so it is enabled again after the reset.
            ClearData();
            gbEmploymentHistory.Enabled = true;
            // The new record stays unsaved until Save is pressed. Setting the employee ID here
            // links it to the picked employee.
            cEmpHist = new CLanvatiaEmployeeEmployementHistory();
            cEmpHist.LanvatiaEmployeeID = cEmployee.LanvatiaEmployeeID;
            gbEmploymentHistory.Enabled = true;
        }

        private void chbEmpEndDate_CheckedChanged(object sender, EventArgs e)
        {
            // End date and reason can be edited only while the terminated box is checked.
            dtEmployeeTo.Enabled = chbEmpEndDate.Checked;
            txtCancellationReason.Enabled = chbEmpEndDate.Checked;
        }
        
        private void DepartmentHistory()
        {
            if (cEmployee != null)
            {
                lsvDeptHist.Items.Clear();
                string[] str = new string[3];
                lstDepEmp.Reload();
                IEnumerable<CLanvatiaDepartmentLanvatiaEmployee> DepHist = lstDepEmp.Where(x => x.LanvatiaEmployeeID.Equals(cEmployee.LanvatiaEmployeeID)).OrderByDescending(x => x.Date_From);
                foreach (CLanvatiaDepartmentLanvatiaEmployee dh in DepHist)
                {
                    // Reads the linked department's display name, so each link needs a
                    // LanvatiaDepartment.
                    str[0] = dh.LanvatiaDepartment.DisplayName;
                    str[1] = dh.Date_From.ToShortDateString();
                    // The To column shows a date only for terminated links and "N/A" otherwise.
                    if (dh.IsTerminated)
                    {
                        str[2] = dh.Date_To.ToShortDateString();
                    }
                    else
                    {
                        str[2] = "N/A";
                    }
                    ListViewItem li = new ListViewItem(str);
                    li.Tag = dh;
                    lsvDeptHist.Items.Add(li);
                }
            }
            else
            {
                MessageBox.Show("Select an Employee");
            }
            // Refills the department combos when they are empty. PopulateDepartments also resets
            // SelectedLanvatiaDepartmentList.
            if (cbxDepartmentHist.Items.Count == 0)
            {
                PopulateDepartments();
            }
        }
        private void btnDephistSave_Click(object sender, EventArgs e)
        {
            if (IsDepartmentHistoryAdd)
            {
                // For a new link, this rejects it when the employee has a link that started on or
                // before the new start and whose end year is 1900. The check uses cEmployee's
                // collection as it stands.
                CLanvatiaDepartmentLanvatiaEmployee dept = cEmployee.LanvatiaDepartmentLanvatiaEmployees.FirstOrDefault(x => x.Date_From <= dtDepFrom.Value && x.Date_To.Year == 1900);
                if (dept != null)
                {
                    MessageBox.Show(cEmployee.FirstnameAndSurname + " is employed at the start date you specified. Please end the employment history for that specific date first.");
                    return;
                }
            }
            // A department must be selected, because a null SelectedItem would throw. The items
            // are the CLanvatiaDepartment objects that PopulateDepartments added.
            cDepEmp.LanvatiaDepartmentID = ((CLanvatiaDepartment)cbxDepartmentHist.SelectedItem).LanvatiaDepartmentID;
            cDepEmp.Date_From = dtDepFrom.Value;
            if (chbAddEndDate.Checked)
            {
                cDepEmp.Date_To = dtDepTo.Value;
            }
            else
            {
                cDepEmp.Date_To = emptyDate;
            }
            cDepEmp.IsTerminated = chbAddEndDate.Checked;
            cDepEmp.Save();

            // If the employee is not employed on the link's start date, an employment period
            // starting then is created. That period is closed on the link's end date when the link
            // is terminated, and left open otherwise.
            if (!cDepEmp.LanvatiaEmployee.IsActiveAtDate(cDepEmp.Date_From))
            {
                CLanvatiaEmployeeEmployementHistory hist = new CLanvatiaEmployeeEmployementHistory();
                hist.Date_FromEmployed = cDepEmp.Date_From;
                hist.LanvatiaEmployeeID = cDepEmp.LanvatiaEmployeeID;
                if (cDepEmp.IsTerminated)
                {
                    hist.IsTerminated = true;
                    hist.Date_ToEmployed = cDepEmp.Date_To;
                    hist.CancelReason = "Department employment cancelled.";
                }
                hist.Save();
            }

            DepartmentHistory();
            // Also disables the form until the next Add or row pick.
            ClearDepartmentHistoryDetails();
        }

        private void btnDepHistCancel_Click(object sender, EventArgs e)
        {
            ClearDepartmentHistoryDetails();
            DepartmentHistory();
            // dtDepTo is disabled explicitly, as with Cancel on the employment tab.
            dtDepTo.Enabled = false;
        }

        private void btnDepHistAdd_Click(object sender, EventArgs e)
        {
            // Clearing first resets the form. The group box is then enabled again for the new,
            // unsaved link.
            ClearDepartmentHistoryDetails();
            IsDepartmentHistoryAdd = true;                
                gbDepartmentHistory.Enabled = true;
                cDepEmp = new CLanvatiaDepartmentLanvatiaEmployee();
                // The employee ID ties the new link to the picked employee when it is saved.
                cDepEmp.LanvatiaEmployeeID = cEmployee.LanvatiaEmployeeID;
        }

        private void ClearDepartmentHistoryDetails()
        {
            gbDepartmentHistory.Enabled = false;
            dtDepFrom.Value = DateTime.Now;
            dtDepTo.Value = DateTime.Now;
            chbAddEndDate.Checked = false;
            // Needs at least one item in cbxDepartmentHist, because index 0 on an empty combo
            // throws. Unchecking chbAddEndDate above also disables dtDepTo through its handler.
            cbxDepartmentHist.SelectedIndex = 0;
        }

        private void lsvDeptHist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvDeptHist.SelectedItems.Count != 0)
            {
                // Picking a row switches the form to edit mode for that link.
                IsDepartmentHistoryAdd = false;                    
                    gbDepartmentHistory.Enabled = true;
                cDepEmp = lsvDeptHist.SelectedItems[0].Tag as CLanvatiaDepartmentLanvatiaEmployee;
                cbxDepartmentHist.SelectedItem = cDepEmp.LanvatiaDepartment;
                dtDepFrom.Value = cDepEmp.Date_From;
                // Raises chbAddEndDate_CheckedChanged, which enables dtDepTo only for terminated
                // links.
                chbAddEndDate.Checked = cDepEmp.IsTerminated;
                if (cDepEmp.IsTerminated)
                {
                    dtDepTo.Value = cDepEmp.Date_To;
                }
                else
                {
                    dtDepTo.Value = DateTime.Now;
                }
            }
            else
            {
                // Runs when the list is deselected, including when DepartmentHistory clears it.
                dtDepFrom.Value = DateTime.Now;
                dtDepTo.Value = DateTime.Now;
                dtDepTo.Enabled = false;
                chbAddEndDate.Checked = false;
            }
        }

        private void chbAddEndDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAddEndDate.Checked)
            {
                dtDepTo.Enabled = true;
            }
            else
            {
                dtDepTo.Enabled = false;
            }
        }

        //Leave
        private void EmployeeLeave()
        {
                // Clearing a non-empty filter raises txtEmpLeaveFilter_TextChanged, which calls
                // this method once more. The nested call finds the box empty, so the chain stops
                // there.
                txtEmpLeaveFilter.Clear();
                lstLeave = new CLeaveList(false);
                lstLeave.AddFilter(CLeave.Fields.LanvatiaEmployeeID, FieldComparer.Equals, cEmployee.LanvatiaEmployeeID);
                lstLeave.Reload();
                dgvEmpLeave.ClearSelection();
                // The grid is unbound before Rows.Clear, because DataGridView refuses to clear the
                // rows of a data-bound grid.
                dgvEmpLeave.DataSource = null;
                dgvEmpLeave.Rows.Clear();
                dgvEmpLeave.DataSource = lstLeave;
                
                // After each rebind, columns at display positions 0, 1, 2 and 19 are hidden.
                // FilterEmployeeLeave repeats this rule.
                for (int i = 0; i < dgvEmpLeave.ColumnCount; i++)
                {
                    if (dgvEmpLeave.Columns[i].DisplayIndex == 0 || dgvEmpLeave.Columns[i].DisplayIndex == 1 || dgvEmpLeave.Columns[i].DisplayIndex == 2 ||dgvEmpLeave.Columns[i].DisplayIndex == 19)
                    {
                        dgvEmpLeave.Columns[i].Visible = false;
                    }
                }
        }

        /// <summary>
        /// Reloads the employee's leave and keeps rows where any listed field, as upper-case text,
        /// contains the upper-cased filter. A filter of "sick" matches a reason "Sick leave". The
        /// employee ID is compared as typed.
        /// </summary>
        private void FilterEmployeeLeave(string sFilter)
        {
            dgvEmpLeave.ClearSelection();
            dgvEmpLeave.DataSource = null;
            dgvEmpLeave.Rows.Clear();
            lstLeave = new CLeaveList(false);
            lstLeave.AddFilter(CLeave.Fields.LanvatiaEmployeeID, FieldComparer.Equals, cEmployee.LanvatiaEmployeeID);
            lstLeave.Reload();

            CLeaveList Leave = new CLeaveList(false);
            foreach (CLeave cl in from x in lstLeave
                                  where                                  
                                                                 x.Comments.ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.DaysTaken.ToString().ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.DoctorName.ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.DoctorPracticeNr.ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.HoursTaken.ToString().ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.LeaveLineNr.ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.LeaveReason.ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.LeaveRefNr.ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.LeaveTakenFrom.ToString().ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.LeaveTakenTo.ToString().ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.LeaveType.ToString().ToUpper().Contains(sFilter.ToUpper()) ||
                                  x.LanvatiaEmployeeID.ToString().Contains(sFilter)
                                  select x)
            {
                Leave.Add(cl);
            }
            dgvEmpLeave.DataSource = Leave;
            // The filtered list becomes lstLeave, so grid row i still maps to lstLeave[i].
            lstLeave = Leave;

            for (int i = 0; i < dgvEmpLeave.ColumnCount; i++)
            {
                if (dgvEmpLeave.Columns[i].DisplayIndex == 0 || dgvEmpLeave.Columns[i].DisplayIndex == 1 || dgvEmpLeave.Columns[i].DisplayIndex == 2 || dgvEmpLeave.Columns[i].DisplayIndex == 19)
                {
                    dgvEmpLeave.Columns[i].Visible = false;
                }
            }
        }
        
        private void btnEmpLeaveAdd_Click(object sender, EventArgs e)
        {
            cLeave = null;
            // Opens the leave editor modally for the picked employee. Leave is reloaded after the
            // dialog closes.
            frmAddOrEditLeave = new edit_leave2(cEmployee);
            frmAddOrEditLeave.ShowDialog();
            EmployeeLeave();
        }

        private void btnEmpLeaveEdit_Click(object sender, EventArgs e)
        {
            // The grid has MultiSelect off, so a user selection never has more than one row.
            if (dgvEmpLeave.SelectedRows.Count > 1)
            {
                MessageBox.Show("Please select only one record to edit.", "Unable to edit multiple recods");
            }
            else
            {
                // Takes the first selected row's index into lstLeave. With no row selected, cLeave
                // keeps its previous value.
                for (int i = 0; i < dgvEmpLeave.Rows.Count; i++)
                {
                    if (dgvEmpLeave.Rows[i].Selected)
                    {
                        cLeave = lstLeave[i];
                        break;
                    }
                }
                frmAddOrEditLeave = new edit_leave2(cLeave, true);
                frmAddOrEditLeave.ShowDialog();
                EmployeeLeave();
            }
        }
        
        private void btnEmpLeaveDelete_Click(object sender, EventArgs e)
        {
            // The record is found by its grid row index, then deleted, and the grid is reloaded.
            if (MessageBox.Show("Are you sure you want to delete this Leave record?",
                      "Confirmation required", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < dgvEmpLeave.Rows.Count; i++)
                {
                    if (dgvEmpLeave.Rows[i].Selected)
                    {
                        cLeave = lstLeave[i];
                        break;
                    }
                }
                cLeave.Delete();
                MessageBox.Show("The leave reocrd has been removed from the database.", "Delete Succeeded");
                EmployeeLeave();
            }
        }

        private void txtEmpLeaveFilter_TextChanged(object sender, EventArgs e)
        {
            string sFilter = (sender as TextBox).Text;
            // Any text filters the grid. An empty box reloads the full leave list.
            if (sFilter != string.Empty)
            {
                FilterEmployeeLeave(sFilter);
            }
            else
            {
                EmployeeLeave();
            }
        }

        private void dgvEmpLeave_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps cLeave pointing at the selected row through the same index mapping used by
            // edit and delete.
            if (dgvEmpLeave.SelectedRows.Count > 0)
            {
                for (int i = 0; i < dgvEmpLeave.Rows.Count; i++)
                {
                    if (dgvEmpLeave.Rows[i].Selected)
                    {
                        cLeave = lstLeave[i];
                        break;
                    }
                }
            }
        }

        private void LoadCustomFields()
        {

            // Both lists are rebuilt on every call: all custom field definitions, and this
            // employee's stored values.
            lstCustomField = new CLanvatiaCustomFieldList();
            LanvatiaEmployeeFieldList = new CLanvatiaEmployeeCustomFieldList(CLanvatiaEmployeeCustomFieldList.FilterBy.LanvatiaEmployee, cEmployee.LanvatiaEmployeeID);

            // Buttons are enabled only when the table already holds fields from an earlier call,
            // and the table is emptied before it is refilled.
            if (tlpCustomDetails.Controls.Count > 0)
            {
                btnSaveField.Enabled = Class.CustomEntities.g_Login.CurrentUser.Access_MyData_Employees_Edit;
                btnCancelField.Enabled = true;
                tlpCustomDetails.Controls.Clear();
            }
            else 
            {
                btnSaveField.Enabled = false;
                btnCancelField.Enabled = false;
            }
            
            foreach(CLanvatiaCustomField field in lstCustomField)
            {
                // Fixed fields are not drawn in this table.
                if (!field.IsFixed)
                {
                    LoadFields(field);
                }
            }
            
        }


        /// <summary>
        /// Shared by LoadCustomFields and LoadFields. LoadCustomFields fills both before it calls
        /// LoadFields.
        /// </summary>
        CLanvatiaCustomFieldList lstCustomField;
        CLanvatiaEmployeeCustomFieldList LanvatiaEmployeeFieldList;

        /// <summary>
        /// Adds a label and a text box to the two-column table. Controls fill row by row, so each
        /// field gets its own row with the label on the left. The box's Tag carries the field
        /// definition, which btnSaveField_Click reads.
        /// </summary>
        private void LoadFields(CLanvatiaCustomField field)
        {
            cEmpCustField = LanvatiaEmployeeFieldList.FirstOrDefault(x => x.LanvatiaCustomFieldID == field.LanvatiaCustomFieldID);

                TextBox txt = new TextBox();
                txt.Size = new Size(200, 21);
                txt.Tag = field;
                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                lbl.Text = field.Name;
                lbl.Tag = field;

                // The box stays empty when the employee has no stored value for this field.
                if (cEmpCustField != null)
                {
                    txt.Text = cEmpCustField.Value;
                }

                tlpCustomDetails.Controls.Add(lbl);
                tlpCustomDetails.Controls.Add(txt);
           
        }

        private void btnSaveField_Click(object sender, EventArgs e)
        {
            // Labels are skipped. Each text box, including an empty one, is saved as a
            // CLanvatiaEmployeeCustomField for this employee and its field ID.
            foreach (Control c in tlpCustomDetails.Controls)
            {
                if (c is TextBox)
                {
                    TextBox txt = c as TextBox;
                    CLanvatiaEmployeeCustomField field = new CLanvatiaEmployeeCustomField(cEmployee.LanvatiaEmployeeID, (txt.Tag as CLanvatiaCustomField).LanvatiaCustomFieldID);
                    field.Value = txt.Text;
                    field.Save();
                }
            }
            MessageBox.Show("Settings saved successfully.");
            // Rebuilds the table from the stored values.
            LoadCustomFields();    
        }

        private void btnCancelField_Click(object sender, EventArgs e)
        {
            LoadCustomFields();
        }

        private void txtFirstname_TextChanged(object sender, EventArgs e)
        {
            UpdateFirstnameLastname();
        }

        private void txtLastname_TextChanged(object sender, EventArgs e)
        {
            UpdateFirstnameLastname();
        }

        /// <summary>
        /// Overwrites the combined name whenever first or last name changes and at least one is
        /// non-empty, so "Ann" and "" give "Ann ". EmployeeDetails sets the combined box after
        /// first and last name, so a loaded employee's stored value is the one that stays shown.
        /// </summary>
        public void UpdateFirstnameLastname()
        {
            if (txtFirstname.Text != "" || txtLastname.Text != "")
            {
                txtFirstnameSurname.Text = txtFirstname.Text + " " + txtLastname.Text;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lsvEmpHistory.SelectedItems.Count > 0)
            {
                cEmpHist.Delete();
                // Removing the record from cEmployee's collection keeps the later checks on that
                // collection in step with the deletion.
                cEmployee.LanvatiaEmployeeEmployementHistories.Remove(cEmpHist);
                EmployeeHistory();
            }
        }

        private void btnDeleteDepartmentHistory_Click(object sender, EventArgs e)
        {
            if (lsvDeptHist.SelectedItems.Count > 0)
            {
                cDepEmp.Delete();
                // Removed from cEmployee's collection so that btnDephistSave_Click's check no
                // longer sees it.
                cEmployee.LanvatiaDepartmentLanvatiaEmployees.Remove(cDepEmp);
                DepartmentHistory();
                ClearDepartmentHistoryDetails();
            }
        }

        private void btnDeleteEmployee_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deleting this employee (" + cEmployee.FirstnameAndSurname + ") can not be undone. The employee will be removed completely. Are you sure you want to continue?", @"Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // b stays true when no second question applies. Clock entries get their own
                // question first; otherwise leave, department links, employment periods or custom
                // values trigger a second one.
                bool b = true;
                if (cEmployee.LogEntries.Count > 0)
                {
                    if (MessageBox.Show("This employee has clock entries linked to his profile. Are you sure you want to delete this employee? This action can not be undone.", "Confirm employee deletion", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        b = true;
                    }
                    else
                    {
                        b = false;
                    }
                }
                else
                if (cEmployee.Leaves.Count > 0 || cEmployee.LanvatiaDepartmentLanvatiaEmployees.Count > 0 || cEmployee.LanvatiaEmployeeEmployementHistories.Count > 0 || cEmployee.LanvatiaEmployeeCustomFields.Count > 0)
                {
                    if (MessageBox.Show("This employee has already been used in the system in various places, e.g. linked to a department, contains custom field values or has an employment history. Are you sure you want to delete this employee?", "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        b = false;
                    }
                }

                if (b)
                {
                    cEmployee.DeleteEmployee();
                    MessageBox.Show(cEmployee.FirstnameAndSurname + " was delete successfully.");
                    LoadEmployees();
                    // Hidden until the next pick, which makes the tabs visible again.
                    tcEmployeeEdit.Visible = false;
                }
            }
        }

        private void rbAllEmployees_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well, so the test makes each
            // switch reload only once. This choice is saved as "", "True" or "False".
            if (rbAllEmployees.Checked)
            {
                LoadEmployees();
                CSetting.SetValue("TimeEntries_ActiveOnly", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "");
            }
        }

        private void rbActiveEmployees_CheckedChanged(object sender, EventArgs e)
        {
            if (rbActiveEmployees.Checked)
            {
                LoadEmployees();
                CSetting.SetValue("TimeEntries_ActiveOnly", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "True");
            }              
        }

        private void rbInactiveEmployees_CheckedChanged(object sender, EventArgs e)
        {
            if (rbInactiveEmployees.Checked)
            {
                LoadEmployees();
                CSetting.SetValue("TimeEntries_ActiveOnly", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "False");
            }
        }

        private void rbSortCode_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSortCode.Checked)
            {
                LoadEmployees();
                // The sort choice is saved as "Code" or "Name".
                CSetting.SetValue("TimeEntries_OrderBy", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "Code");
            }
        }

        private void rbSortName_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSortName.Checked)
            {
                LoadEmployees();
                CSetting.SetValue("TimeEntries_OrderBy", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "Name");
            }
        }

        private void cbTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs while the constructor restores the value. LoadEmployees skips that call,
            // but the setting is still written.
            LoadEmployees();
            CSetting.SetValue("ShowTop", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, cbTop.SelectedItem.ToString());
        }

        private void btnDeletedEntries_Click(object sender, EventArgs e)
        {
            if (cEmployee != null)
            {
                new TorroRo_BioStarLogEntries.frmDeletedEntries(cEmployee).ShowDialog();
            }
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            BrilaNex.forms_edit.frmCaptureImage frmCapture = new BrilaNex.forms_edit.frmCaptureImage();
            frmCapture.ShowDialog();

            // The capture is used only when the form returns an image and marks it valid.
            if (frmCapture.MyImage != null && frmCapture.Valid)
            {
                pbPortrait.BackgroundImage = frmCapture.MyImage;
                pbPortrait.BackgroundImageLayout = ImageLayout.Stretch;
                SaveImage(frmCapture.MyImage);
            }
        }

        private void btnBrowsePortrait_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "jpg files (*.jpg)|*.jpg|png files (*.png)|*.png|jpeg files (*.jpeg)|*.jpeg";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                pbPortrait.BackgroundImage = Image.FromFile(ofd.FileName);
                pbPortrait.BackgroundImageLayout = ImageLayout.Stretch;
                // The file is loaded twice: once for the picture box, and once as the image
                // SaveImage resizes and uploads.
                SaveImage(Image.FromFile(ofd.FileName));
            }
        }

        private void SaveImage(Image myImage)
        {
            string sSetting = CSetting.GetValue(Class.Global.g_GlobalData.FTPUserName);
            
            // The four FTP settings are stored encrypted. Any empty value, or the text "false",
            // stops the upload and clears the picture box.
            string sFTPAddress = objEncrypt.DecreyptText(CSetting.GetValue(@"LanvatiaEmployeeFTPAddress"));
            string sFTPUsername = objEncrypt.DecreyptText(CSetting.GetValue(@"LanvatiaEmployeeFTPUsername"));
            string sFTPPassword = objEncrypt.DecreyptText(CSetting.GetValue(@"LanvatiaEmployeeFTPPassword"));
            string sFTPPort = objEncrypt.DecreyptText(CSetting.GetValue(@"LanvatiaEmployeeFTPPort"));
            
            if ((sFTPAddress == "") || (sFTPUsername == "") || (sFTPPassword == "") || (sFTPPort == "") || ((sFTPAddress == "false") || (sFTPUsername == "false") || (sFTPPassword == "false") || (sFTPPort == "false")))
            {
                pbPortrait.BackgroundImage = null;
                Class.Global.g_GlobalData.ShowMessageBox(@"FTP Details Missing", "You have not provided sufficient FTP details. Please update your Lanvatia Employee FTP details under the LANVATIA Settings page and try again.");
            }
            else
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                General.frmBusy frmBusy = new General.frmBusy();

                // The worker is passed to the FTP helper together with the decrypted credentials.
                mitaliaFTP f = new mitaliaFTP(sFTPAddress, sFTPUsername, sFTPPassword, backgroundWorker);

                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs args)
                {
                    // The EmployeePortraits folder is created on the server the first time it is
                    // missing.
                    if (!f.FtpDirectoryExists("EmployeePortraits", sFTPAddress, sFTPUsername, sFTPPassword))
                    {
                        f.MakeDir("EmployeePortraits");
                    }

                    string sStartupPath = Application.StartupPath + @"\Images\";
                    string sStartupTempFile = sStartupPath + @"\tempimage.jpg";
                    Directory.CreateDirectory(sStartupPath);
                    myImage.Save(sStartupTempFile);
                    CUploadImage cl = new CUploadImage(sStartupPath);
                    // The resized image is at most 260 by 330. The thumbnail is 130 by 165, the
                    // size of pbPortrait.
                    cl.MaxResizedWidth = 260;
                    cl.MaxResizedHeight = 330;
                    cl.ThumbWidth = 130;
                    cl.ThumbHeight = 165;
                    cl.SaveResized(sStartupTempFile, sStartupPath + cEmployee.LanvatiaEmployeeID + ".jpg");
                    cl.SaveThumbnail(sStartupTempFile, sStartupPath + cEmployee.LanvatiaEmployeeID + "_thumb.jpg");
                    // The names the resizer actually wrote are used both to upload and as the
                    // stored EmployeeImage and EmployeeImageThumbnail. EmployeeDetails later looks
                    // for the thumbnail under these names.
                    string sthum = cl.LastThumbFileName;
                    string sresiz = cl.LastResizedFileName;

                    // The error is held so the temp file is deleted whether or not the upload and
                    // save succeed. It is rethrown afterwards, and BackgroundWorker hands it to
                    // RunWorkerCompleted as args.Error.
                    Exception uploadError = null;
                    try
                    {
                        f.UploadFile(sStartupPath + sthum, cEmployee.LanvatiaEmployeeID + "_thumb.jpg", "EmployeePortraits");
                        f.UploadFile(sStartupPath + sresiz, cEmployee.LanvatiaEmployeeID + ".jpg", "EmployeePortraits");
                        cEmployee.EmployeeImage = sresiz;
                        cEmployee.EmployeeImageThumbnail = sthum;
                        cEmployee.Save();
                    }
                    catch (Exception ex) { uploadError = ex; }

                    File.Delete(sStartupTempFile);
                    if (uploadError != null)
                        throw uploadError;
                };
                backgroundWorker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs args) { };
                backgroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args)
                {
                    // Runs on the UI thread, which started the worker. It closes the busy form and
                    // reports any failure.
                    frmBusy.Close();
                    if (args.Error != null)
                        Class.Global.g_GlobalData.ShowMessageBox("Save Failed", "Error ocurred while attempting to save the portrait! \n" + args.Error.Message);
                };
                // The worker is started before the modal busy form is shown. That form blocks
                // input until RunWorkerCompleted closes it.
                backgroundWorker.RunWorkerAsync();
                frmBusy.ShowDialog();
            }
        }

        private void cbAutomaticallDownloadPortraits_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as "True" or "False". The constructor reads it back with bool.Parse, and
            // EmployeeDetails compares it upper-cased with "TRUE".
            CSetting.SetValue("LanvatiaEmployees_AutomaticallyDownloadPortraits", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, cbAutomaticallDownloadPortraits.Checked.ToString());
        }

        private void cbDepartmentMultiple_EditValueChanged(object sender, EventArgs e)
        {
            if (!isDepartmentLoading)
            {
                // When no department is checked, the previous SelectedLanvatiaDepartmentList is
                // kept. Items were added as CLanvatiaDepartment, which the cast relies on.
                if (cbDepartmentMultiple.Properties.GetCheckedItems().ToString() != "")
                {
                    isDepartmentSelection = true;
                    CLanvatiaDepartmentList lst = new CLanvatiaDepartmentList(false);

                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in cbDepartmentMultiple.Properties.Items)
                    {
                        if (item.CheckState == CheckState.Checked)
                        {
                            CLanvatiaDepartment department = (item.Value as CLanvatiaDepartment);
                            lst.Add(department);
                        }
                    }
                    // Checking departments 3 and 5 gives a list of two. GetDepartmentWhere then
                    // ORs those IDs together with the IDs of their ParentLanvatiaDepartments.
                    SelectedLanvatiaDepartmentList = lst;
                    LoadEmployees();
                    isDepartmentSelection = false;
                }
            }
        }
        #endregion
    }
}
