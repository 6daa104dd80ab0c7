namespace IXLEVEX.forms_reports.sharedcontrols
{
    partial class ucReportCustomization 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportCustomization));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnShareReport = new System.Windows.Forms.Button();
            this.btnFromTemplate = new System.Windows.Forms.Button();
            this.btnAddReportSetup = new System.Windows.Forms.Button();
            this.cbReportSetupSelection = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCopySetupToUser = new System.Windows.Forms.Button();
            this.btnDeleteSetup = new System.Windows.Forms.Button();
            this.btnAddColumn = new System.Windows.Forms.Button();
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.panColumnContainer = new System.Windows.Forms.Panel();
            this.tcReport = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.imageGroupBox3 = new ImageGroupBoxApplication.ImageGroupBox();
            this.rbPrintSequential = new System.Windows.Forms.RadioButton();
            this.rbPrintEmployeePerPage = new System.Windows.Forms.RadioButton();
            this.imageGroupBox1 = new ImageGroupBoxApplication.ImageGroupBox();
            this.gbSummarySelection = new ImageGroupBoxApplication.ImageGroupBox();
            this.rbSummaryGroupByDepartment = new System.Windows.Forms.RadioButton();
            this.rbSummaryGroupByNone = new System.Windows.Forms.RadioButton();
            this.rbGroupRecordsByEmployee = new System.Windows.Forms.RadioButton();
            this.rbEveryoneExceptMe = new System.Windows.Forms.RadioButton();
            this.rbEveryone = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panColumnContainer.SuspendLayout();
            this.tcReport.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.imageGroupBox3.SuspendLayout();
            this.imageGroupBox1.SuspendLayout();
            this.gbSummarySelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFromTemplate);
            this.groupBox1.Controls.Add(this.btnAddReportSetup);
            this.groupBox1.Controls.Add(this.cbReportSetupSelection);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(986, 59);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Report Setup";
            // 
            // btnShareReport
            // 
            this.btnShareReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShareReport.Enabled = false;
            this.btnShareReport.Image = ((System.Drawing.Image)(resources.GetObject("btnShareReport.Image")));
            this.btnShareReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShareReport.Location = new System.Drawing.Point(513, 2);
            this.btnShareReport.Name = "btnShareReport";
            this.btnShareReport.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnShareReport.Size = new System.Drawing.Size(128, 38);
            this.btnShareReport.TabIndex = 6;
            this.btnShareReport.Text = "Share Report";
            this.btnShareReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShareReport.UseVisualStyleBackColor = false;
            this.btnShareReport.Click += new System.EventHandler(this.btnShareReport_Click);
            // 
            // btnFromTemplate
            // 
            this.btnFromTemplate.Image = ((System.Drawing.Image)(resources.GetObject("btnFromTemplate.Image")));
            this.btnFromTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFromTemplate.Location = new System.Drawing.Point(624, 14);
            this.btnFromTemplate.Name = "btnFromTemplate";
            this.btnFromTemplate.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnFromTemplate.Size = new System.Drawing.Size(131, 38);
            this.btnFromTemplate.TabIndex = 5;
            this.btnFromTemplate.Text = "From Template";
            this.btnFromTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFromTemplate.UseVisualStyleBackColor = false;
            this.btnFromTemplate.Click += new System.EventHandler(this.btnFromTemplate_Click);
            // 
            // btnAddReportSetup
            // 
            this.btnAddReportSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnAddReportSetup.Image")));
            this.btnAddReportSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddReportSetup.Location = new System.Drawing.Point(464, 14);
            this.btnAddReportSetup.Name = "btnAddReportSetup";
            this.btnAddReportSetup.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnAddReportSetup.Size = new System.Drawing.Size(154, 38);
            this.btnAddReportSetup.TabIndex = 1;
            this.btnAddReportSetup.Text = "Add Report Setup";
            this.btnAddReportSetup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddReportSetup.UseVisualStyleBackColor = false;
            this.btnAddReportSetup.Click += new System.EventHandler(this.btnAddReportSetup_Click);
            // 
            // cbReportSetupSelection
            // 
            this.cbReportSetupSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportSetupSelection.FormattingEnabled = true;
            this.cbReportSetupSelection.Location = new System.Drawing.Point(89, 24);
            this.cbReportSetupSelection.Name = "cbReportSetupSelection";
            this.cbReportSetupSelection.Size = new System.Drawing.Size(369, 21);
            this.cbReportSetupSelection.TabIndex = 0;
            this.cbReportSetupSelection.SelectedIndexChanged += new System.EventHandler(this.cbReportSetupSelection_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnShareReport);
            this.panel1.Controls.Add(this.btnCopySetupToUser);
            this.panel1.Controls.Add(this.btnDeleteSetup);
            this.panel1.Controls.Add(this.btnAddColumn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 536);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(986, 42);
            this.panel1.TabIndex = 2;
            // 
            // btnCopySetupToUser
            // 
            this.btnCopySetupToUser.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCopySetupToUser.Enabled = false;
            this.btnCopySetupToUser.Image = ((System.Drawing.Image)(resources.GetObject("btnCopySetupToUser.Image")));
            this.btnCopySetupToUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopySetupToUser.Location = new System.Drawing.Point(376, 2);
            this.btnCopySetupToUser.Name = "btnCopySetupToUser";
            this.btnCopySetupToUser.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnCopySetupToUser.Size = new System.Drawing.Size(131, 38);
            this.btnCopySetupToUser.TabIndex = 4;
            this.btnCopySetupToUser.Text = "Copy To User";
            this.btnCopySetupToUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopySetupToUser.UseVisualStyleBackColor = false;
            this.btnCopySetupToUser.Click += new System.EventHandler(this.btnCopySetupToUser_Click);
            // 
            // btnDeleteSetup
            // 
            this.btnDeleteSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSetup.Enabled = false;
            this.btnDeleteSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSetup.Image")));
            this.btnDeleteSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSetup.Location = new System.Drawing.Point(859, 1);
            this.btnDeleteSetup.Name = "btnDeleteSetup";
            this.btnDeleteSetup.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnDeleteSetup.Size = new System.Drawing.Size(124, 38);
            this.btnDeleteSetup.TabIndex = 3;
            this.btnDeleteSetup.Text = "Delete Setup";
            this.btnDeleteSetup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteSetup.UseVisualStyleBackColor = false;
            this.btnDeleteSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnAddColumn
            // 
            this.btnAddColumn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddColumn.Enabled = false;
            this.btnAddColumn.Image = ((System.Drawing.Image)(resources.GetObject("btnAddColumn.Image")));
            this.btnAddColumn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddColumn.Location = new System.Drawing.Point(246, 2);
            this.btnAddColumn.Name = "btnAddColumn";
            this.btnAddColumn.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnAddColumn.Size = new System.Drawing.Size(124, 38);
            this.btnAddColumn.TabIndex = 2;
            this.btnAddColumn.Text = "Add Column";
            this.btnAddColumn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddColumn.UseVisualStyleBackColor = false;
            this.btnAddColumn.Click += new System.EventHandler(this.btnAddColumn_Click);
            // 
            // tlpColumns
            // 
            this.tlpColumns.AutoSize = true;
            this.tlpColumns.ColumnCount = 1;
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpColumns.Location = new System.Drawing.Point(0, 0);
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 1;
            this.tlpColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpColumns.Size = new System.Drawing.Size(972, 200);
            this.tlpColumns.TabIndex = 3;
            // 
            // panColumnContainer
            // 
            this.panColumnContainer.AutoScroll = true;
            this.panColumnContainer.Controls.Add(this.tlpColumns);
            this.panColumnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panColumnContainer.Location = new System.Drawing.Point(3, 3);
            this.panColumnContainer.Name = "panColumnContainer";
            this.panColumnContainer.Size = new System.Drawing.Size(972, 445);
            this.panColumnContainer.TabIndex = 4;
            // 
            // tcReport
            // 
            this.tcReport.Controls.Add(this.tabPage1);
            this.tcReport.Controls.Add(this.tabPage2);
            this.tcReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcReport.Location = new System.Drawing.Point(0, 59);
            this.tcReport.Name = "tcReport";
            this.tcReport.SelectedIndex = 0;
            this.tcReport.Size = new System.Drawing.Size(986, 477);
            this.tcReport.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panColumnContainer);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(978, 451);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Columns";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.imageGroupBox3);
            this.tabPage2.Controls.Add(this.imageGroupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(978, 451);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Report Settings";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // imageGroupBox3
            // 
            this.imageGroupBox3.BackColor = System.Drawing.Color.White;
            this.imageGroupBox3.Controls.Add(this.rbPrintSequential);
            this.imageGroupBox3.Controls.Add(this.rbPrintEmployeePerPage);
            this.imageGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.imageGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox3.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox3.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox3.Icon")));
            this.imageGroupBox3.Location = new System.Drawing.Point(3, 233);
            this.imageGroupBox3.Name = "imageGroupBox3";
            this.imageGroupBox3.Size = new System.Drawing.Size(972, 95);
            this.imageGroupBox3.TabIndex = 41;
            this.imageGroupBox3.TabStop = false;
            this.imageGroupBox3.Text = "Page Settings";
            // 
            // rbPrintSequential
            // 
            this.rbPrintSequential.AutoSize = true;
            this.rbPrintSequential.Location = new System.Drawing.Point(11, 63);
            this.rbPrintSequential.Name = "rbPrintSequential";
            this.rbPrintSequential.Size = new System.Drawing.Size(97, 17);
            this.rbPrintSequential.TabIndex = 6;
            this.rbPrintSequential.Text = "Print sequential";
            this.rbPrintSequential.UseVisualStyleBackColor = true;
            this.rbPrintSequential.CheckedChanged += new System.EventHandler(this.rbPrintSequential_CheckedChanged);
            // 
            // rbPrintEmployeePerPage
            // 
            this.rbPrintEmployeePerPage.AutoSize = true;
            this.rbPrintEmployeePerPage.Location = new System.Drawing.Point(11, 38);
            this.rbPrintEmployeePerPage.Name = "rbPrintEmployeePerPage";
            this.rbPrintEmployeePerPage.Size = new System.Drawing.Size(139, 17);
            this.rbPrintEmployeePerPage.TabIndex = 5;
            this.rbPrintEmployeePerPage.Text = "Print employee per page";
            this.rbPrintEmployeePerPage.UseVisualStyleBackColor = true;
            this.rbPrintEmployeePerPage.CheckedChanged += new System.EventHandler(this.rbPrintEmployeePerPage_CheckedChanged);
            // 
            // imageGroupBox1
            // 
            this.imageGroupBox1.BackColor = System.Drawing.Color.White;
            this.imageGroupBox1.Controls.Add(this.gbSummarySelection);
            this.imageGroupBox1.Controls.Add(this.rbGroupRecordsByEmployee);
            this.imageGroupBox1.Controls.Add(this.rbEveryoneExceptMe);
            this.imageGroupBox1.Controls.Add(this.rbEveryone);
            this.imageGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imageGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox1.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox1.Icon")));
            this.imageGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.imageGroupBox1.Name = "imageGroupBox1";
            this.imageGroupBox1.Size = new System.Drawing.Size(972, 230);
            this.imageGroupBox1.TabIndex = 39;
            this.imageGroupBox1.TabStop = false;
            this.imageGroupBox1.Text = "List Type";
            // 
            // gbSummarySelection
            // 
            this.gbSummarySelection.BackColor = System.Drawing.Color.White;
            this.gbSummarySelection.Controls.Add(this.rbSummaryGroupByDepartment);
            this.gbSummarySelection.Controls.Add(this.rbSummaryGroupByNone);
            this.gbSummarySelection.Enabled = false;
            this.gbSummarySelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSummarySelection.ForeColor = System.Drawing.Color.Black;
            this.gbSummarySelection.Icon = ((System.Drawing.Icon)(resources.GetObject("gbSummarySelection.Icon")));
            this.gbSummarySelection.Location = new System.Drawing.Point(36, 121);
            this.gbSummarySelection.Name = "gbSummarySelection";
            this.gbSummarySelection.Size = new System.Drawing.Size(635, 95);
            this.gbSummarySelection.TabIndex = 40;
            this.gbSummarySelection.TabStop = false;
            this.gbSummarySelection.Text = "Group summary report employees by:";
            // 
            // rbSummaryGroupByDepartment
            // 
            this.rbSummaryGroupByDepartment.AutoSize = true;
            this.rbSummaryGroupByDepartment.Location = new System.Drawing.Point(11, 63);
            this.rbSummaryGroupByDepartment.Name = "rbSummaryGroupByDepartment";
            this.rbSummaryGroupByDepartment.Size = new System.Drawing.Size(80, 17);
            this.rbSummaryGroupByDepartment.TabIndex = 6;
            this.rbSummaryGroupByDepartment.Text = "Department";
            this.rbSummaryGroupByDepartment.UseVisualStyleBackColor = true;
            this.rbSummaryGroupByDepartment.CheckedChanged += new System.EventHandler(this.rbSummaryGroupByDepartment_CheckedChanged);
            // 
            // rbSummaryGroupByNone
            // 
            this.rbSummaryGroupByNone.AutoSize = true;
            this.rbSummaryGroupByNone.Location = new System.Drawing.Point(11, 38);
            this.rbSummaryGroupByNone.Name = "rbSummaryGroupByNone";
            this.rbSummaryGroupByNone.Size = new System.Drawing.Size(51, 17);
            this.rbSummaryGroupByNone.TabIndex = 5;
            this.rbSummaryGroupByNone.Text = "None";
            this.rbSummaryGroupByNone.UseVisualStyleBackColor = true;
            this.rbSummaryGroupByNone.CheckedChanged += new System.EventHandler(this.rbSummaryGroupByNone_CheckedChanged);
            // 
            // rbGroupRecordsByEmployee
            // 
            this.rbGroupRecordsByEmployee.AutoSize = true;
            this.rbGroupRecordsByEmployee.Location = new System.Drawing.Point(19, 98);
            this.rbGroupRecordsByEmployee.Name = "rbGroupRecordsByEmployee";
            this.rbGroupRecordsByEmployee.Size = new System.Drawing.Size(234, 17);
            this.rbGroupRecordsByEmployee.TabIndex = 5;
            this.rbGroupRecordsByEmployee.Text = "Group records by employee (summary report)";
            this.rbGroupRecordsByEmployee.UseVisualStyleBackColor = true;
            this.rbGroupRecordsByEmployee.CheckedChanged += new System.EventHandler(this.rbGroupRecordsByEmployee_CheckedChanged);
            // 
            // rbEveryoneExceptMe
            // 
            this.rbEveryoneExceptMe.AutoSize = true;
            this.rbEveryoneExceptMe.Location = new System.Drawing.Point(19, 69);
            this.rbEveryoneExceptMe.Name = "rbEveryoneExceptMe";
            this.rbEveryoneExceptMe.Size = new System.Drawing.Size(126, 17);
            this.rbEveryoneExceptMe.TabIndex = 4;
            this.rbEveryoneExceptMe.Text = "Group records by day";
            this.rbEveryoneExceptMe.UseVisualStyleBackColor = true;
            this.rbEveryoneExceptMe.CheckedChanged += new System.EventHandler(this.rbEveryoneExceptMe_CheckedChanged);
            // 
            // rbEveryone
            // 
            this.rbEveryone.AutoSize = true;
            this.rbEveryone.Checked = true;
            this.rbEveryone.Location = new System.Drawing.Point(19, 41);
            this.rbEveryone.Name = "rbEveryone";
            this.rbEveryone.Size = new System.Drawing.Size(133, 17);
            this.rbEveryone.TabIndex = 3;
            this.rbEveryone.TabStop = true;
            this.rbEveryone.Text = "List records individually";
            this.rbEveryone.UseVisualStyleBackColor = true;
            this.rbEveryone.CheckedChanged += new System.EventHandler(this.rbEveryone_CheckedChanged);
            // 
            // ucReportCustomization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tcReport);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucReportCustomization";
            this.Size = new System.Drawing.Size(986, 578);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panColumnContainer.ResumeLayout(false);
            this.panColumnContainer.PerformLayout();
            this.tcReport.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.imageGroupBox3.ResumeLayout(false);
            this.imageGroupBox3.PerformLayout();
            this.imageGroupBox1.ResumeLayout(false);
            this.imageGroupBox1.PerformLayout();
            this.gbSummarySelection.ResumeLayout(false);
            this.gbSummarySelection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAddReportSetup;
        private System.Windows.Forms.ComboBox cbReportSetupSelection;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDeleteSetup;
        private System.Windows.Forms.Button btnAddColumn;
        private System.Windows.Forms.Button btnCopySetupToUser;
        private System.Windows.Forms.TableLayoutPanel tlpColumns;
        private System.Windows.Forms.Panel panColumnContainer;
        private System.Windows.Forms.Button btnFromTemplate;
        private System.Windows.Forms.TabControl tcReport;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2; 
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox1;
        private System.Windows.Forms.RadioButton rbEveryoneExceptMe;
        private System.Windows.Forms.RadioButton rbEveryone;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox3;
        private System.Windows.Forms.RadioButton rbPrintSequential;
        private System.Windows.Forms.RadioButton rbPrintEmployeePerPage;
        private ImageGroupBoxApplication.ImageGroupBox gbSummarySelection;
        private System.Windows.Forms.RadioButton rbSummaryGroupByDepartment;
        private System.Windows.Forms.RadioButton rbSummaryGroupByNone;
        private System.Windows.Forms.RadioButton rbGroupRecordsByEmployee;
        private System.Windows.Forms.Button btnShareReport;
    }
}
