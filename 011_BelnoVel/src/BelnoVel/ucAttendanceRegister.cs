/*
 * Builds an attendance register with one row per selected employee and one column per day from the
 * filter's start date to its end date, each day cell showing worked hours, a leave type name,
 * "Absent" or "-". The shared filter control supplies the dates and the employee or department
 * selection. Its BuildReport event builds on the UI thread and shows the Report tab. Preview and
 * print first ask it to select data, then run BuildReport on a background worker whose completion
 * passes the table and header values to the printing control. The table is kept in dtReport, and
 * the export grid and both CSV exports read it through ReportDatatable.
 */
using IXLEVEX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
// Custom
using IXLEVEX.Class.Reporting;
using IXLEVEX.Class.Leave;
using IXLEVEX.Class;
using IXLEVEX.Class.Global;
using IXLEVEX.forms_reports.sharedcontrols;
using Class = IXLEVEX.Class;

namespace BelnoVel
{
    public partial class ucAttendanceRegister : UserControl
    {
        CAccess objLeave = new CAccess();

        DataGridViewCellStyle styleStart = new DataGridViewCellStyle();
        DataGridViewCellStyle styleEnd = new DataGridViewCellStyle();
        DataGridViewCellStyle styleInvalid = new DataGridViewCellStyle();

        /// <summary>
        /// Group allocations passed to ActiveShiftOnDay when deciding whether an employee has a
        /// shift on a given day.
        /// </summary>
        private CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();

        /// <summary>
        /// The filter control is the shared instance from ActiveScreens, so the constructor moves
        /// it into the Setup tab instead of creating a new one.
        /// </summary>
        private ucReportData ucReportData = ActiveScreens.ucReportData;

        /// <summary>
        /// Keyed by report section: BuildReport clears both dictionaries and fills only key 0, with
        /// the table and its header values, for the printing control.
        /// </summary>
        Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();

        /// <summary>
        /// Runs BuildReport off the UI thread for preview and print; the UserState of each progress
        /// message is a tag that the printing control reads.
        /// </summary>
        BackgroundWorker bwBuildReport = new BackgroundWorker();

        private DataTable dtReport;
        private ucPrinting printReport;
        /// <summary>
        /// Set by the preview or print trigger and read on completion to choose between
        /// PreviewReport and PrintCurrentDocument.
        /// </summary>
        private bool IsPreview;

        public ucAttendanceRegister()
        {
            InitializeComponent();

            // Opens on the Print Report tab, which is index 2.
            tcMain.SelectedIndex = 2;

            tcMain.TabPages[0].Controls.Clear();
            tcMain.TabPages[0].Controls.Add(ucReportData);
            ucReportData.Dock = DockStyle.Fill;

            printReport = new ucPrinting();
            // GetColumnArray returns an empty list, so the printing control starts with no
            // predefined columns.
            printReport.UpdateColumns(GetColumnArray());

            tpPrinting.Controls.Clear();
            tpPrinting.Controls.Add(printReport);
            printReport.Dock = DockStyle.Fill;

            // Direct build from the filter control: builds the table, rebinds the export grid to
            // ReportDatatable and switches to the Report tab.
            ucReportData.BuildReport += new System.Action(delegate()
            {
                BuildReport();
                dgvExportView.DataBindings.Clear();
                dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
                dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
                tcMain.SelectedIndex = 1;
            });

            printReport.ExecutePreviewReport += new System.Action(delegate()
            {
                IsPreview = true;
                // Subscribes just before requesting data; the handler removes itself when it runs,
                // so one request starts one background build.
                ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompleted);
                printReport.SyncReportDataAndPrintData(ucReportData);
                ucReportData.SelectData(true, null, true);
                printReport.BusyShowCancel = true;
                printReport.BusyShow = true;
            });
            // Same sequence as preview; only IsPreview differs, and that decides the output when
            // the worker completes.
            printReport.ExecutePrint += new System.Action(delegate()
            {
                IsPreview = false;
                ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompleted);
                printReport.SyncReportDataAndPrintData(ucReportData);
                ucReportData.SelectData(true, null, true);
                printReport.BusyShowCancel = true;
                printReport.BusyShow = true;
            });

            printReport.ExportData += new Action(printReport_ExportData);

