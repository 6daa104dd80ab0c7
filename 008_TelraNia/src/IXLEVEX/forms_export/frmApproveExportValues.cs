/*
 * Lets a user pick an export batch and one of its runs, load the run's stored per-employee column
 * values into an editable grid on a background worker, and then save edits or approve the run.
 * Control passes from the batch combo to the run combo, whose selection sets
 * m_SelectedExportBatchRun and starts LoadAllRecords. The worker fills objGridData,
 * objApproveData, lstExportBatchColumnIndex and lstLanvatiaDepartments, and the completion handler
 * binds them to dgvData. Saving and approving read those same fields back, so they rely on a
 * finished load of the current run. A second tab lists approved departments for unlocking and is
 * removed for users without the unlock permission.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class;
using IXLEVEX.forms_display;
using IXLEVEX.forms_general;
using IXLEVEX.General;
using BelnoVel;

namespace IXLEVEX.forms_export
{
    public partial class frmApproveExportValues : frmBase
    {
        /// <summary>
        /// Progress counters shared with bwLoadData_ProgressChanged: the total is set once per load
        /// from the employee row count, and the current value is set after each employee.
        /// </summary>
        private int m_iTotal;
        private int m_iCurrent;
        /// <summary>
        /// Holds one GridRecord for each row added to the approve table, created in the same branch
        /// and order, so the completion handler can use a grid row index directly as an index into
        /// GridRecords to colour and lock that row.
        /// </summary>
        private GridData objGridData;
        /// <summary>
        /// Departments found active for the loaded employees, rebuilt on every load;
        /// ApproveAllDepartments compares the batch's departments against this list to decide
        /// whether the whole run gets locked.
        /// </summary>
        private CLanvatiaDepartmentList lstLanvatiaDepartments;
        /// <summary>
        /// Set from the "TotalEmails" progress report so that later "CurrentEmail" reports can show
        /// "n of total".
        /// </summary>
        private int m_iTotalEmails;
        /// <summary>
        /// Owns the DataTable bound to dgvData; its columns come from a select of empty literal
        /// columns named after the batch headings.
        /// </summary>
        private CAccess objApproveData;
        /// <summary>
        /// Batch columns in ColumnIndex order; SaveValues maps grid column j to entry j - 1 because
        /// the Name column sits at grid position 2.
        /// </summary>
        private List<CExportBatchColumn> lstExportBatchColumnIndex;
        /// <summary>
        /// Assigned only when the run combo holds a CExportBatchRun; choosing "Select One" leaves
        /// the previous run here, and the load worker, SaveValues and Recalculate all read it.
        /// </summary>
        private CExportBatchRun m_SelectedExportBatchRun { get; set; }
        /// <summary>
        /// Rebuilt at the end of each load; its RowCount decides whether the warnings button is
        /// enabled, and the same instance goes to the warnings form and to the approval e-mails.
        /// </summary>
        private CLanvatiaEmployeeErrorFactory LanvatiaEmployeeError = new CLanvatiaEmployeeErrorFactory();
        /// <summary>
        /// The single load worker; LoadAllRecords checks IsBusy and defers through m_bReloadPending
        /// instead of starting a second run.
        /// </summary>
        BackgroundWorker bwLoadData = new BackgroundWorker();
        /// <summary>
        /// Set when a load is requested while bwLoadData is still busy; the completion handler then
        /// drops the finished result and starts a fresh load.
        /// </summary>
        private bool m_bReloadPending;
        /// <summary>
        /// Busy overlay added to igbData while a load runs and removed again in every branch of the
        /// completion handler.
        /// </summary>
        ucBusy ucBusy = new ucBusy();

        public frmApproveExportValues()
        {
            InitializeComponent();

            // WorkerReportsProgress must be true before the worker starts, or the ReportProgress
            // calls in LoadExportBatchRunDetails throw InvalidOperationException.
            bwLoadData.DoWork += bwLoadData_DoWork;
            bwLoadData.RunWorkerCompleted += bwLoadData_RunWorkerCompleted;
            bwLoadData.WorkerReportsProgress = true;
            bwLoadData.ProgressChanged += bwLoadData_ProgressChanged;

            // Selecting index 0 here raises cbExportBatch_SelectedIndexChanged with the "Select
            // One" string, which is not a CExportBatch, so no runs load at startup.
            LoadExportBatches();
            dgvData.CellEndEdit += dgvData_CellEndEdit;

            lvUnlockDepartments.ItemChecked += lvUnlockDepartments_ItemChecked;

            if (!Class.CustomEntities.g_Login.CurrentUser.Access_Export_UnlockTimeEntries)
            {
                // Index 1 is the "Un-Approve Departments" page, second in the designer's AddRange
                // order; without the permission the unlock list is never reachable.
                tcExportData.TabPages.Remove(tcExportData.TabPages[1]);
            }
        }

        /// <summary>
        /// Runs on the worker thread; any exception thrown by LoadExportBatchRunDetails reaches
        /// bwLoadData_RunWorkerCompleted as e.Error.
        /// </summary>
        void bwLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadExportBatchRunDetails();
        }

        /// <summary>
        /// The "Total" tag sets the bar maximum, and any other tag (the worker sends "Current")
        /// sets its value. For 40 employees, the third report shows "3 of 40 employees loaded."
        /// </summary>
        void bwLoadData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState.ToString() == "Total")
            {
                m_iTotal = e.ProgressPercentage;
                ucBusy.ProgressBarMaximum2 = m_iTotal;
            }
            else
            {
                m_iCurrent = e.ProgressPercentage;
                ucBusy.ProgressBarValue2 = m_iCurrent;
            }

            ucBusy.Progress2 = m_iCurrent + " of " + m_iTotal + " employees loaded.";
        }

        /// <summary>
        /// Enables unlocking only while at least one department is checked; the Select All and
        /// Select None buttons also pass through here, because setting Checked raises ItemChecked.
        /// </summary>
        void lvUnlockDepartments_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (lvUnlockDepartments.CheckedItems.Count > 0)
            {
                btnUnlockDepartments.Enabled = true;
            }
            else
            {
                btnUnlockDepartments.Enabled = false;
            }
        }

        void dgvData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // MistyRose marks a row as edited but unsaved; the save completion turns MistyRose
            // rows LightCyan, and approval turns every row OldLace.
            dgvData.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.MistyRose;
        }

        /// <summary>
        /// Refills the batch combo from scratch. The run combo is cleared without a "Select One"
        /// entry, so it stays empty until a batch is chosen.
        /// </summary>
        private void LoadExportBatches()
        {
            cbExportBatches.Items.Clear();
            cbExportBatch.Items.Clear();
            dgvData.DataSource = null;
            cbExportBatch.Items.Add("Select One");
            // A batch is listed when any of its departments is one of the user's departments; a
            // null IsDisabled counts as enabled, and results are sorted by name.
            CExportBatchList lstExportBatches = new CExportBatchList(@"
select * from tblExportBatch
where ExportBatchID in
	(
		select ExportBatchID from tblExportBatchLanvatiaDepartment
		where LanvatiaDepartmentID in
		(
			select LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartment
			where LanvatiaUserID = " + Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + @"
		)
	)
and (IsDisabled = 0 or IsDisabled is null)
Order By BatchName
");
            // The combo is filled through Items rather than data binding, so DisplayMember sets
            // the text shown for CExportBatch objects while the "Select One" string shows as
            // itself.
            cbExportBatch.ValueMember = "ExportBatchID";
            cbExportBatch.DisplayMember = "BatchName";
            foreach (CExportBatch objExportBatch in lstExportBatches)
            {
                cbExportBatch.Items.Add(objExportBatch);
            }
            cbExportBatch.SelectedIndex = 0;

        }

        /// <summary>
        /// Lists runs of the given batch that have BatchRunStatusID 5 and at least one department
        /// the user may approve. The query keeps only runs whose DateFrom is no later than today
        /// plus the configured number of days, newest first; with a setting of 7, a run starting
        /// six days ahead is included.
        /// </summary>
        private void LoadExportBatchRuns(CExportBatch objExportBatch)
        {
            cbExportBatches.Items.Clear();
            cbExportBatches.ValueMember = "ExportBatchRunID";
            cbExportBatches.Items.Add("Select One");
            CExportBatchRunList lstExportBatchRuns = new CExportBatchRunList(@"
select * from tblExportBatchRun
where
exists (
	select tblExportBatch.ExportBatchID from tblExportBatch 
		inner join tblExportBatchLanvatiaDepartment on tblExportBatchLanvatiaDepartment.ExportBatchID = tblExportBatch.ExportBatchID
		where tblExportBatch.ExportBatchID = tblExportBatchRun.ExportBatchID
			and exists 
			(select LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartmentApprove
			where tblLanvatiaUserLanvatiaDepartmentApprove.LanvatiaDepartmentID = tblExportBatchLanvatiaDepartment.LanvatiaDepartmentID
			and LanvatiaUserID = " + Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + @"
			)
	)
and BatchRunStatusID = 5
and ExportBatchID = " + objExportBatch.ExportBatchID + @"
and DateFrom <= '" + Date.GetSQLDate(DateTime.Now.AddDays(CSetting.Exporting_IncludeExportFromDateWithinDays)) + @"'
order by DateFrom Desc
");
            cbExportBatches.DisplayMember = "DisplayForSelection";
            foreach (CExportBatchRun objExportBatchRun in lstExportBatchRuns)
            {
                cbExportBatches.Items.Add(objExportBatchRun);
            }
            // After Clear the index is -1, so this raises cbExportBatches_SelectedIndexChanged
            // with the "Select One" entry, which disables btnView.
            cbExportBatches.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads m_SelectedExportBatchRun rather than re-reading the run combo, then refreshes
        /// the unlock list from the combo's current selection.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            dgvData.DataSource = null;

            if (cbExportBatch.SelectedItem is CExportBatch)
            {
                LoadAllRecords();

                LoadUnlockDepartments(cbExportBatches.SelectedItem as CExportBatchRun);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CExportBatchRun objExportBatchRun = cbExportBatches.SelectedItem as CExportBatchRun;
            // SaveValues returns false straight away when no run is selected.
            SaveValues(objExportBatchRun, false);
        }

        /// <summary>
        /// The server check runs before anything is written, so no department status is saved or
        /// entry locked when e-mails could not go out.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            // check the email settings, abort if not all filled
            if (String.IsNullOrEmpty(CSetting.Email_ServerAddress))
            {
                Class.Global.g_GlobalData.ShowMessageBox("Invalid E-Mail Settings", "Please update your e-mail server settings under NAKO Settings. E-Mails were not sent.");
                return;
            }

            CExportBatchRun objExportBatchRun = cbExportBatches.SelectedItem as CExportBatchRun;
            // SaveValues blocks on a modal busy dialog until its worker ends, so the unlock list
            // below already reflects the newly approved statuses.
            SaveValues(objExportBatchRun, true);
            LoadUnlockDepartments(objExportBatchRun);
            // Save and Approve stay disabled until UpdateButtonsStatus runs again after the next
            // load.
            btnApprove.Enabled = false;
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Returns false for a null run or a declined confirmation, and returns true once the save
        /// worker has finished. A run that is already locked skips both confirmations; otherwise
        /// Save asks about locking single employees and Approve asks about locking every visible
        /// employee.
        /// </summary>
        private bool SaveValues(CExportBatchRun objExportBatchRun, bool ForceLock)
        {
            if (objExportBatchRun == null) return false;

            if (!ForceLock && !objExportBatchRun.IsLocked && !Class.Global.g_GlobalData.ShowMessageBoxYesNo("Confirm Entry Lock", "Changing values will lock the specific employee, which means new time entries logged will not be added to this employee. Are you sure you want to continue?")) return false;

            if (ForceLock && !objExportBatchRun.IsLocked && !Class.Global.g_GlobalData.ShowMessageBoxYesNo("Confirm Entry Lock", "Approving this export batch run will lock all employees, which means new time entries logged will not be added to any employees currently visible. Are you sure you want to continue?")) return false;

            // background task to save new values
            BackgroundWorker bwSaveChanges = new BackgroundWorker();
            bwSaveChanges.WorkerReportsProgress = true;
            frmBusy frmBusySave = new frmBusy();
            frmBusySave.ProgressBarVisibile = true;
            // GridRecords.Count equals the table's row count, because records and rows are added
            // together during the load.
            int iTotal = frmBusySave.ProgressBarMaximum = objGridData.GridRecords.Count;
            // Walks every row of the bound table on a worker thread; each row is matched to an
            // employee by the VIP employee ID in grid column 1, with single quotes doubled inside
            // the SQL literal.
            bwSaveChanges.DoWork += delegate
            {
                // save the changed rows
                DataTable objDataTable = dgvData.DataSource as DataTable;
                int i = 0;
                foreach (DataRow objDataRow in objDataTable.Rows)
                {
                    // find the employee...
                    CLanvatiaEmployeeList lstLanvatiaEmployee = new CLanvatiaEmployeeList(@"select * from tblLanvatiaEmployee where VIPEmployeeID = '" + objDataRow[1].ToString().Replace("'", "''") + "'");
                    CLanvatiaEmployee objLanvatiaEmployee = null;
                    string test = "";
                    if (lstLanvatiaEmployee.Count > 0)
                    {
                        objLanvatiaEmployee = lstLanvatiaEmployee[0];
                    }
                    // With duplicate VIP IDs the first match is used, and the message lists every
                    // matching name.
                    if (lstLanvatiaEmployee.Count > 1)
                    {
                        foreach (CLanvatiaEmployee item in lstLanvatiaEmployee)
                        {
                            test += item.FirstnameAndSurname + ", ";
                        }
                        Class.Global.g_GlobalData.ShowMessageBox("Multiple employees found", "Multiple employees were found with a VIP employee ID of " + objDataRow[1] + " (" + test + "). Using the first employee found.");
                    }

                    if (objLanvatiaEmployee != null)
                    {
                        // Columns 0 to 2 are never saved. When every batch column has a heading,
                        // the layout is heading 0, heading 1, Name, heading 2 and so on, so j = 3
                        // maps to lstExportBatchColumnIndex[2].
                        for (int j = 3; j < objDataTable.Columns.Count; j++)
                        {
                            // get the new value
                            string newValue = objDataRow[j].ToString();

                            // Finds the stored cell for this employee and batch column; when none
                            // exists, nothing below writes for this cell.
                            CExportBatchRunExportBatchColumn objExportBatchRunExportBatchColumn = m_SelectedExportBatchRun.ExportBatchRunExportBatchColumns.FirstOrDefault(x => x.LanvatiaEmployeeID == objLanvatiaEmployee.LanvatiaEmployeeID && x.ExportBatchColumnID == lstExportBatchColumnIndex[j - 1].ExportBatchColumnID);
                            double newTotal = 0;
                            // A value containing ":" is read as hours and converted to a decimal.
                            // Anything else goes through double.Parse. Text that fails to parse
                            // in a numeric cell is not saved: the user is told and the stored
                            // total stays.
                            if (newValue.Contains(":"))
                            {
                                // time entry
                                newTotal = Time.ConvertHoursToDecimal(newValue);
                            }
                            else
                            {
                                // When the stored cell has a text value, or there is no stored
                                // cell, the catch falls through with newTotal still 0 and goes on
                                // to the comparison below.
                                try
                                {
                                    newTotal = double.Parse(newValue);
                                }
                                catch
                                {
                                    if (objExportBatchRunExportBatchColumn != null && objExportBatchRunExportBatchColumn.TextValue == "")
                                    {
                                        Class.Global.g_GlobalData.ShowMessageBox("Value not saved", "\"" + newValue + "\" is not a number, so " + objLanvatiaEmployee.FirstnameAndSurname + "'s " + lstExportBatchColumnIndex[j - 1].ColumnHeading + " was not saved.");
                                        continue;
                                    }
                                }
                            }

                            // Because && binds tighter than ||, each side carries its own null
                            // check. A cell is written only when its type is the UNITS type and
                            // the value differs from its parsed display value, or its type id is
                            // below 3 and the value differs from Total. With Total 8, entering 8
                            // writes nothing, while entering 9 saves 9 and logs 8 to 9.
                            if (objExportBatchRunExportBatchColumn != null && objExportBatchRunExportBatchColumn.ExportBatchColumn.ExportDataTypeID == Class.Global.g_GlobalData.ExportDataType_UNITS && newTotal != double.Parse(objExportBatchRunExportBatchColumn.GetDisplayValue) ||
                                objExportBatchRunExportBatchColumn != null && objExportBatchRunExportBatchColumn.ExportBatchColumn.ExportDataTypeID < 3 && newTotal != objExportBatchRunExportBatchColumn.Total)
                            {

                                // track the change
                                double preValue = objExportBatchRunExportBatchColumn.Total;
                                // The cell is saved first, then an update record keeps the before
                                // and after values as strings along with the user and time.
                                objExportBatchRunExportBatchColumn.Total = newTotal;
                                objExportBatchRunExportBatchColumn.Save();
                                new CExportBatchRunColumnUpdate()
                                {
                                    ExportBatchRunExportBatchColumnID = objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID,
                                    LanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID,
                                    DateModified = DateTime.Now,
                                    ValuePreEdit = preValue.ToString(),
                                    ValuePostEdit = objExportBatchRunExportBatchColumn.Total.ToString()
                                }.Save();
                            }

                        }
                    }

                    // Reported once per table row, whether or not an employee was found, so the
                    // bar reaches iTotal.
                    bwSaveChanges.ReportProgress(i + 1, "CurrentEmployee");

                    i++;
                }


                // Approval runs on the same worker after every row is saved, so e-mail progress
                // reuses the same busy dialog.
                if (ForceLock)
                {
                    ApproveAllDepartments(objExportBatchRun, bwSaveChanges);
                }

            };

            // Dispatches on the tag: "TotalEmails" resets the bar to the number of e-mails, and
            // the other two tags advance it.
            bwSaveChanges.ProgressChanged += delegate(object ss, ProgressChangedEventArgs ee)
            {
                if (ee.UserState.ToString() == "CurrentEmployee")
                {
                    frmBusySave.Progress = ee.ProgressPercentage + " of " + iTotal + " employees loaded.";
                    frmBusySave.ProgressBarValue = ee.ProgressPercentage;
                }
                else if (ee.UserState.ToString() == "TotalEmails")
                {
                    m_iTotalEmails = ee.ProgressPercentage;
                    frmBusySave.Progress = "0 of " + m_iTotalEmails + " e-mails sent.";
                    frmBusySave.ProgressBarValue = 0;
                    frmBusySave.ProgressBarMaximum = m_iTotalEmails;
                }
                else if (ee.UserState.ToString() == "CurrentEmail")
                {
                    frmBusySave.Progress = ee.ProgressPercentage + " of " + m_iTotalEmails + " e-mails sent.";
                    frmBusySave.ProgressBarValue = ee.ProgressPercentage;
                }
            };

            // Closing the busy form ends the ShowDialog call in SaveValues. After an approval
            // every row becomes read-only and OldLace; after a plain save, edited MistyRose rows
            // turn LightCyan.
            bwSaveChanges.RunWorkerCompleted += delegate(object ss, RunWorkerCompletedEventArgs ee)
            {
                frmBusySave.Close();

                if (ForceLock)
                {
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        dgvData.Rows[i].ReadOnly = true;
                        dgvData.Rows[i].DefaultCellStyle.BackColor = Color.OldLace;
                    }
                }
                else
                {
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        if (dgvData.Rows[i].DefaultCellStyle.BackColor == Color.MistyRose)
                        {
                            dgvData.Rows[i].DefaultCellStyle.BackColor = Color.LightCyan;
                        }
                    }
                }
            };

            // The worker is started before ShowDialog, and ShowDialog returns only when the
            // completed handler closes the form.
            bwSaveChanges.RunWorkerAsync();
            frmBusySave.ShowDialog();

            return true;
        }

        /// <summary>
        /// Makes three passes over the batch's departments. The first saves an approved status and
        /// locks entries once for each of the current user's approve links to that department, and
        /// calls LockUnlockError for every batch department. The second sends one e-mail per link.
        /// The third sets IsLocked only if every batch department was among those found in the last
        /// load. With departments A and B but employees loaded only in A, the run stays unlocked.
        /// </summary>
        private void ApproveAllDepartments(CExportBatchRun objExportBatchRun, BackgroundWorker bwSaveChanges)
        {
            // approve for all departments
            int iTotalEmailsSent = 0;

            // lock the entries 
            foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in objExportBatchRun.ExportBatch.ExportBatchLanvatiaDepartments)
            {
                // Each matching approve link counts separately, so two links for one department
                // write two statuses and later send two e-mails.
                foreach (CLanvatiaUserLanvatiaDepartmentApprove objUserDepartmentApprove in Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserLanvatiaDepartmentApproves.Where(x => x.LanvatiaDepartmentID == objExportBatchLanvatiaDepartment.LanvatiaDepartmentID))
                {
                    new CExportBatchRunDepartmentStatus()
                    {
                        ExportBatchRunID = objExportBatchRun.ExportBatchRunID,
                        LanvatiaDepartmentID = objUserDepartmentApprove.LanvatiaDepartmentID,
                        LanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID,
                        IsApproved = true,
                        DateApproved = DateTime.Now
                    }.Save();

                    iTotalEmailsSent++;

                    objExportBatchRun.LockUnlockDepartmentEntries(objUserDepartmentApprove.LanvatiaDepartment, true);
                }
                objExportBatchRun.LockUnlockError(objExportBatchLanvatiaDepartment.LanvatiaDepartment, true);
            }

            // send the e-mail's
            bwSaveChanges.ReportProgress(iTotalEmailsSent, "TotalEmails");
            // The counter is reset so the same variable can count e-mails actually sent during the
            // second pass.
            iTotalEmailsSent = 0;
            foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in objExportBatchRun.ExportBatch.ExportBatchLanvatiaDepartments)
            {
                foreach (CLanvatiaUserLanvatiaDepartmentApprove objUserDepartmentApprove in Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserLanvatiaDepartmentApproves.Where(x => x.LanvatiaDepartmentID == objExportBatchLanvatiaDepartment.LanvatiaDepartmentID))
                {
                    objExportBatchRun.SendApproveCSVEmail(objUserDepartmentApprove, bwSaveChanges, LanvatiaEmployeeError);
                    iTotalEmailsSent++;
                    bwSaveChanges.ReportProgress(iTotalEmailsSent, "CurrentEmail");
                }
            }

            // verify that the whole export batch is locked
            bool IsAllLocked = true;
            // lstLanvatiaDepartments comes from the last LoadExportBatchRunDetails, matched by
            // department ID; the loop stops at the first batch department missing from it.
            foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in objExportBatchRun.ExportBatch.ExportBatchLanvatiaDepartments)
            {
                bool bExists = false;
                foreach (CLanvatiaDepartment objLanvatiaDepartment in lstLanvatiaDepartments)
                {
                    if (objLanvatiaDepartment.LanvatiaDepartmentID == objExportBatchLanvatiaDepartment.LanvatiaDepartmentID)
                    {
                        bExists = true;
                    }
                }
                if (!bExists)
                {
                    IsAllLocked = false;
                    break;
                }
            }

            if (IsAllLocked)
            {
                // A locked run makes later SaveValues calls skip both confirmations.
                objExportBatchRun.IsLocked = true;
                objExportBatchRun.Save();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateErrors(CExportBatchRun objExportBatchRun)
        {
            // Runs at the end of each load on the worker thread, so the warnings reflect the run
            // and user from that load.
            LanvatiaEmployeeError.BuildErrors(objExportBatchRun, Class.CustomEntities.g_Login.CurrentUser);
        }

        private void btnViewEditLog_Click(object sender, EventArgs e)
        {
            // Uses the run combo's current selection, which may be the "Select One" string, in
            // which case the cast gives null.
            CExportBatchRun objExportBatchRun = cbExportBatches.SelectedItem as CExportBatchRun;
            frmViewExportBatchRunEditLog frmViewExportBatchRunEditLog = new frmViewExportBatchRunEditLog(objExportBatchRun, true);
            frmViewExportBatchRunEditLog.ShowDialog();
        }

        private void btnViewWarnings_Click(object sender, EventArgs e)
        {
            // Shows the errors built during the most recent load.
            frmWarnings frmWarnings = new frmWarnings(LanvatiaEmployeeError);
            frmWarnings.ShowDialog();
        }

        private void cbExportBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloading the runs resets the run combo to "Select One", so the cast below gives
            // null and the unlock list is cleared.
            if (cbExportBatch.SelectedItem is CExportBatch)
            {
                LoadExportBatchRuns(cbExportBatch.SelectedItem as CExportBatch);

                LoadUnlockDepartments(cbExportBatches.SelectedItem as CExportBatchRun);
            }
        }

        private void cbExportBatches_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbExportBatches.SelectedItem is CExportBatchRun)
            {
                // Keeps the run for the worker, for saving and for recalculation; the "Select One"
                // branch below leaves the previous run in place.
                m_SelectedExportBatchRun = cbExportBatches.SelectedItem as CExportBatchRun;
                btnView.Enabled = true;
                LoadAllRecords();

                LoadUnlockDepartments(m_SelectedExportBatchRun);

            }
            else
            {
                btnView.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the grid and, for a selected run, starts the load worker behind a centred busy
        /// overlay with the grid disabled. The overlay is centred with integer division: in a 955
        /// by 402 box, a 300 by 100 overlay lands at (327, 151). With no run the data area is
        /// hidden, Save and Approve are disabled and the first tab is shown.
        /// </summary>
        private void LoadAllRecords()
        {
            dgvData.DataSource = null;
            CExportBatchRun objExportBatchRun = m_SelectedExportBatchRun;
            if (objExportBatchRun != null)
            {
                // A second RunWorkerAsync while busy would throw, so the request is recorded and
                // carried out by the completion handler.
                if (bwLoadData.IsBusy)
                {
                    m_bReloadPending = true;
                    return;
                }
                ucBusy.Progress = "Loading export " + m_SelectedExportBatchRun.DisplayForSelection + ".";
                igbData.Visible = true;
                bwLoadData.RunWorkerAsync();
                igbData.Controls.Add(ucBusy);
                ucBusy.BringToFront();
                ucBusy.Location = new Point(igbData.Width / 2 - ucBusy.Width / 2, igbData.Height / 2 - ucBusy.Height / 2);
                dgvData.Enabled = false;
                ucBusy.Start();
                ucBusy.AdditionalProgress = "";
            }
            else
            {
                igbData.Visible = false;
                btnSave.Enabled = false;
                btnApprove.Enabled = false;
                tcExportData.SelectedTabPageIndex = 0;
            }
        }

        /// <summary>
        /// Runs on bwLoadData. It builds the grid table and the parallel GridData records, and it
        /// rebuilds lstLanvatiaDepartments, which approval later uses to decide whether the whole run
        /// is locked.
        /// </summary>
        private void LoadExportBatchRunDetails()
        {
            objGridData = new GridData();

            CExportBatchRun objExportBatchRun = m_SelectedExportBatchRun;

            lstLanvatiaDepartments = new CLanvatiaDepartmentList(false);
            CAccess objAccess = new CAccess();

            // Selects distinct employees with values in this run who belong to a department the
            // user may approve, where the membership overlaps the run period and the company
            // matches the batch's CompanyNo. An overlapping membership starts by the run's DateTo
            // and is either not terminated or ends on or after its DateFrom; a null CompanyNo
            // compares as an empty string. Results are ordered by VIP employee ID.
            objAccess.ExecuteSelect(@"select Distinct tblExportBatchRunExportBatchColumn.LanvatiaEmployeeID,
VIPEmployeeID, FirstnameAndSurname
from tblExportBatchRunExportBatchColumn
inner join tblLanvatiaEmployee on tblExportBatchRunExportBatchColumn.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
where exists
	(select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee
		
		Where tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblExportBatchRunExportBatchColumn.LanvatiaEmployeeID
		and exists (select LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartmentApprove
						where tblLanvatiaUserLanvatiaDepartmentApprove.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID
						and LanvatiaUserID = " + Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + @")
        and Date_From <= '" + Date.GetSQLDate(objExportBatchRun.DateTo) + " " + Date.GetSQLTime(objExportBatchRun.DateTo) + @"'
        and ( (IsTerminated is null or IsTerminated = 0) or Date_To >= '" + Date.GetSQLDate(objExportBatchRun.DateFrom) + " " + Date.GetSQLTime(objExportBatchRun.DateFrom) + @"' )
		)
		and ExportBatchRunID = " + objExportBatchRun.ExportBatchRunID + @"
        and tblLanvatiaEmployee.VIPCompanyID = '" + (objExportBatchRun.ExportBatch.CompanyNo ?? "").Replace("'", "''") + @"'

Order by VIPEmployeeID");
            bwLoadData.ReportProgress(objAccess.RowCount, "Total");

            // add the headings
            string strSQL = "";
            int iPosHeading = 0;
            int iColPos = 0;

            // Builds the column list in ColumnIndex order, putting Name before the third batch
            // column. Headings Code, Id, Hours, Rate give "'' as [Code], '' as [Id], '' as [Name],
            // '' as [Hours], '' as [Rate]". A column with an empty heading gets no table column
            // but still takes its place in lstExportBatchColumnIndex.
            lstExportBatchColumnIndex = new List<CExportBatchColumn>();
            foreach (CExportBatchColumn objExportBatchColumn in objExportBatchRun.ExportBatch.ExportBatchColumns.OrderBy(x => x.ColumnIndex))
            {
                lstExportBatchColumnIndex.Add(objExportBatchColumn);

                if (iColPos == 2)
                {
                    strSQL += ", '' as [Name]";
                }

                if (objExportBatchColumn.ColumnHeading != "")
                {
                    if (strSQL == "")
                    {
                        strSQL = strSQL + @"'' as [" + objExportBatchColumn.ColumnHeading + "]";
                    }
                    else
                    {
                        strSQL = strSQL + @", '' as [" + objExportBatchColumn.ColumnHeading + "]";
                    }
                }
                iColPos++;
            }

            objApproveData = new CAccess();
            // The select returns one row of empty strings; clearing it leaves a table that only
            // has the right column names, ready for one row per employee.
            objApproveData.ExecuteSelect(@"Select " + strSQL);
            objApproveData.GetDataTable().Rows.Clear();


            for (int i = 0; i < objAccess.RowCount; i++)
            {
                // Loads this employee's stored cells for the run, again limited to employees in
                // departments the user may approve.
                CExportBatchRunExportBatchColumnList objExportBatchRunExportBatchColumns = new CExportBatchRunExportBatchColumnList(@"
select * from tblExportBatchRunExportBatchColumn
where exists
	(select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee
		
		Where tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblExportBatchRunExportBatchColumn.LanvatiaEmployeeID
		and exists (select LanvatiaDepartmentID from tblLanvatiaUserLanvatiaDepartmentApprove
						where tblLanvatiaUserLanvatiaDepartmentApprove.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID
						and LanvatiaUserID = " + Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + @")
		)
		and ExportBatchRunID = " + objExportBatchRun.ExportBatchRunID + @"
        and LanvatiaEmployeeID = " + objAccess.GetCellValue(i, "LanvatiaEmployeeID") + @"
Order by LanvatiaEmployeeID
");

                int iRowID = 0;
                CLanvatiaEmployee objLanvatiaEmployee = new CLanvatiaEmployee(int.Parse(objAccess.GetCellValue(i, "LanvatiaEmployeeID")));
                // The department active at the run's end is preferred, then the one active at its
                // start; an employee with neither gets no table row and no GridRecord, which keeps
                // the two lists aligned.
                CLanvatiaDepartment objLanvatiaDepartment = objLanvatiaEmployee.ActiveDepartmentAtDate(objExportBatchRun.DateTo);
                if (objLanvatiaDepartment == null)
                {
                    objLanvatiaDepartment = objLanvatiaEmployee.ActiveDepartmentAtDate(objExportBatchRun.DateFrom);
                }

                if (objLanvatiaDepartment != null)
                {
                    CExportBatchRunDepartmentStatus objExportBatchRunDepartmentStatus =
                        objLanvatiaDepartment.GetExportBatchRunCurrentStatus(objExportBatchRun);

                    // Each department is added once, unless Contains already reports it as
                    // present.
                    if (objLanvatiaDepartment != null && !lstLanvatiaDepartments.Contains(objLanvatiaDepartment))
                    {
                        lstLanvatiaDepartments.Add(objLanvatiaDepartment);
                    }
                    Color objColor = Color.White;
                    bool bIsLocked = false;
                    // A row is Beige and read-only when the run's status is not 5 or when the
                    // employee's department already has an approved status for this run.
                    if (objExportBatchRun.BatchRunStatusID != 5 || (objExportBatchRunDepartmentStatus != null && objExportBatchRunDepartmentStatus.IsApproved))
                    {
                        objColor = Color.Beige;
                        bIsLocked = true;
                    }

                    GridRecord objGridRecord = null;
                    objGridRecord = objGridData.AddRecord(objLanvatiaEmployee, iPosHeading, objColor, bIsLocked);

                    // load the approve data table.

                    DataRow objDataRowApproveData = objApproveData.GetDataTable().NewRow();
                    // The Name column exists only when the batch has three or more columns, so
                    // this assignment needs that many.
                    objDataRowApproveData["Name"] = objLanvatiaEmployee.FirstnameAndSurname;

                    int iColumnIndex = 0;
                    foreach (CExportBatchRunExportBatchColumn objExportBatchRunExportBatchColumn in objExportBatchRunExportBatchColumns)
                    {
                        // The third stored cell also adds the employee name to the GridRecord
                        // under column id 0, mirroring the Name column in the table.
                        if (iColumnIndex == 2)
                        {
                            objGridRecord.AddColumn(0, iRowID, objLanvatiaEmployee.FirstnameAndSurname, 0);
                        }
                        // convert value to textvalue
                        if (objExportBatchRunExportBatchColumn.TextValue != "")
                        {
                            // A text cell goes under its heading only when the table has that
                            // column, while the GridRecord gets the text and a total of 0.
                            if (objDataRowApproveData.Table.Columns.Contains(objExportBatchRunExportBatchColumn.ExportBatchColumn.ColumnHeading))
                            {
                                objDataRowApproveData[objExportBatchRunExportBatchColumn.ExportBatchColumn.ColumnHeading] =
                                    objExportBatchRunExportBatchColumn.TextValue;
                            }
                            objGridRecord.AddColumn(objExportBatchRunExportBatchColumn.ExportBatchColumnID, iRowID,
                                                    objExportBatchRunExportBatchColumn.TextValue, 0);
                        }
                        else
                        {
                            // Only a heading that has a table column is filled. Numeric columns
                            // then show the display value.
                            if (objDataRowApproveData.Table.Columns.Contains(objExportBatchRunExportBatchColumn.ExportBatchColumn.ColumnHeading))
                            {
                                objDataRowApproveData[objExportBatchRunExportBatchColumn.ExportBatchColumn.ColumnHeading] =
                                    objExportBatchRunExportBatchColumn.GetDisplayValue;
                            }
                            objGridRecord.AddColumn(objExportBatchRunExportBatchColumn.ExportBatchColumnID, iRowID, "",
                                                    objExportBatchRunExportBatchColumn.Total);
                        }

                        iColumnIndex++;
                    }
                    // Rows are added only for employees with a department, in step with
                    // objGridData.AddRecord above.
                    objApproveData.GetDataTable().Rows.Add(objDataRowApproveData);
                }

                iRowID++;

                // Reported for every employee, including those skipped for having no department,
                // so the counter reaches the total.
                bwLoadData.ReportProgress(i + 1, "Current");
            }

            UpdateErrors(objExportBatchRun);
        }

        /// <summary>
        /// A pending reload takes priority: the finished result is dropped and a new load starts.
        /// On error, the overlay goes, Save and Approve are disabled and the message is shown.
        /// Otherwise the counts, grid, row colours, warnings button and action buttons are set from
        /// the loaded data.
        /// </summary>
        private void bwLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_bReloadPending)
            {
                m_bReloadPending = false;
                igbData.Controls.Remove(ucBusy);
                ucBusy.Stop();
                LoadAllRecords();
                return;
            }

            if (e.Error != null)
            {
                igbData.Controls.Remove(ucBusy);
                ucBusy.Stop();
                btnSave.Enabled = false;
                btnApprove.Enabled = false;
                Class.Global.g_GlobalData.ShowMessageBox("Load Failed", e.Error.Message);
                return;
            }

            lblActiveEmployees.Text = m_SelectedExportBatchRun.ActiveEmployees.ToString();
            int withouttotals = m_SelectedExportBatchRun.NrOfEmployeesWithoutTotals;
            lblEmployeesWithoutTotals.Text = withouttotals.ToString();
            // Green means every active employee has totals; any nonzero count shows coral.
            if (withouttotals == 0)
            {
                lblEmployeesWithoutTotals.BackColor = Color.LightGreen;
            }
            else
            {
                lblEmployeesWithoutTotals.BackColor = Color.LightCoral;
            }

            dgvData.DataSource = objApproveData.GetDataTable();

            // AllowUserToAddRows is false, so the grid has no extra new-row line and its row count
            // matches GridRecords.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                dgvData.Rows[i].DefaultCellStyle.BackColor = objGridData.GridRecords[i].MyColour;
                dgvData.Rows[i].ReadOnly = objGridData.GridRecords[i].IsLocked;
            }
            if (LanvatiaEmployeeError.RowCount > 0)
            {
                btnViewWarnings.Enabled = true;
            }
            else
            {
                btnViewWarnings.Enabled = false;
            }

            igbData.Controls.Remove(ucBusy);
            dgvData.Enabled = true;
            ucBusy.Stop();

            // Save and Approve are decided only here, after each finished load.
            UpdateButtonsStatus(m_SelectedExportBatchRun);
        }

        private void LoadUnlockDepartments(CExportBatchRun objExportBatchRun)
        {
            // Only runs with BatchRunStatusID 5 list departments; for any other run, or none, the
            // list is emptied.
            if (objExportBatchRun != null && objExportBatchRun.BatchRunStatusID == 5)
            {
                // This local list hides the field of the same name, so the department list used by
                // approval is untouched here.
                CLanvatiaDepartmentList lstLanvatiaDepartments = objExportBatchRun.GetApprovedDepartmentList(true);
                lvUnlockDepartments.Items.Clear();

                foreach (CLanvatiaDepartment objLanvatiaDepartment in lstLanvatiaDepartments)
                {
                    ListViewItem objListViewItem = new ListViewItem(objLanvatiaDepartment.DisplayName);
                    // The Tag holds the department so the unlock handler can collect checked items
                    // without a lookup.
                    objListViewItem.Tag = objLanvatiaDepartment;
                    lvUnlockDepartments.Items.Add(objListViewItem);
                }
            }
            else
            {
                lvUnlockDepartments.Items.Clear();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadExportBatches();
        }

        /// <summary>
        /// After confirmation, sends the checked departments to ApproveDepartment with false and
        /// reloads the run. It then refreshes the unlock list and the grid and returns to the
        /// values tab. The combo's run and m_SelectedExportBatchRun are the same object when the
        /// run was chosen in the combo, so the reload reaches the grid load.
        /// </summary>
        private void btnUnlockDepartments_Click(object sender, EventArgs e)
        {
            if (Class.Global.g_GlobalData.ShowMessageBoxYesNo("Confirm unlocking departments","Are you sure you want to unlock the selected departments? Unlocking departments will prevent the export batch from being approved."))
            {
                CExportBatchRun objExportBatchRun = cbExportBatches.SelectedItem as CExportBatchRun;
                // Also a local list, separate from the field used by approval.
                CLanvatiaDepartmentList lstLanvatiaDepartments = new CLanvatiaDepartmentList(false);
                foreach (ListViewItem objItem in lvUnlockDepartments.CheckedItems)
                {
                    CLanvatiaDepartment objLanvatiaDepartment = objItem.Tag as CLanvatiaDepartment;
                    lstLanvatiaDepartments.Add(objLanvatiaDepartment);
                }
                objExportBatchRun.ApproveDepartment(lstLanvatiaDepartments, false);
                objExportBatchRun.Reload();
                Class.Global.g_GlobalData.ShowMessageBox("Departments status changed", "The selected departments have been reverted to an unapproved status.");
                LoadUnlockDepartments(objExportBatchRun);
                LoadAllRecords();
                tcExportData.SelectedTabPageIndex = 0;
            }
        }

        private void btnSelectAllShifts_Click(object sender, EventArgs e)
        {
            // Each Checked change raises ItemChecked, which enables or disables the unlock button.
            for (int i = 0; i < lvUnlockDepartments.Items.Count; i++)
            {
                lvUnlockDepartments.Items[i].Checked = true;
            }
        }

        private void btnSelectNoneShifts_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvUnlockDepartments.Items.Count; i++)
            {
                lvUnlockDepartments.Items[i].Checked = false;
            }
        }

        private void btnRecalculate_Click(object sender, EventArgs e)
        {
            Recalculate();
        }

        /// <summary>
        /// When the run is approved by all users for the current user, or its status is not 5,
        /// Save, Approve and Re-calculate are all disabled. Otherwise Save and Approve need both a
        /// missing foreman approval and a finished recalculation, so after a first load they stay
        /// off until Re-calculate has run.
        /// </summary>
        private void UpdateButtonsStatus(CExportBatchRun objExportBatchRun)
        {
            btnRecalculate.Enabled = true;
            if (objExportBatchRun.isApprovedByAllUsers(Class.CustomEntities.g_Login.CurrentUser) || objExportBatchRun.BatchRunStatusID != 5)
            {
                btnApprove.Enabled = false;
                btnSave.Enabled = false;
                btnRecalculate.Enabled = false;
            }
            else
            {
                if (!objExportBatchRun.isApprovedByForeman && objExportBatchRun.BatchRunStatusID == 5 && objExportBatchRun.Recalculated)
                {
                    btnSave.Enabled = true;
                    btnApprove.Enabled = true;
                }
                else
                {
                    btnSave.Enabled = false;
                    btnApprove.Enabled = false;
                }
            }
        }

        void Recalculate()
        {
            // For runs that cannot be edited, recalculation is skipped; the flag is still set and
            // the grid reloads.
            if (m_SelectedExportBatchRun.isApprovedByAllUsers(Class.CustomEntities.g_Login.CurrentUser) || m_SelectedExportBatchRun.BatchRunStatusID != 5)
            {
                m_SelectedExportBatchRun.Recalculated = true;
                CompleteRecalc();
                return;
            }

            // recalculate
            frmBusy objBusy = new frmBusy();
            objBusy.ProgressBarVisibile = true;
            objBusy.Progress = "Recalculating Export Rules...";
            TimeEntryFactory.CTimeEntryFactory objTimeEntryFactory = new TimeEntryFactory.CTimeEntryFactory();
            // Completion sets Recalculated before the reload, so the completion handler of that
            // load can enable Save and Approve.
            objTimeEntryFactory.Completed += () =>
                                             {
                                                 m_SelectedExportBatchRun.Recalculated = true;
                                                 objBusy.Close();
                                                 CompleteRecalc();
                                             };
            // The calculation starts before the modal busy form opens, and the Completed handler
            // closes that form.
            objTimeEntryFactory.ExecuteCalculations(m_SelectedExportBatchRun, objBusy);
            objBusy.ShowDialog();
        }

        void CompleteRecalc()
        {
            // Reloading shows the recalculated values and re-runs UpdateButtonsStatus once the
            // load ends.
            LoadAllRecords();
        }
    }
}
