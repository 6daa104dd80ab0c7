/*
 * A user control that edits one CUserReportColumn in place. LoadValues pushes the column into the
 * controls, and any later edit routes through SaveValues, which writes every field and saves.
 * Colours bypass SaveValues: PickColour stores them as ARGB integer strings and saves on its own.
 * Moving a column changes its index through the owning setup and then raises IndexesUpdated.
 * Deleting and editing links only raise events, so the subscriber does that work.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    /// <summary>
    /// One column of a report setup in ucReportCustomization: its heading, look and links. Every
    /// change is saved to the column at once; moves, link edits and deletes are handed to the
    /// owner through the events.
    /// </summary>
    public partial class ucUserReportColumn : UserControl
    {
        /// <summary>
        /// Each event is raised only after a null check, so an unsubscribed event is simply
        /// skipped.
        /// </summary>
        public event Action<ucUserReportColumn> IndexesUpdated;
        public event Action<ucUserReportColumn> LinksEditClicked;
        public event Action<ucUserReportColumn> DeleteClicked;

        private CUserReportColumn m_objUserReportColumn;
        /// <summary>
        /// The flag starts true so that change events fired before the first LoadValues finishes
        /// cannot reach SaveValues.
        /// </summary>
        private bool IsLoading = true;

        public CUserReportColumn UserReportColumn
        {
            get { return m_objUserReportColumn; }
        }

        public ucUserReportColumn(CUserReportColumn objUserReportColumn)
        {
            InitializeComponent();
            m_objUserReportColumn = objUserReportColumn;
            LoadValues();
        }

        /// <summary>
        /// Reads the column again from the database, so its Index and links show what was saved.
        /// </summary>
        public void ReloadMyObject()
        {
            // The column is built anew from its ID, so UserReportColumn returns this new instance
            // from now on.
            m_objUserReportColumn = new CUserReportColumn(m_objUserReportColumn.UserReportColumnID);
            LoadValues();
        }

        public void UpdateLinks()
        {
            // The list is cleared first so repeated calls do not duplicate entries; links appear
            // in the order standard, leave, shift, custom.
            lbLinks.Items.Clear();
            foreach (CUserReportStandardColumn objStandard in m_objUserReportColumn.UserReportStandardColumns)
                lbLinks.Items.Add(objStandard.StandardReportColumn.Name);
            foreach (CUserReportLeaveColumn objLeave in m_objUserReportColumn.UserReportLeaveColumns)
                lbLinks.Items.Add("Leave: " + objLeave.LeaveType.Name);
            foreach (CUserReportShiftColumn objShift in m_objUserReportColumn.UserReportShiftColumns)
                lbLinks.Items.Add("Shift: " + objShift.Shift.Name + (objShift.IsNormalRate ? " (Normal)" : " (Overtime)"));
            foreach (CUserReportCustomColumn objCustom in m_objUserReportColumn.UserReportCustomColumns)
                lbLinks.Items.Add("Custom: " + objCustom.CustomReportColumn.Description);
        }

        private void LoadValues()
        {
            // Setting the controls below raises CheckedChanged, ValueChanged and
            // SelectedIndexChanged, all wired to SaveValues; the flag stops those events from
            // writing back and saving.
            IsLoading = true;
            lblIndex.Text = "Column " + m_objUserReportColumn.Index;
            txtHeading.Text = m_objUserReportColumn.Heading;
            cbVisible.Checked = m_objUserReportColumn.Visible;
            // NumericUpDown throws if Value is outside Minimum (0) to Maximum (1000), so the
            // stored width is clamped first; for example, 1200 shows as 1000.
            nudWidth.Value = (decimal)Math.Max(0, Math.Min(1000, m_objUserReportColumn.Width));
            cbFontType.Text = m_objUserReportColumn.FontType;
            cbAlignment.Text = m_objUserReportColumn.HorizontalAlignment;
            txtDivider.Text = m_objUserReportColumn.TextDivider;
            btnColour.BackColor = ColourFromSetting(m_objUserReportColumn.Colour, Color.Black);
            btnBackColour.BackColor = ColourFromSetting(m_objUserReportColumn.BackColour, Color.White);
            UpdateLinks();
            IsLoading = false;
        }

        /// <summary>
        /// Colours are stored as a signed ARGB integer string. For example, "-16777216" parses to
        /// opaque black, while an empty or non-numeric value falls back to the given default.
        /// </summary>
        private static Color ColourFromSetting(string sValue, Color cDefault)
        {
            int iArgb;
            if (int.TryParse(sValue, out iArgb))
                return Color.FromArgb(iArgb);
            return cDefault;
        }

        /// <summary>
        /// Whichever control fired, all six fields are copied and saved together. Text boxes save
        /// on Leave, so typing alone writes nothing.
        /// </summary>
        private void SaveValues(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            m_objUserReportColumn.Heading = txtHeading.Text;
            m_objUserReportColumn.Visible = cbVisible.Checked;
            m_objUserReportColumn.Width = (double)nudWidth.Value;
            m_objUserReportColumn.FontType = cbFontType.Text;
            m_objUserReportColumn.HorizontalAlignment = cbAlignment.Text;
            m_objUserReportColumn.TextDivider = txtDivider.Text;
            m_objUserReportColumn.Save();
        }

        private void PickColour(Button btn, bool blnBack)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = btn.BackColor;
                // Cancelling the colour dialog leaves both the button and the column unchanged.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                btn.BackColor = dlg.Color;
                if (blnBack)
                    m_objUserReportColumn.BackColour = dlg.Color.ToArgb().ToString();
                else
                    m_objUserReportColumn.Colour = dlg.Color.ToArgb().ToString();
                m_objUserReportColumn.Save();
            }
        }

        private void MoveColumn(int iOffset)
        {
            // The target index is the current one plus the offset; for example, index 3 moved left
            // becomes 2. lblIndex is not refreshed here, but ReloadMyObject rereads Index.
            m_objUserReportColumn.UserReportSetup.UpdateIndex(m_objUserReportColumn, m_objUserReportColumn.Index + iOffset);
            if (IndexesUpdated != null)
                IndexesUpdated(this);
        }

        private void btnMoveLeft_Click(object sender, EventArgs e) { MoveColumn(-1); }
        private void btnMoveRight_Click(object sender, EventArgs e) { MoveColumn(1); }
        private void btnColour_Click(object sender, EventArgs e) { PickColour(btnColour, false); }
        private void btnBackColour_Click(object sender, EventArgs e) { PickColour(btnBackColour, true); }

        private void btnEditLinks_Click(object sender, EventArgs e)
        {
            // This control does not open any link editor itself; after the subscriber changes
            // links, UpdateLinks refreshes the list.
            if (LinksEditClicked != null)
                LinksEditClicked(this);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only a Yes answer raises DeleteClicked; removing the column and this control is up
            // to the subscriber.
            if (MessageBox.Show("Delete the column \"" + m_objUserReportColumn.Heading + "\"?", "Delete Column", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (DeleteClicked != null)
                DeleteClicked(this);
        }
    }
}
