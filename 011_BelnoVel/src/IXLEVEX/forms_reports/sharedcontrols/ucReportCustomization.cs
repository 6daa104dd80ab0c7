/*
 * Lets the logged-in user pick one of their report setups, or one shared with them, and edit its
 * columns and report settings, with every change written to storage at once. LoadReportSetups
 * fills the combo box, and picking a setup runs cbReportSetupSelection_SelectedIndexChanged, which
 * sets the radio buttons from the setup and calls LoadReportColumns to build one
 * ucUserReportColumn per stored column. Those column controls raise delete, link-edit and reorder
 * events that are handled here. The IsLoading flag is shared by all radio handlers: while it is
 * true they skip saving, so filling the controls from a setup does not write it back. After a
 * setup is added, deleted, copied or made from a template, the list is reloaded and
 * ReportSetupAdded is raised.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.Global;
using IXLEVEX.Class;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.forms_reports;
using System.Data;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    public partial class ucReportCustomization : UserControl
    {
        /// <summary>
        /// Starts true and is first cleared at the end of the constructor's LoadReportSetups, so
        /// radio changes made by InitializeComponent never save.
        /// </summary>
        bool IsLoading = true;
        /// <summary>
        /// Raised after add, delete, copy and template creation, each time after the combo box has
        /// been refilled.
        /// </summary>
        public event Action ReportSetupAdded;

        public ucReportCustomization()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills cbReportSetupSelection.
            LoadReportSetups();
        }
        
        /// <summary>
        /// Clearing the items puts SelectedIndex at -1, so setting it to 0 at the end always raises
        /// SelectedIndexChanged. That handler finds the "Select One" string rather than a
        /// CUserReportSetup, so it clears the columns, disables the setup buttons and hides the tab
        /// control.
        /// </summary>
        void LoadReportSetups()
        {
            IsLoading = true;
            cbReportSetupSelection.Items.Clear();
            cbReportSetupSelection.DisplayMember = "MyDisplayValue";
            cbReportSetupSelection.ValueMember = "UserReportSetupID";
            // Takes setups owned by the current user and setups whose IDs appear in
            // tblUserReportShare for that user. Because this is one select with OR, a setup that
            // is both owned and shared is listed once, sorted by Name and shown through
            // MyDisplayValue.
            CUserReportSetupList userrepsetuplist = new CUserReportSetupList(
                @"
select * from tblUserReportSetup
where LanvatiaUserID = " + IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + @" 
or UserReportSetupID in (select UserReportSetupID from tblUserReportShare where LanvatiaUserID = " + IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + @")
Order by Name
");

            cbReportSetupSelection.Items.Add("Select One");
           
            foreach (CUserReportSetup objUserReportSetup in userrepsetuplist)
                cbReportSetupSelection.Items.Add(objUserReportSetup);
            cbReportSetupSelection.SelectedIndex = 0;
            IsLoading = false;
        }

        /// <summary>
        /// The selected item must be a CUserReportSetup; with the placeholder selected,
        /// objUserReportSetup is null and building the query fails.
        /// </summary>
        void LoadReportColumns()
        {
            tlpColumns.Controls.Clear(); 
            CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;

            // Ordering by [Index] makes each control's position in tlpColumns follow the column
            // order. The scroll code in the handlers below relies on that to map an Index to a
            // control.
            CUserReportColumnList userrepcolumnlist = new CUserReportColumnList(
                @"
select * From tbLuserReportColumn 
where UserReportSetupID = " + objUserReportSetup.UserReportSetupID + @" 
Order By [Index]
");

            
            foreach (CUserReportColumn objUserReportColumn in userrepcolumnlist)
            {
                ucUserReportColumn uc = new ucUserReportColumn(objUserReportColumn);
                uc.Height = 180;
                tlpColumns.Controls.Add(uc);
                uc.Dock = DockStyle.Fill;
                // Each control's three events are wired to this instance, so reorder, link edit
                // and delete all come back through the handlers below.
                uc.IndexesUpdated += new Action<ucUserReportColumn>(ucUserReportColumn_IndexesUpdated);
                uc.LinksEditClicked += new Action<ucUserReportColumn>(ucUserReportColumn_LinksEditClicked);
                uc.DeleteClicked += new Action<ucUserReportColumn>(ucUserReportColumn_DeleteClicked);
            }
           
        }

        /// <summary>
        /// Deletes the column's custom, leave, shift and standard link rows before the column row
        /// itself, then renumbers, rebuilds the controls and scrolls near where the column was. The
        /// index is read before the delete because the row is gone afterwards.
        /// </summary>
        void ucUserReportColumn_DeleteClicked(ucUserReportColumn obj)
        {
            int index = obj.UserReportColumn.Index;
            CUserReportColumn col =  obj.UserReportColumn;

            foreach(CUserReportCustomColumn v in col.UserReportCustomColumns)
                v.Delete();
            foreach (CUserReportLeaveColumn v in col.UserReportLeaveColumns)
                v.Delete();
            foreach (CUserReportShiftColumn v in col.UserReportShiftColumns)
                v.Delete();
            foreach (CUserReportStandardColumn v in col.UserReportStandardColumns)
                v.Delete();

            obj.UserReportColumn.Delete();

            // The setup's column list is reloaded after the delete, so it no longer holds the
            // deleted column. The lowest-indexed column left is passed to UpdateIndex with 1, and
            // the setup is reloaded so the rebuild sees the new order.
            (cbReportSetupSelection.SelectedItem as CUserReportSetup).UserReportColumns.Reload();
            CUserReportColumn firstreportcol = (cbReportSetupSelection.SelectedItem as CUserReportSetup).UserReportColumns.OrderBy(x => x.Index).FirstOrDefault();

            if (firstreportcol != null)
            {
                (cbReportSetupSelection.SelectedItem as CUserReportSetup).UpdateIndex(firstreportcol, 1);
                (cbReportSetupSelection.SelectedItem as CUserReportSetup).Reload();
            }

            LoadReportColumns();

            // With 5 columns, deleting Index 3 leaves 4 controls; 3 - 1 = 2 is below 4, so control
            // 2 is shown, the one now in the deleted column's place. Deleting Index 5 gives 4,
            // which is not below 4, so the last control (3) is shown. With no columns left,
            // nothing is scrolled.
            if(index -1 >= 0 && index -1 < tlpColumns.Controls.Count)
                panColumnContainer.ScrollControlIntoView(tlpColumns.Controls[index - 1]);
            else if (index - 1 >= tlpColumns.Controls.Count && tlpColumns.Controls.Count > 0)
                panColumnContainer.ScrollControlIntoView(tlpColumns.Controls[tlpColumns.Controls.Count - 1]);
        }

        /// <summary>
        /// The link dialog is modal, so the reload runs only after it closes. Only this column's
        /// control is refreshed; the rest of the list is not rebuilt.
        /// </summary>
        void ucUserReportColumn_LinksEditClicked(ucUserReportColumn obj)
        {
            frmLinkColumns frm = new frmLinkColumns(obj.UserReportColumn);
            frm.ShowDialog(); 
            obj.ReloadMyObject();
            obj.UpdateLinks();
        }

        /// <summary>
        /// The moved column is reloaded first so that Index holds its new position before the
        /// controls are rebuilt. Clamping: with 4 controls and Index 4, 4 &gt;= 4 gives position 3,
        /// the last control; Index 2 stays 2.
        /// </summary>
        void ucUserReportColumn_IndexesUpdated(ucUserReportColumn obj)
        {
            obj.ReloadMyObject();
            LoadReportColumns();
            int index = obj.UserReportColumn.Index;

            if (index >= tlpColumns.Controls.Count)
                index--;
            if (index < 0)
                index = 0;

            panColumnContainer.ScrollControlIntoView(tlpColumns.Controls[index]);
        }
        
        /// <summary>
        /// The dialog is modal and the list is reloaded whether or not a setup was made, which
        /// leaves "Select One" selected afterwards.
        /// </summary>
        private void btnAddReportSetup_Click(object sender, EventArgs e)
        {
            frmAddReportSetup frm = new frmAddReportSetup();
            frm.ShowDialog();
            LoadReportSetups();
            if (ReportSetupAdded != null)
                ReportSetupAdded();
        }

        private void cbReportSetupSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbReportSetupSelection.SelectedItem is CUserReportSetup)
            {
                // Stops the radio handlers below from saving while the buttons are set from the
                // stored setup.
                IsLoading = true;
                btnAddColumn.Enabled = true;
                btnCopySetupToUser.Enabled = true;
                btnDeleteSetup.Enabled = true;
                btnShareReport.Enabled = true;
                tcReport.Visible = true;

                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;

                // One button in each group is checked first as a default. A stored flag that is
                // true then checks its own button, which unchecks the default in the same group; a
                // false flag leaves the default. For example, ListRecordsIndividually false and
                // GroupRecordsByEmployee false leaves rbEveryoneExceptMe checked.
                rbEveryoneExceptMe.Checked = true;
                rbSummaryGroupByNone.Checked = true;
                rbPrintSequential.Checked = true;

                rbEveryone.Checked = objUserReportSetup.ListRecordsIndividually;
                // Its CheckedChanged still enables or disables gbSummarySelection here, because
                // that part of the handler is not guarded by IsLoading.
                rbGroupRecordsByEmployee.Checked = objUserReportSetup.GroupRecordsByEmployee;
                rbSummaryGroupByDepartment.Checked = objUserReportSetup.GroupRecordsByDepartment;

                rbPrintEmployeePerPage.Checked = objUserReportSetup.PrintEmployeePerPage;
                rbPrintSequential.Checked = objUserReportSetup.PrintSequentially;
                LoadReportColumns();

                // Shows the last column once the list is built.
                if (tlpColumns.Controls.Count > 0)
                    panColumnContainer.ScrollControlIntoView(tlpColumns.Controls[tlpColumns.Controls.Count - 1]);

                IsLoading = false;
            }
            else
            {
                // IsLoading is not touched on this path; it keeps whatever value it had.
                tlpColumns.Controls.Clear();
                btnDeleteSetup.Enabled = false; 
                btnAddColumn.Enabled = false;
                btnCopySetupToUser.Enabled = false;
                btnShareReport.Enabled = false;
                tcReport.Visible = false;
            }
        }

        /// <summary>
        /// The new Index is the cached column count plus one, so a setup with 3 columns gets a new
        /// column at Index 4. The setup is reloaded after the save so its column list includes the
        /// new column, and the next add counts 4. Because the controls are rebuilt in Index order,
        /// the last control is the new one, and that is where the view scrolls.
        /// </summary>
        private void btnAddColumn_Click(object sender, EventArgs e)
        { 
            CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
            CUserReportColumn col = new CUserReportColumn()
                                    {
                                   UserReportSetupID = objUserReportSetup.UserReportSetupID,
                                   Index = objUserReportSetup.UserReportColumns.Count + 1,
                                   Heading = "New Column",
                                   Visible = true,
                                   BackColour = "-1",
                                   Colour = "-16777216",
                                   FontType = "Regular",
                                   HorizontalAlignment = "Left",
                                   TextDivider = ","
                                   };
            col.Save();
            objUserReportSetup.Reload();
            LoadReportColumns();
            panColumnContainer.ScrollControlIntoView(tlpColumns.Controls[tlpColumns.Controls.Count - 1]);
        }

        /// <summary>
        /// Deletes the selected setup, and only if VerifyAccess passes; otherwise a message is
        /// shown and nothing changes. For each column, one batch removes its rows from the four
        /// link tables, then the column is deleted, and the setup goes last.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
            if (!VerifyAccess(objUserReportSetup))
                return;

            CAccess readsqlcon = new CAccess();
            foreach (CUserReportColumn col in objUserReportSetup.UserReportColumns)
            {
                readsqlcon.ExecuteDelete(
                    @"
Delete from tblUserReportLeaveColumn Where UserReportColumnID = " + col.UserReportColumnID + @" 
Delete from tblUserReportCustomColumn Where UserReportColumnID = " + col.UserReportColumnID + @" 
Delete from tblUserReportShiftColumn Where UserReportColumnID = " + col.UserReportColumnID + @" 
Delete from tblUserReportStandardColumn Where UserReportColumnID = " + col.UserReportColumnID + @" 
");
                col.Delete();
            }
            objUserReportSetup.Delete();
            tlpColumns.Controls.Clear();
            LoadReportSetups();
            if (ReportSetupAdded != null)
                ReportSetupAdded();
        }

        /// <summary>
        /// Copies the selected setup, its columns and all of their links to one or more users
        /// picked in a modal dialog. Nothing happens unless a user or one of the two everyone
        /// options was chosen.
        /// </summary>
        private void btnCopySetupToUser_Click(object sender, EventArgs e)
        {
            frmSelectUserTo frm = new frmSelectUserTo();
            frm.ShowDialog();

            if (frm.LanvatiaUser != null || frm.CopyToEveryone || frm.CopyToEveryoneExceptMe)
            {
                CLanvatiaUserList users = new CLanvatiaUserList(false);
                // CopyToEveryone is tested first, so it wins over the other choices and includes
                // the current user. The except-me query leaves out only the current user's ID.
                if (frm.CopyToEveryone)
                    users = new CLanvatiaUserList(
                        @"
select * from tbLLanvatiaUser");
                else if (frm.CopyToEveryoneExceptMe)
                    users = new CLanvatiaUserList(
                        @"
select * from tbLLanvatiaUser where LanvatiauserID <> " + IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + @"
");
                else
                    users.Add(frm.LanvatiaUser);

                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                
                foreach (CLanvatiaUser user in users)
                {
                    CUserReportSetup newuserreportsetup = new CUserReportSetup();
                    newuserreportsetup.Name = objUserReportSetup.Name + " (copy)";
                    newuserreportsetup.Description = objUserReportSetup.Description;
                    newuserreportsetup.ListRecordsIndividually = objUserReportSetup.ListRecordsIndividually;
                    newuserreportsetup.GroupRecordsByEmployee = objUserReportSetup.GroupRecordsByEmployee;
                    newuserreportsetup.GroupRecordsByDepartment = objUserReportSetup.GroupRecordsByDepartment;
                    newuserreportsetup.PrintEmployeePerPage = objUserReportSetup.PrintEmployeePerPage;
                    newuserreportsetup.PrintSequentially = objUserReportSetup.PrintSequentially;
                    newuserreportsetup.LanvatiaUserID = user.LanvatiaUserID;
                    // Saved before its columns, because each copied column reads the new setup's
                    // UserReportSetupID after this call.
                    newuserreportsetup.Save();

                    // For example, copying a setup with 2 columns to 3 users makes 3 setups and 6
                    // columns. Each column keeps its Index and styling, and its links are
                    // re-created against the new column's ID, read after its Save.
                    foreach (CUserReportColumn reportcolumn in objUserReportSetup.UserReportColumns)
                    {
                        CUserReportColumn newreportcolumn = new CUserReportColumn();
                        newreportcolumn.UserReportSetupID = newuserreportsetup.UserReportSetupID;
                        newreportcolumn.Index = reportcolumn.Index;
                        newreportcolumn.Heading = reportcolumn.Heading;
                        newreportcolumn.Visible = reportcolumn.Visible;
                        newreportcolumn.Colour = reportcolumn.Colour;
                        newreportcolumn.FontType = reportcolumn.FontType;
                        newreportcolumn.BackColour = reportcolumn.BackColour;
                        newreportcolumn.HorizontalAlignment = reportcolumn.HorizontalAlignment;
                        newreportcolumn.Width = reportcolumn.Width;
                        newreportcolumn.TextDivider = reportcolumn.TextDivider;
                        newreportcolumn.Save();

                        foreach (CUserReportStandardColumn lnglink in reportcolumn.UserReportStandardColumns)
                        {
                            CUserReportStandardColumn child = new CUserReportStandardColumn(newreportcolumn.UserReportColumnID, lnglink.StandardReportColumnID);
                            child.Save();
                        }

                        foreach (CUserReportLeaveColumn lnglink in reportcolumn.UserReportLeaveColumns)
                        {
                            CUserReportLeaveColumn child = new CUserReportLeaveColumn(newreportcolumn.UserReportColumnID, lnglink.LeaveTypeID);
                            child.Save();
                        }

                        foreach (CUserReportCustomColumn lnglink in reportcolumn.UserReportCustomColumns)
                        {
                            CUserReportCustomColumn child = new CUserReportCustomColumn(newreportcolumn.UserReportColumnID, lnglink.CustomReportColumnID);
                            child.Save();
                        }

                        foreach (CUserReportShiftColumn lnglink in reportcolumn.UserReportShiftColumns)
                        {
                            CUserReportShiftColumn child = new CUserReportShiftColumn
                                                           {
                                                               UserReportColumnID = newreportcolumn.UserReportColumnID,
                                                               ShiftID = lnglink.ShiftID,
                                                               IsNormalRate = lnglink.IsNormalRate
                                                           };
                            child.Save();
                        }
                    }
                }
                LoadReportSetups();
                if (ReportSetupAdded != null)
                    ReportSetupAdded();
            }
        }

        /// <summary>
        /// The list is reloaded and the event raised only when frm.Created is true once the dialog
        /// closes.
        /// </summary>
        private void btnFromTemplate_Click(object sender, EventArgs e)
        {
            frmReportFromTemplate frm = new frmReportFromTemplate();
            frm.ShowDialog();
            if(frm.Created)
            {
                LoadReportSetups();
                if (ReportSetupAdded != null)
                    ReportSetupAdded();
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the button being checked, so
        /// every radio handler saves only for the button that became checked, which means one save
        /// per switch. This one sets list-individually and clears group-by-employee.
        /// </summary>
        private void rbEveryone_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading && rbEveryone.Checked)
            {
                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                objUserReportSetup.ListRecordsIndividually = true;
                objUserReportSetup.GroupRecordsByEmployee = false;
                objUserReportSetup.Save();
            }
        }

        /// <summary>
        /// Clears both flags, the state in which neither list-individually nor group-by-employee is
        /// stored.
        /// </summary>
        private void rbEveryoneExceptMe_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading && rbEveryoneExceptMe.Checked)
            {
                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                objUserReportSetup.ListRecordsIndividually = false;
                objUserReportSetup.GroupRecordsByEmployee = false;
                objUserReportSetup.Save();
            }
        }

        /// <summary>
        /// Sets group-by-employee and clears list-individually.
        /// </summary>
        private void rbGroupRecordsByEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading && rbGroupRecordsByEmployee.Checked)
            {
                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                objUserReportSetup.ListRecordsIndividually = false;
                objUserReportSetup.GroupRecordsByEmployee = true;
                objUserReportSetup.Save();
            }

            // Runs even while loading, so the summary grouping box is enabled only while this
            // button is checked.
            if (rbGroupRecordsByEmployee.Checked)
                gbSummarySelection.Enabled = true;
            else
                gbSummarySelection.Enabled = false;
        }

        /// <summary>
        /// Only GroupRecordsByDepartment is written; the list-type flags are left as they are.
        /// </summary>
        private void rbSummaryGroupByNone_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading && rbSummaryGroupByNone.Checked)
            {
                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                objUserReportSetup.GroupRecordsByDepartment = false;
                objUserReportSetup.Save();
            }
        }

        private void rbSummaryGroupByDepartment_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading && rbSummaryGroupByDepartment.Checked)
            {
                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                objUserReportSetup.GroupRecordsByDepartment = true;
                objUserReportSetup.Save();
            }
        }

        /// <summary>
        /// The two print flags are always written as an opposite pair.
        /// </summary>
        private void rbPrintEmployeePerPage_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading && rbPrintEmployeePerPage.Checked)
            {
                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                objUserReportSetup.PrintEmployeePerPage = true;
                objUserReportSetup.PrintSequentially = false;
                objUserReportSetup.Save();
            }
        }

        private void rbPrintSequential_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading && rbPrintSequential.Checked)
            {
                CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup;
                objUserReportSetup.PrintEmployeePerPage = false;
                objUserReportSetup.PrintSequentially = true;
                objUserReportSetup.Save();
            }
        }

        /// <summary>
        /// The modal share dialog gets the selected setup, and the list is not reloaded afterwards.
        /// </summary>
        private void btnShareReport_Click(object sender, EventArgs e)
        {
            CUserReportSetup objUserReportSetup = cbReportSetupSelection.SelectedItem as CUserReportSetup; 
            BelnoVel.forms_sharedcontrols.frmShareWith frm = new BelnoVel.forms_sharedcontrols.frmShareWith(objUserReportSetup);
            frm.ShowDialog();
        }

        /// <summary>
        /// Called only from the setup delete. It returns false after showing the message, and that
        /// makes the delete stop.
        /// </summary>
        private bool VerifyAccess(CUserReportSetup objUserReportSetup)
        {
            // Ownership is the only test: the setup's LanvatiaUserID must equal the logged-in user's.
            if (objUserReportSetup.LanvatiaUserID != IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)
            {
                g_GlobalData.ShowMessageBox("Access Denied", "You can not delete this report setup since it was not created by you.");
                return false;
            }
            return true; 
        }
          
    }

}
