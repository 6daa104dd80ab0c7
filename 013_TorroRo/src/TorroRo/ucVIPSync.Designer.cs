namespace TorroRo
{
    partial class ucVIPSync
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucVIPSync));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSyncOn = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpSyncSettings = new System.Windows.Forms.TabPage();
            this.lblFieldAllocations = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbSyncTerminatedEmployees = new System.Windows.Forms.CheckBox();
            this.chbSelectEmployees = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbVIPPremier = new System.Windows.Forms.RadioButton();
            this.rbVIPClassic = new System.Windows.Forms.RadioButton();
            this.btnSaveVIPType = new System.Windows.Forms.Button();
            this.btnVIPSyncNow = new System.Windows.Forms.Button();
            this.tpAutomaticSync = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panAutoSync = new System.Windows.Forms.Panel();
            this.gbWeekly = new System.Windows.Forms.GroupBox();
            this.cbWeeklyHour = new System.Windows.Forms.ComboBox();
            this.cbWeeklyMinute = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbWeeklyDay = new System.Windows.Forms.ComboBox();
            this.rbEveryMinutes = new System.Windows.Forms.RadioButton();
            this.gbEveryday = new System.Windows.Forms.GroupBox();
            this.cbEveryDayHour = new System.Windows.Forms.ComboBox();
            this.cbEveryDayMinute = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gbEveryMinutes = new System.Windows.Forms.GroupBox();
            this.txtSyncEveryXMinutes = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbWeekly = new System.Windows.Forms.RadioButton();
            this.rbEveryDay = new System.Windows.Forms.RadioButton();
            this.tpCompanies = new System.Windows.Forms.TabPage();
            this.gbDeleteCompany = new System.Windows.Forms.GroupBox();
            this.lblSelectedCompany = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDeleteCompany = new System.Windows.Forms.Button();
            this.gbAddCompany = new System.Windows.Forms.GroupBox();
            this.btnAddCompany = new System.Windows.Forms.Button();
            this.txtNewCompany = new System.Windows.Forms.TextBox();
            this.lbCompanies = new System.Windows.Forms.ListBox();
            this.tpLogin = new System.Windows.Forms.TabPage();
            this.tcCompanyLoginDetails = new System.Windows.Forms.TabControl();
            this.tbFieldAllocations = new System.Windows.Forms.TabPage();
            this.tcCompanyFieldAllocations = new System.Windows.Forms.TabControl();
            this.tcMain.SuspendLayout();
            this.tpSyncSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpAutomaticSync.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panAutoSync.SuspendLayout();
            this.gbWeekly.SuspendLayout();
            this.gbEveryday.SuspendLayout();
            this.gbEveryMinutes.SuspendLayout();
            this.tpCompanies.SuspendLayout();
            this.gbDeleteCompany.SuspendLayout();
            this.gbAddCompany.SuspendLayout();
            this.tpLogin.SuspendLayout();
            this.tbFieldAllocations.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "While NAKO is open, synchronize VIP every";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Automatic synchronization is on:";
            // 
            // cbSyncOn
            // 
            this.cbSyncOn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbSyncOn.AutoSize = true;
            this.cbSyncOn.Location = new System.Drawing.Point(326, 15);
            this.cbSyncOn.Name = "cbSyncOn";
            this.cbSyncOn.Size = new System.Drawing.Size(15, 14);
            this.cbSyncOn.TabIndex = 2;
            this.cbSyncOn.UseVisualStyleBackColor = true;
            this.cbSyncOn.CheckedChanged += new System.EventHandler(this.cbSyncOn_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(235, 288);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpSyncSettings);
            this.tcMain.Controls.Add(this.tpAutomaticSync);
            this.tcMain.Controls.Add(this.tpCompanies);
            this.tcMain.Controls.Add(this.tpLogin);
            this.tcMain.Controls.Add(this.tbFieldAllocations);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(877, 585);
            this.tcMain.TabIndex = 1;
            // 
            // tpSyncSettings
            // 
            this.tpSyncSettings.Controls.Add(this.lblFieldAllocations);
            this.tpSyncSettings.Controls.Add(this.groupBox1);
            this.tpSyncSettings.Controls.Add(this.btnVIPSyncNow);
            this.tpSyncSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSyncSettings.Name = "tpSyncSettings";
            this.tpSyncSettings.Size = new System.Drawing.Size(869, 559);
            this.tpSyncSettings.TabIndex = 2;
            this.tpSyncSettings.Text = "Sync Settings";
            this.tpSyncSettings.UseVisualStyleBackColor = true;
            // 
            // lblFieldAllocations
            // 
            this.lblFieldAllocations.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFieldAllocations.AutoSize = true;
            this.lblFieldAllocations.Location = new System.Drawing.Point(251, 158);
            this.lblFieldAllocations.Name = "lblFieldAllocations";
            this.lblFieldAllocations.Size = new System.Drawing.Size(335, 13);
            this.lblFieldAllocations.TabIndex = 3;
            this.lblFieldAllocations.Text = "Please go to the \'Field Allocations\' tab and select and save the fields. ";
            this.lblFieldAllocations.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.cbSyncTerminatedEmployees);
            this.groupBox1.Controls.Add(this.chbSelectEmployees);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.btnSaveVIPType);
            this.groupBox1.Location = new System.Drawing.Point(139, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(591, 153);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // cbSyncTerminatedEmployees
            // 
            this.cbSyncTerminatedEmployees.AutoSize = true;
            this.cbSyncTerminatedEmployees.Location = new System.Drawing.Point(6, 73);
            this.cbSyncTerminatedEmployees.Name = "cbSyncTerminatedEmployees";
            this.cbSyncTerminatedEmployees.Size = new System.Drawing.Size(240, 17);
            this.cbSyncTerminatedEmployees.TabIndex = 3;
            this.cbSyncTerminatedEmployees.Text = "Synchronize Terminated Employees from VIP.";
            this.cbSyncTerminatedEmployees.UseVisualStyleBackColor = true;
            this.cbSyncTerminatedEmployees.CheckedChanged += new System.EventHandler(this.cbSyncTerminatedEmployees_CheckedChanged);
            // 
            // chbSelectEmployees
            // 
            this.chbSelectEmployees.AutoSize = true;
            this.chbSelectEmployees.Location = new System.Drawing.Point(6, 49);
            this.chbSelectEmployees.Name = "chbSelectEmployees";
            this.chbSelectEmployees.Size = new System.Drawing.Size(579, 17);
            this.chbSelectEmployees.TabIndex = 2;
            this.chbSelectEmployees.Text = "Allow me to select the employees to sync. (Please Note that selecting this option" +
    " will DISABLE the auto sync function)";
            this.chbSelectEmployees.UseVisualStyleBackColor = true;
            this.chbSelectEmployees.CheckedChanged += new System.EventHandler(this.chbSelectEmployees_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.rbVIPPremier);
            this.panel1.Controls.Add(this.rbVIPClassic);
            this.panel1.Location = new System.Drawing.Point(206, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 24);
            this.panel1.TabIndex = 0;
            // 
            // rbVIPPremier
            // 
            this.rbVIPPremier.AutoSize = true;
            this.rbVIPPremier.Location = new System.Drawing.Point(87, 3);
            this.rbVIPPremier.Name = "rbVIPPremier";
            this.rbVIPPremier.Size = new System.Drawing.Size(80, 17);
            this.rbVIPPremier.TabIndex = 0;
            this.rbVIPPremier.TabStop = true;
            this.rbVIPPremier.Text = "VIP Premier";
            this.rbVIPPremier.UseVisualStyleBackColor = true;
            // 
            // rbVIPClassic
            // 
            this.rbVIPClassic.AutoSize = true;
            this.rbVIPClassic.Location = new System.Drawing.Point(3, 3);
            this.rbVIPClassic.Name = "rbVIPClassic";
            this.rbVIPClassic.Size = new System.Drawing.Size(78, 17);
            this.rbVIPClassic.TabIndex = 0;
            this.rbVIPClassic.TabStop = true;
            this.rbVIPClassic.Text = "VIP Classic";
            this.rbVIPClassic.UseVisualStyleBackColor = true;
            // 
            // btnSaveVIPType
            // 
            this.btnSaveVIPType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSaveVIPType.BackColor = System.Drawing.Color.White;
            this.btnSaveVIPType.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveVIPType.Image")));
            this.btnSaveVIPType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveVIPType.Location = new System.Drawing.Point(240, 96);
            this.btnSaveVIPType.Name = "btnSaveVIPType";
            this.btnSaveVIPType.Size = new System.Drawing.Size(105, 38);
            this.btnSaveVIPType.TabIndex = 1;
            this.btnSaveVIPType.Text = "Save";
            this.btnSaveVIPType.UseVisualStyleBackColor = false;
            this.btnSaveVIPType.Click += new System.EventHandler(this.btnSaveVIPType_Click);
            // 
            // btnVIPSyncNow
            // 
            this.btnVIPSyncNow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnVIPSyncNow.BackColor = System.Drawing.Color.White;
            this.btnVIPSyncNow.Enabled = false;
            this.btnVIPSyncNow.Image = ((System.Drawing.Image)(resources.GetObject("btnVIPSyncNow.Image")));
            this.btnVIPSyncNow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVIPSyncNow.Location = new System.Drawing.Point(358, 177);
            this.btnVIPSyncNow.Name = "btnVIPSyncNow";
            this.btnVIPSyncNow.Size = new System.Drawing.Size(153, 38);
            this.btnVIPSyncNow.TabIndex = 1;
            this.btnVIPSyncNow.Text = "Synchronize Now";
            this.btnVIPSyncNow.UseVisualStyleBackColor = false;
            this.btnVIPSyncNow.Click += new System.EventHandler(this.btnVIPSyncNow_Click);
            // 
            // tpAutomaticSync
            // 
            this.tpAutomaticSync.Controls.Add(this.groupBox2);
            this.tpAutomaticSync.Location = new System.Drawing.Point(4, 22);
            this.tpAutomaticSync.Name = "tpAutomaticSync";
            this.tpAutomaticSync.Padding = new System.Windows.Forms.Padding(3);
            this.tpAutomaticSync.Size = new System.Drawing.Size(869, 559);
            this.tpAutomaticSync.TabIndex = 0;
            this.tpAutomaticSync.Text = "Automatic Sync";
            this.tpAutomaticSync.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.panAutoSync);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.cbSyncOn);
            this.groupBox2.Location = new System.Drawing.Point(148, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(542, 323);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // panAutoSync
            // 
            this.panAutoSync.Controls.Add(this.gbWeekly);
            this.panAutoSync.Controls.Add(this.rbEveryMinutes);
            this.panAutoSync.Controls.Add(this.gbEveryday);
            this.panAutoSync.Controls.Add(this.gbEveryMinutes);
            this.panAutoSync.Controls.Add(this.rbWeekly);
            this.panAutoSync.Controls.Add(this.rbEveryDay);
            this.panAutoSync.Enabled = false;
            this.panAutoSync.Location = new System.Drawing.Point(6, 35);
            this.panAutoSync.Name = "panAutoSync";
            this.panAutoSync.Size = new System.Drawing.Size(530, 247);
            this.panAutoSync.TabIndex = 8;
            // 
            // gbWeekly
            // 
            this.gbWeekly.Controls.Add(this.cbWeeklyHour);
            this.gbWeekly.Controls.Add(this.cbWeeklyMinute);
            this.gbWeekly.Controls.Add(this.label6);
            this.gbWeekly.Controls.Add(this.label5);
            this.gbWeekly.Controls.Add(this.cbWeeklyDay);
            this.gbWeekly.Enabled = false;
            this.gbWeekly.Location = new System.Drawing.Point(19, 163);
            this.gbWeekly.Name = "gbWeekly";
            this.gbWeekly.Size = new System.Drawing.Size(502, 68);
            this.gbWeekly.TabIndex = 8;
            this.gbWeekly.TabStop = false;
            // 
            // cbWeeklyHour
            // 
            this.cbWeeklyHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeeklyHour.FormattingEnabled = true;
            this.cbWeeklyHour.Location = new System.Drawing.Point(30, 41);
            this.cbWeeklyHour.Name = "cbWeeklyHour";
            this.cbWeeklyHour.Size = new System.Drawing.Size(59, 21);
            this.cbWeeklyHour.TabIndex = 3;
            // 
            // cbWeeklyMinute
            // 
            this.cbWeeklyMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeeklyMinute.FormattingEnabled = true;
            this.cbWeeklyMinute.Location = new System.Drawing.Point(110, 41);
            this.cbWeeklyMinute.Name = "cbWeeklyMinute";
            this.cbWeeklyMinute.Size = new System.Drawing.Size(59, 21);
            this.cbWeeklyMinute.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "at";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(94, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = ":";
            // 
            // cbWeeklyDay
            // 
            this.cbWeeklyDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeeklyDay.FormattingEnabled = true;
            this.cbWeeklyDay.Location = new System.Drawing.Point(11, 13);
            this.cbWeeklyDay.Name = "cbWeeklyDay";
            this.cbWeeklyDay.Size = new System.Drawing.Size(204, 21);
            this.cbWeeklyDay.TabIndex = 0;
            // 
            // rbEveryMinutes
            // 
            this.rbEveryMinutes.AutoSize = true;
            this.rbEveryMinutes.Location = new System.Drawing.Point(3, 3);
            this.rbEveryMinutes.Name = "rbEveryMinutes";
            this.rbEveryMinutes.Size = new System.Drawing.Size(102, 17);
            this.rbEveryMinutes.TabIndex = 6;
            this.rbEveryMinutes.TabStop = true;
            this.rbEveryMinutes.Text = "Every X Minutes";
            this.rbEveryMinutes.UseVisualStyleBackColor = true;
            this.rbEveryMinutes.CheckedChanged += new System.EventHandler(this.rbEveryMinutes_CheckedChanged);
            // 
            // gbEveryday
            // 
            this.gbEveryday.Controls.Add(this.cbEveryDayHour);
            this.gbEveryday.Controls.Add(this.cbEveryDayMinute);
            this.gbEveryday.Controls.Add(this.label4);
            this.gbEveryday.Enabled = false;
            this.gbEveryday.Location = new System.Drawing.Point(19, 90);
            this.gbEveryday.Name = "gbEveryday";
            this.gbEveryday.Size = new System.Drawing.Size(502, 44);
            this.gbEveryday.TabIndex = 7;
            this.gbEveryday.TabStop = false;
            // 
            // cbEveryDayHour
            // 
            this.cbEveryDayHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEveryDayHour.FormattingEnabled = true;
            this.cbEveryDayHour.Location = new System.Drawing.Point(12, 14);
            this.cbEveryDayHour.Name = "cbEveryDayHour";
            this.cbEveryDayHour.Size = new System.Drawing.Size(59, 21);
            this.cbEveryDayHour.TabIndex = 0;
            // 
            // cbEveryDayMinute
            // 
            this.cbEveryDayMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEveryDayMinute.FormattingEnabled = true;
            this.cbEveryDayMinute.Location = new System.Drawing.Point(92, 14);
            this.cbEveryDayMinute.Name = "cbEveryDayMinute";
            this.cbEveryDayMinute.Size = new System.Drawing.Size(59, 21);
            this.cbEveryDayMinute.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(76, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = ":";
            // 
            // gbEveryMinutes
            // 
            this.gbEveryMinutes.Controls.Add(this.label1);
            this.gbEveryMinutes.Controls.Add(this.txtSyncEveryXMinutes);
            this.gbEveryMinutes.Controls.Add(this.label3);
            this.gbEveryMinutes.Enabled = false;
            this.gbEveryMinutes.Location = new System.Drawing.Point(19, 16);
            this.gbEveryMinutes.Name = "gbEveryMinutes";
            this.gbEveryMinutes.Size = new System.Drawing.Size(502, 46);
            this.gbEveryMinutes.TabIndex = 5;
            this.gbEveryMinutes.TabStop = false;
            // 
            // txtSyncEveryXMinutes
            // 
            this.txtSyncEveryXMinutes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSyncEveryXMinutes.Location = new System.Drawing.Point(230, 16);
            this.txtSyncEveryXMinutes.Name = "txtSyncEveryXMinutes";
            this.txtSyncEveryXMinutes.Size = new System.Drawing.Size(100, 20);
            this.txtSyncEveryXMinutes.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(336, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "minutes.";
            // 
            // rbWeekly
            // 
            this.rbWeekly.AutoSize = true;
            this.rbWeekly.Location = new System.Drawing.Point(3, 140);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(91, 17);
            this.rbWeekly.TabIndex = 6;
            this.rbWeekly.TabStop = true;
            this.rbWeekly.Text = "Weekly Every";
            this.rbWeekly.UseVisualStyleBackColor = true;
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.rbWeekly_CheckedChanged);
            // 
            // rbEveryDay
            // 
            this.rbEveryDay.AutoSize = true;
            this.rbEveryDay.Location = new System.Drawing.Point(3, 71);
            this.rbEveryDay.Name = "rbEveryDay";
            this.rbEveryDay.Size = new System.Drawing.Size(87, 17);
            this.rbEveryDay.TabIndex = 6;
            this.rbEveryDay.TabStop = true;
            this.rbEveryDay.Text = "Every Day At";
            this.rbEveryDay.UseVisualStyleBackColor = true;
            this.rbEveryDay.CheckedChanged += new System.EventHandler(this.rbEveryDay_CheckedChanged);
            // 
            // tpCompanies
            // 
            this.tpCompanies.Controls.Add(this.gbDeleteCompany);
            this.tpCompanies.Controls.Add(this.gbAddCompany);
            this.tpCompanies.Controls.Add(this.lbCompanies);
            this.tpCompanies.Location = new System.Drawing.Point(4, 22);
            this.tpCompanies.Name = "tpCompanies";
            this.tpCompanies.Size = new System.Drawing.Size(869, 559);
            this.tpCompanies.TabIndex = 4;
            this.tpCompanies.Text = "Companies";
            this.tpCompanies.UseVisualStyleBackColor = true;
            // 
            // gbDeleteCompany
            // 
            this.gbDeleteCompany.Controls.Add(this.lblSelectedCompany);
            this.gbDeleteCompany.Controls.Add(this.label7);
            this.gbDeleteCompany.Controls.Add(this.btnDeleteCompany);
            this.gbDeleteCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDeleteCompany.Enabled = false;
            this.gbDeleteCompany.Location = new System.Drawing.Point(120, 90);
            this.gbDeleteCompany.Name = "gbDeleteCompany";
            this.gbDeleteCompany.Size = new System.Drawing.Size(749, 88);
            this.gbDeleteCompany.TabIndex = 2;
            this.gbDeleteCompany.TabStop = false;
            this.gbDeleteCompany.Text = "Delete Selected Company";
            // 
            // lblSelectedCompany
            // 
            this.lblSelectedCompany.AutoSize = true;
            this.lblSelectedCompany.Location = new System.Drawing.Point(352, 19);
            this.lblSelectedCompany.Name = "lblSelectedCompany";
            this.lblSelectedCompany.Size = new System.Drawing.Size(10, 13);
            this.lblSelectedCompany.TabIndex = 2;
            this.lblSelectedCompany.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(247, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Selected Company:";
            // 
            // btnDeleteCompany
            // 
            this.btnDeleteCompany.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteCompany.Image")));
            this.btnDeleteCompany.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteCompany.Location = new System.Drawing.Point(312, 46);
            this.btnDeleteCompany.Name = "btnDeleteCompany";
            this.btnDeleteCompany.Size = new System.Drawing.Size(105, 35);
            this.btnDeleteCompany.TabIndex = 1;
            this.btnDeleteCompany.Text = "Delete";
            this.btnDeleteCompany.UseVisualStyleBackColor = true;
            this.btnDeleteCompany.Click += new System.EventHandler(this.btnDeleteCompany_Click);
            // 
            // gbAddCompany
            // 
            this.gbAddCompany.Controls.Add(this.btnAddCompany);
            this.gbAddCompany.Controls.Add(this.txtNewCompany);
            this.gbAddCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAddCompany.Location = new System.Drawing.Point(120, 0);
            this.gbAddCompany.Name = "gbAddCompany";
            this.gbAddCompany.Size = new System.Drawing.Size(749, 90);
            this.gbAddCompany.TabIndex = 1;
            this.gbAddCompany.TabStop = false;
            this.gbAddCompany.Text = "Add Company";
            // 
            // btnAddCompany
            // 
            this.btnAddCompany.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCompany.Image")));
            this.btnAddCompany.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddCompany.Location = new System.Drawing.Point(312, 50);
            this.btnAddCompany.Name = "btnAddCompany";
            this.btnAddCompany.Size = new System.Drawing.Size(105, 35);
            this.btnAddCompany.TabIndex = 1;
            this.btnAddCompany.Text = "Add";
            this.btnAddCompany.UseVisualStyleBackColor = true;
            this.btnAddCompany.Click += new System.EventHandler(this.btnAddCompany_Click);
            // 
            // txtNewCompany
            // 
            this.txtNewCompany.Location = new System.Drawing.Point(300, 24);
            this.txtNewCompany.Name = "txtNewCompany";
            this.txtNewCompany.Size = new System.Drawing.Size(100, 20);
            this.txtNewCompany.TabIndex = 0;
            // 
            // lbCompanies
            // 
            this.lbCompanies.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbCompanies.FormattingEnabled = true;
            this.lbCompanies.Location = new System.Drawing.Point(0, 0);
            this.lbCompanies.Name = "lbCompanies";
            this.lbCompanies.Size = new System.Drawing.Size(120, 559);
            this.lbCompanies.TabIndex = 0;
            this.lbCompanies.SelectedIndexChanged += new System.EventHandler(this.lbCompanies_SelectedIndexChanged);
            // 
            // tpLogin
            // 
            this.tpLogin.Controls.Add(this.tcCompanyLoginDetails);
            this.tpLogin.Location = new System.Drawing.Point(4, 22);
            this.tpLogin.Name = "tpLogin";
            this.tpLogin.Padding = new System.Windows.Forms.Padding(3);
            this.tpLogin.Size = new System.Drawing.Size(869, 559);
            this.tpLogin.TabIndex = 1;
            this.tpLogin.Text = "Login Details";
            this.tpLogin.UseVisualStyleBackColor = true;
            // 
            // tcCompanyLoginDetails
            // 
            this.tcCompanyLoginDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCompanyLoginDetails.Location = new System.Drawing.Point(3, 3);
            this.tcCompanyLoginDetails.Name = "tcCompanyLoginDetails";
            this.tcCompanyLoginDetails.SelectedIndex = 0;
            this.tcCompanyLoginDetails.Size = new System.Drawing.Size(863, 553);
            this.tcCompanyLoginDetails.TabIndex = 0;
            // 
            // tbFieldAllocations
            // 
            this.tbFieldAllocations.Controls.Add(this.tcCompanyFieldAllocations);
            this.tbFieldAllocations.Location = new System.Drawing.Point(4, 22);
            this.tbFieldAllocations.Name = "tbFieldAllocations";
            this.tbFieldAllocations.Size = new System.Drawing.Size(869, 559);
            this.tbFieldAllocations.TabIndex = 3;
            this.tbFieldAllocations.Text = "Field Allocations";
            this.tbFieldAllocations.UseVisualStyleBackColor = true;
            // 
            // tcCompanyFieldAllocations
            // 
            this.tcCompanyFieldAllocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCompanyFieldAllocations.Location = new System.Drawing.Point(0, 0);
            this.tcCompanyFieldAllocations.Name = "tcCompanyFieldAllocations";
            this.tcCompanyFieldAllocations.SelectedIndex = 0;
            this.tcCompanyFieldAllocations.Size = new System.Drawing.Size(869, 559);
            this.tcCompanyFieldAllocations.TabIndex = 0;
            // 
            // ucVIPSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tcMain);
            this.Name = "ucVIPSync";
            this.Size = new System.Drawing.Size(877, 585);
            this.tcMain.ResumeLayout(false);
            this.tpSyncSettings.ResumeLayout(false);
            this.tpSyncSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpAutomaticSync.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panAutoSync.ResumeLayout(false);
            this.panAutoSync.PerformLayout();
            this.gbWeekly.ResumeLayout(false);
            this.gbWeekly.PerformLayout();
            this.gbEveryday.ResumeLayout(false);
            this.gbEveryday.PerformLayout();
            this.gbEveryMinutes.ResumeLayout(false);
            this.gbEveryMinutes.PerformLayout();
            this.tpCompanies.ResumeLayout(false);
            this.gbDeleteCompany.ResumeLayout(false);
            this.gbDeleteCompany.PerformLayout();
            this.gbAddCompany.ResumeLayout(false);
            this.gbAddCompany.PerformLayout();
            this.tpLogin.ResumeLayout(false);
            this.tbFieldAllocations.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox cbSyncOn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpAutomaticSync;
        private System.Windows.Forms.TabPage tpLogin;
        private System.Windows.Forms.TabPage tpSyncSettings;
        private System.Windows.Forms.Button btnSaveVIPType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbVIPPremier;
        private System.Windows.Forms.RadioButton rbVIPClassic;
        private System.Windows.Forms.TextBox txtSyncEveryXMinutes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tcCompanyLoginDetails;
        private System.Windows.Forms.TabPage tbFieldAllocations;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnVIPSyncNow;
        private System.Windows.Forms.Panel panAutoSync;
        private System.Windows.Forms.GroupBox gbWeekly;
        private System.Windows.Forms.ComboBox cbWeeklyHour;
        private System.Windows.Forms.ComboBox cbWeeklyMinute;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbWeeklyDay;
        private System.Windows.Forms.RadioButton rbEveryMinutes;
        private System.Windows.Forms.GroupBox gbEveryday;
        private System.Windows.Forms.ComboBox cbEveryDayHour;
        private System.Windows.Forms.ComboBox cbEveryDayMinute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbEveryMinutes;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbEveryDay;
        private System.Windows.Forms.TabPage tpCompanies;
        private System.Windows.Forms.GroupBox gbDeleteCompany;
        private System.Windows.Forms.Label lblSelectedCompany;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnDeleteCompany;
        private System.Windows.Forms.GroupBox gbAddCompany;
        private System.Windows.Forms.Button btnAddCompany;
        private System.Windows.Forms.TextBox txtNewCompany;
        private System.Windows.Forms.ListBox lbCompanies;
        private System.Windows.Forms.TabControl tcCompanyFieldAllocations;
        private System.Windows.Forms.CheckBox chbSelectEmployees;
        private System.Windows.Forms.Label lblFieldAllocations;
        private System.Windows.Forms.CheckBox cbSyncTerminatedEmployees;


    }
}
