namespace TelraNia
{
    partial class ucExportBatches
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbExportBatchDetails = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvExportBatches = new System.Windows.Forms.ListView();
            this.btnNewExportBatch = new System.Windows.Forms.Button();
            this.btnDuplicateExportBatch = new System.Windows.Forms.Button();
            this.btnDeleteBatch = new System.Windows.Forms.Button();
            this.tcExportBatch = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imageGroupBox1 = new ImageGroupBoxApplication.ImageGroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtBatchName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cbExportBatchType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCompanyNo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtMinCompanyLength = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMultiplyNumbersBy = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbExportTypeFixed = new System.Windows.Forms.RadioButton();
            this.rbExportTypeDelimeted = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.txtExprotTypeDelimeted = new System.Windows.Forms.TextBox();
            this.imageGroupBox4 = new ImageGroupBoxApplication.ImageGroupBox();
            this.rbGroupByNone = new System.Windows.Forms.RadioButton();
            this.rbGroupByDepartment = new System.Windows.Forms.RadioButton();
            this.imageGroupBox5 = new ImageGroupBoxApplication.ImageGroupBox();
            this.rbOrderByNone = new System.Windows.Forms.RadioButton();
            this.rbOrderByEmployeeCode = new System.Windows.Forms.RadioButton();
            this.rbOrderByFirstnameLastname = new System.Windows.Forms.RadioButton();
            this.imageGroupBox6 = new ImageGroupBoxApplication.ImageGroupBox();
            this.cbTotalRow = new System.Windows.Forms.CheckBox();
            this.cbDeactivated = new System.Windows.Forms.CheckBox();
            this.label63 = new System.Windows.Forms.Label();
            this.imageGroupBox2 = new ImageGroupBoxApplication.ImageGroupBox();
            this.gbBatchColumn = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbExportBatchColumn = new System.Windows.Forms.ListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnNewBatchColumn = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtColumnName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtColumnHeading = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblColumnHeading = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.txtTransactionCode = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbExportDataType = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbExportDataTypeRounding = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbExportDataTypeRoundingValue = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbEnableBonusTime = new System.Windows.Forms.CheckBox();
            this.panBonusTime = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.txtBonusHours = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtBonusMinutes = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cbFromHour = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbFromMinute = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbToHour = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbToMinute = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbMonday = new System.Windows.Forms.CheckBox();
            this.cbTuesday = new System.Windows.Forms.CheckBox();
            this.cbWednesday = new System.Windows.Forms.CheckBox();
            this.cbThursday = new System.Windows.Forms.CheckBox();
            this.cbFriday = new System.Windows.Forms.CheckBox();
            this.cbSaturday = new System.Windows.Forms.CheckBox();
            this.cbSunday = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cbBonusTimeSpecialDayList = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtExceptionTimeSmallerThan = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtExceptionTimeSmallerThanValue = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtExceptionTimeGreaterThan = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtExceptionTimeGreaterThanFirst = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtExceptionTimeGreaterThanFirstBy = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtExceptionTimeGreaterThanSecondlyBy = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbExcludeFromFinalExport = new System.Windows.Forms.CheckBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cbForceAsNormalColumn = new System.Windows.Forms.CheckBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cbHideOnExportApprove = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tcColumnShifts = new System.Windows.Forms.TabControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSaveBatchColumn = new System.Windows.Forms.Button();
            this.btnCancelBatchColumn = new System.Windows.Forms.Button();
            this.btnDeleteBatchColumn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cblDepartments = new System.Windows.Forms.CheckedListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSaveDepartments = new System.Windows.Forms.Button();
            this.btnCancelDepartments = new System.Windows.Forms.Button();
            this.imageGroupBox3 = new ImageGroupBoxApplication.ImageGroupBox();
            this.cbActivateLastShiftRule = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtLastShiftRuleTotalHours = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.gbLastShiftRule = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.cbLastShift1 = new System.Windows.Forms.CheckBox();
            this.panLastShift1 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.cbHourFrom1 = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cbMinuteFrom1 = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cbHourTo1 = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cbMinuteTo1 = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo1 = new System.Windows.Forms.ComboBox();
            this.cbLastShift2 = new System.Windows.Forms.CheckBox();
            this.panLastShift2 = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.cbHourFrom2 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cbMinuteFrom2 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cbHourTo2 = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cbMinuteTo2 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo2 = new System.Windows.Forms.ComboBox();
            this.cbLastShift3 = new System.Windows.Forms.CheckBox();
            this.panLastShift3 = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.cbHourFrom3 = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.cbMinuteFrom3 = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cbHourTo3 = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cbMinuteTo3 = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo3 = new System.Windows.Forms.ComboBox();
            this.cbLastShift4 = new System.Windows.Forms.CheckBox();
            this.panLastShift4 = new System.Windows.Forms.Panel();
            this.label54 = new System.Windows.Forms.Label();
            this.cbHourFrom4 = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cbMinuteFrom4 = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cbHourTo4 = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cbMinuteTo4 = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cbLastShiftMoveTo4 = new System.Windows.Forms.ComboBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnSaveDefaultRules = new System.Windows.Forms.Button();
            this.btnCancelDefaultRules = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ofdBrowseFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tcExportBatch)).BeginInit();
            this.gbExportBatchDetails.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tcExportBatch.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.imageGroupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.imageGroupBox4.SuspendLayout();
            this.imageGroupBox5.SuspendLayout();
            this.imageGroupBox6.SuspendLayout();
            this.imageGroupBox2.SuspendLayout();
            this.gbBatchColumn.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panBonusTime.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.imageGroupBox3.SuspendLayout();
            this.gbLastShiftRule.SuspendLayout();
            this.panLastShift1.SuspendLayout();
            this.panLastShift2.SuspendLayout();
            this.panLastShift3.SuspendLayout();
            this.panLastShift4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbExportBatchDetails
            // 
            this.gbExportBatchDetails.Controls.Add(this.tcExportBatch);
            this.gbExportBatchDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExportBatchDetails.Name = "gbExportBatchDetails";
            this.gbExportBatchDetails.TabIndex = 0;
            this.gbExportBatchDetails.Text = "Export Batch";
            this.gbExportBatchDetails.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvExportBatches);
            this.groupBox1.Controls.Add(this.btnNewExportBatch);
            this.groupBox1.Controls.Add(this.btnDuplicateExportBatch);
            this.groupBox1.Controls.Add(this.btnDeleteBatch);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 640);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Export Batches";
            // 
            // lvExportBatches
            // 
            this.lvExportBatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvExportBatches.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lvExportBatches.FullRowSelect = true;
            this.lvExportBatches.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvExportBatches.HideSelection = false;
            this.lvExportBatches.Location = new System.Drawing.Point(6, 19);
            this.lvExportBatches.MultiSelect = false;
            this.lvExportBatches.Name = "lvExportBatches";
            this.lvExportBatches.Size = new System.Drawing.Size(248, 570);
            this.lvExportBatches.TabIndex = 2;
            this.lvExportBatches.View = System.Windows.Forms.View.Details;
            this.lvExportBatches.SelectedIndexChanged += new System.EventHandler(this.lvExportBatches_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Batch";
            this.columnHeader1.Width = 225;
            // 
            // btnNewExportBatch
            // 
            this.btnNewExportBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnNewExportBatch.Location = new System.Drawing.Point(6, 600);
            this.btnNewExportBatch.Name = "btnNewExportBatch";
            this.btnNewExportBatch.Size = new System.Drawing.Size(78, 23);
            this.btnNewExportBatch.TabIndex = 3;
            this.btnNewExportBatch.Text = "New";
            this.btnNewExportBatch.UseVisualStyleBackColor = true;
            this.btnNewExportBatch.Click += new System.EventHandler(this.btnNewExportBatch_Click);
            // 
            // btnDuplicateExportBatch
            // 
            this.btnDuplicateExportBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDuplicateExportBatch.Location = new System.Drawing.Point(90, 600);
            this.btnDuplicateExportBatch.Name = "btnDuplicateExportBatch";
            this.btnDuplicateExportBatch.Size = new System.Drawing.Size(78, 23);
            this.btnDuplicateExportBatch.TabIndex = 4;
            this.btnDuplicateExportBatch.Text = "Duplicate";
            this.btnDuplicateExportBatch.UseVisualStyleBackColor = true;
            this.btnDuplicateExportBatch.Click += new System.EventHandler(this.btnDuplicateExportBatch_Click);
            // 
            // btnDeleteBatch
            // 
            this.btnDeleteBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDeleteBatch.Location = new System.Drawing.Point(174, 600);
            this.btnDeleteBatch.Name = "btnDeleteBatch";
            this.btnDeleteBatch.Size = new System.Drawing.Size(78, 23);
            this.btnDeleteBatch.TabIndex = 5;
            this.btnDeleteBatch.Text = "Delete";
            this.btnDeleteBatch.UseVisualStyleBackColor = true;
            this.btnDeleteBatch.Click += new System.EventHandler(this.btnDeleteBatch_Click);
            // 
            // tcExportBatch
            // 
            this.tcExportBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcExportBatch.Name = "tcExportBatch";
            this.tcExportBatch.TabIndex = 6;
            this.tcExportBatch.SelectedTabPage = this.tabPage1;
            this.tcExportBatch.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3,
            this.tabPage4});
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.imageGroupBox1);
            this.tabPage1.Controls.Add(this.imageGroupBox4);
            this.tabPage1.Controls.Add(this.imageGroupBox5);
            this.tabPage1.Controls.Add(this.imageGroupBox6);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 7;
            this.tabPage1.Text = "Batch Details";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.imageGroupBox2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 8;
            this.tabPage2.Text = "Columns";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.cblDepartments);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.TabIndex = 9;
            this.tabPage3.Text = "Departments";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.imageGroupBox3);
            this.tabPage4.Controls.Add(this.panel8);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.TabIndex = 10;
            this.tabPage4.Text = "Last Shift Rules";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 40);
            this.panel1.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(8, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(99, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imageGroupBox1
            // 
            this.imageGroupBox1.Controls.Add(this.label30);
            this.imageGroupBox1.Controls.Add(this.txtBatchName);
            this.imageGroupBox1.Controls.Add(this.label31);
            this.imageGroupBox1.Controls.Add(this.cbExportBatchType);
            this.imageGroupBox1.Controls.Add(this.label1);
            this.imageGroupBox1.Controls.Add(this.txtBatchNo);
            this.imageGroupBox1.Controls.Add(this.label2);
            this.imageGroupBox1.Controls.Add(this.cbCompanyNo);
            this.imageGroupBox1.Controls.Add(this.label5);
            this.imageGroupBox1.Controls.Add(this.label28);
            this.imageGroupBox1.Controls.Add(this.txtMinCompanyLength);
            this.imageGroupBox1.Controls.Add(this.label4);
            this.imageGroupBox1.Controls.Add(this.txtMultiplyNumbersBy);
            this.imageGroupBox1.Controls.Add(this.groupBox3);
            this.imageGroupBox1.Location = new System.Drawing.Point(6, 6);
            this.imageGroupBox1.Name = "imageGroupBox1";
            this.imageGroupBox1.Size = new System.Drawing.Size(400, 300);
            this.imageGroupBox1.TabIndex = 14;
            this.imageGroupBox1.Text = "Batch Details";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 28);
            this.label30.Name = "label30";
            this.label30.TabIndex = 15;
            this.label30.Text = "Batch Name";
            // 
            // txtBatchName
            // 
            this.txtBatchName.Location = new System.Drawing.Point(160, 25);
            this.txtBatchName.Name = "txtBatchName";
            this.txtBatchName.Size = new System.Drawing.Size(220, 20);
            this.txtBatchName.TabIndex = 16;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 55);
            this.label31.Name = "label31";
            this.label31.TabIndex = 17;
            this.label31.Text = "Export Type";
            // 
            // cbExportBatchType
            // 
            this.cbExportBatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportBatchType.FormattingEnabled = true;
            this.cbExportBatchType.Location = new System.Drawing.Point(160, 52);
            this.cbExportBatchType.Name = "cbExportBatchType";
            this.cbExportBatchType.Size = new System.Drawing.Size(220, 21);
            this.cbExportBatchType.TabIndex = 18;
            this.cbExportBatchType.SelectedIndexChanged += new System.EventHandler(this.cbExportBatchType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 82);
            this.label1.Name = "label1";
            this.label1.TabIndex = 19;
            this.label1.Text = "Batch No";
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Location = new System.Drawing.Point(160, 79);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(120, 20);
            this.txtBatchNo.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 109);
            this.label2.Name = "label2";
            this.label2.TabIndex = 21;
            this.label2.Text = "Company No";
            // 
            // cbCompanyNo
            // 
            this.cbCompanyNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompanyNo.FormattingEnabled = true;
            this.cbCompanyNo.Location = new System.Drawing.Point(160, 106);
            this.cbCompanyNo.Name = "cbCompanyNo";
            this.cbCompanyNo.Size = new System.Drawing.Size(120, 21);
            this.cbCompanyNo.TabIndex = 22;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(286, 109);
            this.label5.Name = "label5";
            this.label5.TabIndex = 23;
            this.label5.Text = "(custom field)";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 136);
            this.label28.Name = "label28";
            this.label28.TabIndex = 24;
            this.label28.Text = "Min. Company No Length";
            // 
            // txtMinCompanyLength
            // 
            this.txtMinCompanyLength.Location = new System.Drawing.Point(160, 133);
            this.txtMinCompanyLength.Name = "txtMinCompanyLength";
            this.txtMinCompanyLength.Size = new System.Drawing.Size(60, 20);
            this.txtMinCompanyLength.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 163);
            this.label4.Name = "label4";
            this.label4.TabIndex = 26;
            this.label4.Text = "Multiply Numbers By";
            // 
            // txtMultiplyNumbersBy
            // 
            this.txtMultiplyNumbersBy.Location = new System.Drawing.Point(160, 160);
            this.txtMultiplyNumbersBy.Name = "txtMultiplyNumbersBy";
            this.txtMultiplyNumbersBy.Size = new System.Drawing.Size(60, 20);
            this.txtMultiplyNumbersBy.TabIndex = 27;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbExportTypeFixed);
            this.groupBox3.Controls.Add(this.rbExportTypeDelimeted);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtExprotTypeDelimeted);
            this.groupBox3.Location = new System.Drawing.Point(12, 190);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 95);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.Text = "File Format";
            // 
            // rbExportTypeFixed
            // 
            this.rbExportTypeFixed.AutoSize = true;
            this.rbExportTypeFixed.Checked = true;
            this.rbExportTypeFixed.Location = new System.Drawing.Point(15, 22);
            this.rbExportTypeFixed.Name = "rbExportTypeFixed";
            this.rbExportTypeFixed.TabIndex = 29;
            this.rbExportTypeFixed.Text = "Fixed width";
            this.rbExportTypeFixed.UseVisualStyleBackColor = true;
            this.rbExportTypeFixed.CheckedChanged += new System.EventHandler(this.rbExportTypeFixed_CheckedChanged);
            // 
            // rbExportTypeDelimeted
            // 
            this.rbExportTypeDelimeted.AutoSize = true;
            this.rbExportTypeDelimeted.Location = new System.Drawing.Point(15, 47);
            this.rbExportTypeDelimeted.Name = "rbExportTypeDelimeted";
            this.rbExportTypeDelimeted.TabIndex = 30;
            this.rbExportTypeDelimeted.Text = "Delimited";
            this.rbExportTypeDelimeted.UseVisualStyleBackColor = true;
            this.rbExportTypeDelimeted.CheckedChanged += new System.EventHandler(this.rbExportTypeDelimeted_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(120, 49);
            this.label6.Name = "label6";
            this.label6.TabIndex = 31;
            this.label6.Text = "Delimiter";
            // 
            // txtExprotTypeDelimeted
            // 
            this.txtExprotTypeDelimeted.Location = new System.Drawing.Point(180, 46);
            this.txtExprotTypeDelimeted.Name = "txtExprotTypeDelimeted";
            this.txtExprotTypeDelimeted.Size = new System.Drawing.Size(40, 20);
            this.txtExprotTypeDelimeted.TabIndex = 32;
            // 
            // imageGroupBox4
            // 
            this.imageGroupBox4.Controls.Add(this.rbGroupByNone);
            this.imageGroupBox4.Controls.Add(this.rbGroupByDepartment);
            this.imageGroupBox4.Location = new System.Drawing.Point(420, 6);
            this.imageGroupBox4.Name = "imageGroupBox4";
            this.imageGroupBox4.Size = new System.Drawing.Size(260, 75);
            this.imageGroupBox4.TabIndex = 33;
            this.imageGroupBox4.Text = "Group By";
            // 
            // rbGroupByNone
            // 
            this.rbGroupByNone.AutoSize = true;
            this.rbGroupByNone.Checked = true;
            this.rbGroupByNone.Location = new System.Drawing.Point(15, 22);
            this.rbGroupByNone.Name = "rbGroupByNone";
            this.rbGroupByNone.TabIndex = 34;
            this.rbGroupByNone.Text = "None";
            this.rbGroupByNone.UseVisualStyleBackColor = true;
            // 
            // rbGroupByDepartment
            // 
            this.rbGroupByDepartment.AutoSize = true;
            this.rbGroupByDepartment.Location = new System.Drawing.Point(15, 45);
            this.rbGroupByDepartment.Name = "rbGroupByDepartment";
            this.rbGroupByDepartment.TabIndex = 35;
            this.rbGroupByDepartment.Text = "Department";
            this.rbGroupByDepartment.UseVisualStyleBackColor = true;
            // 
            // imageGroupBox5
            // 
            this.imageGroupBox5.Controls.Add(this.rbOrderByNone);
            this.imageGroupBox5.Controls.Add(this.rbOrderByEmployeeCode);
            this.imageGroupBox5.Controls.Add(this.rbOrderByFirstnameLastname);
            this.imageGroupBox5.Location = new System.Drawing.Point(420, 87);
            this.imageGroupBox5.Name = "imageGroupBox5";
            this.imageGroupBox5.Size = new System.Drawing.Size(260, 100);
            this.imageGroupBox5.TabIndex = 36;
            this.imageGroupBox5.Text = "Order By";
            // 
            // rbOrderByNone
            // 
            this.rbOrderByNone.AutoSize = true;
            this.rbOrderByNone.Checked = true;
            this.rbOrderByNone.Location = new System.Drawing.Point(15, 22);
            this.rbOrderByNone.Name = "rbOrderByNone";
            this.rbOrderByNone.TabIndex = 37;
            this.rbOrderByNone.Text = "None";
            this.rbOrderByNone.UseVisualStyleBackColor = true;
            // 
            // rbOrderByEmployeeCode
            // 
            this.rbOrderByEmployeeCode.AutoSize = true;
            this.rbOrderByEmployeeCode.Location = new System.Drawing.Point(15, 45);
            this.rbOrderByEmployeeCode.Name = "rbOrderByEmployeeCode";
            this.rbOrderByEmployeeCode.TabIndex = 38;
            this.rbOrderByEmployeeCode.Text = "Employee Code";
            this.rbOrderByEmployeeCode.UseVisualStyleBackColor = true;
            // 
            // rbOrderByFirstnameLastname
            // 
            this.rbOrderByFirstnameLastname.AutoSize = true;
            this.rbOrderByFirstnameLastname.Location = new System.Drawing.Point(15, 68);
            this.rbOrderByFirstnameLastname.Name = "rbOrderByFirstnameLastname";
            this.rbOrderByFirstnameLastname.TabIndex = 39;
            this.rbOrderByFirstnameLastname.Text = "First Name, Last Name";
            this.rbOrderByFirstnameLastname.UseVisualStyleBackColor = true;
            // 
            // imageGroupBox6
            // 
            this.imageGroupBox6.Controls.Add(this.cbTotalRow);
            this.imageGroupBox6.Controls.Add(this.cbDeactivated);
            this.imageGroupBox6.Controls.Add(this.label63);
            this.imageGroupBox6.Location = new System.Drawing.Point(420, 193);
            this.imageGroupBox6.Name = "imageGroupBox6";
            this.imageGroupBox6.Size = new System.Drawing.Size(260, 113);
            this.imageGroupBox6.TabIndex = 40;
            this.imageGroupBox6.Text = "Options";
            // 
            // cbTotalRow
            // 
            this.cbTotalRow.AutoSize = true;
            this.cbTotalRow.Location = new System.Drawing.Point(15, 22);
            this.cbTotalRow.Name = "cbTotalRow";
            this.cbTotalRow.TabIndex = 41;
            this.cbTotalRow.Text = "Show a total row";
            this.cbTotalRow.UseVisualStyleBackColor = true;
            // 
            // cbDeactivated
            // 
            this.cbDeactivated.AutoSize = true;
            this.cbDeactivated.Location = new System.Drawing.Point(15, 47);
            this.cbDeactivated.Name = "cbDeactivated";
            this.cbDeactivated.TabIndex = 42;
            this.cbDeactivated.Text = "Deactivated";
            this.cbDeactivated.UseVisualStyleBackColor = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(32, 68);
            this.label63.Name = "label63";
            this.label63.TabIndex = 43;
            this.label63.Text = "Deactivated batches are listed\r\nin red and sorted last.";
            // 
            // imageGroupBox2
            // 
            this.imageGroupBox2.Controls.Add(this.gbBatchColumn);
            this.imageGroupBox2.Controls.Add(this.groupBox4);
            this.imageGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageGroupBox2.Name = "imageGroupBox2";
            this.imageGroupBox2.TabIndex = 44;
            this.imageGroupBox2.Text = "Columns";
            // 
            // gbBatchColumn
            // 
            this.gbBatchColumn.Controls.Add(this.panel7);
            this.gbBatchColumn.Controls.Add(this.groupBox6);
            this.gbBatchColumn.Controls.Add(this.groupBox8);
            this.gbBatchColumn.Controls.Add(this.groupBox7);
            this.gbBatchColumn.Controls.Add(this.panel5);
            this.gbBatchColumn.Controls.Add(this.tcColumnShifts);
            this.gbBatchColumn.Controls.Add(this.panel6);
            this.gbBatchColumn.Location = new System.Drawing.Point(240, 19);
            this.gbBatchColumn.Name = "gbBatchColumn";
            this.gbBatchColumn.Size = new System.Drawing.Size(740, 600);
            this.gbBatchColumn.TabIndex = 45;
            this.gbBatchColumn.Text = "Column";
            this.gbBatchColumn.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbExportBatchColumn);
            this.groupBox4.Controls.Add(this.panel4);
            this.groupBox4.Location = new System.Drawing.Point(6, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(228, 600);
            this.groupBox4.TabIndex = 46;
            this.groupBox4.Text = "Export Columns";
            // 
            // lbExportBatchColumn
            // 
            this.lbExportBatchColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbExportBatchColumn.FormattingEnabled = true;
            this.lbExportBatchColumn.IntegralHeight = false;
            this.lbExportBatchColumn.Name = "lbExportBatchColumn";
            this.lbExportBatchColumn.TabIndex = 47;
            this.lbExportBatchColumn.SelectedIndexChanged += new System.EventHandler(this.lbExportBatchColumn_SelectedIndexChanged_1);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnNewBatchColumn);
            this.panel4.Controls.Add(this.btnMoveUp);
            this.panel4.Controls.Add(this.btnMoveDown);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(222, 62);
            this.panel4.TabIndex = 48;
            // 
            // btnNewBatchColumn
            // 
            this.btnNewBatchColumn.Location = new System.Drawing.Point(4, 4);
            this.btnNewBatchColumn.Name = "btnNewBatchColumn";
            this.btnNewBatchColumn.Size = new System.Drawing.Size(100, 23);
            this.btnNewBatchColumn.TabIndex = 49;
            this.btnNewBatchColumn.Text = "New Column";
            this.btnNewBatchColumn.UseVisualStyleBackColor = true;
            this.btnNewBatchColumn.Click += new System.EventHandler(this.btnNewBatchColumn_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(4, 32);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(100, 23);
            this.btnMoveUp.TabIndex = 50;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(110, 32);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(100, 23);
            this.btnMoveDown.TabIndex = 51;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.txtColumnName);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.txtColumnHeading);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.lblColumnHeading);
            this.panel7.Controls.Add(this.label62);
            this.panel7.Controls.Add(this.txtTransactionCode);
            this.panel7.Location = new System.Drawing.Point(6, 16);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(330, 100);
            this.panel7.TabIndex = 52;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 8);
            this.label7.Name = "label7";
            this.label7.TabIndex = 53;
            this.label7.Text = "Column Name";
            // 
            // txtColumnName
            // 
            this.txtColumnName.Location = new System.Drawing.Point(110, 5);
            this.txtColumnName.Name = "txtColumnName";
            this.txtColumnName.Size = new System.Drawing.Size(210, 20);
            this.txtColumnName.TabIndex = 54;
            this.txtColumnName.TextChanged += new System.EventHandler(this.txtColumnName_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 34);
            this.label8.Name = "label8";
            this.label8.TabIndex = 55;
            this.label8.Text = "Column Heading";
            // 
            // txtColumnHeading
            // 
            this.txtColumnHeading.Location = new System.Drawing.Point(110, 31);
            this.txtColumnHeading.Name = "txtColumnHeading";
            this.txtColumnHeading.Size = new System.Drawing.Size(210, 20);
            this.txtColumnHeading.TabIndex = 56;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 58);
            this.label9.Name = "label9";
            this.label9.TabIndex = 57;
            this.label9.Text = "Column:";
            // 
            // lblColumnHeading
            // 
            this.lblColumnHeading.AutoSize = true;
            this.lblColumnHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblColumnHeading.Location = new System.Drawing.Point(110, 58);
            this.lblColumnHeading.Name = "lblColumnHeading";
            this.lblColumnHeading.TabIndex = 58;
            this.lblColumnHeading.Text = "";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(4, 80);
            this.label62.Name = "label62";
            this.label62.TabIndex = 59;
            this.label62.Text = "Transaction Code";
            // 
            // txtTransactionCode
            // 
            this.txtTransactionCode.Location = new System.Drawing.Point(110, 77);
            this.txtTransactionCode.Name = "txtTransactionCode";
            this.txtTransactionCode.Size = new System.Drawing.Size(100, 20);
            this.txtTransactionCode.TabIndex = 60;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.cbExportDataType);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.cbExportDataTypeRounding);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.cbExportDataTypeRoundingValue);
            this.groupBox6.Location = new System.Drawing.Point(6, 118);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(330, 100);
            this.groupBox6.TabIndex = 61;
            this.groupBox6.Text = "Data Type";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 22);
            this.label10.Name = "label10";
            this.label10.TabIndex = 62;
            this.label10.Text = "Data Type";
            // 
            // cbExportDataType
            // 
            this.cbExportDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportDataType.FormattingEnabled = true;
            this.cbExportDataType.Location = new System.Drawing.Point(110, 19);
            this.cbExportDataType.Name = "cbExportDataType";
            this.cbExportDataType.Size = new System.Drawing.Size(200, 21);
            this.cbExportDataType.TabIndex = 63;
            this.cbExportDataType.SelectedIndexChanged += new System.EventHandler(this.cbExportDataType_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 48);
            this.label11.Name = "label11";
            this.label11.TabIndex = 64;
            this.label11.Text = "Rounding";
            // 
            // cbExportDataTypeRounding
            // 
            this.cbExportDataTypeRounding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportDataTypeRounding.FormattingEnabled = true;
            this.cbExportDataTypeRounding.Location = new System.Drawing.Point(110, 45);
            this.cbExportDataTypeRounding.Name = "cbExportDataTypeRounding";
            this.cbExportDataTypeRounding.Size = new System.Drawing.Size(200, 21);
            this.cbExportDataTypeRounding.TabIndex = 65;
            this.cbExportDataTypeRounding.SelectedIndexChanged += new System.EventHandler(this.cbExportDataTypeRounding_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 74);
            this.label12.Name = "label12";
            this.label12.TabIndex = 66;
            this.label12.Text = "Round To";
            // 
            // cbExportDataTypeRoundingValue
            // 
            this.cbExportDataTypeRoundingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportDataTypeRoundingValue.FormattingEnabled = true;
            this.cbExportDataTypeRoundingValue.Location = new System.Drawing.Point(110, 71);
            this.cbExportDataTypeRoundingValue.Name = "cbExportDataTypeRoundingValue";
            this.cbExportDataTypeRoundingValue.Size = new System.Drawing.Size(200, 21);
            this.cbExportDataTypeRoundingValue.TabIndex = 67;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cbEnableBonusTime);
            this.groupBox8.Controls.Add(this.panBonusTime);
            this.groupBox8.Location = new System.Drawing.Point(6, 222);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(330, 235);
            this.groupBox8.TabIndex = 68;
            this.groupBox8.Text = "Bonus Time";
            // 
            // cbEnableBonusTime
            // 
            this.cbEnableBonusTime.AutoSize = true;
            this.cbEnableBonusTime.Location = new System.Drawing.Point(10, 19);
            this.cbEnableBonusTime.Name = "cbEnableBonusTime";
            this.cbEnableBonusTime.TabIndex = 69;
            this.cbEnableBonusTime.Text = "Enable bonus time";
            this.cbEnableBonusTime.UseVisualStyleBackColor = true;
            this.cbEnableBonusTime.CheckedChanged += new System.EventHandler(this.cbEnableBonusTime_CheckedChanged);
            // 
            // panBonusTime
            // 
            this.panBonusTime.Controls.Add(this.label35);
            this.panBonusTime.Controls.Add(this.txtBonusHours);
            this.panBonusTime.Controls.Add(this.label24);
            this.panBonusTime.Controls.Add(this.txtBonusMinutes);
            this.panBonusTime.Controls.Add(this.label25);
            this.panBonusTime.Controls.Add(this.label34);
            this.panBonusTime.Controls.Add(this.cbFromHour);
            this.panBonusTime.Controls.Add(this.label20);
            this.panBonusTime.Controls.Add(this.cbFromMinute);
            this.panBonusTime.Controls.Add(this.label21);
            this.panBonusTime.Controls.Add(this.cbToHour);
            this.panBonusTime.Controls.Add(this.label23);
            this.panBonusTime.Controls.Add(this.cbToMinute);
            this.panBonusTime.Controls.Add(this.label27);
            this.panBonusTime.Controls.Add(this.cbMonday);
            this.panBonusTime.Controls.Add(this.cbTuesday);
            this.panBonusTime.Controls.Add(this.cbWednesday);
            this.panBonusTime.Controls.Add(this.cbThursday);
            this.panBonusTime.Controls.Add(this.cbFriday);
            this.panBonusTime.Controls.Add(this.cbSaturday);
            this.panBonusTime.Controls.Add(this.cbSunday);
            this.panBonusTime.Controls.Add(this.label33);
            this.panBonusTime.Controls.Add(this.cbBonusTimeSpecialDayList);
            this.panBonusTime.Controls.Add(this.label22);
            this.panBonusTime.Controls.Add(this.label26);
            this.panBonusTime.Controls.Add(this.label36);
            this.panBonusTime.Enabled = false;
            this.panBonusTime.Location = new System.Drawing.Point(6, 42);
            this.panBonusTime.Name = "panBonusTime";
            this.panBonusTime.Size = new System.Drawing.Size(318, 188);
            this.panBonusTime.TabIndex = 70;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(4, 6);
            this.label35.Name = "label35";
            this.label35.TabIndex = 71;
            this.label35.Text = "Add";
            // 
            // txtBonusHours
            // 
            this.txtBonusHours.Location = new System.Drawing.Point(60, 3);
            this.txtBonusHours.Name = "txtBonusHours";
            this.txtBonusHours.Size = new System.Drawing.Size(40, 20);
            this.txtBonusHours.TabIndex = 72;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(104, 6);
            this.label24.Name = "label24";
            this.label24.TabIndex = 73;
            this.label24.Text = "hours";
            // 
            // txtBonusMinutes
            // 
            this.txtBonusMinutes.Location = new System.Drawing.Point(150, 3);
            this.txtBonusMinutes.Name = "txtBonusMinutes";
            this.txtBonusMinutes.Size = new System.Drawing.Size(40, 20);
            this.txtBonusMinutes.TabIndex = 74;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(194, 6);
            this.label25.Name = "label25";
            this.label25.TabIndex = 75;
            this.label25.Text = "minutes";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(4, 34);
            this.label34.Name = "label34";
            this.label34.TabIndex = 76;
            this.label34.Text = "Between";
            // 
            // cbFromHour
            // 
            this.cbFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromHour.FormattingEnabled = true;
            this.cbFromHour.Location = new System.Drawing.Point(60, 31);
            this.cbFromHour.Name = "cbFromHour";
            this.cbFromHour.Size = new System.Drawing.Size(45, 21);
            this.cbFromHour.TabIndex = 77;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(106, 34);
            this.label20.Name = "label20";
            this.label20.TabIndex = 78;
            this.label20.Text = ":";
            // 
            // cbFromMinute
            // 
            this.cbFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromMinute.FormattingEnabled = true;
            this.cbFromMinute.Location = new System.Drawing.Point(116, 31);
            this.cbFromMinute.Name = "cbFromMinute";
            this.cbFromMinute.Size = new System.Drawing.Size(45, 21);
            this.cbFromMinute.TabIndex = 79;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(166, 34);
            this.label21.Name = "label21";
            this.label21.TabIndex = 80;
            this.label21.Text = "and";
            // 
            // cbToHour
            // 
            this.cbToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToHour.FormattingEnabled = true;
            this.cbToHour.Location = new System.Drawing.Point(196, 31);
            this.cbToHour.Name = "cbToHour";
            this.cbToHour.Size = new System.Drawing.Size(45, 21);
            this.cbToHour.TabIndex = 81;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(242, 34);
            this.label23.Name = "label23";
            this.label23.TabIndex = 82;
            this.label23.Text = ":";
            // 
            // cbToMinute
            // 
            this.cbToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToMinute.FormattingEnabled = true;
            this.cbToMinute.Location = new System.Drawing.Point(252, 31);
            this.cbToMinute.Name = "cbToMinute";
            this.cbToMinute.Size = new System.Drawing.Size(45, 21);
            this.cbToMinute.TabIndex = 83;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(4, 62);
            this.label27.Name = "label27";
            this.label27.TabIndex = 84;
            this.label27.Text = "On days";
            // 
            // cbMonday
            // 
            this.cbMonday.AutoSize = true;
            this.cbMonday.Location = new System.Drawing.Point(60, 60);
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.TabIndex = 85;
            this.cbMonday.Text = "Mon";
            this.cbMonday.UseVisualStyleBackColor = true;
            // 
            // cbTuesday
            // 
            this.cbTuesday.AutoSize = true;
            this.cbTuesday.Location = new System.Drawing.Point(110, 60);
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.TabIndex = 86;
            this.cbTuesday.Text = "Tue";
            this.cbTuesday.UseVisualStyleBackColor = true;
            // 
            // cbWednesday
            // 
            this.cbWednesday.AutoSize = true;
            this.cbWednesday.Location = new System.Drawing.Point(160, 60);
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.TabIndex = 87;
            this.cbWednesday.Text = "Wed";
            this.cbWednesday.UseVisualStyleBackColor = true;
            // 
            // cbThursday
            // 
            this.cbThursday.AutoSize = true;
            this.cbThursday.Location = new System.Drawing.Point(210, 60);
            this.cbThursday.Name = "cbThursday";
            this.cbThursday.TabIndex = 88;
            this.cbThursday.Text = "Thu";
            this.cbThursday.UseVisualStyleBackColor = true;
            // 
            // cbFriday
            // 
            this.cbFriday.AutoSize = true;
            this.cbFriday.Location = new System.Drawing.Point(60, 84);
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.TabIndex = 89;
            this.cbFriday.Text = "Fri";
            this.cbFriday.UseVisualStyleBackColor = true;
            // 
            // cbSaturday
            // 
            this.cbSaturday.AutoSize = true;
            this.cbSaturday.Location = new System.Drawing.Point(110, 84);
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.TabIndex = 90;
            this.cbSaturday.Text = "Sat";
            this.cbSaturday.UseVisualStyleBackColor = true;
            // 
            // cbSunday
            // 
            this.cbSunday.AutoSize = true;
            this.cbSunday.Location = new System.Drawing.Point(160, 84);
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.TabIndex = 91;
            this.cbSunday.Text = "Sun";
            this.cbSunday.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(4, 114);
            this.label33.Name = "label33";
            this.label33.TabIndex = 92;
            this.label33.Text = "Special days";
            // 
            // cbBonusTimeSpecialDayList
            // 
            this.cbBonusTimeSpecialDayList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBonusTimeSpecialDayList.FormattingEnabled = true;
            this.cbBonusTimeSpecialDayList.Location = new System.Drawing.Point(100, 111);
            this.cbBonusTimeSpecialDayList.Name = "cbBonusTimeSpecialDayList";
            this.cbBonusTimeSpecialDayList.Size = new System.Drawing.Size(200, 21);
            this.cbBonusTimeSpecialDayList.TabIndex = 93;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(4, 140);
            this.label22.Name = "label22";
            this.label22.TabIndex = 94;
            this.label22.Text = "Bonus time is added for each day that";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(4, 156);
            this.label26.Name = "label26";
            this.label26.TabIndex = 95;
            this.label26.Text = "falls on a ticked day or a special day.";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(4, 172);
            this.label36.Name = "label36";
            this.label36.TabIndex = 96;
            this.label36.Text = "";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.txtExceptionTimeSmallerThan);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.txtExceptionTimeSmallerThanValue);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThan);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThanFirst);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThanFirstBy);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThanSecondlyBy);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Location = new System.Drawing.Point(342, 16);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(390, 130);
            this.groupBox7.TabIndex = 97;
            this.groupBox7.Text = "Exception Time";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 22);
            this.label13.Name = "label13";
            this.label13.TabIndex = 98;
            this.label13.Text = "If less than";
            // 
            // txtExceptionTimeSmallerThan
            // 
            this.txtExceptionTimeSmallerThan.Location = new System.Drawing.Point(100, 19);
            this.txtExceptionTimeSmallerThan.Name = "txtExceptionTimeSmallerThan";
            this.txtExceptionTimeSmallerThan.Size = new System.Drawing.Size(50, 20);
            this.txtExceptionTimeSmallerThan.TabIndex = 99;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(156, 22);
            this.label14.Name = "label14";
            this.label14.TabIndex = 100;
            this.label14.Text = "make it";
            // 
            // txtExceptionTimeSmallerThanValue
            // 
            this.txtExceptionTimeSmallerThanValue.Location = new System.Drawing.Point(210, 19);
            this.txtExceptionTimeSmallerThanValue.Name = "txtExceptionTimeSmallerThanValue";
            this.txtExceptionTimeSmallerThanValue.Size = new System.Drawing.Size(50, 20);
            this.txtExceptionTimeSmallerThanValue.TabIndex = 101;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 50);
            this.label15.Name = "label15";
            this.label15.TabIndex = 102;
            this.label15.Text = "If greater than";
            // 
            // txtExceptionTimeGreaterThan
            // 
            this.txtExceptionTimeGreaterThan.Location = new System.Drawing.Point(100, 47);
            this.txtExceptionTimeGreaterThan.Name = "txtExceptionTimeGreaterThan";
            this.txtExceptionTimeGreaterThan.Size = new System.Drawing.Size(50, 20);
            this.txtExceptionTimeGreaterThan.TabIndex = 103;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(156, 50);
            this.label16.Name = "label16";
            this.label16.TabIndex = 104;
            this.label16.Text = "multiply the first";
            // 
            // txtExceptionTimeGreaterThanFirst
            // 
            this.txtExceptionTimeGreaterThanFirst.Location = new System.Drawing.Point(250, 47);
            this.txtExceptionTimeGreaterThanFirst.Name = "txtExceptionTimeGreaterThanFirst";
            this.txtExceptionTimeGreaterThanFirst.Size = new System.Drawing.Size(50, 20);
            this.txtExceptionTimeGreaterThanFirst.TabIndex = 105;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 78);
            this.label17.Name = "label17";
            this.label17.TabIndex = 106;
            this.label17.Text = "by";
            // 
            // txtExceptionTimeGreaterThanFirstBy
            // 
            this.txtExceptionTimeGreaterThanFirstBy.Location = new System.Drawing.Point(100, 75);
            this.txtExceptionTimeGreaterThanFirstBy.Name = "txtExceptionTimeGreaterThanFirstBy";
            this.txtExceptionTimeGreaterThanFirstBy.Size = new System.Drawing.Size(50, 20);
            this.txtExceptionTimeGreaterThanFirstBy.TabIndex = 107;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(156, 78);
            this.label18.Name = "label18";
            this.label18.TabIndex = 108;
            this.label18.Text = "and the rest by";
            // 
            // txtExceptionTimeGreaterThanSecondlyBy
            // 
            this.txtExceptionTimeGreaterThanSecondlyBy.Location = new System.Drawing.Point(250, 75);
            this.txtExceptionTimeGreaterThanSecondlyBy.Name = "txtExceptionTimeGreaterThanSecondlyBy";
            this.txtExceptionTimeGreaterThanSecondlyBy.Size = new System.Drawing.Size(50, 20);
            this.txtExceptionTimeGreaterThanSecondlyBy.TabIndex = 109;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 104);
            this.label19.Name = "label19";
            this.label19.TabIndex = 110;
            this.label19.Text = "(values in hours)";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cbExcludeFromFinalExport);
            this.panel5.Controls.Add(this.label59);
            this.panel5.Controls.Add(this.cbForceAsNormalColumn);
            this.panel5.Controls.Add(this.label60);
            this.panel5.Controls.Add(this.cbHideOnExportApprove);
            this.panel5.Controls.Add(this.label61);
            this.panel5.Location = new System.Drawing.Point(342, 150);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(390, 80);
            this.panel5.TabIndex = 111;
            // 
            // cbExcludeFromFinalExport
            // 
            this.cbExcludeFromFinalExport.AutoSize = true;
            this.cbExcludeFromFinalExport.Location = new System.Drawing.Point(4, 4);
            this.cbExcludeFromFinalExport.Name = "cbExcludeFromFinalExport";
            this.cbExcludeFromFinalExport.TabIndex = 112;
            this.cbExcludeFromFinalExport.Text = "";
            this.cbExcludeFromFinalExport.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(24, 5);
            this.label59.Name = "label59";
            this.label59.TabIndex = 113;
            this.label59.Text = "Exclude from the final export";
            // 
            // cbForceAsNormalColumn
            // 
            this.cbForceAsNormalColumn.AutoSize = true;
            this.cbForceAsNormalColumn.Location = new System.Drawing.Point(4, 28);
            this.cbForceAsNormalColumn.Name = "cbForceAsNormalColumn";
            this.cbForceAsNormalColumn.TabIndex = 114;
            this.cbForceAsNormalColumn.Text = "";
            this.cbForceAsNormalColumn.UseVisualStyleBackColor = true;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(24, 29);
            this.label60.Name = "label60";
            this.label60.TabIndex = 115;
            this.label60.Text = "Force as normal time column";
            // 
            // cbHideOnExportApprove
            // 
            this.cbHideOnExportApprove.AutoSize = true;
            this.cbHideOnExportApprove.Location = new System.Drawing.Point(4, 52);
            this.cbHideOnExportApprove.Name = "cbHideOnExportApprove";
            this.cbHideOnExportApprove.TabIndex = 116;
            this.cbHideOnExportApprove.Text = "";
            this.cbHideOnExportApprove.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(24, 53);
            this.label61.Name = "label61";
            this.label61.TabIndex = 117;
            this.label61.Text = "Hide on export approval";
            // 
            // tcColumnShifts
            // 
            this.tcColumnShifts.Location = new System.Drawing.Point(342, 234);
            this.tcColumnShifts.Name = "tcColumnShifts";
            this.tcColumnShifts.Size = new System.Drawing.Size(390, 320);
            this.tcColumnShifts.TabIndex = 118;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnSaveBatchColumn);
            this.panel6.Controls.Add(this.btnCancelBatchColumn);
            this.panel6.Controls.Add(this.btnDeleteBatchColumn);
            this.panel6.Location = new System.Drawing.Point(6, 562);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(726, 32);
            this.panel6.TabIndex = 119;
            // 
            // btnSaveBatchColumn
            // 
            this.btnSaveBatchColumn.Location = new System.Drawing.Point(2, 4);
            this.btnSaveBatchColumn.Name = "btnSaveBatchColumn";
            this.btnSaveBatchColumn.Size = new System.Drawing.Size(95, 23);
            this.btnSaveBatchColumn.TabIndex = 120;
            this.btnSaveBatchColumn.Text = "Save Column";
            this.btnSaveBatchColumn.UseVisualStyleBackColor = true;
            this.btnSaveBatchColumn.Click += new System.EventHandler(this.btnSaveBatchColumn_Click);
            // 
            // btnCancelBatchColumn
            // 
            this.btnCancelBatchColumn.Location = new System.Drawing.Point(103, 4);
            this.btnCancelBatchColumn.Name = "btnCancelBatchColumn";
            this.btnCancelBatchColumn.Size = new System.Drawing.Size(95, 23);
            this.btnCancelBatchColumn.TabIndex = 121;
            this.btnCancelBatchColumn.Text = "Cancel";
            this.btnCancelBatchColumn.UseVisualStyleBackColor = true;
            this.btnCancelBatchColumn.Click += new System.EventHandler(this.btnCancelBatchColumn_Click);
            // 
            // btnDeleteBatchColumn
            // 
            this.btnDeleteBatchColumn.Location = new System.Drawing.Point(204, 4);
            this.btnDeleteBatchColumn.Name = "btnDeleteBatchColumn";
            this.btnDeleteBatchColumn.Size = new System.Drawing.Size(95, 23);
            this.btnDeleteBatchColumn.TabIndex = 122;
            this.btnDeleteBatchColumn.Text = "Delete Column";
            this.btnDeleteBatchColumn.UseVisualStyleBackColor = true;
            this.btnDeleteBatchColumn.Click += new System.EventHandler(this.btnDeleteBatchColumn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 8);
            this.label3.Name = "label3";
            this.label3.TabIndex = 123;
            this.label3.Text = "Departments exported by this batch";
            // 
            // cblDepartments
            // 
            this.cblDepartments.CheckOnClick = true;
            this.cblDepartments.FormattingEnabled = true;
            this.cblDepartments.Location = new System.Drawing.Point(6, 27);
            this.cblDepartments.Name = "cblDepartments";
            this.cblDepartments.Size = new System.Drawing.Size(400, 420);
            this.cblDepartments.TabIndex = 124;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSelectAll);
            this.panel2.Controls.Add(this.btnClearAll);
            this.panel2.Location = new System.Drawing.Point(412, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(100, 60);
            this.panel2.TabIndex = 125;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(0, 0);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(95, 23);
            this.btnSelectAll.TabIndex = 126;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(0, 29);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(95, 23);
            this.btnClearAll.TabIndex = 127;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSaveDepartments);
            this.panel3.Controls.Add(this.btnCancelDepartments);
            this.panel3.Location = new System.Drawing.Point(6, 452);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 32);
            this.panel3.TabIndex = 128;
            // 
            // btnSaveDepartments
            // 
            this.btnSaveDepartments.Location = new System.Drawing.Point(0, 4);
            this.btnSaveDepartments.Name = "btnSaveDepartments";
            this.btnSaveDepartments.Size = new System.Drawing.Size(85, 23);
            this.btnSaveDepartments.TabIndex = 129;
            this.btnSaveDepartments.Text = "Save";
            this.btnSaveDepartments.UseVisualStyleBackColor = true;
            this.btnSaveDepartments.Click += new System.EventHandler(this.btnSaveDepartments_Click);
            // 
            // btnCancelDepartments
            // 
            this.btnCancelDepartments.Location = new System.Drawing.Point(91, 4);
            this.btnCancelDepartments.Name = "btnCancelDepartments";
            this.btnCancelDepartments.Size = new System.Drawing.Size(85, 23);
            this.btnCancelDepartments.TabIndex = 130;
            this.btnCancelDepartments.Text = "Cancel";
            this.btnCancelDepartments.UseVisualStyleBackColor = true;
            this.btnCancelDepartments.Click += new System.EventHandler(this.btnCancelDepartments_Click);
            // 
            // imageGroupBox3
            // 
            this.imageGroupBox3.Controls.Add(this.cbActivateLastShiftRule);
            this.imageGroupBox3.Controls.Add(this.label29);
            this.imageGroupBox3.Controls.Add(this.txtLastShiftRuleTotalHours);
            this.imageGroupBox3.Controls.Add(this.label32);
            this.imageGroupBox3.Controls.Add(this.gbLastShiftRule);
            this.imageGroupBox3.Location = new System.Drawing.Point(6, 6);
            this.imageGroupBox3.Name = "imageGroupBox3";
            this.imageGroupBox3.Size = new System.Drawing.Size(700, 420);
            this.imageGroupBox3.TabIndex = 131;
            this.imageGroupBox3.Text = "Last Shift Rule";
            // 
            // cbActivateLastShiftRule
            // 
            this.cbActivateLastShiftRule.AutoSize = true;
            this.cbActivateLastShiftRule.Location = new System.Drawing.Point(15, 22);
            this.cbActivateLastShiftRule.Name = "cbActivateLastShiftRule";
            this.cbActivateLastShiftRule.TabIndex = 132;
            this.cbActivateLastShiftRule.Text = "Activate the last shift rule";
            this.cbActivateLastShiftRule.UseVisualStyleBackColor = true;
            this.cbActivateLastShiftRule.CheckedChanged += new System.EventHandler(this.cbActivateLastShiftRule_CheckedChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 50);
            this.label29.Name = "label29";
            this.label29.TabIndex = 133;
            this.label29.Text = "Total";
            // 
            // txtLastShiftRuleTotalHours
            // 
            this.txtLastShiftRuleTotalHours.Location = new System.Drawing.Point(120, 47);
            this.txtLastShiftRuleTotalHours.Name = "txtLastShiftRuleTotalHours";
            this.txtLastShiftRuleTotalHours.Size = new System.Drawing.Size(60, 20);
            this.txtLastShiftRuleTotalHours.TabIndex = 134;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(186, 50);
            this.label32.Name = "label32";
            this.label32.TabIndex = 135;
            this.label32.Text = "minutes";
            // 
            // gbLastShiftRule
            // 
            this.gbLastShiftRule.Controls.Add(this.label37);
            this.gbLastShiftRule.Controls.Add(this.label38);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift1);
            this.gbLastShiftRule.Controls.Add(this.panLastShift1);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift2);
            this.gbLastShiftRule.Controls.Add(this.panLastShift2);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift3);
            this.gbLastShiftRule.Controls.Add(this.panLastShift3);
            this.gbLastShiftRule.Controls.Add(this.cbLastShift4);
            this.gbLastShiftRule.Controls.Add(this.panLastShift4);
            this.gbLastShiftRule.Enabled = false;
            this.gbLastShiftRule.Location = new System.Drawing.Point(15, 76);
            this.gbLastShiftRule.Name = "gbLastShiftRule";
            this.gbLastShiftRule.Size = new System.Drawing.Size(670, 330);
            this.gbLastShiftRule.TabIndex = 136;
            this.gbLastShiftRule.Text = "Rules";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 20);
            this.label37.Name = "label37";
            this.label37.TabIndex = 137;
            this.label37.Text = "Time of the last shift that falls between From and To";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 36);
            this.label38.Name = "label38";
            this.label38.TabIndex = 138;
            this.label38.Text = "is moved to the chosen column.";
            // 
            // cbLastShift1
            // 
            this.cbLastShift1.AutoSize = true;
            this.cbLastShift1.Location = new System.Drawing.Point(10, 68);
            this.cbLastShift1.Name = "cbLastShift1";
            this.cbLastShift1.TabIndex = 139;
            this.cbLastShift1.Text = "Rule 1";
            this.cbLastShift1.UseVisualStyleBackColor = true;
            this.cbLastShift1.CheckedChanged += new System.EventHandler(this.cbLastShift1_CheckedChanged);
            // 
            // panLastShift1
            // 
            this.panLastShift1.Controls.Add(this.label39);
            this.panLastShift1.Controls.Add(this.cbHourFrom1);
            this.panLastShift1.Controls.Add(this.label40);
            this.panLastShift1.Controls.Add(this.cbMinuteFrom1);
            this.panLastShift1.Controls.Add(this.label41);
            this.panLastShift1.Controls.Add(this.cbHourTo1);
            this.panLastShift1.Controls.Add(this.label42);
            this.panLastShift1.Controls.Add(this.cbMinuteTo1);
            this.panLastShift1.Controls.Add(this.label58);
            this.panLastShift1.Controls.Add(this.cbLastShiftMoveTo1);
            this.panLastShift1.Enabled = false;
            this.panLastShift1.Location = new System.Drawing.Point(90, 60);
            this.panLastShift1.Name = "panLastShift1";
            this.panLastShift1.Size = new System.Drawing.Size(570, 36);
            this.panLastShift1.TabIndex = 140;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(4, 9);
            this.label39.Name = "label39";
            this.label39.TabIndex = 141;
            this.label39.Text = "From";
            // 
            // cbHourFrom1
            // 
            this.cbHourFrom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom1.FormattingEnabled = true;
            this.cbHourFrom1.Location = new System.Drawing.Point(44, 6);
            this.cbHourFrom1.Name = "cbHourFrom1";
            this.cbHourFrom1.Size = new System.Drawing.Size(45, 21);
            this.cbHourFrom1.TabIndex = 142;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(90, 9);
            this.label40.Name = "label40";
            this.label40.TabIndex = 143;
            this.label40.Text = ":";
            // 
            // cbMinuteFrom1
            // 
            this.cbMinuteFrom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom1.FormattingEnabled = true;
            this.cbMinuteFrom1.Location = new System.Drawing.Point(100, 6);
            this.cbMinuteFrom1.Name = "cbMinuteFrom1";
            this.cbMinuteFrom1.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteFrom1.TabIndex = 144;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(160, 9);
            this.label41.Name = "label41";
            this.label41.TabIndex = 145;
            this.label41.Text = "To";
            // 
            // cbHourTo1
            // 
            this.cbHourTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo1.FormattingEnabled = true;
            this.cbHourTo1.Location = new System.Drawing.Point(186, 6);
            this.cbHourTo1.Name = "cbHourTo1";
            this.cbHourTo1.Size = new System.Drawing.Size(45, 21);
            this.cbHourTo1.TabIndex = 146;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(232, 9);
            this.label42.Name = "label42";
            this.label42.TabIndex = 147;
            this.label42.Text = ":";
            // 
            // cbMinuteTo1
            // 
            this.cbMinuteTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo1.FormattingEnabled = true;
            this.cbMinuteTo1.Location = new System.Drawing.Point(242, 6);
            this.cbMinuteTo1.Name = "cbMinuteTo1";
            this.cbMinuteTo1.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteTo1.TabIndex = 148;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(300, 9);
            this.label58.Name = "label58";
            this.label58.TabIndex = 149;
            this.label58.Text = "Move to";
            // 
            // cbLastShiftMoveTo1
            // 
            this.cbLastShiftMoveTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLastShiftMoveTo1.FormattingEnabled = true;
            this.cbLastShiftMoveTo1.Location = new System.Drawing.Point(352, 6);
            this.cbLastShiftMoveTo1.Name = "cbLastShiftMoveTo1";
            this.cbLastShiftMoveTo1.Size = new System.Drawing.Size(200, 21);
            this.cbLastShiftMoveTo1.TabIndex = 150;
            // 
            // cbLastShift2
            // 
            this.cbLastShift2.AutoSize = true;
            this.cbLastShift2.Location = new System.Drawing.Point(10, 132);
            this.cbLastShift2.Name = "cbLastShift2";
            this.cbLastShift2.TabIndex = 151;
            this.cbLastShift2.Text = "Rule 2";
            this.cbLastShift2.UseVisualStyleBackColor = true;
            this.cbLastShift2.CheckedChanged += new System.EventHandler(this.cbLastShift2_CheckedChanged);
            // 
            // panLastShift2
            // 
            this.panLastShift2.Controls.Add(this.label44);
            this.panLastShift2.Controls.Add(this.cbHourFrom2);
            this.panLastShift2.Controls.Add(this.label45);
            this.panLastShift2.Controls.Add(this.cbMinuteFrom2);
            this.panLastShift2.Controls.Add(this.label46);
            this.panLastShift2.Controls.Add(this.cbHourTo2);
            this.panLastShift2.Controls.Add(this.label47);
            this.panLastShift2.Controls.Add(this.cbMinuteTo2);
            this.panLastShift2.Controls.Add(this.label43);
            this.panLastShift2.Controls.Add(this.cbLastShiftMoveTo2);
            this.panLastShift2.Enabled = false;
            this.panLastShift2.Location = new System.Drawing.Point(90, 124);
            this.panLastShift2.Name = "panLastShift2";
            this.panLastShift2.Size = new System.Drawing.Size(570, 36);
            this.panLastShift2.TabIndex = 152;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(4, 9);
            this.label44.Name = "label44";
            this.label44.TabIndex = 153;
            this.label44.Text = "From";
            // 
            // cbHourFrom2
            // 
            this.cbHourFrom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom2.FormattingEnabled = true;
            this.cbHourFrom2.Location = new System.Drawing.Point(44, 6);
            this.cbHourFrom2.Name = "cbHourFrom2";
            this.cbHourFrom2.Size = new System.Drawing.Size(45, 21);
            this.cbHourFrom2.TabIndex = 154;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(90, 9);
            this.label45.Name = "label45";
            this.label45.TabIndex = 155;
            this.label45.Text = ":";
            // 
            // cbMinuteFrom2
            // 
            this.cbMinuteFrom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom2.FormattingEnabled = true;
            this.cbMinuteFrom2.Location = new System.Drawing.Point(100, 6);
            this.cbMinuteFrom2.Name = "cbMinuteFrom2";
            this.cbMinuteFrom2.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteFrom2.TabIndex = 156;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(160, 9);
            this.label46.Name = "label46";
            this.label46.TabIndex = 157;
            this.label46.Text = "To";
            // 
            // cbHourTo2
            // 
            this.cbHourTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo2.FormattingEnabled = true;
            this.cbHourTo2.Location = new System.Drawing.Point(186, 6);
            this.cbHourTo2.Name = "cbHourTo2";
            this.cbHourTo2.Size = new System.Drawing.Size(45, 21);
            this.cbHourTo2.TabIndex = 158;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(232, 9);
            this.label47.Name = "label47";
            this.label47.TabIndex = 159;
            this.label47.Text = ":";
            // 
            // cbMinuteTo2
            // 
            this.cbMinuteTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo2.FormattingEnabled = true;
            this.cbMinuteTo2.Location = new System.Drawing.Point(242, 6);
            this.cbMinuteTo2.Name = "cbMinuteTo2";
            this.cbMinuteTo2.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteTo2.TabIndex = 160;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(300, 9);
            this.label43.Name = "label43";
            this.label43.TabIndex = 161;
            this.label43.Text = "Move to";
            // 
            // cbLastShiftMoveTo2
            // 
            this.cbLastShiftMoveTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLastShiftMoveTo2.FormattingEnabled = true;
            this.cbLastShiftMoveTo2.Location = new System.Drawing.Point(352, 6);
            this.cbLastShiftMoveTo2.Name = "cbLastShiftMoveTo2";
            this.cbLastShiftMoveTo2.Size = new System.Drawing.Size(200, 21);
            this.cbLastShiftMoveTo2.TabIndex = 162;
            // 
            // cbLastShift3
            // 
            this.cbLastShift3.AutoSize = true;
            this.cbLastShift3.Location = new System.Drawing.Point(10, 196);
            this.cbLastShift3.Name = "cbLastShift3";
            this.cbLastShift3.TabIndex = 163;
            this.cbLastShift3.Text = "Rule 3";
            this.cbLastShift3.UseVisualStyleBackColor = true;
            this.cbLastShift3.CheckedChanged += new System.EventHandler(this.cbLastShift3_CheckedChanged);
            // 
            // panLastShift3
            // 
            this.panLastShift3.Controls.Add(this.label49);
            this.panLastShift3.Controls.Add(this.cbHourFrom3);
            this.panLastShift3.Controls.Add(this.label50);
            this.panLastShift3.Controls.Add(this.cbMinuteFrom3);
            this.panLastShift3.Controls.Add(this.label51);
            this.panLastShift3.Controls.Add(this.cbHourTo3);
            this.panLastShift3.Controls.Add(this.label52);
            this.panLastShift3.Controls.Add(this.cbMinuteTo3);
            this.panLastShift3.Controls.Add(this.label48);
            this.panLastShift3.Controls.Add(this.cbLastShiftMoveTo3);
            this.panLastShift3.Enabled = false;
            this.panLastShift3.Location = new System.Drawing.Point(90, 188);
            this.panLastShift3.Name = "panLastShift3";
            this.panLastShift3.Size = new System.Drawing.Size(570, 36);
            this.panLastShift3.TabIndex = 164;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(4, 9);
            this.label49.Name = "label49";
            this.label49.TabIndex = 165;
            this.label49.Text = "From";
            // 
            // cbHourFrom3
            // 
            this.cbHourFrom3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom3.FormattingEnabled = true;
            this.cbHourFrom3.Location = new System.Drawing.Point(44, 6);
            this.cbHourFrom3.Name = "cbHourFrom3";
            this.cbHourFrom3.Size = new System.Drawing.Size(45, 21);
            this.cbHourFrom3.TabIndex = 166;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(90, 9);
            this.label50.Name = "label50";
            this.label50.TabIndex = 167;
            this.label50.Text = ":";
            // 
            // cbMinuteFrom3
            // 
            this.cbMinuteFrom3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom3.FormattingEnabled = true;
            this.cbMinuteFrom3.Location = new System.Drawing.Point(100, 6);
            this.cbMinuteFrom3.Name = "cbMinuteFrom3";
            this.cbMinuteFrom3.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteFrom3.TabIndex = 168;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(160, 9);
            this.label51.Name = "label51";
            this.label51.TabIndex = 169;
            this.label51.Text = "To";
            // 
            // cbHourTo3
            // 
            this.cbHourTo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo3.FormattingEnabled = true;
            this.cbHourTo3.Location = new System.Drawing.Point(186, 6);
            this.cbHourTo3.Name = "cbHourTo3";
            this.cbHourTo3.Size = new System.Drawing.Size(45, 21);
            this.cbHourTo3.TabIndex = 170;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(232, 9);
            this.label52.Name = "label52";
            this.label52.TabIndex = 171;
            this.label52.Text = ":";
            // 
            // cbMinuteTo3
            // 
            this.cbMinuteTo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo3.FormattingEnabled = true;
            this.cbMinuteTo3.Location = new System.Drawing.Point(242, 6);
            this.cbMinuteTo3.Name = "cbMinuteTo3";
            this.cbMinuteTo3.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteTo3.TabIndex = 172;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(300, 9);
            this.label48.Name = "label48";
            this.label48.TabIndex = 173;
            this.label48.Text = "Move to";
            // 
            // cbLastShiftMoveTo3
            // 
            this.cbLastShiftMoveTo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLastShiftMoveTo3.FormattingEnabled = true;
            this.cbLastShiftMoveTo3.Location = new System.Drawing.Point(352, 6);
            this.cbLastShiftMoveTo3.Name = "cbLastShiftMoveTo3";
            this.cbLastShiftMoveTo3.Size = new System.Drawing.Size(200, 21);
            this.cbLastShiftMoveTo3.TabIndex = 174;
            // 
            // cbLastShift4
            // 
            this.cbLastShift4.AutoSize = true;
            this.cbLastShift4.Location = new System.Drawing.Point(10, 260);
            this.cbLastShift4.Name = "cbLastShift4";
            this.cbLastShift4.TabIndex = 175;
            this.cbLastShift4.Text = "Rule 4";
            this.cbLastShift4.UseVisualStyleBackColor = true;
            this.cbLastShift4.CheckedChanged += new System.EventHandler(this.cbLastShift4_CheckedChanged);
            // 
            // panLastShift4
            // 
            this.panLastShift4.Controls.Add(this.label54);
            this.panLastShift4.Controls.Add(this.cbHourFrom4);
            this.panLastShift4.Controls.Add(this.label55);
            this.panLastShift4.Controls.Add(this.cbMinuteFrom4);
            this.panLastShift4.Controls.Add(this.label56);
            this.panLastShift4.Controls.Add(this.cbHourTo4);
            this.panLastShift4.Controls.Add(this.label57);
            this.panLastShift4.Controls.Add(this.cbMinuteTo4);
            this.panLastShift4.Controls.Add(this.label53);
            this.panLastShift4.Controls.Add(this.cbLastShiftMoveTo4);
            this.panLastShift4.Enabled = false;
            this.panLastShift4.Location = new System.Drawing.Point(90, 252);
            this.panLastShift4.Name = "panLastShift4";
            this.panLastShift4.Size = new System.Drawing.Size(570, 36);
            this.panLastShift4.TabIndex = 176;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(4, 9);
            this.label54.Name = "label54";
            this.label54.TabIndex = 177;
            this.label54.Text = "From";
            // 
            // cbHourFrom4
            // 
            this.cbHourFrom4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourFrom4.FormattingEnabled = true;
            this.cbHourFrom4.Location = new System.Drawing.Point(44, 6);
            this.cbHourFrom4.Name = "cbHourFrom4";
            this.cbHourFrom4.Size = new System.Drawing.Size(45, 21);
            this.cbHourFrom4.TabIndex = 178;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(90, 9);
            this.label55.Name = "label55";
            this.label55.TabIndex = 179;
            this.label55.Text = ":";
            // 
            // cbMinuteFrom4
            // 
            this.cbMinuteFrom4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteFrom4.FormattingEnabled = true;
            this.cbMinuteFrom4.Location = new System.Drawing.Point(100, 6);
            this.cbMinuteFrom4.Name = "cbMinuteFrom4";
            this.cbMinuteFrom4.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteFrom4.TabIndex = 180;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(160, 9);
            this.label56.Name = "label56";
            this.label56.TabIndex = 181;
            this.label56.Text = "To";
            // 
            // cbHourTo4
            // 
            this.cbHourTo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHourTo4.FormattingEnabled = true;
            this.cbHourTo4.Location = new System.Drawing.Point(186, 6);
            this.cbHourTo4.Name = "cbHourTo4";
            this.cbHourTo4.Size = new System.Drawing.Size(45, 21);
            this.cbHourTo4.TabIndex = 182;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(232, 9);
            this.label57.Name = "label57";
            this.label57.TabIndex = 183;
            this.label57.Text = ":";
            // 
            // cbMinuteTo4
            // 
            this.cbMinuteTo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinuteTo4.FormattingEnabled = true;
            this.cbMinuteTo4.Location = new System.Drawing.Point(242, 6);
            this.cbMinuteTo4.Name = "cbMinuteTo4";
            this.cbMinuteTo4.Size = new System.Drawing.Size(45, 21);
            this.cbMinuteTo4.TabIndex = 184;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(300, 9);
            this.label53.Name = "label53";
            this.label53.TabIndex = 185;
            this.label53.Text = "Move to";
            // 
            // cbLastShiftMoveTo4
            // 
            this.cbLastShiftMoveTo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLastShiftMoveTo4.FormattingEnabled = true;
            this.cbLastShiftMoveTo4.Location = new System.Drawing.Point(352, 6);
            this.cbLastShiftMoveTo4.Name = "cbLastShiftMoveTo4";
            this.cbLastShiftMoveTo4.Size = new System.Drawing.Size(200, 21);
            this.cbLastShiftMoveTo4.TabIndex = 186;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnSaveDefaultRules);
            this.panel8.Controls.Add(this.btnCancelDefaultRules);
            this.panel8.Location = new System.Drawing.Point(6, 432);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(400, 32);
            this.panel8.TabIndex = 187;
            // 
            // btnSaveDefaultRules
            // 
            this.btnSaveDefaultRules.Location = new System.Drawing.Point(0, 4);
            this.btnSaveDefaultRules.Name = "btnSaveDefaultRules";
            this.btnSaveDefaultRules.Size = new System.Drawing.Size(85, 23);
            this.btnSaveDefaultRules.TabIndex = 188;
            this.btnSaveDefaultRules.Text = "Save";
            this.btnSaveDefaultRules.UseVisualStyleBackColor = true;
            this.btnSaveDefaultRules.Click += new System.EventHandler(this.btnSaveDefaultRules_Click);
            // 
            // btnCancelDefaultRules
            // 
            this.btnCancelDefaultRules.Location = new System.Drawing.Point(91, 4);
            this.btnCancelDefaultRules.Name = "btnCancelDefaultRules";
            this.btnCancelDefaultRules.Size = new System.Drawing.Size(85, 23);
            this.btnCancelDefaultRules.TabIndex = 189;
            this.btnCancelDefaultRules.Text = "Cancel";
            this.btnCancelDefaultRules.UseVisualStyleBackColor = true;
            this.btnCancelDefaultRules.Click += new System.EventHandler(this.btnCancelDefaultRules_Click);
            // 
            // ofdBrowseFile
            // 
            this.ofdBrowseFile.FileName = "";
            // 
            // ucExportBatches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbExportBatchDetails);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucExportBatches";
            this.Size = new System.Drawing.Size(1260, 680);
            this.Load += new System.EventHandler(this.ucExportBatches_Load);
            this.gbExportBatchDetails.ResumeLayout(false);
            this.gbExportBatchDetails.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcExportBatch)).EndInit();
            this.tcExportBatch.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.imageGroupBox1.ResumeLayout(false);
            this.imageGroupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.imageGroupBox4.ResumeLayout(false);
            this.imageGroupBox4.PerformLayout();
            this.imageGroupBox5.ResumeLayout(false);
            this.imageGroupBox5.PerformLayout();
            this.imageGroupBox6.ResumeLayout(false);
            this.imageGroupBox6.PerformLayout();
            this.imageGroupBox2.ResumeLayout(false);
            this.imageGroupBox2.PerformLayout();
            this.gbBatchColumn.ResumeLayout(false);
            this.gbBatchColumn.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panBonusTime.ResumeLayout(false);
            this.panBonusTime.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.imageGroupBox3.ResumeLayout(false);
            this.imageGroupBox3.PerformLayout();
            this.gbLastShiftRule.ResumeLayout(false);
            this.gbLastShiftRule.PerformLayout();
            this.panLastShift1.ResumeLayout(false);
            this.panLastShift1.PerformLayout();
            this.panLastShift2.ResumeLayout(false);
            this.panLastShift2.PerformLayout();
            this.panLastShift3.ResumeLayout(false);
            this.panLastShift3.PerformLayout();
            this.panLastShift4.ResumeLayout(false);
            this.panLastShift4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
