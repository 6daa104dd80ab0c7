/*
 * Builds a departmental attendance register for one moment in time and lets the user preview,
 * print or export it. When the user asks for any of these, StartBackgroundWorker gathers the
 * chosen department and every department reached from it through ParentLanvatiaDepartments (or
 * from every entry in LanvatiaDepartmentList_Parents) and then runs BuildReport on a
 * BackgroundWorker while a modal busy dialog shows progress. BuildReport sorts each department's
 * assigned employees into present and absent lists and writes them into a new CPrintController.
 * The completion handler then hands that controller to the print area for preview or printing, or
 * exports it as CSV, and closes the busy dialog. The department list and m_TotalItems are filled
 * on the UI thread before the worker starts, and the controller is built by the worker and read
 * after it finishes.
 */
using IXLEVEX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class;
using IXLEVEX.Class.Global;
using System.Drawing.Printing;
using IXLEVEX.Class.Printing;
using IXLEVEX.Class.CustomEntities;

namespace BelnoVel.forms_reports
{  
    public partial class frmDepartmentalAttendanceRegister : IXLEVEX.forms_display.frmBase
    {
        /// <summary>
        /// Hosts the selection control and raises the preview, print and export requests, and its
        /// IsPreview, IsExport and IsLandscape flags decide what happens to the finished report.
        /// </summary>
        IXLEVEX.forms_reports.sharedcontrols.ucPrintArea ucPrintArea = new IXLEVEX.forms_reports.sharedcontrols.ucPrintArea();
        /// <summary>
        /// Replaced by each BuildReport run, then read by the completion handler and by
        /// pd_PrintPage, so it always holds the most recently built report.
        /// </summary>
        CPrintController objPrintController;
        System.ComponentModel.BackgroundWorker bwBuildReport = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Shown modally for the whole build, and its Cancel button only requests cancellation; the
        /// worker stops at its next CancellationPending check.
        /// </summary>
        IXLEVEX.General.frmBusy frmBusy = new IXLEVEX.General.frmBusy();

        /// <summary>
        /// Rebuilt by StartBackgroundWorker before each run and only read by BuildReport, which
        /// walks it in insertion order.
        /// </summary>
        List<IXLEVEX.CLanvatiaDepartment> lstLanvatiaDepartments;

        /// <summary>
        /// m_TotalItems is set on the UI thread before the worker starts, and the other three
        /// counters are updated only from progress messages, so they exist just to compose the busy
        /// dialog's text.
        /// </summary>
        private int m_TotalItems;
        private int m_CurrentItem;
        private int m_TotalRecords;
        private int m_CurrentRecord;
        private bool m_isPreview;
        private bool m_isExport;

        /// <summary>
        /// Null stands for "all departments", and BuildHeader prints either this department's name
        /// or "All" depending on it.
        /// </summary>
        private IXLEVEX.CLanvatiaDepartment m_SelectedLanvatiaDepartment { get; set; }

        BelnoVel.forms_sharedcontrols.ucDepartmentalAttendanceRegisterSelection ucDepartmentalAttendanceRegisterSelection = new BelnoVel.forms_sharedcontrols.ucDepartmentalAttendanceRegisterSelection();

        public frmDepartmentalAttendanceRegister()
        {
            InitializeComponent();

            frmBusy.ProgressBarVisibile = true;
            frmBusy.ShowCancel = true;
            frmBusy.Cancel += new Action(frmBusy_Cancel);

            Controls.Add(ucPrintArea);
            ucPrintArea.Dock = DockStyle.Fill;
            ucPrintArea.BringToFront();
            ucPrintArea.LoadSelectionControl(ucDepartmentalAttendanceRegisterSelection);
            ucDepartmentalAttendanceRegisterSelection.Dock = DockStyle.Fill;

            ucPrintArea.DoPreview += new Action(ucPrintArea_DoPreview);
            ucPrintArea.DoPrint += new Action(ucPrintArea_DoPrint);
            ucPrintArea.DoExport += new Action(ucPrintArea_DoExport);

            bwBuildReport.WorkerReportsProgress = true;
            bwBuildReport.WorkerSupportsCancellation = true;
            bwBuildReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
            bwBuildReport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
            bwBuildReport.DoWork += new System.ComponentModel.DoWorkEventHandler(bwBuildReport_DoWork);
        }

