/*
 * Builds the absenteeism report and then previews, prints or exports it. Preview, print and export
 * all go through one path: the current selection is saved, a background worker runs LoadData, and
 * a modal busy dialog shows progress and offers cancel. LoadData walks every day of the range and
 * every employee, and fills one DataTable per day and department with the employees counted as
 * absent. BuildPrintingData then turns those tables into a print controller. The worker thread
 * writes the employee list, the department list, the daily tables and the print controller, and
 * the completion handler reads them back on the UI thread to preview, print or export.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.Global;
using System.Text;
using System.Collections.Generic;
using IXLEVEX.General;
using System.ComponentModel;
using IXLEVEX.forms_display;
using IXLEVEX.forms_reports.sharedcontrols;
using System.Drawing.Printing;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Printing;

namespace IXLEVEX.forms_absenteeisms
{
	/// <summary>
	/// Builds, previews, prints and exports the absenteeism report.
	/// </summary>
	public class frmAbsenteeismReport : frmBase
	{
		#region Designer

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnShowHideFilter;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbsenteeismReport));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnShowHideFilter = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(963, 2);
            this.label2.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(963, 26);
            this.label3.TabIndex = 10;
            this.label3.Text = "Absenteeism Report";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnShowHideFilter
            // 
            this.btnShowHideFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowHideFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnShowHideFilter.Image")));
            this.btnShowHideFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowHideFilter.Location = new System.Drawing.Point(831, 0);
            this.btnShowHideFilter.Name = "btnShowHideFilter";
            this.btnShowHideFilter.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnShowHideFilter.Size = new System.Drawing.Size(132, 38);
            this.btnShowHideFilter.TabIndex = 29;
            this.btnShowHideFilter.Text = "Hide Filter Area";
            this.btnShowHideFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowHideFilter.UseVisualStyleBackColor = true;
            this.btnShowHideFilter.Click += new System.EventHandler(this.btnShowHideFilter_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(963, 557);
            this.panel1.TabIndex = 30;
            // 
            // frmAbsenteeismReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 585);
            this.Controls.Add(this.btnShowHideFilter);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmAbsenteeismReport";
            this.Text = "Absenteeism Report";
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region Form Fields

		/// <summary>
		/// Holds the date range and department choice; its values are pushed and saved before each
		/// build so the worker reads the current selection.
		/// </summary>
		ucAbsenteeismReportSelection ucAbsenteeismReportSelection = new ucAbsenteeismReportSelection();

        /// <summary>
        /// Runs LoadData off the UI thread; its progress and completion events come back on the UI
        /// thread that started it.
        /// </summary>
        private BackgroundWorker bwBuildReport = new BackgroundWorker();
        /// <summary>
        /// Shown modally for the whole build and closed by the completion handler, whatever the
        /// outcome.
        /// </summary>
        private frmBusy frmBusy = new frmBusy();
        private StringBuilder sbPrintData = new StringBuilder();

        private CLanvatiaEmployeeList lstLanvatiaEmployees;
        /// <summary>
        /// Outer key is a date at midnight, inner key a department ID; each table has one row per
        /// employee counted absent that day.
        /// </summary>
        private Dictionary<DateTime, Dictionary<int, DataTable>> dictDailyDatatables;

        /// <summary>
        /// These four counters persist between progress reports because every progress message is
        /// built from all four together.
        /// </summary>
        private int m_iTotalDays;
        private int m_iCurrentDay;
        private int m_iTotalEmployees;
        private int m_iCurrentEmployee;

        ucPrintArea ucPrintArea1 = new ucPrintArea();

        /// <summary>
        /// Created on the worker thread by BuildPrintingData, then read on the UI thread for paging
        /// and CSV export.
        /// </summary>
        CPrintController objPrintController;
        PrintDocument pdDocument;

        /// <summary>
        /// Collects departments as employees are met in LoadData; its order sets the order of
        /// department sections on each printed day.
        /// </summary>
        CLanvatiaDepartmentList lstLanvatiaDepartments;
		#endregion
		#region Form Initialization

		public frmAbsenteeismReport()
		{
			InitializeComponent();
            this.panel1.Controls.Add(ucPrintArea1);
            ucPrintArea1.Dock = DockStyle.Fill;

            this.frmBusy.ProgressBarVisibile = true;
            this.frmBusy.ShowCancel = true;
            this.frmBusy.Cancel += new Action(frmBusy_Cancel);

            // The print area hosts the selection control and raises one of three actions; its mode
            // flags decide later whether the result is previewed, printed or exported.
            this.ucPrintArea1.LoadSelectionControl(ucAbsenteeismReportSelection);
            this.ucPrintArea1.DoPreview += new Action(ucPrintArea1_DoPreview);
            this.ucPrintArea1.DoExport +=new Action(ucPrintArea1_DoExport);
            this.ucPrintArea1.DoPrint += new Action(ucPrintArea1_DoPrint);

            this.bwBuildReport.WorkerReportsProgress = true;
            this.bwBuildReport.WorkerSupportsCancellation = true;
            this.bwBuildReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
            this.bwBuildReport.ProgressChanged += new ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
            this.bwBuildReport.DoWork += new DoWorkEventHandler(bwBuildReport_DoWork);
		}		

        private void frmBusy_Cancel()
        {
            // Only requests a stop; LoadData checks CancellationPending before each day and each
            // employee and returns early.
            bwBuildReport.CancelAsync();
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
        /// SetSettings must run before RunWorkerAsync so the worker reads the selection the user
        /// just made. The modal dialog keeps the user from starting a second run while the worker
        /// is busy, which RunWorkerAsync would reject.
        /// </summary>
        private void StartBackgroundWorker()
        {
            this.ucAbsenteeismReportSelection.SetSettings();
            this.ucAbsenteeismReportSelection.SaveDefaultSettings();

            this.bwBuildReport.RunWorkerAsync();
            this.frmBusy.ShowDialog();
        }

        private void bwBuildReport_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadData();
            // A request that arrives after LoadData has finished still marks the run as cancelled,
            // so the completion handler discards that result too.
            e.Cancel = bwBuildReport.CancellationPending;
        }

        /// <summary>
        /// ProgressPercentage carries raw counts, not percentages, and UserState names the counter.
        /// For a three-day range, "TotalDays" 3 sets the bar maximum to 3 and each "CurrentDay"
        /// report moves it to 1, 2 and then 3.
        /// </summary>
        private void bwBuildReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState.ToString() == "TotalDays")
            {
                m_iTotalDays = e.ProgressPercentage;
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

            // Gives text such as "2 of 3 days." followed by "5 of 40 employees." on a second line.
            frmBusy.Progress = m_iCurrentDay.ToString() + " of " + m_iTotalDays.ToString() + " days.\r\n" + m_iCurrentEmployee.ToString() + " of " + m_iTotalEmployees.ToString() + " employees.";
        }
		
        void bwBuildReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed or cancelled build has no report of its own to show, print or export.
            if (e.Error != null || e.Cancelled)
            {
                frmBusy.Close();
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, "Absenteeism Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // A new document is made for each run, and its pages are drawn by the controller that
            // BuildPrintingData built.
            PrintDocument pdReport = new PrintDocument();
            pdReport.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pdReport.DefaultPageSettings.Landscape = ucPrintArea1.IsLandscape;
            // PrintDocument margins are in hundredths of an inch.
            pdReport.DefaultPageSettings.Margins = new Margins(15, 15, 10, 15);

            // Preview and print exclude each other, and print is skipped when exporting; the
            // export check is separate, so export also runs after a preview if both flags are set.
            if (ucPrintArea1.IsPreview)
            {
                ucPrintArea1.PreviewReport(pdReport, objPrintController);
            }
            else if (!ucPrintArea1.IsExport)
            {
                ucPrintArea1.PrintReport(pdReport, objPrintController);
            }

            if (ucPrintArea1.IsExport)
            {
                objPrintController.ExportCSV();
            }

            frmBusy.Close();
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (objPrintController != null)
            {
                // The controller keeps its own position between calls and returns whether another
                // page is needed.
                e.HasMorePages = objPrintController.PrintDocument(e);
            }
        }

        /// <summary>
        /// Runs on the worker thread as the last step of a LoadData that was not cancelled. With
        /// exactly one employee, the header department is that employee's department active today
        /// rather than within the range; otherwise it is the first department selected in the print
        /// area, or null if none is.
        /// </summary>
        private void BuildPrintingData()
        {
            pdDocument = new PrintDocument();
            objPrintController = new CPrintController();

            if (lstLanvatiaEmployees.Count == 1)
            {
                 CLanvatiaDepartment objLanvatiaDepartment = lstLanvatiaEmployees[0].ActiveDepartmentAtDate(DateTime.Now);
                 objPrintController.Header.LanvatiaDepartment = objLanvatiaDepartment;
            }
            else
            {
                objPrintController.Header.LanvatiaDepartment = ucPrintArea1.SelectedDepartmentList.FirstOrDefault();
            }            
            objPrintController.Footer.ByUser = g_Login.CurrentUser.ReportDisplay;
                        
            objPrintController.Header.AddHeadingValue(1, CPrintController.eFontType.plain_12, "Absenteeism Report");
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.bold_10, "Date: " + Date.GetDateDisplay(ucAbsenteeismReportSelection.ActualStartDate) + " to " + Date.GetDateDisplay(ucAbsenteeismReportSelection.ActualEndDate));

            if (lstLanvatiaEmployees.Count == 1)
            {
                objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.bold_10, "Employee: " + lstLanvatiaEmployees[0].FirstnameAndSurname);
            }
            else if (ucPrintArea1.SelectedDepartmentList != null && ucPrintArea1.SelectedDepartmentList.Count == 1)
            {
                objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.bold_10, "Department: " + ucPrintArea1.SelectedDepartmentList[0].Name);
            }
            else
            {
                objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.bold_10, "Department: Multiple");
            }

            // Steps through the same dates LoadData stepped through, so every date looked up here
            // already has an entry in the daily dictionary.
            for (DateTime dtCurrent = ucAbsenteeismReportSelection.ActualStartDate; dtCurrent <= ucAbsenteeismReportSelection.ActualEndDate; dtCurrent = dtCurrent.AddDays(1))
            {
                objPrintController.AddString(dtCurrent.ToShortDateString(), CPrintController.eFontType.bold_14, 0, 0);
                objPrintController.AddLine(1, 0, 0, 10);
                foreach (CLanvatiaDepartment objLoopLanvatiaDepartment in lstLanvatiaDepartments)
                {
                    DataTable dgv;
                    // A department is skipped on a day when none of the employees was active in
                    // it. A department that had active employees but no absentees still prints,
                    // with a table of no rows and a count of 0.
                    if (!dictDailyDatatables[dtCurrent.Date].TryGetValue(objLoopLanvatiaDepartment.LanvatiaDepartmentID, out dgv))
                    {
                        continue;
                    }
                    objPrintController.AddString(objLoopLanvatiaDepartment.DisplayName, CPrintController.eFontType.bold_14, 25, 0);
                    objPrintController.AddLine(1, 25, 0, 10);
                    objPrintController.AddDatatable(dgv, CPrintController.eFontType.bold_14, CPrintController.eFontType.bold_10, 25, 0, 20);
                    objPrintController.AddString("Employees absent in department: " + dgv.Rows.Count, CPrintController.eFontType.bold_10, 25, 10, 20);
                }
            }           
        }

        /// <summary>
        /// Every collection is rebuilt at the start, so nothing from an earlier run carries over
        /// into this one.
        /// </summary>
        private void LoadData()
        {
            sbPrintData = new StringBuilder();
            dictDailyDatatables = new Dictionary<DateTime, Dictionary<int, DataTable>>();
            lstLanvatiaDepartments = new CLanvatiaDepartmentList(false);

            // Get employees.
            lstLanvatiaEmployees = CLanvatiaDepartment.GetLanvatiaEmployeeList(ucAbsenteeismReportSelection.SelectedLanvatiaDepartmentList, ucAbsenteeismReportSelection.DateStart, ucAbsenteeismReportSelection.DateEnd);

            // Setup daily date structure.
            DateTime dtCurrent = ucAbsenteeismReportSelection.ActualStartDate;
            int iCurrentDays = 1;
            // The day count covers both ends of the range: a start on one day and an end two days
            // later give 2 + 1 = 3.
            bwBuildReport.ReportProgress(int.Parse(Math.Ceiling(ucAbsenteeismReportSelection.ActualEndDate.Date.Subtract(dtCurrent.Date).TotalDays).ToString()) + 1, "TotalDays");

            while (dtCurrent <= ucAbsenteeismReportSelection.ActualEndDate)
            {
                if (!dictDailyDatatables.ContainsKey(dtCurrent.Date))
                {
                    dictDailyDatatables.Add(dtCurrent.Date, new Dictionary<int, DataTable>());
                }

                // An early return leaves partial data behind; DoWork then marks the run cancelled,
                // and the completion handler ignores that data.
                if (bwBuildReport.CancellationPending)
                {
                    return;
                }

                int iCurrentEmployee = 1;
                // Sent again for each day, with the same count, so the employee counter restarts
                // at 1 every day.
                bwBuildReport.ReportProgress(lstLanvatiaEmployees.Count, "TotalEmployees");
                foreach (CLanvatiaEmployee objLanvatiaEmployee in lstLanvatiaEmployees)
                {
                    if (bwBuildReport.CancellationPending)
                    {
                        return;
                    }

                    CLanvatiaDepartment objDepartment = objLanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent);
                    // An employee with no active department on the day is left out of that day.
                    if (objDepartment == null) continue;
                    int iDepartmentID = 0;
                    if (objDepartment != null)
                    {
                        iDepartmentID = objDepartment.LanvatiaDepartmentID;
                    }

                    // The first appearance of a department decides where it sits in the printed
                    // order.
                    if (!lstLanvatiaDepartments.Contains(objDepartment))
                    {
                        lstLanvatiaDepartments.Add(objDepartment);
                    }

                    DataTable dtEmployees;
                    // Tables are created lazily, one per department per day, as soon as an
                    // employee is active in that department that day, whether or not anyone is
                    // absent.
                    if (!dictDailyDatatables[dtCurrent.Date].ContainsKey(iDepartmentID))
                    {
                        dtEmployees = GetDailyDatatable();
                        // The template query returns one blank row, so clearing it keeps only the
                        // six columns.
                        dtEmployees.Rows.Clear();
                        dictDailyDatatables[dtCurrent.Date].Add(iDepartmentID, dtEmployees);
                    }
                    else
                    {
                        dtEmployees = dictDailyDatatables[dtCurrent.Date][iDepartmentID];
                    }

                    // Adds a row only when the employee counts as absent that day; other employees
                    // leave the table unchanged.
                    AddEmployeeForDay(dtEmployees, objLanvatiaEmployee, dtCurrent);
                    bwBuildReport.ReportProgress(iCurrentEmployee, "CurrentEmployee");
                    iCurrentEmployee++;
                }

                dtCurrent = dtCurrent.AddDays(1);
                // Reported after the day is finished, so the value counts completed days.
                bwBuildReport.ReportProgress(iCurrentDays, "CurrentDay");
                iCurrentDays++;
            }

            if (bwBuildReport.CancellationPending)
            {
                return;
            }

            BuildPrintingData();
        }

        /// <summary>
        /// An employee counts as absent for a day when there is an absenteeism record for that day,
        /// or when there are no log entries at all. For example, an employee with two log entries
        /// and no record is left out, while one with no entries and no record is listed. When
        /// several records exist, only the first is used.
        /// </summary>
        private void AddEmployeeForDay(DataTable dtDayDatatable, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtCurrent)
        {
            // The day runs from 00:00:00 to 23:59:59, written as year/month/day with numbers that
            // are not zero-padded.
            string strAbsentSQL = @"
select * from tblAbsenteeism
where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID.ToString() + @"
and Date_Absent >= '" + dtCurrent.Year + "/" + dtCurrent.Month + "/" + dtCurrent.Day + " 00:00:00' " + @"
and Date_Absent <= '" + dtCurrent.Year + "/" + dtCurrent.Month + "/" + dtCurrent.Day + " 23:59:59'" + @"
";

            CAbsenteeismList lstAbsentees = new CAbsenteeismList(strAbsentSQL);

            // Locked or disabled log entries do not count, so an employee whose only entries are
            // locked or disabled is treated as having no entries.
            string strLoggedSQL = @"
select * from tblLogEntry
Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID.ToString() + @" and
(IsLocked is null or IsLocked = 0) and
(IsDisabled is null or IsDisabled = 0) and
(   LoggedTime >= '" + dtCurrent.Year + "/" + dtCurrent.Month + "/" + dtCurrent.Day + " 00:00:00' and " + @"
    LoggedTime <= '" + dtCurrent.Year + "/" + dtCurrent.Month + "/" + dtCurrent.Day + " 23:59:59')" + @"
Order by LoggedTime
";
            CLogEntryList lstLogEntry = new CLogEntryList(strLoggedSQL);
            if (lstAbsentees.Count > 0 || lstLogEntry.Count == 0)
            {
                DataRow drNew = dtDayDatatable.NewRow();

                CAbsenteeism objAbsenteeism = lstAbsentees.FirstOrDefault();
                drNew["Code"] = objLanvatiaEmployee.ActiveCode;
                drNew["Name"] = objLanvatiaEmployee.FirstnameAndSurname;

                if (objAbsenteeism != null)
                {
                    // A ShiftID of zero or below leaves the cell blank rather than reading the
                    // related shift; the leave type is handled the same way.
                    drNew["Shift"] = objAbsenteeism.ShiftID > 0 ? objAbsenteeism.Shift.Name : "";
                    drNew["Leave Type"] = objAbsenteeism.LeaveID > 0 ? objAbsenteeism.Leave.LeaveType.Name : "";
                    drNew["Reason"] = objAbsenteeism.AbsenteeismReason.Name;
                    drNew["Comments"] = objAbsenteeism.Comments;
                }
                else
                {
                    drNew["Shift"] = "";
                    drNew["Leave Type"] = "";
                    // Without a record, the reason is "PPH" when the holiday check returns a
                    // positive value, and "Absent" otherwise.
                    drNew["Reason"] = (g_GlobalData.DayFallsinWorkingGroupHoliday(objLanvatiaEmployee, dtCurrent) > 0) ? "PPH" : "Absent";
                    drNew["Comments"] = "";
                }

                dtDayDatatable.Rows.Add(drNew);
            }
        }

        /// <summary>
        /// Selecting literal empty strings produces a table with exactly the six string columns
        /// that AddEmployeeForDay fills by name.
        /// </summary>
        private DataTable GetDailyDatatable()
        {
            string strSQL = @"select 
'' as Code,
'' as Name,
'' as Shift,
'' as [Leave Type],
'' as [Reason],
'' as [Comments]
";
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(strSQL);
            DataTable dtDaily = objAccess.GetDataTable();
            return dtDaily;
        }

        /// <summary>
        /// Builds the same six-column layout as GetDailyDatatable.
        /// </summary>
        private DataTable GetDailyDepartmentDatatable()
        {
            string strSQL = @"select 
'' as Code,
'' as Name,
'' as Shift,
'' as [Leave Type],
'' as [Reason],
'' as [Comments]
";
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(strSQL);
            DataTable dtDaily = objAccess.GetDataTable();
            return dtDaily;
        }

        private void btnShowHideFilter_Click(object sender, EventArgs e)
        {
            // The toggle is handled by the print area, which is given the button itself.
            ucPrintArea1.ShowHideFilterButtonClicked(btnShowHideFilter);
        }
		#endregion
	}
}
