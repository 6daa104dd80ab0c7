/*
 * Builds a daily attendance register that marks each employee in the chosen departments as
 * present, on leave or absent at one chosen date and time, and hands the result to an embedded
 * printing control for preview, print or CSV export. The Build button and the printing control's
 * preview and print events first copy the printing control's date, time and departments onto this
 * control, then start one shared BackgroundWorker. Its DoWork runs BuildReport and then LoadData,
 * which queries clock log entries, pairs each clock-in with the clock-out that follows it, and
 * fills the report table. A completion handler attached for that run rebinds the grid, packs the
 * table and header values into the dictionaries keyed 0 (SetPrinterValues), and calls the printing
 * control's preview or print. The start time, the department list, the report table and those
 * dictionaries are the state shared across these steps.
 */
using IXLEVEX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.Reporting;
using Global = IXLEVEX.Class.Global;
using IXLEVEX.Class.Leave;
using CustomEntities = IXLEVEX.Class.CustomEntities;

namespace BelnoVel
{
    public partial class ucDailyAttendanceRegister : UserControl
    {
        /// <summary>
        /// Two-digit strings such as "08" and "30"; the hour and minute combos bind to them, and
        /// LoadData converts them to numbers.
        /// </summary>
        string m_startHour = "00";
        string m_startMinute = "00";
        /// <summary>
        /// Each read of HoursList or MinutesList replaces these with a freshly built list.
        /// </summary>
        List<string> m_ListHours;
        List<string> m_ListMinutes;
        CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();
        ucPrinting printReport;
        CAccess m_objReport;
        /// <summary>
        /// Replaced by each LoadData run and exposed through ReportDataTable to the grid, CSV
        /// export and printing.
        /// </summary>
        System.Data.DataTable dtReport;
        /// <summary>
        /// One worker serves building, preview and print; the handler run on completion is attached
        /// for each run rather than here.
        /// </summary>
        System.ComponentModel.BackgroundWorker bwBuildReport = new System.ComponentModel.BackgroundWorker();
        Dictionary<ReportUser, Dictionary<string, string>> dictUserClockDateTimes = new Dictionary<ReportUser, Dictionary<string, string>>();
        /// <summary>
        /// Both dictionaries hold only key 0, which SetPrinterValues refills before each preview or
        /// print.
        /// </summary>
        Dictionary<int, System.Data.DataTable> dictUserDataTables = new Dictionary<int, System.Data.DataTable>();
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();
        int iProgressTotal;
        /// <summary>
        /// Reset by BuildReport and increased by one for every progress event.
        /// </summary>
        int iCount;
        CGroupAllocationList lstGroupAllocations;

