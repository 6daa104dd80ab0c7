namespace BelnoVel.forms_sharedcontrols
{
    partial class ucShiftRulesReportSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucShiftRulesReportSelection));
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tpShifts = new DevExpress.XtraTab.XtraTabPage();
            this.clbShifts = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectNoneShifts = new System.Windows.Forms.Button();
            this.btnSelectAllShifts = new System.Windows.Forms.Button();
            this.tpDepartments = new DevExpress.XtraTab.XtraTabPage();
            this.clbDepartments = new System.Windows.Forms.CheckedListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSelectNoneDepartments = new System.Windows.Forms.Button();
            this.btnSelectAllDepartments = new System.Windows.Forms.Button();
            this.tpGroups = new DevExpress.XtraTab.XtraTabPage();
            this.clbGroups = new System.Windows.Forms.CheckedListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectNoneGroups = new System.Windows.Forms.Button();
            this.btnSelectAllGroups = new System.Windows.Forms.Button();
            this.txExportBatches = new DevExpress.XtraTab.XtraTabPage();
            this.clbExportBatches = new System.Windows.Forms.CheckedListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelectNoneExportBatches = new System.Windows.Forms.Button();
            this.btnSelectAllExportBatches = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpShifts.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpDepartments.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tpGroups.SuspendLayout();
            this.panel4.SuspendLayout();
            this.txExportBatches.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PaintStyleName = "PropertyView";
            this.tabControl1.SelectedTabPage = this.tpShifts;
            this.tabControl1.Size = new System.Drawing.Size(939, 125);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpShifts,
            this.tpDepartments,
            this.tpGroups,
            this.txExportBatches});
            // 
            // tpShifts
            // 
            this.tpShifts.Controls.Add(this.clbShifts);
            this.tpShifts.Controls.Add(this.panel1);
            this.tpShifts.Name = "tpShifts";
            this.tpShifts.Padding = new System.Windows.Forms.Padding(3);
            this.tpShifts.Size = new System.Drawing.Size(937, 104);
            this.tpShifts.Text = "Shifts";
            // 
            // clbShifts
            // 
            this.clbShifts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbShifts.FormattingEnabled = true;
            this.clbShifts.Location = new System.Drawing.Point(126, 3);
            this.clbShifts.Name = "clbShifts";
            this.clbShifts.Size = new System.Drawing.Size(808, 98);
            this.clbShifts.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelectNoneShifts);
            this.panel1.Controls.Add(this.btnSelectAllShifts);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 98);
            this.panel1.TabIndex = 1;
            // 
            // btnSelectNoneShifts
            // 
            this.btnSelectNoneShifts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectNoneShifts.BackColor = System.Drawing.Color.White;
            this.btnSelectNoneShifts.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNoneShifts.Image")));
            this.btnSelectNoneShifts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNoneShifts.Location = new System.Drawing.Point(-1, 50);
            this.btnSelectNoneShifts.Name = "btnSelectNoneShifts";
            this.btnSelectNoneShifts.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnSelectNoneShifts.Size = new System.Drawing.Size(121, 37);
            this.btnSelectNoneShifts.TabIndex = 23;
            this.btnSelectNoneShifts.Text = "Select None";
            this.btnSelectNoneShifts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectNoneShifts.UseVisualStyleBackColor = false;
            this.btnSelectNoneShifts.Click += new System.EventHandler(this.btnSelectNoneShifts_Click);
            // 
            // btnSelectAllShifts
            // 
            this.btnSelectAllShifts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectAllShifts.BackColor = System.Drawing.Color.White;
            this.btnSelectAllShifts.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAllShifts.Image")));
            this.btnSelectAllShifts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllShifts.Location = new System.Drawing.Point(-1, 13);
            this.btnSelectAllShifts.Name = "btnSelectAllShifts";
            this.btnSelectAllShifts.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnSelectAllShifts.Size = new System.Drawing.Size(121, 37);
            this.btnSelectAllShifts.TabIndex = 22;
            this.btnSelectAllShifts.Text = "Select All";
            this.btnSelectAllShifts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAllShifts.UseVisualStyleBackColor = false;
            this.btnSelectAllShifts.Click += new System.EventHandler(this.btnSelectAllShifts_Click);
            // 
            // tpDepartments
            // 
            this.tpDepartments.Controls.Add(this.clbDepartments);
            this.tpDepartments.Controls.Add(this.panel3);
            this.tpDepartments.Name = "tpDepartments";
            this.tpDepartments.Size = new System.Drawing.Size(937, 104);
            this.tpDepartments.Text = "Departments";
            // 
            // clbDepartments
            // 
            this.clbDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbDepartments.FormattingEnabled = true;
            this.clbDepartments.Location = new System.Drawing.Point(126, 0);
            this.clbDepartments.Name = "clbDepartments";
            this.clbDepartments.Size = new System.Drawing.Size(811, 104);
            this.clbDepartments.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSelectNoneDepartments);
            this.panel3.Controls.Add(this.btnSelectAllDepartments);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(126, 104);
            this.panel3.TabIndex = 2;
            // 
            // btnSelectNoneDepartments
            // 
            this.btnSelectNoneDepartments.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectNoneDepartments.BackColor = System.Drawing.Color.White;
            this.btnSelectNoneDepartments.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNoneDepartments.Image")));
            this.btnSelectNoneDepartments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNoneDepartments.Location = new System.Drawing.Point(2, 53);
            this.btnSelectNoneDepartments.Name = "btnSelectNoneDepartments";
            this.btnSelectNoneDepartments.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnSelectNoneDepartments.Size = new System.Drawing.Size(121, 37);
            this.btnSelectNoneDepartments.TabIndex = 23;
            this.btnSelectNoneDepartments.Text = "Select None";
            this.btnSelectNoneDepartments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectNoneDepartments.UseVisualStyleBackColor = false;
            this.btnSelectNoneDepartments.Click += new System.EventHandler(this.btnSelectNoneDepartments_Click);
            // 
            // btnSelectAllDepartments
            // 
            this.btnSelectAllDepartments.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectAllDepartments.BackColor = System.Drawing.Color.White;
            this.btnSelectAllDepartments.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAllDepartments.Image")));
            this.btnSelectAllDepartments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllDepartments.Location = new System.Drawing.Point(2, 16);
            this.btnSelectAllDepartments.Name = "btnSelectAllDepartments";
            this.btnSelectAllDepartments.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnSelectAllDepartments.Size = new System.Drawing.Size(121, 37);
            this.btnSelectAllDepartments.TabIndex = 22;
            this.btnSelectAllDepartments.Text = "Select All";
            this.btnSelectAllDepartments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAllDepartments.UseVisualStyleBackColor = false;
            this.btnSelectAllDepartments.Click += new System.EventHandler(this.btnSelectAllDepartments_Click);
            // 
            // tpGroups
            // 
            this.tpGroups.Controls.Add(this.clbGroups);
            this.tpGroups.Controls.Add(this.panel4);
            this.tpGroups.Name = "tpGroups";
            this.tpGroups.Size = new System.Drawing.Size(937, 104);
            this.tpGroups.Text = "Groups";
            // 
            // clbGroups
            // 
            this.clbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbGroups.FormattingEnabled = true;
            this.clbGroups.Location = new System.Drawing.Point(123, 0);
            this.clbGroups.Name = "clbGroups";
            this.clbGroups.Size = new System.Drawing.Size(814, 104);
            this.clbGroups.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelectNoneGroups);
            this.panel4.Controls.Add(this.btnSelectAllGroups);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(123, 104);
            this.panel4.TabIndex = 2;
            // 
            // btnSelectNoneGroups
            // 
            this.btnSelectNoneGroups.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectNoneGroups.BackColor = System.Drawing.Color.White;
            this.btnSelectNoneGroups.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNoneGroups.Image")));
            this.btnSelectNoneGroups.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNoneGroups.Location = new System.Drawing.Point(0, 53);
            this.btnSelectNoneGroups.Name = "btnSelectNoneGroups";
            this.btnSelectNoneGroups.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnSelectNoneGroups.Size = new System.Drawing.Size(121, 37);
            this.btnSelectNoneGroups.TabIndex = 23;
            this.btnSelectNoneGroups.Text = "Select None";
            this.btnSelectNoneGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectNoneGroups.UseVisualStyleBackColor = false;
            this.btnSelectNoneGroups.Click += new System.EventHandler(this.btnSelectNoneGroups_Click);
            // 
            // btnSelectAllGroups
            // 
            this.btnSelectAllGroups.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectAllGroups.BackColor = System.Drawing.Color.White;
            this.btnSelectAllGroups.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAllGroups.Image")));
            this.btnSelectAllGroups.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllGroups.Location = new System.Drawing.Point(0, 16);
            this.btnSelectAllGroups.Name = "btnSelectAllGroups";
            this.btnSelectAllGroups.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnSelectAllGroups.Size = new System.Drawing.Size(121, 37);
            this.btnSelectAllGroups.TabIndex = 22;
            this.btnSelectAllGroups.Text = "Select All";
            this.btnSelectAllGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAllGroups.UseVisualStyleBackColor = false;
            this.btnSelectAllGroups.Click += new System.EventHandler(this.btnSelectAllGroups_Click);
            // 
            // txExportBatches
            // 
            this.txExportBatches.Controls.Add(this.clbExportBatches);
            this.txExportBatches.Controls.Add(this.panel2);
            this.txExportBatches.Name = "txExportBatches";
            this.txExportBatches.Padding = new System.Windows.Forms.Padding(3);
            this.txExportBatches.Size = new System.Drawing.Size(937, 104);
            this.txExportBatches.Text = "Export Batches";
            // 
            // clbExportBatches
            // 
            this.clbExportBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbExportBatches.FormattingEnabled = true;
            this.clbExportBatches.Location = new System.Drawing.Point(127, 3);
            this.clbExportBatches.Name = "clbExportBatches";
            this.clbExportBatches.Size = new System.Drawing.Size(807, 98);
            this.clbExportBatches.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSelectNoneExportBatches);
            this.panel2.Controls.Add(this.btnSelectAllExportBatches);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(124, 98);
            this.panel2.TabIndex = 2;
            // 
            // btnSelectNoneExportBatches
            // 
            this.btnSelectNoneExportBatches.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectNoneExportBatches.BackColor = System.Drawing.Color.White;
            this.btnSelectNoneExportBatches.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNoneExportBatches.Image")));
            this.btnSelectNoneExportBatches.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNoneExportBatches.Location = new System.Drawing.Point(0, 50);
            this.btnSelectNoneExportBatches.Name = "btnSelectNoneExportBatches";
            this.btnSelectNoneExportBatches.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnSelectNoneExportBatches.Size = new System.Drawing.Size(121, 37);
            this.btnSelectNoneExportBatches.TabIndex = 23;
            this.btnSelectNoneExportBatches.Text = "Select None";
            this.btnSelectNoneExportBatches.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectNoneExportBatches.UseVisualStyleBackColor = false;
            this.btnSelectNoneExportBatches.Click += new System.EventHandler(this.btnSelectNoneExportBatches_Click);
            // 
            // btnSelectAllExportBatches
            // 
            this.btnSelectAllExportBatches.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectAllExportBatches.BackColor = System.Drawing.Color.White;
            this.btnSelectAllExportBatches.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAllExportBatches.Image")));
            this.btnSelectAllExportBatches.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllExportBatches.Location = new System.Drawing.Point(0, 13);
            this.btnSelectAllExportBatches.Name = "btnSelectAllExportBatches";
            this.btnSelectAllExportBatches.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnSelectAllExportBatches.Size = new System.Drawing.Size(121, 37);
            this.btnSelectAllExportBatches.TabIndex = 22;
            this.btnSelectAllExportBatches.Text = "Select All";
            this.btnSelectAllExportBatches.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAllExportBatches.UseVisualStyleBackColor = false;
            this.btnSelectAllExportBatches.Click += new System.EventHandler(this.btnSelectAllExportBatches_Click);
            // 
            // ucShiftRulesReportSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tabControl1);
            this.Name = "ucShiftRulesReportSelection";
            this.Size = new System.Drawing.Size(939, 125);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpShifts.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tpDepartments.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tpGroups.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.txExportBatches.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tpShifts;
        private DevExpress.XtraTab.XtraTabPage txExportBatches;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabPage tpDepartments;
        private System.Windows.Forms.Button btnSelectNoneShifts;
        private System.Windows.Forms.Button btnSelectAllShifts;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSelectNoneExportBatches;
        private System.Windows.Forms.Button btnSelectAllExportBatches;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSelectNoneDepartments;
        private System.Windows.Forms.Button btnSelectAllDepartments;
        private System.Windows.Forms.CheckedListBox clbShifts;
        private System.Windows.Forms.CheckedListBox clbExportBatches;
        private System.Windows.Forms.CheckedListBox clbDepartments;
        private DevExpress.XtraTab.XtraTabPage tpGroups;
        private System.Windows.Forms.CheckedListBox clbGroups;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSelectNoneGroups;
        private System.Windows.Forms.Button btnSelectAllGroups;
    }
}