        void frmBusy_Cancel()
        {
            // Cancellation is cooperative: BuildReport checks CancellationPending before each
            // department and each employee and returns early, and DoWork then marks the run
            // cancelled.
            bwBuildReport.CancelAsync();
        }

        void ucPrintArea_DoExport()
        {
            // All three requests run the same build, and the completion handler reads the print
            // area's flags afterwards to decide between preview, print and export.
            StartBackgroundWorker();
        }

        void ucPrintArea_DoPrint()
        {
            StartBackgroundWorker();
        }

        void ucPrintArea_DoPreview()
        {
            StartBackgroundWorker();
        }

        private void StartBackgroundWorker()
        {
            // A selection that is null or has LanvatiaDepartmentID 0 means "all departments", so both
            // reset m_SelectedLanvatiaDepartment to null.
            if (ucDepartmentalAttendanceRegisterSelection.SelectedLanvatiaDepartment == null || ucDepartmentalAttendanceRegisterSelection.SelectedLanvatiaDepartment.LanvatiaDepartmentID == 0)
            {
                m_SelectedLanvatiaDepartment = null;
            }
            else
            {
                m_SelectedLanvatiaDepartment = ucDepartmentalAttendanceRegisterSelection.SelectedLanvatiaDepartment;
            }

            // A fresh list on every request, so a department chosen on an earlier run doesn't
            // carry over.
            lstLanvatiaDepartments = new List<IXLEVEX.CLanvatiaDepartment>();

            if (m_SelectedLanvatiaDepartment != null)
            {
                AddDepartmentChildren(m_SelectedLanvatiaDepartment);
            }
            else
            {
                // With no department chosen, the walk starts from every entry in
                // LanvatiaDepartmentList_Parents and the results go into one list.
                foreach (IXLEVEX.CLanvatiaDepartment objLanvatiaDepartment in g_GlobalData.LanvatiaDepartmentList_Parents)
                {
                    AddDepartmentChildren(objLanvatiaDepartment);
                }
            }

            // Counted after the walk, so it includes every department reached from the selection,
            // and it feeds both the progress maximum and the "Departments:" header line.
            m_TotalItems = lstLanvatiaDepartments.Count;

            // ShowDialog blocks here until the completion handler closes the busy dialog, and the
            // handler is raised on this UI thread while the dialog's message loop runs.
            bwBuildReport.RunWorkerAsync();
            frmBusy.ShowDialog();
        }

        private void bwBuildReport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BuildReport();
            // Taken after BuildReport returns, so a cancel requested even after the last
            // department is done still makes the run count as cancelled and nothing is printed or
            // exported.
            e.Cancel = bwBuildReport.CancellationPending;
        }

        void bwBuildReport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {            
            // ProgressPercentage carries plain counts rather than percentages, and the UserState
            // key chosen in BuildReport says which counter it is.
            if (e.UserState.ToString() == "TotalItems")
            {
                frmBusy.ProgressBarMaximum = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "CurrentItem")
            {
                m_CurrentItem = e.ProgressPercentage;
                frmBusy.ProgressBarValue = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "TotalRecords")
            {
                m_TotalRecords = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "CurrentRecord")
            {
                m_CurrentRecord = e.ProgressPercentage;
            }

            // For example, after item 3 of 10 and record 5 of 20 this reads "3 of 10 departments."
            // and "5 of 20 employees." on two lines; until the first employee of the next
            // department is handled, the record count still shows the previous department's last
            // value.
            frmBusy.Progress = m_CurrentItem + " of " + m_TotalItems + " departments.\r\n" + m_CurrentRecord + " of " + m_TotalRecords + " employees.";
        }

