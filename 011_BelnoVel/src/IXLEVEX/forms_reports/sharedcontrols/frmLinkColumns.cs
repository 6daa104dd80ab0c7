/*
 * Fills five checkbox tabs (standard fields, leave types, shifts at normal rate, shifts at
 * overtime rate and custom columns) with every candidate from its source, and checks those the
 * report column already links to. Each entry is a LinkItem holding the candidate's ID and display
 * text. Save deletes all four kinds of existing links on the column and then saves one new link
 * per checked item, so the stored links end up equal to the checked boxes. Both shift tabs list
 * the same shifts; the tab decides the IsNormalRate flag of the saved link.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    /// <summary>
    /// Chooses what a report column shows: standard fields, leave types, shifts at normal or
    /// overtime rate and custom report columns. Save replaces the column's links with the checked
    /// items.
    /// </summary>
    public class frmLinkColumns : Form
    {
        /// <summary>
        /// List entry on every tab: the box shows Text through ToString, and Save reads ID back
        /// from the checked items.
        /// </summary>
        private class LinkItem
        {
            public int ID;
            public string Text;
            public override string ToString() { return Text; }
        }

        /// <summary>
        /// The column whose links are shown and rewritten.
        /// </summary>
        private CUserReportColumn m_objUserReportColumn;
        private TabControl tcLinks = new TabControl();
        private CheckedListBox clbStandard = new CheckedListBox();
        private CheckedListBox clbLeave = new CheckedListBox();
        private CheckedListBox clbShiftNormal = new CheckedListBox();
        private CheckedListBox clbShiftOvertime = new CheckedListBox();
        private CheckedListBox clbCustom = new CheckedListBox();
        private Button btnSave = new Button();
        private Button btnCancel = new Button();

        public frmLinkColumns(CUserReportColumn objUserReportColumn)
        {
            m_objUserReportColumn = objUserReportColumn;
            this.Text = "Link Columns - " + objUserReportColumn.Heading;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 420);
            this.MinimizeBox = false;

            tcLinks.Location = new Point(5, 5);
            tcLinks.Size = new Size(410, 370);
            tcLinks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AddPage("Standard", clbStandard);
            AddPage("Leave", clbLeave);
            AddPage("Shifts (Normal)", clbShiftNormal);
            AddPage("Shifts (Overtime)", clbShiftOvertime);
            AddPage("Custom", clbCustom);

            btnSave.Text = "Save";
            btnSave.Location = new Point(254, 385);
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(335, 385);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { tcLinks, btnSave, btnCancel });

            // Runs after the tabs exist, since it fills their list boxes.
            LoadLinks();
        }

        private void AddPage(string sText, CheckedListBox clb)
        {
            TabPage tp = new TabPage(sText);
            // Each list fills its tab, and CheckOnClick makes a single click toggle a box.
            clb.Dock = DockStyle.Fill;
            clb.CheckOnClick = true;
            tp.Controls.Add(clb);
            tcLinks.TabPages.Add(tp);
        }

        private static void AddItem(CheckedListBox clb, int iID, string sText, bool blnChecked)
        {
            clb.Items.Add(new LinkItem() { ID = iID, Text = sText }, blnChecked);
        }

        private void LoadLinks()
        {
            // Standard fields are listed in ID order, while the leave types and shifts below are
            // sorted by name.
            foreach (CStandardReportColumn objStandard in new CStandardReportColumnList(true).OrderBy(x => x.StandardReportColumnID))
                AddItem(clbStandard, objStandard.StandardReportColumnID, objStandard.Name,
                    m_objUserReportColumn.UserReportStandardColumns.Any(x => x.StandardReportColumnID == objStandard.StandardReportColumnID));

            // Every leave type is listed here; disabled ones are not filtered out.
            foreach (CLeaveType objLeaveType in new CLeaveTypeList(true).OrderBy(x => x.Name))
                AddItem(clbLeave, objLeaveType.LeaveTypeID, objLeaveType.Name,
                    m_objUserReportColumn.UserReportLeaveColumns.Any(x => x.LeaveTypeID == objLeaveType.LeaveTypeID));

            foreach (CShift objShift in new CShiftList(true).OrderBy(x => x.Name))
            {
                // The same shift appears on both shift tabs. A box is checked only if a link with
                // that shift and the matching rate flag exists, so a shift linked only at normal
                // rate stays unchecked on the overtime tab.
                AddItem(clbShiftNormal, objShift.ShiftID, objShift.Name,
                    m_objUserReportColumn.UserReportShiftColumns.Any(x => x.ShiftID == objShift.ShiftID && x.IsNormalRate));
                AddItem(clbShiftOvertime, objShift.ShiftID, objShift.Name,
                    m_objUserReportColumn.UserReportShiftColumns.Any(x => x.ShiftID == objShift.ShiftID && !x.IsNormalRate));
            }

            CAccess objAccess = new CAccess();
            // Custom columns are read straight from their table as ID and description, ordered by
            // description.
            objAccess.ExecuteSelect("select CustomReportColumnID, Description from tblCustomReportColumn order by Description");
            foreach (DataRow dr in objAccess.GetDataTable().Rows)
            {
                // Converted once and used both as the item's ID and in the existing-link test.
                int iID = Convert.ToInt32(dr["CustomReportColumnID"]);
                AddItem(clbCustom, iID, Convert.ToString(dr["Description"]),
                    m_objUserReportColumn.UserReportCustomColumns.Any(x => x.CustomReportColumnID == iID));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Captured before the deletes; every new link below is attached to this column ID.
            int iColumnID = m_objUserReportColumn.UserReportColumnID;

            // All existing links of the four kinds are deleted before any new one is saved, so an
            // unchecked box removes its link and a box left checked is saved again as a new link.
            foreach (CUserReportStandardColumn v in m_objUserReportColumn.UserReportStandardColumns)
                v.Delete();
            foreach (CUserReportLeaveColumn v in m_objUserReportColumn.UserReportLeaveColumns)
                v.Delete();
            foreach (CUserReportShiftColumn v in m_objUserReportColumn.UserReportShiftColumns)
                v.Delete();
            foreach (CUserReportCustomColumn v in m_objUserReportColumn.UserReportCustomColumns)
                v.Delete();

            foreach (LinkItem item in clbStandard.CheckedItems)
                new CUserReportStandardColumn(iColumnID, item.ID).Save();
            foreach (LinkItem item in clbLeave.CheckedItems)
                new CUserReportLeaveColumn(iColumnID, item.ID).Save();
            // The normal and overtime tabs save the same link type, told apart only by
            // IsNormalRate.
            foreach (LinkItem item in clbShiftNormal.CheckedItems)
                new CUserReportShiftColumn() { UserReportColumnID = iColumnID, ShiftID = item.ID, IsNormalRate = true }.Save();
            foreach (LinkItem item in clbShiftOvertime.CheckedItems)
                new CUserReportShiftColumn() { UserReportColumnID = iColumnID, ShiftID = item.ID, IsNormalRate = false }.Save();
            foreach (LinkItem item in clbCustom.CheckedItems)
                new CUserReportCustomColumn(iColumnID, item.ID).Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