        public ucDailyAttendanceRegister()
        {
            InitializeComponent();
            this.lstGroupAllocations = new CGroupAllocationList();
            // Opens on the Report tab; the Print Report tab is filled with the printing control
            // below.
            tcMain.SelectedIndex = 0;
            printReport = new ucPrinting();
            this.tpPrinting.Controls.Clear();
            this.tpPrinting.Controls.Add(printReport);
            printReport.Dock = DockStyle.Fill;
            // Configures the printing control for this report before any of its events are wired.
            printReport.SetForDailyRegister();
            // The time combos are bound first, so the hour shows 08 and the minute 00 before any
            // build.
            SetTimeDefaults();
            PopulateDepartmentsDropdownList();
            SetStartDates();
            printReport.ExecutePreviewReport += () =>
            {
                // The completion handler is attached for each run and detaches itself when it
                // fires, so only the path that started the build reacts. A preview, print or
                // build asked for while a build is still running is ignored.
                if (bwBuildReport.IsBusy) return;
                // The worker reads StartHour, StartMinute, dtpStart and LanvatiaDepartments, so
                // these must be copied from the printing control before it starts.
                SetReportDataToPrinting();
                bwBuildReport.RunWorkerCompleted+=new System.ComponentModel.RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrintingPreview);
                bwBuildReport.RunWorkerAsync();
                printReport.BusyShowCancel = true;
                printReport.BusyShow = true;
            };
            printReport.ExecutePrint += () =>
            {
                if (bwBuildReport.IsBusy) return;
                SetReportDataToPrinting();
                bwBuildReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrinting);
                bwBuildReport.RunWorkerAsync();
                printReport.BusyShowCancel = true;
                printReport.BusyShow = true;
            };
            // Export from the printing control writes the same table as the Export CSV button.
            printReport.ExportData += new Action(printReport_ExportData);
            // LoadData calls ReportProgress, which the worker only allows when this is set before
            // RunWorkerAsync.
            bwBuildReport.WorkerReportsProgress = true;
            bwBuildReport.WorkerSupportsCancellation = true;
            // DoWork runs on a pool thread, not the screen's thread.
            bwBuildReport.DoWork += new System.ComponentModel.DoWorkEventHandler(bwBuildReport_DoWork);
            bwBuildReport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
            this.dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
        }
        void printReport_ExportData()
        {
            // Exports whatever table the last completed build left in dtReport.
            ExportDataTable.ExportFile(this.ReportDataTable);
        }
        private void SetStartDates()
        {
            //Find the first date of the month from the system
            DateTime dtMonth1stDate;
            DateTime dtnow = DateTime.Now;
            // Default when no stored value exists: day 1 of the current month.
            dtMonth1stDate = new DateTime(dtnow.Year, DateTime.Now.Month, 1);
            try
            {
                // A non-empty stored value is used as the start date if it parses.
                if (CSetting.GetValue("DateFrom") != "")
                {
                    dtMonth1stDate = DateTime.Parse(CSetting.GetValue("DateFrom"));
                }
            }
            catch (Exception)
            {
                // A stored value that cannot be parsed gives today's date and time instead of the
                // month's first day.
                dtMonth1stDate = DateTime.Now;
            }
            dtpStart.Value = dtMonth1stDate;
        }
        private void PopulateDepartmentsDropdownList()
        {
            // Only departments the logged-in user has access to are offered.
            cbDepartment.DataSource = CustomEntities.g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
            // A department saved for this user is preselected when one is stored.
            if (!string.IsNullOrEmpty(CSetting.GetValue("LanvatiaDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
            {
                cbDepartment.SelectedItem = CSetting.GetValue("LanvatiaDepartmentID", CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            }
        }
        private void btnBuildReport_Click(object sender, EventArgs e)
        {
            // Takes the same path as the printing control's preview event, so a build ends in a
            // preview.
            if (bwBuildReport.IsBusy) return;
            SetReportDataToPrinting();
            bwBuildReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrintingPreview);
            bwBuildReport.RunWorkerAsync();
            printReport.BusyShowCancel = true;
            printReport.BusyShow = true;
        }
        void bwBuildReport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            iCount += 1;
            // UserState carries tags such as "TotalRecords" or "CurrentRecord", and the percentage
            // argument carries a count or index rather than a percentage.
            printReport.ReportProgress(e.ProgressPercentage, e.UserState.ToString(), "employees");
        }
        private void bwBuildReport_RunWorkerCompletedForPrintingPreview(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Detaching here keeps this handler from running again after a later print run.
            bwBuildReport.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrintingPreview);
            // An exception thrown in DoWork arrives here as e.Error; the busy display is closed
            // and the message is shown, with no preview.
            if (e.Error != null)
            {
                printReport.BusyShow = false;
                MessageBox.Show(e.Error.Message, "Daily Attendance Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
            this.dgvExportView.DataBindings.Clear();
            // Binds the grid's DataSource to this control's report table property so the grid
            // shows the new table.
            this.dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            this.gbProgress.Visible = false;
            SetPrinterValues();
            // Only the dictionaries keyed 0 are passed; the remaining arguments are null.
            printReport.PreviewReport("Daily Attendance Register", dictUserDataTables, dictUserDataKeyValues, null, null, null, null, null);
        }
        private void bwBuildReport_RunWorkerCompletedForPrinting(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Unlike the preview path, the grid is rebound before the error check, so it is
            // rebound even when the build failed.
            this.dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
            this.dgvExportView.DataBindings.Clear();
            this.dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            this.gbProgress.Visible = false;
            bwBuildReport.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompletedForPrinting);
            if (e.Error != null)
            {
                printReport.BusyShow = false;
                MessageBox.Show(e.Error.Message, "Daily Attendance Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SetPrinterValues();
            // Prints with the same table and header values the preview would use.
            printReport.PrintCurrentDocument("Daily Attendance Register", dictUserDataTables, dictUserDataKeyValues, null, null, null, null);
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportDataTable.ExportFile(this.ReportDataTable);
        }
        private void SetTimeDefaults()
        {
            // Set before binding so the hour combo opens at 08; the minute keeps its field default
            // of 00.
            this.StartHour = "08";
            cbFromHour.DataSource = HoursList;
            // Binding SelectedItem to StartHour keeps the property and the combo in step in both
            // directions.
            cbFromHour.DataBindings.Add(new Binding("SelectedItem", this, "StartHour"));
            cbFromMinute.DataSource = MinutesList;
            cbFromMinute.DataBindings.Add(new Binding("SelectedItem", this, "StartMinute"));
        }
        /// <summary>
        /// The printing tab's date, hour and minute always override this tab's own pickers; the
        /// hour and minute are those of its date. The department list is only replaced when the
        /// printing tab supplies one.
        /// </summary>
        private void SetReportDataToPrinting() {
            // "HH" gives the 24-hour hour with two digits, matching HoursList items; a time of
            // 14:05 gives "14" and "05".
            this.StartHour = printReport.DateStart.ToString("HH");
            this.StartMinute = printReport.DateStart.ToString("mm");
            dtpStart.Value = printReport.DateStart;
            if (printReport.SelectedLanvatiaDepartmentList != null) {
                this.LanvatiaDepartments = printReport.SelectedLanvatiaDepartmentList;
            }
        }
        private void SetPrinterValues()
        {
            // Cleared first because the Add calls below would throw on a key 0 left from an
            // earlier build.
            dictUserDataTables.Clear();
            dictUserDataKeyValues.Clear();
            dictUserDataTables.Add(0, ReportDataTable);
            dictUserDataKeyValues.Add(0, new Dictionary<string, string>());
            // The department header names a department only when exactly one is selected; none or
            // several give "N/A".
            if (printReport.SelectedLanvatiaDepartmentList != null && printReport.SelectedLanvatiaDepartmentList.Count == 1) {
                dictUserDataKeyValues[0].Add("Department", printReport.SelectedLanvatiaDepartmentList.FirstOrDefault(). DisplayName);
            } else {
                dictUserDataKeyValues[0].Add("Department", "N/A");
            }
            dictUserDataKeyValues[0].Add("Date", Date.GetDateDisplay(dtpStart.Value));
            // Joined from the two strings, so hour "08" and minute "30" print as "08:30".
            dictUserDataKeyValues[0].Add("Time", StartHour + ":" + StartMinute);
        }
        private void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each completed binding also hands the table to the printing control for its own CSV
            // export.
            printReport.DataTableForCSVExport = ReportDataTable;
            if (dgvExportView.Columns.Contains("Code"))
            {
                dgvExportView.Columns["Code"].Width = 100;
            }
            if (dgvExportView.Columns.Contains("Employee"))
            {
                dgvExportView.Columns["Employee"].Width = 180;
            }
            if (dgvExportView.Columns.Contains("Department"))
            {
                dgvExportView.Columns["Department"].Width = 100;
            }
            // Every column from the fifth onward gets a width of 90; named columns are sized only
            // when present.
            for (int i = 4; i < dgvExportView.Columns.Count; i++)
            {
                dgvExportView.Columns[i].Width = 90;
            }
        }
        void bwBuildReport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // BuildReport must run first: it shows the progress box, clears the grid binding and
            // saves the date before LoadData replaces the table.
            BuildReport();
            LoadData();
        }
        public void BuildReport()
        {
            // Restarts the count kept by the progress handler for this run.
            iCount = 0;
            // The worker runs this off the screen's thread, so the controls are changed on theirs.
            this.Invoke((MethodInvoker)delegate
            {
                gbProgress.Visible = true;
                dgvExportView.DataBindings.Clear();
            });

            // Saves the chosen start date under the "DateFrom" setting for the logged-in user.
            CSetting.SetValue("DateFrom", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(DateStart));
        }
        private void LoadData()
        {
            CLanvatiaEmployeeList periodEmployees = new CLanvatiaEmployeeList();
            // The decision moment: the chosen day at the chosen time, with zero seconds; hour "08"
            // and minute "30" give day D at 08:30.
            DateTime dtDec = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, Convert.ToInt16(StartHour), Convert.ToInt16(StartMinute), 0);
            DateTime dtPeriodEnd = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, 23, 59, 0);
            // The window starts one day earlier at the same time, so for 08:30 on day D it covers
            // D-1 08:30 to D 23:59, taking in shifts clocked in the day before.
            DateTime dtPeriodStart = new DateTime(dtPeriodEnd.Year, dtPeriodEnd.Month, dtPeriodEnd.Day, Convert.ToInt16(StartHour), Convert.ToInt16(StartMinute), 0);
            dtPeriodStart = dtPeriodStart.AddDays(-1);
            // The department filter goes only into the department-membership subquery below.
            string sDepartmentWhere = Global.g_GlobalData.GetDepartmentWhere(LanvatiaDepartments, "");
            // Rows are log entries in the window for employees who were employed by the window
            // start and not terminated before the end day, and who belonged to a matching
            // department by the end time.
            string sSQL = @"
                select * from tblLogEntry
                inner join tblLanvatiaEmployee on tblLogEntry.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
                where
                exists 
                    (
                        select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
                        LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
                        and
                        Date_FromEmployed <= '" + Global.g_GlobalData.CorrectDateTime(dtPeriodStart) + " " + dtPeriodStart.Hour + ":" + dtPeriodStart.Minute + @"' 
                        and 
                        (IsTerminated = 0 or IsTerminated is null or (isTerminated = 1 and Date_ToEmployed >= '" + Global.g_GlobalData.CorrectDateTime(dtPeriodEnd) + @" 23:59'))
                    ) 
                and
                    exists 
                    (
                        select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
                        LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
                        and
                        Date_From <= '" + Global.g_GlobalData.CorrectDateTime(dtPeriodEnd) + " " + dtPeriodEnd.Hour + ":" + dtPeriodEnd.Minute + @"' 
                        and 
                        (IsTerminated = 0 or IsTerminated is null or (isTerminated = 1 and Date_To >= '" + Global.g_GlobalData.CorrectDateTime(dtPeriodEnd) + @" 23:59'))" + sDepartmentWhere + @"        
                    )
                and LoggedTime between '" + Global.g_GlobalData.CorrectDateTime(dtPeriodStart) + " " + dtPeriodStart.Hour + ":" + dtPeriodStart.Minute + @"' and '" + Global.g_GlobalData.CorrectDateTime(dtPeriodEnd) + @" 23:59'
                ";
            Dictionary<int, DateTime> dictUser = new Dictionary<int, DateTime>();
            Dictionary<int, string> dictUserEmp = new Dictionary<int, string>();
            CLogEntryList lstLogEntries = new CLogEntryList(sSQL);
            // Report rows come from this list, not from the log query; an employee with log
            // entries who is not in this list gets no row.
            CLanvatiaEmployeeList lstEmployees = Global.g_GlobalData.GetDistinctEmployeeList(this.LanvatiaDepartments, dtPeriodStart, dtPeriodEnd, 0, false);
            // The employee count goes out as both the total and the current value.
            bwBuildReport.ReportProgress(lstEmployees.Count, "TotalEmployees");
            bwBuildReport.ReportProgress(lstEmployees.Count, "CurrentEmployee");
            foreach (CLanvatiaEmployee emp in lstEmployees)
            {
                // Dictionary.Add throws on a repeated employee ID, and the worker would then
                // report that exception as e.Error.
                dictUserEmp.Add(emp.LanvatiaEmployeeID, emp.FirstnameAndSurname + ";" + emp.GetLastDepartmentNameForPeriod(dtPeriodStart, dtPeriodEnd));
            }
            int i3 = 0;
            // Fill the user data from the LogEntry data
            // Add the Key for each change that is made.
            bwBuildReport.ReportProgress(lstLogEntries.Count, "TotalRecords");
            // Entries are taken in the order the list holds them, because a clock-in is paired
            // only with the entry directly after it.
            for (i3 = 0; i3 < lstLogEntries.Count; i3++)
            {
                CLogEntry logEntry1 = lstLogEntries[i3];
                CLogEntry logEntry2 = null;
                bwBuildReport.ReportProgress(i3, "CurrentRecord");
                // Seconds are dropped so comparisons with the zero-second decision moment work per
                // minute; 08:30:45 becomes 08:30 and counts as not after an 08:30 decision moment.
                logEntry1.LoggedTime = new DateTime(logEntry1.LoggedTime.Year, logEntry1.LoggedTime.Month, logEntry1.LoggedTime.Day, logEntry1.LoggedTime.Hour, logEntry1.LoggedTime.Minute, 0);
                if (i3 + 1 < lstLogEntries.Count)
                {
                    // Event 2 by the same employee directly after this entry is taken as its
                    // clock-out.
                    if (lstLogEntries[i3 + 1].LogEntryEventID == 2 && lstLogEntries[i3 + 1].LanvatiaEmployeeID == logEntry1.LanvatiaEmployeeID)
                    {
                        logEntry2 = lstLogEntries[i3 + 1];
                        logEntry2.LoggedTime = new DateTime(logEntry2.LoggedTime.Year, logEntry2.LoggedTime.Month, logEntry2.LoggedTime.Day, logEntry2.LoggedTime.Hour, logEntry2.LoggedTime.Minute, 0);
                    }
                }
                if (logEntry1 != null && logEntry2 != null)
                {
                    logEntry1.LoggedTime = new DateTime(logEntry1.LoggedTime.Year, logEntry1.LoggedTime.Month, logEntry1.LoggedTime.Day, logEntry1.LoggedTime.Hour, logEntry1.LoggedTime.Minute, 0);
                    logEntry2.LoggedTime = new DateTime(logEntry2.LoggedTime.Year, logEntry2.LoggedTime.Month, logEntry2.LoggedTime.Day, logEntry2.LoggedTime.Hour, logEntry2.LoggedTime.Minute, 0);
                    // A pair counts only when the clock-in (event 1) is at or before the decision
                    // moment and the clock-out is at or after it; a pair from 07:55 to 17:02
                    // counts for 08:30, one from 18:00 to 02:00 does not.
                    if (logEntry1.LogEntryEventID == 1 && dtDec >= logEntry1.LoggedTime && dtDec <= logEntry2.LoggedTime)
                    {
                        if (logEntry2 != null && logEntry2.LogEntryEventID == 2 && logEntry1.LanvatiaEmployeeID == logEntry2.LanvatiaEmployeeID)
                        {
                            if (logEntry1.LoggedTime <= dtDec && logEntry2.LoggedTime >= dtDec)
                            {
                                CheckUser(dictUser, logEntry1.LanvatiaEmployeeID, logEntry1.LoggedTime);
                            }
                            // Together with the loop's own step this skips the clock-out just
                            // used, so it is never read as a new first entry.
                            i3++;
                        }
                        else
                        {
                            CheckUser(dictUser, logEntry1.LanvatiaEmployeeID, logEntry1.LoggedTime);
                        }
                        if (logEntry2 != null && logEntry2.LogEntryEventID == 1)
                        {
                            CheckUser(dictUser, logEntry1.LanvatiaEmployeeID, logEntry1.LoggedTime);
                        }
                    }
                }
                else if (logEntry1 != null && logEntry1.LogEntryEventID == 1 && logEntry2 == null && dtDec >= logEntry1.LoggedTime)
                {
                    // A clock-in with no matching clock-out after it counts when it is at or
                    // before the decision moment; a clock-in at 09:00 on D-1 with no clock-out
                    // counts for 08:30 on D.
                    CheckUser(dictUser, logEntry1.LanvatiaEmployeeID, logEntry1.LoggedTime);
                }
            }
            dtReport = new System.Data.DataTable();
            dtReport.Columns.Add("Employee");
            dtReport.Columns.Add("Department");
            dtReport.Columns.Add("Present");
            foreach (KeyValuePair<int, string> kvUser in dictUserEmp)
            {
                DataRow drAdd = dtReport.NewRow();
                // An empty setting or "Clock System Code" prefixes the clock system code; any
                // other value prefixes the VIP employee ID, giving for example "117. " before the
                // name.
                if (CSetting.GetValue("employeedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "" || CSetting.GetValue("employeedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Clock System Code")
                {
                    drAdd["Employee"] = lstEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).ClockSystemCode + ". " + lstEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).FirstnameAndSurname;
                }
                else
                {
                    drAdd["Employee"] = lstEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).VIPEmployeeID + ". " + lstEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).FirstnameAndSurname;
                }

                // The department shown is the one active on the chosen date, or "N/A" when there
                // is none.
                CLanvatiaDepartment empDept = lstEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).ActiveDepartmentAtDate(dtpStart.Value);
                if (empDept != null)
                {
                    drAdd["Department"] = empDept.Name;
                }
                else
                {
                    drAdd["Department"] = "N/A";
                }
                CLanvatiaEmployee employee = lstEmployees.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key);
                // determine if employee is on leave
                LanvatiaLeave objLeave = new LanvatiaLeave(employee, dtpStart.Value, dtpStart.Value);
                // Leave overrides clock data: the first leave record's type name, in capitals,
                // replaces YES or NO.
                if (objLeave.LeaveList.Count > 0)
                {
                    drAdd["Present"] = objLeave.LeaveList[0].LeaveType.Name.ToUpper();
                }
                else
                {
                    // YES only when the clock pairing recorded this employee; every other listed
                    // employee gets NO.
                    if (dictUser.ContainsKey(kvUser.Key))
                    {
                        drAdd["Present"] = "YES";
                    }
                    else
                    {
                        drAdd["Present"] = "NO";
                    }
                }
                dtReport.Rows.Add(drAdd);
            }
        }
        private CShift DetermineShift(CLanvatiaEmployee employee, DateTime dtStart)
        {
            List<CGroupAllocation> lstShiftGroups = lstGroupAllocations.Where(x => x.LanvatiaDepartmentID == employee.ActiveDepartmentIDAtDate(dtStart)).ToList();
            foreach (CGroupAllocation grp in lstShiftGroups)
            {
                foreach (CGroupGroupAllocation grpGrp in grp.GroupGroupAllocations.Where(x => x.isActive == true))
                {
                    bool isWorkingDay = Global.g_GlobalData.DayFallsinWorkingGroupNormal(employee, dtStart) > 0;
                    bool isSpecialDay = false;
                    if (grpGrp.Group.SpecialDays != null && grpGrp.Group.SpecialDays.Count > 0)
                    {
                        isSpecialDay = grpGrp.Group.SpecialDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                    }
                    bool isExceptionDay = false;
                    if (grpGrp.Group.ExceptionDays != null && grpGrp.Group.ExceptionDays.Count > 0)
                    {
                        isExceptionDay = grpGrp.Group.ExceptionDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                    }
                    if (!isExceptionDay)
                    {
                        if (isWorkingDay || isSpecialDay)
                        {
                            foreach (CShiftGroup shiftGrp in grpGrp.Group.ShiftGroups.Where(x => x.Shift.isDisabled == false))
                            {
                                DateTime activateFrom = shiftGrp.Shift.Date_ActiveFrom;
                                activateFrom = new DateTime(activateFrom.Year, activateFrom.Month, activateFrom.Day, shiftGrp.Shift.ActiveFrom_Hour, shiftGrp.Shift.ActiveFrom_Minute, 1);
                                DateTime activeTo = shiftGrp.Shift.Date_ActiveTo;
                                activeTo = new DateTime(activeTo.Year, activeTo.Month, activeTo.Day, shiftGrp.Shift.ActiveTo_Hour, shiftGrp.Shift.ActiveTo_Minute, 59);
                                if (shiftGrp.isEnabled && activateFrom <= dtStart)
                                {
                                    if (activeTo < new DateTime(2000, 1, 1) || activeTo >= dtStart)
                                    {
                                        CShift shift = shiftGrp.Shift;
                                        if (ShiftEncapsulateTimes(shift, dtStart))
                                        {
                                            return shift;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        public static bool ShiftEncapsulateTimes(CShift shift, DateTime dtStart)
        {
            // Compares times of day only as ticks; the dates of the boundaries and of dtStart are
            // ignored.
            bool isCoverStartShift = false;
            double startBoundaryTicks = shift.ShiftStart_Boundary.TimeOfDay.Ticks;
            double endBoundaryTicks = shift.ShiftEnd_Boundary.TimeOfDay.Ticks;
            double dtEncapsulateTicks = dtStart.TimeOfDay.Ticks;
            // An end boundary earlier than the start is an overnight shift: boundaries 22:00 and
            // 06:00 cover 23:00 and 05:00 but not 12:00.
            if (endBoundaryTicks < startBoundaryTicks)
            {
                if ((dtEncapsulateTicks <= endBoundaryTicks) || (dtEncapsulateTicks >= startBoundaryTicks)
                )
                {
                    isCoverStartShift = true;
                }
            }
            else if ((dtEncapsulateTicks >= startBoundaryTicks) && (dtEncapsulateTicks <= endBoundaryTicks))
            {
                isCoverStartShift = true;
            }
            return isCoverStartShift;
        }
        private void CheckUser(Dictionary<int, DateTime> dictUsers, int LanvatiaEmployeeID, DateTime dtActual)
        {
            // Keeps the latest clock-in time per employee; LoadData only checks whether the
            // employee's key exists.
            if (!dictUsers.ContainsKey(LanvatiaEmployeeID))
            {
                dictUsers.Add(LanvatiaEmployeeID, dtActual);
            }
            else
            {
                if (dtActual > dictUsers[LanvatiaEmployeeID])
                {
                    dictUsers[LanvatiaEmployeeID] = dtActual;
                }
            }
        }
    }
}
