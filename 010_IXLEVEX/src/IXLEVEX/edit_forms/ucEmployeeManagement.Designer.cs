namespace IXLEVEX.edit_forms
{
    partial class ucEmployeeManagement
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEmployeeManagement));
            this.tcEmployeeEdit = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSaveEmployeeDetail = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDeleteEmployee = new System.Windows.Forms.Button();
            this.imageGroupBox3 = new ImageGroupBoxApplication.ImageGroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtJobGrade = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtJobTitle = new System.Windows.Forms.TextBox();
            this.txtCellphone = new System.Windows.Forms.TextBox();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.imageGroupBox2 = new ImageGroupBoxApplication.ImageGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFirstname = new System.Windows.Forms.TextBox();
            this.txtFirstnameSurname = new System.Windows.Forms.TextBox();
            this.txtLastname = new System.Windows.Forms.TextBox();
            this.txtKnownName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIdNumber = new System.Windows.Forms.TextBox();
            this.dtBirthdate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.imageGroupBox1 = new ImageGroupBoxApplication.ImageGroupBox();
            this.cbAutomaticallDownloadPortraits = new System.Windows.Forms.CheckBox();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnBrowsePortrait = new System.Windows.Forms.Button();
            this.pbPortrait = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtClockSystemCode = new System.Windows.Forms.TextBox();
            this.txtVIPEmployee = new System.Windows.Forms.TextBox();
            this.txtVIPCompany = new System.Windows.Forms.TextBox();
            this.txtEmployeeCode = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lblSelectedEmployee = new System.Windows.Forms.Label();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageGroupBox4 = new ImageGroupBoxApplication.ImageGroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCancelField = new System.Windows.Forms.Button();
            this.btnSaveField = new System.Windows.Forms.Button();
            this.tlpCustomDetails = new System.Windows.Forms.TableLayoutPanel();
            this.tpEmploymentHistory = new DevExpress.XtraTab.XtraTabPage();
            this.imageGroupBox5 = new ImageGroupBoxApplication.ImageGroupBox();
            this.panEmployementHistory = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.gbEmploymentHistory = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCancellationReason = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.btnSaveHistory = new System.Windows.Forms.Button();
            this.dtEmployeeTo = new System.Windows.Forms.DateTimePicker();
            this.chbEmpEndDate = new System.Windows.Forms.CheckBox();
            this.btnCancelHistory = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.dtEmployeeFrom = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.lsvEmpHistory = new System.Windows.Forms.ListView();
            this.colDateFrom = new System.Windows.Forms.ColumnHeader();
            this.colDateTo = new System.Windows.Forms.ColumnHeader();
            this.btnAddEmpHistory = new System.Windows.Forms.Button();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.imageGroupBox6 = new ImageGroupBoxApplication.ImageGroupBox();
            this.panDepartmentHistory = new System.Windows.Forms.Panel();
            this.btnDeleteDepartmentHistory = new System.Windows.Forms.Button();
            this.gbDepartmentHistory = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbxDepartmentHist = new System.Windows.Forms.ComboBox();
            this.dtDepTo = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.btnDepHistCancel = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.chbAddEndDate = new System.Windows.Forms.CheckBox();
            this.dtDepFrom = new System.Windows.Forms.DateTimePicker();
            this.btnDephistSave = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.lsvDeptHist = new System.Windows.Forms.ListView();
            this.colDepHistDep = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDepHistAdd = new System.Windows.Forms.Button();
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.dgvEmpLeave = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtEmpLeaveFilter = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lvEmployees = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.panel10 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rbSortName = new System.Windows.Forms.RadioButton();
            this.rbSortCode = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbInactiveEmployees = new System.Windows.Forms.RadioButton();
            this.rbActiveEmployees = new System.Windows.Forms.RadioButton();
            this.rbAllEmployees = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbDepartmentMultiple = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cbTop = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.tmrUpdateFilter = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tcEmployeeEdit)).BeginInit();
            this.tcEmployeeEdit.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.imageGroupBox3.SuspendLayout();
            this.imageGroupBox2.SuspendLayout();
            this.imageGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPortrait)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.imageGroupBox4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tpEmploymentHistory.SuspendLayout();
            this.imageGroupBox5.SuspendLayout();
            this.panEmployementHistory.SuspendLayout();
            this.gbEmploymentHistory.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.imageGroupBox6.SuspendLayout();
            this.panDepartmentHistory.SuspendLayout();
            this.gbDepartmentHistory.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpLeave)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartmentMultiple.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcEmployeeEdit
            // 
            this.tcEmployeeEdit.Appearance.BackColor = System.Drawing.Color.White;
            this.tcEmployeeEdit.Appearance.Options.UseBackColor = true;
            this.tcEmployeeEdit.AppearancePage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcEmployeeEdit.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
            this.tcEmployeeEdit.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcEmployeeEdit.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.tcEmployeeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcEmployeeEdit.Enabled = false;
            this.tcEmployeeEdit.Location = new System.Drawing.Point(270, 0);
            this.tcEmployeeEdit.Name = "tcEmployeeEdit";
            this.tcEmployeeEdit.PaintStyleName = "PropertyView";
            this.tcEmployeeEdit.SelectedTabPage = this.tabPage1;
            this.tcEmployeeEdit.Size = new System.Drawing.Size(797, 606);
            this.tcEmployeeEdit.TabIndex = 1;
            this.tcEmployeeEdit.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tpEmploymentHistory,
            this.tabPage4,
            this.tabPage3,
            this.tabPage5});
            // 
            // tabPage1
            // 
            this.tabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.imageGroupBox3);
            this.tabPage1.Controls.Add(this.imageGroupBox2);
            this.tabPage1.Controls.Add(this.imageGroupBox1);
            this.tabPage1.Controls.Add(this.lblSelectedEmployee);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(795, 585);
            this.tabPage1.Text = "Employee Details";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSaveEmployeeDetail);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnDeleteEmployee);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 539);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(789, 43);
            this.panel3.TabIndex = 39;
            // 
            // btnSaveEmployeeDetail
            // 
            this.btnSaveEmployeeDetail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSaveEmployeeDetail.BackColor = System.Drawing.Color.White;
            this.btnSaveEmployeeDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveEmployeeDetail.Image")));
            this.btnSaveEmployeeDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveEmployeeDetail.Location = new System.Drawing.Point(283, 3);
            this.btnSaveEmployeeDetail.Name = "btnSaveEmployeeDetail";
            this.btnSaveEmployeeDetail.Size = new System.Drawing.Size(105, 38);
            this.btnSaveEmployeeDetail.TabIndex = 17;
            this.btnSaveEmployeeDetail.Text = "Save";
            this.btnSaveEmployeeDetail.UseVisualStyleBackColor = false;
            this.btnSaveEmployeeDetail.Click += new System.EventHandler(this.btnSaveEmployeeDetail_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(394, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 38);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDeleteEmployee
            // 
            this.btnDeleteEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteEmployee.BackColor = System.Drawing.Color.White;
            this.btnDeleteEmployee.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteEmployee.Image")));
            this.btnDeleteEmployee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteEmployee.Location = new System.Drawing.Point(641, 3);
            this.btnDeleteEmployee.Name = "btnDeleteEmployee";
            this.btnDeleteEmployee.Size = new System.Drawing.Size(145, 38);
            this.btnDeleteEmployee.TabIndex = 19;
            this.btnDeleteEmployee.Text = "Delete Employee";
            this.btnDeleteEmployee.UseVisualStyleBackColor = false;
            this.btnDeleteEmployee.Visible = false;
            this.btnDeleteEmployee.Click += new System.EventHandler(this.btnDeleteEmployee_Click);
            // 
            // imageGroupBox3
            // 
            this.imageGroupBox3.BackColor = System.Drawing.Color.White;
            this.imageGroupBox3.Controls.Add(this.label8);
            this.imageGroupBox3.Controls.Add(this.label10);
            this.imageGroupBox3.Controls.Add(this.label9);
            this.imageGroupBox3.Controls.Add(this.label14);
            this.imageGroupBox3.Controls.Add(this.label13);
            this.imageGroupBox3.Controls.Add(this.label12);
            this.imageGroupBox3.Controls.Add(this.txtJobGrade);
            this.imageGroupBox3.Controls.Add(this.txtEmail);
            this.imageGroupBox3.Controls.Add(this.txtFax);
            this.imageGroupBox3.Controls.Add(this.txtJobTitle);
            this.imageGroupBox3.Controls.Add(this.txtCellphone);
            this.imageGroupBox3.Controls.Add(this.txtTelephone);
            this.imageGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox3.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox3.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox3.Icon")));
            this.imageGroupBox3.Location = new System.Drawing.Point(419, 198);
            this.imageGroupBox3.Name = "imageGroupBox3";
            this.imageGroupBox3.Size = new System.Drawing.Size(337, 237);
            this.imageGroupBox3.TabIndex = 38;
            this.imageGroupBox3.TabStop = false;
            this.imageGroupBox3.Text = "Contact && Other Details";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(48, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Job grade:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(59, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Job title:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(6, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Telephone number:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(10, 132);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Cellphone number:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(40, 163);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Fax number:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(70, 194);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Email:";
            // 
            // txtJobGrade
            // 
            this.txtJobGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobGrade.Location = new System.Drawing.Point(111, 35);
            this.txtJobGrade.Name = "txtJobGrade";
            this.txtJobGrade.Size = new System.Drawing.Size(220, 20);
            this.txtJobGrade.TabIndex = 10;
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(111, 190);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(220, 20);
            this.txtEmail.TabIndex = 15;
            // 
            // txtFax
            // 
            this.txtFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new System.Drawing.Point(111, 159);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(145, 20);
            this.txtFax.TabIndex = 14;
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobTitle.Location = new System.Drawing.Point(111, 66);
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Size = new System.Drawing.Size(220, 20);
            this.txtJobTitle.TabIndex = 11;
            // 
            // txtCellphone
            // 
            this.txtCellphone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellphone.Location = new System.Drawing.Point(111, 128);
            this.txtCellphone.Name = "txtCellphone";
            this.txtCellphone.Size = new System.Drawing.Size(145, 20);
            this.txtCellphone.TabIndex = 13;
            this.txtCellphone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCellphone_KeyPress);
            // 
            // txtTelephone
            // 
            this.txtTelephone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelephone.Location = new System.Drawing.Point(111, 97);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(145, 20);
            this.txtTelephone.TabIndex = 12;
            this.txtTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelephone_KeyPress);
            // 
            // imageGroupBox2
            // 
            this.imageGroupBox2.BackColor = System.Drawing.Color.White;
            this.imageGroupBox2.Controls.Add(this.label4);
            this.imageGroupBox2.Controls.Add(this.label5);
            this.imageGroupBox2.Controls.Add(this.label27);
            this.imageGroupBox2.Controls.Add(this.label6);
            this.imageGroupBox2.Controls.Add(this.txtTitle);
            this.imageGroupBox2.Controls.Add(this.label7);
            this.imageGroupBox2.Controls.Add(this.txtFirstname);
            this.imageGroupBox2.Controls.Add(this.txtFirstnameSurname);
            this.imageGroupBox2.Controls.Add(this.txtLastname);
            this.imageGroupBox2.Controls.Add(this.txtKnownName);
            this.imageGroupBox2.Controls.Add(this.label3);
            this.imageGroupBox2.Controls.Add(this.txtIdNumber);
            this.imageGroupBox2.Controls.Add(this.dtBirthdate);
            this.imageGroupBox2.Controls.Add(this.label11);
            this.imageGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox2.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox2.Icon")));
            this.imageGroupBox2.Location = new System.Drawing.Point(6, 196);
            this.imageGroupBox2.Name = "imageGroupBox2";
            this.imageGroupBox2.Size = new System.Drawing.Size(407, 239);
            this.imageGroupBox2.TabIndex = 37;
            this.imageGroupBox2.TabStop = false;
            this.imageGroupBox2.Text = "Personal Details";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(92, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Title:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(67, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Firstname:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(13, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Firstname && Surname:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(66, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Lastname:";
            // 
            // txtTitle
            // 
            this.txtTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle.Location = new System.Drawing.Point(128, 33);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(77, 20);
            this.txtTitle.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(36, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Known as name:";
            // 
            // txtFirstname
            // 
            this.txtFirstname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstname.Location = new System.Drawing.Point(128, 87);
            this.txtFirstname.Name = "txtFirstname";
            this.txtFirstname.Size = new System.Drawing.Size(235, 20);
            this.txtFirstname.TabIndex = 5;
            this.txtFirstname.TextChanged += new System.EventHandler(this.txtFirstname_TextChanged);
            // 
            // txtFirstnameSurname
            // 
            this.txtFirstnameSurname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstnameSurname.Location = new System.Drawing.Point(128, 59);
            this.txtFirstnameSurname.Name = "txtFirstnameSurname";
            this.txtFirstnameSurname.Size = new System.Drawing.Size(273, 20);
            this.txtFirstnameSurname.TabIndex = 4;
            // 
            // txtLastname
            // 
            this.txtLastname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastname.Location = new System.Drawing.Point(128, 118);
            this.txtLastname.Name = "txtLastname";
            this.txtLastname.Size = new System.Drawing.Size(235, 20);
            this.txtLastname.TabIndex = 6;
            this.txtLastname.TextChanged += new System.EventHandler(this.txtLastname_TextChanged);
            // 
            // txtKnownName
            // 
            this.txtKnownName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKnownName.Location = new System.Drawing.Point(128, 149);
            this.txtKnownName.Name = "txtKnownName";
            this.txtKnownName.Size = new System.Drawing.Size(235, 20);
            this.txtKnownName.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(61, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "ID Number:";
            // 
            // txtIdNumber
            // 
            this.txtIdNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdNumber.Location = new System.Drawing.Point(128, 180);
            this.txtIdNumber.Name = "txtIdNumber";
            this.txtIdNumber.Size = new System.Drawing.Size(137, 20);
            this.txtIdNumber.TabIndex = 9;
            this.txtIdNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdNumber_KeyPress);
            // 
            // dtBirthdate
            // 
            this.dtBirthdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtBirthdate.Location = new System.Drawing.Point(128, 206);
            this.dtBirthdate.Name = "dtBirthdate";
            this.dtBirthdate.Size = new System.Drawing.Size(137, 20);
            this.dtBirthdate.TabIndex = 16;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(54, 213);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Date of birth:";
            // 
            // imageGroupBox1
            // 
            this.imageGroupBox1.BackColor = System.Drawing.Color.White;
            this.imageGroupBox1.Controls.Add(this.cbAutomaticallDownloadPortraits);
            this.imageGroupBox1.Controls.Add(this.btnCapture);
            this.imageGroupBox1.Controls.Add(this.btnBrowsePortrait);
            this.imageGroupBox1.Controls.Add(this.pbPortrait);
            this.imageGroupBox1.Controls.Add(this.label28);
            this.imageGroupBox1.Controls.Add(this.label17);
            this.imageGroupBox1.Controls.Add(this.label29);
            this.imageGroupBox1.Controls.Add(this.txtClockSystemCode);
            this.imageGroupBox1.Controls.Add(this.txtVIPEmployee);
            this.imageGroupBox1.Controls.Add(this.txtVIPCompany);
            this.imageGroupBox1.Controls.Add(this.txtEmployeeCode);
            this.imageGroupBox1.Controls.Add(this.label18);
            this.imageGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox1.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox1.Icon")));
            this.imageGroupBox1.Location = new System.Drawing.Point(6, 6);
            this.imageGroupBox1.Name = "imageGroupBox1";
            this.imageGroupBox1.Size = new System.Drawing.Size(750, 189);
            this.imageGroupBox1.TabIndex = 36;
            this.imageGroupBox1.TabStop = false;
            this.imageGroupBox1.Text = "System Details";
            // 
            // cbAutomaticallDownloadPortraits
            // 
            this.cbAutomaticallDownloadPortraits.AutoSize = true;
            this.cbAutomaticallDownloadPortraits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAutomaticallDownloadPortraits.Location = new System.Drawing.Point(407, 166);
            this.cbAutomaticallDownloadPortraits.Name = "cbAutomaticallDownloadPortraits";
            this.cbAutomaticallDownloadPortraits.Size = new System.Drawing.Size(200, 17);
            this.cbAutomaticallDownloadPortraits.TabIndex = 17;
            this.cbAutomaticallDownloadPortraits.Text = "Automatically download new portraits";
            this.cbAutomaticallDownloadPortraits.UseVisualStyleBackColor = true;
            this.cbAutomaticallDownloadPortraits.CheckedChanged += new System.EventHandler(this.cbAutomaticallDownloadPortraits_CheckedChanged);
            // 
            // btnCapture
            // 
            this.btnCapture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapture.Image = ((System.Drawing.Image)(resources.GetObject("btnCapture.Image")));
            this.btnCapture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCapture.Location = new System.Drawing.Point(486, 60);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.btnCapture.Size = new System.Drawing.Size(124, 38);
            this.btnCapture.TabIndex = 16;
            this.btnCapture.Text = "Capture";
            this.btnCapture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCapture.UseVisualStyleBackColor = false;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnBrowsePortrait
            // 
            this.btnBrowsePortrait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowsePortrait.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowsePortrait.Image")));
            this.btnBrowsePortrait.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowsePortrait.Location = new System.Drawing.Point(486, 19);
            this.btnBrowsePortrait.Name = "btnBrowsePortrait";
            this.btnBrowsePortrait.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.btnBrowsePortrait.Size = new System.Drawing.Size(124, 38);
            this.btnBrowsePortrait.TabIndex = 15;
            this.btnBrowsePortrait.Text = "Browse";
            this.btnBrowsePortrait.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowsePortrait.UseVisualStyleBackColor = false;
            this.btnBrowsePortrait.Click += new System.EventHandler(this.btnBrowsePortrait_Click);
            // 
            // pbPortrait
            // 
            this.pbPortrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPortrait.Location = new System.Drawing.Point(613, 19);
            this.pbPortrait.Name = "pbPortrait";
            this.pbPortrait.Size = new System.Drawing.Size(130, 165);
            this.pbPortrait.TabIndex = 14;
            this.pbPortrait.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(25, 40);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(88, 13);
            this.label28.TabIndex = 13;
            this.label28.Text = "VIP Company ID:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(16, 91);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(99, 13);
            this.label17.TabIndex = 13;
            this.label17.Text = "Clock system code:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(25, 66);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 13);
            this.label29.TabIndex = 13;
            this.label29.Text = "VIP Employee ID:";
            // 
            // txtClockSystemCode
            // 
            this.txtClockSystemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClockSystemCode.Location = new System.Drawing.Point(119, 88);
            this.txtClockSystemCode.Name = "txtClockSystemCode";
            this.txtClockSystemCode.Size = new System.Drawing.Size(172, 20);
            this.txtClockSystemCode.TabIndex = 2;
            // 
            // txtVIPEmployee
            // 
            this.txtVIPEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVIPEmployee.Location = new System.Drawing.Point(119, 63);
            this.txtVIPEmployee.Name = "txtVIPEmployee";
            this.txtVIPEmployee.Size = new System.Drawing.Size(172, 20);
            this.txtVIPEmployee.TabIndex = 1;
            // 
            // txtVIPCompany
            // 
            this.txtVIPCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVIPCompany.Location = new System.Drawing.Point(119, 37);
            this.txtVIPCompany.Name = "txtVIPCompany";
            this.txtVIPCompany.Size = new System.Drawing.Size(172, 20);
            this.txtVIPCompany.TabIndex = 0;
            // 
            // txtEmployeeCode
            // 
            this.txtEmployeeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmployeeCode.Location = new System.Drawing.Point(119, 114);
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new System.Drawing.Size(172, 20);
            this.txtEmployeeCode.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(32, 117);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 12;
            this.label18.Text = "Employee code:";
            // 
            // lblSelectedEmployee
            // 
            this.lblSelectedEmployee.AutoSize = true;
            this.lblSelectedEmployee.Location = new System.Drawing.Point(440, 48);
            this.lblSelectedEmployee.Name = "lblSelectedEmployee";
            this.lblSelectedEmployee.Size = new System.Drawing.Size(10, 13);
            this.lblSelectedEmployee.TabIndex = 14;
            this.lblSelectedEmployee.Text = " ";
            // 
            // tabPage2
            // 
            this.tabPage2.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(795, 585);
            this.tabPage2.Text = "Custom Details";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.imageGroupBox4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(789, 579);
            this.panel2.TabIndex = 10;
            // 
            // imageGroupBox4
            // 
            this.imageGroupBox4.BackColor = System.Drawing.Color.White;
            this.imageGroupBox4.Controls.Add(this.panel4);
            this.imageGroupBox4.Controls.Add(this.tlpCustomDetails);
            this.imageGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageGroupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox4.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox4.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox4.Icon")));
            this.imageGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.imageGroupBox4.Name = "imageGroupBox4";
            this.imageGroupBox4.Size = new System.Drawing.Size(789, 579);
            this.imageGroupBox4.TabIndex = 39;
            this.imageGroupBox4.TabStop = false;
            this.imageGroupBox4.Text = "Custom Fields";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel4.Controls.Add(this.btnCancelField);
            this.panel4.Controls.Add(this.btnSaveField);
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel4.Location = new System.Drawing.Point(6, 532);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(424, 43);
            this.panel4.TabIndex = 11;
            // 
            // btnCancelField
            // 
            this.btnCancelField.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancelField.BackColor = System.Drawing.Color.White;
            this.btnCancelField.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelField.Image")));
            this.btnCancelField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelField.Location = new System.Drawing.Point(215, 3);
            this.btnCancelField.Name = "btnCancelField";
            this.btnCancelField.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnCancelField.Size = new System.Drawing.Size(105, 38);
            this.btnCancelField.TabIndex = 5;
            this.btnCancelField.Text = "Cancel";
            this.btnCancelField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelField.UseVisualStyleBackColor = false;
            this.btnCancelField.Click += new System.EventHandler(this.btnCancelField_Click);
            // 
            // btnSaveField
            // 
            this.btnSaveField.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSaveField.BackColor = System.Drawing.Color.White;
            this.btnSaveField.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveField.Image")));
            this.btnSaveField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveField.Location = new System.Drawing.Point(104, 3);
            this.btnSaveField.Name = "btnSaveField";
            this.btnSaveField.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnSaveField.Size = new System.Drawing.Size(105, 38);
            this.btnSaveField.TabIndex = 4;
            this.btnSaveField.Text = "Save";
            this.btnSaveField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveField.UseVisualStyleBackColor = false;
            this.btnSaveField.Click += new System.EventHandler(this.btnSaveField_Click);
            // 
            // tlpCustomDetails
            // 
            this.tlpCustomDetails.AutoSize = true;
            this.tlpCustomDetails.ColumnCount = 2;
            this.tlpCustomDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCustomDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCustomDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlpCustomDetails.Location = new System.Drawing.Point(6, 34);
            this.tlpCustomDetails.Name = "tlpCustomDetails";
            this.tlpCustomDetails.RowCount = 1;
            this.tlpCustomDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCustomDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCustomDetails.Size = new System.Drawing.Size(424, 25);
            this.tlpCustomDetails.TabIndex = 1;
            // 
            // tpEmploymentHistory
            // 
            this.tpEmploymentHistory.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tpEmploymentHistory.Appearance.PageClient.Options.UseBackColor = true;
            this.tpEmploymentHistory.AutoScroll = true;
            this.tpEmploymentHistory.Controls.Add(this.imageGroupBox5);
            this.tpEmploymentHistory.ImageIndex = 2;
            this.tpEmploymentHistory.Name = "tpEmploymentHistory";
            this.tpEmploymentHistory.Size = new System.Drawing.Size(795, 585);
            this.tpEmploymentHistory.Text = "Employment History";
            // 
            // imageGroupBox5
            // 
            this.imageGroupBox5.BackColor = System.Drawing.Color.White;
            this.imageGroupBox5.Controls.Add(this.panEmployementHistory);
            this.imageGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageGroupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox5.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox5.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox5.Icon")));
            this.imageGroupBox5.Location = new System.Drawing.Point(0, 0);
            this.imageGroupBox5.Name = "imageGroupBox5";
            this.imageGroupBox5.Size = new System.Drawing.Size(795, 585);
            this.imageGroupBox5.TabIndex = 40;
            this.imageGroupBox5.TabStop = false;
            this.imageGroupBox5.Text = "Employment History";
            // 
            // panEmployementHistory
            // 
            this.panEmployementHistory.Controls.Add(this.btnDelete);
            this.panEmployementHistory.Controls.Add(this.gbEmploymentHistory);
            this.panEmployementHistory.Controls.Add(this.lsvEmpHistory);
            this.panEmployementHistory.Controls.Add(this.btnAddEmpHistory);
            this.panEmployementHistory.Location = new System.Drawing.Point(6, 36);
            this.panEmployementHistory.Name = "panEmployementHistory";
            this.panEmployementHistory.Size = new System.Drawing.Size(687, 252);
            this.panEmployementHistory.TabIndex = 24;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Enabled = false;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(102, 209);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnDelete.Size = new System.Drawing.Size(95, 38);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gbEmploymentHistory
            // 
            this.gbEmploymentHistory.Controls.Add(this.label19);
            this.gbEmploymentHistory.Controls.Add(this.txtCancellationReason);
            this.gbEmploymentHistory.Controls.Add(this.label31);
            this.gbEmploymentHistory.Controls.Add(this.btnSaveHistory);
            this.gbEmploymentHistory.Controls.Add(this.dtEmployeeTo);
            this.gbEmploymentHistory.Controls.Add(this.chbEmpEndDate);
            this.gbEmploymentHistory.Controls.Add(this.btnCancelHistory);
            this.gbEmploymentHistory.Controls.Add(this.label20);
            this.gbEmploymentHistory.Controls.Add(this.dtEmployeeFrom);
            this.gbEmploymentHistory.Controls.Add(this.label21);
            this.gbEmploymentHistory.Enabled = false;
            this.gbEmploymentHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEmploymentHistory.Location = new System.Drawing.Point(203, 3);
            this.gbEmploymentHistory.Name = "gbEmploymentHistory";
            this.gbEmploymentHistory.Size = new System.Drawing.Size(481, 229);
            this.gbEmploymentHistory.TabIndex = 24;
            this.gbEmploymentHistory.TabStop = false;
            this.gbEmploymentHistory.Text = "Employment History Details";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(116, 35);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(104, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Date employed from:";
            // 
            // txtCancellationReason
            // 
            this.txtCancellationReason.Location = new System.Drawing.Point(242, 103);
            this.txtCancellationReason.Multiline = true;
            this.txtCancellationReason.Name = "txtCancellationReason";
            this.txtCancellationReason.Size = new System.Drawing.Size(233, 52);
            this.txtCancellationReason.TabIndex = 5;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(97, 57);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(123, 13);
            this.label31.TabIndex = 23;
            this.label31.Text = "Employment Terminated:";
            // 
            // btnSaveHistory
            // 
            this.btnSaveHistory.BackColor = System.Drawing.Color.White;
            this.btnSaveHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveHistory.Image")));
            this.btnSaveHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveHistory.Location = new System.Drawing.Point(188, 161);
            this.btnSaveHistory.Name = "btnSaveHistory";
            this.btnSaveHistory.Size = new System.Drawing.Size(105, 38);
            this.btnSaveHistory.TabIndex = 6;
            this.btnSaveHistory.Text = "Save";
            this.btnSaveHistory.UseVisualStyleBackColor = false;
            this.btnSaveHistory.Click += new System.EventHandler(this.btnSaveHistory_Click);
            // 
            // dtEmployeeTo
            // 
            this.dtEmployeeTo.Enabled = false;
            this.dtEmployeeTo.Location = new System.Drawing.Point(242, 77);
            this.dtEmployeeTo.Name = "dtEmployeeTo";
            this.dtEmployeeTo.Size = new System.Drawing.Size(132, 20);
            this.dtEmployeeTo.TabIndex = 4;
            // 
            // chbEmpEndDate
            // 
            this.chbEmpEndDate.AutoSize = true;
            this.chbEmpEndDate.Location = new System.Drawing.Point(242, 57);
            this.chbEmpEndDate.Name = "chbEmpEndDate";
            this.chbEmpEndDate.Size = new System.Drawing.Size(15, 14);
            this.chbEmpEndDate.TabIndex = 22;
            this.chbEmpEndDate.UseVisualStyleBackColor = true;
            this.chbEmpEndDate.CheckedChanged += new System.EventHandler(this.chbEmpEndDate_CheckedChanged);
            // 
            // btnCancelHistory
            // 
            this.btnCancelHistory.BackColor = System.Drawing.Color.White;
            this.btnCancelHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelHistory.Image")));
            this.btnCancelHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelHistory.Location = new System.Drawing.Point(299, 161);
            this.btnCancelHistory.Name = "btnCancelHistory";
            this.btnCancelHistory.Size = new System.Drawing.Size(105, 38);
            this.btnCancelHistory.TabIndex = 7;
            this.btnCancelHistory.Text = "Cancel";
            this.btnCancelHistory.UseVisualStyleBackColor = false;
            this.btnCancelHistory.Click += new System.EventHandler(this.btnCancelHistory_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(127, 81);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Date employed to:";
            // 
            // dtEmployeeFrom
            // 
            this.dtEmployeeFrom.Location = new System.Drawing.Point(242, 31);
            this.dtEmployeeFrom.Name = "dtEmployeeFrom";
            this.dtEmployeeFrom.Size = new System.Drawing.Size(132, 20);
            this.dtEmployeeFrom.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(98, 106);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(122, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Reason for cancellation:";
            // 
            // lsvEmpHistory
            // 
            this.lsvEmpHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDateFrom,
            this.colDateTo});
            this.lsvEmpHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvEmpHistory.FullRowSelect = true;
            this.lsvEmpHistory.GridLines = true;
            this.lsvEmpHistory.HideSelection = false;
            this.lsvEmpHistory.Location = new System.Drawing.Point(3, 3);
            this.lsvEmpHistory.Name = "lsvEmpHistory";
            this.lsvEmpHistory.Size = new System.Drawing.Size(194, 200);
            this.lsvEmpHistory.TabIndex = 8;
            this.lsvEmpHistory.UseCompatibleStateImageBehavior = false;
            this.lsvEmpHistory.View = System.Windows.Forms.View.Details;
            this.lsvEmpHistory.SelectedIndexChanged += new System.EventHandler(this.lsvEmpHistory_SelectedIndexChanged);
            // 
            // colDateFrom
            // 
            this.colDateFrom.Text = "Employed From";
            this.colDateFrom.Width = 95;
            // 
            // colDateTo
            // 
            this.colDateTo.Text = "Employed Till/To";
            this.colDateTo.Width = 95;
            // 
            // btnAddEmpHistory
            // 
            this.btnAddEmpHistory.BackColor = System.Drawing.Color.White;
            this.btnAddEmpHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddEmpHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEmpHistory.Image")));
            this.btnAddEmpHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddEmpHistory.Location = new System.Drawing.Point(3, 209);
            this.btnAddEmpHistory.Name = "btnAddEmpHistory";
            this.btnAddEmpHistory.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnAddEmpHistory.Size = new System.Drawing.Size(95, 38);
            this.btnAddEmpHistory.TabIndex = 9;
            this.btnAddEmpHistory.Text = "Add";
            this.btnAddEmpHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddEmpHistory.UseVisualStyleBackColor = false;
            this.btnAddEmpHistory.Click += new System.EventHandler(this.btnAddEmpHistory_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabPage4.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.imageGroupBox6);
            this.tabPage4.ImageIndex = 3;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(795, 585);
            this.tabPage4.Text = "Department History";
            // 
            // imageGroupBox6
            // 
            this.imageGroupBox6.BackColor = System.Drawing.Color.White;
            this.imageGroupBox6.Controls.Add(this.panDepartmentHistory);
            this.imageGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageGroupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox6.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox6.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox6.Icon")));
            this.imageGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.imageGroupBox6.Name = "imageGroupBox6";
            this.imageGroupBox6.Size = new System.Drawing.Size(795, 585);
            this.imageGroupBox6.TabIndex = 39;
            this.imageGroupBox6.TabStop = false;
            this.imageGroupBox6.Text = "Department History";
            // 
            // panDepartmentHistory
            // 
            this.panDepartmentHistory.Controls.Add(this.btnDeleteDepartmentHistory);
            this.panDepartmentHistory.Controls.Add(this.gbDepartmentHistory);
            this.panDepartmentHistory.Controls.Add(this.lsvDeptHist);
            this.panDepartmentHistory.Controls.Add(this.btnDepHistAdd);
            this.panDepartmentHistory.Location = new System.Drawing.Point(6, 38);
            this.panDepartmentHistory.Name = "panDepartmentHistory";
            this.panDepartmentHistory.Size = new System.Drawing.Size(755, 452);
            this.panDepartmentHistory.TabIndex = 22;
            // 
            // btnDeleteDepartmentHistory
            // 
            this.btnDeleteDepartmentHistory.BackColor = System.Drawing.Color.White;
            this.btnDeleteDepartmentHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteDepartmentHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDepartmentHistory.Image")));
            this.btnDeleteDepartmentHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteDepartmentHistory.Location = new System.Drawing.Point(114, 194);
            this.btnDeleteDepartmentHistory.Name = "btnDeleteDepartmentHistory";
            this.btnDeleteDepartmentHistory.Size = new System.Drawing.Size(105, 38);
            this.btnDeleteDepartmentHistory.TabIndex = 23;
            this.btnDeleteDepartmentHistory.Text = "Delete";
            this.btnDeleteDepartmentHistory.UseVisualStyleBackColor = false;
            this.btnDeleteDepartmentHistory.Click += new System.EventHandler(this.btnDeleteDepartmentHistory_Click);
            // 
            // gbDepartmentHistory
            // 
            this.gbDepartmentHistory.Controls.Add(this.label22);
            this.gbDepartmentHistory.Controls.Add(this.cbxDepartmentHist);
            this.gbDepartmentHistory.Controls.Add(this.dtDepTo);
            this.gbDepartmentHistory.Controls.Add(this.label24);
            this.gbDepartmentHistory.Controls.Add(this.btnDepHistCancel);
            this.gbDepartmentHistory.Controls.Add(this.label23);
            this.gbDepartmentHistory.Controls.Add(this.chbAddEndDate);
            this.gbDepartmentHistory.Controls.Add(this.dtDepFrom);
            this.gbDepartmentHistory.Controls.Add(this.btnDephistSave);
            this.gbDepartmentHistory.Controls.Add(this.label30);
            this.gbDepartmentHistory.Enabled = false;
            this.gbDepartmentHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDepartmentHistory.Location = new System.Drawing.Point(3, 246);
            this.gbDepartmentHistory.Name = "gbDepartmentHistory";
            this.gbDepartmentHistory.Size = new System.Drawing.Size(738, 188);
            this.gbDepartmentHistory.TabIndex = 22;
            this.gbDepartmentHistory.TabStop = false;
            this.gbDepartmentHistory.Text = "Department History";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(10, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 13);
            this.label22.TabIndex = 19;
            this.label22.Text = "Department:";
            // 
            // cbxDepartmentHist
            // 
            this.cbxDepartmentHist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDepartmentHist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDepartmentHist.FormattingEnabled = true;
            this.cbxDepartmentHist.Location = new System.Drawing.Point(136, 19);
            this.cbxDepartmentHist.Name = "cbxDepartmentHist";
            this.cbxDepartmentHist.Size = new System.Drawing.Size(409, 21);
            this.cbxDepartmentHist.TabIndex = 18;
            // 
            // dtDepTo
            // 
            this.dtDepTo.Enabled = false;
            this.dtDepTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDepTo.Location = new System.Drawing.Point(136, 96);
            this.dtDepTo.Name = "dtDepTo";
            this.dtDepTo.Size = new System.Drawing.Size(132, 20);
            this.dtDepTo.TabIndex = 14;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(10, 53);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(104, 13);
            this.label24.TabIndex = 8;
            this.label24.Text = "Date employed from:";
            // 
            // btnDepHistCancel
            // 
            this.btnDepHistCancel.BackColor = System.Drawing.Color.White;
            this.btnDepHistCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnDepHistCancel.Image")));
            this.btnDepHistCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDepHistCancel.Location = new System.Drawing.Point(192, 129);
            this.btnDepHistCancel.Name = "btnDepHistCancel";
            this.btnDepHistCancel.Size = new System.Drawing.Size(105, 38);
            this.btnDepHistCancel.TabIndex = 15;
            this.btnDepHistCancel.Text = "Cancel";
            this.btnDepHistCancel.UseVisualStyleBackColor = false;
            this.btnDepHistCancel.Click += new System.EventHandler(this.btnDepHistCancel_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(10, 100);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(93, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "Date employed to:";
            // 
            // chbAddEndDate
            // 
            this.chbAddEndDate.AutoSize = true;
            this.chbAddEndDate.Location = new System.Drawing.Point(136, 76);
            this.chbAddEndDate.Name = "chbAddEndDate";
            this.chbAddEndDate.Size = new System.Drawing.Size(15, 14);
            this.chbAddEndDate.TabIndex = 20;
            this.chbAddEndDate.UseVisualStyleBackColor = true;
            this.chbAddEndDate.CheckedChanged += new System.EventHandler(this.chbAddEndDate_CheckedChanged);
            // 
            // dtDepFrom
            // 
            this.dtDepFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDepFrom.Location = new System.Drawing.Point(136, 49);
            this.dtDepFrom.Name = "dtDepFrom";
            this.dtDepFrom.Size = new System.Drawing.Size(132, 20);
            this.dtDepFrom.TabIndex = 11;
            // 
            // btnDephistSave
            // 
            this.btnDephistSave.BackColor = System.Drawing.Color.White;
            this.btnDephistSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDephistSave.Image")));
            this.btnDephistSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDephistSave.Location = new System.Drawing.Point(81, 129);
            this.btnDephistSave.Name = "btnDephistSave";
            this.btnDephistSave.Size = new System.Drawing.Size(105, 38);
            this.btnDephistSave.TabIndex = 14;
            this.btnDephistSave.Text = "Save";
            this.btnDephistSave.UseVisualStyleBackColor = false;
            this.btnDephistSave.Click += new System.EventHandler(this.btnDephistSave_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(10, 76);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(86, 13);
            this.label30.TabIndex = 21;
            this.label30.Text = "Left Department:";
            // 
            // lsvDeptHist
            // 
            this.lsvDeptHist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDepHistDep,
            this.columnHeader1,
            this.columnHeader2});
            this.lsvDeptHist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvDeptHist.FullRowSelect = true;
            this.lsvDeptHist.GridLines = true;
            this.lsvDeptHist.HideSelection = false;
            this.lsvDeptHist.Location = new System.Drawing.Point(3, 3);
            this.lsvDeptHist.Name = "lsvDeptHist";
            this.lsvDeptHist.Size = new System.Drawing.Size(738, 188);
            this.lsvDeptHist.TabIndex = 16;
            this.lsvDeptHist.UseCompatibleStateImageBehavior = false;
            this.lsvDeptHist.View = System.Windows.Forms.View.Details;
            this.lsvDeptHist.SelectedIndexChanged += new System.EventHandler(this.lsvDeptHist_SelectedIndexChanged);
            // 
            // colDepHistDep
            // 
            this.colDepHistDep.Text = "Department";
            this.colDepHistDep.Width = 450;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "From";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "To";
            this.columnHeader2.Width = 90;
            // 
            // btnDepHistAdd
            // 
            this.btnDepHistAdd.BackColor = System.Drawing.Color.White;
            this.btnDepHistAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDepHistAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnDepHistAdd.Image")));
            this.btnDepHistAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDepHistAdd.Location = new System.Drawing.Point(3, 194);
            this.btnDepHistAdd.Name = "btnDepHistAdd";
            this.btnDepHistAdd.Size = new System.Drawing.Size(105, 38);
            this.btnDepHistAdd.TabIndex = 17;
            this.btnDepHistAdd.Text = "Add";
            this.btnDepHistAdd.UseVisualStyleBackColor = false;
            this.btnDepHistAdd.Click += new System.EventHandler(this.btnDepHistAdd_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.dgvEmpLeave);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.ImageIndex = 4;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(795, 585);
            this.tabPage3.Text = "Employee Leave";
            // 
            // dgvEmpLeave
            // 
            this.dgvEmpLeave.AllowUserToAddRows = false;
            this.dgvEmpLeave.AllowUserToDeleteRows = false;
            this.dgvEmpLeave.AllowUserToResizeRows = false;
            this.dgvEmpLeave.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvEmpLeave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmpLeave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEmpLeave.Location = new System.Drawing.Point(3, 61);
            this.dgvEmpLeave.MultiSelect = false;
            this.dgvEmpLeave.Name = "dgvEmpLeave";
            this.dgvEmpLeave.ReadOnly = true;
            this.dgvEmpLeave.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEmpLeave.Size = new System.Drawing.Size(789, 521);
            this.dgvEmpLeave.TabIndex = 0;
            this.dgvEmpLeave.SelectionChanged += new System.EventHandler(this.dgvEmpLeave_SelectionChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.txtEmpLeaveFilter);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(789, 58);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // txtEmpLeaveFilter
            // 
            this.txtEmpLeaveFilter.Location = new System.Drawing.Point(128, 19);
            this.txtEmpLeaveFilter.Name = "txtEmpLeaveFilter";
            this.txtEmpLeaveFilter.Size = new System.Drawing.Size(175, 20);
            this.txtEmpLeaveFilter.TabIndex = 10;
            this.txtEmpLeaveFilter.TextChanged += new System.EventHandler(this.txtEmpLeaveFilter_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(352, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(311, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "Click on the Colomn Names to Sort the leave records.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(93, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Filter";
            // 
            // tabPage5
            // 
            this.tabPage5.ImageIndex = 5;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(795, 585);
            this.tabPage5.Text = "Documents";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Silver;
            this.groupBox5.Controls.Add(this.groupBox8);
            this.groupBox5.Controls.Add(this.panel10);
            this.groupBox5.Controls.Add(this.groupBox4);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.groupBox5.MaximumSize = new System.Drawing.Size(270, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(270, 606);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Employees";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lvEmployees);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(3, 183);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(264, 420);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Employees:";
            // 
            // lvEmployees
            // 
            this.lvEmployees.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7});
            this.lvEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEmployees.FullRowSelect = true;
            this.lvEmployees.GridLines = true;
            this.lvEmployees.HideSelection = false;
            this.lvEmployees.Location = new System.Drawing.Point(3, 16);
            this.lvEmployees.MultiSelect = false;
            this.lvEmployees.Name = "lvEmployees";
            this.lvEmployees.Size = new System.Drawing.Size(258, 401);
            this.lvEmployees.TabIndex = 1;
            this.lvEmployees.UseCompatibleStateImageBehavior = false;
            this.lvEmployees.View = System.Windows.Forms.View.Details;
            this.lvEmployees.SelectedIndexChanged += new System.EventHandler(this.lstvEmployee_SelectedIndexChanged);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Code";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Name";
            this.columnHeader7.Width = 190;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.groupBox9);
            this.panel10.Controls.Add(this.groupBox7);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 108);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(264, 75);
            this.panel10.TabIndex = 2;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rbSortName);
            this.groupBox9.Controls.Add(this.rbSortCode);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(128, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(136, 75);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Order By:";
            // 
            // rbSortName
            // 
            this.rbSortName.AutoSize = true;
            this.rbSortName.Location = new System.Drawing.Point(6, 34);
            this.rbSortName.Name = "rbSortName";
            this.rbSortName.Size = new System.Drawing.Size(124, 17);
            this.rbSortName.TabIndex = 2;
            this.rbSortName.Text = "Firstname && Surname";
            this.rbSortName.UseVisualStyleBackColor = true;
            this.rbSortName.CheckedChanged += new System.EventHandler(this.rbSortName_CheckedChanged);
            // 
            // rbSortCode
            // 
            this.rbSortCode.AutoSize = true;
            this.rbSortCode.Checked = true;
            this.rbSortCode.Location = new System.Drawing.Point(6, 14);
            this.rbSortCode.Name = "rbSortCode";
            this.rbSortCode.Size = new System.Drawing.Size(50, 17);
            this.rbSortCode.TabIndex = 2;
            this.rbSortCode.TabStop = true;
            this.rbSortCode.Text = "Code";
            this.rbSortCode.UseVisualStyleBackColor = true;
            this.rbSortCode.CheckedChanged += new System.EventHandler(this.rbSortCode_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rbInactiveEmployees);
            this.groupBox7.Controls.Add(this.rbActiveEmployees);
            this.groupBox7.Controls.Add(this.rbAllEmployees);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(128, 75);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Show Only:";
            // 
            // rbInactiveEmployees
            // 
            this.rbInactiveEmployees.AutoSize = true;
            this.rbInactiveEmployees.ForeColor = System.Drawing.Color.Maroon;
            this.rbInactiveEmployees.Location = new System.Drawing.Point(6, 52);
            this.rbInactiveEmployees.Name = "rbInactiveEmployees";
            this.rbInactiveEmployees.Size = new System.Drawing.Size(117, 17);
            this.rbInactiveEmployees.TabIndex = 1;
            this.rbInactiveEmployees.Text = "Inactive Employees";
            this.rbInactiveEmployees.UseVisualStyleBackColor = true;
            this.rbInactiveEmployees.CheckedChanged += new System.EventHandler(this.rbInactiveEmployees_CheckedChanged);
            // 
            // rbActiveEmployees
            // 
            this.rbActiveEmployees.AutoSize = true;
            this.rbActiveEmployees.Checked = true;
            this.rbActiveEmployees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.rbActiveEmployees.Location = new System.Drawing.Point(6, 34);
            this.rbActiveEmployees.Name = "rbActiveEmployees";
            this.rbActiveEmployees.Size = new System.Drawing.Size(109, 17);
            this.rbActiveEmployees.TabIndex = 1;
            this.rbActiveEmployees.TabStop = true;
            this.rbActiveEmployees.Text = "Active Employees";
            this.rbActiveEmployees.UseVisualStyleBackColor = true;
            this.rbActiveEmployees.CheckedChanged += new System.EventHandler(this.rbActiveEmployees_CheckedChanged);
            // 
            // rbAllEmployees
            // 
            this.rbAllEmployees.AutoSize = true;
            this.rbAllEmployees.Location = new System.Drawing.Point(6, 16);
            this.rbAllEmployees.Name = "rbAllEmployees";
            this.rbAllEmployees.Size = new System.Drawing.Size(90, 17);
            this.rbAllEmployees.TabIndex = 1;
            this.rbAllEmployees.Text = "All Employees";
            this.rbAllEmployees.UseVisualStyleBackColor = true;
            this.rbAllEmployees.CheckedChanged += new System.EventHandler(this.rbAllEmployees_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbDepartmentMultiple);
            this.groupBox4.Controls.Add(this.cbTop);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label50);
            this.groupBox4.Controls.Add(this.label51);
            this.groupBox4.Controls.Add(this.txtFind);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(264, 92);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Search && Filter";
            // 
            // cbDepartmentMultiple
            // 
            this.cbDepartmentMultiple.Location = new System.Drawing.Point(42, 38);
            this.cbDepartmentMultiple.Name = "cbDepartmentMultiple";
            this.cbDepartmentMultiple.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDepartmentMultiple.Size = new System.Drawing.Size(216, 20);
            this.cbDepartmentMultiple.TabIndex = 24;
            this.cbDepartmentMultiple.EditValueChanged += new System.EventHandler(this.cbDepartmentMultiple_EditValueChanged);
            // 
            // cbTop
            // 
            this.cbTop.FormattingEnabled = true;
            this.cbTop.Items.AddRange(new object[] {
            "10",
            "25",
            "50",
            "100",
            "500",
            "1000",
            "5000",
            "All"});
            this.cbTop.Location = new System.Drawing.Point(42, 64);
            this.cbTop.Name = "cbTop";
            this.cbTop.Size = new System.Drawing.Size(81, 21);
            this.cbTop.TabIndex = 4;
            this.cbTop.SelectedIndexChanged += new System.EventHandler(this.cbTop_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Show:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(8, 41);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(33, 13);
            this.label50.TabIndex = 2;
            this.label50.Text = "Dept:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(11, 16);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(30, 13);
            this.label51.TabIndex = 1;
            this.label51.Text = "Find:";
            // 
            // txtFind
            // 
            this.txtFind.BackColor = System.Drawing.Color.Honeydew;
            this.txtFind.Location = new System.Drawing.Point(42, 13);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(216, 20);
            this.txtFind.TabIndex = 0;
            this.txtFind.TextChanged += new System.EventHandler(this.txtDetails_TextChanged);
            // 
            // tmrUpdateFilter
            // 
            this.tmrUpdateFilter.Interval = 250;
            this.tmrUpdateFilter.Tick += new System.EventHandler(this.tmrUpdateFilter_Tick);
            // 
            // ucEmployeeManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tcEmployeeEdit);
            this.Controls.Add(this.groupBox5);
            this.Name = "ucEmployeeManagement";
            this.Size = new System.Drawing.Size(1067, 606);
            ((System.ComponentModel.ISupportInitialize)(this.tcEmployeeEdit)).EndInit();
            this.tcEmployeeEdit.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.imageGroupBox3.ResumeLayout(false);
            this.imageGroupBox3.PerformLayout();
            this.imageGroupBox2.ResumeLayout(false);
            this.imageGroupBox2.PerformLayout();
            this.imageGroupBox1.ResumeLayout(false);
            this.imageGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPortrait)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.imageGroupBox4.ResumeLayout(false);
            this.imageGroupBox4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tpEmploymentHistory.ResumeLayout(false);
            this.imageGroupBox5.ResumeLayout(false);
            this.panEmployementHistory.ResumeLayout(false);
            this.gbEmploymentHistory.ResumeLayout(false);
            this.gbEmploymentHistory.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.imageGroupBox6.ResumeLayout(false);
            this.panDepartmentHistory.ResumeLayout(false);
            this.gbDepartmentHistory.ResumeLayout(false);
            this.gbDepartmentHistory.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpLeave)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartmentMultiple.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tcEmployeeEdit;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private DevExpress.XtraTab.XtraTabPage tpEmploymentHistory;
        private DevExpress.XtraTab.XtraTabPage tabPage4;
        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPage5;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.TextBox txtJobTitle;
        private System.Windows.Forms.TextBox txtLastname;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtFirstname;
        private System.Windows.Forms.TextBox txtIdNumber;
        private System.Windows.Forms.TextBox txtEmployeeCode;
        private System.Windows.Forms.DateTimePicker dtBirthdate;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtCellphone;
        private System.Windows.Forms.TextBox txtClockSystemCode;
        private System.Windows.Forms.TextBox txtJobGrade;
        private System.Windows.Forms.TextBox txtKnownName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveEmployeeDetail;
        private System.Windows.Forms.Button btnCancelField;
        private System.Windows.Forms.Button btnSaveField;
        private System.Windows.Forms.Button btnCancelHistory;
        private System.Windows.Forms.Button btnSaveHistory;
        private System.Windows.Forms.TextBox txtCancellationReason;
        private System.Windows.Forms.DateTimePicker dtEmployeeTo;
        private System.Windows.Forms.DateTimePicker dtEmployeeFrom;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnDepHistCancel;
        private System.Windows.Forms.Button btnDephistSave;
        private System.Windows.Forms.DateTimePicker dtDepFrom;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtFirstnameSurname;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtVIPCompany;
        private System.Windows.Forms.TextBox txtVIPEmployee;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblSelectedEmployee;
        private System.Windows.Forms.ListView lsvEmpHistory;
        private System.Windows.Forms.ColumnHeader colDateFrom;
        private System.Windows.Forms.ColumnHeader colDateTo;
        private System.Windows.Forms.Button btnAddEmpHistory;
        private System.Windows.Forms.ListView lsvDeptHist;
        private System.Windows.Forms.ColumnHeader colDepHistDep;
        private System.Windows.Forms.Button btnDepHistAdd;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbxDepartmentHist;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox chbAddEndDate;
        private System.Windows.Forms.DateTimePicker dtDepTo;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.CheckBox chbEmpEndDate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tlpCustomDetails;
        private System.Windows.Forms.Panel panEmployementHistory;
        private System.Windows.Forms.Panel panDepartmentHistory;
        private System.Windows.Forms.GroupBox gbEmploymentHistory;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDeleteDepartmentHistory;
        private System.Windows.Forms.GroupBox gbDepartmentHistory;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.DataGridView dgvEmpLeave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtEmpLeaveFilter;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnDeleteEmployee;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox1;
        private System.Windows.Forms.Panel panel3;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox3;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ListView lvEmployees;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton rbSortName;
        private System.Windows.Forms.RadioButton rbSortCode;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbInactiveEmployees;
        private System.Windows.Forms.RadioButton rbActiveEmployees;
        private System.Windows.Forms.RadioButton rbAllEmployees;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.ComboBox cbTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button btnBrowsePortrait;
        private System.Windows.Forms.PictureBox pbPortrait;
        private System.Windows.Forms.CheckBox cbAutomaticallDownloadPortraits;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox4;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox5;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox6;
        private System.Windows.Forms.Timer tmrUpdateFilter;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbDepartmentMultiple;
    }
}
