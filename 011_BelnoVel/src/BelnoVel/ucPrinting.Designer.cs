namespace BelnoVel
{
    partial class ucPrinting
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrinting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panDateTo = new System.Windows.Forms.Panel();
            this.deEnd = new DevExpress.XtraEditors.DateEdit();
            this.lblTo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.deStart = new DevExpress.XtraEditors.DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbOrderCode = new System.Windows.Forms.RadioButton();
            this.rbOrderNameSurname = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbEmployeesMultiple = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cbDepartmentMultiple = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cbUserReportSetup = new System.Windows.Forms.ComboBox();
            this.lblPrintLayout = new System.Windows.Forms.Label();
            this.rbEmployee = new System.Windows.Forms.RadioButton();
            this.rbDepartment = new System.Windows.Forms.RadioButton();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ppcPreview = new System.Windows.Forms.PrintPreviewControl();
            this.gbShowAdvanced = new System.Windows.Forms.GroupBox();
            this.cbExportValues = new System.Windows.Forms.CheckBox();
            this.cbShowGrandTotals = new System.Windows.Forms.CheckBox();
            this.cbShowDailyTotals = new System.Windows.Forms.CheckBox();
            this.cbShowOvertimeColumns = new System.Windows.Forms.CheckBox();
            this.cbShowShfitColumns = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cbxDepartment = new System.Windows.Forms.CheckBox();
            this.cbxDescription = new System.Windows.Forms.CheckBox();
            this.cbxName = new System.Windows.Forms.CheckBox();
            this.cbxUserId = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnPageNext = new System.Windows.Forms.Button();
            this.btnPagePrevious = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rbDisplayNothing = new System.Windows.Forms.RadioButton();
            this.rbDisplayZeroDot = new System.Windows.Forms.RadioButton();
            this.rbDisplayZero = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rbPortrait = new System.Windows.Forms.RadioButton();
            this.rbLandscape = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbOrderSecondName = new System.Windows.Forms.RadioButton();
            this.rbOrderSecondCode = new System.Windows.Forms.RadioButton();
            this.rbOrderSecondDepartment = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbOrderFirstName = new System.Windows.Forms.RadioButton();
            this.rbOrderFirstCode = new System.Windows.Forms.RadioButton();
            this.rbOrderFirstDepartment = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbValidEntries = new System.Windows.Forms.CheckBox();
            this.rbWorkingDays = new System.Windows.Forms.RadioButton();
            this.rbCalendarDays = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnJump = new System.Windows.Forms.Button();
            this.txtJumpPage = new System.Windows.Forms.TextBox();
            this.btnWarnings = new System.Windows.Forms.Button();
            this.tmrFlash = new System.Windows.Forms.Timer();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tmrPopup = new System.Windows.Forms.Timer();
            this.flpColumns = new System.Windows.Forms.FlowLayoutPanel();
            this.cbShowTotalLeave = new System.Windows.Forms.CheckBox();
            this.flpUnpaidLeave = new System.Windows.Forms.FlowLayoutPanel();
            this.flpPaidLeave = new System.Windows.Forms.FlowLayoutPanel();
            this.tcFilterArea = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1.SuspendLayout();
            this.panDateTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmployeesMultiple.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartmentMultiple.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            this.gbShowAdvanced.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilterArea)).BeginInit();
            this.tcFilterArea.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panDateTo);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(971, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date/Time Settings:";
            // 
            // panDateTo
            // 
            this.panDateTo.BackColor = System.Drawing.Color.AliceBlue;
            this.panDateTo.Controls.Add(this.deEnd);
            this.panDateTo.Controls.Add(this.lblTo);
            this.panDateTo.Location = new System.Drawing.Point(359, 16);
            this.panDateTo.Name = "panDateTo";
            this.panDateTo.Size = new System.Drawing.Size(327, 26);
            this.panDateTo.TabIndex = 23;
            // 
            // deEnd
            // 
            this.deEnd.EditValue = new System.DateTime(2012, 3, 7, 0, 0, 0, 0);
            this.deEnd.Location = new System.Drawing.Point(38, 3);
            this.deEnd.Name = "deEnd";
            this.deEnd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.deEnd.Properties.Appearance.Options.UseFont = true;
            this.deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEnd.Properties.Mask.EditMask = "D";
            this.deEnd.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.deEnd.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.deEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEnd.Size = new System.Drawing.Size(278, 22);
            this.deEnd.TabIndex = 23;
            this.deEnd.EditValueChanged += new System.EventHandler(this.deEnd_EditValueChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(12, 8);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 11;
            this.lblTo.Text = "To";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.MistyRose;
            this.panel3.Controls.Add(this.deStart);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Location = new System.Drawing.Point(6, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(346, 26);
            this.panel3.TabIndex = 22;
            // 
            // deStart
            // 
            this.deStart.EditValue = new System.DateTime(2012, 3, 7, 0, 0, 0, 0);
            this.deStart.Location = new System.Drawing.Point(57, 2);
            this.deStart.Name = "deStart";
            this.deStart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.deStart.Properties.Appearance.Options.UseFont = true;
            this.deStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStart.Properties.Mask.EditMask = "D";
            this.deStart.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.deStart.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.deStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deStart.Size = new System.Drawing.Size(278, 22);
            this.deStart.TabIndex = 22;
            this.deStart.EditValueChanged += new System.EventHandler(this.deStart_EditValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 20);
            this.label3.TabIndex = 21;
            this.label3.Text = "From";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbEmployeesMultiple);
            this.groupBox2.Controls.Add(this.cbDepartmentMultiple);
            this.groupBox2.Controls.Add(this.cbUserReportSetup);
            this.groupBox2.Controls.Add(this.lblPrintLayout);
            this.groupBox2.Controls.Add(this.rbEmployee);
            this.groupBox2.Controls.Add(this.rbDepartment);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 48);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(971, 67);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Print the report for:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOrderCode);
            this.panel1.Controls.Add(this.rbOrderNameSurname);
            this.panel1.Location = new System.Drawing.Point(531, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 24);
            this.panel1.TabIndex = 28;
            // 
            // rbOrderCode
            // 
            this.rbOrderCode.AutoSize = true;
            this.rbOrderCode.Checked = true;
            this.rbOrderCode.Location = new System.Drawing.Point(3, 4);
            this.rbOrderCode.Name = "rbOrderCode";
            this.rbOrderCode.Size = new System.Drawing.Size(70, 17);
            this.rbOrderCode.TabIndex = 26;
            this.rbOrderCode.TabStop = true;
            this.rbOrderCode.Text = "VIP Code";
            this.rbOrderCode.UseVisualStyleBackColor = true;
            this.rbOrderCode.CheckedChanged += new System.EventHandler(this.rbOrderCode_CheckedChanged);
            // 
            // rbOrderNameSurname
            // 
            this.rbOrderNameSurname.AutoSize = true;
            this.rbOrderNameSurname.Location = new System.Drawing.Point(90, 4);
            this.rbOrderNameSurname.Name = "rbOrderNameSurname";
            this.rbOrderNameSurname.Size = new System.Drawing.Size(107, 17);
            this.rbOrderNameSurname.TabIndex = 27;
            this.rbOrderNameSurname.Text = "Name && Surname";
            this.rbOrderNameSurname.UseVisualStyleBackColor = true;
            this.rbOrderNameSurname.CheckedChanged += new System.EventHandler(this.rbOrderNameSurname_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(430, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Employee Ordering:";
            this.label1.Visible = false;
            // 
            // cbEmployeesMultiple
            // 
            this.cbEmployeesMultiple.Location = new System.Drawing.Point(95, 41);
            this.cbEmployeesMultiple.Name = "cbEmployeesMultiple";
            this.cbEmployeesMultiple.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbEmployeesMultiple.Size = new System.Drawing.Size(332, 20);
            this.cbEmployeesMultiple.TabIndex = 24;
            this.cbEmployeesMultiple.EditValueChanged += new System.EventHandler(this.cbEmployeesMultiple_EditValueChanged);
            // 
            // cbDepartmentMultiple
            // 
            this.cbDepartmentMultiple.Location = new System.Drawing.Point(95, 17);
            this.cbDepartmentMultiple.Name = "cbDepartmentMultiple";
            this.cbDepartmentMultiple.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDepartmentMultiple.Size = new System.Drawing.Size(332, 20);
            this.cbDepartmentMultiple.TabIndex = 23;
            this.cbDepartmentMultiple.EditValueChanged += new System.EventHandler(this.cbDepartmentMultiple_EditValueChanged);
            // 
            // cbUserReportSetup
            // 
            this.cbUserReportSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUserReportSetup.FormattingEnabled = true;
            this.cbUserReportSetup.Location = new System.Drawing.Point(531, 17);
            this.cbUserReportSetup.Name = "cbUserReportSetup";
            this.cbUserReportSetup.Size = new System.Drawing.Size(296, 21);
            this.cbUserReportSetup.TabIndex = 22;
            this.cbUserReportSetup.Visible = false;
            this.cbUserReportSetup.SelectedIndexChanged += new System.EventHandler(this.cbUserReportSetup_SelectedIndexChanged);
            // 
            // lblPrintLayout
            // 
            this.lblPrintLayout.AutoSize = true;
            this.lblPrintLayout.Location = new System.Drawing.Point(434, 21);
            this.lblPrintLayout.Name = "lblPrintLayout";
            this.lblPrintLayout.Size = new System.Drawing.Size(95, 13);
            this.lblPrintLayout.TabIndex = 21;
            this.lblPrintLayout.Text = "Select Print layout:";
            this.lblPrintLayout.Visible = false;
            // 
            // rbEmployee
            // 
            this.rbEmployee.AutoSize = true;
            this.rbEmployee.Location = new System.Drawing.Point(6, 42);
            this.rbEmployee.Name = "rbEmployee";
            this.rbEmployee.Size = new System.Drawing.Size(74, 17);
            this.rbEmployee.TabIndex = 2;
            this.rbEmployee.Text = "Employee:";
            this.rbEmployee.UseVisualStyleBackColor = true;
            this.rbEmployee.CheckedChanged += new System.EventHandler(this.rbEmployee_CheckedChanged);
            // 
            // rbDepartment
            // 
            this.rbDepartment.AutoSize = true;
            this.rbDepartment.Location = new System.Drawing.Point(6, 19);
            this.rbDepartment.Name = "rbDepartment";
            this.rbDepartment.Size = new System.Drawing.Size(83, 17);
            this.rbDepartment.TabIndex = 1;
            this.rbDepartment.Text = "Department:";
            this.rbDepartment.UseVisualStyleBackColor = true;
            this.rbDepartment.CheckedChanged += new System.EventHandler(this.rbDepartment_CheckedChanged);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new System.Drawing.Point(34, 19);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(72, 18);
            this.lblCurrentPage.TabIndex = 1;
            this.lblCurrentPage.Text = "- of -";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ppcPreview);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 190);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(973, 445);
            this.panel2.TabIndex = 4;
            // 
            // ppcPreview
            // 
            this.ppcPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppcPreview.Location = new System.Drawing.Point(0, 0);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new System.Drawing.Size(973, 445);
            this.ppcPreview.TabIndex = 0;
            // 
            // gbShowAdvanced
            // 
            this.gbShowAdvanced.Controls.Add(this.cbExportValues);
            this.gbShowAdvanced.Controls.Add(this.cbShowGrandTotals);
            this.gbShowAdvanced.Controls.Add(this.cbShowDailyTotals);
            this.gbShowAdvanced.Controls.Add(this.cbShowOvertimeColumns);
            this.gbShowAdvanced.Controls.Add(this.cbShowShfitColumns);
            this.gbShowAdvanced.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbShowAdvanced.Location = new System.Drawing.Point(582, 0);
            this.gbShowAdvanced.Name = "gbShowAdvanced";
            this.gbShowAdvanced.Size = new System.Drawing.Size(170, 119);
            this.gbShowAdvanced.TabIndex = 8;
            this.gbShowAdvanced.TabStop = false;
            this.gbShowAdvanced.Text = "Show/Hide Advanced:";
            // 
            // cbExportValues
            // 
            this.cbExportValues.AutoSize = true;
            this.cbExportValues.Location = new System.Drawing.Point(6, 93);
            this.cbExportValues.Name = "cbExportValues";
            this.cbExportValues.Size = new System.Drawing.Size(152, 17);
            this.cbExportValues.TabIndex = 3;
            this.cbExportValues.Text = "Show Export Batch Values";
            this.cbExportValues.UseVisualStyleBackColor = true;
            this.cbExportValues.CheckedChanged += new System.EventHandler(this.cbExportValues_CheckedChanged);
            // 
            // cbShowGrandTotals
            // 
            this.cbShowGrandTotals.AutoSize = true;
            this.cbShowGrandTotals.Location = new System.Drawing.Point(6, 74);
            this.cbShowGrandTotals.Name = "cbShowGrandTotals";
            this.cbShowGrandTotals.Size = new System.Drawing.Size(117, 17);
            this.cbShowGrandTotals.TabIndex = 2;
            this.cbShowGrandTotals.Text = "Show Grand Totals";
            this.cbShowGrandTotals.UseVisualStyleBackColor = true;
            // 
            // cbShowDailyTotals
            // 
            this.cbShowDailyTotals.AutoSize = true;
            this.cbShowDailyTotals.Location = new System.Drawing.Point(6, 55);
            this.cbShowDailyTotals.Name = "cbShowDailyTotals";
            this.cbShowDailyTotals.Size = new System.Drawing.Size(111, 17);
            this.cbShowDailyTotals.TabIndex = 2;
            this.cbShowDailyTotals.Text = "Show Daily Totals";
            this.cbShowDailyTotals.UseVisualStyleBackColor = true;
            // 
            // cbShowOvertimeColumns
            // 
            this.cbShowOvertimeColumns.AutoSize = true;
            this.cbShowOvertimeColumns.Location = new System.Drawing.Point(6, 36);
            this.cbShowOvertimeColumns.Name = "cbShowOvertimeColumns";
            this.cbShowOvertimeColumns.Size = new System.Drawing.Size(141, 17);
            this.cbShowOvertimeColumns.TabIndex = 1;
            this.cbShowOvertimeColumns.Text = "Show Overtime Columns";
            this.cbShowOvertimeColumns.UseVisualStyleBackColor = true;
            // 
            // cbShowShfitColumns
            // 
            this.cbShowShfitColumns.AutoSize = true;
            this.cbShowShfitColumns.Location = new System.Drawing.Point(6, 17);
            this.cbShowShfitColumns.Name = "cbShowShfitColumns";
            this.cbShowShfitColumns.Size = new System.Drawing.Size(120, 17);
            this.cbShowShfitColumns.TabIndex = 1;
            this.cbShowShfitColumns.Text = "Show Shift Columns";
            this.cbShowShfitColumns.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cbxDepartment);
            this.groupBox9.Controls.Add(this.cbxDescription);
            this.groupBox9.Controls.Add(this.cbxName);
            this.groupBox9.Controls.Add(this.cbxUserId);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox9.Location = new System.Drawing.Point(362, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(119, 119);
            this.groupBox9.TabIndex = 9;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Display Columns";
            // 
            // cbxDepartment
            // 
            this.cbxDepartment.AutoSize = true;
            this.cbxDepartment.Location = new System.Drawing.Point(7, 74);
            this.cbxDepartment.Name = "cbxDepartment";
            this.cbxDepartment.Size = new System.Drawing.Size(81, 17);
            this.cbxDepartment.TabIndex = 5;
            this.cbxDepartment.Text = "Department";
            this.cbxDepartment.UseVisualStyleBackColor = true;
            // 
            // cbxDescription
            // 
            this.cbxDescription.AutoSize = true;
            this.cbxDescription.Location = new System.Drawing.Point(7, 55);
            this.cbxDescription.Name = "cbxDescription";
            this.cbxDescription.Size = new System.Drawing.Size(79, 17);
            this.cbxDescription.TabIndex = 6;
            this.cbxDescription.Text = "Description";
            this.cbxDescription.UseVisualStyleBackColor = true;
            // 
            // cbxName
            // 
            this.cbxName.AutoSize = true;
            this.cbxName.Location = new System.Drawing.Point(7, 36);
            this.cbxName.Name = "cbxName";
            this.cbxName.Size = new System.Drawing.Size(54, 17);
            this.cbxName.TabIndex = 3;
            this.cbxName.Text = "Name";
            this.cbxName.UseVisualStyleBackColor = true;
            // 
            // cbxUserId
            // 
            this.cbxUserId.AutoSize = true;
            this.cbxUserId.Location = new System.Drawing.Point(7, 17);
            this.cbxUserId.Name = "cbxUserId";
            this.cbxUserId.Size = new System.Drawing.Size(62, 17);
            this.cbxUserId.TabIndex = 4;
            this.cbxUserId.Text = "User ID";
            this.cbxUserId.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Lavender;
            this.groupBox3.Controls.Add(this.lblZoom);
            this.groupBox3.Controls.Add(this.btnZoomIn);
            this.groupBox3.Controls.Add(this.btnZoomOut);
            this.groupBox3.Location = new System.Drawing.Point(4, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(98, 47);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zoom";
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new System.Drawing.Point(31, 23);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(36, 18);
            this.lblZoom.TabIndex = 6;
            this.lblZoom.Text = "100%";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackColor = System.Drawing.Color.White;
            this.btnZoomIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.BackgroundImage")));
            this.btnZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZoomIn.FlatAppearance.BorderSize = 0;
            this.btnZoomIn.Location = new System.Drawing.Point(66, 13);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(30, 30);
            this.btnZoomIn.TabIndex = 2;
            this.btnZoomIn.UseVisualStyleBackColor = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click_1);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackColor = System.Drawing.Color.White;
            this.btnZoomOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.BackgroundImage")));
            this.btnZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZoomOut.FlatAppearance.BorderSize = 0;
            this.btnZoomOut.Location = new System.Drawing.Point(2, 14);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(30, 30);
            this.btnZoomOut.TabIndex = 0;
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click_1);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Lavender;
            this.groupBox4.Controls.Add(this.btnPageNext);
            this.groupBox4.Controls.Add(this.btnPagePrevious);
            this.groupBox4.Controls.Add(this.lblCurrentPage);
            this.groupBox4.Location = new System.Drawing.Point(104, 1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(141, 47);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pages";
            // 
            // btnPageNext
            // 
            this.btnPageNext.BackColor = System.Drawing.Color.White;
            this.btnPageNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPageNext.BackgroundImage")));
            this.btnPageNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPageNext.FlatAppearance.BorderSize = 0;
            this.btnPageNext.Location = new System.Drawing.Point(107, 13);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size(30, 30);
            this.btnPageNext.TabIndex = 4;
            this.btnPageNext.UseVisualStyleBackColor = false;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click_1);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.BackColor = System.Drawing.Color.White;
            this.btnPagePrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPagePrevious.BackgroundImage")));
            this.btnPagePrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPagePrevious.FlatAppearance.BorderSize = 0;
            this.btnPagePrevious.Location = new System.Drawing.Point(4, 13);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size(30, 30);
            this.btnPagePrevious.TabIndex = 3;
            this.btnPagePrevious.UseVisualStyleBackColor = false;
            this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click_1);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.rbDisplayNothing);
            this.groupBox13.Controls.Add(this.rbDisplayZeroDot);
            this.groupBox13.Controls.Add(this.rbDisplayZero);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox13.Location = new System.Drawing.Point(752, 0);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(100, 119);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Empty Values";
            // 
            // rbDisplayNothing
            // 
            this.rbDisplayNothing.AutoSize = true;
            this.rbDisplayNothing.Location = new System.Drawing.Point(11, 65);
            this.rbDisplayNothing.Name = "rbDisplayNothing";
            this.rbDisplayNothing.Size = new System.Drawing.Size(69, 17);
            this.rbDisplayNothing.TabIndex = 2;
            this.rbDisplayNothing.Text = " (nothing)";
            this.rbDisplayNothing.UseVisualStyleBackColor = true;
            // 
            // rbDisplayZeroDot
            // 
            this.rbDisplayZeroDot.AutoSize = true;
            this.rbDisplayZeroDot.Location = new System.Drawing.Point(11, 42);
            this.rbDisplayZeroDot.Name = "rbDisplayZeroDot";
            this.rbDisplayZeroDot.Size = new System.Drawing.Size(52, 17);
            this.rbDisplayZeroDot.TabIndex = 1;
            this.rbDisplayZeroDot.Text = "00:00";
            this.rbDisplayZeroDot.UseVisualStyleBackColor = true;
            // 
            // rbDisplayZero
            // 
            this.rbDisplayZero.AutoSize = true;
            this.rbDisplayZero.Checked = true;
            this.rbDisplayZero.Location = new System.Drawing.Point(11, 19);
            this.rbDisplayZero.Name = "rbDisplayZero";
            this.rbDisplayZero.Size = new System.Drawing.Size(31, 17);
            this.rbDisplayZero.TabIndex = 0;
            this.rbDisplayZero.TabStop = true;
            this.rbDisplayZero.Text = "0";
            this.rbDisplayZero.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rbPortrait);
            this.groupBox12.Controls.Add(this.rbLandscape);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox12.Location = new System.Drawing.Point(481, 0);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(101, 119);
            this.groupBox12.TabIndex = 3;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Page Type";
            // 
            // rbPortrait
            // 
            this.rbPortrait.AutoSize = true;
            this.rbPortrait.Location = new System.Drawing.Point(11, 42);
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.Size = new System.Drawing.Size(58, 17);
            this.rbPortrait.TabIndex = 1;
            this.rbPortrait.Text = "Portrait";
            this.rbPortrait.UseVisualStyleBackColor = true;
            // 
            // rbLandscape
            // 
            this.rbLandscape.AutoSize = true;
            this.rbLandscape.Checked = true;
            this.rbLandscape.Location = new System.Drawing.Point(11, 19);
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.Size = new System.Drawing.Size(78, 17);
            this.rbLandscape.TabIndex = 0;
            this.rbLandscape.TabStop = true;
            this.rbLandscape.Text = "Landscape";
            this.rbLandscape.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rbOrderSecondName);
            this.groupBox7.Controls.Add(this.rbOrderSecondCode);
            this.groupBox7.Controls.Add(this.rbOrderSecondDepartment);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox7.Location = new System.Drawing.Point(237, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(125, 119);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Then Order By:";
            // 
            // rbOrderSecondName
            // 
            this.rbOrderSecondName.AutoSize = true;
            this.rbOrderSecondName.Location = new System.Drawing.Point(6, 65);
            this.rbOrderSecondName.Name = "rbOrderSecondName";
            this.rbOrderSecondName.Size = new System.Drawing.Size(102, 17);
            this.rbOrderSecondName.TabIndex = 5;
            this.rbOrderSecondName.Text = "Employee Name";
            this.rbOrderSecondName.UseVisualStyleBackColor = true;
            // 
            // rbOrderSecondCode
            // 
            this.rbOrderSecondCode.AutoSize = true;
            this.rbOrderSecondCode.Checked = true;
            this.rbOrderSecondCode.Location = new System.Drawing.Point(6, 42);
            this.rbOrderSecondCode.Name = "rbOrderSecondCode";
            this.rbOrderSecondCode.Size = new System.Drawing.Size(99, 17);
            this.rbOrderSecondCode.TabIndex = 4;
            this.rbOrderSecondCode.TabStop = true;
            this.rbOrderSecondCode.Text = "Employee Code";
            this.rbOrderSecondCode.UseVisualStyleBackColor = true;
            // 
            // rbOrderSecondDepartment
            // 
            this.rbOrderSecondDepartment.AutoSize = true;
            this.rbOrderSecondDepartment.Location = new System.Drawing.Point(6, 19);
            this.rbOrderSecondDepartment.Name = "rbOrderSecondDepartment";
            this.rbOrderSecondDepartment.Size = new System.Drawing.Size(80, 17);
            this.rbOrderSecondDepartment.TabIndex = 3;
            this.rbOrderSecondDepartment.Text = "Department";
            this.rbOrderSecondDepartment.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbOrderFirstName);
            this.groupBox6.Controls.Add(this.rbOrderFirstCode);
            this.groupBox6.Controls.Add(this.rbOrderFirstDepartment);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox6.Location = new System.Drawing.Point(106, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(131, 119);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Primarily Order By:";
            // 
            // rbOrderFirstName
            // 
            this.rbOrderFirstName.AutoSize = true;
            this.rbOrderFirstName.Location = new System.Drawing.Point(10, 65);
            this.rbOrderFirstName.Name = "rbOrderFirstName";
            this.rbOrderFirstName.Size = new System.Drawing.Size(102, 17);
            this.rbOrderFirstName.TabIndex = 2;
            this.rbOrderFirstName.Text = "Employee Name";
            this.rbOrderFirstName.UseVisualStyleBackColor = true;
            // 
            // rbOrderFirstCode
            // 
            this.rbOrderFirstCode.AutoSize = true;
            this.rbOrderFirstCode.Location = new System.Drawing.Point(10, 42);
            this.rbOrderFirstCode.Name = "rbOrderFirstCode";
            this.rbOrderFirstCode.Size = new System.Drawing.Size(99, 17);
            this.rbOrderFirstCode.TabIndex = 1;
            this.rbOrderFirstCode.Text = "Employee Code";
            this.rbOrderFirstCode.UseVisualStyleBackColor = true;
            // 
            // rbOrderFirstDepartment
            // 
            this.rbOrderFirstDepartment.AutoSize = true;
            this.rbOrderFirstDepartment.Checked = true;
            this.rbOrderFirstDepartment.Location = new System.Drawing.Point(10, 19);
            this.rbOrderFirstDepartment.Name = "rbOrderFirstDepartment";
            this.rbOrderFirstDepartment.Size = new System.Drawing.Size(80, 17);
            this.rbOrderFirstDepartment.TabIndex = 0;
            this.rbOrderFirstDepartment.TabStop = true;
            this.rbOrderFirstDepartment.Text = "Department";
            this.rbOrderFirstDepartment.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cbValidEntries);
            this.groupBox5.Controls.Add(this.rbWorkingDays);
            this.groupBox5.Controls.Add(this.rbCalendarDays);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(106, 119);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Show Only:";
            // 
            // cbValidEntries
            // 
            this.cbValidEntries.AutoSize = true;
            this.cbValidEntries.Checked = true;
            this.cbValidEntries.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbValidEntries.Location = new System.Drawing.Point(6, 65);
            this.cbValidEntries.Name = "cbValidEntries";
            this.cbValidEntries.Size = new System.Drawing.Size(84, 17);
            this.cbValidEntries.TabIndex = 3;
            this.cbValidEntries.Text = "Valid Entries";
            this.cbValidEntries.UseVisualStyleBackColor = true;
            // 
            // rbWorkingDays
            // 
            this.rbWorkingDays.AutoSize = true;
            this.rbWorkingDays.Location = new System.Drawing.Point(6, 42);
            this.rbWorkingDays.Name = "rbWorkingDays";
            this.rbWorkingDays.Size = new System.Drawing.Size(92, 17);
            this.rbWorkingDays.TabIndex = 1;
            this.rbWorkingDays.TabStop = true;
            this.rbWorkingDays.Text = "Working Days";
            this.rbWorkingDays.UseVisualStyleBackColor = true;
            // 
            // rbCalendarDays
            // 
            this.rbCalendarDays.AutoSize = true;
            this.rbCalendarDays.Checked = true;
            this.rbCalendarDays.Location = new System.Drawing.Point(6, 19);
            this.rbCalendarDays.Name = "rbCalendarDays";
            this.rbCalendarDays.Size = new System.Drawing.Size(94, 17);
            this.rbCalendarDays.TabIndex = 0;
            this.rbCalendarDays.TabStop = true;
            this.rbCalendarDays.Text = "Calendar Days";
            this.rbCalendarDays.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnPreview);
            this.panel5.Controls.Add(this.btnPrint);
            this.panel5.Controls.Add(this.btnExport);
            this.panel5.Controls.Add(this.groupBox8);
            this.panel5.Controls.Add(this.btnWarnings);
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Controls.Add(this.groupBox4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 140);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(973, 50);
            this.panel5.TabIndex = 10;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPreview.BackColor = System.Drawing.Color.White;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new System.Drawing.Point(663, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(150, 45);
            this.btnPreview.TabIndex = 22;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(819, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(150, 45);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click_1);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(507, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(150, 45);
            this.btnExport.TabIndex = 21;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Lavender;
            this.groupBox8.Controls.Add(this.btnJump);
            this.groupBox8.Controls.Add(this.txtJumpPage);
            this.groupBox8.Location = new System.Drawing.Point(247, 1);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(91, 47);
            this.groupBox8.TabIndex = 17;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Jump to Page:";
            // 
            // btnJump
            // 
            this.btnJump.BackColor = System.Drawing.Color.White;
            this.btnJump.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnJump.BackgroundImage")));
            this.btnJump.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJump.FlatAppearance.BorderSize = 0;
            this.btnJump.Location = new System.Drawing.Point(55, 14);
            this.btnJump.Name = "btnJump";
            this.btnJump.Size = new System.Drawing.Size(30, 30);
            this.btnJump.TabIndex = 1;
            this.btnJump.Text = "Go";
            this.btnJump.UseVisualStyleBackColor = false;
            this.btnJump.Click += new System.EventHandler(this.btnJump_Click);
            // 
            // txtJumpPage
            // 
            this.txtJumpPage.Location = new System.Drawing.Point(7, 19);
            this.txtJumpPage.Name = "txtJumpPage";
            this.txtJumpPage.Size = new System.Drawing.Size(43, 20);
            this.txtJumpPage.TabIndex = 0;
            this.txtJumpPage.Text = "1";
            this.txtJumpPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnWarnings
            // 
            this.btnWarnings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnWarnings.BackColor = System.Drawing.Color.DarkRed;
            this.btnWarnings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWarnings.ForeColor = System.Drawing.Color.White;
            this.btnWarnings.Image = ((System.Drawing.Image)(resources.GetObject("btnWarnings.Image")));
            this.btnWarnings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWarnings.Location = new System.Drawing.Point(340, 3);
            this.btnWarnings.Name = "btnWarnings";
            this.btnWarnings.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnWarnings.Size = new System.Drawing.Size(166, 45);
            this.btnWarnings.TabIndex = 16;
            this.btnWarnings.Text = "WARNINGS!!!";
            this.btnWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWarnings.UseVisualStyleBackColor = false;
            this.btnWarnings.Visible = false;
            this.btnWarnings.Click += new System.EventHandler(this.btnWarnings_Click);
            // 
            // tmrFlash
            // 
            this.tmrFlash.Enabled = true;
            this.tmrFlash.Interval = 500;
            this.tmrFlash.Tick += new System.EventHandler(this.tmrFlash_Tick);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.DarkRed;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(507, -2);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.lblMessage.Size = new System.Drawing.Size(316, 26);
            this.lblMessage.TabIndex = 25;
            this.lblMessage.Text = "<- Change the ordering of the results under settings!";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMessage.Visible = false;
            // 
            // tmrPopup
            // 
            this.tmrPopup.Interval = 7000;
            this.tmrPopup.Tick += new System.EventHandler(this.tmrPopup_Tick);
            // 
            // flpColumns
            // 
            this.flpColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpColumns.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpColumns.Location = new System.Drawing.Point(108, 15);
            this.flpColumns.Name = "flpColumns";
            this.flpColumns.Size = new System.Drawing.Size(560, 120);
            this.flpColumns.TabIndex = 3;
            // 
            // cbShowTotalLeave
            // 
            this.cbShowTotalLeave.AutoSize = true;
            this.cbShowTotalLeave.Location = new System.Drawing.Point(4, 19);
            this.cbShowTotalLeave.Name = "cbShowTotalLeave";
            this.cbShowTotalLeave.Size = new System.Drawing.Size(83, 17);
            this.cbShowTotalLeave.TabIndex = 0;
            this.cbShowTotalLeave.Text = "Total Leave";
            this.cbShowTotalLeave.UseVisualStyleBackColor = true;
            // 
            // flpUnpaidLeave
            // 
            this.flpUnpaidLeave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpUnpaidLeave.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpUnpaidLeave.Location = new System.Drawing.Point(3, 16);
            this.flpUnpaidLeave.Name = "flpUnpaidLeave";
            this.flpUnpaidLeave.Size = new System.Drawing.Size(274, 128);
            this.flpUnpaidLeave.TabIndex = 0;
            // 
            // flpPaidLeave
            // 
            this.flpPaidLeave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPaidLeave.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpPaidLeave.Location = new System.Drawing.Point(3, 16);
            this.flpPaidLeave.Name = "flpPaidLeave";
            this.flpPaidLeave.Size = new System.Drawing.Size(530, 128);
            this.flpPaidLeave.TabIndex = 1;
            // 
            // tcFilterArea
            // 
            this.tcFilterArea.Appearance.BackColor = System.Drawing.Color.White;
            this.tcFilterArea.Appearance.Options.UseBackColor = true;
            this.tcFilterArea.AppearancePage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcFilterArea.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
            this.tcFilterArea.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcFilterArea.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.tcFilterArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcFilterArea.Location = new System.Drawing.Point(0, 0);
            this.tcFilterArea.Name = "tcFilterArea";
            this.tcFilterArea.PaintStyleName = "PropertyView";
            this.tcFilterArea.SelectedTabPage = this.xtraTabPage1;
            this.tcFilterArea.Size = new System.Drawing.Size(973, 140);
            this.tcFilterArea.TabIndex = 26;
            this.tcFilterArea.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtraTabPage1.Appearance.PageClient.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Appearance.PageClient.Options.UseBorderColor = true;
            this.xtraTabPage1.Controls.Add(this.groupBox2);
            this.xtraTabPage1.Controls.Add(this.groupBox1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(971, 119);
            this.xtraTabPage1.Text = "Report Selections";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtraTabPage2.Appearance.PageClient.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Appearance.PageClient.Options.UseBorderColor = true;
            this.xtraTabPage2.Controls.Add(this.groupBox13);
            this.xtraTabPage2.Controls.Add(this.gbShowAdvanced);
            this.xtraTabPage2.Controls.Add(this.groupBox12);
            this.xtraTabPage2.Controls.Add(this.groupBox9);
            this.xtraTabPage2.Controls.Add(this.groupBox7);
            this.xtraTabPage2.Controls.Add(this.groupBox6);
            this.xtraTabPage2.Controls.Add(this.groupBox5);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(971, 119);
            this.xtraTabPage2.Text = "Settings";
            // 
            // ucPrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.tcFilterArea);
            this.Name = "ucPrinting";
            this.Size = new System.Drawing.Size(973, 635);
            this.groupBox1.ResumeLayout(false);
            this.panDateTo.ResumeLayout(false);
            this.panDateTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmployeesMultiple.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartmentMultiple.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.gbShowAdvanced.ResumeLayout(false);
            this.gbShowAdvanced.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilterArea)).EndInit();
            this.tcFilterArea.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbEmployee;
        private System.Windows.Forms.RadioButton rbDepartment;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PrintPreviewControl ppcPreview;
        private System.Windows.Forms.Button btnPageNext;
        private System.Windows.Forms.Button btnPagePrevious;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox gbShowAdvanced;
        private System.Windows.Forms.CheckBox cbShowOvertimeColumns;
        private System.Windows.Forms.CheckBox cbShowShfitColumns;
        private System.Windows.Forms.CheckBox cbShowGrandTotals;
        private System.Windows.Forms.CheckBox cbShowDailyTotals;
        private System.Windows.Forms.CheckBox cbExportValues;
        private System.Windows.Forms.Panel panDateTo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnWarnings;
        private System.Windows.Forms.Timer tmrFlash;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbWorkingDays;
        private System.Windows.Forms.RadioButton rbCalendarDays;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbOrderSecondName;
        private System.Windows.Forms.RadioButton rbOrderSecondCode;
        private System.Windows.Forms.RadioButton rbOrderSecondDepartment;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbOrderFirstName;
        private System.Windows.Forms.RadioButton rbOrderFirstCode;
        private System.Windows.Forms.RadioButton rbOrderFirstDepartment;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer tmrPopup;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnJump;
        private System.Windows.Forms.TextBox txtJumpPage;
        private System.Windows.Forms.CheckBox cbValidEntries;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.RadioButton rbPortrait;
        private System.Windows.Forms.RadioButton rbLandscape;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton rbDisplayNothing;
        private System.Windows.Forms.RadioButton rbDisplayZeroDot;
        private System.Windows.Forms.RadioButton rbDisplayZero;
        private System.Windows.Forms.ComboBox cbUserReportSetup;
        public System.Windows.Forms.Label lblPrintLayout;
        private DevExpress.XtraEditors.DateEdit deStart;
        private DevExpress.XtraEditors.DateEdit deEnd;
        private System.Windows.Forms.FlowLayoutPanel flpColumns;
        private System.Windows.Forms.CheckBox cbShowTotalLeave;
        private System.Windows.Forms.FlowLayoutPanel flpUnpaidLeave;
        private System.Windows.Forms.FlowLayoutPanel flpPaidLeave;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox cbxDepartment;
        private System.Windows.Forms.CheckBox cbxDescription;
        private System.Windows.Forms.CheckBox cbxName;
        private System.Windows.Forms.CheckBox cbxUserId;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbDepartmentMultiple;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbEmployeesMultiple;
        private DevExpress.XtraTab.XtraTabControl tcFilterArea;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.RadioButton rbOrderNameSurname;
        private System.Windows.Forms.RadioButton rbOrderCode;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
    }
}
