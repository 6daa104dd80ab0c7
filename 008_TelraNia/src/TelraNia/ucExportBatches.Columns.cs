/*
 * Edits one export batch column inside the export batch control. It binds the column's fields to
 * the editor controls and builds a tab of checkboxes for each distinct shift salary multiplier,
 * plus an "Other" tab. It then ticks the boxes that match the column's saved shift, type and leave
 * links. Each box's Tag holds the entity it stands for, and each tab's Tag holds its multiplier;
 * lookups, saves and deletes use these to find their records. When a column is loaded from the
 * list selection, isLoadingColumn is set, so ticking boxes during the load writes nothing. Ticks
 * made later by the user save or delete link records at once.
 */
namespace TelraNia
{
    using IXLEVEX;
    using IXLEVEX.Class;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ucExportBatches : UserControl
    {
        /// <summary>
        /// Each read builds a new CExportRoundingList, so every column load gives the rounding
        /// combo a new list instance as its data source.
        /// </summary>
        public CExportRoundingList ExportRoundingList
        {
            get
            {
                return new CExportRoundingList();
            }
        }

        /// <summary>
        /// cbExportDataType_SelectedIndexChanged calls this whenever the data type changes, so the
        /// rounding value combo only offers values for that type.
        /// </summary>
        public CExportRoundingValueList GetExportRoundingValueList(int ExportDataTypeID)
        {
            // Rounding values for one data type, largest Description first.
            var retv = new CExportRoundingValueList(false);
            retv.AddFilter(CExportRoundingValue.Fields.ExportDataTypeID, FieldComparer.Equal, ExportDataTypeID);
            retv.OrderBy = CExportRoundingValue.Fields.Description;
            retv.OrderByDescending = true;
            // Reload runs after the filter and ordering are set, so both apply to the rows it
            // fetches.
            retv.Reload();
            return retv;
        }


        /// <summary>
        /// Holds the column the editor is bound to. LoadBatchColumn sets it, and the checkbox
        /// handler, the save and the delete all act on it.
        /// </summary>
        public CExportBatchColumn CurrentExportBatchColumn
        {
            get
            {
                return m_CurrentExportBatchColumn;
            }
            set
            {
                m_CurrentExportBatchColumn = value;
            }
        }

        /// <summary>
        /// LoadBatchColumn calls this before adding bindings. WinForms throws if a second binding
        /// is added to the same control property, so every control bound in LoadBatchColumn is
        /// cleared here. cbExportDataTypeRoundingValue is cleared separately in
        /// cbExportDataType_SelectedIndexChanged.
        /// </summary>
        private void ClearColumnBindings()
        {
            txtColumnName.DataBindings.Clear();
            txtColumnHeading.DataBindings.Clear();
            txtExceptionTimeSmallerThan.DataBindings.Clear();
            txtExceptionTimeSmallerThanValue.DataBindings.Clear();
            txtExceptionTimeGreaterThan.DataBindings.Clear();
            txtExceptionTimeGreaterThanFirst.DataBindings.Clear();
            txtExceptionTimeGreaterThanFirstBy.DataBindings.Clear();
            txtExceptionTimeGreaterThanSecondlyBy.DataBindings.Clear();
            cbMonday.DataBindings.Clear();
            cbTuesday.DataBindings.Clear();
            cbWednesday.DataBindings.Clear();
            cbThursday.DataBindings.Clear();
            cbFriday.DataBindings.Clear();
            cbSaturday.DataBindings.Clear();
            cbSunday.DataBindings.Clear();
            cbFromHour.DataBindings.Clear();
            cbToHour.DataBindings.Clear();
            cbFromMinute.DataBindings.Clear();
            cbToMinute.DataBindings.Clear();
            cbExportDataType.DataBindings.Clear();
            cbExportDataTypeRounding.DataBindings.Clear();
            txtBonusHours.DataBindings.Clear();
            txtBonusMinutes.DataBindings.Clear();
            cbEnableBonusTime.DataBindings.Clear();
        }

        private void LoadBatchColumn(CExportBatchColumn exportColumn)
        {
            // The current column is set before any data source is assigned. Assigning
            // cbExportDataType's data source below can raise its selection handler, which binds to
            // CurrentExportBatchColumn and must therefore find the new column.
            CurrentExportBatchColumn = exportColumn;
            ClearColumnBindings();
            txtColumnName.DataBindings.Add(new Binding("Text", exportColumn, "ColumnName"));
            txtColumnHeading.DataBindings.Add(new Binding("Text", exportColumn, "ColumnHeading"));

            // exception bonusing
            txtExceptionTimeSmallerThan.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_LessThan"));
            txtExceptionTimeSmallerThanValue.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_LessThanEqual"));
            txtExceptionTimeGreaterThan.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThan"));
            txtExceptionTimeGreaterThanFirst.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThanMultiplyFirst"));
            txtExceptionTimeGreaterThanFirstBy.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThanMultiplyFirstBy"));
            txtExceptionTimeGreaterThanSecondlyBy.DataBindings.Add(new Binding("Text", exportColumn, "ExceptionTime_GreaterThanRestBy"));

            txtBonusHours.DataBindings.Add(new Binding("Text", exportColumn, "BonusHours"));
            txtBonusMinutes.DataBindings.Add(new Binding("Text", exportColumn, "BonusMinutes"));
            cbEnableBonusTime.DataBindings.Add(new Binding("Checked", exportColumn, "HasBonusTime"));
            cbMonday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Monday"));
            cbTuesday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Tuesday"));
            cbWednesday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Wednesday"));
            cbThursday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Thursday"));
            cbFriday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Friday"));
            cbSaturday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Saturday"));
            cbSunday.DataBindings.Add(new Binding("Checked", exportColumn, "BonusTime_Sunday"));

            // These three flags and the transaction code are copied into the controls rather than
            // bound. SaveCurrentBatch copies them back, so edits to them reach the column only on
            // save.
            cbExcludeFromFinalExport.Checked = exportColumn.ExcludeFromExport;
            cbForceAsNormalColumn.Checked = exportColumn.ForceAsNormalTime;
            cbHideOnExportApprove.Checked = exportColumn.HideOnExport;

            txtTransactionCode.Text = CurrentExportBatchColumn.TransactionCode;

            cbFromHour.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbFromHour.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_FromHour"));
            cbToHour.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbToHour.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_ToHour"));
            cbFromMinute.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbFromMinute.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_FromMinute"));
            cbToMinute.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbToMinute.DataBindings.Add(new Binding("SelectedItem", exportColumn, "BonusTime_ToMinute"));

            // The stored numbers are turned into two-digit text before selecting, so the selection
            // is compared as text against the list entries. For example, hour 7 becomes "07".
            cbFromHour.SelectedItem = exportColumn.BonusTime_FromHour.ToString().PadLeft(2, '0');
            cbToHour.SelectedItem = exportColumn.BonusTime_ToHour.ToString().PadLeft(2, '0');
            cbFromMinute.SelectedItem = exportColumn.BonusTime_FromMinute.ToString().PadLeft(2, '0');
            cbToMinute.SelectedItem = exportColumn.BonusTime_ToMinute.ToString().PadLeft(2, '0');

            // Assigning the data source can raise cbExportDataType_SelectedIndexChanged, which
            // reloads the rounding values for the selected type.
            cbExportDataType.DataSource = ExportDataTypeList;
            cbExportDataType.ValueMember = "ExportDataTypeID";
            cbExportDataType.DisplayMember = "Description";
            // The type is matched on ExportDataTypeID through ValueMember, not on the object
            // itself.
            cbExportDataType.DataBindings.Add(new Binding("SelectedValue", exportColumn, "ExportDataTypeID"));

            cbExportDataTypeRounding.DataSource = ExportRoundingList;
            cbExportDataTypeRounding.ValueMember = "ExportRoundingID";
            cbExportDataTypeRounding.DisplayMember = "Description";
            cbExportDataTypeRounding.DataBindings.Add(new Binding("SelectedValue", exportColumn, "ExportRoundingID"));

            // The special day list is selected once by its ID and is not bound, so later changes
            // to the combo are not written back here.
            cbBonusTimeSpecialDayList.SelectedValue = exportColumn.BonusTimeDayListID;

            UpdateBonusStatus();

            // Removes every tab so AddShiftSelection starts from an empty tab control; without
            // this, each load would append another full set of tabs.
            ClearShiftList();
            bool normalRate = true;
            lstShfitIDs = new List<int>();
            foreach (CExportBatchColumnShift ebcs in CurrentExportBatchColumn.ExportBatchColumnShifts)
            {
                normalRate = ebcs.UseNormalRate;
                if (normalRate == true)
                {
                    decimal mp = ebcs.Shift.SalaryMultiplier;
                }
                else
                {
                    decimal mp = ebcs.Shift.SalaryMultiplier_Overtime;
                }
                break;
            }
            // The boxes must exist before MakeShiftSelections runs, because it finds them inside
            // the tabs that AddShiftSelection builds.
            AddShiftSelection();
            MakeShiftSelections(exportColumn);
        }

        // =====================================================================
        private void AddShiftSelection()
        {
            // The "Other" tab is added first, holding the fixed type boxes. Then one tab is added
            // per distinct normal or overtime multiplier across all shifts, in ascending order.
            // Leave type and shift boxes are then placed on the tabs whose Tag matches.
            CShiftList shiftList = new CShiftList();            
            List<decimal> exportMultipliers = new List<decimal>();

            TabPage otherTab = new TabPage("Other");
            // Tag 0 keeps every tab's Tag parseable by Decimal.Parse in the loops below. A shift
            // with a multiplier of 0 would also match this tab in those loops.
            otherTab.Tag = 0;
            otherTab.AutoScroll = true;
            CExportBatchColumnShiftTypeList types = new CExportBatchColumnShiftTypeList();

            // AddFlowLayoutPanel already puts the panel into the tab as its first control.
            // AddCheckBox relies on that, since it adds each box to tp.Controls[0].
            FlowLayoutPanel flpOtherTab = AddFlowLayoutPanel(otherTab);
            flpOtherTab.AutoScroll = true;
            flpOtherTab.Dock = DockStyle.Fill;
            // Each tag is the matching type row, or null if no row has that ID, found with
            // FirstOrDefault.
            AddCheckBox("Company", types.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.Company), otherTab);
            AddCheckBox("Employee", types.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.Employee), otherTab);
            AddCheckBox("Short Time", types.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.ShortTime), otherTab);
            AddCheckBox("Bonus Time", types.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.BonusTime), otherTab);
            AddCheckBox("Total", types.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.TotalTime), otherTab);
            // Because it is added first, this tab is TabPages[0], which the type lookup in
            // FindCheckBox reads directly.
            tcColumnShifts.TabPages.Add(otherTab);

            // Collects distinct rates. For example, shifts with rates (1.0, 1.5) and (1.5, 2.0)
            // give 1.0, 1.5 and 2.0, so three rate tabs follow "Other".
            foreach (CShift shift in shiftList)
            {
                if (!exportMultipliers.Contains(shift.SalaryMultiplier))
                    exportMultipliers.Add(shift.SalaryMultiplier);
                if (!exportMultipliers.Contains(shift.SalaryMultiplier_Overtime))
                    exportMultipliers.Add(shift.SalaryMultiplier_Overtime);
            }

            
            foreach (decimal m in exportMultipliers.OrderBy(x=>x))
            {
                TabPage thisTab = new TabPage(m.ToString());
                // The tab's text and Tag come from the same decimal, and the lookups later read it
                // back with Decimal.Parse(Tag.ToString()).
                thisTab.Tag = m;
                thisTab.AutoScroll = true;
                tcColumnShifts.TabPages.Add(thisTab);
                FlowLayoutPanel flp = AddFlowLayoutPanel(thisTab);
                thisTab.Controls.Add(flp);
            }

            {
                // leave types
                CLeaveTypeList l = new CLeaveTypeList();
                // Sorted by name, so leave boxes appear in alphabetical order.
                l.OrderBy = CLeaveType.Fields.Name;
                l.Reload();
                foreach (CLeaveType lt in l)
                {
                    foreach (TabPage tp in tcColumnShifts.TabPages)
                    {
                        // Leave types go only on the tab whose rate equals 1, and decimal
                        // comparison treats 1.00 as equal to 1. If no shift has a rate of 1, no
                        // such tab exists and leave types get no boxes.
                        if (Decimal.Parse(tp.Tag.ToString()) == 1)
                        {
                            AddCheckBox(lt.Name, lt, tp);
                        }
                    }
                }


                // Each shift gets a box on its normal-rate tab and another on its overtime-rate
                // tab, labelled with the rate to two decimals, for example "Night @ 1.50". If both
                // rates are equal, the if/else adds only one box on that tab.
                foreach (CShift shift in shiftList)
                {
                    foreach (TabPage tp in tcColumnShifts.TabPages)
                    {
                        if (Decimal.Parse(tp.Tag.ToString()) == shift.SalaryMultiplier)
                        {
                            AddCheckBox(shift.Description + " @ " + shift.SalaryMultiplier.ToString("f2"), shift, tp);
                        }
                        else if (Decimal.Parse(tp.Tag.ToString()) == shift.SalaryMultiplier_Overtime)
                        {
                            AddCheckBox(shift.Description + " @ " + shift.SalaryMultiplier_Overtime.ToString("f2"), shift, tp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the panel that holds a tab's boxes. Its first child is an "Inverse Selection"
        /// button, so the checkboxes follow after it in the panel's controls.
        /// </summary>
        private FlowLayoutPanel AddFlowLayoutPanel(TabPage tp)
        {
            FlowLayoutPanel flp = new FlowLayoutPanel();

            flp.FlowDirection = FlowDirection.TopDown;
            flp.Margin = new Padding(0, 0, 0, 0);
            flp.Padding = new Padding(0, 0, 0, 0);
            flp.BackColor = Color.White;
            flp.BorderStyle = BorderStyle.Fixed3D;
            flp.AutoSize = false;
            flp.AutoScroll = true;
            Button btn = new Button();
            btn.Text = "Inverse Selection";
            // The button's Tag points at its own panel, so one shared handler knows which tab's
            // boxes to flip.
            btn.Tag = flp;
            btn.Click += new EventHandler(btnSelectAllShifts_Click);
            btn.Width = 320;
            flp.Controls.Add(btn);
            tp.Controls.Add(flp);

            flp.Dock = DockStyle.Fill;

            return flp;
        }

        /// <summary>
        /// Searches the panel of the first tab, the "Other" tab, and matches the type ID held in
        /// each box's Tag. Returns null if no box matches.
        /// </summary>
        private CheckBox FindCheckBox(TabPage tp, int ExportBatchColumnShiftTypeID)
        {
            foreach (Control c in tcColumnShifts.TabPages[0].Controls[0].Controls)
            {
                // The check skips the inverse button, which shares the panel with the boxes.
                if (c is CheckBox)
                    if ((c.Tag as CExportBatchColumnShiftType).ExportBatchColumnShiftTypeID == ExportBatchColumnShiftTypeID)
                        return c as CheckBox;
            }
            return null;
        }

        /// <summary>
        /// Searches only the tab whose rate is 1, where AddShiftSelection puts leave boxes, and
        /// matches on LeaveTypeID. Returns null if there is no such tab or no matching box.
        /// </summary>
        private CheckBox FindCheckBox(TabControl tc, CLeaveType leaveType)
        {
            foreach (TabPage tp in tc.TabPages)
            {
                if (Decimal.Parse(tp.Tag.ToString()) == 1)
                {
                    foreach (Control c in tp.Controls[0].Controls)
                    {
                        if (c is CheckBox
                            && (c as CheckBox).Tag is CLeaveType
                            && ((c as CheckBox).Tag as CLeaveType).LeaveTypeID == leaveType.LeaveTypeID)
                            return c as CheckBox;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches a shift box on the tab with the given rate, using ShiftID. Switching to that tab
        /// leaves the editor showing the tab of the last shift found during a load.
        /// </summary>
        private CheckBox FindCheckBox(TabControl tc, CShift shift, Decimal rate)
        {
            foreach (TabPage tp in tc.TabPages)
            {
                if (Decimal.Parse(tp.Tag.ToString()) == rate)
                {

                    foreach (Control c in tp.Controls[0].Controls)
                    {
                        if (c is CheckBox
                            && (c as CheckBox).Tag is CShift
                            && ((c as CheckBox).Tag as CShift).ShiftID == shift.ShiftID)
                        {
                            tcColumnShifts.SelectedTab = tp;
                            return c as CheckBox;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the column's saved links from the database and ticks the box for each one. Fixed
        /// types are looked up on the "Other" tab, leave types on the rate-1 tab, and any other
        /// type is treated as a shift link on its normal or overtime rate tab.
        /// </summary>
        private void MakeShiftSelections(CExportBatchColumn exportColumn)
        {
            CExportBatchColumnShiftList l = new CExportBatchColumnShiftList(false);
            l.AddFilter(CExportBatchColumnShift.Fields.ExportBatchColumnID, FieldComparer.Equal, exportColumn.ExportBatchColumnID);
            l.Reload();
            // Ticking a box raises cbColumnShift_CheckedChanged. When loading comes from the list
            // selection, isLoadingColumn is true and the handler writes nothing.
            foreach (CExportBatchColumnShift ebcs in l)
            {
                if (ebcs.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.Company)
                    FindCheckBox(tcColumnShifts.TabPages[0], (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.Company).Checked = true;
                else if (ebcs.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.Employee)
                    FindCheckBox(tcColumnShifts.TabPages[0], (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.Employee).Checked = true;
                else if (ebcs.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.ShortTime)
                    FindCheckBox(tcColumnShifts.TabPages[0], (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.ShortTime).Checked = true;
                else if (ebcs.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.BonusTime)
                    FindCheckBox(tcColumnShifts.TabPages[0], (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.BonusTime).Checked = true;
                else if (ebcs.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.TotalTime)
                    FindCheckBox(tcColumnShifts.TabPages[0], (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.TotalTime).Checked = true;
                else if (ebcs.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.LeavePayTime ||
                        ebcs.ExportBatchColumnShiftTypeID == (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.LeaveUnpaidTime)
                {
                    // May be null when no rate-1 tab exists, hence the check before ticking.
                    CheckBox leaveBox = FindCheckBox(tcColumnShifts, ebcs.LeaveType);
                    if (leaveBox != null)
                        leaveBox.Checked = true;
                }
                else
                {
                    // UseNormalRate chooses which rate tab holds the box for this shift.
                    if (ebcs.UseNormalRate)
                    {
                        if (FindCheckBox(tcColumnShifts, ebcs.Shift, ebcs.Shift.SalaryMultiplier) != null)
                            FindCheckBox(tcColumnShifts, ebcs.Shift, ebcs.Shift.SalaryMultiplier).Checked = true;
                    }
                    else
                    {
                        if (FindCheckBox(tcColumnShifts, ebcs.Shift, ebcs.Shift.SalaryMultiplier) != null)
                            FindCheckBox(tcColumnShifts, ebcs.Shift, ebcs.Shift.SalaryMultiplier_Overtime).Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Called before AddShiftSelection, so the tab control is rebuilt from scratch for each
        /// loaded column.
        /// </summary>
        private void ClearShiftList()
        {
            tcColumnShifts.TabPages.Clear();
            m_iColCount = 0;
            iY = 0;
        }

        /// <summary>
        /// The new column is saved at once with placeholder names and ColumnIndex set to the
        /// current item count. For example, with 3 columns listed it gets index 3. The list is then
        /// reloaded and the column opened for editing.
        /// </summary>
        private void btnNewBatchColumn_Click(object sender, EventArgs e)
        {
            // cleanup lb and lst
            lbExportBatchColumn.SelectedItems.Clear();
            lstShfitIDs = new List<int>();

            gbBatchColumn.Visible = true;
            CExportBatchColumn newCol = new CExportBatchColumn();
            newCol.ColumnName = "new";
            newCol.ColumnHeading = "new";
            newCol.ExportBatchID = CurrentExportBatch.ExportBatchID;
            newCol.ColumnIndex = lbExportBatchColumn.Items.Count;
            newCol.Save();
            LoadAllColumns(CurrentExportBatch);
            LoadBatchColumn(newCol);
        }


        private void SetupTabPages()
        {

        }

        /// <summary>
        /// Flips every box on one tab. Each flip raises cbColumnShift_CheckedChanged, so outside of
        /// a load it saves or deletes the matching links.
        /// </summary>
        private void btnSelectAllShifts_Click(object sender, EventArgs e)
        {
            FlowLayoutPanel flp = (sender as Button).Tag as FlowLayoutPanel;
            foreach (Control c in flp.Controls)
            {
                if (c is CheckBox)
                    (c as CheckBox).Checked = !(c as CheckBox).Checked;
            }
        }
        /// <summary>
        /// Adds to tp.Controls[0], so it must only be called after AddFlowLayoutPanel has put a
        /// panel into the tab.
        /// </summary>
        private void AddCheckBox(string sText, object tag, TabPage tp)
        {
            CheckBox cb = new CheckBox();
            cb.Text = sText;
            cb.Tag = tag;
            cb.Width = 339;
            cb.CheckedChanged += new EventHandler(cbColumnShift_CheckedChanged);
            tp.Controls[0].Controls.Add(cb);
        }

        /// <summary>
        /// Builds a link for the toggled box, deletes any existing link it would replace, and saves
        /// the new one only if the box is now checked. Unchecking therefore removes the link, and
        /// checking replaces it. Nothing happens while isLoadingColumn is set.
        /// </summary>
        private void cbColumnShift_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoadingColumn)
            {
                CheckBox cb = (CheckBox)sender;
                CExportBatchColumnShift ebcs = new CExportBatchColumnShift();
                ebcs.ExportBatchColumnID = CurrentExportBatchColumn.ExportBatchColumnID;
                if (cb.Tag is CExportBatchColumnShiftType)
                {
                    ebcs.ExportBatchColumnShiftType = cb.Tag as CExportBatchColumnShiftType;
                    ebcs.ExportBatchColumnShiftTypeID = (cb.Tag as CExportBatchColumnShiftType).ExportBatchColumnShiftTypeID;
                    // Removes the column's existing link of this fixed type.
                    if (CurrentExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == ebcs.ExportBatchColumnShiftTypeID) != null)
                        CurrentExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == ebcs.ExportBatchColumnShiftTypeID).Delete();

                }
                else if (cb.Tag is CShift)
                {
                    ebcs.Shift = cb.Tag as CShift;
                    ebcs.ShiftID = (cb.Tag as CShift).ShiftID;
                    // Shift links are stored as NormalTime. The normal-rate flag below is true
                    // only when the box's tab (cb.Parent is the panel, cb.Parent.Parent is the
                    // tab) matches the shift's normal rate and the two rates differ. For example,
                    // a 1.0/1.5 shift ticked on tab 1.0 gives true, on tab 1.5 gives false, and a
                    // 1.5/1.5 shift gives false.
                    ebcs.ExportBatchColumnShiftTypeID = (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.NormalTime;

                    // use the normal rate?
                    if ((cb.Tag as CShift).SalaryMultiplier == Decimal.Parse(cb.Parent.Parent.Tag.ToString()) && ebcs.Shift.SalaryMultiplier != ebcs.Shift.SalaryMultiplier_Overtime)
                        ebcs.UseNormalRate = true;
                    else
                        ebcs.UseNormalRate = false;

                    // delete any existing values as we are editing...
                    CExportBatchColumnShiftList l = new CExportBatchColumnShiftList(@"
select * from tblExportBatchColumnShift
where ExportBatchColumnID = " + ebcs.ExportBatchColumnID +
                        @"
and ShiftID = " + ebcs.ShiftID +
                        @"
and ExportBatchColumnShiftTypeID = " + ebcs.ExportBatchColumnShiftTypeID +
                        @"
and UseNormalRate = " + ebcs.UseNormalRate.ToString().ToUpper().Replace("FALSE", "0").Replace("TRUE", "1") +
                        @"
");
                    // Deletes every stored row for this column, shift, type and rate flag. The
                    // flag is written into the query as 0 or 1.
                    foreach (CExportBatchColumnShift lebcs in l)
                    {
                        lebcs.Delete();
                    }
                }
                else if (cb.Tag is CLeaveType)
                {
                    ebcs.LeaveType = cb.Tag as CLeaveType;
                    ebcs.LeaveTypeID = (cb.Tag as CLeaveType).LeaveTypeID;
                    // Leave links always use the normal rate. UnpaidLeave chooses between the
                    // unpaid and paid leave types.
                    ebcs.UseNormalRate = true;
                    if ((cb.Tag as CLeaveType).UnpaidLeave)
                    {
                        ebcs.ExportBatchColumnShiftTypeID = (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.LeaveUnpaidTime;
                    }
                    else
                    {
                        ebcs.ExportBatchColumnShiftTypeID = (int)CExportBatchColumnShiftType.ExportBatchColumnShiftTypeEnum.LeavePayTime;
                    }
                    // Deletes the column's existing link for the same leave type and link type
                    // before any new one is saved.
                    CExportBatchColumnShift uebcs = CurrentExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ExportBatchColumnShiftTypeID == ebcs.ExportBatchColumnShiftTypeID && x.LeaveTypeID == ebcs.LeaveTypeID);
                    if (uebcs != null)
                    {
                        uebcs.Delete();
                    }
                }

                // The reload makes the column's in-memory link collection include the new row, so
                // later toggles find it when they look for links to delete.
                if (cb.Checked)
                {
                    ebcs.Save();
                    CurrentExportBatchColumn.ExportBatchColumnShifts.Reload();
                }
            }
        }
        /// <summary>
        /// Reloads the column list and then hides the editor.
        /// </summary>
        private void btnCancelBatchColumn_Click(object sender, EventArgs e)
        {
            LoadAllColumns(CurrentExportBatch);
            CancelBatchColumn();
        }

        private void btnSaveBatchColumn_Click(object sender, EventArgs e)
        {
            SaveCurrentBatch();
        }

        /// <summary>
        /// Copies the unbound flags and transaction code into the current column and saves it. The
        /// column is then added to the batch's columns and to ExportBatchColumnList if either lacks
        /// it. With no current column, nothing is saved, but the list is still reloaded and the
        /// editor hidden.
        /// </summary>
        private void SaveCurrentBatch()
        {
            if (CurrentExportBatchColumn != null)
            {
                CurrentExportBatchColumn.ExcludeFromExport = cbExcludeFromFinalExport.Checked;
                CurrentExportBatchColumn.ForceAsNormalTime = cbForceAsNormalColumn.Checked;
                CurrentExportBatchColumn.HideOnExport = cbHideOnExportApprove.Checked;
                CurrentExportBatchColumn.TransactionCode = txtTransactionCode.Text;
                CurrentExportBatchColumn.Save();

                if (!CurrentExportBatch.ExportBatchColumns.Contains(CurrentExportBatchColumn))
                    CurrentExportBatch.ExportBatchColumns.Add(CurrentExportBatchColumn);

                if (!ExportBatchColumnList.Contains(CurrentExportBatchColumn))
                    ExportBatchColumnList.Add(CurrentExportBatchColumn);
            }
            LoadAllColumns(CurrentExportBatch);
            CancelBatchColumn();
        }


        /// <summary>
        /// Builds a link from a ucShiftSelection's choice. The shift is only set when one is
        /// selected, and the rate flag and type come from the selector. After saving, the link is
        /// added to the current column's collection.
        /// </summary>
        private void SaveExportBatchColumnShift(ucShiftSelection ucSS)
        {
            CExportBatchColumnShift ebcs = new CExportBatchColumnShift();
            if (ucSS.SelectedExportBatchColumn.Shift != null)
            {
                ebcs.Shift = ucSS.SelectedExportBatchColumn.Shift;
                ebcs.ShiftID = ucSS.SelectedExportBatchColumn.Shift.ShiftID;
            }
            ebcs.UseNormalRate = ucSS.IsNormalRate;
            ebcs.ExportBatchColumn = CurrentExportBatchColumn;
            ebcs.ExportBatchColumnID = CurrentExportBatchColumn.ExportBatchColumnID;
            ebcs.ExportBatchColumnShiftTypeID = ucSS.SelectedExportBatchColumn.ExportBatchColumnShiftTypeID;
            ebcs.Save();

            CurrentExportBatchColumn.ExportBatchColumnShifts.Add(ebcs);
        }



        private void txtColumnName_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the column name into the heading label on each keystroke.
            lblColumnHeading.Text = txtColumnName.Text;
        }

        private void CancelBatchColumn()
        {
            gbBatchColumn.Visible = false;
            lbExportBatchColumn.SelectedItems.Clear();
        }

        /// <summary>
        /// isLoadingColumn is set around the load so that boxes ticked by MakeShiftSelections do
        /// not write links back to the database.
        /// </summary>
        private void lbExportBatchColumn_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (lbExportBatchColumn.SelectedItem != null)
            {
                isLoadingColumn = true;
                LoadBatchColumn(lbExportBatchColumn.SelectedItem as CExportBatchColumn);
                gbBatchColumn.Visible = true;
                isLoadingColumn = false;
            }
        }

        /// <summary>
        /// Shows the batch details panel and loads the given batch into it.
        /// </summary>
        private void ViewExportBatch(CExportBatch exportBatch)
        {
            gbExportBatchDetails.Visible = true;
            LoadBatchExport(exportBatch);
        }

        private void cbExportDataTypeRounding_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Rebinds the rounding value combo to the values of the selected data type. The old
        /// binding is cleared first so that only one binding exists. The new binding targets
        /// CurrentExportBatchColumn, so it must already be set.
        /// </summary>
        private void cbExportDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbExportDataType.SelectedItem != null)
            {
                cbExportDataTypeRoundingValue.DataBindings.Clear();
                cbExportDataTypeRoundingValue.DataSource = GetExportRoundingValueList(Convert.ToInt32((cbExportDataType.SelectedItem as CExportDataType).ExportDataTypeID));
                cbExportDataTypeRoundingValue.ValueMember = "ExportRoundingValueID";
                cbExportDataTypeRoundingValue.DisplayMember = "Description";
                cbExportDataTypeRoundingValue.DataBindings.Add(new Binding("SelectedValue", CurrentExportBatchColumn, "ExportRoundingValueID"));
            }
        }

        /// <summary>
        /// Passes the column currently in the editor to DeleteBatchColumn.
        /// </summary>
        private void btnDeleteBatchColumn_Click(object sender, EventArgs e)
        {
            DeleteBatchColumn(CurrentExportBatchColumn);
        }
    }
}
