namespace TelraNia
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using IXLEVEX;

    /// <summary>
    /// Form that used to create export batch runs.
    /// </summary>
    public partial class frmCreateExprotBatchRuns : Form
    {
        /// <summary>
        /// Set only by the constructor that takes a batch. It drives which tree node is
        /// pre-checked.
        /// </summary>
        private CExportBatch m_objExportBatch;
        /// <summary>
        /// Set only by the constructor for editing. When it is not null, Save updates this run
        /// instead of creating new ones.
        /// </summary>
        private CExportBatchRun m_objExportBatchRun;

         /// <summary>
         /// This is triggered form the Save button.
         /// </summary>
        public event Action Saved;

         /// <summary>
         /// This is triggered from the Cancel button.
         /// </summary>
        public event Action Cancelled;

         /// <summary>
         /// Gets the Date From.
         /// </summary>
         /// <value>
         /// The date from.
         /// </value>
         public DateTime DateFrom
         {
             get
             {
                 return deStart.DateTime;
             }
         }

         /// <summary>
         /// Gets the Date To.
         /// </summary>
         /// <value>
         /// The date to.
         /// </value>
         public DateTime DateTo
         {
             get
             {
                 return deEnd.DateTime;
             }
         }

        /// <summary>
        /// The default constructor used to create new export batch runs.
        /// </summary>
        public frmCreateExprotBatchRuns()
        {
            InitializeComponent();
            LoadAll();
        }

        /// <summary>
        /// The form will be filled with used known export boatch as the new export batch will be created from that export batch.
        /// </summary>
        /// <param name="objExportBatch">Known objExportBatch object provdied.</param>
        public frmCreateExprotBatchRuns(CExportBatch objExportBatch)
        {
            InitializeComponent();
            // This has to be set before LoadAll, so that LoadExportBatches pre-checks this batch
            // and RecalculateHours finds its department.
            this.m_objExportBatch = objExportBatch;
            LoadAll();
            // This runs after LoadAll because the time combos must already have their data sources
            // before SelectedItem can match anything.
            LoadLastShiftHourObjects(objExportBatch);
        }

        /// <summary>
        /// Used whe editing existing export batch runs.
        /// </summary>
        /// <param name="objExportBatchRun">Known export batch run object to display</param>
        public frmCreateExprotBatchRuns(CExportBatchRun objExportBatchRun)
        {
            InitializeComponent();
            // An edited run belongs to one batch. The save path for editing never reads the tree,
            // so the tree is disabled.
            gbExportBatches.Enabled = false;
            // The run has to be stored before LoadExportBatchRunDetails reads it. That method runs
            // after LoadAll, so the run's own dates replace the current-month defaults.
            this.m_objExportBatchRun = objExportBatchRun;
            LoadAll();
            LoadExportBatchRunDetails();
        }

        /// <summary>
        /// Load hours and minute objects into combo boxes.
        /// </summary>
        private void LoadHourMinuteLists()
        {
            cbHourFrom1.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbHourFrom2.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbHourFrom3.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbHourFrom4.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;

            cbHourTo1.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbHourTo2.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbHourTo3.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbHourTo4.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;

            cbMinuteFrom1.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbMinuteFrom2.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbMinuteFrom3.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbMinuteFrom4.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;

            cbMinuteTo1.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbMinuteTo2.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbMinuteTo3.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbMinuteTo4.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
        }

        /// <summary>
        /// Load all data.
        /// </summary>
        private void LoadAll()
        {
            LoadHourMinuteLists();

            IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCalendarXpressions(deStart);
            IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCalendarXpressions(deEnd);

            // The default period is the whole current month, at midnight. In a 30-day month,
            // deStart is day 1 and deEnd is day 30.
            deStart.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            deEnd.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            // Batches must be in the tree before RecalculateHours, because GetDepartment reads the
            // checked nodes. Otherwise the hours would come out as 0.
            LoadExportBatches();
            RecalculateHours();
        }

        /// <summary>
        /// Select none on all export batches.
        /// </summary>
        /// <param name="sender">Select None button object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tnFather in tvExportBatches.Nodes)
            {
                SelectAll(tnFather, false);
            }
        }

        /// <summary>
        /// Select all on all export batches.
        /// </summary>
        /// <param name="sender">Select all button object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tnFather in tvExportBatches.Nodes)
            {
                SelectAll(tnFather, true);
            }
        }

        /// <summary>
        /// Select all child nodes, this is a recursive function.
        /// </summary>
        /// <param name="tnParent"></param>
        /// <param name="isChecked"></param>
        private void SelectAll(TreeNode tnParent, bool isChecked)
        {
            // The node is set before its children are visited, so a whole subtree ends up in the
            // same state.
            tnParent.Checked = isChecked;
            foreach (TreeNode tnChild in tnParent.Nodes)
            {
                SelectAll(tnChild, isChecked);
            }
        }

        /// <summary>
        /// Load the export batch run details.
        /// </summary>
        private void LoadExportBatchRunDetails()
        {
            deStart.DateTime = m_objExportBatchRun.DateFrom;
            deEnd.DateTime = m_objExportBatchRun.DateTo;
            // Setting a radio button's Checked raises its CheckedChanged event. In department mode
            // that can recalculate txtAutocalculated, so the stored hours below are written after
            // the radio buttons and win.
            rbCalculateAccordingToDepartmentRules.Checked = m_objExportBatchRun.UseDepartmentRules;
            rbCustomRequiredHours.Checked = m_objExportBatchRun.UseCustomRequiredHours;
            rbClockPayrollRuleRequiredHours.Checked = m_objExportBatchRun.UseClockPayrollCombinationHours;
            txtLastShiftRuleTotalHours.Text = m_objExportBatchRun.LastShiftRuleTotalMinutes.ToString();
            // Setting Checked raises CheckedChanged only when the value changes, and that handler
            // enables or disables gbLastShiftRule.
            cbActivateLastShiftRule.Checked = m_objExportBatchRun.LastShiftRuleActive;
            LoadLastShiftHourObjects(m_objExportBatchRun);

            if (m_objExportBatchRun.UseClockPayrollCombinationHours)
            {
                txtClockingHours.Text = m_objExportBatchRun.RequiredHours.ToString();
                txtPayrollHours.Text = m_objExportBatchRun.PayRollRequiredHours.ToString();
            }

            if (m_objExportBatchRun.UseCustomRequiredHours)
            {
                txtCustomRequiredHours.Text = m_objExportBatchRun.RequiredHours.ToString();
            }

            // RequiredHours is a single stored value, and it is shown in the box of whichever mode
            // the run was saved with.
            if (m_objExportBatchRun.UseDepartmentRules)
            {
                txtAutocalculated.Text = m_objExportBatchRun.RequiredHours.ToString();
            }
        }

        /// <summary>
        /// Load last shift hour sections, to be used when exporting data
        /// </summary>
        private void LoadLastShiftHourObjects(CExportBatchRun objExportBatchRun)
        {
            cbLastShiftMoveTo1.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo1.ValueMember = "ExportBatchColumnID";
            // The move-to choices are the columns of the run's own batch.
            cbLastShiftMoveTo1.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatchRun.ExportBatch.ExportBatchID);

            cbLastShiftMoveTo2.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo2.ValueMember = "ExportBatchColumnID";
            cbLastShiftMoveTo2.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatchRun.ExportBatch.ExportBatchID);

            cbLastShiftMoveTo3.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo3.ValueMember = "ExportBatchColumnID";
            cbLastShiftMoveTo3.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatchRun.ExportBatch.ExportBatchID);

            cbLastShiftMoveTo4.DisplayMember = "ColumnHeading";
            cbLastShiftMoveTo4.ValueMember = "ExportBatchColumnID";
            cbLastShiftMoveTo4.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatchRun.ExportBatch.ExportBatchID);

            // Stored rules fill the four slots in list order. Rules after the fourth are not
            // shown, and because every save deletes and rewrites the rows, they are not kept.
            if (objExportBatchRun.ExportBatchRunLastShifts.Count > 0)
            {
                CExportBatchRunLastShift objLastShift = objExportBatchRun.ExportBatchRunLastShifts[0];
                cbLastShift1.Checked = true;
                // The column is matched by equality against the items of a newly loaded column
                // list.
                cbLastShiftMoveTo1.SelectedItem = objLastShift.ExportBatchColumn;
                // Items are matched by equality, so the number is written with two digits first.
                // An hour of 7 is looked up as "07".
                cbHourFrom1.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom1.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo1.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo1.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }

            if (objExportBatchRun.ExportBatchRunLastShifts.Count > 1)
            {
                CExportBatchRunLastShift objLastShift = objExportBatchRun.ExportBatchRunLastShifts[1];
                cbLastShift2.Checked = true;
                cbLastShiftMoveTo2.SelectedItem = objLastShift.ExportBatchColumn;
                cbHourFrom2.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom2.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo2.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo2.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }

            if (objExportBatchRun.ExportBatchRunLastShifts.Count > 2)
            {
                CExportBatchRunLastShift objLastShift = objExportBatchRun.ExportBatchRunLastShifts[2];
                cbLastShift3.Checked = true;
                cbLastShiftMoveTo3.SelectedItem = objLastShift.ExportBatchColumn;
                cbHourFrom3.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom3.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo3.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo3.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }

            if (objExportBatchRun.ExportBatchRunLastShifts.Count > 3)
            {
                CExportBatchRunLastShift objLastShift = objExportBatchRun.ExportBatchRunLastShifts[3];
                cbLastShift4.Checked = true;
                cbLastShiftMoveTo4.SelectedItem = objLastShift.ExportBatchColumn;
                cbHourFrom4.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom4.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo4.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo4.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }
        }

        /// <summary>
        /// Load last shift hour sections, to be used when exporting data
        /// </summary>
        private void LoadLastShiftHourObjects(CExportBatch objExportBatch)
        {
            cbLastShiftMoveTo1.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            cbLastShiftMoveTo2.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            cbLastShiftMoveTo3.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            cbLastShiftMoveTo4.DataSource = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportBatch, objExportBatch.ExportBatchID);

            // This raises CheckedChanged, which enables or disables gbLastShiftRule to match the
            // batch setting.
            cbActivateLastShiftRule.Checked = objExportBatch.LastShiftRuleActive;
            txtLastShiftRuleTotalHours.Text = objExportBatch.LastShiftRuleTotalMinutes.ToString();

            // Same slot filling as for a run, but taking the batch's stored rules as the starting
            // values for new runs.
            if (objExportBatch.ExportBatchLastShifts.Count > 0)
            {
                CExportBatchLastShift objLastShift = objExportBatch.ExportBatchLastShifts[0];
                // Checking the slot raises its CheckedChanged event, which enables the matching
                // panel.
                cbLastShift1.Checked = true;
                cbLastShiftMoveTo1.SelectedItem = objLastShift.ExportBatchColumn;
                cbHourFrom1.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom1.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo1.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo1.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }

            if (objExportBatch.ExportBatchLastShifts.Count > 1)
            {
                CExportBatchLastShift objLastShift = objExportBatch.ExportBatchLastShifts[1];
                cbLastShift2.Checked = true;
                cbLastShiftMoveTo2.SelectedItem = objLastShift.ExportBatchColumn;
                cbHourFrom2.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom2.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo2.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo2.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }

            if (objExportBatch.ExportBatchLastShifts.Count > 2)
            {
                CExportBatchLastShift objLastShift = objExportBatch.ExportBatchLastShifts[2];
                cbLastShift3.Checked = true;
                cbLastShiftMoveTo3.SelectedItem = objLastShift.ExportBatchColumn;
                cbHourFrom3.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom3.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo3.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo3.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }

            if (objExportBatch.ExportBatchLastShifts.Count > 3)
            {
                CExportBatchLastShift objLastShift = objExportBatch.ExportBatchLastShifts[3];
                cbLastShift4.Checked = true;
                cbLastShiftMoveTo4.SelectedItem = objLastShift.ExportBatchColumn;
                cbHourFrom4.SelectedItem = objLastShift.FromHour.ToString().PadLeft(2, '0');
                cbMinuteFrom4.SelectedItem = objLastShift.FromMinute.ToString().PadLeft(2, '0');
                cbHourTo4.SelectedItem = objLastShift.ToHour.ToString().PadLeft(2, '0');
                cbMinuteTo4.SelectedItem = objLastShift.ToMinute.ToString().PadLeft(2, '0');
            }
        }

        /// <summary>
        /// Load all export batches in tree view
        /// </summary>
        private void LoadExportBatches()
        {
            CExportBatchList objExportBatches = new CExportBatchList();
            foreach (CExportBatch objExportBatch in objExportBatches)
            {
                TreeNode tnExportBatch = new TreeNode(objExportBatch.MyDisplayName);
                // The batch object is kept in Tag, and the save path and GetDepartment read it
                // back with "as CExportBatch".
                tnExportBatch.Tag = objExportBatch;
                // A node is pre-checked only when the form was opened for a specific batch.
                if (m_objExportBatch != null)
                {
                    if (objExportBatch.ExportBatchID == m_objExportBatch.ExportBatchID)
                    {
                        tnExportBatch.Checked = true;
                    }
                }
                tvExportBatches.Nodes.Add(tnExportBatch);
            }
        }

        /// <summary>
        /// Saves the export batch run details and closes the form.
        /// </summary>
        /// <param name="sender">Save button object</param>
        /// <param name="e">Arguments form the event that occurred</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // UpdateLastShiftRules deletes the stored slots before it reads the checked ones, so an
            // incomplete checked slot is refused here, before anything is written.
            if ((m_objExportBatchRun == null || cbActivateLastShiftRule.Checked) && (
                (cbLastShift1.Checked && !ucExportBatches.IsLastShiftSlotComplete(cbHourFrom1.SelectedItem, cbMinuteFrom1.SelectedItem, cbHourTo1.SelectedItem, cbMinuteTo1.SelectedItem, cbLastShiftMoveTo1.SelectedItem as CExportBatchColumn)) ||
                (cbLastShift2.Checked && !ucExportBatches.IsLastShiftSlotComplete(cbHourFrom2.SelectedItem, cbMinuteFrom2.SelectedItem, cbHourTo2.SelectedItem, cbMinuteTo2.SelectedItem, cbLastShiftMoveTo2.SelectedItem as CExportBatchColumn)) ||
                (cbLastShift3.Checked && !ucExportBatches.IsLastShiftSlotComplete(cbHourFrom3.SelectedItem, cbMinuteFrom3.SelectedItem, cbHourTo3.SelectedItem, cbMinuteTo3.SelectedItem, cbLastShiftMoveTo3.SelectedItem as CExportBatchColumn)) ||
                (cbLastShift4.Checked && !ucExportBatches.IsLastShiftSlotComplete(cbHourFrom4.SelectedItem, cbMinuteFrom4.SelectedItem, cbHourTo4.SelectedItem, cbMinuteTo4.SelectedItem, cbLastShiftMoveTo4.SelectedItem as CExportBatchColumn))))
            {
                IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("Last Shift Rule", "Please select the hours, minutes and target column for every checked last shift slot.");
                return;
            }

            // If editing an existing export batch run
            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.DateFrom = deStart.DateTime;
                m_objExportBatchRun.DateTo = deEnd.DateTime;
                m_objExportBatchRun.UseDepartmentRules = rbCalculateAccordingToDepartmentRules.Checked;
                m_objExportBatchRun.UseCustomRequiredHours = rbCustomRequiredHours.Checked;
                m_objExportBatchRun.UseClockPayrollCombinationHours = rbClockPayrollRuleRequiredHours.Checked;

                if (rbCalculateAccordingToDepartmentRules.Checked)
                {
                    // Double.Parse uses the current culture and throws on text that is not a
                    // number, before the run is saved.
                    m_objExportBatchRun.RequiredHours = Double.Parse(txtAutocalculated.Text);
                }
                else if (rbCustomRequiredHours.Checked)
                {
                    m_objExportBatchRun.RequiredHours = Double.Parse(txtCustomRequiredHours.Text);
                }
                else if (rbClockPayrollRuleRequiredHours.Checked)
                {
                    // Clock and payroll mode stores two figures: clocking hours go into
                    // RequiredHours and payroll hours into PayRollRequiredHours.
                    m_objExportBatchRun.RequiredHours = Double.Parse(txtClockingHours.Text);
                    m_objExportBatchRun.PayRollRequiredHours = Double.Parse(txtPayrollHours.Text);
                }

                m_objExportBatchRun.LastShiftRuleActive = cbActivateLastShiftRule.Checked;
                // This parse has no empty check, so an empty minutes box throws here, before Save
                // is reached.
                m_objExportBatchRun.LastShiftRuleTotalMinutes = float.Parse(txtLastShiftRuleTotalHours.Text);

                // If last shift rule is active save/update
                if (m_objExportBatchRun.LastShiftRuleActive)
                {
                    // With the rule switched off, the stored last-shift rows for this run are left
                    // as they are. Only the active flag and the minutes change.
                    UpdateLastShiftRules(m_objExportBatchRun);
                }

                m_objExportBatchRun.Save();
                m_objExportBatchRun.Reload();
            }
            // If creating new export batch runs
            else
            {
                if (TestRunCollisionExist())
                {
                    return;
                }

                // Only top-level nodes are checked, which covers every batch because
                // LoadExportBatches adds each batch as a root node with no children.
                foreach (TreeNode tnExportBatch in tvExportBatches.Nodes)
                {
                    if (tnExportBatch.Checked)
                    {
                        CExportBatch objExportBatch = tnExportBatch.Tag as CExportBatch;
                        CExportBatchRun objExportBatchRun = null;
                        // A batch without linked departments gets a message and no run. The loop
                        // then goes on with the remaining checked batches.
                        if (objExportBatch.ExportBatchLanvatiaDepartments.Count > 0)
                        {
                            if (rbCalculateAccordingToDepartmentRules.Checked)
                            {
                                // The first linked department is passed to the new run. It is the
                                // same department that GetDepartment used to fill
                                // txtAutocalculated. Payroll hours are only kept in clock and
                                // payroll mode, so 0 is passed in the other two modes.
                                objExportBatchRun = objExportBatch.CreateNewExportBatchRun(DateFrom, DateTo, objExportBatch.ExportBatchLanvatiaDepartments.First().LanvatiaDepartment, false, rbCalculateAccordingToDepartmentRules.Checked, rbCustomRequiredHours.Checked, rbClockPayrollRuleRequiredHours.Checked, Double.Parse(txtAutocalculated.Text), 0);
                            }
                            else if (rbCustomRequiredHours.Checked)
                            {
                                objExportBatchRun = objExportBatch.CreateNewExportBatchRun(DateFrom, DateTo, objExportBatch.ExportBatchLanvatiaDepartments.First().LanvatiaDepartment, false, rbCalculateAccordingToDepartmentRules.Checked, rbCustomRequiredHours.Checked, rbClockPayrollRuleRequiredHours.Checked, Double.Parse(txtCustomRequiredHours.Text), 0);
                            }
                            else if (rbClockPayrollRuleRequiredHours.Checked)
                            {
                                objExportBatchRun = objExportBatch.CreateNewExportBatchRun(DateFrom, DateTo, objExportBatch.ExportBatchLanvatiaDepartments.First().LanvatiaDepartment, false, rbCalculateAccordingToDepartmentRules.Checked, rbCustomRequiredHours.Checked, rbClockPayrollRuleRequiredHours.Checked, Double.Parse(txtClockingHours.Text), Double.Parse(txtPayrollHours.Text));
                            }

                            // When creating runs, the slots are written whether or not the rule is
                            // activated. The activate check box only sets LastShiftRuleActive on
                            // the new run.
                            UpdateLastShiftRules(objExportBatchRun);
                        }
                        else
                        {
                            IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("No Department", objExportBatch.MyDisplayName + " has no departments linked to is");
                        }
                    }
                }
            }

            // Saved fires and the form closes even when some checked batches were skipped for
            // having no departments.
            if (Saved != null)
            {
                Saved();
            }
            Close();
        }

        /// <summary>
        /// Update last shift rules.
        /// </summary>
        /// <param name="objExportBatchRun">Export batch run object to update.</param>
        private void UpdateLastShiftRules(CExportBatchRun objExportBatchRun)
        {
            CAccess objAccess = new CAccess();
            // Every save deletes all stored last-shift rows for this run and then recreates one
            // row per checked slot. Unchecking a slot therefore removes its rule. Deleting has to
            // come first, or the rows written by an earlier save would stay next to the new ones.
            objAccess.ExecuteDelete("Delete from tblExportBatchRunLastShift where ExportBatchRunID = " + objExportBatchRun.ExportBatchRunID);

            objExportBatchRun.LastShiftRuleActive = cbActivateLastShiftRule.Checked;
            // An empty minutes box keeps the run's previous LastShiftRuleTotalMinutes. Text that
            // is not a number makes float.Parse throw.
            if (!String.IsNullOrEmpty(txtLastShiftRuleTotalHours.Text))
            {
                objExportBatchRun.LastShiftRuleTotalMinutes = float.Parse(txtLastShiftRuleTotalHours.Text);
            }
            // The run is saved before the slot rows are written, because each row is keyed only by
            // this run's ExportBatchRunID.
            objExportBatchRun.Save();

            if (cbLastShift1.Checked)
            {
                // A checked slot has a selection in all four time combos and in its column combo;
                // btnSave_Click refuses the save otherwise.
                CreateExportBatchLastShiftRule(objExportBatchRun, int.Parse(cbHourFrom1.SelectedItem.ToString()), int.Parse(cbMinuteFrom1.SelectedItem.ToString()), int.Parse(cbHourTo1.SelectedItem.ToString()), int.Parse(cbMinuteTo1.SelectedItem.ToString()), cbLastShiftMoveTo1.SelectedItem as CExportBatchColumn);
            }
            if (cbLastShift2.Checked)
            {
                CreateExportBatchLastShiftRule(objExportBatchRun, int.Parse(cbHourFrom2.SelectedItem.ToString()), int.Parse(cbMinuteFrom2.SelectedItem.ToString()), int.Parse(cbHourTo2.SelectedItem.ToString()), int.Parse(cbMinuteTo2.SelectedItem.ToString()), cbLastShiftMoveTo2.SelectedItem as CExportBatchColumn);
            }

            if (cbLastShift3.Checked)
            {
                CreateExportBatchLastShiftRule(objExportBatchRun, int.Parse(cbHourFrom3.SelectedItem.ToString()), int.Parse(cbMinuteFrom3.SelectedItem.ToString()), int.Parse(cbHourTo3.SelectedItem.ToString()), int.Parse(cbMinuteTo3.SelectedItem.ToString()), cbLastShiftMoveTo3.SelectedItem as CExportBatchColumn);
            }

            if (cbLastShift4.Checked)
            {
                CreateExportBatchLastShiftRule(objExportBatchRun, int.Parse(cbHourFrom4.SelectedItem.ToString()), int.Parse(cbMinuteFrom4.SelectedItem.ToString()), int.Parse(cbHourTo4.SelectedItem.ToString()), int.Parse(cbMinuteTo4.SelectedItem.ToString()), cbLastShiftMoveTo4.SelectedItem as CExportBatchColumn);
            }
        }

        /// <summary>
        /// Create last shift rule.
        /// </summary>
        /// <param name="objExportBatchRun">Export batch run object to be linked to the last shift rule</param>
        /// <param name="iHourFrom">Hour from</param>
        /// <param name="iMinuteFrom">Minute from</param>
        /// <param name="iHourTo">Hour to</param>
        /// <param name="iMinuteTo">Minute to</param>
        /// <param name="objExportBatchColumn">Column to move last shift rule too</param>
        private void CreateExportBatchLastShiftRule(CExportBatchRun objExportBatchRun, int iHourFrom, int iMinuteFrom, int iHourTo, int iMinuteTo, CExportBatchColumn objExportBatchColumn)
        {
            CExportBatchRunLastShift objLastShift = new CExportBatchRunLastShift();
            objLastShift.ExportBatchRunID = objExportBatchRun.ExportBatchRunID;
            objLastShift.FromHour = iHourFrom;
            objLastShift.FromMinute = iMinuteFrom;
            objLastShift.ToHour = iHourTo;
            objLastShift.ToMinute = iMinuteTo;
            // Only the column's ID is stored, so a null column here throws.
            objLastShift.ExportBatchColumnID = objExportBatchColumn.ExportBatchColumnID;
            objLastShift.Save();
        }

        /// <summary>
        /// Checks for overlaping exsisting export batch runs period.
        /// </summary>
        /// <returns>Returns weather export batch test fuits and export batch run selected period.</returns>
        private bool TestRunCollisionExist()
        {
            // Only checked batches are tested, and the first overlap found shows its dates and
            // returns true.
            foreach (TreeNode tnExportBatch in tvExportBatches.Nodes)
            {
                if (tnExportBatch.Checked)
                {
                    CExportBatch objExportBatch = tnExportBatch.Tag as CExportBatch;
                    foreach (CExportBatchRun objExpoertBatchRun in objExportBatch.ExportBatchRuns)
                    {
                        // Both ends count, so periods that only share one day still collide. For
                        // example, a stored run from day 1 to day 31 and a new run from day 31 to
                        // day 30 of the next month overlap on day 31.
                        if (DateFrom <= objExpoertBatchRun.DateTo && DateTo >= objExpoertBatchRun.DateFrom)
                        {
                            IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("Export batch already exists", "Export batch run allready exists during the selected period. Current export batch run dates: " + objExpoertBatchRun.DateFrom.ToShortDateString() + " - " + objExpoertBatchRun.DateTo.ToShortDateString() + ". There may not be more than two export batch runs at the same date.");
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Cancel form.
        /// </summary>
        /// <param name="sender">Cancel button object.</param>
        /// <param name="e">Arguments form the event that occurred.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When a caller subscribes to Cancelled, the form does not close itself, and the
            // handler has to close or hide it. Without subscribers, Cancel closes the form
            // directly.
            if (Cancelled != null)
            {
                Cancelled();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Occurs when radio button is clicked.
        /// </summary>
        /// <param name="sender">Radio button object clicked</param>
        /// <param name="e">Arguments from the event that occcurred.</param>
        private void rbCalculateAccordingToDepartmentRules_CheckedChanged(object sender, EventArgs e)
        {
            // Hours are recalculated only when switching into department mode. Switching out of it
            // leaves the last figure in the box.
            if (rbCalculateAccordingToDepartmentRules.Checked)
            {
                RecalculateHours();
            }
            EnableDisableTextBoxes();
        }

        /// <summary>
        /// Occurs when radio button is clicked.
        /// </summary>
        /// <param name="sender">Radio button object clicked</param>
        /// <param name="e">Arguments from the event that occcurred.</param>
        private void rbCustomRequiredHours_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableTextBoxes();
        }

        /// <summary>
        /// Enable or disable text boxes.
        /// </summary>
        private void EnableDisableTextBoxes()
        {
            // All four boxes are disabled first and then only the current mode's boxes are
            // enabled, so a box from the previous mode never stays editable.
            txtAutocalculated.Enabled = false;
            txtCustomRequiredHours.Enabled = false;
            txtClockingHours.Enabled = false;
            txtPayrollHours.Enabled = false;

            if (rbCalculateAccordingToDepartmentRules.Checked)
            {
                txtAutocalculated.Enabled = true;
            }
            else if (rbCustomRequiredHours.Checked)
            {
                txtCustomRequiredHours.Enabled = true;
            }
            else if (rbClockPayrollRuleRequiredHours.Checked)
            {
                txtClockingHours.Enabled = true;
                txtPayrollHours.Enabled = true;
            }
        }

        /// <summary>
        /// Recalculates hours at start date picker value changed.
        /// </summary>
        /// <param name="sender">Start date picker object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        /// <see cref="RecalculateHours()"/>
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHours();
        }

        /// <summary>
        /// Recalculates hours at to date value changed.
        /// </summary>
        /// <param name="sender">End date object</param>
        /// <param name="e">Arguments form the event that occurred.</param>
        /// <see cref="RecalculateHours()"/>
        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            RecalculateHours();
        }

        /// <summary>
        /// Recalculate when from hour is changed.
        /// </summary>
        /// <param name="sender">Start hour combo box object</param>
        /// <param name="e">Arguments from event that occurred</param>
        /// <see cref="RecalculateHours()"/>
        private void cbFromHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculateHours();
        }

        /// <summary>
        /// Recalculate when from minute is changed.
        /// </summary>
        /// <param name="sender">Start minute combo box object</param>
        /// <param name="e">Arguments from event that occurred</param>
        /// <see cref="RecalculateHours()"/>
        private void cbFromMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculateHours();
        }

        /// <summary>
        /// Recalculate when to hours are changed.
        /// </summary>
        /// <param name="sender">End hours combo box object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        /// <see cref="RecalculateHours()"/>
        private void cbHourTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculateHours();
        }

        /// <summary>
        /// Recalculate when to minutes are changed.
        /// </summary>
        /// <param name="sender">End minutes combo box object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        /// <see cref="RecalculateHours()"/>
        private void cbMinuteTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculateHours();
        }

        /// <summary>
        /// Recalculate from and too dates.
        /// </summary>
        private void RecalculateHours()
        {
            // In the other two modes, txtAutocalculated keeps its last value.
            if (rbCalculateAccordingToDepartmentRules.Checked)
            {
                double dblTotalHours = 0;
                // Only the first checked batch that has departments is used, in tree order. For
                // example, with A (no departments) and B both checked, B's first department
                // decides the hours, and other checked batches are ignored.
                CLanvatiaDepartment objDepartment = GetDepartment();

                // With no checked batch that has a department, the box shows 0.
                if (objDepartment != null)
                {
                    dblTotalHours = IXLEVEX.Class.Global.g_GlobalData.HoursRequired(objDepartment, DateFrom, DateTo);
                }

                // ToString and the later Double.Parse both use the current culture, so the value
                // can be read back.
                txtAutocalculated.Text = dblTotalHours.ToString();
            }
        }

        /// <summary>
        /// Get Department from export batch.
        /// </summary>
        /// <returns>CLanvatiaDepartment Object</returns>
        /// <see cref="CLanvatiaDepartment"/>
        private CLanvatiaDepartment GetDepartment()
        {
            foreach (TreeNode tnExportBatches in tvExportBatches.Nodes)
            {
                if (tnExportBatches.Checked && (tnExportBatches.Tag as CExportBatch).ExportBatchLanvatiaDepartments.Count > 0)
                {
                    return (tnExportBatches.Tag as CExportBatch).ExportBatchLanvatiaDepartments.First().LanvatiaDepartment;
                }
            }
            return null;
        }

        /// <summary>
        /// Occurs when radio button is clicked.
        /// </summary>
        /// <param name="sender">Radio button object clicked</param>
        /// <param name="e">Arguments from the event that occured.</param>
        private void rbClockPayrollRuleRequiredHours_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableTextBoxes();
        }

        /// <summary>
        /// Enables or disables panel 1
        /// </summary>
        /// <param name="sender">Check box object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        private void cbLastShift1_CheckedChanged(object sender, EventArgs e)
        {
            // Each slot's panel follows its check box. Save reads only the checked slots, whatever
            // a disabled panel still shows.
            if (cbLastShift1.Checked)
            {
                panLastShift1.Enabled = true;
            }
            else
            {
                panLastShift1.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables panel 2
        /// </summary>
        /// <param name="sender">Check box object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        private void cbLastShift2_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLastShift2.Checked)
            {
                panLastShift2.Enabled = true;
            }
            else
            {
                panLastShift2.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables panel 3
        /// </summary>
        /// <param name="sender">Check box object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        private void cbLastShift3_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLastShift3.Checked)
            {
                panLastShift3.Enabled = true;
            }
            else
            {
                panLastShift3.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or didables panel 4
        /// </summary>
        /// <param name="sender">Check box object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        private void cbLastShift4_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLastShift4.Checked)
            {
                panLastShift4.Enabled = true;
            }
            else
            {
                panLastShift4.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disable last shift rule
        /// </summary>
        /// <param name="sender">Check box object</param>
        /// <param name="e">Arguments from the event that occurred</param>
        private void cbActivateLastShiftRule_CheckedChanged(object sender, EventArgs e)
        {
            if (cbActivateLastShiftRule.Checked)
            {
                gbLastShiftRule.Enabled = true;
            }
            else
            {
                gbLastShiftRule.Enabled = false;
            }
        }
    }
}
