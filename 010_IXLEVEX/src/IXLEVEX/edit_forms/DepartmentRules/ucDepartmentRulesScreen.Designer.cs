namespace IXLEVEX.edit_forms.DepartmentRules
{
  partial class ucDepartmentRulesScreen
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDepartmentRulesScreen));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.cbNoProRata = new System.Windows.Forms.CheckBox();
      this.cbMoveNormalTimeToShiftMultiplier = new System.Windows.Forms.CheckBox();
      this.label5 = new System.Windows.Forms.Label();
      this.txtHoursPerDayForShortTime = new System.Windows.Forms.TextBox();
      this.cbMultiplyOvertimeFirst = new System.Windows.Forms.CheckBox();
      this.cbMoveNormalTimeToOvertime = new System.Windows.Forms.CheckBox();
      this.cbSubtractMissingFromNormal = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.flpNoOvertimeRates = new System.Windows.Forms.FlowLayoutPanel();
      this.cbNoOvertime = new System.Windows.Forms.CheckBox();
      this.txtCompulsoryHours = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cbSetClockTimeToMonthTime = new System.Windows.Forms.CheckBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txtMaximumNormalHours = new System.Windows.Forms.TextBox();
      this.gbTakeFrom = new System.Windows.Forms.GroupBox();
      this.rbLargestFirst = new System.Windows.Forms.RadioButton();
      this.rbSmallestFirst = new System.Windows.Forms.RadioButton();
      this.flpSubtractFrom = new System.Windows.Forms.FlowLayoutPanel();
      this.rbTakeFrom = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.rbIgnoreMissingHours = new System.Windows.Forms.RadioButton();
      this.txtRequiredHours = new System.Windows.Forms.TextBox();
      this.cbRequiredHours = new System.Windows.Forms.ComboBox();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.lvGroups = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btnSelectAll = new System.Windows.Forms.Button();
      this.btnClearAll = new System.Windows.Forms.Button();
      this.lblHeading = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.label4 = new System.Windows.Forms.Label();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.gbTakeFrom.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 26);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(1068, 602);
      this.tabControl1.TabIndex = 0;
      // 
      // tabPage1
      // 
      this.tabPage1.AutoScroll = true;
      this.tabPage1.Controls.Add(this.cbNoProRata);
      this.tabPage1.Controls.Add(this.cbMoveNormalTimeToShiftMultiplier);
      this.tabPage1.Controls.Add(this.label5);
      this.tabPage1.Controls.Add(this.txtHoursPerDayForShortTime);
      this.tabPage1.Controls.Add(this.cbMultiplyOvertimeFirst);
      this.tabPage1.Controls.Add(this.cbMoveNormalTimeToOvertime);
      this.tabPage1.Controls.Add(this.cbSubtractMissingFromNormal);
      this.tabPage1.Controls.Add(this.groupBox1);
      this.tabPage1.Controls.Add(this.cbNoOvertime);
      this.tabPage1.Controls.Add(this.txtCompulsoryHours);
      this.tabPage1.Controls.Add(this.label2);
      this.tabPage1.Controls.Add(this.cbSetClockTimeToMonthTime);
      this.tabPage1.Controls.Add(this.label3);
      this.tabPage1.Controls.Add(this.txtMaximumNormalHours);
      this.tabPage1.Controls.Add(this.gbTakeFrom);
      this.tabPage1.Controls.Add(this.rbTakeFrom);
      this.tabPage1.Controls.Add(this.label1);
      this.tabPage1.Controls.Add(this.rbIgnoreMissingHours);
      this.tabPage1.Controls.Add(this.txtRequiredHours);
      this.tabPage1.Controls.Add(this.cbRequiredHours);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(1060, 576);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Main Rules";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // cbNoProRata
      // 
      this.cbNoProRata.AutoSize = true;
      this.cbNoProRata.Location = new System.Drawing.Point(6, 450);
      this.cbNoProRata.Name = "cbNoProRata";
      this.cbNoProRata.Size = new System.Drawing.Size(418, 17);
      this.cbNoProRata.TabIndex = 39;
      this.cbNoProRata.Text = "Do not calculate hours pro-rata if the employee started late/left early (the company).";
      this.cbNoProRata.UseVisualStyleBackColor = true;
      // 
      // cbMoveNormalTimeToShiftMultiplier
      // 
      this.cbMoveNormalTimeToShiftMultiplier.AutoSize = true;
      this.cbMoveNormalTimeToShiftMultiplier.Location = new System.Drawing.Point(6, 406);
      this.cbMoveNormalTimeToShiftMultiplier.Name = "cbMoveNormalTimeToShiftMultiplier";
      this.cbMoveNormalTimeToShiftMultiplier.Size = new System.Drawing.Size(255, 17);
      this.cbMoveNormalTimeToShiftMultiplier.TabIndex = 38;
      this.cbMoveNormalTimeToShiftMultiplier.Text = "Move extra normal time to shift overtime multiplier";
      this.cbMoveNormalTimeToShiftMultiplier.UseVisualStyleBackColor = true;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(7, 113);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(193, 13);
      this.label5.TabIndex = 37;
      this.label5.Text = "Calculate units based on hours per day:";
      // 
      // txtHoursPerDayForShortTime
      // 
      this.txtHoursPerDayForShortTime.Location = new System.Drawing.Point(213, 110);
      this.txtHoursPerDayForShortTime.Name = "txtHoursPerDayForShortTime";
      this.txtHoursPerDayForShortTime.Size = new System.Drawing.Size(45, 20);
      this.txtHoursPerDayForShortTime.TabIndex = 36;
      // 
      // cbMultiplyOvertimeFirst
      // 
      this.cbMultiplyOvertimeFirst.AutoSize = true;
      this.cbMultiplyOvertimeFirst.Location = new System.Drawing.Point(6, 427);
      this.cbMultiplyOvertimeFirst.Name = "cbMultiplyOvertimeFirst";
      this.cbMultiplyOvertimeFirst.Size = new System.Drawing.Size(293, 17);
      this.cbMultiplyOvertimeFirst.TabIndex = 35;
      this.cbMultiplyOvertimeFirst.Text = "Multiply overtime with salary multiplier before subtrackting";
      this.cbMultiplyOvertimeFirst.UseVisualStyleBackColor = true;
      // 
      // cbMoveNormalTimeToOvertime
      // 
      this.cbMoveNormalTimeToOvertime.AutoSize = true;
      this.cbMoveNormalTimeToOvertime.Location = new System.Drawing.Point(6, 385);
      this.cbMoveNormalTimeToOvertime.Name = "cbMoveNormalTimeToOvertime";
      this.cbMoveNormalTimeToOvertime.Size = new System.Drawing.Size(298, 17);
      this.cbMoveNormalTimeToOvertime.TabIndex = 34;
      this.cbMoveNormalTimeToOvertime.Text = "Move extra normal time to overtime (smallest overtime first)";
      this.cbMoveNormalTimeToOvertime.UseVisualStyleBackColor = true;
      // 
      // cbSubtractMissingFromNormal
      // 
      this.cbSubtractMissingFromNormal.AutoSize = true;
      this.cbSubtractMissingFromNormal.Location = new System.Drawing.Point(6, 364);
      this.cbSubtractMissingFromNormal.Name = "cbSubtractMissingFromNormal";
      this.cbSubtractMissingFromNormal.Size = new System.Drawing.Size(264, 17);
      this.cbSubtractMissingFromNormal.TabIndex = 33;
      this.cbSubtractMissingFromNormal.Text = "Substract remaining missing hours from normal time";
      this.cbSubtractMissingFromNormal.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.flpNoOvertimeRates);
      this.groupBox1.Location = new System.Drawing.Point(83, 267);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(534, 91);
      this.groupBox1.TabIndex = 32;
      this.groupBox1.TabStop = false;
      // 
      // flpNoOvertimeRates
      // 
      this.flpNoOvertimeRates.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpNoOvertimeRates.Enabled = false;
      this.flpNoOvertimeRates.Location = new System.Drawing.Point(3, 16);
      this.flpNoOvertimeRates.Name = "flpNoOvertimeRates";
      this.flpNoOvertimeRates.Size = new System.Drawing.Size(528, 72);
      this.flpNoOvertimeRates.TabIndex = 1;
      // 
      // cbNoOvertime
      // 
      this.cbNoOvertime.AutoSize = true;
      this.cbNoOvertime.Location = new System.Drawing.Point(10, 249);
      this.cbNoOvertime.Name = "cbNoOvertime";
      this.cbNoOvertime.Size = new System.Drawing.Size(321, 17);
      this.cbNoOvertime.TabIndex = 31;
      this.cbNoOvertime.Text = "No Overtime (overtime will be moved to normal time for exports)";
      this.cbNoOvertime.UseVisualStyleBackColor = true;
      this.cbNoOvertime.CheckedChanged += new System.EventHandler(this.cbNoOvertime_CheckedChanged);
      // 
      // txtCompulsoryHours
      // 
      this.txtCompulsoryHours.Enabled = false;
      this.txtCompulsoryHours.Location = new System.Drawing.Point(213, 32);
      this.txtCompulsoryHours.Name = "txtCompulsoryHours";
      this.txtCompulsoryHours.Size = new System.Drawing.Size(100, 20);
      this.txtCompulsoryHours.TabIndex = 30;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(41, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(98, 13);
      this.label2.TabIndex = 29;
      this.label2.Text = "Fixed Salary Hours:";
      // 
      // cbSetClockTimeToMonthTime
      // 
      this.cbSetClockTimeToMonthTime.AutoSize = true;
      this.cbSetClockTimeToMonthTime.Location = new System.Drawing.Point(6, 16);
      this.cbSetClockTimeToMonthTime.Name = "cbSetClockTimeToMonthTime";
      this.cbSetClockTimeToMonthTime.Size = new System.Drawing.Size(225, 17);
      this.cbSetClockTimeToMonthTime.TabIndex = 28;
      this.cbSetClockTimeToMonthTime.Text = "Calculate according to fixed monthly hours";
      this.cbSetClockTimeToMonthTime.UseVisualStyleBackColor = true;
      this.cbSetClockTimeToMonthTime.CheckedChanged += new System.EventHandler(this.cbSetClockTimeToMonthTime_CheckedChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(7, 87);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(180, 13);
      this.label3.TabIndex = 27;
      this.label3.Text = "Maximum Normal Hours (0 to ignore):";
      // 
      // txtMaximumNormalHours
      // 
      this.txtMaximumNormalHours.Location = new System.Drawing.Point(213, 84);
      this.txtMaximumNormalHours.Name = "txtMaximumNormalHours";
      this.txtMaximumNormalHours.Size = new System.Drawing.Size(45, 20);
      this.txtMaximumNormalHours.TabIndex = 26;
      // 
      // gbTakeFrom
      // 
      this.gbTakeFrom.Controls.Add(this.rbLargestFirst);
      this.gbTakeFrom.Controls.Add(this.rbSmallestFirst);
      this.gbTakeFrom.Controls.Add(this.flpSubtractFrom);
      this.gbTakeFrom.Location = new System.Drawing.Point(83, 147);
      this.gbTakeFrom.Name = "gbTakeFrom";
      this.gbTakeFrom.Size = new System.Drawing.Size(534, 91);
      this.gbTakeFrom.TabIndex = 25;
      this.gbTakeFrom.TabStop = false;
      // 
      // rbLargestFirst
      // 
      this.rbLargestFirst.AutoSize = true;
      this.rbLargestFirst.Location = new System.Drawing.Point(7, 31);
      this.rbLargestFirst.Name = "rbLargestFirst";
      this.rbLargestFirst.Size = new System.Drawing.Size(82, 17);
      this.rbLargestFirst.TabIndex = 2;
      this.rbLargestFirst.TabStop = true;
      this.rbLargestFirst.Text = "Largest First";
      this.rbLargestFirst.UseVisualStyleBackColor = true;
      // 
      // rbSmallestFirst
      // 
      this.rbSmallestFirst.AutoSize = true;
      this.rbSmallestFirst.Location = new System.Drawing.Point(6, 11);
      this.rbSmallestFirst.Name = "rbSmallestFirst";
      this.rbSmallestFirst.Size = new System.Drawing.Size(86, 17);
      this.rbSmallestFirst.TabIndex = 2;
      this.rbSmallestFirst.TabStop = true;
      this.rbSmallestFirst.Text = "Smallest First";
      this.rbSmallestFirst.UseVisualStyleBackColor = true;
      // 
      // flpSubtractFrom
      // 
      this.flpSubtractFrom.Location = new System.Drawing.Point(98, 11);
      this.flpSubtractFrom.Name = "flpSubtractFrom";
      this.flpSubtractFrom.Size = new System.Drawing.Size(430, 74);
      this.flpSubtractFrom.TabIndex = 1;
      // 
      // rbTakeFrom
      // 
      this.rbTakeFrom.AutoSize = true;
      this.rbTakeFrom.Location = new System.Drawing.Point(7, 157);
      this.rbTakeFrom.Name = "rbTakeFrom";
      this.rbTakeFrom.Size = new System.Drawing.Size(76, 17);
      this.rbTakeFrom.TabIndex = 23;
      this.rbTakeFrom.TabStop = true;
      this.rbTakeFrom.Text = "Take from:";
      this.rbTakeFrom.UseVisualStyleBackColor = true;
      this.rbTakeFrom.CheckedChanged += new System.EventHandler(this.rbTakeFrom_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 60);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(111, 13);
      this.label1.TabIndex = 20;
      this.label1.Text = "Compulsory hours per ";
      // 
      // rbIgnoreMissingHours
      // 
      this.rbIgnoreMissingHours.AutoSize = true;
      this.rbIgnoreMissingHours.Location = new System.Drawing.Point(7, 132);
      this.rbIgnoreMissingHours.Name = "rbIgnoreMissingHours";
      this.rbIgnoreMissingHours.Size = new System.Drawing.Size(124, 17);
      this.rbIgnoreMissingHours.TabIndex = 24;
      this.rbIgnoreMissingHours.TabStop = true;
      this.rbIgnoreMissingHours.Text = "Ignore Missing Hours";
      this.rbIgnoreMissingHours.UseVisualStyleBackColor = true;
      this.rbIgnoreMissingHours.CheckedChanged += new System.EventHandler(this.rbIgnoreMissingHours_CheckedChanged);
      // 
      // txtRequiredHours
      // 
      this.txtRequiredHours.Location = new System.Drawing.Point(213, 58);
      this.txtRequiredHours.Name = "txtRequiredHours";
      this.txtRequiredHours.Size = new System.Drawing.Size(100, 20);
      this.txtRequiredHours.TabIndex = 22;
      // 
      // cbRequiredHours
      // 
      this.cbRequiredHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbRequiredHours.FormattingEnabled = true;
      this.cbRequiredHours.Items.AddRange(new object[] {
            "Day",
            "Week",
            "Month"});
      this.cbRequiredHours.Location = new System.Drawing.Point(123, 57);
      this.cbRequiredHours.Name = "cbRequiredHours";
      this.cbRequiredHours.Size = new System.Drawing.Size(84, 21);
      this.cbRequiredHours.TabIndex = 21;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.lvGroups);
      this.tabPage3.Controls.Add(this.panel2);
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(1060, 576);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Group Allocations";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // lvGroups
      // 
      this.lvGroups.CheckBoxes = true;
      this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.lvGroups.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvGroups.GridLines = true;
      this.lvGroups.Location = new System.Drawing.Point(0, 44);
      this.lvGroups.Name = "lvGroups";
      this.lvGroups.Size = new System.Drawing.Size(1060, 532);
      this.lvGroups.TabIndex = 8;
      this.lvGroups.UseCompatibleStateImageBehavior = false;
      this.lvGroups.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Group Name";
      this.columnHeader1.Width = 990;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnSelectAll);
      this.panel2.Controls.Add(this.btnClearAll);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1060, 44);
      this.panel2.TabIndex = 9;
      // 
      // btnSelectAll
      // 
      this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnSelectAll.Location = new System.Drawing.Point(403, 11);
      this.btnSelectAll.Name = "btnSelectAll";
      this.btnSelectAll.Size = new System.Drawing.Size(125, 23);
      this.btnSelectAll.TabIndex = 6;
      this.btnSelectAll.Text = "Select All";
      this.btnSelectAll.UseVisualStyleBackColor = true;
      this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
      // 
      // btnClearAll
      // 
      this.btnClearAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnClearAll.Location = new System.Drawing.Point(534, 11);
      this.btnClearAll.Name = "btnClearAll";
      this.btnClearAll.Size = new System.Drawing.Size(125, 23);
      this.btnClearAll.TabIndex = 5;
      this.btnClearAll.Text = "Clear";
      this.btnClearAll.UseVisualStyleBackColor = true;
      this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
      // 
      // lblHeading
      // 
      this.lblHeading.BackColor = System.Drawing.Color.White;
      this.lblHeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeading.Location = new System.Drawing.Point(0, 0);
      this.lblHeading.Name = "lblHeading";
      this.lblHeading.Size = new System.Drawing.Size(1068, 26);
      this.lblHeading.TabIndex = 13;
      this.lblHeading.Text = "Department Rules";
      this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnCancel);
      this.panel1.Controls.Add(this.btnSave);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 628);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1068, 45);
      this.panel1.TabIndex = 14;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(534, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(105, 38);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnSave
      // 
      this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
      this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSave.Location = new System.Drawing.Point(423, 3);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(105, 38);
      this.btnSave.TabIndex = 0;
      this.btnSave.Text = "Save";
      this.btnSave.UseVisualStyleBackColor = false;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Black;
      this.label4.Dock = System.Windows.Forms.DockStyle.Top;
      this.label4.Location = new System.Drawing.Point(0, 26);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(1068, 2);
      this.label4.TabIndex = 15;
      // 
      // ucDepartmentRulesScreen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Controls.Add(this.label4);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.lblHeading);
      this.Controls.Add(this.panel1);
      this.Name = "ucDepartmentRulesScreen";
      this.Size = new System.Drawing.Size(1068, 673);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.gbTakeFrom.ResumeLayout(false);
      this.gbTakeFrom.PerformLayout();
      this.tabPage3.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.TextBox txtCompulsoryHours;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox cbSetClockTimeToMonthTime;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txtMaximumNormalHours;
    private System.Windows.Forms.GroupBox gbTakeFrom;
    private System.Windows.Forms.RadioButton rbLargestFirst;
    private System.Windows.Forms.RadioButton rbSmallestFirst;
    private System.Windows.Forms.FlowLayoutPanel flpSubtractFrom;
    private System.Windows.Forms.RadioButton rbTakeFrom;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.RadioButton rbIgnoreMissingHours;
    private System.Windows.Forms.TextBox txtRequiredHours;
    private System.Windows.Forms.ComboBox cbRequiredHours;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.FlowLayoutPanel flpNoOvertimeRates;
    private System.Windows.Forms.CheckBox cbMultiplyOvertimeFirst;
    private System.Windows.Forms.CheckBox cbMoveNormalTimeToOvertime;
    private System.Windows.Forms.CheckBox cbSubtractMissingFromNormal;
    private System.Windows.Forms.ListView lvGroups;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.Label lblHeading;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox cbNoOvertime;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnSelectAll;
    private System.Windows.Forms.Button btnClearAll;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox txtHoursPerDayForShortTime;
    private System.Windows.Forms.CheckBox cbMoveNormalTimeToShiftMultiplier;
    private System.Windows.Forms.CheckBox cbNoProRata;
  }
}
