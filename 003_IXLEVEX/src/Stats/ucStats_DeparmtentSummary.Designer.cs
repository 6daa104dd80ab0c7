namespace IXLEVEX.Stats
{
    public partial class ucStats_DeparmtentSummary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panCheckBoxes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbStatTypes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnToNextDay;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnToPreviousDay;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpPeriod;
        private System.Windows.Forms.Button btnPreviousDay;
        private System.Windows.Forms.Button btnNextDay;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBuildGraphs;
        private System.Windows.Forms.Panel panStatus;
        private System.Windows.Forms.PictureBox pbGraph;
        private System.Windows.Forms.RadioButton rbDepartmentSummaries;
        private System.Windows.Forms.RadioButton rbDepartmentVsDepartment;
        private System.Windows.Forms.RadioButton rbDepartmentProductivity;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvData;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private IXLEVEX.edit_forms.DepartmentRules.ucDepartmentCheckboxSelection m_ucCheck;
        private System.ComponentModel.BackgroundWorker bwMain = new System.ComponentModel.BackgroundWorker();
        private IXLEVEX.General.frmBusy frmBusy = new General.frmBusy();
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
        IXLEVEX.Class.Graphs.BuildData Data;
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panCheckBoxes = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbStatTypes = new System.Windows.Forms.GroupBox();
            this.rbDepartmentProductivity = new System.Windows.Forms.RadioButton();
            this.rbDepartmentSummaries = new System.Windows.Forms.RadioButton();
            this.rbDepartmentVsDepartment = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBuildGraphs = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.btnToNextDay = new System.Windows.Forms.Button();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnToPreviousDay = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpPeriod = new System.Windows.Forms.DateTimePicker();
            this.btnPreviousDay = new System.Windows.Forms.Button();
            this.btnNextDay = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.panStatus = new System.Windows.Forms.Panel();
            this.pbGraph = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.gbStatTypes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // panCheckBoxes
            // 
            this.panCheckBoxes.Dock = System.Windows.Forms.DockStyle.Left;
            this.panCheckBoxes.Location = new System.Drawing.Point(0, 0);
            this.panCheckBoxes.Name = "panCheckBoxes";
            this.panCheckBoxes.Size = new System.Drawing.Size(244, 777);
            this.panCheckBoxes.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbStatTypes);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(244, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(956, 147);
            this.panel1.TabIndex = 1;
            // 
            // gbStatTypes
            // 
            this.gbStatTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStatTypes.Controls.Add(this.rbDepartmentProductivity);
            this.gbStatTypes.Controls.Add(this.rbDepartmentSummaries);
            this.gbStatTypes.Controls.Add(this.rbDepartmentVsDepartment);
            this.gbStatTypes.Enabled = false;
            this.gbStatTypes.Location = new System.Drawing.Point(333, 6);
            this.gbStatTypes.Name = "gbStatTypes";
            this.gbStatTypes.Size = new System.Drawing.Size(623, 138);
            this.gbStatTypes.TabIndex = 1;
            this.gbStatTypes.TabStop = false;
            this.gbStatTypes.Text = "Graph Settings:";
            // 
            // rbDepartmentProductivity
            // 
            this.rbDepartmentProductivity.AutoSize = true;
            this.rbDepartmentProductivity.Location = new System.Drawing.Point(18, 64);
            this.rbDepartmentProductivity.Name = "rbDepartmentProductivity";
            this.rbDepartmentProductivity.Size = new System.Drawing.Size(186, 17);
            this.rbDepartmentProductivity.TabIndex = 2;
            this.rbDepartmentProductivity.TabStop = true;
            this.rbDepartmentProductivity.Text = "Individual Department Productivity";
            this.rbDepartmentProductivity.UseVisualStyleBackColor = true;
            this.rbDepartmentProductivity.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rbDepartmentSummaries
            // 
            this.rbDepartmentSummaries.AutoSize = true;
            this.rbDepartmentSummaries.Location = new System.Drawing.Point(18, 41);
            this.rbDepartmentSummaries.Name = "rbDepartmentSummaries";
            this.rbDepartmentSummaries.Size = new System.Drawing.Size(182, 17);
            this.rbDepartmentSummaries.TabIndex = 1;
            this.rbDepartmentSummaries.TabStop = true;
            this.rbDepartmentSummaries.Text = "Individual Department Summaries";
            this.rbDepartmentSummaries.UseVisualStyleBackColor = true;
            this.rbDepartmentSummaries.CheckedChanged += new System.EventHandler(this.rbDepartmentSummaries_CheckedChanged);
            // 
            // rbDepartmentVsDepartment
            // 
            this.rbDepartmentVsDepartment.AutoSize = true;
            this.rbDepartmentVsDepartment.Location = new System.Drawing.Point(18, 18);
            this.rbDepartmentVsDepartment.Name = "rbDepartmentVsDepartment";
            this.rbDepartmentVsDepartment.Size = new System.Drawing.Size(184, 17);
            this.rbDepartmentVsDepartment.TabIndex = 0;
            this.rbDepartmentVsDepartment.TabStop = true;
            this.rbDepartmentVsDepartment.Text = "Yearly Department vs Department";
            this.rbDepartmentVsDepartment.UseVisualStyleBackColor = true;
            this.rbDepartmentVsDepartment.CheckedChanged += new System.EventHandler(this.rbDepartmentVsDepartment_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnBuildGraphs);
            this.groupBox1.Controls.Add(this.panel11);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 141);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter Settings:";
            // 
            // btnBuildGraphs
            // 
            this.btnBuildGraphs.Location = new System.Drawing.Point(87, 112);
            this.btnBuildGraphs.Name = "btnBuildGraphs";
            this.btnBuildGraphs.Size = new System.Drawing.Size(134, 23);
            this.btnBuildGraphs.TabIndex = 15;
            this.btnBuildGraphs.Text = "Build Graphs";
            this.btnBuildGraphs.UseVisualStyleBackColor = true;
            this.btnBuildGraphs.Click += new System.EventHandler(this.btnBuildGraphs_Click);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.Control;
            this.panel11.Controls.Add(this.label13);
            this.panel11.Controls.Add(this.btnToNextDay);
            this.panel11.Controls.Add(this.dtpTo);
            this.panel11.Controls.Add(this.btnToPreviousDay);
            this.panel11.Location = new System.Drawing.Point(6, 51);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(311, 26);
            this.panel11.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "To:";
            // 
            // btnToNextDay
            // 
            this.btnToNextDay.BackColor = System.Drawing.Color.White;
            this.btnToNextDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToNextDay.Location = new System.Drawing.Point(282, 3);
            this.btnToNextDay.Name = "btnToNextDay";
            this.btnToNextDay.Size = new System.Drawing.Size(27, 20);
            this.btnToNextDay.TabIndex = 11;
            this.btnToNextDay.Text = "+";
            this.btnToNextDay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnToNextDay.UseVisualStyleBackColor = false;
            this.btnToNextDay.Click += new System.EventHandler(this.btnToNextDay_Click);
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(70, 3);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(209, 20);
            this.dtpTo.TabIndex = 9;
            // 
            // btnToPreviousDay
            // 
            this.btnToPreviousDay.BackColor = System.Drawing.Color.White;
            this.btnToPreviousDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToPreviousDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToPreviousDay.Location = new System.Drawing.Point(40, 3);
            this.btnToPreviousDay.Margin = new System.Windows.Forms.Padding(0);
            this.btnToPreviousDay.Name = "btnToPreviousDay";
            this.btnToPreviousDay.Size = new System.Drawing.Size(27, 20);
            this.btnToPreviousDay.TabIndex = 10;
            this.btnToPreviousDay.Text = "-";
            this.btnToPreviousDay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnToPreviousDay.UseVisualStyleBackColor = false;
            this.btnToPreviousDay.Click += new System.EventHandler(this.btnToPreviousDay_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Silver;
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(this.dtpPeriod);
            this.panel8.Controls.Add(this.btnPreviousDay);
            this.panel8.Controls.Add(this.btnNextDay);
            this.panel8.Location = new System.Drawing.Point(6, 19);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(311, 26);
            this.panel8.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "From:";
            // 
            // dtpPeriod
            // 
            this.dtpPeriod.Location = new System.Drawing.Point(69, 2);
            this.dtpPeriod.Name = "dtpPeriod";
            this.dtpPeriod.Size = new System.Drawing.Size(210, 20);
            this.dtpPeriod.TabIndex = 2;
            // 
            // btnPreviousDay
            // 
            this.btnPreviousDay.BackColor = System.Drawing.Color.White;
            this.btnPreviousDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousDay.Location = new System.Drawing.Point(39, 3);
            this.btnPreviousDay.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreviousDay.Name = "btnPreviousDay";
            this.btnPreviousDay.Size = new System.Drawing.Size(27, 20);
            this.btnPreviousDay.TabIndex = 3;
            this.btnPreviousDay.Text = "-";
            this.btnPreviousDay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPreviousDay.UseVisualStyleBackColor = false;
            this.btnPreviousDay.Click += new System.EventHandler(this.btnPreviousDay_Click);
            // 
            // btnNextDay
            // 
            this.btnNextDay.BackColor = System.Drawing.Color.White;
            this.btnNextDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextDay.Location = new System.Drawing.Point(282, 3);
            this.btnNextDay.Name = "btnNextDay";
            this.btnNextDay.Size = new System.Drawing.Size(27, 20);
            this.btnNextDay.TabIndex = 4;
            this.btnNextDay.Text = "+";
            this.btnNextDay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNextDay.UseVisualStyleBackColor = false;
            this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnPrevious);
            this.panel2.Controls.Add(this.btnNext);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(244, 710);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(694, 67);
            this.panel2.TabIndex = 3;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Location = new System.Drawing.Point(258, 6);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(114, 58);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(378, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(118, 58);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panStatus
            // 
            this.panStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.panStatus.Location = new System.Drawing.Point(938, 147);
            this.panStatus.Name = "panStatus";
            this.panStatus.Size = new System.Drawing.Size(262, 630);
            this.panStatus.TabIndex = 4;
            // 
            // pbGraph
            // 
            this.pbGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbGraph.Location = new System.Drawing.Point(3, 3);
            this.pbGraph.Name = "pbGraph";
            this.pbGraph.Size = new System.Drawing.Size(686, 536);
            this.pbGraph.TabIndex = 5;
            this.pbGraph.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.tabControl1.Appearance.Options.UseBackColor = true;
            this.tabControl1.AppearancePage.Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tabControl1.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(110)))), ((int)(((byte)(120)))));
            this.tabControl1.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tabControl1.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(244, 147);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PaintStyleName = "PropertyView";
            this.tabControl1.SelectedTabPage = this.tabPage1;
            this.tabControl1.Size = new System.Drawing.Size(694, 563);
            this.tabControl1.TabIndex = 6;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2});
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pbGraph);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(692, 542);
            this.tabPage1.Text = "Graphs";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvData);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(692, 542);
            this.tabPage2.Text = "Data";
            // 
            // dgvData
            // 
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(3, 3);
            this.dgvData.Name = "dgvData";
            this.dgvData.Size = new System.Drawing.Size(686, 536);
            this.dgvData.TabIndex = 0;
            // 
            // ucStats_DeparmtentSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panCheckBoxes);
            this.Name = "ucStats_DeparmtentSummary";
            this.Size = new System.Drawing.Size(1200, 777);
            this.panel1.ResumeLayout(false);
            this.gbStatTypes.ResumeLayout(false);
            this.gbStatTypes.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        ucStatsList list = new ucStatsList();
        private int iIndex;
    }
}
