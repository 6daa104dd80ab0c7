namespace IXLEVEX.edit_forms
{
    partial class frmMySettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMySettings));
            this.cbOne = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbThree = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTwo = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbDisplay = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbVIPEmployeeIDAlphaNumerical = new System.Windows.Forms.RadioButton();
            this.rbVIPEmployeeIDNumerical = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbClockSystemCodeAlphaNumerical = new System.Windows.Forms.RadioButton();
            this.rbClockSystemCodeNumeric = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rb24Hours = new System.Windows.Forms.RadioButton();
            this.rbAMPM = new System.Windows.Forms.RadioButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gbAutoSyncSettings = new ImageGroupBoxApplication.ImageGroupBox();
            this.cbAutoBiostarSyncAutoCalculateRules = new System.Windows.Forms.CheckBox();
            this.panAutomaticSyncDaily = new System.Windows.Forms.Panel();
            this.cbAutoDailySyncMinutes = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbAutoDailySyncHours = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rbSyncDaily = new System.Windows.Forms.RadioButton();
            this.rbAutomaticallySyncEveryMinutes = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSyncAutoMinutes = new System.Windows.Forms.TextBox();
            this.cbSyncOnStartup = new System.Windows.Forms.CheckBox();
            this.xpAutoUpdate = new DevExpress.XtraTab.XtraTabPage();
            this.cbRemoveUpdateFiles = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbEnableAutomaticUpdating = new System.Windows.Forms.CheckBox();
            this.gbAutomaticUpdateSettings = new ImageGroupBoxApplication.ImageGroupBox();
            this.btnBrowseUpdateSaveToLocation = new System.Windows.Forms.Button();
            this.txtSaveUpdateToLocation = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnBrowseUpdateGetFromLocation = new System.Windows.Forms.Button();
            this.txtUpdateGetFromLocation = new System.Windows.Forms.TextBox();
            this.rbUpdateFromCustomLocation = new System.Windows.Forms.RadioButton();
            this.rbUpdateFromLanvatiaServer = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.gbAutoSyncSettings.SuspendLayout();
            this.panAutomaticSyncDaily.SuspendLayout();
            this.xpAutoUpdate.SuspendLayout();
            this.gbAutomaticUpdateSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbOne
            // 
            this.cbOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOne.FormattingEnabled = true;
            this.cbOne.Location = new System.Drawing.Point(106, 16);
            this.cbOne.Name = "cbOne";
            this.cbOne.Size = new System.Drawing.Size(121, 21);
            this.cbOne.TabIndex = 0;
            this.cbOne.SelectedIndexChanged += new System.EventHandler(this.cbOne_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(233, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "/";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.cbThree);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbTwo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbOne);
            this.groupBox1.Location = new System.Drawing.Point(49, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 43);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display my date as:";
            // 
            // cbThree
            // 
            this.cbThree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbThree.FormattingEnabled = true;
            this.cbThree.Location = new System.Drawing.Point(396, 16);
            this.cbThree.Name = "cbThree";
            this.cbThree.Size = new System.Drawing.Size(121, 21);
            this.cbThree.TabIndex = 4;
            this.cbThree.SelectedIndexChanged += new System.EventHandler(this.cbThree_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(378, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "/";
            // 
            // cbTwo
            // 
            this.cbTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTwo.FormattingEnabled = true;
            this.cbTwo.Location = new System.Drawing.Point(251, 16);
            this.cbTwo.Name = "cbTwo";
            this.cbTwo.Size = new System.Drawing.Size(121, 21);
            this.cbTwo.TabIndex = 2;
            this.cbTwo.SelectedIndexChanged += new System.EventHandler(this.cbTwo_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(317, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnCancel.Size = new System.Drawing.Size(105, 38);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.cbDisplay);
            this.groupBox2.Location = new System.Drawing.Point(49, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(617, 53);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "For employees, display:";
            // 
            // cbDisplay
            // 
            this.cbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDisplay.FormattingEnabled = true;
            this.cbDisplay.Location = new System.Drawing.Point(151, 19);
            this.cbDisplay.Name = "cbDisplay";
            this.cbDisplay.Size = new System.Drawing.Size(331, 21);
            this.cbDisplay.TabIndex = 0;
            this.cbDisplay.SelectedIndexChanged += new System.EventHandler(this.cbDisplay_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.rbVIPEmployeeIDAlphaNumerical);
            this.groupBox3.Controls.Add(this.rbVIPEmployeeIDNumerical);
            this.groupBox3.Location = new System.Drawing.Point(49, 190);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(311, 62);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "VIP Employee ID Ordering:";
            // 
            // rbVIPEmployeeIDAlphaNumerical
            // 
            this.rbVIPEmployeeIDAlphaNumerical.AutoSize = true;
            this.rbVIPEmployeeIDAlphaNumerical.Location = new System.Drawing.Point(106, 26);
            this.rbVIPEmployeeIDAlphaNumerical.Name = "rbVIPEmployeeIDAlphaNumerical";
            this.rbVIPEmployeeIDAlphaNumerical.Size = new System.Drawing.Size(100, 17);
            this.rbVIPEmployeeIDAlphaNumerical.TabIndex = 1;
            this.rbVIPEmployeeIDAlphaNumerical.TabStop = true;
            this.rbVIPEmployeeIDAlphaNumerical.Text = "Alpha-numerical";
            this.rbVIPEmployeeIDAlphaNumerical.UseVisualStyleBackColor = true;
            this.rbVIPEmployeeIDAlphaNumerical.CheckedChanged += new System.EventHandler(this.rbVIPEmployeeIDAlphaNumerical_CheckedChanged);
            // 
            // rbVIPEmployeeIDNumerical
            // 
            this.rbVIPEmployeeIDNumerical.AutoSize = true;
            this.rbVIPEmployeeIDNumerical.Location = new System.Drawing.Point(14, 26);
            this.rbVIPEmployeeIDNumerical.Name = "rbVIPEmployeeIDNumerical";
            this.rbVIPEmployeeIDNumerical.Size = new System.Drawing.Size(72, 17);
            this.rbVIPEmployeeIDNumerical.TabIndex = 0;
            this.rbVIPEmployeeIDNumerical.TabStop = true;
            this.rbVIPEmployeeIDNumerical.Text = "Numerical";
            this.rbVIPEmployeeIDNumerical.UseVisualStyleBackColor = true;
            this.rbVIPEmployeeIDNumerical.CheckedChanged += new System.EventHandler(this.rbVIPEmployeeIDNumerical_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.rbClockSystemCodeAlphaNumerical);
            this.groupBox4.Controls.Add(this.rbClockSystemCodeNumeric);
            this.groupBox4.Location = new System.Drawing.Point(370, 190);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 62);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Clock System Code Ordering:";
            // 
            // rbClockSystemCodeAlphaNumerical
            // 
            this.rbClockSystemCodeAlphaNumerical.AutoSize = true;
            this.rbClockSystemCodeAlphaNumerical.Location = new System.Drawing.Point(109, 26);
            this.rbClockSystemCodeAlphaNumerical.Name = "rbClockSystemCodeAlphaNumerical";
            this.rbClockSystemCodeAlphaNumerical.Size = new System.Drawing.Size(100, 17);
            this.rbClockSystemCodeAlphaNumerical.TabIndex = 3;
            this.rbClockSystemCodeAlphaNumerical.TabStop = true;
            this.rbClockSystemCodeAlphaNumerical.Text = "Alpha-numerical";
            this.rbClockSystemCodeAlphaNumerical.UseVisualStyleBackColor = true;
            this.rbClockSystemCodeAlphaNumerical.CheckedChanged += new System.EventHandler(this.rbClockSystemCodeAlphaNumerical_CheckedChanged);
            // 
            // rbClockSystemCodeNumeric
            // 
            this.rbClockSystemCodeNumeric.AutoSize = true;
            this.rbClockSystemCodeNumeric.Location = new System.Drawing.Point(17, 26);
            this.rbClockSystemCodeNumeric.Name = "rbClockSystemCodeNumeric";
            this.rbClockSystemCodeNumeric.Size = new System.Drawing.Size(72, 17);
            this.rbClockSystemCodeNumeric.TabIndex = 2;
            this.rbClockSystemCodeNumeric.TabStop = true;
            this.rbClockSystemCodeNumeric.Text = "Numerical";
            this.rbClockSystemCodeNumeric.UseVisualStyleBackColor = true;
            this.rbClockSystemCodeNumeric.CheckedChanged += new System.EventHandler(this.rbClockSystemCodeNumeric_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(735, 2);
            this.label3.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(735, 26);
            this.label10.TabIndex = 18;
            this.label10.Text = "My Settings";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox5.BackColor = System.Drawing.Color.White;
            this.groupBox5.Controls.Add(this.rb24Hours);
            this.groupBox5.Controls.Add(this.rbAMPM);
            this.groupBox5.Location = new System.Drawing.Point(49, 122);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(617, 62);
            this.groupBox5.TabIndex = 20;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Time Display";
            // 
            // rb24Hours
            // 
            this.rb24Hours.AutoSize = true;
            this.rb24Hours.Location = new System.Drawing.Point(106, 26);
            this.rb24Hours.Name = "rb24Hours";
            this.rb24Hours.Size = new System.Drawing.Size(68, 17);
            this.rb24Hours.TabIndex = 1;
            this.rb24Hours.TabStop = true;
            this.rb24Hours.Text = "24 Hours";
            this.rb24Hours.UseVisualStyleBackColor = true;
            this.rb24Hours.CheckedChanged += new System.EventHandler(this.rb24Hours_CheckedChanged);
            // 
            // rbAMPM
            // 
            this.rbAMPM.AutoSize = true;
            this.rbAMPM.Location = new System.Drawing.Point(14, 26);
            this.rbAMPM.Name = "rbAMPM";
            this.rbAMPM.Size = new System.Drawing.Size(62, 17);
            this.rbAMPM.TabIndex = 0;
            this.rbAMPM.TabStop = true;
            this.rbAMPM.Text = "AM/PM";
            this.rbAMPM.UseVisualStyleBackColor = true;
            this.rbAMPM.CheckedChanged += new System.EventHandler(this.rbAMPM_CheckedChanged);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.xtraTabControl1.Appearance.Options.UseBackColor = true;
            this.xtraTabControl1.AppearancePage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.xtraTabControl1.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
            this.xtraTabControl1.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.xtraTabControl1.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 28);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.PaintStyleName = "PropertyView";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(735, 414);
            this.xtraTabControl1.TabIndex = 21;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xpAutoUpdate});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupBox1);
            this.xtraTabPage1.Controls.Add(this.groupBox5);
            this.xtraTabPage1.Controls.Add(this.groupBox2);
            this.xtraTabPage1.Controls.Add(this.groupBox3);
            this.xtraTabPage1.Controls.Add(this.groupBox4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(733, 393);
            this.xtraTabPage1.Text = "Settings";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gbAutoSyncSettings);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(733, 393);
            this.xtraTabPage2.Text = "Auto Sync";
            // 
            // gbAutoSyncSettings
            // 
            this.gbAutoSyncSettings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gbAutoSyncSettings.BackColor = System.Drawing.Color.White;
            this.gbAutoSyncSettings.Controls.Add(this.cbAutoBiostarSyncAutoCalculateRules);
            this.gbAutoSyncSettings.Controls.Add(this.panAutomaticSyncDaily);
            this.gbAutoSyncSettings.Controls.Add(this.rbSyncDaily);
            this.gbAutoSyncSettings.Controls.Add(this.rbAutomaticallySyncEveryMinutes);
            this.gbAutoSyncSettings.Controls.Add(this.label4);
            this.gbAutoSyncSettings.Controls.Add(this.txtSyncAutoMinutes);
            this.gbAutoSyncSettings.Controls.Add(this.cbSyncOnStartup);
            this.gbAutoSyncSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAutoSyncSettings.ForeColor = System.Drawing.Color.Black;
            this.gbAutoSyncSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("gbAutoSyncSettings.Icon")));
            this.gbAutoSyncSettings.Location = new System.Drawing.Point(159, 3);
            this.gbAutoSyncSettings.Name = "gbAutoSyncSettings";
            this.gbAutoSyncSettings.Size = new System.Drawing.Size(396, 339);
            this.gbAutoSyncSettings.TabIndex = 39;
            this.gbAutoSyncSettings.TabStop = false;
            this.gbAutoSyncSettings.Text = "Automatic BioStar Sync Settings";
            // 
            // cbAutoBiostarSyncAutoCalculateRules
            // 
            this.cbAutoBiostarSyncAutoCalculateRules.AutoSize = true;
            this.cbAutoBiostarSyncAutoCalculateRules.Location = new System.Drawing.Point(18, 150);
            this.cbAutoBiostarSyncAutoCalculateRules.Name = "cbAutoBiostarSyncAutoCalculateRules";
            this.cbAutoBiostarSyncAutoCalculateRules.Size = new System.Drawing.Size(291, 17);
            this.cbAutoBiostarSyncAutoCalculateRules.TabIndex = 7;
            this.cbAutoBiostarSyncAutoCalculateRules.Text = "Automatically calculate rules after a sync (do not prompt)";
            this.cbAutoBiostarSyncAutoCalculateRules.UseVisualStyleBackColor = true;
            this.cbAutoBiostarSyncAutoCalculateRules.CheckedChanged += new System.EventHandler(this.cbAutoBiostarSyncAutoCalculateRules_CheckedChanged);
            // 
            // panAutomaticSyncDaily
            // 
            this.panAutomaticSyncDaily.Controls.Add(this.cbAutoDailySyncMinutes);
            this.panAutomaticSyncDaily.Controls.Add(this.label8);
            this.panAutomaticSyncDaily.Controls.Add(this.cbAutoDailySyncHours);
            this.panAutomaticSyncDaily.Controls.Add(this.label7);
            this.panAutomaticSyncDaily.Enabled = false;
            this.panAutomaticSyncDaily.Location = new System.Drawing.Point(30, 109);
            this.panAutomaticSyncDaily.Name = "panAutomaticSyncDaily";
            this.panAutomaticSyncDaily.Size = new System.Drawing.Size(200, 35);
            this.panAutomaticSyncDaily.TabIndex = 6;
            // 
            // cbAutoDailySyncMinutes
            // 
            this.cbAutoDailySyncMinutes.FormattingEnabled = true;
            this.cbAutoDailySyncMinutes.Location = new System.Drawing.Point(100, 8);
            this.cbAutoDailySyncMinutes.Name = "cbAutoDailySyncMinutes";
            this.cbAutoDailySyncMinutes.Size = new System.Drawing.Size(62, 21);
            this.cbAutoDailySyncMinutes.TabIndex = 3;
            this.cbAutoDailySyncMinutes.SelectedIndexChanged += new System.EventHandler(this.cbAutoDailySyncMinutes_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(167, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "MM";
            // 
            // cbAutoDailySyncHours
            // 
            this.cbAutoDailySyncHours.FormattingEnabled = true;
            this.cbAutoDailySyncHours.Location = new System.Drawing.Point(4, 7);
            this.cbAutoDailySyncHours.Name = "cbAutoDailySyncHours";
            this.cbAutoDailySyncHours.Size = new System.Drawing.Size(62, 21);
            this.cbAutoDailySyncHours.TabIndex = 1;
            this.cbAutoDailySyncHours.SelectedIndexChanged += new System.EventHandler(this.cbAutoDailySyncHours_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(71, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "HH";
            // 
            // rbSyncDaily
            // 
            this.rbSyncDaily.AutoSize = true;
            this.rbSyncDaily.Location = new System.Drawing.Point(18, 86);
            this.rbSyncDaily.Name = "rbSyncDaily";
            this.rbSyncDaily.Size = new System.Drawing.Size(148, 17);
            this.rbSyncDaily.TabIndex = 5;
            this.rbSyncDaily.TabStop = true;
            this.rbSyncDaily.Text = "Automatically sync daily at";
            this.rbSyncDaily.UseVisualStyleBackColor = true;
            this.rbSyncDaily.CheckedChanged += new System.EventHandler(this.rbSyncDaily_CheckedChanged);
            // 
            // rbAutomaticallySyncEveryMinutes
            // 
            this.rbAutomaticallySyncEveryMinutes.AutoSize = true;
            this.rbAutomaticallySyncEveryMinutes.Location = new System.Drawing.Point(18, 63);
            this.rbAutomaticallySyncEveryMinutes.Name = "rbAutomaticallySyncEveryMinutes";
            this.rbAutomaticallySyncEveryMinutes.Size = new System.Drawing.Size(141, 17);
            this.rbAutomaticallySyncEveryMinutes.TabIndex = 4;
            this.rbAutomaticallySyncEveryMinutes.TabStop = true;
            this.rbAutomaticallySyncEveryMinutes.Text = "Automatically sync every";
            this.rbAutomaticallySyncEveryMinutes.UseVisualStyleBackColor = true;
            this.rbAutomaticallySyncEveryMinutes.CheckedChanged += new System.EventHandler(this.rbAutomaticallySyncEveryMinutes_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(236, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "minutes.";
            // 
            // txtSyncAutoMinutes
            // 
            this.txtSyncAutoMinutes.Location = new System.Drawing.Point(163, 62);
            this.txtSyncAutoMinutes.Name = "txtSyncAutoMinutes";
            this.txtSyncAutoMinutes.Size = new System.Drawing.Size(67, 20);
            this.txtSyncAutoMinutes.TabIndex = 2;
            this.txtSyncAutoMinutes.TextChanged += new System.EventHandler(this.txtSyncAutoMinutes_TextChanged);
            // 
            // cbSyncOnStartup
            // 
            this.cbSyncOnStartup.AutoSize = true;
            this.cbSyncOnStartup.Location = new System.Drawing.Point(18, 41);
            this.cbSyncOnStartup.Name = "cbSyncOnStartup";
            this.cbSyncOnStartup.Size = new System.Drawing.Size(137, 17);
            this.cbSyncOnStartup.TabIndex = 0;
            this.cbSyncOnStartup.Text = "Synchronize on start-up";
            this.cbSyncOnStartup.UseVisualStyleBackColor = true;
            this.cbSyncOnStartup.CheckedChanged += new System.EventHandler(this.cbSyncOnStartup_CheckedChanged);
            // 
            // xpAutoUpdate
            // 
            this.xpAutoUpdate.Controls.Add(this.cbRemoveUpdateFiles);
            this.xpAutoUpdate.Controls.Add(this.label6);
            this.xpAutoUpdate.Controls.Add(this.cbEnableAutomaticUpdating);
            this.xpAutoUpdate.Controls.Add(this.gbAutomaticUpdateSettings);
            this.xpAutoUpdate.Name = "xpAutoUpdate";
            this.xpAutoUpdate.Size = new System.Drawing.Size(733, 393);
            this.xpAutoUpdate.Text = "Auto Update";
            // 
            // cbRemoveUpdateFiles
            // 
            this.cbRemoveUpdateFiles.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbRemoveUpdateFiles.AutoSize = true;
            this.cbRemoveUpdateFiles.Location = new System.Drawing.Point(64, 28);
            this.cbRemoveUpdateFiles.Name = "cbRemoveUpdateFiles";
            this.cbRemoveUpdateFiles.Size = new System.Drawing.Size(199, 17);
            this.cbRemoveUpdateFiles.TabIndex = 11;
            this.cbRemoveUpdateFiles.Text = "Remove update files after installation";
            this.cbRemoveUpdateFiles.UseVisualStyleBackColor = true;
            this.cbRemoveUpdateFiles.CheckedChanged += new System.EventHandler(this.cbRemoveUpdateFiles_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(110, 241);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(488, 13);
            this.label6.TabIndex = 42;
            this.label6.Text = "Please remember to make sure this computer has access to the save/retrieve locations of update files.";
            // 
            // cbEnableAutomaticUpdating
            // 
            this.cbEnableAutomaticUpdating.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbEnableAutomaticUpdating.AutoSize = true;
            this.cbEnableAutomaticUpdating.Location = new System.Drawing.Point(64, 7);
            this.cbEnableAutomaticUpdating.Name = "cbEnableAutomaticUpdating";
            this.cbEnableAutomaticUpdating.Size = new System.Drawing.Size(155, 17);
            this.cbEnableAutomaticUpdating.TabIndex = 41;
            this.cbEnableAutomaticUpdating.Text = "Enable Automatic Updating";
            this.cbEnableAutomaticUpdating.UseVisualStyleBackColor = true;
            this.cbEnableAutomaticUpdating.CheckedChanged += new System.EventHandler(this.cbEnableAutomaticUpdating_CheckedChanged);
            // 
            // gbAutomaticUpdateSettings
            // 
            this.gbAutomaticUpdateSettings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gbAutomaticUpdateSettings.BackColor = System.Drawing.Color.White;
            this.gbAutomaticUpdateSettings.Controls.Add(this.btnBrowseUpdateSaveToLocation);
            this.gbAutomaticUpdateSettings.Controls.Add(this.txtSaveUpdateToLocation);
            this.gbAutomaticUpdateSettings.Controls.Add(this.label5);
            this.gbAutomaticUpdateSettings.Controls.Add(this.btnBrowseUpdateGetFromLocation);
            this.gbAutomaticUpdateSettings.Controls.Add(this.txtUpdateGetFromLocation);
            this.gbAutomaticUpdateSettings.Controls.Add(this.rbUpdateFromCustomLocation);
            this.gbAutomaticUpdateSettings.Controls.Add(this.rbUpdateFromLanvatiaServer);
            this.gbAutomaticUpdateSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAutomaticUpdateSettings.ForeColor = System.Drawing.Color.Black;
            this.gbAutomaticUpdateSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("gbAutomaticUpdateSettings.Icon")));
            this.gbAutomaticUpdateSettings.Location = new System.Drawing.Point(58, 53);
            this.gbAutomaticUpdateSettings.Name = "gbAutomaticUpdateSettings";
            this.gbAutomaticUpdateSettings.Size = new System.Drawing.Size(598, 185);
            this.gbAutomaticUpdateSettings.TabIndex = 40;
            this.gbAutomaticUpdateSettings.TabStop = false;
            this.gbAutomaticUpdateSettings.Text = "Automatic Update Settings";
            // 
            // btnBrowseUpdateSaveToLocation
            // 
            this.btnBrowseUpdateSaveToLocation.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseUpdateSaveToLocation.Image")));
            this.btnBrowseUpdateSaveToLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseUpdateSaveToLocation.Location = new System.Drawing.Point(472, 134);
            this.btnBrowseUpdateSaveToLocation.Name = "btnBrowseUpdateSaveToLocation";
            this.btnBrowseUpdateSaveToLocation.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnBrowseUpdateSaveToLocation.Size = new System.Drawing.Size(120, 38);
            this.btnBrowseUpdateSaveToLocation.TabIndex = 10;
            this.btnBrowseUpdateSaveToLocation.Text = "Browse";
            this.btnBrowseUpdateSaveToLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseUpdateSaveToLocation.UseVisualStyleBackColor = true;
            this.btnBrowseUpdateSaveToLocation.Click += new System.EventHandler(this.btnBrowseUpdateSaveToLocation_Click);
            // 
            // txtSaveUpdateToLocation
            // 
            this.txtSaveUpdateToLocation.Location = new System.Drawing.Point(28, 144);
            this.txtSaveUpdateToLocation.Name = "txtSaveUpdateToLocation";
            this.txtSaveUpdateToLocation.Size = new System.Drawing.Size(438, 20);
            this.txtSaveUpdateToLocation.TabIndex = 9;
            this.txtSaveUpdateToLocation.TextChanged += new System.EventHandler(this.txtSaveUpdateToLocation_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Save update to location:";
            // 
            // btnBrowseUpdateGetFromLocation
            // 
            this.btnBrowseUpdateGetFromLocation.Enabled = false;
            this.btnBrowseUpdateGetFromLocation.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseUpdateGetFromLocation.Image")));
            this.btnBrowseUpdateGetFromLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseUpdateGetFromLocation.Location = new System.Drawing.Point(472, 78);
            this.btnBrowseUpdateGetFromLocation.Name = "btnBrowseUpdateGetFromLocation";
            this.btnBrowseUpdateGetFromLocation.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnBrowseUpdateGetFromLocation.Size = new System.Drawing.Size(120, 38);
            this.btnBrowseUpdateGetFromLocation.TabIndex = 7;
            this.btnBrowseUpdateGetFromLocation.Text = "Browse";
            this.btnBrowseUpdateGetFromLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseUpdateGetFromLocation.UseVisualStyleBackColor = true;
            this.btnBrowseUpdateGetFromLocation.Click += new System.EventHandler(this.btnBrowseUpdateGetFromLocation_Click);
            // 
            // txtUpdateGetFromLocation
            // 
            this.txtUpdateGetFromLocation.Enabled = false;
            this.txtUpdateGetFromLocation.Location = new System.Drawing.Point(28, 88);
            this.txtUpdateGetFromLocation.Name = "txtUpdateGetFromLocation";
            this.txtUpdateGetFromLocation.Size = new System.Drawing.Size(438, 20);
            this.txtUpdateGetFromLocation.TabIndex = 6;
            this.txtUpdateGetFromLocation.TextChanged += new System.EventHandler(this.txtUpdateGetFromLocation_TextChanged);
            // 
            // rbUpdateFromCustomLocation
            // 
            this.rbUpdateFromCustomLocation.AutoSize = true;
            this.rbUpdateFromCustomLocation.Location = new System.Drawing.Point(6, 58);
            this.rbUpdateFromCustomLocation.Name = "rbUpdateFromCustomLocation";
            this.rbUpdateFromCustomLocation.Size = new System.Drawing.Size(169, 17);
            this.rbUpdateFromCustomLocation.TabIndex = 1;
            this.rbUpdateFromCustomLocation.TabStop = true;
            this.rbUpdateFromCustomLocation.Text = "Update from a custom location";
            this.rbUpdateFromCustomLocation.UseVisualStyleBackColor = true;
            this.rbUpdateFromCustomLocation.CheckedChanged += new System.EventHandler(this.rbUpdateFromCustomLocation_CheckedChanged);
            // 
            // rbUpdateFromLanvatiaServer
            // 
            this.rbUpdateFromLanvatiaServer.AutoSize = true;
            this.rbUpdateFromLanvatiaServer.Location = new System.Drawing.Point(6, 35);
            this.rbUpdateFromLanvatiaServer.Name = "rbUpdateFromLanvatiaServer";
            this.rbUpdateFromLanvatiaServer.Size = new System.Drawing.Size(150, 17);
            this.rbUpdateFromLanvatiaServer.TabIndex = 0;
            this.rbUpdateFromLanvatiaServer.TabStop = true;
            this.rbUpdateFromLanvatiaServer.Text = "Update from LANVATIA Server";
            this.rbUpdateFromLanvatiaServer.UseVisualStyleBackColor = true;
            this.rbUpdateFromLanvatiaServer.CheckedChanged += new System.EventHandler(this.rbUpdateFromLanvatiaServer_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 396);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(735, 46);
            this.panel1.TabIndex = 22;
            // 
            // frmMySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 442);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label10);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmMySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "My Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.gbAutoSyncSettings.ResumeLayout(false);
            this.gbAutoSyncSettings.PerformLayout();
            this.panAutomaticSyncDaily.ResumeLayout(false);
            this.panAutomaticSyncDaily.PerformLayout();
            this.xpAutoUpdate.ResumeLayout(false);
            this.xpAutoUpdate.PerformLayout();
            this.gbAutomaticUpdateSettings.ResumeLayout(false);
            this.gbAutomaticUpdateSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbOne;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbThree;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbTwo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbDisplay;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbVIPEmployeeIDAlphaNumerical;
        private System.Windows.Forms.RadioButton rbVIPEmployeeIDNumerical;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbClockSystemCodeAlphaNumerical;
        private System.Windows.Forms.RadioButton rbClockSystemCodeNumeric;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rb24Hours;
        private System.Windows.Forms.RadioButton rbAMPM;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.Panel panel1;
        private ImageGroupBoxApplication.ImageGroupBox gbAutoSyncSettings;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSyncAutoMinutes;
        private System.Windows.Forms.CheckBox cbSyncOnStartup;
        private DevExpress.XtraTab.XtraTabPage xpAutoUpdate;
        private System.Windows.Forms.CheckBox cbEnableAutomaticUpdating;
        private ImageGroupBoxApplication.ImageGroupBox gbAutomaticUpdateSettings;
        private System.Windows.Forms.RadioButton rbUpdateFromCustomLocation;
        private System.Windows.Forms.RadioButton rbUpdateFromLanvatiaServer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnBrowseUpdateGetFromLocation;
        private System.Windows.Forms.TextBox txtUpdateGetFromLocation;
        private System.Windows.Forms.Button btnBrowseUpdateSaveToLocation;
        private System.Windows.Forms.TextBox txtSaveUpdateToLocation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbRemoveUpdateFiles;
        private System.Windows.Forms.RadioButton rbAutomaticallySyncEveryMinutes;
        private System.Windows.Forms.Panel panAutomaticSyncDaily;
        private System.Windows.Forms.RadioButton rbSyncDaily;
        private System.Windows.Forms.ComboBox cbAutoDailySyncMinutes;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbAutoDailySyncHours;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbAutoBiostarSyncAutoCalculateRules;
    }
}
