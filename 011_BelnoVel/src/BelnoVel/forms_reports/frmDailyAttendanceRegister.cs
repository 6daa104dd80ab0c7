/*
 * Builds a one-day attendance register for the selected departments on a background worker and
 * hands the resulting table to an embedded printing control for preview, printing or export. The
 * preview event, the print event and the build button each attach a completion handler and then
 * start the worker. The worker's DoWork runs BuildReport, which saves the chosen date and copies
 * the department selection, and then LoadData. LoadData reads clock log entries, marks who was
 * clocked in at the report time and writes one row per employee with a leave type, YES or NO. On
 * completion SetPrinterValues packs the table and its header values under key 0 for the printing
 * control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors;

using IXLEVEX;
using IXLEVEX.Class;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.Employee;
using IXLEVEX.Class.Employee.VennFormulas;
using IXLEVEX.Class.Reporting;
using BelnoVel;
using BelnoVel.Class;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.InetWorker;
using IXLEVEX.Class.Leave;
using IXLEVEX.Class.Jobs;
using IXLEVEX.forms_display;

namespace BelnoVel.forms_reports
{
    /// <summary>
    /// Summary description for frmDailyAttendanceRegister.
    /// </summary>
    public class frmDailyAttendanceRegister : frmBase {

        /// <summary>
        /// Hosted printing control that supplies the report date, start time and department
        /// selection, and renders the finished table.
        /// </summary>
        private ucPrinting printReport;
        private CAccess m_objReport;
        private DataTable dtReport;
        private int iProgressTotal;
        /// <summary>
        /// Created empty in the constructor; DetermineShift filters it by department.
        /// </summary>
        private CGroupAllocationList lstGroupAllocations;

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpPrinting;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Returned as text; LoadData converts it with Convert.ToInt16, so it must hold a whole
        /// number that is valid as an hour.
        /// </summary>
        public string StartHour {
            get { return this.printReport.StartHour; }
        }

        public string StartMinute {
            get { return this.printReport.StartMinute; }
        }

        
        /// <summary>
        /// Replaced from the printing control's selection before each build and passed to
        /// GetDistinctEmployeeList to choose whose rows appear.
        /// </summary>
        public CLanvatiaDepartmentList LanvatiaDepartments { get; set; }

        /// <summary>
        /// Report date including its time of day; LoadData tests presence at exactly this moment
        /// and looks up departments and leave on it.
        /// </summary>
        public DateTime DateStart {
            get { return this.printReport.DateStart; }
        }

        /// <summary>
        /// Replaced on every LoadData run and null until the first build finishes.
        /// </summary>
        public DataTable ReportDataTable {
            get { return this.dtReport; }
        }
        private CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();
        /// <summary>
        /// Single worker shared by preview, print and the build button; calling RunWorkerAsync
        /// while it is still busy throws InvalidOperationException.
        /// </summary>
        private BackgroundWorker bwBuildReport = new BackgroundWorker();
        private Dictionary<ReportUser, Dictionary<string, string>> dictUserClockDateTimes = new Dictionary<ReportUser, Dictionary<string, string>>();
        /// <summary>
        /// Holds a single table under key 0, rebuilt by SetPrinterValues and passed to the printing
        /// control.
        /// </summary>
        private Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        /// <summary>
        /// Header values (Department, Date, Time) for the table with the same key in
        /// dictUserDataTables.
        /// </summary>
        private Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();
        
        #region constructor/destructor

        /// <summary>
        /// The printing control is created here and docked into the print tab, replacing whatever
        /// that tab held. Each trigger adds a completion handler just before starting the worker,
        /// and that handler removes itself when it runs, so one run leads to exactly one preview or
        /// print.
        /// </summary>
        public frmDailyAttendanceRegister() {
            InitializeComponent();

            this.lstGroupAllocations = new CGroupAllocationList();

            this.tcMain.SelectedIndex = 0;

            this.printReport = new ucPrinting();
            this.tpPrinting.Controls.Clear();
            this.tpPrinting.Controls.Add(this.printReport);
            this.printReport.Dock = DockStyle.Fill;
            this.printReport.SetForDailyRegister();
            this.SetStartDates();
            // Preview path: take the current department selection, queue the preview completion
            // handler, then start the build and show the cancellable busy indicator.
            this.printReport.ExecutePreviewReport += delegate {
                SetReportDataToPrinting();
                this.bwBuildReport.RunWorkerCompleted += 
                    new RunWorkerCompletedEventHandler(this.bwBuildReport_RunWorkerCompletedForPrintingPreview);
                this.bwBuildReport.RunWorkerAsync();
                this.printReport.BusyShowCancel = true;
                this.printReport.BusyShow = true;
            };

            // Same sequence as preview, but the completion handler sends the document to the
            // printer.
            this.printReport.ExecutePrint += delegate {
                SetReportDataToPrinting();
                this.bwBuildReport.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(this.bwBuildReport_RunWorkerCompletedForPrinting);
                this.bwBuildReport.RunWorkerAsync();
                this.printReport.BusyShowCancel = true;
                this.printReport.BusyShow = true;
            };

            printReport.ExportData += printReport_ExportData;
            
            // Both flags must be set before the worker runs, because LoadData calls
            // ReportProgress, which throws InvalidOperationException when progress reporting is
            // off.
            this.bwBuildReport.WorkerReportsProgress = true;
            this.bwBuildReport.WorkerSupportsCancellation = true;  
            this.bwBuildReport.DoWork += new DoWorkEventHandler(this.bwBuildReport_DoWork);
            this.bwBuildReport.ProgressChanged += new ProgressChangedEventHandler(this.bwBuildReport_ProgressChanged);
        }

        /// <summary>
        /// Exports whatever table the last build produced.
        /// </summary>
        private void printReport_ExportData() {
            ExportDataTable.ExportFile(this.ReportDataTable);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Reset by BuildReport and incremented once for every progress message the worker sends.
        /// </summary>
        private int iCount;

        private void SetStartDates() {
            DateTime loggedTime = DateTime.Now;
            
            DateTime month1 = new DateTime(loggedTime.Year,DateTime.Now.Month,1);

            try {
                if (CSetting.GetValue("DateFrom") != "") {
                    DateTime dateStart = DateTime.Parse(CSetting.GetValue("DateFrom"));
                }
            }
            catch (Exception) {
                DateTime dateStart = DateTime.Now;
            }
        }//SetStartDates

        /// <summary>
        /// Uses the same steps as the preview event, so the result is shown as a preview.
        /// </summary>
        private void btnBuildReport_Click(object sender, EventArgs e) {
            SetReportDataToPrinting();
            this.bwBuildReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwBuildReport_RunWorkerCompletedForPrintingPreview);
            this.bwBuildReport.RunWorkerAsync();
            this.printReport.BusyShowCancel = true;
            this.printReport.BusyShow = true;
        }//btnBuildReport_Click

        /// <summary>
        /// Runs on the UI thread. ProgressPercentage carries a raw count or index here rather than
        /// a percentage, and UserState is a label such as "TotalRecords" or "CurrentRecord". Every
        /// ReportProgress call in LoadData passes a string, so ToString has a value to work on.
        /// </summary>
        private void bwBuildReport_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            this.iCount++;
            this.printReport.ReportProgress(e.ProgressPercentage, e.UserState.ToString(), "employees");
        }//bwBuildReport_ProgressChanged

        /// <summary>
        /// Removes itself first so the next run does not also preview. On error or cancellation it
        /// hides the busy indicator and returns, showing a message box only when there is an error;
        /// the previous print dictionaries stay as they were.
        /// </summary>
        private void bwBuildReport_RunWorkerCompletedForPrintingPreview(object sender, RunWorkerCompletedEventArgs e) {
            this.bwBuildReport.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.bwBuildReport_RunWorkerCompletedForPrintingPreview);
            if (e.Error != null || e.Cancelled) {
                this.printReport.BusyShow = false;
                if (e.Error != null) {
                    MessageBox.Show(e.Error.Message, "Daily Attendance Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            this.SetPrinterValues();
            printReport.PreviewReport("Daily Attendance Register", dictUserDataTables, dictUserDataKeyValues);
        }//bwBuildReport_RunWorkerCompletedForPreview

        /// <summary>
        /// Mirror of the preview handler, ending in PrintCurrentDocument instead of PreviewReport.
        /// </summary>
        private void bwBuildReport_RunWorkerCompletedForPrinting(object sender, RunWorkerCompletedEventArgs e) {
            this.bwBuildReport.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.bwBuildReport_RunWorkerCompletedForPrinting);
            if (e.Error != null || e.Cancelled) {
                this.printReport.BusyShow = false;
                if (e.Error != null) {
                    MessageBox.Show(e.Error.Message, "Daily Attendance Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            this.SetPrinterValues();
            printReport.PrintCurrentDocument("Daily Attendance Register", dictUserDataTables, dictUserDataKeyValues);
        }//bwBuildReport_RunWorkerCompletedForPrinting

        private void btnExport_Click(object sender, EventArgs e) {
            ExportDataTable.ExportFile(this.ReportDataTable);
        }//btnExport_Click

        #endregion

        #region printing

        /// <summary>
        /// A null selection leaves the previously stored department list in place.
        /// </summary>
        private void SetReportDataToPrinting() {
            if (this.printReport.SelectedLanvatiaDepartmentList != null) {
                this.LanvatiaDepartments = this.printReport.SelectedLanvatiaDepartmentList;
            }
        }//SetReportDataToPrinting

        /// <summary>
        /// Clears and refills both dictionaries under key 0. The Department header is the
        /// department's display name when exactly one is selected, "Multiple" for two or more, and
        /// "N/A" when the selection is null or empty. Date and Time are both formatted from
        /// DateStart.
        /// </summary>
        private void SetPrinterValues() {
            this.dictUserDataTables.Clear();
            this.dictUserDataKeyValues.Clear();
            this.dictUserDataTables.Add(0, this.ReportDataTable);
            this.dictUserDataKeyValues.Add(0, new Dictionary<string, string>());
            if (this.printReport.SelectedLanvatiaDepartmentList != null && this.printReport.SelectedLanvatiaDepartmentList.Count > 0) {
                if (this.printReport.SelectedLanvatiaDepartmentList.Count == 1) {
                    this.dictUserDataKeyValues[0].Add("Department", printReport.SelectedLanvatiaDepartmentList.FirstOrDefault().DisplayName);
                }
                else {
                    this.dictUserDataKeyValues[0].Add("Department", "Multiple");
                }
            }
            else {
                this.dictUserDataKeyValues[0].Add("Department", "N/A");
            }
            this.dictUserDataKeyValues[0].Add("Date", IXLEVEX.Date.GetDateDisplay(this.printReport.DateStart));
            this.dictUserDataKeyValues[0].Add("Time", IXLEVEX.Time.GetTimeDisplay_HourMinute(this.printReport.DateStart));
        }//SetPrinterValues

        #endregion


        /// <summary>
        /// Keeps the table used for CSV export in step with the latest report table.
        /// </summary>
        private void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            printReport.DataTableForCSVExport = this.ReportDataTable;
        }

        #region background

        /// <summary>
        /// Runs on a thread-pool thread. The order matters, because BuildReport sets the department
        /// list that LoadData reads. Any exception thrown here reaches the completion handlers as
        /// e.Error.
        /// </summary>
        private void bwBuildReport_DoWork(object sender, DoWorkEventArgs e) {
            BuildReport();
            LoadData();
        }
        
        #endregion

        #region private methods

        #region buildreport

        /// <summary>
        /// Saves DateStart as the current user's DateFrom setting, using Convert.ToString and so
        /// the current culture's format.
        /// </summary>
        public void BuildReport() {
            iCount = 0;
            CSetting.SetValue("DateFrom", CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(this.DateStart));
            if (this.printReport.SelectedLanvatiaDepartmentList != null) {
                this.LanvatiaDepartments = this.printReport.SelectedLanvatiaDepartmentList;
            }
        }//BuildReport
        #endregion



        /// <summary>
        /// Works out the time window, loads log entries and employees, decides presence, then
        /// builds the three-column report table.
        /// </summary>
        private void LoadData() {
            CLanvatiaEmployeeList employeeList = new CLanvatiaEmployeeList();
            DateTime dateFrom = printReport.DateStart;
            DateTime dateTo = printReport.DateStart;
            // End of the window: the report day at 23:59.
            DateTime loggedTime = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 23, 59, 00);
            // Start of the window is the configured start time on the previous day. Example:
            // StartHour "06", StartMinute "00" and report day D give D-1 06:00 to D 23:59.
            dateFrom = new DateTime(loggedTime.Year, loggedTime.Month, loggedTime.Day, Convert.ToInt16(StartHour), Convert.ToInt16(StartMinute), 00);
            dateFrom = dateFrom.AddDays(-1);
            CLanvatiaEmployeeList subSet = new CLanvatiaEmployeeList();
            // Selects log entries joined to their employee where the employee was employed at the
            // window start (or terminated after the report day), belonged to a department by the
            // end of the day, logged within the window and is not disabled. Dates come from
            // CorrectDateTime, and the hour and minute are appended without zero padding.
            string strSQL = @"
select * from tblLogEntry
inner join tblLanvatiaEmployee on tblLogEntry.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
where
exists 
    (
        select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
        LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
        and
        Date_FromEmployed <= '" + Global.g_GlobalData.CorrectDateTime(dateFrom) + " " + dateFrom.Hour + ":" + dateFrom.Minute + @"' 
        and 
        (IsTerminated = 0 or IsTerminated is null or (isTerminated = 1 and Date_ToEmployed >= '" + Global.g_GlobalData.CorrectDateTime(loggedTime) + @" 23:59'))
    ) 
and
    exists 
    (
        select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
        LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
        and
        Date_From <= '" + Global.g_GlobalData.CorrectDateTime(loggedTime) + " " + loggedTime.Hour + ":" + loggedTime.Minute + @"' 
        and 
        (IsTerminated = 0 or IsTerminated is null or (isTerminated = 1 and Date_To >= '" + Global.g_GlobalData.CorrectDateTime(loggedTime) + @" 23:59'))        
    )
and LoggedTime between '" + Global.g_GlobalData.CorrectDateTime(dateFrom) + " " + dateFrom.Hour + ":" + dateFrom.Minute + @"' and '" + Global.g_GlobalData.CorrectDateTime(loggedTime) + @" 23:59'
and isDisabled = 0
";
            // Employee ID mapped to the latest qualifying clock-in time, maintained by CheckUser;
            // a key here means "present".
            Dictionary<int, DateTime> dictUsers = new Dictionary<int, DateTime>();
       
            // Employee ID mapped to "name;department". Its keys decide which rows the report has,
            // and Add throws ArgumentException if the same ID appears twice.
            Dictionary<int, string> dictUserDepartments = new Dictionary<int, string>();
            CLogEntryList logEntryList = new CLogEntryList(strSQL);
            CLanvatiaEmployeeList distinctEmployeeList = Global.g_GlobalData.GetDistinctEmployeeList(this.LanvatiaDepartments, dateFrom, loggedTime, 0, false);

            // Both messages carry the employee count; only the label differs.
            this.bwBuildReport.ReportProgress(distinctEmployeeList.Count, "TotalEmployees");
            this.bwBuildReport.ReportProgress(distinctEmployeeList.Count, "CurrentEmployee");
            foreach (CLanvatiaEmployee employee in distinctEmployeeList) {
                dictUserDepartments.Add(employee.LanvatiaEmployeeID, employee.FirstnameAndSurname + ";" + employee.GetLastDepartmentNameForPeriod(dateFrom, loggedTime));
            }
            this.bwBuildReport.ReportProgress(logEntryList.Count, "TotalRecords");
            // An in entry is paired only when the next entry in list order is an out (event 2) for
            // the same employee, so pairing depends on the order of entries in logEntryList.
            for (int iInner = 0; iInner < logEntryList.Count; iInner++) {
                CLogEntry logEntryIn = logEntryList[iInner];
                CLogEntry logEntryOut = null;
                this.bwBuildReport.ReportProgress(iInner, "CurrentRecord");
                // Seconds are dropped so the comparisons with dateTo work to the minute.
                logEntryIn.LoggedTime = new DateTime(logEntryIn.LoggedTime.Year, logEntryIn.LoggedTime.Month, logEntryIn.LoggedTime.Day, logEntryIn.LoggedTime.Hour, logEntryIn.LoggedTime.Minute, 0);
                if (iInner + 1 < logEntryList.Count && logEntryList[iInner + 1].LogEntryEventID == 2 && logEntryList[iInner + 1].LanvatiaEmployeeID == logEntryIn.LanvatiaEmployeeID) {
                    logEntryOut = logEntryList[iInner + 1];
                    logEntryOut.LoggedTime = new DateTime(logEntryOut.LoggedTime.Year, logEntryOut.LoggedTime.Month, logEntryOut.LoggedTime.Day, logEntryOut.LoggedTime.Hour, logEntryOut.LoggedTime.Minute, 0);
                }
                if (logEntryIn != null && logEntryOut != null) {
                    logEntryIn.LoggedTime = new DateTime(logEntryIn.LoggedTime.Year, logEntryIn.LoggedTime.Month, logEntryIn.LoggedTime.Day, logEntryIn.LoggedTime.Hour, logEntryIn.LoggedTime.Minute, 0);
                    logEntryOut.LoggedTime = new DateTime(logEntryOut.LoggedTime.Year, logEntryOut.LoggedTime.Month, logEntryOut.LoggedTime.Day, logEntryOut.LoggedTime.Hour, logEntryOut.LoggedTime.Minute, 0);
                    // Present when an in entry (event 1) and its out bracket the report moment,
                    // inclusive. Example: in 08:00, out 17:00, report time 10:30 gives present;
                    // report time 17:30 gives not present from this pair.
                    if (logEntryIn.LogEntryEventID == 1 && dateTo >= logEntryIn.LoggedTime && dateTo <= logEntryOut.LoggedTime) {
                        if (logEntryOut != null && logEntryOut.LogEntryEventID == 2 && logEntryIn.LanvatiaEmployeeID == logEntryOut.LanvatiaEmployeeID) {  // in / out
                            if (logEntryIn.LoggedTime <= dateTo && logEntryOut.LoggedTime >= dateTo) {
                                this.CheckUser(dictUsers, logEntryIn.LanvatiaEmployeeID, logEntryIn.LoggedTime);
                            }
                            // strip the out, because this was a combination and we do not need to evaluate it twice
                            iInner++;
                        }
                        else {
                            this.CheckUser(dictUsers, logEntryIn.LanvatiaEmployeeID, logEntryIn.LoggedTime);
                        }
                        if (logEntryOut != null && logEntryOut.LogEntryEventID == 1) {
                            this.CheckUser(dictUsers, logEntryIn.LanvatiaEmployeeID, logEntryIn.LoggedTime);
                        }
                    }
                }
                else if (logEntryIn != null && logEntryIn.LogEntryEventID == 1 && logEntryOut == null && dateTo >= logEntryIn.LoggedTime) { // in / out
                    this.CheckUser(dictUsers, logEntryIn.LanvatiaEmployeeID, logEntryIn.LoggedTime);
                }
            }
            // Every column holds text: the display name, the department at DateStart, and either a
            // leave type or YES/NO.
            this.dtReport = new DataTable();
            this.dtReport.Columns.Add("Employee");
            this.dtReport.Columns.Add("Department");
            this.dtReport.Columns.Add("Present");

            DataRow dRow = null;
            foreach (KeyValuePair<int, string> kvUser in dictUserDepartments) {
                dRow = this.dtReport.NewRow();
                // An empty setting or "Clock System Code" puts the clock system code before the
                // name; any other value uses VIPEmployeeID.
                if (CSetting.GetValue("employeedisplay",CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "" || CSetting.GetValue("employeedisplay", CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Clock System Code") {
                    dRow["Employee"] = subSet.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).ClockSystemCode + ". " + subSet.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).FirstnameAndSurname;
                }
                else {
                    dRow["Employee"] = subSet.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).VIPEmployeeID + ". " + subSet.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key).FirstnameAndSurname;
                }

                CLanvatiaEmployee employee = subSet.FirstOrDefault(x => x.LanvatiaEmployeeID == kvUser.Key);
                
                // Department active on DateStart, written as "N/A" when there is none.
                CLanvatiaDepartment dept = employee.ActiveDepartmentAtDate(DateStart);
                
                if(dept != null) {
                    dRow["Department"] = dept.Name;
                }
                else {
                    dRow["Department"] = "N/A";
                }
                      

                
                CLanvatiaEmployee lanvatiaEmployee = null;
                lanvatiaEmployee = employeeList.FirstOrDefault(x=> x.LanvatiaEmployeeID == kvUser.Key);
                // Leave covering DateStart takes priority over clock data: the first leave entry's
                // type name, in upper case, becomes the Present value. Example: a leave type of
                // "Sick" gives "SICK".
                LanvatiaLeave currentLeave = new LanvatiaLeave(lanvatiaEmployee,DateStart,DateStart,null);

                if (currentLeave.LeaveList.Count > 0) {
                    dRow["Present"] = currentLeave.LeaveList[0].LeaveType.Name.ToUpper();
                }
                else {
                    // Without leave, YES means at least one qualifying clock-in reached CheckUser.
                    if (dictUsers.ContainsKey(kvUser.Key)) {
                        dRow["Present"] = "YES";
                    }
                    else {
                        dRow["Present"] = "NO";
                    }
                }

                this.dtReport.Rows.Add(dRow);
            }
        }

        /// <summary>
        /// Looks at allocations for the employee's department on dtStart. Within each active group
        /// allocation it skips exception days and requires either a normal working-group day or a
        /// special day. It returns the first enabled, non-disabled shift whose active date range
        /// contains dtStart and whose time boundaries contain its time of day, or null if none
        /// does.
        /// </summary>
        private CShift DetermineShift(CLanvatiaEmployee employee, DateTime dtStart) {
            // first get shift on group
            List<CGroupAllocation> groupAllocations = lstGroupAllocations.Where(x => x.LanvatiaDepartmentID == employee.ActiveDepartmentIDAtDate(dtStart)).ToList();
            
            foreach (CGroupAllocation allocation in groupAllocations) {
                foreach (CGroupGroupAllocation groupAllocation in allocation.GroupGroupAllocations.Where(x=> x.isActive == true)) {
                    bool isInWorkingGroup = Global.g_GlobalData.DayFallsinWorkingGroupNormal(employee, dtStart) > 0;

                    bool isSpecialDay = false;
                    if (groupAllocation.Group.SpecialDays != null && groupAllocation.Group.SpecialDays.Count > 0) {
                        // The ToShortDateString and Parse round trip removes the time, so only the
                        // calendar date is compared with the day lists.
                        isSpecialDay = groupAllocation.Group.SpecialDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                    }

                    bool exceptionDay = false;
                    if (groupAllocation.Group.ExceptionDays != null && groupAllocation.Group.ExceptionDays.Count > 0) {
                        exceptionDay = groupAllocation.Group.ExceptionDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                    }

                    if (!exceptionDay) {
                        if (isInWorkingGroup || isSpecialDay) {

                            foreach (CShiftGroup shiftGroup in groupAllocation.Group.ShiftGroups.Where(x=>x.Shift.isDisabled == false)) {

                                DateTime shiftStart = shiftGroup.Shift.Date_ActiveFrom;
                                // Start seconds are set to 1 and end seconds to 59, so the active
                                // range covers whole minutes at both ends.
                                shiftStart = new DateTime(shiftStart.Year, shiftStart.Month, shiftStart.Day, shiftGroup.Shift.ActiveFrom_Hour, shiftGroup.Shift.ActiveFrom_Minute, 1);

                                    DateTime shiftEnd = shiftGroup.Shift.Date_ActiveTo;
                                    shiftEnd = new DateTime(shiftEnd.Year, shiftEnd.Month, shiftEnd.Day, shiftGroup.Shift.ActiveTo_Hour, shiftGroup.Shift.ActiveTo_Minute, 59);

                                if (shiftGroup.isEnabled && shiftStart <= dtStart) {
                                    // An end earlier than the fixed cutoff counts as having no end
                                    // date.
                                    if (shiftEnd < new DateTime(2000, 1, 1) || shiftEnd >= dtStart) {

                                        CShift shift = shiftGroup.Shift;

                                        if (ShiftEncapsulateTimes(shift, dtStart) == true) {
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

        /// <summary>
        /// Check to see if a shift has a test time between the shifts start and end times
        /// </summary>
        /// <param name="shift"></param>
        /// <param name="dtStart"></param>
        /// <returns></returns>
        public static Boolean ShiftEncapsulateTimes(CShift shift, DateTime dtStart) {
            // Only times of day are compared, as ticks. When the end is before the start, the
            // shift runs past midnight and either side matches: 22:00 to 06:00 accepts 02:00 and
            // 23:00 but rejects 12:00. Otherwise both bounds are inclusive: 08:00 to 17:00 accepts
            // 17:00 exactly.
            Boolean blnReturn = false;
            double doubleShiftStart = shift.ShiftStart_Boundary.TimeOfDay.Ticks;
            double doubleShiftEnd = shift.ShiftEnd_Boundary.TimeOfDay.Ticks;
            double doubleTestTime = dtStart.TimeOfDay.Ticks;
            //when doubleShiftEnd is less than doubleShiftStart (mid day error)
            if (doubleShiftEnd < doubleShiftStart) { //mid day error
                if ((doubleTestTime <= doubleShiftEnd) || (doubleTestTime >= doubleShiftStart)) {
                    blnReturn = true;
                }
            }
            else {
                if ((doubleTestTime >= doubleShiftStart) && (doubleTestTime <= doubleShiftEnd)) {
                    blnReturn = true;
                }
            }
            return blnReturn;
        }

        /// <summary>
        /// Keeps the latest time for each employee. Example: calls with 08:00 and then 13:00 store
        /// 13:00, and a later 07:00 leaves it unchanged.
        /// </summary>
        private void CheckUser(Dictionary<int, DateTime> dictUsers, int LanvatiaEmployeeID, DateTime dtActual) {
            if (!dictUsers.ContainsKey(LanvatiaEmployeeID)) {
                dictUsers.Add(LanvatiaEmployeeID, dtActual);
            }
            else {
                if (dtActual > dictUsers[LanvatiaEmployeeID]) {
                    dictUsers[LanvatiaEmployeeID] = dtActual;
                }
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Releases designer components and then defers to the base form.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose (disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpPrinting = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpPrinting);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.HotTrack = true;
            this.tcMain.Location = new System.Drawing.Point(0, 28);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(1111, 682);
            this.tcMain.TabIndex = 8;
            // 
            // tpPrinting
            // 
            this.tpPrinting.BackColor = System.Drawing.Color.White;
            this.tpPrinting.Location = new System.Drawing.Point(4, 25);
            this.tpPrinting.Name = "tpPrinting";
            this.tpPrinting.Size = new System.Drawing.Size(1103, 653);
            this.tpPrinting.TabIndex = 2;
            this.tpPrinting.Text = "Print Report";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1111, 2);
            this.label6.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1111, 26);
            this.label7.TabIndex = 11;
            this.label7.Text = "Daily Attendance Register";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDailyAttendanceRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1111, 710);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmDailyAttendanceRegister";
            this.Text = "Daily Attendance Register";
            this.tcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