            bwBuildReport.WorkerReportsProgress = true;
            bwBuildReport.WorkerSupportsCancellation = true;
            bwBuildReport.DoWork += new DoWorkEventHandler(bwBuildReport_DoWork);
            bwBuildReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
            bwBuildReport.ProgressChanged += new ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
        }

        /// <summary>
        /// The percentage argument carries a count and UserState carries a tag such as
        /// TotalEmployees or CurrentRecord, both set by BuildReport.
        /// </summary>
        void bwBuildReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            printReport.ReportProgress(e.ProgressPercentage, e.UserState.ToString(), "employees");
        }

        /// <summary>
        /// Runs on the UI thread after BuildReport ends. If BuildReport threw, it hides the busy
        /// display, shows the message and leaves the binding and output untouched. Otherwise it
        /// rebinds the grid to the new table and sends both dictionaries to print or preview.
        /// </summary>
        void bwBuildReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                printReport.BusyShow = false;
                MessageBox.Show(e.Error.Message, "Attendance Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dgvExportView.DataBindings.Clear();
            dgvExportView.DataBindings.Add(new Binding("DataSource", this, "ReportDatatable"));
            dgvExportView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvExportView_DataBindingComplete);
            if (!IsPreview)
            {
                printReport.PrintCurrentDocument("Attendance Register", dictUserDataTables, dictUserDataKeyValues, null, null, null, null);
            }
            else
            {
                // Unlike printing, preview also passes the filter control's employee error value.
                printReport.PreviewReport("Attendance Register", dictUserDataTables, dictUserDataKeyValues, ucReportData.LanvatiaEmployeeError, null, null, null, null);
            }
            printReport.BusyShow = false;
        }

        void bwBuildReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BuildReport();
        }

        void printReport_ExportData()
        {
            Class.Reporting.ExportDataTable.ExportFile(dtReport);
        }

        /// <summary>
        /// Runs after the filter control has selected data; the handler is removed first so that a
        /// later preview or print subscription starts only its own run.
        /// </summary>
        void ucReportData_SelectDataCompleted()
        {
            ucReportData.SelectDataCompleted -= new Action(ucReportData_SelectDataCompleted);
            bwBuildReport.RunWorkerAsync();
        }

        public DataTable ReportDatatable
        {
            get
            {
                return dtReport;
            }
        }

        /// <summary>
        /// Rebuilds dtReport and both dictionaries from the current filter. The columns are User
        /// ID, Name and Department, then one per day from DateStart to DateEnd inclusive, so 1 to 3
        /// March gives 6 columns. Progress is reported through bwBuildReport.
        /// </summary>
        private void BuildReport()
        {
            dictUserDataTables.Clear();
            dictUserDataKeyValues.Clear();

            // Selects results with nTAResult 8 to 10 and turns nDateTime, a count of seconds since
            // 1970-01-01, into a datetime that is bounded by the corrected start and end dates.
            string sSQL = "\r\n" +
                "select DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,\r\n" +
                "nUserIdn, nTAResult from TB_TA_Result\r\n" +
                "where nTAResult > 7 and nTAResult < 11 and\r\n" +
                "DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + Class.Global.g_GlobalData.CorrectDateTime(ucReportData.DateStart) + "' and\r\n" +
                "DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + Class.Global.g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + "' \r\n" +
                "order by loggedtime\r\n";
            objLeave.ExecuteSelect(sSQL);

            AttendanceRegister reportAtt = new AttendanceRegister();

            DateTime dtUse = ucReportData.DateStart;

            DateTime dtStart = ucReportData.DateStart;
            DateTime dtEnd = ucReportData.DateEnd;

            dtReport = new DataTable();
            dtReport.Columns.Add("User ID");
            dtReport.Columns.Add("Name");
            dtReport.Columns.Add("Department");
            // Each day column's header joins the display date and the day name; the loop leaves
            // dtUse one day past dtEnd.
            while (dtUse <= dtEnd)
            {
                dtReport.Columns.Add(Date.GetDateDisplay(dtUse) + " " + dtUse.DayOfWeek.ToString());
                dtUse = dtUse.AddDays(1);
            }


            DataRow drDATable = dtReport.NewRow();
            drDATable["User ID"] = "";
            drDATable["Name"] = "";
            drDATable["Department"] = "";

            int D = 3;

            while (dtUse <= dtEnd)
            {
                drDATable[D] = dtUse.ToShortDateString() + " - " + dtUse.DayOfWeek.ToString();
                D++;
                dtUse = dtUse.AddDays(1);
            }


            CLanvatiaEmployeeList employees = null;
            CLogEntryInstanceList lstLogEntries = null;
            // A department selection takes the employees and log entries of the chosen departments
            // within the range. Otherwise the chosen employee list is used as it stands. Clockings
            // are loaded up to the end of the To day, the last day column.
            if (ucReportData.SelectDepartment && ucReportData.SelectedLanvatiaDepartmentList != null)
            {
                employees = CLanvatiaDepartment.GetLanvatiaEmployeeList(ucReportData.SelectedLanvatiaDepartmentList, dtStart, dtEnd);
                lstLogEntries = CLanvatiaDepartment.GetLogEntryInstanceList(ucReportData.SelectedLanvatiaDepartmentList, dtStart, dtEnd.Date.AddDays(1));
            }
            else
            {
                employees = ucReportData.SelectedLanvatiaEmployeeList;
                lstLogEntries = CLanvatiaEmployee.GetLogEntryInstanceList(ucReportData.SelectedLanvatiaEmployeeList, ucReportData.DateStart, dtEnd.Date.AddDays(1));
            }

            // Counts travel in the percentage argument, starting with the employee total tagged
            // TotalEmployees.
            bwBuildReport.ReportProgress(employees.Count, "TotalEmployees");

            int iEmpCount = 1;

            foreach (CLanvatiaEmployee employee in employees)
            {
                LanvatiaLeave leave = new LanvatiaLeave(employee, dtStart, dtEnd);
                DataRow drDT = dtReport.NewRow();

                // The current user's employeedisplay setting picks the ID column: an empty value
                // or Clock System Code gives the clock code, and any other value gives the VIP
                // employee ID.
                if (CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "" || CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Clock System Code")
                {
                    drDT[0] = employee.ClockSystemCode;
                }
                else
                {
                    drDT[0] = employee.VIPEmployeeID;
                }

                drDT[1] = employee.FirstnameAndSurname;

                // At this point dtUse is one day past DateEnd, left there by the column loop or by
                // the previous employee's day loop, so the department shown is the one active on
                // that day.
                if (employee.ActiveDepartmentAtDate(dtUse) != null)
                {
                    drDT[2] = employee.ActiveDepartmentAtDate(dtUse).Name;
                }
                else
                {
                    drDT[2] = "N/A";
                }

                dtUse = dtStart;
                int iCount2 = 3;

                // This employee's entries are filtered once so that each per-day lookup scans only
                // them.
                List<CLogEntryInstance> employeeDatesLogged = lstLogEntries.Where(x => x.LanvatiaEmployeeID == employee.LanvatiaEmployeeID).ToList();
                // The day count is inclusive: 1 to 3 March gives 2 + 1 = 3, sent as TotalRecords
                // before the CurrentRecord counts for each day.
                int totalRecordCount = dtEnd.Subtract(dtStart).Days + 1;
                int iCurrentCount = 1;
                bwBuildReport.ReportProgress(totalRecordCount, "TotalRecords");
                while (dtUse <= dtEnd)
                {
                    List<CLogEntryInstance> lstDayLogEntries = employeeDatesLogged.Where(x => x.InstanceDate.Date == dtUse.Date).ToList();
                    // A day needs both an active shift and a place in the normal working group
                    // before a missing clocking can mark it absent.
                    bool bWorkDay = employee.ActiveShiftOnDay(m_GroupALlocations, dtUse);
                    bool bNormalWorkingDay = Class.Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(employee, dtUse, true);
                    {
                        var logsCount = lstDayLogEntries.Count;
                        // Absent means a working day with no entries. A non-working day with no
                        // entries keeps "-", and any day with entries shows hours even when it is
                        // not a working day.
                        var iAbsent = bNormalWorkingDay && bWorkDay && logsCount == 0;
                        drDT[iCount2] = "-";
                        if (iAbsent)
                        {
                            // Leave that covers the day replaces Absent with the name of the leave
                            // type.
                            string sLeave = isOnLeave(leave, dtUse);
                            if (sLeave != "")
                            {
                                drDT[iCount2] = sLeave;
                            }
                            else
                            {
                                drDT[iCount2] = "Absent";
                            }
                        }
                        else if (logsCount > 0)
                        {
                            // Each entry gives its total hours minus its lunch hours; the sum is
                            // rounded to 2 places before conversion. Entries of 8.5 h with 0.5 h
                            // lunch and 2 h with no lunch give 8 + 2 = 10.
                            var totalHrs = lstDayLogEntries.Sum(x => (x.TotalHours - x.TotalLunchHours));
                            drDT[iCount2] = Time.ConvertDecimalToHours(Math.Round(totalHrs, 2));
                        }
                        iCount2++;
                        dtUse = dtUse.AddDays(1);
                        bwBuildReport.ReportProgress(iCurrentCount, "CurrentRecord");
                        iCurrentCount++;
                    }
                }

                dtReport.Rows.Add(drDT);
                bwBuildReport.ReportProgress(iEmpCount, "CurrentEmployee");
                iEmpCount++;
            }


            // Key 0 is the only section handed to the printing control.
            dictUserDataTables.Add(0, dtReport);
            dictUserDataKeyValues.Add(0, new Dictionary<string, string>());

            string sDepartment = "All";
            string sEmployee = "All";

            // Header summary: a single selected department is named with Employee set to Multiple.
            // A single selected employee is named with the department active now, not at the
            // report dates, or N/A if there is none. Any other selection gives Multiple for both.
            if(ucReportData.SelectDepartment && ucReportData.SelectedLanvatiaDepartmentList != null && ucReportData.SelectedLanvatiaDepartmentList.Count==1)
            {
                sDepartment = ucReportData.SelectedLanvatiaDepartmentList.FirstOrDefault().DisplayName;
                sEmployee = "Multiple";
            }
            else if (ucReportData.SelectEmployee && ucReportData.SelectedLanvatiaEmployeeList.Count == 1)
            {
                sEmployee = ucReportData.SelectedLanvatiaEmployeeList.FirstOrDefault().FirstnameAndSurname;
                var activeDepartment = ucReportData.SelectedLanvatiaEmployeeList.FirstOrDefault().ActiveDepartmentAtDate(DateTime.Now);
                sDepartment = activeDepartment != null ? activeDepartment.DisplayName : "N/A";
            }
            else
            {
                sEmployee = "Multiple";
                sDepartment = "Multiple";
            }
            dictUserDataKeyValues[0].Add("Department:", sDepartment);
            dictUserDataKeyValues[0].Add("Employee", sEmployee);
            // The date range comes from the printing control's dates, while the day columns were
            // built from the filter's DateStart and DateEnd.
            dictUserDataKeyValues[0].Add("Date", Date.GetDateDisplay(printReport.DateStart) + " - " + Date.GetDateDisplay(printReport.DateEnd));
        }

        /// <summary>
        /// Returns the leave type name of the first leave whose from and to dates include the day,
        /// comparing dates only, and an empty string when no leave matches.
        /// </summary>
        string isOnLeave(LanvatiaLeave leave, DateTime dtDate)
        {
            if (leave.LeaveList.FirstOrDefault(x => x.LeaveTakenFrom.Date <= dtDate.Date && x.LeaveTakenTo.Date >= dtDate.Date) != null)
            {
                return leave.LeaveList.FirstOrDefault(x => x.LeaveTakenFrom.Date <= dtDate.Date && x.LeaveTakenTo.Date >= dtDate.Date).LeaveType.Name;
            }

            return "";
        }

        /// <summary>
        /// After each binding, the printing control's CSV export source is set to the current
        /// table.
        /// </summary>
        void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            printReport.DataTableForCSVExport = ReportDatatable;
        }

        private void ucAttendanceRegister_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports the last built table, the same table that the printing control's export uses.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Class.Reporting.ExportDataTable.ExportFile(ReportDatatable);
        }

        public List<string> GetColumnArray()
        { 
            List<string> list = new List<string>();
            return list;
        }

        private void btnShowHideFilter_Click(object sender, EventArgs e)
        {
            printReport.ShowHideFilterButtonClicked(btnShowHideFilter);
        }
    }
}