        void bwBuildReport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Closing the busy dialog also ends the ShowDialog call in StartBackgroundWorker;
                // after an error or a cancel nothing is printed or exported.
                frmBusy.Close();
                MessageBox.Show(e.Error.Message);
                return;
            }

            if (e.Cancelled)
            {
                frmBusy.Close();
                return;
            }
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);                
            pd.DefaultPageSettings.Landscape = ucPrintArea.IsLandscape;
            // Margins take left, right, top and bottom in hundredths of an inch.
            pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(15, 15, 10, 15);
            
            // Print runs only when neither preview nor export is set, and export is checked on its
            // own afterwards, so with both flags set a preview is followed by a CSV export.
            if (ucPrintArea.IsPreview)
            {
                ucPrintArea.PreviewReport(pd, objPrintController);                
            }
            else if(ucPrintArea.IsExport == false)
            {
                ucPrintArea.PrintReport(pd, objPrintController);                
            }
            
            if (ucPrintArea.IsExport == true)
            {
                objPrintController.ExportCSV();
            }

            frmBusy.Close();
        }

        private void BuildReport()
        {
            objPrintController = new CPrintController();

            // Sends the department count as the progress bar maximum before any department is
            // processed.
            bwBuildReport.ReportProgress(m_TotalItems, "TotalItems");

            // The header needs m_TotalItems and the selection, both set before the worker starts.
            BuildHeader();


            // Only intY changes; it is reset to 25, 35 and 45 at the start of each block so every
            // department is laid out with the same values, while intX and intP stay 0.
            int intY = 25;
            int intX = 0;
            int intP = 0;
            int intDepartmentCount = 0;

            int intCurrentCount = 0;

            // The moment is read once, so every department and query in this run uses the same
            // date and time.
            DateTime dtSelected = ucDepartmentalAttendanceRegisterSelection.SelectedDateTime;

            foreach (IXLEVEX.CLanvatiaDepartment objLanvatiaDepartment in lstLanvatiaDepartments)
            {
                if (bwBuildReport.CancellationPending)
                {
                    return;
                }

                intCurrentCount = 0;

                intY = 25;
                List<IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee> lstLanvatiaEmployees;
                // The same filter runs in both branches, and the setting only picks the sort key:
                // employee code or name.
                if (IXLEVEX.CSetting.DepartmentalAttendance_OrderByEmployeeCode)
                {
                    // An assignment counts when the selected date is on or after Date_From and
                    // either Date_To is on or after it or the employee isn't terminated. For
                    // example, an assignment running from the 1st to the 10th with IsTerminated
                    // set is left out on the 15th, but with IsTerminated false it is kept.
                    lstLanvatiaEmployees =
                        (from do_LanvatiaDepartmentLanvatiaEmployee in objLanvatiaDepartment.LanvatiaDepartmentLanvatiaEmployees
                         where (dtSelected.Date >= do_LanvatiaDepartmentLanvatiaEmployee.Date_From.Date && (do_LanvatiaDepartmentLanvatiaEmployee.Date_To.Date >= dtSelected.Date || do_LanvatiaDepartmentLanvatiaEmployee.IsTerminated == false))
                         orderby do_LanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployee.ActiveCode
                         select do_LanvatiaDepartmentLanvatiaEmployee).ToList();
                }
                else
                {
                    lstLanvatiaEmployees =
                        (from do_LanvatiaDepartmentLanvatiaEmployee in objLanvatiaDepartment.LanvatiaDepartmentLanvatiaEmployees
                         where (dtSelected.Date >= do_LanvatiaDepartmentLanvatiaEmployee.Date_From.Date && (do_LanvatiaDepartmentLanvatiaEmployee.Date_To.Date >= dtSelected.Date || do_LanvatiaDepartmentLanvatiaEmployee.IsTerminated == false))
                         orderby do_LanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployee.FirstnameAndSurname
                         select do_LanvatiaDepartmentLanvatiaEmployee).ToList();
                }

                bwBuildReport.ReportProgress(lstLanvatiaEmployees.Count, "TotalRecords");

                objPrintController.AddSubHeading(objLanvatiaDepartment.DisplayName, intY);

                intY = 35;
                objPrintController.AddString("Total Employees: " + lstLanvatiaEmployees.Count, CPrintController.eFontType.Text, intY, intX, intP);

                // Each listed employee ends up in exactly one of these lists: present through a
                // covering instance, through the in or out fallback, or else absent.
                List<IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee> lstLanvatiaEmployeesPresent = new List<IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee>();
                List<IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee> lstLanvatiaEmployeesNotPresent = new List<IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee>();

                foreach (IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee objLanvatiaDepartmentLanvatiaEmployee in lstLanvatiaEmployees)
                {
                    if (bwBuildReport.CancellationPending)
                    {
                        return;
                    }

                    // Present when any log entry instance for the employee starts at or before the
                    // selected minute and ends at or after it; for a selection of 14:30, an
                    // instance from 08:00 to 17:00 counts.
                    IXLEVEX.CLogEntryInstanceList objLogEntryInstanceList = new IXLEVEX.CLogEntryInstanceList("select * from tblLogEntryInstance where LanvatiaEmployeeID = " + objLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID + "\r\nand StartTime <= '" + g_GlobalData.CorrectDateTime(dtSelected) + " " + dtSelected.Hour + ":" + dtSelected.Minute + ":00'\r\nand EndTime >= '" + g_GlobalData.CorrectDateTime(dtSelected) + " " + dtSelected.Hour + ":" + dtSelected.Minute + ":00'");
                    if (objLogEntryInstanceList.Count > 0)
                    {
                        lstLanvatiaEmployeesPresent.Add(objLanvatiaDepartmentLanvatiaEmployee);
                    }
                    else
                    {
                        bool blnDisplay = false;

                        // With the in-entries setting on, an employee without a covering instance
                        // still counts as present if a log entry with ErrorTypeID 1 falls in the
                        // 24 hours up to the selected minute, for example from 13th 14:30:00 to
                        // 14th 14:30:59 for a selection of 14th 14:30.
                        if (IXLEVEX.CSetting.DepartmentalAttendance_IncludeInEntries)
                        {
                            DateTime dtIn = dtSelected.AddHours(-24);
                            IXLEVEX.CLogEntryList objClockIns = new IXLEVEX.CLogEntryList("select * from tblLogEntry where isDisabled = 0 and LanvatiaEmployeeiD = " + objLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID + " and ErrorTypeID = 1 \r\nand LoggedTime >= '" + g_GlobalData.CorrectDateTime(dtIn) + " " + dtIn.Hour + ":" + dtIn.Minute + ":00'\r\nand LoggedTime <= '" + g_GlobalData.CorrectDateTime(dtSelected) + " " + dtSelected.Hour + ":" + dtSelected.Minute + ":59'");
                            if (objClockIns.Count > 0)
                            {
                                blnDisplay = true;
                                lstLanvatiaEmployeesPresent.Add(objLanvatiaDepartmentLanvatiaEmployee);
                            }
                        }

                        // The out-entries fallback looks forward instead, from the selected minute
                        // to 24 hours later with ErrorTypeID 2, and runs only when the in check
                        // found nothing, so an employee is never added twice.
                        if (blnDisplay == false && IXLEVEX.CSetting.DepartmentalAttendance_IncludeOutEntries)
                        {
                            DateTime dtOut = dtSelected.AddHours(24);
                            IXLEVEX.CLogEntryList objClockOuts = new IXLEVEX.CLogEntryList("select * from tblLogEntry where isDisabled = 0 and LanvatiaEmployeeiD = " + objLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID + " and ErrorTypeID = 2\r\nand LoggedTime >= '" + g_GlobalData.CorrectDateTime(dtSelected) + " " + dtSelected.Hour + ":" + dtSelected.Minute + ":00'\r\nand LoggedTime <= '" + g_GlobalData.CorrectDateTime(dtOut) + " " + dtOut.Hour + ":" + dtOut.Minute + ":59'");
                            if (objClockOuts.Count > 0)
                            {

                                blnDisplay = true;
                                lstLanvatiaEmployeesPresent.Add(objLanvatiaDepartmentLanvatiaEmployee);
                            }
                        }

                        if (blnDisplay == false)
                        {
                            lstLanvatiaEmployeesNotPresent.Add(objLanvatiaDepartmentLanvatiaEmployee);
                        }
                    }

                    intCurrentCount++;
                    // Counts every employee in the department, whatever list they end up in.
                    bwBuildReport.ReportProgress(intCurrentCount, "CurrentRecord");
                }

                if (IXLEVEX.CSetting.DepartmentalAttendance_ShowTotal)
                {
                    // Both totals are written at the same intY as the "Total Employees" line.
                    objPrintController.AddString("Employees Present: " + lstLanvatiaEmployeesPresent.Count, CPrintController.eFontType.Text, intY, intX, intP);
                    objPrintController.AddString("Employees Absent: " + lstLanvatiaEmployeesNotPresent.Count, CPrintController.eFontType.Text, intY, intX, intP); ;
                }

                if (IXLEVEX.CSetting.DepartmentalAttendance_ShowAttended)
                {
                    // Each present employee is printed as their ActiveCode, a colon and their full
                    // name, and "None" is printed when the list is empty.
                    objPrintController.AddThirdHeading("Present Employees:", intY, 5);

                    intY = 45;
                    if (lstLanvatiaEmployeesPresent.Count > 0)
                    {
                        foreach (IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee objLanvatiaDepartmentLanvatiaEmployee in lstLanvatiaEmployeesPresent)
                        {
                            objPrintController.AddString(objLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployee.ActiveCode + ": " + objLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployee.FirstnameAndSurname, CPrintController.eFontType.Text, intY, intX, intP);                    
                        }
                    }
                    else
                    {
                        objPrintController.AddString("None", CPrintController.eFontType.Text, intY, intX, intP);
                    }
                }

                // Reset so the absent section starts with the same values as the present section.
                intY = 35;


                if (IXLEVEX.CSetting.DepartmentalAttendance_ShowAbsent)
                {
                    objPrintController.AddThirdHeading("Absent Employees:", intY, 5);

                    intY = 45;
                    if (lstLanvatiaEmployeesNotPresent.Count > 0)
                    {
                        foreach (IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee objLanvatiaDepartmentLanvatiaEmployee in lstLanvatiaEmployeesNotPresent)
                        {
                            objPrintController.AddString(objLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployee.ActiveCode + ": " + objLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployee.FirstnameAndSurname, CPrintController.eFontType.Text, intY, intX, intP);                    
                        }
                    }
                    else
                    {
                        objPrintController.AddString("None", CPrintController.eFontType.Text, intY, intX, intP);
                    }
                }

                intY = 25;
                // Written after every department, including the last.
                objPrintController.AddLine(3, intY, 0, 25);
                intDepartmentCount++;

                // Reported after the department is finished, so the bar reaches its maximum only
                // when the last department is done.
                bwBuildReport.ReportProgress(intDepartmentCount, "CurrentItem");
            }
        }

        private void BuildHeader()
        {
            // Header rows are grouped by the first argument: the title at 1, the four company
            // lines from settings at 2, and the selection details at 3.
            objPrintController.Header.AddHeadingValue(1, CPrintController.eFontType.Heading, "Departmental Attendance Register");
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Text, IXLEVEX.CSetting.GetValue("CompanyLine1"));
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Text, IXLEVEX.CSetting.GetValue("CompanyLine2"));
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Text, IXLEVEX.CSetting.GetValue("CompanyLine3"));
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.Text, IXLEVEX.CSetting.GetValue("CompanyLine4"));
            objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Text, "Departments: " + m_TotalItems);

            if (this.m_SelectedLanvatiaDepartment != null)
            {
                objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Text, "Selected Department: " + m_SelectedLanvatiaDepartment.DisplayName);
            }
            else
            {
                objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Text, "All");
            }

            // Shows the moment the report was built for, while the next line shows when it was
            // printed.
            objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Text, "Date: " + IXLEVEX.Date.GetDateDisplay(ucDepartmentalAttendanceRegisterSelection.SelectedDateTime) + " @ " + IXLEVEX.Time.GetTimeDisplay_HourMinute(ucDepartmentalAttendanceRegisterSelection.SelectedDateTime));
            objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.Text, "Printed: " + IXLEVEX.Date.GetDateDisplay(DateTime.Now) + " @ " + IXLEVEX.Time.GetTimeDisplay_HourMinute(DateTime.Now));
            objPrintController.Footer.ByUser = g_Login.CurrentUser.ReportDisplay;            
        }

        /// <summary>
        /// This adds the department, then recurses into each entry of ParentLanvatiaDepartments. The
        /// Contains check keeps a department listed once when it is reached by more than one path.
        /// </summary>
        private void AddDepartmentChildren(IXLEVEX.CLanvatiaDepartment objLanvatiaDepartment)
        {
            if (lstLanvatiaDepartments.Contains(objLanvatiaDepartment) == false)
            {
                lstLanvatiaDepartments.Add(objLanvatiaDepartment);
            }

            foreach (IXLEVEX.CLanvatiaDepartment objLanvatiaDepartment_Child in objLanvatiaDepartment.ParentLanvatiaDepartments)
            {
                AddDepartmentChildren(objLanvatiaDepartment_Child);
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The controller's return value drives pagination: while it returns true, the
            // PrintDocument raises PrintPage again for another page.
            e.HasMorePages = objPrintController.PrintDocument(e);
        }
    }
}
