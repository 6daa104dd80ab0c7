/*
 * Lets the user check one or more export batches, fills a second checked list with the runs of
 * those batches, and turns the checked runs into an HTML report shown in the embedded browser. The
 * batch editor's change handler rebuilds m_lstSelectedExportBatches, reloads the run editor from
 * it and clears m_lstSelectedExportBatchRuns. The run editor's change handler rebuilds that run
 * list from fresh CExportBatchRun objects. The View Report button then walks those runs, appends
 * five sections per run to one StringBuilder, writes the result to a file and navigates the
 * browser to it, so runs must be checked after the batches are chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IXLEVEX;
using IXLEVEX.Class;
using FENTEVEX;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.IO;

namespace TelraNia.forms_export
{
    public partial class frmExportAnalysisReport : IXLEVEX.forms_display.frmBase
    {
        /// <summary>
        /// Batches currently checked in cbExportBatch. The run editor's list comes from passing
        /// this to CExportBatch.GetExportBatchRunList.
        /// </summary>
        CExportBatchList m_lstSelectedExportBatches;
        /// <summary>
        /// Runs currently checked in cbExportBatchRun. It stays null until the run editor first
        /// changes and is set back to null on every batch change. While it is null, BuildReport
        /// writes a page with no runs in it.
        /// </summary>
        CExportBatchRunList m_lstSelectedExportBatchRuns;

        public frmExportAnalysisReport()
        {
            // Controls must exist before LoadExportBatches sets the editor's data source.
            InitializeComponent();
            LoadExportBatches();
        }

        private void LoadExportBatches()
        {
            // Batches come back sorted by BatchName. ExportBatchID, the value member, is the
            // number the change handler later parses from each checked item.
            CExportBatchList objExportBatchList = new CExportBatchList("select * from tbLExportBatch Order By BatchName");
            cbExportBatch.Properties.ValueMember = "ExportBatchID";
            cbExportBatch.Properties.DisplayMember = "BatchName";
            cbExportBatch.Properties.DataSource = objExportBatchList;
        }

        private void LoadExportBatchRuns()
        {
            // DisplayForSelection is also the text BuildReport puts in each run's h2 heading.
            cbExportBatchRun.Properties.DisplayMember = "DisplayForSelection";
            cbExportBatchRun.Properties.ValueMember = "ExportBatchRunID";
            cbExportBatchRun.Properties.DataSource = CExportBatch.GetExportBatchRunList(m_lstSelectedExportBatches);
        }

        private void cbExportBatch_EditValueChanged(object sender, EventArgs e)
        {
            // Nothing checked gives an empty string, so this branch is skipped and the list used
            // to load runs stays empty.
            m_lstSelectedExportBatches = new CExportBatchList(false);
            // Dropping the old run selection keeps the report from using runs whose batch is no
            // longer checked.
            m_lstSelectedExportBatchRuns = null;
            if (cbExportBatch.Properties.GetCheckedItems().ToString() != "")
            {
                m_lstSelectedExportBatches = new CExportBatchList(false);
                CExportBatch objExportBatch;

                foreach (CheckedListBoxItem oe in cbExportBatch.Properties.Items)
                {
                    if (oe.CheckState == CheckState.Checked)
                    {
                        // The item value is the ExportBatchID set as ValueMember. It is parsed
                        // with Int32.Parse, which throws on text that is not an integer, and a new
                        // batch object is built from that ID.
                        objExportBatch = new CExportBatch(Int32.Parse(((DevExpress.XtraEditors.Controls.ListBoxItem)oe).Value.ToString()));
                        if (objExportBatch != null)
                        {
                            m_lstSelectedExportBatches.Add(objExportBatch);
                        }
                    }
                }
            }

            // The run list is reloaded on every change, including when every batch has been
            // unchecked.
            LoadExportBatchRuns();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            BuildReport();
        }

        private void BuildReport()
        {
            // Each selected run adds its heading, then normal shifts, department hours, multiplier
            // warnings, the overtime rule and departments without rules, in that order.
            System.Text.StringBuilder sbBuildReport = new System.Text.StringBuilder();

            if (m_lstSelectedExportBatchRuns != null)
            {
                foreach (CExportBatchRun objExportBatchRun in m_lstSelectedExportBatchRuns)
                {
                    sbBuildReport.Append("<h2>" + objExportBatchRun.DisplayForSelection + "</h2>");
                    AddNormalShifts(sbBuildReport, objExportBatchRun);
                    DepartmentRequiredHours(sbBuildReport, objExportBatchRun);
                    ColumnAndShiftMarketAsNormalWithOnePlusMultiplier(sbBuildReport, objExportBatchRun);
                    MoveOvertimeToNormalTime(objExportBatchRun, sbBuildReport);
                    NoAllocationsReport(objExportBatchRun, sbBuildReport);
                }
            }

            // The report always goes to the same file name in LogFiles beside the executable and
            // replaces the earlier report. CreateDirectory does nothing when the folder already
            // exists, and the browser opens the saved file through a file URI.
            string strLogFilePath = Application.StartupPath + @"\LogFiles\";
            System.IO.Directory.CreateDirectory(strLogFilePath);
            System.IO.File.WriteAllText(strLogFilePath + "ExportBatchRunLogFile.html", sbBuildReport.ToString());
            webBrowser1.Navigate(new Uri(strLogFilePath + "ExportBatchRunLogFile.html"));
        }

        /// <summary>
        /// Writes one line per department linked to the run's batch, with its required hours for
        /// the run's DateFrom to DateTo. The heading is written even when the batch has no
        /// departments.
        /// </summary>
        private void DepartmentRequiredHours(StringBuilder sbBuildReport, CExportBatchRun objExportBatchRun)
        {
            sbBuildReport.Append("<h4>Department Required Hours:</h4>");
            sbBuildReport.Append("<p>");
            foreach (CExportBatchLanvatiaDepartment objLanvatiaDepartment in objExportBatchRun.ExportBatch.ExportBatchLanvatiaDepartments)
            {
                sbBuildReport.Append(objLanvatiaDepartment.LanvatiaDepartment.DisplayName + ": " + IXLEVEX.Class.Global.g_GlobalData.HoursRequired(objLanvatiaDepartment.LanvatiaDepartment, objExportBatchRun.DateFrom, objExportBatchRun.DateTo) + "<br />");
            }
            sbBuildReport.Append("</p>");
        }

        private void ColumnAndShiftMarketAsNormalWithOnePlusMultiplier(StringBuilder sbBuildReport, CExportBatchRun objExportBatchRun)
        {
            // A column qualifies when at least one of its shifts uses the normal rate, counts as a
            // normal shift, is enabled and has SalaryMultiplier above 1. A shift at 1.5 qualifies,
            // while one at exactly 1 does not.
            List<CExportBatchColumn> lstExportBatchColumns = objExportBatchRun.ExportBatch.ExportBatchColumns.Where(x => x.ExportBatchColumnShifts.FirstOrDefault(y => y.UseNormalRate && y.Shift.CountAsNormalShift && y.Shift.isDisabled == false && y.Shift.SalaryMultiplier > 1) != null).ToList();
            // When no column matches, this whole section, heading included, is left out.
            if (lstExportBatchColumns.Count > 0)
            {
                sbBuildReport.Append("<h4>Multiplier 1+ columns marked as normal columns:</h4>");
                foreach (CExportBatchColumn objExportBatchColumn in lstExportBatchColumns)
                {
                    sbBuildReport.Append("<h5>" + objExportBatchColumn.ColumnName + ": </h5>");
                    sbBuildReport.Append("<p style='color: red;'>");
                    foreach (CExportBatchColumnShift objExportBatchColumnShift in objExportBatchColumn.ExportBatchColumnShifts.Where(y => y.UseNormalRate && y.Shift.CountAsNormalShift && y.Shift.isDisabled == false && y.Shift.SalaryMultiplier > 1))
                    {
                        sbBuildReport.Append(objExportBatchColumnShift.Shift.DisplayName + "<br />");
                    }
                    sbBuildReport.Append("</p>");
                }
            }

        }

        private void AddNormalShifts(StringBuilder sbBuildReport, CExportBatchRun objExportBatchRun)
        {
            // Uses the same filter as the multiplier section, without the multiplier test, so
            // every enabled normal-rate normal shift is counted.
            List<CExportBatchColumn> lstExportBatchColumns = objExportBatchRun.ExportBatch.ExportBatchColumns.Where(x => x.ExportBatchColumnShifts.FirstOrDefault(y => y.UseNormalRate && y.Shift.CountAsNormalShift && y.Shift.isDisabled == false) != null).ToList();
            if (lstExportBatchColumns.Count > 0)
            {
                sbBuildReport.Append("<h4>Normal Columns/Shifts:</h4>");
                foreach (CExportBatchColumn objExportBatchColumn in lstExportBatchColumns)
                {
                    sbBuildReport.Append("<h5>" + objExportBatchColumn.ColumnName + ": </h5>");
                    sbBuildReport.Append("<p>");
                    foreach (CExportBatchColumnShift objExportBatchColumnShift in objExportBatchColumn.ExportBatchColumnShifts.Where(y => y.UseNormalRate && y.Shift.CountAsNormalShift && y.Shift.isDisabled == false))
                    {
                        // A normal shift with a multiplier above 1, such as 1.5, is shown in red
                        // here. It is also listed again in the multiplier section.
                        if (objExportBatchColumnShift.Shift.SalaryMultiplier > 1)
                        {
                            sbBuildReport.Append("<span style='color: red;'>" + objExportBatchColumnShift.Shift.DisplayName + "</span>" + "<br />");
                        }
                        else
                        {
                            sbBuildReport.Append(objExportBatchColumnShift.Shift.DisplayName + "<br />");
                        }
                    }
                    sbBuildReport.Append("</p>");
                }
            }
        }

        private void MoveOvertimeToNormalTime(CExportBatchRun objExportBatchRun, StringBuilder sbBuildReport)
        {
            sbBuildReport.Append("<h4>Move overtime to normal time rule: </h4>");
            // The target column comes from the run's MoveToNormalTime. Unlike the other sections,
            // this heading is always written.
            CExportBatchColumn objOvertimeToNormalTimeExBatchColumn = objExportBatchRun.MoveToNormalTime();

            // The line turns red only when the target column has an enabled shift with a
            // multiplier above 1. A null column is reported as NO COLUMN FOUND, and any other
            // column is shown plainly.
            if (objOvertimeToNormalTimeExBatchColumn != null && objOvertimeToNormalTimeExBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.Shift.isDisabled == false && x.Shift.SalaryMultiplier > 1) != null)
            {
                sbBuildReport.Append("<p style='color: red;'>Move overtime to: " + objOvertimeToNormalTimeExBatchColumn.ColumnHeading + "</p>");
            }
            else
            {
                if (objOvertimeToNormalTimeExBatchColumn == null)
                {
                    sbBuildReport.Append("<p>Move overtime to: NO COLUMN FOUND" + "</p>");
                }
                else
                {
                    sbBuildReport.Append("<p>Move overtime to: " + objOvertimeToNormalTimeExBatchColumn.ColumnHeading + "</p>");
                }
            }
        }

        private void NoAllocationsReport(CExportBatchRun objExportBatchRun, StringBuilder sbBuildReport)
        {
            // Departments are collected into strResult first, so the section heading is only added
            // when at least one department has no rules.
            bool blnHasAllocations = true;
            string strResult = "";
            foreach (CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment in objExportBatchRun.ExportBatch.ExportBatchLanvatiaDepartments)
            {
                // The value is recomputed for each department and only decides whether that
                // department is listed. A department whose GroupGroupAllocations count is zero
                // gets a red line.
                blnHasAllocations = objExportBatchLanvatiaDepartment.LanvatiaDepartment.GroupAllocation.GroupGroupAllocations.Count > 0;
                if (blnHasAllocations == false)
                {
                    strResult += "<b style='color: red;'>" + objExportBatchLanvatiaDepartment.LanvatiaDepartment.DisplayName + ":</b> Not linked to any group allocations (rules).<br />";
                }
            }

            if (strResult != "")
            {
                sbBuildReport.Append("<h4>Departments with no rules:</h4>" + strResult);
            }
        }

        private void cbExportBatchRun_EditValueChanged(object sender, EventArgs e)
        {
            // As with batches, clearing every run leaves an empty run selection for the next
            // report.
            m_lstSelectedExportBatchRuns = new CExportBatchRunList(false);
            if (cbExportBatchRun.Properties.GetCheckedItems().ToString() != "")
            {
                m_lstSelectedExportBatchRuns = new CExportBatchRunList(false);
                CExportBatchRun objExportBatchRun;

                foreach (CheckedListBoxItem oe in cbExportBatchRun.Properties.Items)
                {
                    if (oe.CheckState == CheckState.Checked)
                    {
                        // The item value is the ExportBatchRunID set as ValueMember. As with
                        // batches, it is parsed to an int and a fresh run object is built from it,
                        // so the report reflects run data as loaded at the moment the check
                        // changed.
                        objExportBatchRun = new CExportBatchRun(Int32.Parse(((DevExpress.XtraEditors.Controls.ListBoxItem)oe).Value.ToString()));
                        if (objExportBatchRun != null)
                        {
                            m_lstSelectedExportBatchRuns.Add(objExportBatchRun);
                        }
                    }
                }
            }
        }
    }
}
