/*
 * Lets a user pick a department, view and edit its rules in a rules screen, and copy the saved
 * result onto every department ticked in a checkbox panel. Choosing a department in the combo box
 * rebuilds both the checkbox panel and the rules screen. When the screen raises Saved, each
 * checked department is handled once. Its existing allocation rows are deleted, then a copy of the
 * parent allocation and its child rows is written for it. Afterwards both panels are reset and the
 * combo box is rebound.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Global;

namespace IXLEVEX.edit_forms.DepartmentRules
{
    public class ucDepartmentRulesMain : UserControl
    {
        /// <summary>
        /// Assigned a new CGroupList at the start of every save; SaveGroupGroupAllocations iterates
        /// this property rather than its own list parameter.
        /// </summary>
        private CGroupList GroupList { get; set; }
        /// <summary>
        /// Recreated by every LoadDepartmentsAllocations call, and it must exist before
        /// screen_Saved reads its CheckedDepartments.
        /// </summary>
        private ucDepartmentCheckboxSelection m_ucCheck;

        private IContainer components;
        private Label label4;
        private Label label5;
        private Panel panCheckBoxes;
        private Panel panMain;
        private Panel panel1;
        private ComboBox cbDepartments;
        private Label label1;
        private Label label2;
        private Button btnNewAllocation;

        public event Action Close;

        public ucDepartmentRulesMain()
        {
            InitializeComponent();
            
            //Load all department selections
            LoadDepartmentSelections();

            // Users without the department-add right can still browse rules but cannot start a new
            // allocation.
            if (!g_Login.CurrentUser.Access_MyData_Departments_Add)
            {
                btnNewAllocation.Enabled = false;
            }
        }

        private void LoadDepartmentSelections()
        {
            // Only departments the current user has access to are offered.
            cbDepartments.DataSource = g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
        }

        private void LoadDepartmentsAllocations()
        {
            // A fresh checkbox control is created each time; Controls.Clear also removes the
            // label2 heading that InitializeComponent placed in this panel.
            m_ucCheck = new ucDepartmentCheckboxSelection();
            panCheckBoxes.Controls.Clear();
            panCheckBoxes.Controls.Add(m_ucCheck);
            m_ucCheck.Dock = DockStyle.Fill;
            m_ucCheck.BringToFront();
        }

        private void cbDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type check skips null or non-department items, so nothing is rebuilt when the
            // selection is empty.
            if (cbDepartments.SelectedItem is CLanvatiaDepartment)
            {
                // This must run before SelectDepartment, because it creates the m_ucCheck instance
                // that call uses.
                LoadDepartmentsAllocations();
                m_ucCheck.SelectDepartment( cbDepartments.SelectedItem as CLanvatiaDepartment );

                LoadDepartmentGroupAllocations(cbDepartments.SelectedItem as CLanvatiaDepartment);
            }
        }

        private void LoadDepartmentGroupAllocations(CLanvatiaDepartment lanvatiaDepartment)
        {
            // Replaces whatever rules screen is showing; the department is null when called from
            // the New Allocation button.
            panMain.Controls.Clear();
            var screen = new ucDepartmentRulesScreen(lanvatiaDepartment);
            panMain.Controls.Add(screen);
            screen.Dock = DockStyle.Fill;

            // Cancel disposes the screen and empties both panels, so a department must be chosen
            // again before saving.
            screen.Cancel += () =>
            {
                screen.Dispose();
                panMain.Controls.Clear();
                panCheckBoxes.Controls.Clear();
            };

            screen.Saved += screen_Saved;
        }

        /// <summary>
        /// Records the departments already written in the current save, so that a department listed
        /// twice is saved only once.
        /// </summary>
        private CLanvatiaDepartmentList SavedLanvatiaDepartmentList { get; set; }

        void screen_Saved(CGroupAllocation ParentGroupAllocation, CGroupList selectedGroupList, CGroupAllocationSubtractRateList groupALlocationSubtractionList, CGroupAllocationNoOvertimeRateList groupAllocationNoOvertimeList)
        {
            GroupList = new CGroupList();

            // Reset on each save, so duplicate detection covers only one save run.
            SavedLanvatiaDepartmentList = new CLanvatiaDepartmentList(false);

            // If the checked departments are A, B and A again, SaveDepartment writes A and B, then
            // skips the second A because it is already in SavedLanvatiaDepartmentList.
            foreach (var department in m_ucCheck.CheckedDepartments)
            {
                SaveDepartment(department, ParentGroupAllocation, selectedGroupList, groupALlocationSubtractionList, groupAllocationNoOvertimeList);
            }

            g_GlobalData.ShowMessageBox("Settings Saved", "Department rules saved successfully.");
            // Index 0 is the rules screen added by LoadDepartmentGroupAllocations; it is disposed
            // before the panel is emptied.
            panMain.Controls[0].Dispose();
            panMain.Controls.Clear();

            //Clear Selection list
            m_ucCheck.ClearAllDepartmentSelections();
            // Setting SelectedIndex can raise SelectedIndexChanged, which rebuilds both panels for
            // the first department.
            cbDepartments.SelectedIndex = 0;
            cbDepartments.DataBindings.Clear();
            cbDepartments.DataSource = g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
        }

        private void SaveDepartment(CLanvatiaDepartment department, CGroupAllocation ParentGroupAllocation, CGroupList selectedGroupList, CGroupAllocationSubtractRateList groupALlocationSubtractionList, CGroupAllocationNoOvertimeRateList groupAllocationNoOvertimeList)
        {
            //Make sure that department is not in savedDepartmentsAlready.
            var found = SavedLanvatiaDepartmentList.FirstOrDefault(x => x.LanvatiaDepartmentID == department.LanvatiaDepartmentID);

            if (found == null)
            {
                //Clear the current department of the group setting
                ClearCurrentDepartment(department);

                CGroupAllocation currentGroupAllocation = CloneGroupAllocation(ParentGroupAllocation);
                currentGroupAllocation.LanvatiaDepartmentID = department.LanvatiaDepartmentID;

                // Saved before the child rows, which copy its GroupAllocationID.
                currentGroupAllocation.Save();

                SaveGroupGroupAllocations(selectedGroupList, currentGroupAllocation);

                SaveGroupAllocationSubtractRates(currentGroupAllocation, groupALlocationSubtractionList);

                SaveGroupAllocationNoOvertimeRates(currentGroupAllocation, groupAllocationNoOvertimeList);

                SavedLanvatiaDepartmentList.Add(department);
            }
        }

        /// <summary>
        /// Copies the 16 rule settings only; GroupAllocationID is not copied and the department is
        /// set by the caller, so each saved copy is a new row.
        /// </summary>
        private CGroupAllocation CloneGroupAllocation(CGroupAllocation parent)
        {
            CGroupAllocation groupAllocationCurrent = new CGroupAllocation();
            groupAllocationCurrent.HoursRequired = parent.HoursRequired;
            groupAllocationCurrent.HoursRequiredIntervalID = parent.HoursRequiredIntervalID;
            groupAllocationCurrent.IgnoreMissingHours = parent.IgnoreMissingHours;
            groupAllocationCurrent.TakeHoursFromOvertime = parent.TakeHoursFromOvertime;
            groupAllocationCurrent.TakeFromLargest = parent.TakeFromLargest;
            groupAllocationCurrent.TakeFromSmallest = parent.TakeFromSmallest;
            groupAllocationCurrent.SubtractShortTimeFromNormalHours = parent.SubtractShortTimeFromNormalHours;
            groupAllocationCurrent.AddNormalTimeToOvertime = parent.AddNormalTimeToOvertime;
            groupAllocationCurrent.AddNormalTimeToShiftOvertime = parent.AddNormalTimeToShiftOvertime;
            groupAllocationCurrent.MultiplyOvertimeByMultiplierFirst = parent.MultiplyOvertimeByMultiplierFirst;
            groupAllocationCurrent.NoOvertime = parent.NoOvertime;
            groupAllocationCurrent.TotalClockTimeToCalenderTime = parent.TotalClockTimeToCalenderTime;
            groupAllocationCurrent.MaximumNormalHours = parent.MaximumNormalHours;
            groupAllocationCurrent.TotalFixedHours = parent.TotalFixedHours;
            groupAllocationCurrent.HoursPerDayForShortTime = parent.HoursPerDayForShortTime;
            groupAllocationCurrent.DoNotCalculateProRata = parent.DoNotCalculateProRata;

            return groupAllocationCurrent;
        }

        private void ClearCurrentDepartment(CLanvatiaDepartment department)
        {
            CGroupAllocationList parentList = new CGroupAllocationList(CGroupAllocationList.FilterBy.LanvatiaDepartment, department.LanvatiaDepartmentID);

            // Child rows are deleted before the allocation they reference through
            // GroupAllocationID.
            foreach (var groupAllocation in parentList)
            {
                foreach(var subGroup in groupAllocation.GroupGroupAllocations)
                {
                    subGroup.Delete();
                }
                var subList1 = new CGroupAllocationSubtractRateList(CGroupAllocationSubtractRateList.FilterBy.GroupAllocation, groupAllocation.GroupAllocationID);
                var subList2 = new CGroupAllocationNoOvertimeRateList(CGroupAllocationNoOvertimeRateList.FilterBy.GroupAllocation, groupAllocation.GroupAllocationID);

                foreach(var sub2 in subList2)
                {
                    sub2.Delete();
                }
                foreach (var sub1 in subList1)
                {
                    sub1.Delete();
                }

                groupAllocation.Delete();
            }
        }

        private void SaveGroupGroupAllocations(CGroupList groupList, CGroupAllocation groupAllocationCurrent)
        {
            // Writes one row per group in the GroupList property; a group is marked active only if
            // its GroupID appears in groupList, and inactive otherwise.
            foreach (var group in GroupList)
            {
                CGroupGroupAllocation groupGoupAlloc = new CGroupGroupAllocation(groupAllocationCurrent.GroupAllocationID, group.GroupID);

                //Check if its checked or not,
                if (groupList.FirstOrDefault(x => x.GroupID == group.GroupID) != null)
                {
                    groupGoupAlloc.isActive = true;
                }
                else
                {
                    groupGoupAlloc.isActive = false;
                }

                groupGoupAlloc.Save();
            }
        }

        private void SaveGroupAllocationSubtractRates(CGroupAllocation currentGroupAllocation, CGroupAllocationSubtractRateList groupSubtractionList)
        {
            // Only Rate is carried over from each source row; it is re-attached to the new
            // allocation's ID.
            foreach (var sub in groupSubtractionList)
            {
                var newSubAllocation = new CGroupAllocationSubtractRate()
                                           {
                                               GroupAllocationID = currentGroupAllocation.GroupAllocationID,
                                               Rate = sub.Rate
                                           };
                newSubAllocation.Save();
            }
        }

        private void SaveGroupAllocationNoOvertimeRates(CGroupAllocation currentGroupAllocation, CGroupAllocationNoOvertimeRateList groupOverTimeList)
        {
            // Same pattern as the subtract rates: a new no-overtime row is saved per source row,
            // with Rate copied and linked to the new allocation.
            foreach (var overtime in groupOverTimeList)
            {
                var newNoOvertime = new CGroupAllocationNoOvertimeRate()
                                                          {
                                                              GroupAllocationID = currentGroupAllocation.GroupAllocationID,
                                                              Rate = overtime.Rate
                                                          };
                newNoOvertime.Save();
            }
        }

        private void btnNewAllocation_Click(object sender, EventArgs e)
        {
            // Opens an empty rules screen with a null department and a checkbox panel with no
            // department preselected.
            LoadDepartmentGroupAllocations(null);
            LoadDepartmentsAllocations();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last added back to the first. The title and black
        /// rule therefore take the top, the checkbox panel the left strip, panel1 the top of the
        /// remaining area, and panMain fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucDepartmentRulesMain));
            this.label4 = new Label();
            this.label5 = new Label();
            this.panCheckBoxes = new Panel();
            this.label2 = new Label();
            this.panMain = new Panel();
            this.panel1 = new Panel();
            this.btnNewAllocation = new Button();
            this.cbDepartments = new ComboBox();
            this.label1 = new Label();
            this.panCheckBoxes.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.BackColor = Color.Black;
            this.label4.Dock = DockStyle.Top;
            this.label4.Location = new Point(0, 26);
            this.label4.Name = "label4";
            this.label4.Size = new Size(1136, 2);
            this.label4.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.BackColor = Color.White;
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Dock = DockStyle.Top;
            this.label5.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(1136, 26);
            this.label5.TabIndex = 10;
            this.label5.Text = "Department Rules";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panCheckBoxes
            // 
            this.panCheckBoxes.Controls.Add(this.label2);
            this.panCheckBoxes.Dock = DockStyle.Left;
            this.panCheckBoxes.Location = new Point(0, 28);
            this.panCheckBoxes.Name = "panCheckBoxes";
            this.panCheckBoxes.Size = new Size(326, 607);
            this.panCheckBoxes.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(326, 23);
            this.label2.TabIndex = 15;
            this.label2.Text = "Apply to departments:";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // panMain
            // 
            this.panMain.Dock = DockStyle.Fill;
            this.panMain.Location = new Point(326, 68);
            this.panMain.Name = "panMain";
            this.panMain.Size = new Size(810, 567);
            this.panMain.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNewAllocation);
            this.panel1.Controls.Add(this.cbDepartments);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(326, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(810, 40);
            this.panel1.TabIndex = 14;
            // 
            // btnNewAllocation
            // 
            this.btnNewAllocation.Anchor = AnchorStyles.Top;
            this.btnNewAllocation.Image = ((Image)(resources.GetObject("btnNewAllocation.Image")));
            this.btnNewAllocation.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNewAllocation.Location = new Point(556, 1);
            this.btnNewAllocation.Name = "btnNewAllocation";
            this.btnNewAllocation.Padding = new Padding(0, 0, 10, 0);
            this.btnNewAllocation.Size = new Size(142, 38);
            this.btnNewAllocation.TabIndex = 2;
            this.btnNewAllocation.Text = "New Allocation";
            this.btnNewAllocation.TextAlign = ContentAlignment.MiddleRight;
            this.btnNewAllocation.UseVisualStyleBackColor = false;
            this.btnNewAllocation.Click += new EventHandler(this.btnNewAllocation_Click);
            // 
            // cbDepartments
            // 
            this.cbDepartments.Anchor = AnchorStyles.Top;
            this.cbDepartments.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDepartments.FormattingEnabled = true;
            this.cbDepartments.Location = new Point(196, 11);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.Size = new Size(344, 21);
            this.cbDepartments.TabIndex = 1;
            this.cbDepartments.SelectedIndexChanged += new EventHandler(this.cbDepartments_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(133, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select rules of department:";
            // 
            // ucDepartmentRulesMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panCheckBoxes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Name = "ucDepartmentRulesMain";
            this.Size = new Size(1136, 635);
            this.panCheckBoxes.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
