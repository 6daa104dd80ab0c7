/*
 * Hosts the employee report screen: a print/preview control on the first tab and a
 * report-customization control on the second, wired together through events. Preview, print and
 * export each persist the batch-values setting, attach a one-shot handler to the shared
 * ucReportData's SelectDataCompleted and ask it to select data; that handler starts bwBuildReport,
 * whose DoWork runs CompleteReport. CompleteReport loads the chosen report setup, creates one
 * empty DataTable per employee (or a single table under key 0 when printing sequentially), fills
 * header key/value dictionaries, and calls AddRows to walk every day in the range and turn log
 * entries, leave and absences into rows. When the worker finishes, DisplayReport passes the
 * tables, dictionaries and per-row style strings to the print control for preview or printing, and
 * optionally exports them. The fields PREVIEW, isExport and isCancelled, together with the running
 * day and grand totals, carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXLEVEX;
using BelnoVel;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.Reporting;
using System.Linq;
using IXLEVEX.Class.Leave;
using IXLEVEX.forms_reports.sharedcontrols;
using Class = IXLEVEX.Class;

namespace BelnoVel
{
    public partial class ucEmployeeTransactionList : UserControl
    {
        
        /// <summary>
        /// Runs the TB_TA_Result query at the start of every report build in CompleteReport.
        /// </summary>
        private CAccess objLeave = new CAccess();
        private string m_sOvertimePrefix = "O/Time ";
        /// <summary>
        /// Shared data-selection control taken once at construction; it supplies the date range,
        /// employee or department selection and error list, and raises BuildReport and
        /// SelectDataCompleted.
        /// </summary>
        private ucReportData ucReportData = ActiveScreens.ucReportData;
        private DataGridViewCellStyle styleTotal = new DataGridViewCellStyle();
        BackgroundWorker bw_BuildForPrinting = new BackgroundWorker();
        private CLeaveTypeList LeaveTypeList = new IXLEVEX.CLeaveTypeList();
        /// <summary>
        /// Holds the column-template query result; it is recreated on every build and stays null
        /// until the first one, which is why ReportDataTable checks it.
        /// </summary>
        private CAccess m_objReport;
        private CGroupAllocationList gal;
        private List<string> lstReportShfitList;
        private List<string> lstReportOvertimeList;
        private CReportCustomFieldList lstReportCustField;
        BackgroundWorker bwBuildReport = new BackgroundWorker();
        /// <summary>
        /// One entry per output row, appended in the same order rows are added to the tables: a
        /// bold/background style string for total rows, an empty string for ordinary rows. Replaced
        /// with a new list on each build.
        /// </summary>
        List<String> lstPrintParameters = new List<string>();
        /// <summary>
        /// Cache behind EmptyValue; it is filled from the print control the first time it is read.
        /// </summary>
        string m_sEmpty = "";
        ucPrinting printReport;
        /// <summary>
        /// Chooses between PreviewReport and PrintCurrentDocument in DisplayReport; set by the
        /// event entry points and set again by the matching SelectDataCompleted handler.
        /// </summary>
        bool PREVIEW = true;
        /// <summary>
        /// Output tables keyed by employee ID, or by 0 alone when the setup prints sequentially and
        /// every employee shares one table.
        /// </summary>
        Dictionary<int, DataTable> dictUserDataTables = new Dictionary<int, DataTable>();
        /// <summary>
        /// Header values per table key (custom field titles mapped to values, department, period),
        /// plus export batch values when AddExportValues fills them.
        /// </summary>
        Dictionary<int,Dictionary<string, string>> dictUserDataKeyValues = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// Second key/value set per table key; it gets an entry alongside dictUserDataKeyValues and
        /// is otherwise filled only by AddExportValues.
        /// </summary>
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// Third key/value set; it is cleared on each build and passed to AddExportValues and to
        /// the print control, but CompleteReport adds no keys to it itself.
        /// </summary>
        Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// A select of empty-string columns, one per report column heading, built by
        /// BuildDataTableSQL; running it gives a DataTable whose schema matches the report layout.
        /// </summary>
        string m_SQL_Complete = "";

        /// <summary>
        /// InitializeComponent has to run first because the steps below use tcMain and tpPrinting,
        /// which it creates.
        /// </summary>
        public ucEmployeeTransactionList()
        {
            InitializeComponent();

            this.tcMain.SelectedIndex = 0;
            printReport = new ucPrinting();
            // The print control receives its column list before it is added to the tab.
            printReport.UpdateColumns(GetColumnArray());
            printReport.SetForEmployeeReport();
            printReport.ShowUserReportSetupSelection();

            // The per-user setting is stored as a string and parsed only when non-empty, so a
            // missing setting leaves the print control's default; Boolean.Parse throws on any text
            // other than true or false in any letter case.
            if (!string.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("EmployeeReport_ShowExportBatchValues", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
            {
                printReport.ShowExportBatchValues = Boolean.Parse(IXLEVEX.CSetting.GetValue("EmployeeReport_ShowExportBatchValues", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            // The designer-created tab is emptied and the print control docked to fill it.
            this.tpPrinting.Controls.Clear();
            this.tpPrinting.Controls.Add(printReport);
            printReport.Dock = DockStyle.Fill;
            // On cancel, the busy indicator is hidden, isCancelled stops DisplayReport from
            // showing anything, and CancelAsync sets CancellationPending, which CompleteReport and
            // AddRows poll between steps so they return early.
            printReport.Cancelled += () =>
            {
                this.printReport.BusyShow = false;
                this.isCancelled = true;
                this.bwBuildReport.CancelAsync();
            };

            // This path calls BuildReport directly on the current thread rather than through
            // bwBuildReport; any exception is shown in a message box instead of propagating.
            this.ucReportData.BuildReport += () =>
                {
                    try
                    {
                        BuildReport();
                        this.tcMain.SelectedIndex = 0;
                    }
                    catch (Exception ex)
                    {
                        Class.Global.g_GlobalData.ShowMessageBox("Error Occurred", "An error as occurred. Please report this to Dalnonix: " + ex.Message);
                    }
                };

            // Preview: isExport is cleared so DisplayReport does not also export.
            printReport.ExecutePreviewReport += () =>
                {
                    this.isExport = false;
                    PREVIEW = true;
                    ExecutePreview();
                };

            // Print mirrors ExecutePreview, but attaches the printing-specific completion handler
            // so PREVIEW ends up false when the worker starts.
            printReport.ExecutePrint += () =>
                {
                    this.isExport = false;
                    PREVIEW = false;
                    try
                    {
                        IXLEVEX.CSetting.SetValue("EmployeeReport_ShowExportBatchValues", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, printReport.ShowExportBatchValues.ToString());
                        // The handler is attached before SelectData is called, so a completion
                        // raised during that call is still caught.
                        this.ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompletedForPrinting);
                        this.printReport.SyncReportDataAndPrintData(this.ucReportData);
                        this.ucReportData.SelectData(true, null, true);
                        this.printReport.BusyShowCancel = true;
                        this.printReport.BusyShow = true;
                    }
                    catch (Exception ex)
                    {
                        Class.Global.g_GlobalData.ShowMessageBox("Error Occurred", "An error as occurred. Please report this to Dalnonix: " + ex.Message);
                    }
                };
            // Export reuses the preview path with isExport set; DisplayReport writes the export
            // file after the preview has been built.
            printReport.ExportData += new Action(printReport_ExportData);

            // Progress reporting and cancellation must be enabled here: ReportProgress and
            // CancelAsync throw InvalidOperationException on a worker that does not support them.
            this.bwBuildReport.WorkerReportsProgress = true;
            this.bwBuildReport.WorkerSupportsCancellation = true;
            this.bwBuildReport.ProgressChanged += new ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
            this.bwBuildReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
            this.bwBuildReport.DoWork += new DoWorkEventHandler(bwBuildReport_DoWork);

            // Report Customization
            IXLEVEX.forms_reports.sharedcontrols.ucReportCustomization ucReportCustomization = new IXLEVEX.forms_reports.sharedcontrols.ucReportCustomization();
            // Index 1 is the "Customize Employee Report" tab, based on the order the designer adds
            // the pages.
            this.tcMain.TabPages[1].Controls.Add(ucReportCustomization);
            ucReportCustomization.Dock = DockStyle.Fill;
            // When a new report setup is saved on the customization tab, the print control reloads
            // its setup list so the new setup can be selected without reopening the screen.
            ucReportCustomization.ReportSetupAdded += () =>
                {
                    this.printReport.RefreshReportSetupBox();
                };
        }

        /// <summary>
        /// Shared by preview and export; callers set PREVIEW and isExport before calling it. Any
        /// exception from saving the setting, syncing or selecting data is reported in a message
        /// box.
        /// </summary>
        private void ExecutePreview()
        {
            try
            {
                IXLEVEX.CSetting.SetValue("EmployeeReport_ShowExportBatchValues", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, printReport.ShowExportBatchValues.ToString());
                // Removing the handler later with a newly created delegate still works, because
                // delegate equality compares target and method.
                this.ucReportData.SelectDataCompleted += new Action(ucReportData_SelectDataCompleted);
                this.printReport.SyncReportDataAndPrintData(this.ucReportData);
                this.ucReportData.SelectData(true, null, true);
                this.printReport.BusyShowCancel = true;
                this.printReport.BusyShow = true;
            }
            catch (Exception ex)
            {
                Class.Global.g_GlobalData.ShowMessageBox("Error Occurred", "An error as occurred. Please report this to Dalnonix: " + ex.Message);
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread. isCancelled is reset here so that a cancel from an earlier
        /// run does not suppress this run's display.
        /// </summary>
        void bwBuildReport_DoWork(object sender, DoWorkEventArgs e)
        {
            this.isCancelled = false;
            BuildReport(); 
        }

        /// <summary>
        /// Runs after CompleteReport returns, whether it finished or stopped early. A pending
        /// cancellation skips both the display and the warning list.
        /// </summary>
        void bwBuildReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (bwBuildReport.CancellationPending)
            {
                return;
            }

            DisplayReport();
            printReport.ShowWarnings(this.ucReportData.LanvatiaEmployeeError);

        }

        /// <summary>
        /// Set by the print control's Cancelled event and cleared at the start of each DoWork;
        /// DisplayReport checks it before showing anything.
        /// </summary>
        private bool isCancelled = false;
        private bool isExport = false;
        /// <summary>
        /// ProgressPercentage is used to carry raw counts, not percentages; these fields keep the
        /// latest value of each count so the busy text can always show all four together.
        /// </summary>
        private int iTotalEmployees;
        private int iCurrentEmployee;
        private int iTotalRecords;
        private int iCurrentRecord;
        /// <summary>
        /// UserState names which counter the number belongs to. Every update rebuilds the whole
        /// message; for example, after CurrentEmployee 3 with totals 10 and record counts 5 of 31,
        /// the text is "3 of 10 loaded." followed by "5 of 31 records loaded.". Only the employee
        /// counters drive the progress bar.
        /// </summary>
        void bwBuildReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState.ToString() == "TotalEmployees")
            {
                iTotalEmployees = e.ProgressPercentage;
                this.printReport.BusyMaximum = iTotalEmployees;
            }
            else if (e.UserState.ToString() == "CurrentEmployee")
            {
                iCurrentEmployee = e.ProgressPercentage;
                this.printReport.BusyValue = iCurrentEmployee;
            }
            else if (e.UserState.ToString() == "TotalRecords")
            {
                iTotalRecords = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "CurrentRecord")
            {
                iCurrentRecord = e.ProgressPercentage;
            }

            printReport.BusyText = iCurrentEmployee + " of " + iTotalEmployees + " loaded.\r\n" + iCurrentRecord + " of " + iTotalRecords + " records loaded.";
        }

        /// <summary>
        /// Export runs a full preview build first; the file is written in DisplayReport from the
        /// same tables.
        /// </summary>
        void printReport_ExportData()
        {
            this.isExport = true;
            PREVIEW = true;
            ExecutePreview();
        }


        /// <summary>
        /// One-shot handler: it detaches itself so a later SelectData started for another purpose
        /// does not launch another build. RunWorkerAsync throws InvalidOperationException if the
        /// worker is still busy.
        /// </summary>
        void ucReportData_SelectDataCompletedForPrinting()
        {
            PREVIEW = false;
            this.ucReportData.SelectDataCompleted -= new Action(ucReportData_SelectDataCompletedForPrinting);
            bwBuildReport.RunWorkerAsync();
        }

        /// <summary>
        /// Preview/export counterpart of the printing handler; it also detaches itself before
        /// starting the worker.
        /// </summary>
        void ucReportData_SelectDataCompleted()
        {
            PREVIEW = true;
            this.ucReportData.SelectDataCompleted -= new Action(ucReportData_SelectDataCompleted);
            bwBuildReport.RunWorkerAsync();
        }

        /// <summary>
        /// Table of the most recent column-template query, or null before any build. CompleteReport
        /// empties its rows, and the data-binding handler passes it on for CSV export.
        /// </summary>
        public DataTable ReportDataTable
        {
            get
            {
                if (m_objReport != null)
                {
                    return m_objReport.GetDataTable();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Read once per empty cell while rows are output; the print control's empty-cell text is
        /// fetched only while the cache is still an empty string, and is kept for the life of the
        /// control after that.
        /// </summary>
        public string EmptyValue
        {
            get
            {
                if (m_sEmpty == "")
                {
                    m_sEmpty = printReport.GetEmptyDisplay();
                }
                return m_sEmpty;
            }
        }

        /// <summary>
        /// Rounds up to whole minutes, then prints total hours and leftover minutes; the hours can
        /// go past 24. For example, 125.2 becomes 126 and is shown as "02:06", and 1500 is shown as
        /// "25:00". A rounded value outside the Int32 range makes Int32.Parse throw.
        /// </summary>
        string GetTimeSpanString(decimal minutes)
        {

            TimeSpan outputTime = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return String.Format("{0:00}:{1:00}", (int)outputTime.TotalHours, outputTime.Minutes);


        }
        /// <summary>
        /// Double overload with the same rounding and formatting as the decimal version.
        /// </summary>
        string GetTimeSpanString(double minutes)
        {

            TimeSpan outputTime = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return String.Format("{0:00}:{1:00}", (int)outputTime.TotalHours, outputTime.Minutes);


        }
        /// <summary>
        /// Rounds a minute count up to a whole number and returns it as a double, so 12.1 becomes
        /// 13; lunch and break times pass through this before they are added.
        /// </summary>
        double GetTimeSpanInt(decimal minutes)
        {

            TimeSpan outputTime = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return outputTime.TotalMinutes;

        }
        /// <summary>
        /// Double overload of the same rounding; for example, 0.5 becomes 1.
        /// </summary>
        double GetTimeSpanInt(double minutes)
        {

            TimeSpan outputTime = new TimeSpan(0, Int32.Parse(Math.Ceiling(minutes).ToString()), 0);
            return outputTime.TotalMinutes;

        }
        /// <summary>
        /// Running totals: the grand totals are reset at the start of each AddRows call, so they
        /// cover one employee; the day totals are reset for every day in the loop.
        /// AddClockEntryToRow and the leave branch add to both.
        /// </summary>
        double dGrandTotal = 0;
        double dGrandTotalLunch = 0;
        double dGrandTotalOtherBreaks = 0;
        double dGrandTotalLeave = 0;
        double dDayTotalOtherBreak = 0;
        double dDayTotalLunch = 0;
        double dDayTotalLeave = 0;
        double dDayCurrentTotal = 0;

        /// <summary>
        /// Hands the current template table to the print control for CSV export and prepares the
        /// bold font used by the total style.
        /// </summary>
        private void dgvExportView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.printReport.DataTableForCSVExport = ReportDataTable;
            styleTotal.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
        }

        /// <summary>
        /// Writes every table in dictUserDataTables, under whatever keys the last build used.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportDataTable.ExportFile(dictUserDataTables);
        }

        private void ppcMain_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Column names given to the print control at construction.
        /// </summary>
        public List<string> GetColumnArray()
        {
            return new List<string>()
            {
                "Clocked IN", "Clocked OUT", "Total Time", "Other Break", "Lunch Break", "Site IN", "Site OUT"
            };
        }

        /// <summary>
        /// Entry point used both by the worker's DoWork and by the ucReportData BuildReport event.
        /// </summary>
        private void BuildReport()
        {
            this.CompleteReport();
        }

        /// <summary>
        /// Builds all output tables for the current selection. It checks for cancellation between
        /// the expensive steps and returns with whatever has been built so far.
        /// </summary>
        private void CompleteReport()
        {
            // Replaced on every build; Add below throws ArgumentException if the same employee
            // object appears twice in the list.
            dictLanvatiaEmployeeRecords = new Dictionary<CLanvatiaEmployee, List<LanvatiaEmployeeRecord>>();

            // Without a selected setup it returns before any dictionary is cleared, so nothing is
            // rebuilt.
            if (printReport.SelectedReportSetup == null)
            {
                Class.Global.g_GlobalData.ShowMessageBox("Select Report Setup", "Please setup and select a report setup using the 'Customize Employee Report' tab at the top.");
                return;
            }

            // The full setup (columns, PrintSequentially, GroupRecordsByEmployee,
            // ListRecordsIndividually) is reloaded from its ID on every build, so edits made on
            // the customization tab take effect.
            m_objUserReportSetup = new CUserReportSetup(printReport.SelectedReportSetup.UserReportSetupID);

            if (bwBuildReport.CancellationPending == true)
            {
                return;
            }

            // Converts the stored nDateTime seconds value to a datetime and filters it by
            // nTAResult range and by the selected start and end, ordered by that time.
            string sLeaveSql = @"
select DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,
nUserIdn, nTAResult from TB_TA_Result
where nTAResult > 7 and nTAResult < 11 and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + Class.Global.g_GlobalData.CorrectDateTime(ucReportData.DateStart) + @"' and
DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + Class.Global.g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + @"' 
order by loggedtime
";
            // Clearing first is required because the dictionaries are filled with Add, which
            // throws on a key left over from a previous build.
            dictUserDataTables.Clear();
            dictUserDataKeyValues.Clear();
            dictUserDataKeyValues2.Clear();
            dictUserDataKeyValues3.Clear();

            objLeave.ExecuteSelect(sLeaveSql);

            m_objReport = new CAccess();
            this.gal = new CGroupAllocationList();

            lstReportShfitList = new List<string>();
            lstReportOvertimeList = new List<string>();

            CLanvatiaEmployeeList logEntriesDistrinct = null;

            // Department selection is used only when SelectDepartment is set and at least one
            // department is chosen; otherwise the explicitly selected employee list is used.
            if (ucReportData.SelectDepartment && ucReportData.SelectedLanvatiaDepartmentList != null && ucReportData.SelectedLanvatiaDepartmentList.Count > 0)
            {
                logEntriesDistrinct = CLanvatiaDepartment.GetLanvatiaEmployeeList(ucReportData.SelectedLanvatiaDepartmentList, ucReportData.DateStart, ucReportData.DateEnd);
            }
            else
            {
                logEntriesDistrinct = ucReportData.SelectedLanvatiaEmployeeList;
            }

            // The template query returns one row of empty strings whose column names are the
            // report headings; the rows are then removed, leaving only the schema.
            m_SQL_Complete = BuildDataTableSQL(logEntriesDistrinct);
            m_objReport.ExecuteSelect(m_SQL_Complete);

            ReportDataTable.Rows.Clear();

            CLanvatiaDepartment objLanvatiaDepartment = null;

            // One-based position reported as CurrentEmployee after each employee's rows are added.
            int dataTableCount = 1;

            // Sets the progress bar maximum to the number of employees before the loop starts.
            bwBuildReport.ReportProgress(logEntriesDistrinct.Count, "TotalEmployees");

            lstPrintParameters = new List<string>();

            if (bwBuildReport.CancellationPending == true)
            {
                return;
            }
            if (logEntriesDistrinct != null)
            {
                foreach (CLanvatiaEmployee objLanvatiaEmployee in logEntriesDistrinct)
                {
                    if (bwBuildReport.CancellationPending == true)
                    {
                        return;
                    }

                    this.dictLanvatiaEmployeeRecords.Add(objLanvatiaEmployee, new List<LanvatiaEmployeeRecord>());

                    // Make the datatables and set columns
                    if ((!m_objUserReportSetup.PrintSequentially && !dictUserDataTables.ContainsKey(objLanvatiaEmployee.LanvatiaEmployeeID)) ||
                        (m_objUserReportSetup.PrintSequentially && !dictUserDataTables.ContainsKey(0)))
                    {
                        // Running the template query again gives each key its own DataTable
                        // instance with identical columns.
                        CAccess dbTable = new CAccess();
                        dbTable.ExecuteSelect(m_SQL_Complete);

                        // This is assigned only when a table is created, so in sequential mode
                        // every later employee is passed the department found for the first one.
                        objLanvatiaDepartment = objLanvatiaEmployee.ActiveDepartmentAtDate(DateTime.Now);
                        dbTable.GetDataTable().Rows.Clear();

                        int iID = objLanvatiaEmployee.LanvatiaEmployeeID;
                        if (m_objUserReportSetup.PrintSequentially)
                        {
                            iID = 0;
                        }

                        // The key/value dictionaries get an entry under the same key as the table.
                        dictUserDataTables.Add(iID, dbTable.GetDataTable());
                        dictUserDataKeyValues.Add(iID, new Dictionary<string, string>());
                        dictUserDataKeyValues2.Add(iID, new Dictionary<string, string>());

                        lstReportCustField = new CReportCustomFieldList();
                        LanvatiaLeave lanvatiaLeave = new LanvatiaLeave(objLanvatiaEmployee, this.ucReportData.DateStart, this.ucReportData.DateEnd, null);

                        if (bwBuildReport.CancellationPending == true)
                        {
                            return;
                        }

                        // Header fields are collected only per employee. Entries with an empty
                        // Title are skipped. A nonzero LanvatiaReportFieldID selects a built-in
                        // value (1 for department, 2 for period, and any other value is ignored);
                        // otherwise a nonzero LanvatiaCustomFieldID looks up that custom field's
                        // value for the employee. A repeated Title makes Dictionary.Add throw.
                        if (!m_objUserReportSetup.PrintSequentially)
                        {
                            foreach (CReportCustomField rcfExtra in lstReportCustField)
                            {
                                if (rcfExtra.Title != "")
                                {
                                    if (rcfExtra.LanvatiaReportFieldID != 0)
                                    {
                                        switch (rcfExtra.LanvatiaReportFieldID)
                                        {
                                            case 1: //Department

                                                if (objLanvatiaDepartment != null)
                                                {
                                                    dictUserDataKeyValues[objLanvatiaEmployee.LanvatiaEmployeeID].Add(rcfExtra.Title, objLanvatiaDepartment.DisplayName);
                                                }
                                                else
                                                {
                                                    // With no active department today, the first
                                                    // department link on the employee is used; First
                                                    // throws if the employee has none.
                                                    dictUserDataKeyValues[objLanvatiaEmployee.LanvatiaEmployeeID].Add(rcfExtra.Title, objLanvatiaEmployee.LanvatiaDepartmentLanvatiaEmployees.First().LanvatiaDepartment.DisplayName);
                                                }

                                                continue;
                                            case 2: //Period
                                                // The period text uses the print control's dates,
                                                // formatted with the shared date display.
                                                dictUserDataKeyValues[objLanvatiaEmployee.LanvatiaEmployeeID].Add(rcfExtra.Title, IXLEVEX.Date.GetDateDisplay(printReport.DateStart) + " - " +
                                                    IXLEVEX.Date.GetDateDisplay(printReport.DateEnd));
                                                continue;
                                            default: continue;
                                        }
                                    }
                                    else if (rcfExtra.LanvatiaCustomFieldID != 0)
                                    {
                                        Class.Global.g_GlobalData nGlobal = new Class.Global.g_GlobalData();
                                        string sFieldValue = nGlobal.GetLanvatiaEmployeeFieldValue(objLanvatiaEmployee, new CLanvatiaCustomField(rcfExtra.LanvatiaCustomFieldID));
                                        dictUserDataKeyValues[objLanvatiaEmployee.LanvatiaEmployeeID].Add(rcfExtra.Title, sFieldValue);
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        // Export batch values are added only in per-employee mode, and only when
                        // the print control's batch-values option is on.
                        if (!m_objUserReportSetup.PrintSequentially)
                            if (printReport.ShowExportBatchValues)
                                objLanvatiaEmployee.AddExportValues(dictUserDataKeyValues, dictUserDataKeyValues2, dictUserDataKeyValues3, this.ucReportData.DateStart, this.ucReportData.DateEnd);
                    }

                    //Handle Rows
                    if (bwBuildReport.CancellationPending == true)
                    {
                        return;
                    }

                    // Rows go into the employee's own table, or into the shared table under key 0
                    // in sequential mode.
                    if (!m_objUserReportSetup.PrintSequentially)
                    {
                        AddRows(objLanvatiaEmployee, objLanvatiaDepartment, dictUserDataTables[objLanvatiaEmployee.LanvatiaEmployeeID]);
                    }
                    else
                    {
                        AddRows(objLanvatiaEmployee, objLanvatiaDepartment, dictUserDataTables[0]);
                    }

                    bwBuildReport.ReportProgress(dataTableCount, "CurrentEmployee");
                    dataTableCount++;
                }

            }
            else
            {
                // Reached only when the employee list is null.
                Class.Global.g_GlobalData.ShowMessageBox("No Employees", "There are no employees under the selected department.");
            }
        }

        /// <summary>
        /// Picks the employee list the same way CompleteReport does, except that it ignores
        /// SelectDepartment; the DepartmentID argument does not affect the result.
        /// </summary>
        private CLanvatiaEmployeeList GetDistinctList(int DepartmentID)
        {
            CLanvatiaEmployeeList logEntriesDistrinct = null;

            if (ucReportData.SelectedLanvatiaDepartmentList != null && ucReportData.SelectedLanvatiaDepartmentList.Count > 0)
            {
                logEntriesDistrinct = CLanvatiaDepartment.GetLanvatiaEmployeeList(ucReportData.SelectedLanvatiaDepartmentList, ucReportData.DateStart, ucReportData.DateEnd);
            }
            else
            {
                logEntriesDistrinct = ucReportData.SelectedLanvatiaEmployeeList;
            }

            return logEntriesDistrinct;
        }

        /// <summary>
        /// Builds a select that returns one empty-string column per report column, ordered by
        /// Index. A "]" in a heading is doubled so the heading stays a single bracketed alias; for
        /// example, the headings "Name" and "Hours [h]" give select '' as [Name], '' as [Hours
        /// [h]]]. The employee list argument does not affect the text.
        /// </summary>
        private string BuildDataTableSQL(CLanvatiaEmployeeList logEntriesDistrinct)
        {
            String sListColumns = "";

            foreach (CUserReportColumn objUserReportColumn in m_objUserReportSetup.UserReportColumns.OrderBy(x => x.Index))
            {
                string sHeading = (objUserReportColumn.Heading ?? "").Replace("]", "]]");
                if (sListColumns == "")
                {
                    sListColumns = sListColumns + "'' as [" + sHeading + "]";
                }
                else
                {
                    sListColumns = sListColumns + ", '' as [" + sHeading + "]";
                }
            }
            
            string SQL = "select " + sListColumns;

            return SQL;
        }

        /// <summary>
        /// Builds one employee's rows. It loads log data in one of two forms, plus leave covering
        /// the range, then walks each day from DateStart to DateEnd inclusive and creates records
        /// through GetEmployeeRecord. It can add a daily total row after each day and a grand total
        /// row at the end, then copies every record into a new DataRow in dtAddToThisOne.
        /// </summary>
        private void AddRows(CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, DataTable dtAddToThisOne)
        {
            dGrandTotal = 0;
            dGrandTotalLunch = 0;
            dGrandTotalOtherBreaks = 0;
            dGrandTotalLeave = 0;

            DateTime dtCurrent = ucReportData.DateStart;
            LanvatiaEmployeeTable objLanvatiaEmployeeTable = new LanvatiaEmployeeTable(this.m_objUserReportSetup, objLanvatiaEmployee);

            CLogEntryInstanceList logEntryInstanceInstanceList = null;
            CLogEntryDailySummaryList logEntryDailySummaryList = null;
            if (m_objUserReportSetup.ListRecordsIndividually)
            {
                // Individual mode loads every log instance that overlaps the selected window,
                // including its start and end hour and minute, for this employee.
                logEntryInstanceInstanceList = new CLogEntryInstanceList("select * from tblLogEntryInstance where EndTime >= '" + g_GlobalData.CorrectDateTime(ucReportData.DateStart) + " " + ucReportData.StartHour + ":" + ucReportData.StartMinute + ":00'\r\n" +
                                                "and StartTime <= '" + g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + " " + ucReportData.EndHour + ":" + ucReportData.EndMinute + ":00' and LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID);
            }
            else
            {
                // Summary mode loads daily summaries for whole calendar days, from midnight on the
                // start date to 23:59:59 on the end date.
                logEntryDailySummaryList = new CLogEntryDailySummaryList("select * from tblLogEntryDailySummary\r\n" +
                                                "Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + "\r\n" + 
                                                "and RegistryDate >= '" + g_GlobalData.CorrectDateTime(ucReportData.DateStart) + " 00:00:00' and RegistryDate <= '" + g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + " 23:59:59'");
            }

            //Progress for individual records
            if (m_objUserReportSetup.ListRecordsIndividually)
                bwBuildReport.ReportProgress(logEntryInstanceInstanceList.Count, "TotalRecords");
            else
                bwBuildReport.ReportProgress(logEntryDailySummaryList.Count, "TotalRecords");

            // Record counter for this employee, reported as CurrentRecord; it keeps counting
            // across all days.
            int iCounter = 1;


            if (bwBuildReport.CancellationPending == true)
            {
                return;
            }

            // Reset for each employee, so when records are grouped by employee GetEmployeeRecord
            // reuses a single record per employee per call of AddRows.
            lstLanvatiaEmployeeRecords = new List<LanvatiaEmployeeRecord>();

            // Loads leave periods that overlap the selected range at all, joined to their leave
            // rows.
            CLogEntryDailySummaryLeaveList logListLeaveTotal = new CLogEntryDailySummaryLeaveList("\r\nselect * from tblLogEntryDailySummaryLeave\r\n" +
                                                                "Inner join tblLeave on tblLeave.LeaveID = tblLogEntryDailySummaryLeave.LeaveID\r\n" +
                                                                "Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + "\r\n" +
                                                                "and LeaveTakenTo >= '" + g_GlobalData.CorrectDateTime(ucReportData.DateStart) + " 00:00:00' and LeaveTakenFrom <= '" + g_GlobalData.CorrectDateTime(ucReportData.DateEnd) + " 23:59:59'\r\n");

            while (dtCurrent <= ucReportData.DateEnd)
            {
                if (bwBuildReport.CancellationPending == true)
                {
                    return;
                }

                dDayTotalOtherBreak = 0;
                dDayTotalLunch = 0;
                dDayTotalLeave = 0;
                dDayCurrentTotal = 0;
                Boolean isWorkingDay = Class.Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(objLanvatiaEmployee , dtCurrent, true);

                // A day counts as leave when it falls within any loaded leave's from/to dates,
                // compared by date only.
                Boolean isLeave = logListLeaveTotal.FirstOrDefault(x => x.Leave.LeaveTakenFrom.Date <= dtCurrent.Date && x.Leave.LeaveTakenTo.Date >= dtCurrent.Date) != null;
                Boolean isLogEntries = false;
                Boolean isAbs = false;

                if (m_objUserReportSetup.ListRecordsIndividually)
                {
                    // Summary mode counts a day as logged only if one of its summaries has a
                    // ShiftID above 0; individual mode counts any instance on that date.
                    isLogEntries = logEntryInstanceInstanceList.Count(x => x.InstanceDate.Date == dtCurrent.Date) > 0;
                }
                else
                {
                    isLogEntries = logEntryDailySummaryList.Count(x => x.RegistryDate.Date == dtCurrent.Date && x.ShiftID > 0) > 0;
                }
                // An absence here means an absenteeism entry on this date with neither a leave
                // type nor a shift.
                isAbs = objLanvatiaEmployee.Absenteeisms.FirstOrDefault(x => x.Date_Absent.Date == dtCurrent.Date && x.LeaveTypeID == 0 && x.ShiftID == 0) != null;
                Boolean isDisplayDay = isLeave || isLogEntries;

                // Defaults to true when the per-user setting is missing, in which case every day
                // passes the check below. If the setting is "False", a non-working day with no
                // leave, logs or absence produces no record.
                Boolean isShowCalendarDays = true;
                if(!String.IsNullOrEmpty(CSetting.GetValue("Reports_ShowCalendarDays", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                {
                    isShowCalendarDays = Boolean.Parse(CSetting.GetValue("Reports_ShowCalendarDays", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
                }
                if (isDisplayDay || isShowCalendarDays || isWorkingDay || isAbs)
                {
                    //Cater for absences where an allocated day off has a full day leave
                    if (isAbs && !isLogEntries)
                    {
                        // Same predicate as isAbs, so an entry is found on this path.
                        CAbsenteeism objLeaveAbsence = objLanvatiaEmployee.Absenteeisms.FirstOrDefault(x => x.Date_Absent.Date == dtCurrent.Date && x.LeaveTypeID == 0 && x.ShiftID == 0);
                        String sAbsReason = objLeaveAbsence.AbsenteeismReason.Name;
                        LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = GetEmployeeRecord(objLanvatiaEmployee, objLanvatiaEmployeeTable, dtCurrent);

                        //Leave display on Report Type
                        objLanvatiaEmployeeRecord.SetDescription(sAbsReason);
                        objLanvatiaEmployeeRecord.SetClockInDescription(sAbsReason);
                        objLanvatiaEmployeeRecord.SetClockOutDescription(sAbsReason);
                        objLanvatiaEmployeeRecord.SetOriginalClockInDescription("-");
                        objLanvatiaEmployeeRecord.SetOriginalClockOutDescription("-");

                    }
                    //Days that are not working days
                    else if ((!isDisplayDay && !isWorkingDay) || (isLeave && !isWorkingDay))
                    {
                        LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = GetEmployeeRecord(objLanvatiaEmployee, objLanvatiaEmployeeTable, dtCurrent);
                        objLanvatiaEmployeeRecord.SetDescription("-");
                        objLanvatiaEmployeeRecord.SetClockInDescription("-");
                        objLanvatiaEmployeeRecord.SetClockOutDescription("-");
                        objLanvatiaEmployeeRecord.SetSiteInDescriptions("-");
                        objLanvatiaEmployeeRecord.SetSiteOutDescriptions("-");
                        objLanvatiaEmployeeRecord.SetOriginalClockInDescription("-");
                        objLanvatiaEmployeeRecord.SetOriginalClockOutDescription("-");
                    }
                    else if (!isDisplayDay && isWorkingDay == true)
                    {
                        LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = GetEmployeeRecord(objLanvatiaEmployee, objLanvatiaEmployeeTable, dtCurrent);
                        objLanvatiaEmployeeRecord.SetDescription("Absent");
                        objLanvatiaEmployeeRecord.SetClockInDescription("Absent");
                        objLanvatiaEmployeeRecord.SetClockOutDescription("Absent");
                        objLanvatiaEmployeeRecord.SetOriginalClockInDescription("-");
                        objLanvatiaEmployeeRecord.SetOriginalClockOutDescription("-");
                    }
                    else
                    {
                        // Leave on a working day: each leave entry whose summary is dated today
                        // and whose range covers today gets its own record, or shares the
                        // employee's record when grouping. Unpaid leave still sets the
                        // descriptions but adds no time.
                        if (isLeave && isWorkingDay)
                        {
                            CLogEntryDailySummaryLeaveList objLogEntryDailySummaryLeaveList = logListLeaveTotal;
                            foreach (CLogEntryDailySummaryLeave objLogEntryDailySummaryLeave in objLogEntryDailySummaryLeaveList.Where(x => x.LogEntryDailySummary.RegistryDate.Date == dtCurrent.Date &&
                                x.Leave.LeaveTakenFrom.Date <= dtCurrent.Date &&
                                x.Leave.LeaveTakenTo.Date >= dtCurrent.Date))
                            {
                                CLeave objLeave = objLogEntryDailySummaryLeave.Leave;
                                String sLeaveDesc = objLeave.LeaveType.Name;
                                LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = GetEmployeeRecord(objLanvatiaEmployee, objLanvatiaEmployeeTable, dtCurrent);

                                //Leave display on Report Type
                                objLanvatiaEmployeeRecord.SetDescription(sLeaveDesc);
                                objLanvatiaEmployeeRecord.SetClockInDescription(sLeaveDesc);
                                objLanvatiaEmployeeRecord.SetClockOutDescription(sLeaveDesc);
                                objLanvatiaEmployeeRecord.SetOriginalClockInDescription(sLeaveDesc);
                                objLanvatiaEmployeeRecord.SetOriginalClockOutDescription(sLeaveDesc);

                                double dTotalMinutes = objLeave.HoursTaken;

                                if (!objLeave.LeaveType.UnpaidLeave)
                                {
                                    // The leave totals add HoursTaken unscaled, while the day and
                                    // grand totals and the record add HoursTaken times 60; for
                                    // example, 8 hours adds 8 to the leave totals and 480 to the
                                    // others.
                                    dDayTotalLeave = dDayTotalLeave + dTotalMinutes;
                                    dGrandTotalLeave = dGrandTotalLeave + dTotalMinutes;
                                    dGrandTotal = dGrandTotal + (dTotalMinutes * 60);
                                    dDayCurrentTotal = dDayCurrentTotal + (dTotalMinutes * 60);

                                    objLanvatiaEmployeeRecord.AddLeaveByType(objLeave.LeaveType, dTotalMinutes * 60);

                                    objLanvatiaEmployeeRecord.AddTotalTime(dTotalMinutes * 60);
                                }
                            }

                        }

                        // Logs are processed after any leave, so a day can carry both leave and
                        // clock records.
                        if (isLogEntries)
                        {
                            if (m_objUserReportSetup.ListRecordsIndividually)
                            {
                                // Individual mode creates a record for each instance that day,
                                // unless grouping makes them share one.
                                foreach (CLogEntryInstance objLogValue in logEntryInstanceInstanceList.Where(x => x.InstanceDate.Date == dtCurrent.Date))
                                {
                                    LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = GetEmployeeRecord(objLanvatiaEmployee, objLanvatiaEmployeeTable, dtCurrent);
                                    AddClockEntryToRow(objLanvatiaEmployee, dtCurrent, objLanvatiaEmployeeRecord, objLogValue, true);

                                    bwBuildReport.ReportProgress(iCounter, "CurrentRecord");
                                    iCounter++;
                                }
                            }
                            else
                            {
                                // Summary mode creates one record for the day and adds every
                                // summary dated that day into it; unlike isLogEntries, this loop
                                // does not filter on ShiftID.
                                LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = GetEmployeeRecord(objLanvatiaEmployee, objLanvatiaEmployeeTable, dtCurrent);

                                foreach (CLogEntryDailySummary objDailySummary in logEntryDailySummaryList.Where(x => x.RegistryDate.Date == dtCurrent.Date))
                                {
                                    AddClockEntryToRow(objLanvatiaEmployee, dtCurrent, objLanvatiaEmployeeRecord, objDailySummary, true);
                                    bwBuildReport.ReportProgress(iCounter, "CurrentRecord");
                                    iCounter++;
                                }
                            }
                        }
                    }
                }
                
                if (bwBuildReport.CancellationPending == true)
                {
                    return;
                }

                // Daily total rows are added only when records are not grouped by employee and the
                // per-user Print_ShowDailyTotals setting is true. They are added after every day
                // in the range, including days that produced no record; a negative day total is
                // raised to 0 before being passed on.
                if (!m_objUserReportSetup.GroupRecordsByEmployee)
                    if (!String.IsNullOrEmpty(CSetting.GetValue("Print_ShowDailyTotals", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) && bool.Parse(CSetting.GetValue("Print_ShowDailyTotals", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                    {
                        if (dDayCurrentTotal < 0)
                            dDayCurrentTotal = 0;
                        AddTotalRow(objLanvatiaEmployeeTable, dtCurrent, dDayCurrentTotal, dDayTotalLunch, dDayTotalOtherBreak);
                    }

                dtCurrent = dtCurrent.AddDays(1);
            }

            if (bwBuildReport.CancellationPending == true)
            {
                return;
            }

            // The grand total row follows the same rules, using Print_ShowGrandTotals, and is
            // appended after the last day.
            if (!m_objUserReportSetup.GroupRecordsByEmployee)
                if (!String.IsNullOrEmpty(CSetting.GetValue("Print_ShowGrandTotals", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) && bool.Parse(CSetting.GetValue("Print_ShowGrandTotals", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                {
                    AddTotalRow(objLanvatiaEmployeeTable, null, dGrandTotal, dGrandTotalLunch, dGrandTotalOtherBreaks);
                }
            

            //Output
            foreach (LanvatiaEmployeeRecord objLanvatiaEmployeeRecord in objLanvatiaEmployeeTable.LanvatiaEmployeeRecords)
            {
                System.Data.DataRow dr = dtAddToThisOne.NewRow();

                foreach (CUserReportColumn objUserReportColumn in m_objUserReportSetup.UserReportColumns)
                {
                    string sData = objLanvatiaEmployeeRecord.ColumnRecords.FirstOrDefault(x => x.UserReportColumn.UserReportColumnID == objUserReportColumn.UserReportColumnID).GetDisplay;
                    if (sData != "")
                    {
                        dr[objUserReportColumn.Heading] = sData;
                    }
                    else
                    {
                        dr[objUserReportColumn.Heading] = EmptyValue;
                    }
                }

                //Totals
                if (objLanvatiaEmployeeRecord.IsDailyTotal == true)
                    lstPrintParameters.Add("FONTTYPE=BOLD;BACKGROUND=WHITESMOKE");
                else if (objLanvatiaEmployeeRecord.IsGrandTotal == true)
                    lstPrintParameters.Add("FONTTYPE=BOLD;BACKGROUND=LIGHTGRAY");
                else
                    lstPrintParameters.Add("");

                dtAddToThisOne.Rows.Add(dr);
            }

        }

        /// <summary>
        /// With GroupRecordsByEmployee, the first call for an employee creates a record dated that
        /// day and later calls return the same record, so all days add into one row. Otherwise
        /// every call adds a new record for dtCurrent.
        /// </summary>
        LanvatiaEmployeeRecord GetEmployeeRecord(CLanvatiaEmployee objLanvatiaEmployee, LanvatiaEmployeeTable objLanvatiaEmployeeTable, DateTime dtCurrent)
        {
            LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = null;
            if (m_objUserReportSetup.GroupRecordsByEmployee)
            {
                if (lstLanvatiaEmployeeRecords != null && lstLanvatiaEmployeeRecords.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == objLanvatiaEmployee.LanvatiaEmployeeID) == null)
                {
                    objLanvatiaEmployeeRecord = objLanvatiaEmployeeTable.AddLanvatiaEmployeeRecord(dtCurrent);
                    lstLanvatiaEmployeeRecords.Add(objLanvatiaEmployeeRecord);
                }
                else
                    objLanvatiaEmployeeRecord = lstLanvatiaEmployeeRecords.FirstOrDefault(x => x.LanvatiaEmployee.LanvatiaEmployeeID == objLanvatiaEmployee.LanvatiaEmployeeID);
            }
            else
                objLanvatiaEmployeeRecord = objLanvatiaEmployeeTable.AddLanvatiaEmployeeRecord(dtCurrent);

            return objLanvatiaEmployeeRecord;
        }

        /// <summary>
        /// Fills a record from one log instance: the description is "PPH" for a holiday shift and
        /// "Clock-In" otherwise. Lunch and break are rounded up to whole minutes, and normal time
        /// and overtime are added per shift. When CountTotals is set, the time also goes into the
        /// day and grand totals; the record itself always gets the lunch, break and total time.
        /// </summary>
        private void AddClockEntryToRow(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtCurrent, LanvatiaEmployeeRecord objLanvatiaEmployeeRecord, CLogEntryInstance objLogValue, Boolean CountTotals)
        {
            if (objLogValue.Shift.IsHolidayShift)
            {
                objLanvatiaEmployeeRecord.SetDescription("PPH");
            }
            else
            {
                objLanvatiaEmployeeRecord.SetDescription("Clock-In");
            }

            objLanvatiaEmployeeRecord.SetInOutEntry(objLogValue);

            double dLunchTime = GetTimeSpanInt(objLogValue.LunchTime);
            double dBreakTime = GetTimeSpanInt(objLogValue.BreakTime);
            double dOvertime = objLogValue.Overtime;
            double dTotalTime = objLogValue.TotalDuration;
            double dNormalTime = objLogValue.NormalTime;
            objLanvatiaEmployeeRecord.AddNormalTime(objLogValue.Shift, dNormalTime);
            objLanvatiaEmployeeRecord.AddOvertimeTime(objLogValue.Shift, dOvertime);
            objLanvatiaEmployeeRecord.AddBonusTime(objLogValue.BonusTime);

            if (CountTotals)
            {
                dDayCurrentTotal = dDayCurrentTotal + dTotalTime;
                dDayTotalLunch = dDayTotalLunch + dLunchTime;
                dDayTotalOtherBreak = dDayTotalOtherBreak + dBreakTime;

                

                dGrandTotalLunch = dGrandTotalLunch + dLunchTime;
                dGrandTotalOtherBreaks = dGrandTotalOtherBreaks + dBreakTime;
                dGrandTotal = dGrandTotal + dTotalTime;
            }

            objLanvatiaEmployeeRecord.AddLunchTime(dLunchTime);
            objLanvatiaEmployeeRecord.AddBreakTime(dBreakTime);
            objLanvatiaEmployeeRecord.AddTotalTime(dTotalTime);
        }

        /// <summary>
        /// Daily-summary counterpart of the instance overload. The clock-in description is set once
        /// for each instance in the summary, in order, and bonus time comes from TotalBonusTime.
        /// </summary>
        private void AddClockEntryToRow(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtCurrent, LanvatiaEmployeeRecord objLanvatiaEmployeeRecord, CLogEntryDailySummary objDailySummary, Boolean CountTotals)
        {
            if (objDailySummary.Shift.IsHolidayShift)
            {
                objLanvatiaEmployeeRecord.SetDescription("PPH");
            }
            else
            {
                objLanvatiaEmployeeRecord.SetDescription("Clock-In");
            }

            foreach(CLogEntryDailySummaryInstance objDailySummaryInstance in objDailySummary.LogEntryDailySummaryInstances)
            {
                objLanvatiaEmployeeRecord.SetClockInDescription(objDailySummaryInstance.LogEntryInstnace.StartLogEntry.LoggedTime.ToShortTimeString());
            }

            double dLunchTime = GetTimeSpanInt(objDailySummary.LunchTime);
            double dBreakTime = GetTimeSpanInt(objDailySummary.BreakTime);
            double dOvertime = objDailySummary.Overtime;
            double dTotalTime = objDailySummary.TotalTime;
            double dNormalTime = objDailySummary.NormalTime;
            objLanvatiaEmployeeRecord.AddNormalTime(objDailySummary.Shift, dNormalTime);
            objLanvatiaEmployeeRecord.AddOvertimeTime(objDailySummary.Shift, dOvertime);
            objLanvatiaEmployeeRecord.AddBonusTime(objDailySummary.TotalBonusTime);

            if (CountTotals)
            {
                dDayCurrentTotal = dDayCurrentTotal + dTotalTime;
                dDayTotalLunch = dDayTotalLunch + dLunchTime;
                dDayTotalOtherBreak = dDayTotalOtherBreak + dBreakTime;

                dGrandTotalLunch = dGrandTotalLunch + dLunchTime;
                dGrandTotalOtherBreaks = dGrandTotalOtherBreaks + dBreakTime;
                dGrandTotal = dGrandTotal + dTotalTime;
            }

            objLanvatiaEmployeeRecord.AddLunchTime(dLunchTime);
            objLanvatiaEmployeeRecord.AddBreakTime(dBreakTime);
            objLanvatiaEmployeeRecord.AddTotalTime(dTotalTime);
        }

        /// <summary>
        /// Appends a total record with dashes in the name, clock and site columns. A non-null date
        /// makes it a daily total, taking per-column values from the table's daily totals and then
        /// clearing them so the next day starts from zero. A null date makes it a grand total built
        /// from the table's grand totals.
        /// </summary>
        private void AddTotalRow(LanvatiaEmployeeTable objLanvatiaEmployeeTable, DateTime? dtCurrent, double dCurrentTotal, double dTotalLunch, double dTotalOtherBreaks)
        {
            String sEmptyText = printReport.GetEmptyDisplay();
            LanvatiaEmployeeRecord objLanvatiaEmployeeRecord = objLanvatiaEmployeeTable.AddLanvatiaEmployeeRecord();
            objLanvatiaEmployeeRecord.SetEmplooyeeName("-");
            objLanvatiaEmployeeRecord.SetClockInDescription("-");
            objLanvatiaEmployeeRecord.SetClockOutDescription("-");
            objLanvatiaEmployeeRecord.SetSiteInDescriptions("-");
            objLanvatiaEmployeeRecord.SetSiteOutDescriptions("-");

            if (dtCurrent != null)
            {
                objLanvatiaEmployeeRecord.SetDescription("Daily Total");
                objLanvatiaEmployeeRecord.IsDailyTotal = true;

                //Columns
                foreach (CUserReportColumn objUserReportColumn in m_objUserReportSetup.UserReportColumns)
                {
                    objLanvatiaEmployeeRecord.SetTotalByColumn(objUserReportColumn, objLanvatiaEmployeeTable.DailyTotalByColumn(objUserReportColumn));
                }
                objLanvatiaEmployeeTable.ClearDailyTotals();

            }
            else
            {
                objLanvatiaEmployeeRecord.SetDescription("Grand Total");
                objLanvatiaEmployeeRecord.IsGrandTotal = true;

                //Columns
                foreach (CUserReportColumn objUserReportColumn in m_objUserReportSetup.UserReportColumns)
                {
                    objLanvatiaEmployeeRecord.SetTotalByColumn(objUserReportColumn, objLanvatiaEmployeeTable.GrandTotalByColumn(objUserReportColumn));
                }
            }
        }

        /// <summary>
        /// Per-employee record list used by GetEmployeeRecord when grouping; AddRows replaces it
        /// for each employee.
        /// </summary>
        List<LanvatiaEmployeeRecord> lstLanvatiaEmployeeRecords;
        /// <summary>
        /// Employee-to-records map rebuilt by CompleteReport, with one empty list added per
        /// employee.
        /// </summary>
        Dictionary<CLanvatiaEmployee, List<LanvatiaEmployeeRecord>> dictLanvatiaEmployeeRecords;

        /// <summary>
        /// Runs on the UI thread after the worker completes. Only preview receives ucReportData's
        /// employee error list. The busy indicator is hidden before any export so the export runs
        /// with the screen idle.
        /// </summary>
        private void DisplayReport()
        {
            if (isCancelled == true)
            {
                return;
            }
            if (PREVIEW)
                printReport.PreviewReport("Employee Report", dictUserDataTables, dictUserDataKeyValues, this.ucReportData.LanvatiaEmployeeError, dictUserDataKeyValues2, dictUserDataKeyValues3, m_objUserReportSetup, lstPrintParameters);
            else
                printReport.PrintCurrentDocument("Employee Report", dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2, dictUserDataKeyValues3, m_objUserReportSetup, lstPrintParameters);

            printReport.BusyShow = false;
            
            if (isExport)
            {
                ExportDataTable.ExportFile(dictUserDataTables);
            } 
        }

        /// <summary>
        /// Setup loaded by CompleteReport on each build and read by BuildDataTableSQL, AddRows,
        /// GetEmployeeRecord, AddTotalRow and DisplayReport.
        /// </summary>
        private CUserReportSetup m_objUserReportSetup;

        /// <summary>
        /// The button itself is passed on so the print control can update it when the filter area
        /// is shown or hidden.
        /// </summary>
        private void btnShowHideFilter_Click(object sender, EventArgs e)
        {
            printReport.ShowHideFilterButtonClicked(btnShowHideFilter);
        }

    }
}
