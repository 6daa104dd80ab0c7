/*
 * Builds a printable, previewable or CSV-exportable table of employee data for the departments
 * chosen on a selection control. The preview, print and export buttons on the print area set two
 * mode flags and start a background worker, then show a modal busy dialog. On the worker thread,
 * BuildReport queries employees, fills a DataTable with custom field values and optional history
 * columns, and loads it into a new print controller, reporting counts back to the busy dialog.
 * When the worker completes on the UI thread, the mode flags decide whether the finished
 * controller is previewed, printed or exported, unless the work was cancelled or failed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using IXLEVEX;
using IXLEVEX.forms_reports;
using DevExpress.XtraEditors;
using IXLEVEX.Class;
using IXLEVEX.Class.Printing;
using IXLEVEX.forms_display;
using CustomEntities = IXLEVEX.Class.CustomEntities;

namespace BelnoVel.forms_reports
{
    public class frmEmployeeDataReport : frmBase
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the selection control and the preview, print and export buttons, and performs the
        /// actual preview or print.
        /// </summary>
        private IXLEVEX.forms_reports.sharedcontrols.ucPrintArea ucPrintArea = new IXLEVEX.forms_reports.sharedcontrols.ucPrintArea();
        /// <summary>
        /// Replaced by a new instance on every BuildReport run (worker thread), then read on the UI
        /// thread by the completion handler and pd_PrintPage.
        /// </summary>
        private IXLEVEX.Class.Printing.CPrintController objPrintController;
        private Label label2;
        private Label label1;
        private BelnoVel.forms_sharedcontrols.ucEmployeeDataReportSelection ucEmployeeDataReportSelection = new BelnoVel.forms_sharedcontrols.ucEmployeeDataReportSelection();

        private System.ComponentModel.BackgroundWorker bwBuildReport = new System.ComponentModel.BackgroundWorker();
        private IXLEVEX.General.frmBusy frmBusy = new IXLEVEX.General.frmBusy();
        /// <summary>
        /// Each progress event carries only one of the two counts, so both are kept here to build
        /// the combined progress text.
        /// </summary>
        private int m_TotalItems = 0;
        private int m_CurrentItem = 0;
        /// <summary>
        /// Set by the button handlers before the worker starts, and read in
        /// bwBuildReport_RunWorkerCompleted to choose preview, print or export.
        /// </summary>
        private bool m_isPreview = false;
        private bool m_isExport = false;

        #endregion

        #region FormEvents

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates two top-docked labels: a 26px title bar and a 2px black rule beneath it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(963, 2);
            this.label2.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(963, 26);
            this.label1.TabIndex = 13;
            this.label1.Text = "Employee Data Report";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmEmployeeDataReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 585);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmEmployeeDataReport";
            this.Text = "Employee Data Report";
            this.ResumeLayout(false);

        }

        public frmEmployeeDataReport()
        {
            InitializeComponent();

            //frmBusy
            frmBusy.ProgressBarVisibile = true;
            frmBusy.ShowCancel = true;
            // The busy dialog's Cancel button only requests cancellation; BuildReport checks for
            // it between employees.
            frmBusy.Cancel += new Action(frmBusy_Cancel);

            Controls.Add(ucPrintArea);
            // BringToFront puts the fill-docked print area at the front of the z-order, so it is
            // laid out last and takes the space left under the two top-docked labels.
            ucPrintArea.BringToFront();
            ucPrintArea.Dock = DockStyle.Fill;
            ucPrintArea.LoadSelectionControl(ucEmployeeDataReportSelection);
            ucPrintArea.DoPreview += new Action(ucPrintArea_DoPreview);
            ucPrintArea.DoPrint += new Action(ucPrintArea_DoPrint);
            ucPrintArea.DoExport += new Action(ucPrintArea_DoExport);

            bwBuildReport.WorkerReportsProgress = true;
            bwBuildReport.WorkerSupportsCancellation = true;
            bwBuildReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwBuildReport_RunWorkerCompleted);
            bwBuildReport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwBuildReport_ProgressChanged);
            bwBuildReport.DoWork += new System.ComponentModel.DoWorkEventHandler(bwBuildReport_DoWork);
        }

        private void ucPrintArea_DoExport()
        {
            // Export also sets the preview flag, so on completion the report is previewed and then
            // exported to CSV.
            m_isPreview = true;
            m_isExport = true;
            StartBackgroundWorker();
        }

        private void ucPrintArea_DoPrint()
        {
            m_isExport = false;
            m_isPreview = false;
            StartBackgroundWorker();
        }

        private void ucPrintArea_DoPreview()
        {
            m_isExport = false;
            m_isPreview = true;
            StartBackgroundWorker();
        }

        private void StartBackgroundWorker()
        {
            // The worker starts first, and ShowDialog then blocks this handler modally, so no
            // second run can be requested while one is busy; the completion handler closes the
            // dialog.
            bwBuildReport.RunWorkerAsync();
            frmBusy.ShowDialog();
        }

        #endregion

        #region Background

        private void bwBuildReport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BuildReport();
            // CancellationPending is checked after BuildReport returns, so a cancel that arrives
            // after the loop has finished still marks the run as cancelled and the built report is
            // discarded.
            e.Cancel = bwBuildReport.CancellationPending;
        }

        private void bwBuildReport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries a raw count rather than a percentage; the UserState tag
            // says which count it is. For example, "TotalItems" with 10 followed by "CurrentItem"
            // with 3 gives "3 of 10 employees loaded."
            if (e.UserState.ToString() == "TotalItems") 
            {
                m_TotalItems = e.ProgressPercentage;
                frmBusy.ProgressBarMaximum = e.ProgressPercentage;
            }
            else if (e.UserState.ToString() == "CurrentItem")
            {
                m_CurrentItem = e.ProgressPercentage;
                frmBusy.ProgressBarValue = e.ProgressPercentage;
            }
            frmBusy.Progress = m_CurrentItem + " of " + m_TotalItems + " employees loaded.";
        }

        private void bwBuildReport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On error or cancel, the partly built controller is ignored and only the busy dialog
            // is closed; a cancel shows no message.
            if (e.Error != null || e.Cancelled)
            {
                frmBusy.Close();
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, "Employee Data Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            System.Drawing.Printing.PrintDocument objPD = new System.Drawing.Printing.PrintDocument();
            objPD.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
            objPD.DefaultPageSettings.Landscape = ucPrintArea.IsLandscape;
            // Margins are left, right, top, bottom in hundredths of an inch.
            objPD.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(15, 15, 10, 15);

            if (m_isPreview)
            {
                ucPrintArea.PreviewReport(objPD, objPrintController);
            }
            else if (!m_isExport)
            {
                ucPrintArea.PrintReport(objPD, objPrintController);
            }
            if (m_isExport)
            {
                // Runs after the preview for an export, and is skipped for plain print and plain
                // preview.
                objPrintController.ExportCSV();
            }

            frmBusy.Close();
        }

        private void frmBusy_Cancel()
        {
            bwBuildReport.CancelAsync();
        }

        /// <summary>
        /// Runs on the worker thread. The selected department, or the current user when none is
        /// selected, gives the ID list for the IN filter. Exactly one report type then picks the
        /// query, and each employee becomes one DataTable row.
        /// </summary>
        private void BuildReport()
        {

            IXLEVEX.CLanvatiaEmployeeList LanvatiaEmployeeList;
            objPrintController = new CPrintController();

            BuildHeader();

            string SQL = "";
            string whereClause = "";
            string DepartmentIDList = "";

            // Get Department to limit report to
            if (ucEmployeeDataReportSelection.SelectedLanvatiaDepartment != null)
            {
                // The result is concatenated into the SQL IN list, so it must be a comma-separated
                // list of IDs.
                DepartmentIDList = IXLEVEX.CLanvatiaDepartment.GetDepartmentChildIDList(ucEmployeeDataReportSelection.SelectedLanvatiaDepartment);
            }
            else
            {
                DepartmentIDList = IXLEVEX.CLanvatiaDepartment.GetDepartmentChildIDList(CustomEntities.g_Login.CurrentUser);
            }

            // Build where clause for department to limit report to
            whereClause = @"
LanvatiaEmployeeID in
(
	select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee
	where LanvatiaDepartmentID in (" + DepartmentIDList + @")
)
";
            // Build SQL
            if (ucEmployeeDataReportSelection.StandardData)
            {
                SQL = @"
select * from tblLanvatiaEmployee
where " + whereClause + @"
";
            }
            else if (ucEmployeeDataReportSelection.NoEmployment)
            {
                // Keeps employees with no employment record that either was terminated and started
                // between DateStart and DateEnd, or is still open and started on or before
                // DateStart, within the chosen departments.
                SQL = @"
select * from tblLanvatiaEmployee
where LanvatiaEmployeeID not in
(
	select LanvatiaEmployeeID From tblLanvatiaEmployeeEmployementHistory
	where
	(IsTerminated = 1 and Date_FromEmployed between '" + IXLEVEX.Date.GetSQLDate(ucEmployeeDataReportSelection.DateStart) + " " + IXLEVEX.Date.GetSQLTime(ucEmployeeDataReportSelection.DateStart) + @"' and '" + IXLEVEX.Date.GetSQLDate(ucEmployeeDataReportSelection.DateEnd) + " " + IXLEVEX.Date.GetSQLTime(ucEmployeeDataReportSelection.DateEnd) + @"')
	or
	(IsTerminated = 0 and Date_FromEmployed <= '" + IXLEVEX.Date.GetSQLDate(ucEmployeeDataReportSelection.DateStart) + " " + IXLEVEX.Date.GetSQLTime(ucEmployeeDataReportSelection.DateStart) + @"')
)
and " + whereClause + @"
";
            }
            else if (ucEmployeeDataReportSelection.NoDepartment)
            {
                // Same pattern as the employment query, applied to department membership records
                // and their Date_From.
                SQL = @"
select * from tblLanvatiaEmployee
where LanvatiaEmployeeID not in
(
	select LanvatiaEmployeeID From tblLanvatiaDepartmentLanvatiaEmployee
	where
	(IsTerminated = 1 and Date_From between '" + IXLEVEX.Date.GetSQLDate(ucEmployeeDataReportSelection.DateStart) + " " + IXLEVEX.Date.GetSQLTime(ucEmployeeDataReportSelection.DateStart) + @"' and '" + IXLEVEX.Date.GetSQLDate(ucEmployeeDataReportSelection.DateEnd) + " " + IXLEVEX.Date.GetSQLTime(ucEmployeeDataReportSelection.DateEnd) + @"')
	or
	(IsTerminated = 0 and Date_From <= '" + IXLEVEX.Date.GetSQLDate(ucEmployeeDataReportSelection.DateStart) + " " + IXLEVEX.Date.GetSQLTime(ucEmployeeDataReportSelection.DateStart) + @"')
)
and " + whereClause + @"
";
            }

            // Get employee list
            LanvatiaEmployeeList = new IXLEVEX.CLanvatiaEmployeeList(SQL);

            // load progress bar
            bwBuildReport.ReportProgress(LanvatiaEmployeeList.Count, "TotalItems");

            // Get custom field list - order by display index

            IXLEVEX.CEmployeeDataReportLanvatiaCustomFieldList objLanvatiaCustomFieldList = new IXLEVEX.CEmployeeDataReportLanvatiaCustomFieldList("\r\nselect tblEmployeeDataReportLanvatiaCustomField.* from tblEmployeeDataReportLanvatiaCustomField\r\ninner join tblLanvatiaCustomField on tblLanvatiaCustomField.LanvatiaCustomFieldID = tblEmployeeDataReportLanvatiaCustomField.LanvatiaCustomFieldID\r\nwhere LanvatiauserID = " + CustomEntities.g_Login.CurrentUser.LanvatiaUserID + "\r\nOrder by DisplayIndex\r\n");

            DataTable dt = new DataTable();
            // Columns follow the current user's chosen custom fields in DisplayIndex order.
            // Because each field's Name becomes a column name, a repeated name would make
            // Columns.Add throw.
            foreach (IXLEVEX.CEmployeeDataReportLanvatiaCustomField objLanvatiaCustomField in objLanvatiaCustomFieldList)
            {
                dt.Columns.Add(objLanvatiaCustomField.LanvatiaCustomField.Name);
            }
            if (IXLEVEX.CSetting.EmployeeDataReport_IncludeEmployment)
            {
                dt.Columns.Add("Employment History");
            }
            if (IXLEVEX.CSetting.EmployeeDataReport_IncludeDepartment)
            {
                dt.Columns.Add("Department History");
            }

            int currentItem = 0;

            // Loop through staff list
            foreach (IXLEVEX.CLanvatiaEmployee objLanvatiaEmployee in LanvatiaEmployeeList)
            {
                // Returning early leaves the table partly filled; DoWork then reports the run as
                // cancelled, so it is never shown.
                if (bwBuildReport.CancellationPending)
                {
                    return;
                }

                // Create row object
                DataRow row = dt.NewRow();

                // Add custom fields 
                foreach (IXLEVEX.CEmployeeDataReportLanvatiaCustomField objEmployeeDataReportLanvatiaCustomField in objLanvatiaCustomFieldList)
                {
                    // Every custom field column is filled for each row, in the same order as the
                    // columns.
                    row[objEmployeeDataReportLanvatiaCustomField.LanvatiaCustomField.Name] = objLanvatiaEmployee.GetUserFixedAndCustomFieldValue(objEmployeeDataReportLanvatiaCustomField.LanvatiaCustomField);
                }

                // Add row to data table
                dt.Rows.Add(row);

                // The row is already in the table, and these history columns are written to the
                // same row object, so the values still end up in the table.
                if (IXLEVEX.CSetting.EmployeeDataReport_IncludeEmployment)
                {
                    // Get Employement History
                    string data = "";
                    // Sorted by start date and joined into one cell, such as "<from> - <to>;
                    // <from> - present; ". Open records end in "present", and an employee with no
                    // records gets an empty string.
                    foreach (IXLEVEX.CLanvatiaEmployeeEmployementHistory objHist in objLanvatiaEmployee.LanvatiaEmployeeEmployementHistories.OrderBy(x => x.Date_FromEmployed))
                    {
                        if (objHist.IsTerminated)
                        {
                            data += IXLEVEX.Date.GetDateDisplay(objHist.Date_FromEmployed) + " - " + IXLEVEX.Date.GetDateDisplay(objHist.Date_ToEmployed) + "; ";
                        }
                        else
                        {
                            data += IXLEVEX.Date.GetDateDisplay(objHist.Date_FromEmployed) + " - present; ";
                        }
                    }
                    row["Employment History"] = data;
                }

                if (IXLEVEX.CSetting.EmployeeDataReport_IncludeDepartment)
                {
                    // Get Department History
                    string data = "";
                    // Same format as employment history, with each entry prefixed by the
                    // department name and " @ ".
                    foreach (IXLEVEX.CLanvatiaDepartmentLanvatiaEmployee objHist in objLanvatiaEmployee.LanvatiaDepartmentLanvatiaEmployees.OrderBy(x => x.Date_From))
                    {
                        if (objHist.IsTerminated)
                        {
                            data += objHist.LanvatiaDepartment.Name + " @ " + IXLEVEX.Date.GetDateDisplay(objHist.Date_From) + " - " + IXLEVEX.Date.GetDateDisplay(objHist.Date_To) + "; ";
                        }
                        else
                        {
                            data += objHist.LanvatiaDepartment.Name + " @ " + IXLEVEX.Date.GetDateDisplay(objHist.Date_From) + " - present; ";
                        }
                    }
                    row["Department History"] = data;
                }

                currentItem++;
                bwBuildReport.ReportProgress(currentItem, "CurrentItem");
            }

            // Add data table to display
            objPrintController.AddDatatable(dt, CPrintController.eFontType.ds7p, CPrintController.eFontType.ds8p, 0, 0);
        }

        /// <summary>
        /// Fills header level 1 with the title, level 2 with four company lines from settings, and
        /// level 3 with the date range, report type and department. The report type chain mirrors
        /// the query choice in BuildReport. The footer is set to the current user.
        /// </summary>
        private void BuildHeader()
        {
            objPrintController.Header.AddHeadingValue(1, CPrintController.eFontType.ds14, "Employee Data Report");

            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.ds8p, IXLEVEX.CSetting.GetValue("CompanyLine1"));
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.ds8p, IXLEVEX.CSetting.GetValue("CompanyLine2"));
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.ds8p, IXLEVEX.CSetting.GetValue("CompanyLine3"));
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.ds8p, IXLEVEX.CSetting.GetValue("CompanyLine4"));

            objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.ds8p, "From: " + IXLEVEX.Date.GetDateDisplay(ucEmployeeDataReportSelection.DateStart));
            objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.ds8p, "To: " + IXLEVEX.Date.GetDateDisplay(ucEmployeeDataReportSelection.DateEnd));
            if (ucEmployeeDataReportSelection.StandardData)
            {
                objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.ds8p, "Report Type: Standard Data Report");
            }
            else if (ucEmployeeDataReportSelection.NoEmployment)
            {
                objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.ds8p, "Report Type: No Employement History");
            }
            else if (ucEmployeeDataReportSelection.NoDepartment)
            {
                objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.ds8p, "Report Type: No Department History");
            }
            if (ucEmployeeDataReportSelection.SelectedLanvatiaDepartment != null)
            {
                objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.ds8p, "Department: " + ucEmployeeDataReportSelection.SelectedLanvatiaDepartment.Name);
            }
            else
            {
                objPrintController.Header.AddHeadingValue(3, CPrintController.eFontType.ds8p, "Department: All");
            }

            objPrintController.Footer.ByUser = CustomEntities.g_Login.CurrentUser.ReportDisplay;
        }

        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Called once per page by the PrintDocument; the controller returns whether more pages
            // remain, which keeps printing going until it returns false.
            e.HasMorePages = objPrintController.PrintDocument(e);
        }

        #endregion

    }
}
