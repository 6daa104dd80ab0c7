/*
 * Builds a latecomers and early-leavers report on a background worker while a modal busy dialog
 * shows progress and offers cancel. Preview, print and export all save the current selections and
 * start the same worker, whose LoadData walks each day of the chosen range and, for each employee,
 * checks that day's log entries against the shift times. Rows where the employee arrived after
 * shift start or left before shift end are gathered into DataTables keyed by a per-day integer, or
 * by 0 when all days share one table. When the worker finishes, the UI thread hands those tables
 * and their header key-values to the print area, or to the exporter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ReportLibrary;
using System.Data;
using System.Data.OleDb;
using IXLEVEX.General;
using IXLEVEX.forms_reports.sharedcontrols;
using IXLEVEX.Class.Reporting;
using IXLEVEX.Class;

namespace IXLEVEX.forms_reports
{
    public partial class frmLatecomersReport : IXLEVEX.forms_display.frmBase
    {
        //ATTRIBUTES - Optional fields used throughout class
        #region ATTRIBUTES

        private CLanvatiaEmployeeList lstLanvatiaEmployees = null;

        //Key: FakeUserID Value: Your specific Report Datatable
        Dictionary<int, DataTable> dictUserDataTables = null;
        //Key: FakeUserID - Used for Page_Header_XX stuff on ReportLibrary.cs
        //Key(Dict): Unique value pertaining to that data point (Eg. Start Date/End Date/Filter1...)
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues = null;
        /// <summary>
        /// Holds an empty dictionary per report key, passed to the print area next to
        /// dictUserDataKeyValues.
        /// </summary>
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null;

        #endregion

        #region constructor
        
        /// <summary>
        /// This is the constructor for the form
        /// </summary>
        public frmLatecomersReport()
        {
            // InitializeComponent only lays out the labels and panel; the print area, selections
            // control, worker and busy dialog are field initialisers and are wired below.
            InitializeComponent();
            
            // Shows a progress bar and a cancel button; cancel is forwarded to the worker as a
            // cancellation request.
            this.frmBusy.ProgressBarVisibile = true;
            this.frmBusy.ShowCancel = true;
            this.frmBusy.Cancel += new Action(frmBusy_Cancel);
            

            // The print area fills panel1 and hosts the latecomers selection control, so the user
            // chooses options inside it.
            panel1.Controls.Add(this.ucPrintArea1);
            this.ucPrintArea1.Dock = DockStyle.Fill;
            this.ucPrintArea1.LoadSelectionControl(this.ucLateComersSelections);

            // All three actions run the same build; RunWorkerCompleted reads IsPreview and
            // IsExport to decide what to do with the result.
            this.ucPrintArea1.DoPreview += new Action(ucPrintArea1_DoPreview);
            this.ucPrintArea1.DoExport += new Action(ucPrintArea1_DoExport);
            this.ucPrintArea1.DoPrint += new Action(ucPrintArea1_DoPrint);

            // Progress reporting is on so LoadData can feed the busy dialog, and cancellation is
            // on so frmBusy_Cancel can stop it.
            this.bwBuildReport.WorkerReportsProgress = true;
            this.bwBuildReport.WorkerSupportsCancellation = true;
            this.bwBuildReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
            this.bwBuildReport.ProgressChanged += new ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
            this.bwBuildReport.DoWork += new DoWorkEventHandler(bwBuildReport_DoWork);
        }
        
        #endregion

        #region Background Worker

        /// <summary>
        /// Latest values from each progress tag, kept so every update can redraw both the day and
        /// employee counts together.
        /// </summary>
        int m_iTotalDays = 0;
        int m_iCurrentDay = 0;

        int m_iTotalEmployees = 0;
        int m_iCurrentEmployee = 0;

        private void frmBusy_Cancel()
        {
            this.bwBuildReport.CancelAsync();
        }

        private void ucPrintArea1_DoPrint()
        {
            StartBackgroundWorker();
        }

        private void ucPrintArea1_DoExport()
        {
            StartBackgroundWorker();
        }

        private void ucPrintArea1_DoPreview()
        {
            StartBackgroundWorker();
        }

        /// <summary>
        /// Settings are applied and saved before the worker starts so LoadData reads the current
        /// choices; ShowDialog is modal and returns only once RunWorkerCompleted closes the dialog.
        /// </summary>
        private void StartBackgroundWorker()
        {
            this.ucLateComersSelections.SetSettings();
            this.ucLateComersSelections.SaveDefaultSettings();

            this.bwBuildReport.RunWorkerAsync();
            this.frmBusy.ShowDialog();
        }

        private void bwBuildReport_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadData();
            // LoadData returns early on cancel, so Cancel is set from the pending flag to make
            // RunWorkerCompleted skip output.
            e.Cancel = bwBuildReport.CancellationPending;
        }

        private void bwBuildReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; the UserState tag says which counter ProgressPercentage
            // carries, so it holds counts rather than percentages.
            if (e.UserState.ToString() == "TotalDays")
            {
                m_iTotalDays = e.ProgressPercentage;
                // The day total becomes the bar maximum and the current day its value; employee
                // counts appear only in the text.
                frmBusy.ProgressBarMaximum = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "CurrentDay")
            {
                m_iCurrentDay = e.ProgressPercentage;
                frmBusy.ProgressBarValue = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "TotalEmployees")
            {
                m_iTotalEmployees = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "CurrentEmployee")
            {
                m_iCurrentEmployee = e.ProgressPercentage;
            }

            frmBusy.Progress = m_iCurrentDay + " of " + m_iTotalDays + " days.\r\n" +
                m_iCurrentEmployee + " of " + m_iTotalEmployees + " employees.";
        }

        private void bwBuildReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error or cancel the busy dialog is closed and no report is shown; only an error
            // raises a message box.
            if (e.Error != null || e.Cancelled)
            {
                frmBusy.Close();
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, "Latecomers Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // Preview and print are mutually exclusive here; export runs separately when IsExport
            // is set.
            if (this.ucPrintArea1.IsPreview)
            {
                this.ucPrintArea1.PreviewReport("Latecomers Report", dictUserDataTables, dictUserDataKeyValues, null, dictUserDataKeyValues2, null);
            }
            else if (!this.ucPrintArea1.IsExport)
            {
                this.ucPrintArea1.PrintReport("Latecomers Report", dictUserDataTables, dictUserDataKeyValues, null, dictUserDataKeyValues2, null);
            }

            if (this.ucPrintArea1.IsExport)
            {
                ExportDataTable.ExportFile(dictUserDataTables);
            }

            frmBusy.Close();
        }

        #endregion

        #region Methods

        #region LoadData

        private void LoadData()
        {
            // Fresh dictionaries each run, so nothing from an earlier build carries over.
            dictUserDataTables = new Dictionary<int, DataTable>();
            dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();
            dictUserDataKeyValues2 = new Dictionary<int, Dictionary<string, string>>();

            // Employees are fetched once for the selected departments and date range, then checked
            // against every day.
            this.lstLanvatiaEmployees = CLanvatiaDepartment.GetLanvatiaEmployeeList(this.ucLateComersSelections.SelectedLanvatiaDepartmentList, this.ucLateComersSelections.DateStart, this.ucLateComersSelections.DateEnd);

            DateTime dtCurrent = this.ucLateComersSelections.ActualStartDate;

            int iCurrentDay = 1;

            // Math.Ceiling rounds a part day up, so a span of 6.5 days reports a total of 7.
            bwBuildReport.ReportProgress(Convert.ToInt32(Math.Ceiling(this.ucLateComersSelections.ActualEndDate.Subtract(dtCurrent).TotalDays)), "TotalDays");
            DataTable dtDayDatatable = null;
            while (dtCurrent <= this.ucLateComersSelections.ActualEndDate)
            {
                // On cancel, LoadData returns with the dictionaries partly filled.
                // RunWorkerCompleted then only closes the busy dialog.
                if (bwBuildReport.CancellationPending == true)
                {
                    return;
                }

                // In per-day mode each day gets a new table of its own; otherwise one table is
                // made on the first day and reused, so every day's rows accumulate in it.
                if (CSetting.LatecomersReport_PrintPerDayPerPage)
                {
                    dtDayDatatable = GetDailyDatatable();
                    // Only the column layout of the returned table is wanted, so any rows it came
                    // with are removed.
                    dtDayDatatable.Rows.Clear();
                }
                else if (dtDayDatatable == null)
                {
                    dtDayDatatable = GetDailyDatatable();
                    dtDayDatatable.Rows.Clear();
                }
                int iCurrentEmployee = 1;

                // The employee total is re-sent each day and the employee counter restarts at 1.
                bwBuildReport.ReportProgress(this.lstLanvatiaEmployees.Count, "TotalEmployees");

                foreach (CLanvatiaEmployee objEmployee in this.lstLanvatiaEmployees)
                {
                    if (bwBuildReport.CancellationPending == true)
                    {
                        return;
                    }

                    AddEmployeeForDay(dtDayDatatable, objEmployee, dtCurrent);

                    bwBuildReport.ReportProgress(iCurrentEmployee, "CurrentEmployee");
                    iCurrentEmployee++;
                }

                // Per-day mode keys each table by its date; otherwise key 0 is used, and only the
                // first day's call registers it, since the shared table already holds later rows.
                if (CSetting.LatecomersReport_PrintPerDayPerPage)
                {
                    SetupDailyDetails(dtCurrent, dtDayDatatable);
                }
                else
                {
                    SetupDailyDetails(0, dtDayDatatable);
                }

                dtCurrent = dtCurrent.AddDays(1);

                bwBuildReport.ReportProgress(iCurrentDay, "CurrentDay");
                iCurrentDay = iCurrentDay + 1;
            }
        }

        /// <summary>
        /// Adds one row for the employee on the given day only if they arrived late or left early
        /// under the selected options; with no log entries, or no lateness, nothing is added.
        /// </summary>
        private void AddEmployeeForDay(DataTable dtDayDatatable, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtCurrent)
        {
            // Covers the whole calendar day; month and day are unpadded, so the bounds read like
            // Y/3/5 00:00:00 to Y/3/5 23:59:59.
            string strSQL = "\r\n" +
                "select * from tblLogEntryInstance\r\n" +
                "where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + "\r\n" +
                "and InstanceDate >= '" + dtCurrent.Year + "/" + dtCurrent.Month + "/" + dtCurrent.Day + " 00:00:00' \r\n" +
                "and InstanceDate <= '" + dtCurrent.Year + "/" + dtCurrent.Month + "/" + dtCurrent.Day + " 23:59:59'\r\n";

            CLogEntryInstanceList arrLogEntryInstanceList = new CLogEntryInstanceList(strSQL);

            if (arrLogEntryInstanceList.Count > 0)
            {
                CLogEntryInstance objLogEntryInstanceStart = null;
                CLogEntryInstance objLogEntryInstanceEnd = null;

                // The earliest-starting entry is used for arrival and the latest-ending one for
                // departure; with neither option selected both stay null and no row is added.
                if (arrLogEntryInstanceList.Count > 0 && this.ucLateComersSelections.LateIn)
                {
                    objLogEntryInstanceStart = arrLogEntryInstanceList.OrderBy(x => x.StartTime).First();
                }

                if (arrLogEntryInstanceList.Count > 0 && this.ucLateComersSelections.EarlyOut)
                {
                    objLogEntryInstanceEnd = arrLogEntryInstanceList.OrderByDescending(x => x.EndTime).First();
                }

                bool bLateComer = false;
                DataRow dataRow = dtDayDatatable.NewRow();
                // Writes are matched to the columns GetDailyDatatable created for the same LateIn
                // and EarlyOut options.
                dataRow["Code"] = objLanvatiaEmployee.ActiveCode;
                dataRow["Name"] = objLanvatiaEmployee.FirstnameAndSurname;
                dataRow["Department"] = objLanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent).DisplayName;
                dataRow["Date"] = dtCurrent.ToShortDateString();

                if (objLogEntryInstanceEnd != null || objLogEntryInstanceStart != null)
                {
                    DateTime? dtShiftStart = null;
                    DateTime? dtShiftEnd = null;
                    if (objLogEntryInstanceStart != null)
                    {
                        dtShiftStart = GetShiftStartTime(objLogEntryInstanceStart); //Date + Shift Start Time
                    }

                    if (objLogEntryInstanceEnd != null)
                    {
                        dtShiftEnd = GetShiftEndTime(objLogEntryInstanceEnd); //Date + Shift End Time
                    }

                    //For when scheduled shift ends after midnight
                    if (dtShiftStart != null && dtShiftEnd != null)
                    {
                        // Example for a 22:00 to 06:00 shift: a start entry at 00:10 gives shift
                        // start 22:00 that same day, after shift end 06:00, so start moves back a
                        // day and the arrival counts as 2h 10m late.
                        if (dtShiftEnd < dtShiftStart)
                        {
                            dtShiftStart = dtShiftStart.Value.AddDays(-1);
                        }
                    }

                    if (objLogEntryInstanceStart != null && this.ucLateComersSelections.LateIn)
                    {
                        if (objLogEntryInstanceStart.StartTime > dtShiftStart)
                        {
                            // Latecomer
                            dataRow["Late In"] = Time.GetTimeDisplay_HourMinute(objLogEntryInstanceStart.StartTime);
                            dataRow["Shift Start Time"] = Time.GetTimeDisplay_HourMinute(dtShiftStart.Value);
                            TimeSpan tsLate = objLogEntryInstanceStart.StartTime - dtShiftStart.Value;
                            // Only the Hours and Minutes components are used, giving text like 2h
                            // 10m.
                            dataRow["Arrived Late"] = tsLate.Hours + "h " + tsLate.Minutes + "m ";
                            bLateComer = true;
                        }
                        else
                        {
                            dataRow["Late In"] = "-";
                            dataRow["Shift Start Time"] = "-";
                            dataRow["Arrived Late"] = "-";
                        }
                    }
                    if (objLogEntryInstanceEnd != null && this.ucLateComersSelections.EarlyOut)
                    {
                        // Early leaving compares the last entry's end time with the shift end
                        // built on that entry's end date.
                        if (objLogEntryInstanceEnd.EndTime < dtShiftEnd)
                        {
                            // Early Leaver
                            dataRow["Shift End Time"] = Time.GetTimeDisplay_HourMinute(dtShiftEnd.Value);
                            dataRow["Early Out"] = Time.GetTimeDisplay_HourMinute(objLogEntryInstanceEnd.EndTime);
                            TimeSpan tsEarly = dtShiftEnd.Value - objLogEntryInstanceEnd.EndTime;
                            dataRow["Left Early"] = tsEarly.Hours + "h " + tsEarly.Minutes + "m ";
                            bLateComer = true;
                        }
                        else
                        {
                            dataRow["Early Out"] = "-";
                            dataRow["Shift End Time"] = "-";
                            dataRow["Left Early"] = "-";
                        }
                    }
                }

                // Rows are only added when at least one check flagged the employee, so on-time
                // staff never appear.
                if (bLateComer == true)
                {
                    dtDayDatatable.Rows.Add(dataRow);
                }
            }
        }

        /// <summary>
        /// Combines the calendar date of the entry's start with the shift's start hour and minute,
        /// seconds zeroed.
        /// </summary>
        private DateTime GetShiftStartTime(CLogEntryInstance objLogEntryInstanceStart)
        {
            return new DateTime(objLogEntryInstanceStart.StartTime.Year, objLogEntryInstanceStart.StartTime.Month, objLogEntryInstanceStart.StartTime.Day, objLogEntryInstanceStart.Shift.Time_ShiftStart.Hour, objLogEntryInstanceStart.Shift.Time_ShiftStart.Minute, 0);
        }

        /// <summary>
        /// Same as GetShiftStartTime but uses the entry's end date and the shift's end hour and
        /// minute.
        /// </summary>
        private DateTime GetShiftEndTime(CLogEntryInstance objLogEntryInstanceEnd)
        {
            return new DateTime(objLogEntryInstanceEnd.EndTime.Year, objLogEntryInstanceEnd.EndTime.Month, objLogEntryInstanceEnd.EndTime.Day, objLogEntryInstanceEnd.Shift.Time_ShiftEnd.Hour, objLogEntryInstanceEnd.Shift.Time_ShiftEnd.Minute, 0);
        }
        #endregion

        #region SetupDailyDetails
        void SetupDailyDetails(DateTime dtCurrent, DataTable dtDailyDatatable)
        {
            // Formatting as yyyyMMdd gives an eight-digit key equal to year*10000 + month*100 +
            // day, so each day has its own key and keys sort by date.
            int iFakeUserID = Convert.ToInt32(dtCurrent.Date.ToString("yyyyMMdd"));
            SetupDailyDetails(iFakeUserID, dtDailyDatatable);
        }

        void SetupDailyDetails(int fakeUserID, DataTable dtDailyDatatable)
        {
            // A key already present is skipped, so repeated calls for the same key neither replace
            // the table nor throw on a duplicate add.
            if (dictUserDataKeyValues.ContainsKey(fakeUserID) == false)
            {
                dictUserDataTables.Add(fakeUserID, dtDailyDatatable);
                dictUserDataKeyValues.Add(fakeUserID, new Dictionary<string, string>());
                dictUserDataKeyValues2.Add(fakeUserID, new Dictionary<string, string>());

                // The header shows Various for several departments, the one name for a single
                // department, and N/A for none.
                if (this.ucLateComersSelections.SelectedLanvatiaDepartmentList.Count > 1)
                {
                    dictUserDataKeyValues[fakeUserID].Add("Department", "Various");
                }
                else if (this.ucLateComersSelections.SelectedLanvatiaDepartmentList.Count == 1)
                {
                    dictUserDataKeyValues[fakeUserID].Add("Department", this.ucLateComersSelections.SelectedLanvatiaDepartmentList[0].DisplayName);
                }
                else
                {
                    dictUserDataKeyValues[fakeUserID].Add("Department", "N/A");
                }
                // The header date is the whole selected range, even when each page holds one day.
                dictUserDataKeyValues[fakeUserID].Add("Date", Date.GetDateDisplay(this.ucLateComersSelections.ActualStartDate) + " - " + Date.GetDateDisplay(this.ucLateComersSelections.ActualEndDate));
            }
        }
        #endregion

        #region GetTable
        
        /// <summary>
        /// Builds a select of empty-string literal columns so the returned DataTable has exactly
        /// the columns for the chosen options: four fixed columns, then three for late arrival
        /// and/or three for early leaving.
        /// </summary>
        private DataTable GetDailyDatatable()
        {
            string strSQL = "" +
                "select " +
                "'' as Code," +
                "'' as Name," +
                "'' as Department," +
                "'' as Date," + "\r\n";

                if (this.ucLateComersSelections.LateIn)
                {
                    strSQL = strSQL + "\r\n" +
                    "'' as [Late In]," +
                    "'' as [Shift Start Time]," +
                    "'' as [Arrived Late]" + "\r\n";
                }

                // A separating comma is needed only when both column groups are present.
                if (this.ucLateComersSelections.LateIn && this.ucLateComersSelections.EarlyOut)
                {
                    strSQL = strSQL + ",";
                }

                if (this.ucLateComersSelections.EarlyOut)
                {
                    strSQL = strSQL + "\r\n" +
                    "'' as [Early Out]," +
                    "'' as [Shift End Time]," +
                    "'' as [Left Early]" + "\r\n";
                }

            CAccess objCAccess = new CAccess();
            objCAccess.ExecuteSelect(strSQL);
            return objCAccess.GetDataTable();
        }
        #endregion
        #endregion
    }
}
