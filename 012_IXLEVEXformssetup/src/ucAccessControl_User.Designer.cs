namespace IXLEVEX.forms_setup
{
    partial class ucAccessControl_User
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAccessControl_User));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbMasterAdmin = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFirstname = new System.Windows.Forms.TextBox();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.txtCellphone = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtLastname = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.cbDocument_Section = new System.Windows.Forms.CheckBox();
            this.cbDocument_Employee = new System.Windows.Forms.CheckBox();
            this.cbDocument_Personal = new System.Windows.Forms.CheckBox();
            this.cbDocument_Department = new System.Windows.Forms.CheckBox();
            this.cbDocument_Leave = new System.Windows.Forms.CheckBox();
            this.cbDocument_FileTypes = new System.Windows.Forms.CheckBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.cbAbsenteeismsDelete = new System.Windows.Forms.CheckBox();
            this.cbAbsenteeismReasonEdit = new System.Windows.Forms.CheckBox();
            this.cbAbsenteeismReport = new System.Windows.Forms.CheckBox();
            this.cbAbsenteeismEdit = new System.Windows.Forms.CheckBox();
            this.cbAbsenteeismView = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.cbDayLists = new System.Windows.Forms.CheckBox();
            this.cbCustomizeRepotFields = new System.Windows.Forms.CheckBox();
            this.cbNakoSettings = new System.Windows.Forms.CheckBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.cbCustomFieldsAdd = new System.Windows.Forms.CheckBox();
            this.cbCustomFieldsView = new System.Windows.Forms.CheckBox();
            this.cbCustomFieldsEdit = new System.Windows.Forms.CheckBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.cbCompanyDetailsView = new System.Windows.Forms.CheckBox();
            this.cbCompanyDetailsEdit = new System.Windows.Forms.CheckBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.cbNakoLeaveSetupView = new System.Windows.Forms.CheckBox();
            this.cbNakoLeaveSetupEdit = new System.Windows.Forms.CheckBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.cbBioStarSyncSetupView = new System.Windows.Forms.CheckBox();
            this.cbBioStarSyncSetupEdit = new System.Windows.Forms.CheckBox();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.cbUsersView = new System.Windows.Forms.CheckBox();
            this.cbUsersAdd = new System.Windows.Forms.CheckBox();
            this.cbUsersDelete = new System.Windows.Forms.CheckBox();
            this.cbUsersEdit = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.cbDepartmentRulesView = new System.Windows.Forms.CheckBox();
            this.cbDepartmentRulesAdd = new System.Windows.Forms.CheckBox();
            this.cbDepartmentRulesEdit = new System.Windows.Forms.CheckBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.cbGroupsView = new System.Windows.Forms.CheckBox();
            this.cbGroupsAdd = new System.Windows.Forms.CheckBox();
            this.cbGroupsDelete = new System.Windows.Forms.CheckBox();
            this.cbGroupsEdit = new System.Windows.Forms.CheckBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.cbShiftsView = new System.Windows.Forms.CheckBox();
            this.cbShiftsAdd = new System.Windows.Forms.CheckBox();
            this.cbShiftsDelete = new System.Windows.Forms.CheckBox();
            this.cbShiftsEdit = new System.Windows.Forms.CheckBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.cbDepartmentsDelete = new System.Windows.Forms.CheckBox();
            this.cbDepartmentsView = new System.Windows.Forms.CheckBox();
            this.cbDepartmentsAdd = new System.Windows.Forms.CheckBox();
            this.cbDepartmentsEdit = new System.Windows.Forms.CheckBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.cbEmployeesDelete = new System.Windows.Forms.CheckBox();
            this.cbEmployeesView = new System.Windows.Forms.CheckBox();
            this.cbEmployeesAdd = new System.Windows.Forms.CheckBox();
            this.cbEmployeesEdit = new System.Windows.Forms.CheckBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.cbMyData_CalculateShiftRules = new System.Windows.Forms.CheckBox();
            this.cbGlobalTimeEntryAllowAccess = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.cbLinkShifts = new System.Windows.Forms.CheckBox();
            this.cbTimeEntriesView = new System.Windows.Forms.CheckBox();
            this.cbTimeEntriesAdd = new System.Windows.Forms.CheckBox();
            this.cbTimeEntriesDelete = new System.Windows.Forms.CheckBox();
            this.cbTimeEntriesEdit = new System.Windows.Forms.CheckBox();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.cbAnalysis_ReadersLastDateSynced = new System.Windows.Forms.CheckBox();
            this.cbAnalysisLogBrowser = new System.Windows.Forms.CheckBox();
            this.cbAnalysisExportTimeEntryAnalysis = new System.Windows.Forms.CheckBox();
            this.cbAnalysisShiftTimeEntryAnalysis = new System.Windows.Forms.CheckBox();
            this.cbAnalysisDailyTimeEntryAnalysis = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbSync_ClearSyncedTimeEntries = new System.Windows.Forms.CheckBox();
            this.cbBioStarSelectDepartmentSync = new System.Windows.Forms.CheckBox();
            this.cbSynchronizeImportExportTimeEntries = new System.Windows.Forms.CheckBox();
            this.cbSynchronizeReloadBioStar = new System.Windows.Forms.CheckBox();
            this.cbSynchronizeExportEmployeesDepartments = new System.Windows.Forms.CheckBox();
            this.cbSynchronizeReaders = new System.Windows.Forms.CheckBox();
            this.cbSynchronizeBioStarLeave = new System.Windows.Forms.CheckBox();
            this.cbSynchronizeBioStarEmployeesTimeEntries = new System.Windows.Forms.CheckBox();
            this.cbSynchronizeSoftlineVIP = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbStatisticsDepartmentalStatistics = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.cbExportLeaveView = new System.Windows.Forms.CheckBox();
            this.cbExportLeaveExport = new System.Windows.Forms.CheckBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.cbReasonCodesView = new System.Windows.Forms.CheckBox();
            this.cbReasonCodesAdd = new System.Windows.Forms.CheckBox();
            this.cbReasonCodesDelete = new System.Windows.Forms.CheckBox();
            this.cbReasonCodesEdit = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.cbLeaveTypeView = new System.Windows.Forms.CheckBox();
            this.cbLeaveTypeAdd = new System.Windows.Forms.CheckBox();
            this.cbLeaveTypeDelete = new System.Windows.Forms.CheckBox();
            this.cbLeaveTypeEdit = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cbGlobalLeaveEntryAllowAccess = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cbLeaveEntriesView = new System.Windows.Forms.CheckBox();
            this.cbLeaveEntriesAdd = new System.Windows.Forms.CheckBox();
            this.cbLeaveEntriesDelete = new System.Windows.Forms.CheckBox();
            this.cbLeaveEntriesEdit = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.cbExportAnalysisReport = new System.Windows.Forms.CheckBox();
            this.cbExportApproveTimeEntries = new System.Windows.Forms.CheckBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.cbExportSetupView = new System.Windows.Forms.CheckBox();
            this.cbExportSetupAdd = new System.Windows.Forms.CheckBox();
            this.cbExportSetupDelete = new System.Windows.Forms.CheckBox();
            this.cbExportSetupEdit = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cbExportBatchesView = new System.Windows.Forms.CheckBox();
            this.cbExportBatchesAdd = new System.Windows.Forms.CheckBox();
            this.cbExportBatchesDelete = new System.Windows.Forms.CheckBox();
            this.cbExportBatchesEdit = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cbExportingChangeValues = new System.Windows.Forms.CheckBox();
            this.cbExportingDeleteRuns = new System.Windows.Forms.CheckBox();
            this.cbExportingSubmit = new System.Windows.Forms.CheckBox();
            this.cbApproveExport = new System.Windows.Forms.CheckBox();
            this.cbExportingView = new System.Windows.Forms.CheckBox();
            this.cbExportingExport = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbEmployeeDataReport = new System.Windows.Forms.CheckBox();
            this.cbDepartmentalAttendanceRegister = new System.Windows.Forms.CheckBox();
            this.cbShiftRuleReport = new System.Windows.Forms.CheckBox();
            this.cbReports_Latecomers = new System.Windows.Forms.CheckBox();
            this.cbEmployeeReport = new System.Windows.Forms.CheckBox();
            this.cbBasicEmployeeSummary = new System.Windows.Forms.CheckBox();
            this.cbBasicEmployeeReport = new System.Windows.Forms.CheckBox();
            this.cbAttendanceRegister = new System.Windows.Forms.CheckBox();
            this.cbDailAttendanceRegister = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAccessSelectNone = new System.Windows.Forms.Button();
            this.btnAccessSelectAll = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.clbDepartmentList = new System.Windows.Forms.CheckedListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectNoneDepartment = new System.Windows.Forms.Button();
            this.btnSelectAllDepartment = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cbDepartmentsApprove = new System.Windows.Forms.CheckedListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnSelectNoneApprove = new System.Windows.Forms.Button();
            this.btnSelectAllApprove = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteUser = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbUnlockTimeEntries = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(928, 659);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(920, 633);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "User Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.cbMasterAdmin);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtFirstname);
            this.groupBox1.Controls.Add(this.txtEMail);
            this.groupBox1.Controls.Add(this.txtCellphone);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtUsername);
            this.groupBox1.Controls.Add(this.txtLastname);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(826, 208);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Details:";
            // 
            // cbMasterAdmin
            // 
            this.cbMasterAdmin.AutoSize = true;
            this.cbMasterAdmin.Enabled = false;
            this.cbMasterAdmin.Location = new System.Drawing.Point(95, 170);
            this.cbMasterAdmin.Name = "cbMasterAdmin";
            this.cbMasterAdmin.Size = new System.Drawing.Size(15, 14);
            this.cbMasterAdmin.TabIndex = 11;
            this.cbMasterAdmin.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 172);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Master Admin:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(206, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 15);
            this.label10.TabIndex = 9;
            this.label10.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(305, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 15);
            this.label9.TabIndex = 8;
            this.label9.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(305, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(305, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Firstname:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "E-Mail Address:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Cellphone Nr:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Password:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Username:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Lastname:";
            // 
            // txtFirstname
            // 
            this.txtFirstname.Location = new System.Drawing.Point(94, 23);
            this.txtFirstname.Name = "txtFirstname";
            this.txtFirstname.Size = new System.Drawing.Size(208, 20);
            this.txtFirstname.TabIndex = 0;
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(94, 144);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(208, 20);
            this.txtEMail.TabIndex = 5;
            // 
            // txtCellphone
            // 
            this.txtCellphone.Location = new System.Drawing.Point(94, 120);
            this.txtCellphone.Name = "txtCellphone";
            this.txtCellphone.Size = new System.Drawing.Size(109, 20);
            this.txtCellphone.TabIndex = 4;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(94, 97);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(109, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(94, 74);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(208, 20);
            this.txtUsername.TabIndex = 2;
            // 
            // txtLastname
            // 
            this.txtLastname.Location = new System.Drawing.Point(94, 49);
            this.txtLastname.Name = "txtLastname";
            this.txtLastname.Size = new System.Drawing.Size(208, 20);
            this.txtLastname.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(920, 633);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Screen Access";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.groupBox33);
            this.panel3.Controls.Add(this.groupBox30);
            this.panel3.Controls.Add(this.groupBox7);
            this.panel3.Controls.Add(this.groupBox6);
            this.panel3.Controls.Add(this.groupBox29);
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.groupBox8);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(914, 596);
            this.panel3.TabIndex = 9;
            // 
            // groupBox33
            // 
            this.groupBox33.BackColor = System.Drawing.Color.White;
            this.groupBox33.Controls.Add(this.cbDocument_Section);
            this.groupBox33.Controls.Add(this.cbDocument_Employee);
            this.groupBox33.Controls.Add(this.cbDocument_Personal);
            this.groupBox33.Controls.Add(this.cbDocument_Department);
            this.groupBox33.Controls.Add(this.cbDocument_Leave);
            this.groupBox33.Controls.Add(this.cbDocument_FileTypes);
            this.groupBox33.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox33.Location = new System.Drawing.Point(0, 868);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(897, 63);
            this.groupBox33.TabIndex = 20;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Document Management";
            // 
            // cbDocument_Section
            // 
            this.cbDocument_Section.AutoSize = true;
            this.cbDocument_Section.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDocument_Section.Location = new System.Drawing.Point(17, 20);
            this.cbDocument_Section.Name = "cbDocument_Section";
            this.cbDocument_Section.Size = new System.Drawing.Size(119, 17);
            this.cbDocument_Section.TabIndex = 14;
            this.cbDocument_Section.Text = "Document Sections";
            this.cbDocument_Section.UseVisualStyleBackColor = true;
            // 
            // cbDocument_Employee
            // 
            this.cbDocument_Employee.AutoSize = true;
            this.cbDocument_Employee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDocument_Employee.Location = new System.Drawing.Point(314, 20);
            this.cbDocument_Employee.Name = "cbDocument_Employee";
            this.cbDocument_Employee.Size = new System.Drawing.Size(129, 17);
            this.cbDocument_Employee.TabIndex = 13;
            this.cbDocument_Employee.Text = "Employee Documents";
            this.cbDocument_Employee.UseVisualStyleBackColor = true;
            // 
            // cbDocument_Personal
            // 
            this.cbDocument_Personal.AutoSize = true;
            this.cbDocument_Personal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDocument_Personal.Location = new System.Drawing.Point(666, 20);
            this.cbDocument_Personal.Name = "cbDocument_Personal";
            this.cbDocument_Personal.Size = new System.Drawing.Size(124, 17);
            this.cbDocument_Personal.TabIndex = 12;
            this.cbDocument_Personal.Text = "Personal Documents";
            this.cbDocument_Personal.UseVisualStyleBackColor = true;
            // 
            // cbDocument_Department
            // 
            this.cbDocument_Department.AutoSize = true;
            this.cbDocument_Department.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDocument_Department.Location = new System.Drawing.Point(473, 20);
            this.cbDocument_Department.Name = "cbDocument_Department";
            this.cbDocument_Department.Size = new System.Drawing.Size(138, 17);
            this.cbDocument_Department.TabIndex = 11;
            this.cbDocument_Department.Text = "Department Documents";
            this.cbDocument_Department.UseVisualStyleBackColor = true;
            // 
            // cbDocument_Leave
            // 
            this.cbDocument_Leave.AutoSize = true;
            this.cbDocument_Leave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDocument_Leave.Location = new System.Drawing.Point(168, 20);
            this.cbDocument_Leave.Name = "cbDocument_Leave";
            this.cbDocument_Leave.Size = new System.Drawing.Size(113, 17);
            this.cbDocument_Leave.TabIndex = 10;
            this.cbDocument_Leave.Text = "Leave Documents";
            this.cbDocument_Leave.UseVisualStyleBackColor = true;
            // 
            // cbDocument_FileTypes
            // 
            this.cbDocument_FileTypes.AutoSize = true;
            this.cbDocument_FileTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDocument_FileTypes.Location = new System.Drawing.Point(17, 42);
            this.cbDocument_FileTypes.Name = "cbDocument_FileTypes";
            this.cbDocument_FileTypes.Size = new System.Drawing.Size(126, 17);
            this.cbDocument_FileTypes.TabIndex = 9;
            this.cbDocument_FileTypes.Text = "Document File Types";
            this.cbDocument_FileTypes.UseVisualStyleBackColor = true;
            // 
            // groupBox30
            // 
            this.groupBox30.BackColor = System.Drawing.Color.White;
            this.groupBox30.Controls.Add(this.cbAbsenteeismsDelete);
            this.groupBox30.Controls.Add(this.cbAbsenteeismReasonEdit);
            this.groupBox30.Controls.Add(this.cbAbsenteeismReport);
            this.groupBox30.Controls.Add(this.cbAbsenteeismEdit);
            this.groupBox30.Controls.Add(this.cbAbsenteeismView);
            this.groupBox30.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox30.Location = new System.Drawing.Point(0, 824);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(897, 44);
            this.groupBox30.TabIndex = 18;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Absenteeisms";
            // 
            // cbAbsenteeismsDelete
            // 
            this.cbAbsenteeismsDelete.AutoSize = true;
            this.cbAbsenteeismsDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAbsenteeismsDelete.Location = new System.Drawing.Point(314, 20);
            this.cbAbsenteeismsDelete.Name = "cbAbsenteeismsDelete";
            this.cbAbsenteeismsDelete.Size = new System.Drawing.Size(125, 17);
            this.cbAbsenteeismsDelete.TabIndex = 13;
            this.cbAbsenteeismsDelete.Text = "Delete Absenteeisms";
            this.cbAbsenteeismsDelete.UseVisualStyleBackColor = true;
            // 
            // cbAbsenteeismReasonEdit
            // 
            this.cbAbsenteeismReasonEdit.AutoSize = true;
            this.cbAbsenteeismReasonEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAbsenteeismReasonEdit.Location = new System.Drawing.Point(666, 20);
            this.cbAbsenteeismReasonEdit.Name = "cbAbsenteeismReasonEdit";
            this.cbAbsenteeismReasonEdit.Size = new System.Drawing.Size(152, 17);
            this.cbAbsenteeismReasonEdit.TabIndex = 12;
            this.cbAbsenteeismReasonEdit.Text = "Edit Absenteeism Reasons";
            this.cbAbsenteeismReasonEdit.UseVisualStyleBackColor = true;
            // 
            // cbAbsenteeismReport
            // 
            this.cbAbsenteeismReport.AutoSize = true;
            this.cbAbsenteeismReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAbsenteeismReport.Location = new System.Drawing.Point(473, 20);
            this.cbAbsenteeismReport.Name = "cbAbsenteeismReport";
            this.cbAbsenteeismReport.Size = new System.Drawing.Size(159, 17);
            this.cbAbsenteeismReport.TabIndex = 11;
            this.cbAbsenteeismReport.Text = "Access Absenteeism Report";
            this.cbAbsenteeismReport.UseVisualStyleBackColor = true;
            // 
            // cbAbsenteeismEdit
            // 
            this.cbAbsenteeismEdit.AutoSize = true;
            this.cbAbsenteeismEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAbsenteeismEdit.Location = new System.Drawing.Point(168, 20);
            this.cbAbsenteeismEdit.Name = "cbAbsenteeismEdit";
            this.cbAbsenteeismEdit.Size = new System.Drawing.Size(112, 17);
            this.cbAbsenteeismEdit.TabIndex = 10;
            this.cbAbsenteeismEdit.Text = "Edit Absenteeisms";
            this.cbAbsenteeismEdit.UseVisualStyleBackColor = true;
            // 
            // cbAbsenteeismView
            // 
            this.cbAbsenteeismView.AutoSize = true;
            this.cbAbsenteeismView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAbsenteeismView.Location = new System.Drawing.Point(17, 20);
            this.cbAbsenteeismView.Name = "cbAbsenteeismView";
            this.cbAbsenteeismView.Size = new System.Drawing.Size(117, 17);
            this.cbAbsenteeismView.TabIndex = 9;
            this.cbAbsenteeismView.Text = "View Absenteeisms";
            this.cbAbsenteeismView.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox31);
            this.groupBox7.Controls.Add(this.groupBox27);
            this.groupBox7.Controls.Add(this.groupBox26);
            this.groupBox7.Controls.Add(this.groupBox25);
            this.groupBox7.Controls.Add(this.groupBox24);
            this.groupBox7.Controls.Add(this.groupBox23);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(0, 694);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(897, 130);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Setup";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.cbDayLists);
            this.groupBox31.Controls.Add(this.cbCustomizeRepotFields);
            this.groupBox31.Controls.Add(this.cbNakoSettings);
            this.groupBox31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox31.Location = new System.Drawing.Point(661, 19);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(230, 111);
            this.groupBox31.TabIndex = 37;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "Other";
            // 
            // cbDayLists
            // 
            this.cbDayLists.AutoSize = true;
            this.cbDayLists.Location = new System.Drawing.Point(7, 65);
            this.cbDayLists.Name = "cbDayLists";
            this.cbDayLists.Size = new System.Drawing.Size(69, 17);
            this.cbDayLists.TabIndex = 7;
            this.cbDayLists.Text = "Day Lists";
            this.cbDayLists.UseVisualStyleBackColor = true;
            // 
            // cbCustomizeRepotFields
            // 
            this.cbCustomizeRepotFields.AutoSize = true;
            this.cbCustomizeRepotFields.Location = new System.Drawing.Point(7, 42);
            this.cbCustomizeRepotFields.Name = "cbCustomizeRepotFields";
            this.cbCustomizeRepotFields.Size = new System.Drawing.Size(139, 17);
            this.cbCustomizeRepotFields.TabIndex = 6;
            this.cbCustomizeRepotFields.Text = "Customize Report Fields";
            this.cbCustomizeRepotFields.UseVisualStyleBackColor = true;
            // 
            // cbNakoSettings
            // 
            this.cbNakoSettings.AutoSize = true;
            this.cbNakoSettings.Location = new System.Drawing.Point(7, 19);
            this.cbNakoSettings.Name = "cbNakoSettings";
            this.cbNakoSettings.Size = new System.Drawing.Size(97, 17);
            this.cbNakoSettings.TabIndex = 4;
            this.cbNakoSettings.Text = "NAKO Settings";
            this.cbNakoSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.cbCustomFieldsAdd);
            this.groupBox27.Controls.Add(this.cbCustomFieldsView);
            this.groupBox27.Controls.Add(this.cbCustomFieldsEdit);
            this.groupBox27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox27.Location = new System.Drawing.Point(537, 19);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(125, 111);
            this.groupBox27.TabIndex = 36;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Custom Fields";
            // 
            // cbCustomFieldsAdd
            // 
            this.cbCustomFieldsAdd.AutoSize = true;
            this.cbCustomFieldsAdd.Location = new System.Drawing.Point(6, 40);
            this.cbCustomFieldsAdd.Name = "cbCustomFieldsAdd";
            this.cbCustomFieldsAdd.Size = new System.Drawing.Size(45, 17);
            this.cbCustomFieldsAdd.TabIndex = 6;
            this.cbCustomFieldsAdd.Text = "Add";
            this.cbCustomFieldsAdd.UseVisualStyleBackColor = true;
            // 
            // cbCustomFieldsView
            // 
            this.cbCustomFieldsView.AutoSize = true;
            this.cbCustomFieldsView.Location = new System.Drawing.Point(6, 19);
            this.cbCustomFieldsView.Name = "cbCustomFieldsView";
            this.cbCustomFieldsView.Size = new System.Drawing.Size(49, 17);
            this.cbCustomFieldsView.TabIndex = 4;
            this.cbCustomFieldsView.Text = "View";
            this.cbCustomFieldsView.UseVisualStyleBackColor = true;
            // 
            // cbCustomFieldsEdit
            // 
            this.cbCustomFieldsEdit.AutoSize = true;
            this.cbCustomFieldsEdit.Location = new System.Drawing.Point(6, 61);
            this.cbCustomFieldsEdit.Name = "cbCustomFieldsEdit";
            this.cbCustomFieldsEdit.Size = new System.Drawing.Size(44, 17);
            this.cbCustomFieldsEdit.TabIndex = 5;
            this.cbCustomFieldsEdit.Text = "Edit";
            this.cbCustomFieldsEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.cbCompanyDetailsView);
            this.groupBox26.Controls.Add(this.cbCompanyDetailsEdit);
            this.groupBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox26.Location = new System.Drawing.Point(413, 19);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(125, 111);
            this.groupBox26.TabIndex = 35;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Company Details";
            // 
            // cbCompanyDetailsView
            // 
            this.cbCompanyDetailsView.AutoSize = true;
            this.cbCompanyDetailsView.Location = new System.Drawing.Point(5, 19);
            this.cbCompanyDetailsView.Name = "cbCompanyDetailsView";
            this.cbCompanyDetailsView.Size = new System.Drawing.Size(49, 17);
            this.cbCompanyDetailsView.TabIndex = 4;
            this.cbCompanyDetailsView.Text = "View";
            this.cbCompanyDetailsView.UseVisualStyleBackColor = true;
            // 
            // cbCompanyDetailsEdit
            // 
            this.cbCompanyDetailsEdit.AutoSize = true;
            this.cbCompanyDetailsEdit.Location = new System.Drawing.Point(5, 42);
            this.cbCompanyDetailsEdit.Name = "cbCompanyDetailsEdit";
            this.cbCompanyDetailsEdit.Size = new System.Drawing.Size(44, 17);
            this.cbCompanyDetailsEdit.TabIndex = 5;
            this.cbCompanyDetailsEdit.Text = "Edit";
            this.cbCompanyDetailsEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.cbNakoLeaveSetupView);
            this.groupBox25.Controls.Add(this.cbNakoLeaveSetupEdit);
            this.groupBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox25.Location = new System.Drawing.Point(289, 19);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(125, 111);
            this.groupBox25.TabIndex = 34;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "NAKO Leave Setup";
            // 
            // cbNakoLeaveSetupView
            // 
            this.cbNakoLeaveSetupView.AutoSize = true;
            this.cbNakoLeaveSetupView.Location = new System.Drawing.Point(5, 19);
            this.cbNakoLeaveSetupView.Name = "cbNakoLeaveSetupView";
            this.cbNakoLeaveSetupView.Size = new System.Drawing.Size(49, 17);
            this.cbNakoLeaveSetupView.TabIndex = 4;
            this.cbNakoLeaveSetupView.Text = "View";
            this.cbNakoLeaveSetupView.UseVisualStyleBackColor = true;
            // 
            // cbNakoLeaveSetupEdit
            // 
            this.cbNakoLeaveSetupEdit.AutoSize = true;
            this.cbNakoLeaveSetupEdit.Location = new System.Drawing.Point(5, 42);
            this.cbNakoLeaveSetupEdit.Name = "cbNakoLeaveSetupEdit";
            this.cbNakoLeaveSetupEdit.Size = new System.Drawing.Size(44, 17);
            this.cbNakoLeaveSetupEdit.TabIndex = 5;
            this.cbNakoLeaveSetupEdit.Text = "Edit";
            this.cbNakoLeaveSetupEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.cbBioStarSyncSetupView);
            this.groupBox24.Controls.Add(this.cbBioStarSyncSetupEdit);
            this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox24.Location = new System.Drawing.Point(150, 19);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(140, 111);
            this.groupBox24.TabIndex = 33;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "BioStar Sync Setup";
            // 
            // cbBioStarSyncSetupView
            // 
            this.cbBioStarSyncSetupView.AutoSize = true;
            this.cbBioStarSyncSetupView.Location = new System.Drawing.Point(5, 19);
            this.cbBioStarSyncSetupView.Name = "cbBioStarSyncSetupView";
            this.cbBioStarSyncSetupView.Size = new System.Drawing.Size(49, 17);
            this.cbBioStarSyncSetupView.TabIndex = 4;
            this.cbBioStarSyncSetupView.Text = "View";
            this.cbBioStarSyncSetupView.UseVisualStyleBackColor = true;
            // 
            // cbBioStarSyncSetupEdit
            // 
            this.cbBioStarSyncSetupEdit.AutoSize = true;
            this.cbBioStarSyncSetupEdit.Location = new System.Drawing.Point(5, 42);
            this.cbBioStarSyncSetupEdit.Name = "cbBioStarSyncSetupEdit";
            this.cbBioStarSyncSetupEdit.Size = new System.Drawing.Size(44, 17);
            this.cbBioStarSyncSetupEdit.TabIndex = 5;
            this.cbBioStarSyncSetupEdit.Text = "Edit";
            this.cbBioStarSyncSetupEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.cbUsersView);
            this.groupBox23.Controls.Add(this.cbUsersAdd);
            this.groupBox23.Controls.Add(this.cbUsersDelete);
            this.groupBox23.Controls.Add(this.cbUsersEdit);
            this.groupBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox23.Location = new System.Drawing.Point(0, 19);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(150, 111);
            this.groupBox23.TabIndex = 32;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Users";
            // 
            // cbUsersView
            // 
            this.cbUsersView.AutoSize = true;
            this.cbUsersView.Location = new System.Drawing.Point(5, 19);
            this.cbUsersView.Name = "cbUsersView";
            this.cbUsersView.Size = new System.Drawing.Size(49, 17);
            this.cbUsersView.TabIndex = 4;
            this.cbUsersView.Text = "View";
            this.cbUsersView.UseVisualStyleBackColor = true;
            // 
            // cbUsersAdd
            // 
            this.cbUsersAdd.AutoSize = true;
            this.cbUsersAdd.Location = new System.Drawing.Point(5, 42);
            this.cbUsersAdd.Name = "cbUsersAdd";
            this.cbUsersAdd.Size = new System.Drawing.Size(45, 17);
            this.cbUsersAdd.TabIndex = 5;
            this.cbUsersAdd.Text = "Add";
            this.cbUsersAdd.UseVisualStyleBackColor = true;
            // 
            // cbUsersDelete
            // 
            this.cbUsersDelete.AutoSize = true;
            this.cbUsersDelete.Location = new System.Drawing.Point(5, 87);
            this.cbUsersDelete.Name = "cbUsersDelete";
            this.cbUsersDelete.Size = new System.Drawing.Size(57, 17);
            this.cbUsersDelete.TabIndex = 7;
            this.cbUsersDelete.Text = "Delete";
            this.cbUsersDelete.UseVisualStyleBackColor = true;
            // 
            // cbUsersEdit
            // 
            this.cbUsersEdit.AutoSize = true;
            this.cbUsersEdit.Location = new System.Drawing.Point(5, 65);
            this.cbUsersEdit.Name = "cbUsersEdit";
            this.cbUsersEdit.Size = new System.Drawing.Size(44, 17);
            this.cbUsersEdit.TabIndex = 6;
            this.cbUsersEdit.Text = "Edit";
            this.cbUsersEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.White;
            this.groupBox6.Controls.Add(this.groupBox22);
            this.groupBox6.Controls.Add(this.groupBox21);
            this.groupBox6.Controls.Add(this.groupBox20);
            this.groupBox6.Controls.Add(this.groupBox19);
            this.groupBox6.Controls.Add(this.groupBox18);
            this.groupBox6.Controls.Add(this.groupBox17);
            this.groupBox6.Controls.Add(this.groupBox16);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(0, 531);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(897, 163);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "My Data";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.cbDepartmentRulesView);
            this.groupBox22.Controls.Add(this.cbDepartmentRulesAdd);
            this.groupBox22.Controls.Add(this.cbDepartmentRulesEdit);
            this.groupBox22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox22.Location = new System.Drawing.Point(785, 20);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(125, 137);
            this.groupBox22.TabIndex = 37;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Department Rules";
            // 
            // cbDepartmentRulesView
            // 
            this.cbDepartmentRulesView.AutoSize = true;
            this.cbDepartmentRulesView.Location = new System.Drawing.Point(5, 19);
            this.cbDepartmentRulesView.Name = "cbDepartmentRulesView";
            this.cbDepartmentRulesView.Size = new System.Drawing.Size(49, 17);
            this.cbDepartmentRulesView.TabIndex = 4;
            this.cbDepartmentRulesView.Text = "View";
            this.cbDepartmentRulesView.UseVisualStyleBackColor = true;
            // 
            // cbDepartmentRulesAdd
            // 
            this.cbDepartmentRulesAdd.AutoSize = true;
            this.cbDepartmentRulesAdd.Location = new System.Drawing.Point(5, 41);
            this.cbDepartmentRulesAdd.Name = "cbDepartmentRulesAdd";
            this.cbDepartmentRulesAdd.Size = new System.Drawing.Size(45, 17);
            this.cbDepartmentRulesAdd.TabIndex = 5;
            this.cbDepartmentRulesAdd.Text = "Add";
            this.cbDepartmentRulesAdd.UseVisualStyleBackColor = true;
            // 
            // cbDepartmentRulesEdit
            // 
            this.cbDepartmentRulesEdit.AutoSize = true;
            this.cbDepartmentRulesEdit.Location = new System.Drawing.Point(5, 64);
            this.cbDepartmentRulesEdit.Name = "cbDepartmentRulesEdit";
            this.cbDepartmentRulesEdit.Size = new System.Drawing.Size(44, 17);
            this.cbDepartmentRulesEdit.TabIndex = 6;
            this.cbDepartmentRulesEdit.Text = "Edit";
            this.cbDepartmentRulesEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.cbGroupsView);
            this.groupBox21.Controls.Add(this.cbGroupsAdd);
            this.groupBox21.Controls.Add(this.cbGroupsDelete);
            this.groupBox21.Controls.Add(this.cbGroupsEdit);
            this.groupBox21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox21.Location = new System.Drawing.Point(661, 20);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(125, 137);
            this.groupBox21.TabIndex = 36;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Groups";
            // 
            // cbGroupsView
            // 
            this.cbGroupsView.AutoSize = true;
            this.cbGroupsView.Location = new System.Drawing.Point(5, 19);
            this.cbGroupsView.Name = "cbGroupsView";
            this.cbGroupsView.Size = new System.Drawing.Size(49, 17);
            this.cbGroupsView.TabIndex = 4;
            this.cbGroupsView.Text = "View";
            this.cbGroupsView.UseVisualStyleBackColor = true;
            // 
            // cbGroupsAdd
            // 
            this.cbGroupsAdd.AutoSize = true;
            this.cbGroupsAdd.Location = new System.Drawing.Point(5, 41);
            this.cbGroupsAdd.Name = "cbGroupsAdd";
            this.cbGroupsAdd.Size = new System.Drawing.Size(45, 17);
            this.cbGroupsAdd.TabIndex = 5;
            this.cbGroupsAdd.Text = "Add";
            this.cbGroupsAdd.UseVisualStyleBackColor = true;
            // 
            // cbGroupsDelete
            // 
            this.cbGroupsDelete.AutoSize = true;
            this.cbGroupsDelete.Location = new System.Drawing.Point(5, 85);
            this.cbGroupsDelete.Name = "cbGroupsDelete";
            this.cbGroupsDelete.Size = new System.Drawing.Size(57, 17);
            this.cbGroupsDelete.TabIndex = 7;
            this.cbGroupsDelete.Text = "Delete";
            this.cbGroupsDelete.UseVisualStyleBackColor = true;
            // 
            // cbGroupsEdit
            // 
            this.cbGroupsEdit.AutoSize = true;
            this.cbGroupsEdit.Location = new System.Drawing.Point(5, 63);
            this.cbGroupsEdit.Name = "cbGroupsEdit";
            this.cbGroupsEdit.Size = new System.Drawing.Size(44, 17);
            this.cbGroupsEdit.TabIndex = 6;
            this.cbGroupsEdit.Text = "Edit";
            this.cbGroupsEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.cbShiftsView);
            this.groupBox20.Controls.Add(this.cbShiftsAdd);
            this.groupBox20.Controls.Add(this.cbShiftsDelete);
            this.groupBox20.Controls.Add(this.cbShiftsEdit);
            this.groupBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox20.Location = new System.Drawing.Point(537, 20);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(125, 137);
            this.groupBox20.TabIndex = 35;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Shifts";
            // 
            // cbShiftsView
            // 
            this.cbShiftsView.AutoSize = true;
            this.cbShiftsView.Location = new System.Drawing.Point(5, 19);
            this.cbShiftsView.Name = "cbShiftsView";
            this.cbShiftsView.Size = new System.Drawing.Size(49, 17);
            this.cbShiftsView.TabIndex = 4;
            this.cbShiftsView.Text = "View";
            this.cbShiftsView.UseVisualStyleBackColor = true;
            // 
            // cbShiftsAdd
            // 
            this.cbShiftsAdd.AutoSize = true;
            this.cbShiftsAdd.Location = new System.Drawing.Point(5, 41);
            this.cbShiftsAdd.Name = "cbShiftsAdd";
            this.cbShiftsAdd.Size = new System.Drawing.Size(45, 17);
            this.cbShiftsAdd.TabIndex = 5;
            this.cbShiftsAdd.Text = "Add";
            this.cbShiftsAdd.UseVisualStyleBackColor = true;
            // 
            // cbShiftsDelete
            // 
            this.cbShiftsDelete.AutoSize = true;
            this.cbShiftsDelete.Location = new System.Drawing.Point(5, 85);
            this.cbShiftsDelete.Name = "cbShiftsDelete";
            this.cbShiftsDelete.Size = new System.Drawing.Size(57, 17);
            this.cbShiftsDelete.TabIndex = 7;
            this.cbShiftsDelete.Text = "Delete";
            this.cbShiftsDelete.UseVisualStyleBackColor = true;
            // 
            // cbShiftsEdit
            // 
            this.cbShiftsEdit.AutoSize = true;
            this.cbShiftsEdit.Location = new System.Drawing.Point(5, 63);
            this.cbShiftsEdit.Name = "cbShiftsEdit";
            this.cbShiftsEdit.Size = new System.Drawing.Size(44, 17);
            this.cbShiftsEdit.TabIndex = 6;
            this.cbShiftsEdit.Text = "Edit";
            this.cbShiftsEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.cbDepartmentsDelete);
            this.groupBox19.Controls.Add(this.cbDepartmentsView);
            this.groupBox19.Controls.Add(this.cbDepartmentsAdd);
            this.groupBox19.Controls.Add(this.cbDepartmentsEdit);
            this.groupBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox19.Location = new System.Drawing.Point(413, 20);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(125, 137);
            this.groupBox19.TabIndex = 34;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Departments";
            // 
            // cbDepartmentsDelete
            // 
            this.cbDepartmentsDelete.AutoSize = true;
            this.cbDepartmentsDelete.Location = new System.Drawing.Point(5, 87);
            this.cbDepartmentsDelete.Name = "cbDepartmentsDelete";
            this.cbDepartmentsDelete.Size = new System.Drawing.Size(57, 17);
            this.cbDepartmentsDelete.TabIndex = 8;
            this.cbDepartmentsDelete.Text = "Delete";
            this.cbDepartmentsDelete.UseVisualStyleBackColor = true;
            // 
            // cbDepartmentsView
            // 
            this.cbDepartmentsView.AutoSize = true;
            this.cbDepartmentsView.Location = new System.Drawing.Point(5, 19);
            this.cbDepartmentsView.Name = "cbDepartmentsView";
            this.cbDepartmentsView.Size = new System.Drawing.Size(49, 17);
            this.cbDepartmentsView.TabIndex = 4;
            this.cbDepartmentsView.Text = "View";
            this.cbDepartmentsView.UseVisualStyleBackColor = true;
            // 
            // cbDepartmentsAdd
            // 
            this.cbDepartmentsAdd.AutoSize = true;
            this.cbDepartmentsAdd.Location = new System.Drawing.Point(5, 42);
            this.cbDepartmentsAdd.Name = "cbDepartmentsAdd";
            this.cbDepartmentsAdd.Size = new System.Drawing.Size(45, 17);
            this.cbDepartmentsAdd.TabIndex = 5;
            this.cbDepartmentsAdd.Text = "Add";
            this.cbDepartmentsAdd.UseVisualStyleBackColor = true;
            // 
            // cbDepartmentsEdit
            // 
            this.cbDepartmentsEdit.AutoSize = true;
            this.cbDepartmentsEdit.Location = new System.Drawing.Point(5, 65);
            this.cbDepartmentsEdit.Name = "cbDepartmentsEdit";
            this.cbDepartmentsEdit.Size = new System.Drawing.Size(44, 17);
            this.cbDepartmentsEdit.TabIndex = 6;
            this.cbDepartmentsEdit.Text = "Edit";
            this.cbDepartmentsEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.cbEmployeesDelete);
            this.groupBox18.Controls.Add(this.cbEmployeesView);
            this.groupBox18.Controls.Add(this.cbEmployeesAdd);
            this.groupBox18.Controls.Add(this.cbEmployeesEdit);
            this.groupBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox18.Location = new System.Drawing.Point(289, 20);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(125, 137);
            this.groupBox18.TabIndex = 33;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Employees";
            // 
            // cbEmployeesDelete
            // 
            this.cbEmployeesDelete.AutoSize = true;
            this.cbEmployeesDelete.Location = new System.Drawing.Point(5, 87);
            this.cbEmployeesDelete.Name = "cbEmployeesDelete";
            this.cbEmployeesDelete.Size = new System.Drawing.Size(57, 17);
            this.cbEmployeesDelete.TabIndex = 9;
            this.cbEmployeesDelete.Text = "Delete";
            this.cbEmployeesDelete.UseVisualStyleBackColor = true;
            // 
            // cbEmployeesView
            // 
            this.cbEmployeesView.AutoSize = true;
            this.cbEmployeesView.Location = new System.Drawing.Point(6, 19);
            this.cbEmployeesView.Name = "cbEmployeesView";
            this.cbEmployeesView.Size = new System.Drawing.Size(49, 17);
            this.cbEmployeesView.TabIndex = 4;
            this.cbEmployeesView.Text = "View";
            this.cbEmployeesView.UseVisualStyleBackColor = true;
            // 
            // cbEmployeesAdd
            // 
            this.cbEmployeesAdd.AutoSize = true;
            this.cbEmployeesAdd.Location = new System.Drawing.Point(5, 42);
            this.cbEmployeesAdd.Name = "cbEmployeesAdd";
            this.cbEmployeesAdd.Size = new System.Drawing.Size(45, 17);
            this.cbEmployeesAdd.TabIndex = 5;
            this.cbEmployeesAdd.Text = "Add";
            this.cbEmployeesAdd.UseVisualStyleBackColor = true;
            // 
            // cbEmployeesEdit
            // 
            this.cbEmployeesEdit.AutoSize = true;
            this.cbEmployeesEdit.Location = new System.Drawing.Point(5, 65);
            this.cbEmployeesEdit.Name = "cbEmployeesEdit";
            this.cbEmployeesEdit.Size = new System.Drawing.Size(44, 17);
            this.cbEmployeesEdit.TabIndex = 6;
            this.cbEmployeesEdit.Text = "Edit";
            this.cbEmployeesEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.cbMyData_CalculateShiftRules);
            this.groupBox17.Controls.Add(this.cbGlobalTimeEntryAllowAccess);
            this.groupBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox17.Location = new System.Drawing.Point(150, 20);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(140, 137);
            this.groupBox17.TabIndex = 32;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Other Screens";
            // 
            // cbMyData_CalculateShiftRules
            // 
            this.cbMyData_CalculateShiftRules.AutoSize = true;
            this.cbMyData_CalculateShiftRules.Location = new System.Drawing.Point(6, 41);
            this.cbMyData_CalculateShiftRules.Name = "cbMyData_CalculateShiftRules";
            this.cbMyData_CalculateShiftRules.Size = new System.Drawing.Size(124, 17);
            this.cbMyData_CalculateShiftRules.TabIndex = 13;
            this.cbMyData_CalculateShiftRules.Text = "Calculate Shift Rules";
            this.cbMyData_CalculateShiftRules.UseVisualStyleBackColor = true;
            // 
            // cbGlobalTimeEntryAllowAccess
            // 
            this.cbGlobalTimeEntryAllowAccess.AutoSize = true;
            this.cbGlobalTimeEntryAllowAccess.Location = new System.Drawing.Point(6, 19);
            this.cbGlobalTimeEntryAllowAccess.Name = "cbGlobalTimeEntryAllowAccess";
            this.cbGlobalTimeEntryAllowAccess.Size = new System.Drawing.Size(109, 17);
            this.cbGlobalTimeEntryAllowAccess.TabIndex = 12;
            this.cbGlobalTimeEntryAllowAccess.Text = "Global Time Entry";
            this.cbGlobalTimeEntryAllowAccess.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.cbLinkShifts);
            this.groupBox16.Controls.Add(this.cbTimeEntriesView);
            this.groupBox16.Controls.Add(this.cbTimeEntriesAdd);
            this.groupBox16.Controls.Add(this.cbTimeEntriesDelete);
            this.groupBox16.Controls.Add(this.cbTimeEntriesEdit);
            this.groupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox16.Location = new System.Drawing.Point(6, 20);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(145, 137);
            this.groupBox16.TabIndex = 31;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Time Entries";
            // 
            // cbLinkShifts
            // 
            this.cbLinkShifts.AutoSize = true;
            this.cbLinkShifts.Location = new System.Drawing.Point(3, 109);
            this.cbLinkShifts.Name = "cbLinkShifts";
            this.cbLinkShifts.Size = new System.Drawing.Size(75, 17);
            this.cbLinkShifts.TabIndex = 8;
            this.cbLinkShifts.Text = "Link Shifts";
            this.cbLinkShifts.UseVisualStyleBackColor = true;
            // 
            // cbTimeEntriesView
            // 
            this.cbTimeEntriesView.AutoSize = true;
            this.cbTimeEntriesView.Location = new System.Drawing.Point(3, 19);
            this.cbTimeEntriesView.Name = "cbTimeEntriesView";
            this.cbTimeEntriesView.Size = new System.Drawing.Size(49, 17);
            this.cbTimeEntriesView.TabIndex = 4;
            this.cbTimeEntriesView.Text = "View";
            this.cbTimeEntriesView.UseVisualStyleBackColor = true;
            // 
            // cbTimeEntriesAdd
            // 
            this.cbTimeEntriesAdd.AutoSize = true;
            this.cbTimeEntriesAdd.Location = new System.Drawing.Point(3, 42);
            this.cbTimeEntriesAdd.Name = "cbTimeEntriesAdd";
            this.cbTimeEntriesAdd.Size = new System.Drawing.Size(45, 17);
            this.cbTimeEntriesAdd.TabIndex = 5;
            this.cbTimeEntriesAdd.Text = "Add";
            this.cbTimeEntriesAdd.UseVisualStyleBackColor = true;
            // 
            // cbTimeEntriesDelete
            // 
            this.cbTimeEntriesDelete.AutoSize = true;
            this.cbTimeEntriesDelete.Location = new System.Drawing.Point(3, 87);
            this.cbTimeEntriesDelete.Name = "cbTimeEntriesDelete";
            this.cbTimeEntriesDelete.Size = new System.Drawing.Size(57, 17);
            this.cbTimeEntriesDelete.TabIndex = 7;
            this.cbTimeEntriesDelete.Text = "Delete";
            this.cbTimeEntriesDelete.UseVisualStyleBackColor = true;
            // 
            // cbTimeEntriesEdit
            // 
            this.cbTimeEntriesEdit.AutoSize = true;
            this.cbTimeEntriesEdit.Location = new System.Drawing.Point(3, 65);
            this.cbTimeEntriesEdit.Name = "cbTimeEntriesEdit";
            this.cbTimeEntriesEdit.Size = new System.Drawing.Size(44, 17);
            this.cbTimeEntriesEdit.TabIndex = 6;
            this.cbTimeEntriesEdit.Text = "Edit";
            this.cbTimeEntriesEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox29
            // 
            this.groupBox29.BackColor = System.Drawing.Color.White;
            this.groupBox29.Controls.Add(this.cbAnalysis_ReadersLastDateSynced);
            this.groupBox29.Controls.Add(this.cbAnalysisLogBrowser);
            this.groupBox29.Controls.Add(this.cbAnalysisExportTimeEntryAnalysis);
            this.groupBox29.Controls.Add(this.cbAnalysisShiftTimeEntryAnalysis);
            this.groupBox29.Controls.Add(this.cbAnalysisDailyTimeEntryAnalysis);
            this.groupBox29.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox29.Location = new System.Drawing.Point(0, 485);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(897, 46);
            this.groupBox29.TabIndex = 17;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "Analysis";
            // 
            // cbAnalysis_ReadersLastDateSynced
            // 
            this.cbAnalysis_ReadersLastDateSynced.AutoSize = true;
            this.cbAnalysis_ReadersLastDateSynced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnalysis_ReadersLastDateSynced.Location = new System.Drawing.Point(617, 19);
            this.cbAnalysis_ReadersLastDateSynced.Name = "cbAnalysis_ReadersLastDateSynced";
            this.cbAnalysis_ReadersLastDateSynced.Size = new System.Drawing.Size(142, 17);
            this.cbAnalysis_ReadersLastDateSynced.TabIndex = 6;
            this.cbAnalysis_ReadersLastDateSynced.Text = "Readers Last Date Sync";
            this.cbAnalysis_ReadersLastDateSynced.UseVisualStyleBackColor = true;
            // 
            // cbAnalysisLogBrowser
            // 
            this.cbAnalysisLogBrowser.AutoSize = true;
            this.cbAnalysisLogBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnalysisLogBrowser.Location = new System.Drawing.Point(17, 19);
            this.cbAnalysisLogBrowser.Name = "cbAnalysisLogBrowser";
            this.cbAnalysisLogBrowser.Size = new System.Drawing.Size(85, 17);
            this.cbAnalysisLogBrowser.TabIndex = 5;
            this.cbAnalysisLogBrowser.Text = "Log Browser";
            this.cbAnalysisLogBrowser.UseVisualStyleBackColor = true;
            // 
            // cbAnalysisExportTimeEntryAnalysis
            // 
            this.cbAnalysisExportTimeEntryAnalysis.AutoSize = true;
            this.cbAnalysisExportTimeEntryAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnalysisExportTimeEntryAnalysis.Location = new System.Drawing.Point(461, 19);
            this.cbAnalysisExportTimeEntryAnalysis.Name = "cbAnalysisExportTimeEntryAnalysis";
            this.cbAnalysisExportTimeEntryAnalysis.Size = new System.Drawing.Size(150, 17);
            this.cbAnalysisExportTimeEntryAnalysis.TabIndex = 4;
            this.cbAnalysisExportTimeEntryAnalysis.Text = "Export Time Entry Analysis";
            this.cbAnalysisExportTimeEntryAnalysis.UseVisualStyleBackColor = true;
            // 
            // cbAnalysisShiftTimeEntryAnalysis
            // 
            this.cbAnalysisShiftTimeEntryAnalysis.AutoSize = true;
            this.cbAnalysisShiftTimeEntryAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnalysisShiftTimeEntryAnalysis.Location = new System.Drawing.Point(294, 19);
            this.cbAnalysisShiftTimeEntryAnalysis.Name = "cbAnalysisShiftTimeEntryAnalysis";
            this.cbAnalysisShiftTimeEntryAnalysis.Size = new System.Drawing.Size(141, 17);
            this.cbAnalysisShiftTimeEntryAnalysis.TabIndex = 2;
            this.cbAnalysisShiftTimeEntryAnalysis.Text = "Shift Time Entry Analysis";
            this.cbAnalysisShiftTimeEntryAnalysis.UseVisualStyleBackColor = true;
            // 
            // cbAnalysisDailyTimeEntryAnalysis
            // 
            this.cbAnalysisDailyTimeEntryAnalysis.AutoSize = true;
            this.cbAnalysisDailyTimeEntryAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnalysisDailyTimeEntryAnalysis.Location = new System.Drawing.Point(129, 19);
            this.cbAnalysisDailyTimeEntryAnalysis.Name = "cbAnalysisDailyTimeEntryAnalysis";
            this.cbAnalysisDailyTimeEntryAnalysis.Size = new System.Drawing.Size(143, 17);
            this.cbAnalysisDailyTimeEntryAnalysis.TabIndex = 0;
            this.cbAnalysisDailyTimeEntryAnalysis.Text = "Daily Time Entry Analysis";
            this.cbAnalysisDailyTimeEntryAnalysis.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.White;
            this.groupBox5.Controls.Add(this.cbSync_ClearSyncedTimeEntries);
            this.groupBox5.Controls.Add(this.cbBioStarSelectDepartmentSync);
            this.groupBox5.Controls.Add(this.cbSynchronizeImportExportTimeEntries);
            this.groupBox5.Controls.Add(this.cbSynchronizeReloadBioStar);
            this.groupBox5.Controls.Add(this.cbSynchronizeExportEmployeesDepartments);
            this.groupBox5.Controls.Add(this.cbSynchronizeReaders);
            this.groupBox5.Controls.Add(this.cbSynchronizeBioStarLeave);
            this.groupBox5.Controls.Add(this.cbSynchronizeBioStarEmployeesTimeEntries);
            this.groupBox5.Controls.Add(this.cbSynchronizeSoftlineVIP);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(0, 383);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(897, 102);
            this.groupBox5.TabIndex = 13;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Grant the user access to the following synchronization options:";
            // 
            // cbSync_ClearSyncedTimeEntries
            // 
            this.cbSync_ClearSyncedTimeEntries.AutoSize = true;
            this.cbSync_ClearSyncedTimeEntries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSync_ClearSyncedTimeEntries.Location = new System.Drawing.Point(572, 65);
            this.cbSync_ClearSyncedTimeEntries.Name = "cbSync_ClearSyncedTimeEntries";
            this.cbSync_ClearSyncedTimeEntries.Size = new System.Drawing.Size(150, 17);
            this.cbSync_ClearSyncedTimeEntries.TabIndex = 14;
            this.cbSync_ClearSyncedTimeEntries.Text = "Clear Synced Time Entries";
            this.cbSync_ClearSyncedTimeEntries.UseVisualStyleBackColor = true;
            // 
            // cbBioStarSelectDepartmentSync
            // 
            this.cbBioStarSelectDepartmentSync.AutoSize = true;
            this.cbBioStarSelectDepartmentSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBioStarSelectDepartmentSync.Location = new System.Drawing.Point(572, 42);
            this.cbBioStarSelectDepartmentSync.Name = "cbBioStarSelectDepartmentSync";
            this.cbBioStarSelectDepartmentSync.Size = new System.Drawing.Size(183, 17);
            this.cbBioStarSelectDepartmentSync.TabIndex = 13;
            this.cbBioStarSelectDepartmentSync.Text = "BioStar Select Sync Departments";
            this.cbBioStarSelectDepartmentSync.UseVisualStyleBackColor = true;
            // 
            // cbSynchronizeImportExportTimeEntries
            // 
            this.cbSynchronizeImportExportTimeEntries.AutoSize = true;
            this.cbSynchronizeImportExportTimeEntries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSynchronizeImportExportTimeEntries.Location = new System.Drawing.Point(294, 65);
            this.cbSynchronizeImportExportTimeEntries.Name = "cbSynchronizeImportExportTimeEntries";
            this.cbSynchronizeImportExportTimeEntries.Size = new System.Drawing.Size(151, 17);
            this.cbSynchronizeImportExportTimeEntries.TabIndex = 12;
            this.cbSynchronizeImportExportTimeEntries.Text = "Import/Export Time Entries";
            this.cbSynchronizeImportExportTimeEntries.UseVisualStyleBackColor = true;
            // 
            // cbSynchronizeReloadBioStar
            // 
            this.cbSynchronizeReloadBioStar.AutoSize = true;
            this.cbSynchronizeReloadBioStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSynchronizeReloadBioStar.Location = new System.Drawing.Point(17, 65);
            this.cbSynchronizeReloadBioStar.Name = "cbSynchronizeReloadBioStar";
            this.cbSynchronizeReloadBioStar.Size = new System.Drawing.Size(97, 17);
            this.cbSynchronizeReloadBioStar.TabIndex = 11;
            this.cbSynchronizeReloadBioStar.Text = "Reload BioStar";
            this.cbSynchronizeReloadBioStar.UseVisualStyleBackColor = true;
            // 
            // cbSynchronizeExportEmployeesDepartments
            // 
            this.cbSynchronizeExportEmployeesDepartments.AutoSize = true;
            this.cbSynchronizeExportEmployeesDepartments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSynchronizeExportEmployeesDepartments.Location = new System.Drawing.Point(572, 19);
            this.cbSynchronizeExportEmployeesDepartments.Name = "cbSynchronizeExportEmployeesDepartments";
            this.cbSynchronizeExportEmployeesDepartments.Size = new System.Drawing.Size(175, 17);
            this.cbSynchronizeExportEmployeesDepartments.TabIndex = 10;
            this.cbSynchronizeExportEmployeesDepartments.Text = "Export Employees/Departments";
            this.cbSynchronizeExportEmployeesDepartments.UseVisualStyleBackColor = true;
            // 
            // cbSynchronizeReaders
            // 
            this.cbSynchronizeReaders.AutoSize = true;
            this.cbSynchronizeReaders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSynchronizeReaders.Location = new System.Drawing.Point(294, 42);
            this.cbSynchronizeReaders.Name = "cbSynchronizeReaders";
            this.cbSynchronizeReaders.Size = new System.Drawing.Size(66, 17);
            this.cbSynchronizeReaders.TabIndex = 9;
            this.cbSynchronizeReaders.Text = "Readers";
            this.cbSynchronizeReaders.UseVisualStyleBackColor = true;
            // 
            // cbSynchronizeBioStarLeave
            // 
            this.cbSynchronizeBioStarLeave.AutoSize = true;
            this.cbSynchronizeBioStarLeave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSynchronizeBioStarLeave.Location = new System.Drawing.Point(294, 19);
            this.cbSynchronizeBioStarLeave.Name = "cbSynchronizeBioStarLeave";
            this.cbSynchronizeBioStarLeave.Size = new System.Drawing.Size(93, 17);
            this.cbSynchronizeBioStarLeave.TabIndex = 8;
            this.cbSynchronizeBioStarLeave.Text = "BioStar Leave";
            this.cbSynchronizeBioStarLeave.UseVisualStyleBackColor = true;
            // 
            // cbSynchronizeBioStarEmployeesTimeEntries
            // 
            this.cbSynchronizeBioStarEmployeesTimeEntries.AutoSize = true;
            this.cbSynchronizeBioStarEmployeesTimeEntries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSynchronizeBioStarEmployeesTimeEntries.Location = new System.Drawing.Point(17, 42);
            this.cbSynchronizeBioStarEmployeesTimeEntries.Name = "cbSynchronizeBioStarEmployeesTimeEntries";
            this.cbSynchronizeBioStarEmployeesTimeEntries.Size = new System.Drawing.Size(177, 17);
            this.cbSynchronizeBioStarEmployeesTimeEntries.TabIndex = 7;
            this.cbSynchronizeBioStarEmployeesTimeEntries.Text = "BioStar Employees/Time Entries";
            this.cbSynchronizeBioStarEmployeesTimeEntries.UseVisualStyleBackColor = true;
            // 
            // cbSynchronizeSoftlineVIP
            // 
            this.cbSynchronizeSoftlineVIP.AutoSize = true;
            this.cbSynchronizeSoftlineVIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSynchronizeSoftlineVIP.Location = new System.Drawing.Point(17, 19);
            this.cbSynchronizeSoftlineVIP.Name = "cbSynchronizeSoftlineVIP";
            this.cbSynchronizeSoftlineVIP.Size = new System.Drawing.Size(81, 17);
            this.cbSynchronizeSoftlineVIP.TabIndex = 6;
            this.cbSynchronizeSoftlineVIP.Text = "Softline VIP";
            this.cbSynchronizeSoftlineVIP.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.White;
            this.groupBox8.Controls.Add(this.cbStatisticsDepartmentalStatistics);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(0, 339);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(897, 44);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Statistics";
            // 
            // cbStatisticsDepartmentalStatistics
            // 
            this.cbStatisticsDepartmentalStatistics.AutoSize = true;
            this.cbStatisticsDepartmentalStatistics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStatisticsDepartmentalStatistics.Location = new System.Drawing.Point(17, 19);
            this.cbStatisticsDepartmentalStatistics.Name = "cbStatisticsDepartmentalStatistics";
            this.cbStatisticsDepartmentalStatistics.Size = new System.Drawing.Size(134, 17);
            this.cbStatisticsDepartmentalStatistics.TabIndex = 9;
            this.cbStatisticsDepartmentalStatistics.Text = "Departmental Statistics";
            this.cbStatisticsDepartmentalStatistics.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.groupBox15);
            this.groupBox3.Controls.Add(this.groupBox14);
            this.groupBox3.Controls.Add(this.groupBox13);
            this.groupBox3.Controls.Add(this.groupBox12);
            this.groupBox3.Controls.Add(this.groupBox11);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(0, 211);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(897, 128);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Leave Access Control";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.cbExportLeaveView);
            this.groupBox15.Controls.Add(this.cbExportLeaveExport);
            this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox15.Location = new System.Drawing.Point(537, 17);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(125, 111);
            this.groupBox15.TabIndex = 23;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Export Leave";
            // 
            // cbExportLeaveView
            // 
            this.cbExportLeaveView.AutoSize = true;
            this.cbExportLeaveView.Location = new System.Drawing.Point(6, 19);
            this.cbExportLeaveView.Name = "cbExportLeaveView";
            this.cbExportLeaveView.Size = new System.Drawing.Size(49, 17);
            this.cbExportLeaveView.TabIndex = 4;
            this.cbExportLeaveView.Text = "View";
            this.cbExportLeaveView.UseVisualStyleBackColor = true;
            // 
            // cbExportLeaveExport
            // 
            this.cbExportLeaveExport.AutoSize = true;
            this.cbExportLeaveExport.Location = new System.Drawing.Point(5, 42);
            this.cbExportLeaveExport.Name = "cbExportLeaveExport";
            this.cbExportLeaveExport.Size = new System.Drawing.Size(56, 17);
            this.cbExportLeaveExport.TabIndex = 5;
            this.cbExportLeaveExport.Text = "Export";
            this.cbExportLeaveExport.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.cbReasonCodesView);
            this.groupBox14.Controls.Add(this.cbReasonCodesAdd);
            this.groupBox14.Controls.Add(this.cbReasonCodesDelete);
            this.groupBox14.Controls.Add(this.cbReasonCodesEdit);
            this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox14.Location = new System.Drawing.Point(413, 17);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(125, 111);
            this.groupBox14.TabIndex = 12;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Reason Codes";
            // 
            // cbReasonCodesView
            // 
            this.cbReasonCodesView.AutoSize = true;
            this.cbReasonCodesView.Location = new System.Drawing.Point(6, 19);
            this.cbReasonCodesView.Name = "cbReasonCodesView";
            this.cbReasonCodesView.Size = new System.Drawing.Size(49, 17);
            this.cbReasonCodesView.TabIndex = 4;
            this.cbReasonCodesView.Text = "View";
            this.cbReasonCodesView.UseVisualStyleBackColor = true;
            // 
            // cbReasonCodesAdd
            // 
            this.cbReasonCodesAdd.AutoSize = true;
            this.cbReasonCodesAdd.Location = new System.Drawing.Point(5, 42);
            this.cbReasonCodesAdd.Name = "cbReasonCodesAdd";
            this.cbReasonCodesAdd.Size = new System.Drawing.Size(45, 17);
            this.cbReasonCodesAdd.TabIndex = 5;
            this.cbReasonCodesAdd.Text = "Add";
            this.cbReasonCodesAdd.UseVisualStyleBackColor = true;
            // 
            // cbReasonCodesDelete
            // 
            this.cbReasonCodesDelete.AutoSize = true;
            this.cbReasonCodesDelete.Location = new System.Drawing.Point(5, 87);
            this.cbReasonCodesDelete.Name = "cbReasonCodesDelete";
            this.cbReasonCodesDelete.Size = new System.Drawing.Size(57, 17);
            this.cbReasonCodesDelete.TabIndex = 7;
            this.cbReasonCodesDelete.Text = "Delete";
            this.cbReasonCodesDelete.UseVisualStyleBackColor = true;
            // 
            // cbReasonCodesEdit
            // 
            this.cbReasonCodesEdit.AutoSize = true;
            this.cbReasonCodesEdit.Location = new System.Drawing.Point(5, 65);
            this.cbReasonCodesEdit.Name = "cbReasonCodesEdit";
            this.cbReasonCodesEdit.Size = new System.Drawing.Size(44, 17);
            this.cbReasonCodesEdit.TabIndex = 6;
            this.cbReasonCodesEdit.Text = "Edit";
            this.cbReasonCodesEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.cbLeaveTypeView);
            this.groupBox13.Controls.Add(this.cbLeaveTypeAdd);
            this.groupBox13.Controls.Add(this.cbLeaveTypeDelete);
            this.groupBox13.Controls.Add(this.cbLeaveTypeEdit);
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.Location = new System.Drawing.Point(289, 17);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(125, 111);
            this.groupBox13.TabIndex = 11;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Leave Types";
            // 
            // cbLeaveTypeView
            // 
            this.cbLeaveTypeView.AutoSize = true;
            this.cbLeaveTypeView.Location = new System.Drawing.Point(6, 19);
            this.cbLeaveTypeView.Name = "cbLeaveTypeView";
            this.cbLeaveTypeView.Size = new System.Drawing.Size(49, 17);
            this.cbLeaveTypeView.TabIndex = 4;
            this.cbLeaveTypeView.Text = "View";
            this.cbLeaveTypeView.UseVisualStyleBackColor = true;
            // 
            // cbLeaveTypeAdd
            // 
            this.cbLeaveTypeAdd.AutoSize = true;
            this.cbLeaveTypeAdd.Location = new System.Drawing.Point(5, 42);
            this.cbLeaveTypeAdd.Name = "cbLeaveTypeAdd";
            this.cbLeaveTypeAdd.Size = new System.Drawing.Size(45, 17);
            this.cbLeaveTypeAdd.TabIndex = 5;
            this.cbLeaveTypeAdd.Text = "Add";
            this.cbLeaveTypeAdd.UseVisualStyleBackColor = true;
            // 
            // cbLeaveTypeDelete
            // 
            this.cbLeaveTypeDelete.AutoSize = true;
            this.cbLeaveTypeDelete.Location = new System.Drawing.Point(5, 87);
            this.cbLeaveTypeDelete.Name = "cbLeaveTypeDelete";
            this.cbLeaveTypeDelete.Size = new System.Drawing.Size(57, 17);
            this.cbLeaveTypeDelete.TabIndex = 7;
            this.cbLeaveTypeDelete.Text = "Delete";
            this.cbLeaveTypeDelete.UseVisualStyleBackColor = true;
            // 
            // cbLeaveTypeEdit
            // 
            this.cbLeaveTypeEdit.AutoSize = true;
            this.cbLeaveTypeEdit.Location = new System.Drawing.Point(5, 65);
            this.cbLeaveTypeEdit.Name = "cbLeaveTypeEdit";
            this.cbLeaveTypeEdit.Size = new System.Drawing.Size(44, 17);
            this.cbLeaveTypeEdit.TabIndex = 6;
            this.cbLeaveTypeEdit.Text = "Edit";
            this.cbLeaveTypeEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cbGlobalLeaveEntryAllowAccess);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox12.Location = new System.Drawing.Point(150, 17);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(140, 111);
            this.groupBox12.TabIndex = 10;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Global Leave Entry";
            // 
            // cbGlobalLeaveEntryAllowAccess
            // 
            this.cbGlobalLeaveEntryAllowAccess.AutoSize = true;
            this.cbGlobalLeaveEntryAllowAccess.Location = new System.Drawing.Point(6, 19);
            this.cbGlobalLeaveEntryAllowAccess.Name = "cbGlobalLeaveEntryAllowAccess";
            this.cbGlobalLeaveEntryAllowAccess.Size = new System.Drawing.Size(89, 17);
            this.cbGlobalLeaveEntryAllowAccess.TabIndex = 12;
            this.cbGlobalLeaveEntryAllowAccess.Text = "Allow Access";
            this.cbGlobalLeaveEntryAllowAccess.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.cbLeaveEntriesView);
            this.groupBox11.Controls.Add(this.cbLeaveEntriesAdd);
            this.groupBox11.Controls.Add(this.cbLeaveEntriesDelete);
            this.groupBox11.Controls.Add(this.cbLeaveEntriesEdit);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.Location = new System.Drawing.Point(6, 17);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(145, 111);
            this.groupBox11.TabIndex = 10;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Leave Entries";
            // 
            // cbLeaveEntriesView
            // 
            this.cbLeaveEntriesView.AutoSize = true;
            this.cbLeaveEntriesView.Location = new System.Drawing.Point(6, 19);
            this.cbLeaveEntriesView.Name = "cbLeaveEntriesView";
            this.cbLeaveEntriesView.Size = new System.Drawing.Size(49, 17);
            this.cbLeaveEntriesView.TabIndex = 4;
            this.cbLeaveEntriesView.Text = "View";
            this.cbLeaveEntriesView.UseVisualStyleBackColor = true;
            // 
            // cbLeaveEntriesAdd
            // 
            this.cbLeaveEntriesAdd.AutoSize = true;
            this.cbLeaveEntriesAdd.Location = new System.Drawing.Point(5, 42);
            this.cbLeaveEntriesAdd.Name = "cbLeaveEntriesAdd";
            this.cbLeaveEntriesAdd.Size = new System.Drawing.Size(45, 17);
            this.cbLeaveEntriesAdd.TabIndex = 5;
            this.cbLeaveEntriesAdd.Text = "Add";
            this.cbLeaveEntriesAdd.UseVisualStyleBackColor = true;
            // 
            // cbLeaveEntriesDelete
            // 
            this.cbLeaveEntriesDelete.AutoSize = true;
            this.cbLeaveEntriesDelete.Location = new System.Drawing.Point(5, 87);
            this.cbLeaveEntriesDelete.Name = "cbLeaveEntriesDelete";
            this.cbLeaveEntriesDelete.Size = new System.Drawing.Size(57, 17);
            this.cbLeaveEntriesDelete.TabIndex = 7;
            this.cbLeaveEntriesDelete.Text = "Delete";
            this.cbLeaveEntriesDelete.UseVisualStyleBackColor = true;
            // 
            // cbLeaveEntriesEdit
            // 
            this.cbLeaveEntriesEdit.AutoSize = true;
            this.cbLeaveEntriesEdit.Location = new System.Drawing.Point(5, 65);
            this.cbLeaveEntriesEdit.Name = "cbLeaveEntriesEdit";
            this.cbLeaveEntriesEdit.Size = new System.Drawing.Size(44, 17);
            this.cbLeaveEntriesEdit.TabIndex = 6;
            this.cbLeaveEntriesEdit.Text = "Edit";
            this.cbLeaveEntriesEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.groupBox32);
            this.groupBox4.Controls.Add(this.groupBox28);
            this.groupBox4.Controls.Add(this.groupBox10);
            this.groupBox4.Controls.Add(this.groupBox9);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(0, 86);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(897, 125);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Exporting Access Control";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.cbUnlockTimeEntries);
            this.groupBox32.Controls.Add(this.cbExportAnalysisReport);
            this.groupBox32.Controls.Add(this.cbExportApproveTimeEntries);
            this.groupBox32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox32.Location = new System.Drawing.Point(568, 13);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(140, 111);
            this.groupBox32.TabIndex = 11;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Other";
            // 
            // cbExportAnalysisReport
            // 
            this.cbExportAnalysisReport.AutoSize = true;
            this.cbExportAnalysisReport.Location = new System.Drawing.Point(6, 64);
            this.cbExportAnalysisReport.Name = "cbExportAnalysisReport";
            this.cbExportAnalysisReport.Size = new System.Drawing.Size(132, 17);
            this.cbExportAnalysisReport.TabIndex = 5;
            this.cbExportAnalysisReport.Text = "Export Analysis Report";
            this.cbExportAnalysisReport.UseVisualStyleBackColor = true;
            // 
            // cbExportApproveTimeEntries
            // 
            this.cbExportApproveTimeEntries.AutoSize = true;
            this.cbExportApproveTimeEntries.Location = new System.Drawing.Point(6, 19);
            this.cbExportApproveTimeEntries.Name = "cbExportApproveTimeEntries";
            this.cbExportApproveTimeEntries.Size = new System.Drawing.Size(127, 17);
            this.cbExportApproveTimeEntries.TabIndex = 4;
            this.cbExportApproveTimeEntries.Text = "Approve Time Entries";
            this.cbExportApproveTimeEntries.UseVisualStyleBackColor = true;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.cbExportSetupView);
            this.groupBox28.Controls.Add(this.cbExportSetupAdd);
            this.groupBox28.Controls.Add(this.cbExportSetupDelete);
            this.groupBox28.Controls.Add(this.cbExportSetupEdit);
            this.groupBox28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox28.Location = new System.Drawing.Point(429, 14);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(140, 111);
            this.groupBox28.TabIndex = 10;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Export Setup";
            // 
            // cbExportSetupView
            // 
            this.cbExportSetupView.AutoSize = true;
            this.cbExportSetupView.Location = new System.Drawing.Point(6, 19);
            this.cbExportSetupView.Name = "cbExportSetupView";
            this.cbExportSetupView.Size = new System.Drawing.Size(49, 17);
            this.cbExportSetupView.TabIndex = 4;
            this.cbExportSetupView.Text = "View";
            this.cbExportSetupView.UseVisualStyleBackColor = true;
            // 
            // cbExportSetupAdd
            // 
            this.cbExportSetupAdd.AutoSize = true;
            this.cbExportSetupAdd.Location = new System.Drawing.Point(5, 42);
            this.cbExportSetupAdd.Name = "cbExportSetupAdd";
            this.cbExportSetupAdd.Size = new System.Drawing.Size(45, 17);
            this.cbExportSetupAdd.TabIndex = 5;
            this.cbExportSetupAdd.Text = "Add";
            this.cbExportSetupAdd.UseVisualStyleBackColor = true;
            // 
            // cbExportSetupDelete
            // 
            this.cbExportSetupDelete.AutoSize = true;
            this.cbExportSetupDelete.Location = new System.Drawing.Point(5, 87);
            this.cbExportSetupDelete.Name = "cbExportSetupDelete";
            this.cbExportSetupDelete.Size = new System.Drawing.Size(57, 17);
            this.cbExportSetupDelete.TabIndex = 7;
            this.cbExportSetupDelete.Text = "Delete";
            this.cbExportSetupDelete.UseVisualStyleBackColor = true;
            // 
            // cbExportSetupEdit
            // 
            this.cbExportSetupEdit.AutoSize = true;
            this.cbExportSetupEdit.Location = new System.Drawing.Point(5, 65);
            this.cbExportSetupEdit.Name = "cbExportSetupEdit";
            this.cbExportSetupEdit.Size = new System.Drawing.Size(44, 17);
            this.cbExportSetupEdit.TabIndex = 6;
            this.cbExportSetupEdit.Text = "Edit";
            this.cbExportSetupEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cbExportBatchesView);
            this.groupBox10.Controls.Add(this.cbExportBatchesAdd);
            this.groupBox10.Controls.Add(this.cbExportBatchesDelete);
            this.groupBox10.Controls.Add(this.cbExportBatchesEdit);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.Location = new System.Drawing.Point(290, 14);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(140, 111);
            this.groupBox10.TabIndex = 9;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Export Batches";
            // 
            // cbExportBatchesView
            // 
            this.cbExportBatchesView.AutoSize = true;
            this.cbExportBatchesView.Location = new System.Drawing.Point(6, 19);
            this.cbExportBatchesView.Name = "cbExportBatchesView";
            this.cbExportBatchesView.Size = new System.Drawing.Size(49, 17);
            this.cbExportBatchesView.TabIndex = 4;
            this.cbExportBatchesView.Text = "View";
            this.cbExportBatchesView.UseVisualStyleBackColor = true;
            // 
            // cbExportBatchesAdd
            // 
            this.cbExportBatchesAdd.AutoSize = true;
            this.cbExportBatchesAdd.Location = new System.Drawing.Point(5, 42);
            this.cbExportBatchesAdd.Name = "cbExportBatchesAdd";
            this.cbExportBatchesAdd.Size = new System.Drawing.Size(45, 17);
            this.cbExportBatchesAdd.TabIndex = 5;
            this.cbExportBatchesAdd.Text = "Add";
            this.cbExportBatchesAdd.UseVisualStyleBackColor = true;
            // 
            // cbExportBatchesDelete
            // 
            this.cbExportBatchesDelete.AutoSize = true;
            this.cbExportBatchesDelete.Location = new System.Drawing.Point(5, 87);
            this.cbExportBatchesDelete.Name = "cbExportBatchesDelete";
            this.cbExportBatchesDelete.Size = new System.Drawing.Size(57, 17);
            this.cbExportBatchesDelete.TabIndex = 7;
            this.cbExportBatchesDelete.Text = "Delete";
            this.cbExportBatchesDelete.UseVisualStyleBackColor = true;
            // 
            // cbExportBatchesEdit
            // 
            this.cbExportBatchesEdit.AutoSize = true;
            this.cbExportBatchesEdit.Location = new System.Drawing.Point(5, 65);
            this.cbExportBatchesEdit.Name = "cbExportBatchesEdit";
            this.cbExportBatchesEdit.Size = new System.Drawing.Size(44, 17);
            this.cbExportBatchesEdit.TabIndex = 6;
            this.cbExportBatchesEdit.Text = "Edit";
            this.cbExportBatchesEdit.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cbExportingChangeValues);
            this.groupBox9.Controls.Add(this.cbExportingDeleteRuns);
            this.groupBox9.Controls.Add(this.cbExportingSubmit);
            this.groupBox9.Controls.Add(this.cbApproveExport);
            this.groupBox9.Controls.Add(this.cbExportingView);
            this.groupBox9.Controls.Add(this.cbExportingExport);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(11, 14);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(280, 111);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Exporting";
            // 
            // cbExportingChangeValues
            // 
            this.cbExportingChangeValues.AutoSize = true;
            this.cbExportingChangeValues.Location = new System.Drawing.Point(145, 42);
            this.cbExportingChangeValues.Name = "cbExportingChangeValues";
            this.cbExportingChangeValues.Size = new System.Drawing.Size(131, 17);
            this.cbExportingChangeValues.TabIndex = 7;
            this.cbExportingChangeValues.Text = "Change Export Values";
            this.cbExportingChangeValues.UseVisualStyleBackColor = true;
            // 
            // cbExportingDeleteRuns
            // 
            this.cbExportingDeleteRuns.AutoSize = true;
            this.cbExportingDeleteRuns.Location = new System.Drawing.Point(145, 19);
            this.cbExportingDeleteRuns.Name = "cbExportingDeleteRuns";
            this.cbExportingDeleteRuns.Size = new System.Drawing.Size(116, 17);
            this.cbExportingDeleteRuns.TabIndex = 6;
            this.cbExportingDeleteRuns.Text = "Delete Batch Runs";
            this.cbExportingDeleteRuns.UseVisualStyleBackColor = true;
            // 
            // cbExportingSubmit
            // 
            this.cbExportingSubmit.AutoSize = true;
            this.cbExportingSubmit.Location = new System.Drawing.Point(6, 42);
            this.cbExportingSubmit.Name = "cbExportingSubmit";
            this.cbExportingSubmit.Size = new System.Drawing.Size(91, 17);
            this.cbExportingSubmit.TabIndex = 5;
            this.cbExportingSubmit.Text = "Submit Export";
            this.cbExportingSubmit.UseVisualStyleBackColor = true;
            // 
            // cbApproveExport
            // 
            this.cbApproveExport.AutoSize = true;
            this.cbApproveExport.Location = new System.Drawing.Point(6, 65);
            this.cbApproveExport.Name = "cbApproveExport";
            this.cbApproveExport.Size = new System.Drawing.Size(129, 17);
            this.cbApproveExport.TabIndex = 4;
            this.cbApproveExport.Text = "Approve/Deny Export";
            this.cbApproveExport.UseVisualStyleBackColor = true;
            // 
            // cbExportingView
            // 
            this.cbExportingView.AutoSize = true;
            this.cbExportingView.Location = new System.Drawing.Point(6, 19);
            this.cbExportingView.Name = "cbExportingView";
            this.cbExportingView.Size = new System.Drawing.Size(49, 17);
            this.cbExportingView.TabIndex = 2;
            this.cbExportingView.Text = "View";
            this.cbExportingView.UseVisualStyleBackColor = true;
            // 
            // cbExportingExport
            // 
            this.cbExportingExport.AutoSize = true;
            this.cbExportingExport.Location = new System.Drawing.Point(6, 88);
            this.cbExportingExport.Name = "cbExportingExport";
            this.cbExportingExport.Size = new System.Drawing.Size(81, 17);
            this.cbExportingExport.TabIndex = 3;
            this.cbExportingExport.Text = "Final Export";
            this.cbExportingExport.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.cbEmployeeDataReport);
            this.groupBox2.Controls.Add(this.cbDepartmentalAttendanceRegister);
            this.groupBox2.Controls.Add(this.cbShiftRuleReport);
            this.groupBox2.Controls.Add(this.cbReports_Latecomers);
            this.groupBox2.Controls.Add(this.cbEmployeeReport);
            this.groupBox2.Controls.Add(this.cbBasicEmployeeSummary);
            this.groupBox2.Controls.Add(this.cbBasicEmployeeReport);
            this.groupBox2.Controls.Add(this.cbAttendanceRegister);
            this.groupBox2.Controls.Add(this.cbDailAttendanceRegister);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(897, 86);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reports";
            // 
            // cbEmployeeDataReport
            // 
            this.cbEmployeeDataReport.AutoSize = true;
            this.cbEmployeeDataReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEmployeeDataReport.Location = new System.Drawing.Point(542, 42);
            this.cbEmployeeDataReport.Name = "cbEmployeeDataReport";
            this.cbEmployeeDataReport.Size = new System.Drawing.Size(133, 17);
            this.cbEmployeeDataReport.TabIndex = 9;
            this.cbEmployeeDataReport.Text = "Employee Data Report";
            this.cbEmployeeDataReport.UseVisualStyleBackColor = true;
            // 
            // cbDepartmentalAttendanceRegister
            // 
            this.cbDepartmentalAttendanceRegister.AutoSize = true;
            this.cbDepartmentalAttendanceRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDepartmentalAttendanceRegister.Location = new System.Drawing.Point(17, 63);
            this.cbDepartmentalAttendanceRegister.Name = "cbDepartmentalAttendanceRegister";
            this.cbDepartmentalAttendanceRegister.Size = new System.Drawing.Size(189, 17);
            this.cbDepartmentalAttendanceRegister.TabIndex = 8;
            this.cbDepartmentalAttendanceRegister.Text = "Departmental Attendance Register";
            this.cbDepartmentalAttendanceRegister.UseVisualStyleBackColor = true;
            // 
            // cbShiftRuleReport
            // 
            this.cbShiftRuleReport.AutoSize = true;
            this.cbShiftRuleReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShiftRuleReport.Location = new System.Drawing.Point(757, 42);
            this.cbShiftRuleReport.Name = "cbShiftRuleReport";
            this.cbShiftRuleReport.Size = new System.Drawing.Size(107, 17);
            this.cbShiftRuleReport.TabIndex = 7;
            this.cbShiftRuleReport.Text = "Shift Rule Report";
            this.cbShiftRuleReport.UseVisualStyleBackColor = true;
            // 
            // cbReports_Latecomers
            // 
            this.cbReports_Latecomers.AutoSize = true;
            this.cbReports_Latecomers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReports_Latecomers.Location = new System.Drawing.Point(757, 19);
            this.cbReports_Latecomers.Name = "cbReports_Latecomers";
            this.cbReports_Latecomers.Size = new System.Drawing.Size(116, 17);
            this.cbReports_Latecomers.TabIndex = 6;
            this.cbReports_Latecomers.Text = "Latecomers Report";
            this.cbReports_Latecomers.UseVisualStyleBackColor = true;
            // 
            // cbEmployeeReport
            // 
            this.cbEmployeeReport.AutoSize = true;
            this.cbEmployeeReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEmployeeReport.Location = new System.Drawing.Point(542, 19);
            this.cbEmployeeReport.Name = "cbEmployeeReport";
            this.cbEmployeeReport.Size = new System.Drawing.Size(107, 17);
            this.cbEmployeeReport.TabIndex = 4;
            this.cbEmployeeReport.Text = "Employee Report";
            this.cbEmployeeReport.UseVisualStyleBackColor = true;
            // 
            // cbBasicEmployeeSummary
            // 
            this.cbBasicEmployeeSummary.AutoSize = true;
            this.cbBasicEmployeeSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBasicEmployeeSummary.Location = new System.Drawing.Point(294, 42);
            this.cbBasicEmployeeSummary.Name = "cbBasicEmployeeSummary";
            this.cbBasicEmployeeSummary.Size = new System.Drawing.Size(147, 17);
            this.cbBasicEmployeeSummary.TabIndex = 3;
            this.cbBasicEmployeeSummary.Text = "Basic Employee Summary";
            this.cbBasicEmployeeSummary.UseVisualStyleBackColor = true;
            // 
            // cbBasicEmployeeReport
            // 
            this.cbBasicEmployeeReport.AutoSize = true;
            this.cbBasicEmployeeReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBasicEmployeeReport.Location = new System.Drawing.Point(294, 19);
            this.cbBasicEmployeeReport.Name = "cbBasicEmployeeReport";
            this.cbBasicEmployeeReport.Size = new System.Drawing.Size(136, 17);
            this.cbBasicEmployeeReport.TabIndex = 2;
            this.cbBasicEmployeeReport.Text = "Basic Employee Report";
            this.cbBasicEmployeeReport.UseVisualStyleBackColor = true;
            // 
            // cbAttendanceRegister
            // 
            this.cbAttendanceRegister.AutoSize = true;
            this.cbAttendanceRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttendanceRegister.Location = new System.Drawing.Point(17, 41);
            this.cbAttendanceRegister.Name = "cbAttendanceRegister";
            this.cbAttendanceRegister.Size = new System.Drawing.Size(123, 17);
            this.cbAttendanceRegister.TabIndex = 1;
            this.cbAttendanceRegister.Text = "Attendance Register";
            this.cbAttendanceRegister.UseVisualStyleBackColor = true;
            // 
            // cbDailAttendanceRegister
            // 
            this.cbDailAttendanceRegister.AutoSize = true;
            this.cbDailAttendanceRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDailAttendanceRegister.Location = new System.Drawing.Point(17, 19);
            this.cbDailAttendanceRegister.Name = "cbDailAttendanceRegister";
            this.cbDailAttendanceRegister.Size = new System.Drawing.Size(149, 17);
            this.cbDailAttendanceRegister.TabIndex = 0;
            this.cbDailAttendanceRegister.Text = "Daily Attendance Register";
            this.cbDailAttendanceRegister.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAccessSelectNone);
            this.panel2.Controls.Add(this.btnAccessSelectAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(914, 31);
            this.panel2.TabIndex = 8;
            // 
            // btnAccessSelectNone
            // 
            this.btnAccessSelectNone.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAccessSelectNone.Location = new System.Drawing.Point(461, 3);
            this.btnAccessSelectNone.Name = "btnAccessSelectNone";
            this.btnAccessSelectNone.Size = new System.Drawing.Size(94, 23);
            this.btnAccessSelectNone.TabIndex = 1;
            this.btnAccessSelectNone.Text = "Select None";
            this.btnAccessSelectNone.UseVisualStyleBackColor = true;
            this.btnAccessSelectNone.Click += new System.EventHandler(this.btnAccessSelectNone_Click);
            // 
            // btnAccessSelectAll
            // 
            this.btnAccessSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAccessSelectAll.Location = new System.Drawing.Point(368, 3);
            this.btnAccessSelectAll.Name = "btnAccessSelectAll";
            this.btnAccessSelectAll.Size = new System.Drawing.Size(87, 23);
            this.btnAccessSelectAll.TabIndex = 0;
            this.btnAccessSelectAll.Text = "Select All";
            this.btnAccessSelectAll.UseVisualStyleBackColor = true;
            this.btnAccessSelectAll.Click += new System.EventHandler(this.btnAccessSelectAll_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.clbDepartmentList);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(920, 633);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Department Access";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // clbDepartmentList
            // 
            this.clbDepartmentList.CheckOnClick = true;
            this.clbDepartmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbDepartmentList.FormattingEnabled = true;
            this.clbDepartmentList.Location = new System.Drawing.Point(0, 45);
            this.clbDepartmentList.Name = "clbDepartmentList";
            this.clbDepartmentList.Size = new System.Drawing.Size(920, 588);
            this.clbDepartmentList.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelectNoneDepartment);
            this.panel4.Controls.Add(this.btnSelectAllDepartment);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(920, 45);
            this.panel4.TabIndex = 4;
            // 
            // btnSelectNoneDepartment
            // 
            this.btnSelectNoneDepartment.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectNoneDepartment.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNoneDepartment.Image")));
            this.btnSelectNoneDepartment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNoneDepartment.Location = new System.Drawing.Point(440, 3);
            this.btnSelectNoneDepartment.Name = "btnSelectNoneDepartment";
            this.btnSelectNoneDepartment.Size = new System.Drawing.Size(130, 38);
            this.btnSelectNoneDepartment.TabIndex = 0;
            this.btnSelectNoneDepartment.Text = "Select None";
            this.btnSelectNoneDepartment.UseVisualStyleBackColor = false;
            this.btnSelectNoneDepartment.Click += new System.EventHandler(this.btnSelectNoneDepartment_Click);
            // 
            // btnSelectAllDepartment
            // 
            this.btnSelectAllDepartment.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllDepartment.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAllDepartment.Image")));
            this.btnSelectAllDepartment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllDepartment.Location = new System.Drawing.Point(304, 3);
            this.btnSelectAllDepartment.Name = "btnSelectAllDepartment";
            this.btnSelectAllDepartment.Size = new System.Drawing.Size(130, 38);
            this.btnSelectAllDepartment.TabIndex = 0;
            this.btnSelectAllDepartment.Text = "Select All";
            this.btnSelectAllDepartment.UseVisualStyleBackColor = false;
            this.btnSelectAllDepartment.Click += new System.EventHandler(this.btnSelectAllDepartment_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.cbDepartmentsApprove);
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(920, 633);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Approve Time Entries Access";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // cbDepartmentsApprove
            // 
            this.cbDepartmentsApprove.CheckOnClick = true;
            this.cbDepartmentsApprove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDepartmentsApprove.FormattingEnabled = true;
            this.cbDepartmentsApprove.Location = new System.Drawing.Point(0, 44);
            this.cbDepartmentsApprove.Name = "cbDepartmentsApprove";
            this.cbDepartmentsApprove.Size = new System.Drawing.Size(920, 589);
            this.cbDepartmentsApprove.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnSelectNoneApprove);
            this.panel5.Controls.Add(this.btnSelectAllApprove);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(920, 44);
            this.panel5.TabIndex = 6;
            // 
            // btnSelectNoneApprove
            // 
            this.btnSelectNoneApprove.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectNoneApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNoneApprove.Image")));
            this.btnSelectNoneApprove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNoneApprove.Location = new System.Drawing.Point(440, 3);
            this.btnSelectNoneApprove.Name = "btnSelectNoneApprove";
            this.btnSelectNoneApprove.Size = new System.Drawing.Size(130, 38);
            this.btnSelectNoneApprove.TabIndex = 2;
            this.btnSelectNoneApprove.Text = "Select None";
            this.btnSelectNoneApprove.UseVisualStyleBackColor = false;
            this.btnSelectNoneApprove.Click += new System.EventHandler(this.btnSelectNoneApprove_Click);
            // 
            // btnSelectAllApprove
            // 
            this.btnSelectAllApprove.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAllApprove.Image")));
            this.btnSelectAllApprove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllApprove.Location = new System.Drawing.Point(304, 3);
            this.btnSelectAllApprove.Name = "btnSelectAllApprove";
            this.btnSelectAllApprove.Size = new System.Drawing.Size(130, 38);
            this.btnSelectAllApprove.TabIndex = 1;
            this.btnSelectAllApprove.Text = "Select All";
            this.btnSelectAllApprove.UseVisualStyleBackColor = false;
            this.btnSelectAllApprove.Click += new System.EventHandler(this.btnSelectAllApprove_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteUser);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(928, 42);
            this.panel1.TabIndex = 2;
            // 
            // btnDeleteUser
            // 
            this.btnDeleteUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteUser.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteUser.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteUser.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteUser.Image")));
            this.btnDeleteUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteUser.Location = new System.Drawing.Point(764, 3);
            this.btnDeleteUser.Name = "btnDeleteUser";
            this.btnDeleteUser.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnDeleteUser.Size = new System.Drawing.Size(159, 35);
            this.btnDeleteUser.TabIndex = 5;
            this.btnDeleteUser.Text = "Delete User Account";
            this.btnDeleteUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteUser.UseVisualStyleBackColor = false;
            this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click_1);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(444, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 35);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(333, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 35);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // cbUnlockTimeEntries
            // 
            this.cbUnlockTimeEntries.AutoSize = true;
            this.cbUnlockTimeEntries.Location = new System.Drawing.Point(6, 41);
            this.cbUnlockTimeEntries.Name = "cbUnlockTimeEntries";
            this.cbUnlockTimeEntries.Size = new System.Drawing.Size(121, 17);
            this.cbUnlockTimeEntries.TabIndex = 6;
            this.cbUnlockTimeEntries.Text = "Unlock Time Entries";
            this.cbUnlockTimeEntries.UseVisualStyleBackColor = true;
            // 
            // ucAccessControl_User
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "ucAccessControl_User";
            this.Size = new System.Drawing.Size(928, 701);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFirstname;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.TextBox txtCellphone;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtLastname;
        private System.Windows.Forms.Button btnAccessSelectNone;
        private System.Windows.Forms.Button btnAccessSelectAll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cbEmployeeReport;
        private System.Windows.Forms.CheckBox cbBasicEmployeeSummary;
        private System.Windows.Forms.CheckBox cbBasicEmployeeReport;
        private System.Windows.Forms.CheckBox cbAttendanceRegister;
        private System.Windows.Forms.CheckBox cbDailAttendanceRegister;
        private System.Windows.Forms.CheckBox cbExportBatchesAdd;
        private System.Windows.Forms.CheckBox cbExportBatchesView;
        private System.Windows.Forms.CheckBox cbExportingExport;
        private System.Windows.Forms.CheckBox cbExportingView;
        private System.Windows.Forms.CheckBox cbExportBatchesDelete;
        private System.Windows.Forms.CheckBox cbExportBatchesEdit;
        private System.Windows.Forms.CheckBox cbGlobalLeaveEntryAllowAccess;
        private System.Windows.Forms.CheckBox cbStatisticsDepartmentalStatistics;
        private System.Windows.Forms.CheckBox cbSynchronizeImportExportTimeEntries;
        private System.Windows.Forms.CheckBox cbSynchronizeReloadBioStar;
        private System.Windows.Forms.CheckBox cbSynchronizeExportEmployeesDepartments;
        private System.Windows.Forms.CheckBox cbSynchronizeReaders;
        private System.Windows.Forms.CheckBox cbSynchronizeBioStarLeave;
        private System.Windows.Forms.CheckBox cbSynchronizeBioStarEmployeesTimeEntries;
        private System.Windows.Forms.CheckBox cbSynchronizeSoftlineVIP;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.CheckBox cbGroupsView;
        private System.Windows.Forms.CheckBox cbGroupsAdd;
        private System.Windows.Forms.CheckBox cbGroupsDelete;
        private System.Windows.Forms.CheckBox cbGroupsEdit;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.CheckBox cbShiftsView;
        private System.Windows.Forms.CheckBox cbShiftsAdd;
        private System.Windows.Forms.CheckBox cbShiftsDelete;
        private System.Windows.Forms.CheckBox cbShiftsEdit;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.CheckBox cbDepartmentsView;
        private System.Windows.Forms.CheckBox cbDepartmentsAdd;
        private System.Windows.Forms.CheckBox cbDepartmentsEdit;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.CheckBox cbEmployeesView;
        private System.Windows.Forms.CheckBox cbEmployeesAdd;
        private System.Windows.Forms.CheckBox cbEmployeesEdit;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.CheckBox cbGlobalTimeEntryAllowAccess;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.CheckBox cbTimeEntriesView;
        private System.Windows.Forms.CheckBox cbTimeEntriesAdd;
        private System.Windows.Forms.CheckBox cbTimeEntriesDelete;
        private System.Windows.Forms.CheckBox cbTimeEntriesEdit;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.CheckBox cbExportLeaveView;
        private System.Windows.Forms.CheckBox cbExportLeaveExport;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.CheckBox cbReasonCodesView;
        private System.Windows.Forms.CheckBox cbReasonCodesAdd;
        private System.Windows.Forms.CheckBox cbReasonCodesDelete;
        private System.Windows.Forms.CheckBox cbReasonCodesEdit;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.CheckBox cbLeaveTypeView;
        private System.Windows.Forms.CheckBox cbLeaveTypeAdd;
        private System.Windows.Forms.CheckBox cbLeaveTypeDelete;
        private System.Windows.Forms.CheckBox cbLeaveTypeEdit;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox cbLeaveEntriesView;
        private System.Windows.Forms.CheckBox cbLeaveEntriesAdd;
        private System.Windows.Forms.CheckBox cbLeaveEntriesDelete;
        private System.Windows.Forms.CheckBox cbLeaveEntriesEdit;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.CheckBox cbDepartmentRulesView;
        private System.Windows.Forms.CheckBox cbDepartmentRulesAdd;
        private System.Windows.Forms.CheckBox cbDepartmentRulesEdit;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.CheckBox cbUsersView;
        private System.Windows.Forms.CheckBox cbUsersAdd;
        private System.Windows.Forms.CheckBox cbUsersDelete;
        private System.Windows.Forms.CheckBox cbUsersEdit;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.CheckBox cbCompanyDetailsView;
        private System.Windows.Forms.CheckBox cbCompanyDetailsEdit;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.CheckBox cbNakoLeaveSetupView;
        private System.Windows.Forms.CheckBox cbNakoLeaveSetupEdit;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.CheckBox cbBioStarSyncSetupView;
        private System.Windows.Forms.CheckBox cbBioStarSyncSetupEdit;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.CheckBox cbCustomFieldsAdd;
        private System.Windows.Forms.CheckBox cbCustomFieldsView;
        private System.Windows.Forms.CheckBox cbCustomFieldsEdit;
        private System.Windows.Forms.CheckedListBox clbDepartmentList;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSelectNoneDepartment;
        private System.Windows.Forms.Button btnSelectAllDepartment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDeleteUser;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbDepartmentsDelete;
        private System.Windows.Forms.CheckBox cbEmployeesDelete;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.CheckBox cbExportSetupView;
        private System.Windows.Forms.CheckBox cbExportSetupAdd;
        private System.Windows.Forms.CheckBox cbExportSetupDelete;
        private System.Windows.Forms.CheckBox cbExportSetupEdit;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.CheckBox cbAnalysisLogBrowser;
        private System.Windows.Forms.CheckBox cbAnalysisExportTimeEntryAnalysis;
        private System.Windows.Forms.CheckBox cbAnalysisShiftTimeEntryAnalysis;
        private System.Windows.Forms.CheckBox cbAnalysisDailyTimeEntryAnalysis;
        private System.Windows.Forms.CheckBox cbApproveExport;
        private System.Windows.Forms.CheckBox cbExportingSubmit;
        private System.Windows.Forms.CheckBox cbExportingChangeValues;
        private System.Windows.Forms.CheckBox cbExportingDeleteRuns;
        private System.Windows.Forms.CheckBox cbReports_Latecomers;
        private System.Windows.Forms.CheckBox cbAnalysis_ReadersLastDateSynced;
        private System.Windows.Forms.CheckBox cbBioStarSelectDepartmentSync;
        private System.Windows.Forms.CheckBox cbMyData_CalculateShiftRules;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.CheckBox cbNakoSettings;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.CheckBox cbExportApproveTimeEntries;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckedListBox cbDepartmentsApprove;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnSelectNoneApprove;
        private System.Windows.Forms.Button btnSelectAllApprove;
        private System.Windows.Forms.CheckBox cbCustomizeRepotFields;
        private System.Windows.Forms.CheckBox cbSync_ClearSyncedTimeEntries;
        private System.Windows.Forms.CheckBox cbShiftRuleReport;
        private System.Windows.Forms.CheckBox cbDayLists;
        private System.Windows.Forms.CheckBox cbDepartmentalAttendanceRegister;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.CheckBox cbAbsenteeismsDelete;
        private System.Windows.Forms.CheckBox cbAbsenteeismReasonEdit;
        private System.Windows.Forms.CheckBox cbAbsenteeismReport;
        private System.Windows.Forms.CheckBox cbAbsenteeismEdit;
        private System.Windows.Forms.CheckBox cbAbsenteeismView;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.CheckBox cbDocument_Section;
        private System.Windows.Forms.CheckBox cbDocument_Employee;
        private System.Windows.Forms.CheckBox cbDocument_Personal;
        private System.Windows.Forms.CheckBox cbDocument_Department;
        private System.Windows.Forms.CheckBox cbDocument_Leave;
        private System.Windows.Forms.CheckBox cbDocument_FileTypes;
        private System.Windows.Forms.CheckBox cbEmployeeDataReport;
        private System.Windows.Forms.CheckBox cbLinkShifts;
        private System.Windows.Forms.CheckBox cbMasterAdmin;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox cbExportAnalysisReport;
        private System.Windows.Forms.CheckBox cbUnlockTimeEntries;
    }
}
