/*
 * Lets the user pick a template and an optional name, then builds a complete report setup from
 * that template in one call and closes with OK. CreateFromTemplate saves the setup first and then
 * adds its columns in a fixed order through AddColumn, which numbers them with a counter passed by
 * reference. Each column is linked to a standard field, a group of shifts or a leave type, and the
 * template flags decide which optional columns appear. Created is set only after the build
 * returns, so a caller can tell a finished setup from a cancelled dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    /// <summary>
    /// Makes a report setup for the signed-in user from one of the templates that
    /// ucTemplateOptions offers. Created tells the caller whether a setup was saved.
    /// </summary>
    public class frmReportFromTemplate : Form
    {
        private ucTemplateOptions ucTemplateOptions = new ucTemplateOptions();
        private TextBox txtName = new TextBox();
        private Button btnCreate = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// True once a setup has been made. It hides Control.Created, which the caller does not
        /// mean.
        /// </summary>
        public new bool Created { get; private set; }

        public frmReportFromTemplate()
        {
            this.Text = "Report From Template";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(680, 420);
            this.MinimizeBox = false;

            ucTemplateOptions.Location = new Point(5, 5);
            ucTemplateOptions.Size = new Size(670, 340);
            ucTemplateOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Label lblName = new Label() { Text = "Name", Location = new Point(10, 358), Size = new Size(50, 17), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            txtName.Location = new Point(65, 355);
            txtName.Size = new Size(300, 20);
            txtName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCreate.Text = "Create";
            btnCreate.Location = new Point(514, 385);
            btnCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCreate.Click += new EventHandler(btnCreate_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(595, 385);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { ucTemplateOptions, lblName, txtName, btnCreate, btnCancel });
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // A blank name falls back to the template's display name.
            string sName = txtName.Text.Trim();
            if (sName == "")
                sName = TemplateName();
            CreateFromTemplate(sName, ucTemplateOptions.StandardReportGrouped, ucTemplateOptions.BasicStandardReportGrouped,
                ucTemplateOptions.FullReportGrouped, ucTemplateOptions.BasicStandardReportDepartmentGrouped);
            // Set after CreateFromTemplate returns, so an exception during the build leaves it
            // false.
            Created = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The flags are checked in this order and the first true one wins; when none is set, the
        /// Standard Report name is used.
        /// </summary>
        private string TemplateName()
        {
            if (ucTemplateOptions.BasicStandardReportGrouped)
                return "Basic Standard Report, Grouped";
            if (ucTemplateOptions.FullReportGrouped)
                return "Full Report, Grouped";
            if (ucTemplateOptions.BasicStandardReportDepartmentGrouped)
                return "Basic Standard Report, Department Grouped";
            return "Standard Report, Grouped";
        }

        /// <summary>
        /// Saves the setup and its columns: employee data, one column per salary multiplier at
        /// normal rate and per overtime multiplier, then (by template) lunch, breaks, each leave
        /// type, total leave and total time.
        /// </summary>
        public static CUserReportSetup CreateFromTemplate(string sName, bool blnStandard, bool blnBasic, bool blnFull, bool blnDepartmentGrouped)
        {
            CUserReportSetup objUserReportSetup = new CUserReportSetup();
            objUserReportSetup.Name = sName;
            objUserReportSetup.Description = sName;
            objUserReportSetup.LanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID;
            objUserReportSetup.ListRecordsIndividually = false;
            // A department-grouped template groups records by both employee and department; every
            // other template leaves both groupings off, and no template lists records
            // individually.
            objUserReportSetup.GroupRecordsByEmployee = blnDepartmentGrouped;
            objUserReportSetup.GroupRecordsByDepartment = blnDepartmentGrouped;
            objUserReportSetup.PrintEmployeePerPage = false;
            objUserReportSetup.PrintSequentially = true;
            // Saved before any column is added, because every column takes the setup's
            // UserReportSetupID.
            objUserReportSetup.Save();

            // Column indexes start at 1, and AddColumn advances the counter after each column, so
            // the indexes follow the order of the calls below.
            int iIndex = 1;
            AddStandardColumn(objUserReportSetup, ref iIndex, "User ID", 1);
            AddStandardColumn(objUserReportSetup, ref iIndex, "Name", 2);
            // Department appears for department-grouped and full templates, Date and Day only when
            // not department-grouped, and Clock IN and OUT only for full.
            if (blnDepartmentGrouped || blnFull)
                AddStandardColumn(objUserReportSetup, ref iIndex, "Department", 3);
            if (!blnDepartmentGrouped)
            {
                AddStandardColumn(objUserReportSetup, ref iIndex, "Date", 13);
                AddStandardColumn(objUserReportSetup, ref iIndex, "Day", 14);
            }
            if (blnFull)
            {
                AddStandardColumn(objUserReportSetup, ref iIndex, "Clock IN", 5);
                AddStandardColumn(objUserReportSetup, ref iIndex, "Clock OUT", 6);
            }

            CShiftList lstShifts = new CShiftList(true);
            // Adds one normal-rate column per distinct salary multiplier, in ascending order,
            // linked to every shift with that multiplier; the overtime loop does the same with the
            // overtime multiplier. Example: shifts with multipliers 1, 1.5 and 1.5 give Normal x1
            // and Normal x1.5, the second linked to two shifts, because the format 0.## drops
            // trailing zeros.
            foreach (decimal dMultiplier in lstShifts.Select(x => x.SalaryMultiplier).Distinct().OrderBy(x => x))
                AddShiftColumn(objUserReportSetup, ref iIndex, "Normal x" + dMultiplier.ToString("0.##"), lstShifts.Where(x => x.SalaryMultiplier == dMultiplier), true);
            foreach (decimal dMultiplier in lstShifts.Select(x => x.SalaryMultiplier_Overtime).Distinct().OrderBy(x => x))
                AddShiftColumn(objUserReportSetup, ref iIndex, "Overtime x" + dMultiplier.ToString("0.##"), lstShifts.Where(x => x.SalaryMultiplier_Overtime == dMultiplier), false);

            if (blnStandard || blnFull)
            {
                AddStandardColumn(objUserReportSetup, ref iIndex, "Lunch", 7);
                AddStandardColumn(objUserReportSetup, ref iIndex, "Break", 8);
            }
            if (blnFull)
            {
                // Full templates add one column per enabled leave type, sorted by name, each
                // linked to its leave type.
                foreach (CLeaveType objLeaveType in new CLeaveTypeList(true).Where(x => !x.IsDisabled).OrderBy(x => x.Name))
                {
                    CUserReportColumn col = AddColumn(objUserReportSetup, ref iIndex, objLeaveType.Name);
                    new CUserReportLeaveColumn(col.UserReportColumnID, objLeaveType.LeaveTypeID).Save();
                }
            }
            if (blnStandard || blnFull)
                AddStandardColumn(objUserReportSetup, ref iIndex, "Total Leave", 12);
            // Total Time ends every template. Worked order for a standard template with normal
            // multipliers 1 and 1.5 and overtime multiplier 2: User ID 1, Name 2, Date 3, Day 4,
            // Normal x1 5, Normal x1.5 6, Overtime x2 7, Lunch 8, Break 9, Total Leave 10, Total
            // Time 11.
            AddStandardColumn(objUserReportSetup, ref iIndex, "Total Time", 11);

            // Reloaded once all columns and links are saved, before it is returned.
            objUserReportSetup.Reload();
            return objUserReportSetup;
        }

        /// <summary>
        /// Every generated column gets the same visible, left-aligned, regular-font styling; only
        /// its heading and index differ. Index takes the current counter value and then increments
        /// it, so the caller's counter already points at the next slot.
        /// </summary>
        private static CUserReportColumn AddColumn(CUserReportSetup objUserReportSetup, ref int iIndex, string sHeading)
        {
            CUserReportColumn col = new CUserReportColumn()
            {
                UserReportSetupID = objUserReportSetup.UserReportSetupID,
                Index = iIndex++,
                Heading = sHeading,
                Visible = true,
                BackColour = "-1",
                Colour = "-16777216",
                FontType = "Regular",
                HorizontalAlignment = "Left",
                TextDivider = ","
            };
            // Saved before returning, since callers attach links using its UserReportColumnID.
            col.Save();
            return col;
        }

        private static void AddStandardColumn(CUserReportSetup objUserReportSetup, ref int iIndex, string sHeading, int iStandardReportColumnID)
        {
            CUserReportColumn col = AddColumn(objUserReportSetup, ref iIndex, sHeading);
            new CUserReportStandardColumn(col.UserReportColumnID, iStandardReportColumnID).Save();
        }

        /// <summary>
        /// The column is saved once, and every shift passed in gets its own link with the given
        /// rate flag.
        /// </summary>
        private static void AddShiftColumn(CUserReportSetup objUserReportSetup, ref int iIndex, string sHeading, IEnumerable<CShift> lstShifts, bool blnNormalRate)
        {
            CUserReportColumn col = AddColumn(objUserReportSetup, ref iIndex, sHeading);
            foreach (CShift objShift in lstShifts)
                new CUserReportShiftColumn() { UserReportColumnID = col.UserReportColumnID, ShiftID = objShift.ShiftID, IsNormalRate = blnNormalRate }.Save();
        }
    }
}
