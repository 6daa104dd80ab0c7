namespace IXLEVEX.forms_export
{
    partial class frmApproveExportValues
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmApproveExportValues));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageGroupBox3 = new ImageGroupBoxApplication.ImageGroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbExportBatch = new System.Windows.Forms.ComboBox();
            this.btnView = new System.Windows.Forms.Button();
            this.cbExportBatches = new System.Windows.Forms.ComboBox();
            this.igbData = new ImageGroupBoxApplication.ImageGroupBox();
            this.lblEmployeesWithoutTotals = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblActiveEmployees = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRecalculate = new System.Windows.Forms.Button();
            this.btnViewWarnings = new System.Windows.Forms.Button();
            this.btnViewEditLog = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnApprove = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tcExportData = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.imageGroupBox1 = new ImageGroupBoxApplication.ImageGroupBox();
            this.lvUnlockDepartments = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelectNoneShifts = new System.Windows.Forms.Button();
            this.btnUnlockDepartments = new System.Windows.Forms.Button();
            this.btnSelectAllShifts = new System.Windows.Forms.Button();
            this.imageGroupBox3.SuspendLayout();
            this.igbData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcExportData)).BeginInit();
            this.tcExportData.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.imageGroupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(963, 2);
            this.label2.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(963, 26);
            this.label1.TabIndex = 43;
            this.label1.Text = "NAKO Settings";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageGroupBox3
            // 
            this.imageGroupBox3.BackColor = System.Drawing.Color.White;
            this.imageGroupBox3.Controls.Add(this.btnRefresh);
            this.imageGroupBox3.Controls.Add(this.cbExportBatch);
            this.imageGroupBox3.Controls.Add(this.btnView);
            this.imageGroupBox3.Controls.Add(this.cbExportBatches);
            this.imageGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.imageGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox3.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox3.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox3.Icon")));
            this.imageGroupBox3.Location = new System.Drawing.Point(0, 28);
            this.imageGroupBox3.Name = "imageGroupBox3";
            this.imageGroupBox3.Size = new System.Drawing.Size(963, 83);
            this.imageGroupBox3.TabIndex = 45;
            this.imageGroupBox3.TabStop = false;
            this.imageGroupBox3.Text = "Select An Export Batch / Export Batch Run";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(510, 33);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnRefresh.Size = new System.Drawing.Size(174, 46);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "Refresh Export Batches";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbExportBatch
            // 
            this.cbExportBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportBatch.FormattingEnabled = true;
            this.cbExportBatch.Location = new System.Drawing.Point(12, 33);
            this.cbExportBatch.Name = "cbExportBatch";
            this.cbExportBatch.Size = new System.Drawing.Size(297, 21);
            this.cbExportBatch.TabIndex = 9;
            this.cbExportBatch.SelectedIndexChanged += new System.EventHandler(this.cbExportBatch_SelectedIndexChanged);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.White;
            this.btnView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Location = new System.Drawing.Point(315, 31);
            this.btnView.Name = "btnView";
            this.btnView.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnView.Size = new System.Drawing.Size(189, 48);
            this.btnView.TabIndex = 8;
            this.btnView.Text = "Refresh Export Batch Run";
            this.btnView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // cbExportBatches
            // 
            this.cbExportBatches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportBatches.FormattingEnabled = true;
            this.cbExportBatches.Location = new System.Drawing.Point(12, 58);
            this.cbExportBatches.Name = "cbExportBatches";
            this.cbExportBatches.Size = new System.Drawing.Size(297, 21);
            this.cbExportBatches.TabIndex = 1;
            this.cbExportBatches.SelectedIndexChanged += new System.EventHandler(this.cbExportBatches_SelectedIndexChanged);
            // 
            // igbData
            // 
            this.igbData.BackColor = System.Drawing.Color.White;
            this.igbData.Controls.Add(this.lblEmployeesWithoutTotals);
            this.igbData.Controls.Add(this.label5);
            this.igbData.Controls.Add(this.lblActiveEmployees);
            this.igbData.Controls.Add(this.label3);
            this.igbData.Controls.Add(this.dgvData);
            this.igbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.igbData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.igbData.ForeColor = System.Drawing.Color.Black;
            this.igbData.Icon = ((System.Drawing.Icon)(resources.GetObject("igbData.Icon")));
            this.igbData.Location = new System.Drawing.Point(3, 3);
            this.igbData.Name = "igbData";
            this.igbData.Size = new System.Drawing.Size(955, 402);
            this.igbData.TabIndex = 46;
            this.igbData.TabStop = false;
            this.igbData.Text = "Data";
            this.igbData.Visible = false;
            // 
            // lblEmployeesWithoutTotals
            // 
            this.lblEmployeesWithoutTotals.AutoSize = true;
            this.lblEmployeesWithoutTotals.Location = new System.Drawing.Point(318, 29);
            this.lblEmployeesWithoutTotals.Name = "lblEmployeesWithoutTotals";
            this.lblEmployeesWithoutTotals.Size = new System.Drawing.Size(10, 13);
            this.lblEmployeesWithoutTotals.TabIndex = 4;
            this.lblEmployeesWithoutTotals.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(186, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Employees without totals:";
            // 
            // lblActiveEmployees
            // 
            this.lblActiveEmployees.AutoSize = true;
            this.lblActiveEmployees.Location = new System.Drawing.Point(148, 29);
            this.lblActiveEmployees.Name = "lblActiveEmployees";
            this.lblActiveEmployees.Size = new System.Drawing.Size(10, 13);
            this.lblActiveEmployees.TabIndex = 2;
            this.lblActiveEmployees.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Active employees:";
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.Location = new System.Drawing.Point(6, 48);
            this.dgvData.Name = "dgvData";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvData.Size = new System.Drawing.Size(943, 348);
            this.dgvData.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRecalculate);
            this.panel1.Controls.Add(this.btnViewWarnings);
            this.panel1.Controls.Add(this.btnViewEditLog);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnApprove);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 540);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(963, 45);
            this.panel1.TabIndex = 47;
            // 
            // btnRecalculate
            // 
            this.btnRecalculate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRecalculate.BackColor = System.Drawing.Color.White;
            this.btnRecalculate.Enabled = false;
            this.btnRecalculate.Image = ((System.Drawing.Image)(resources.GetObject("btnRecalculate.Image")));
            this.btnRecalculate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRecalculate.Location = new System.Drawing.Point(232, 4);
            this.btnRecalculate.Name = "btnRecalculate";
            this.btnRecalculate.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnRecalculate.Size = new System.Drawing.Size(133, 38);
            this.btnRecalculate.TabIndex = 7;
            this.btnRecalculate.Text = "Re-calculate";
            this.btnRecalculate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecalculate.UseVisualStyleBackColor = false;
            this.btnRecalculate.Click += new System.EventHandler(this.btnRecalculate_Click);
            // 
            // btnViewWarnings
            // 
            this.btnViewWarnings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnViewWarnings.BackColor = System.Drawing.Color.White;
            this.btnViewWarnings.Enabled = false;
            this.btnViewWarnings.Image = ((System.Drawing.Image)(resources.GetObject("btnViewWarnings.Image")));
            this.btnViewWarnings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViewWarnings.Location = new System.Drawing.Point(93, 4);
            this.btnViewWarnings.Name = "btnViewWarnings";
            this.btnViewWarnings.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnViewWarnings.Size = new System.Drawing.Size(133, 38);
            this.btnViewWarnings.TabIndex = 6;
            this.btnViewWarnings.Text = "View Warnings";
            this.btnViewWarnings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnViewWarnings.UseVisualStyleBackColor = false;
            this.btnViewWarnings.Click += new System.EventHandler(this.btnViewWarnings_Click);
            // 
            // btnViewEditLog
            // 
            this.btnViewEditLog.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnViewEditLog.BackColor = System.Drawing.Color.White;
            this.btnViewEditLog.Image = ((System.Drawing.Image)(resources.GetObject("btnViewEditLog.Image")));
            this.btnViewEditLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViewEditLog.Location = new System.Drawing.Point(612, 4);
            this.btnViewEditLog.Name = "btnViewEditLog";
            this.btnViewEditLog.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnViewEditLog.Size = new System.Drawing.Size(123, 38);
            this.btnViewEditLog.TabIndex = 5;
            this.btnViewEditLog.Text = "View Edit Log";
            this.btnViewEditLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnViewEditLog.UseVisualStyleBackColor = false;
            this.btnViewEditLog.Click += new System.EventHandler(this.btnViewEditLog_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Enabled = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(371, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnSave.Size = new System.Drawing.Size(124, 38);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save Changes";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnApprove.BackColor = System.Drawing.Color.White;
            this.btnApprove.Enabled = false;
            this.btnApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnApprove.Image")));
            this.btnApprove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApprove.Location = new System.Drawing.Point(501, 4);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnApprove.Size = new System.Drawing.Size(105, 38);
            this.btnApprove.TabIndex = 3;
            this.btnApprove.Text = "Approve";
            this.btnApprove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApprove.UseVisualStyleBackColor = false;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(741, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 38);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tcExportData
            // 
            this.tcExportData.Appearance.BackColor = System.Drawing.Color.White;
            this.tcExportData.Appearance.Options.UseBackColor = true;
            this.tcExportData.AppearancePage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcExportData.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
            this.tcExportData.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tcExportData.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.tcExportData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcExportData.Location = new System.Drawing.Point(0, 111);
            this.tcExportData.Name = "tcExportData";
            this.tcExportData.PaintStyleName = "PropertyView";
            this.tcExportData.SelectedTabPage = this.tabPage1;
            this.tcExportData.Size = new System.Drawing.Size(963, 429);
            this.tcExportData.TabIndex = 48;
            this.tcExportData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2});
            // 
            // tabPage1
            // 
            this.tabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage1.Controls.Add(this.igbData);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(961, 408);
            this.tabPage1.Text = "Export Values";
            // 
            // tabPage2
            // 
            this.tabPage2.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage2.Controls.Add(this.imageGroupBox1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(961, 408);
            this.tabPage2.Text = "Un-Approve Departments";
            // 
            // imageGroupBox1
            // 
            this.imageGroupBox1.BackColor = System.Drawing.Color.White;
            this.imageGroupBox1.Controls.Add(this.lvUnlockDepartments);
            this.imageGroupBox1.Controls.Add(this.panel2);
            this.imageGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox1.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox1.Icon")));
            this.imageGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.imageGroupBox1.Name = "imageGroupBox1";
            this.imageGroupBox1.Size = new System.Drawing.Size(955, 402);
            this.imageGroupBox1.TabIndex = 47;
            this.imageGroupBox1.TabStop = false;
            this.imageGroupBox1.Text = "Departments";
            // 
            // lvUnlockDepartments
            // 
            this.lvUnlockDepartments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvUnlockDepartments.CheckBoxes = true;
            this.lvUnlockDepartments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvUnlockDepartments.GridLines = true;
            this.lvUnlockDepartments.Location = new System.Drawing.Point(6, 36);
            this.lvUnlockDepartments.Name = "lvUnlockDepartments";
            this.lvUnlockDepartments.Size = new System.Drawing.Size(941, 316);
            this.lvUnlockDepartments.TabIndex = 2;
            this.lvUnlockDepartments.UseCompatibleStateImageBehavior = false;
            this.lvUnlockDepartments.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Department";
            this.columnHeader1.Width = 550;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSelectNoneShifts);
            this.panel2.Controls.Add(this.btnUnlockDepartments);
            this.panel2.Controls.Add(this.btnSelectAllShifts);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 358);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(949, 41);
            this.panel2.TabIndex = 1;
            // 
            // btnSelectNoneShifts
            // 
            this.btnSelectNoneShifts.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNoneShifts.Image")));
            this.btnSelectNoneShifts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNoneShifts.Location = new System.Drawing.Point(125, 1);
            this.btnSelectNoneShifts.Name = "btnSelectNoneShifts";
            this.btnSelectNoneShifts.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnSelectNoneShifts.Size = new System.Drawing.Size(121, 37);
            this.btnSelectNoneShifts.TabIndex = 25;
            this.btnSelectNoneShifts.Text = "Select None";
            this.btnSelectNoneShifts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectNoneShifts.UseVisualStyleBackColor = true;
            this.btnSelectNoneShifts.Click += new System.EventHandler(this.btnSelectNoneShifts_Click);
            // 
            // btnUnlockDepartments
            // 
            this.btnUnlockDepartments.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUnlockDepartments.Enabled = false;
            this.btnUnlockDepartments.Image = ((System.Drawing.Image)(resources.GetObject("btnUnlockDepartments.Image")));
            this.btnUnlockDepartments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnlockDepartments.Location = new System.Drawing.Point(401, 1);
            this.btnUnlockDepartments.Name = "btnUnlockDepartments";
            this.btnUnlockDepartments.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnUnlockDepartments.Size = new System.Drawing.Size(144, 38);
            this.btnUnlockDepartments.TabIndex = 28;
            this.btnUnlockDepartments.Text = "Unlock Selected";
            this.btnUnlockDepartments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUnlockDepartments.UseVisualStyleBackColor = true;
            this.btnUnlockDepartments.Click += new System.EventHandler(this.btnUnlockDepartments_Click);
            // 
            // btnSelectAllShifts
            // 
            this.btnSelectAllShifts.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAllShifts.Image")));
            this.btnSelectAllShifts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllShifts.Location = new System.Drawing.Point(3, 1);
            this.btnSelectAllShifts.Name = "btnSelectAllShifts";
            this.btnSelectAllShifts.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnSelectAllShifts.Size = new System.Drawing.Size(121, 37);
            this.btnSelectAllShifts.TabIndex = 24;
            this.btnSelectAllShifts.Text = "Select All";
            this.btnSelectAllShifts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAllShifts.UseVisualStyleBackColor = true;
            this.btnSelectAllShifts.Click += new System.EventHandler(this.btnSelectAllShifts_Click);
            // 
            // frmApproveExportValues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 585);
            this.Controls.Add(this.tcExportData);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.imageGroupBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmApproveExportValues";
            this.Text = "Approve Export Values";
            this.imageGroupBox3.ResumeLayout(false);
            this.igbData.ResumeLayout(false);
            this.igbData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcExportData)).EndInit();
            this.tcExportData.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.imageGroupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox3;
        private System.Windows.Forms.ComboBox cbExportBatches;
        private System.Windows.Forms.Button btnView;
        private ImageGroupBoxApplication.ImageGroupBox igbData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnViewEditLog;
        private System.Windows.Forms.Button btnViewWarnings;
        private System.Windows.Forms.ComboBox cbExportBatch;
        private System.Windows.Forms.Button btnRefresh;
        private DevExpress.XtraTab.XtraTabControl tcExportData;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSelectNoneShifts;
        private System.Windows.Forms.Button btnUnlockDepartments;
        private System.Windows.Forms.Button btnSelectAllShifts;
        private System.Windows.Forms.ListView lvUnlockDepartments;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnRecalculate;
        private System.Windows.Forms.Label lblEmployeesWithoutTotals;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblActiveEmployees;
        private System.Windows.Forms.Label label3;
    }
}
