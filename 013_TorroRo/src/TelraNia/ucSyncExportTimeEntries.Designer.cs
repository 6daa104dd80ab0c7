namespace TelraNia
{
    partial class ucSyncExportTimeEntries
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSyncExportTimeEntries));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblImportFields = new System.Windows.Forms.Label();
            this.cbxBasicIDType = new System.Windows.Forms.ComboBox();
            this.btnImportTimeEntries = new System.Windows.Forms.Button();
            this.rdbLanvatia = new System.Windows.Forms.RadioButton();
            this.rdbBasic = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.btnGetTimeEntries = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExportFile = new System.Windows.Forms.Button();
            this.dtpTO = new System.Windows.Forms.DateTimePicker();
            this.dgvTimeEntries = new System.Windows.Forms.DataGridView();
            this.gbLoading = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeEntries)).BeginInit();
            this.gbLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 140);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export and Import Details";
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox4.Controls.Add(this.lblImportFields);
            this.groupBox4.Controls.Add(this.cbxBasicIDType);
            this.groupBox4.Controls.Add(this.btnImportTimeEntries);
            this.groupBox4.Controls.Add(this.rdbLanvatia);
            this.groupBox4.Controls.Add(this.rdbBasic);
            this.groupBox4.Location = new System.Drawing.Point(387, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(404, 102);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Import";
            // 
            // lblImportFields
            // 
            this.lblImportFields.AutoSize = true;
            this.lblImportFields.Location = new System.Drawing.Point(286, 21);
            this.lblImportFields.Name = "lblImportFields";
            this.lblImportFields.Size = new System.Drawing.Size(112, 13);
            this.lblImportFields.TabIndex = 11;
            this.lblImportFields.Text = "Required Import Fields";
            this.lblImportFields.Visible = false;
            // 
            // cbxBasicIDType
            // 
            this.cbxBasicIDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBasicIDType.Enabled = false;
            this.cbxBasicIDType.FormattingEnabled = true;
            this.cbxBasicIDType.Items.AddRange(new object[] {
            "Please select which one is applicable:",
            "ID's are BioStar ID's",
            "ID's are LANVATIA ID's"});
            this.cbxBasicIDType.Location = new System.Drawing.Point(95, 17);
            this.cbxBasicIDType.Name = "cbxBasicIDType";
            this.cbxBasicIDType.Size = new System.Drawing.Size(185, 21);
            this.cbxBasicIDType.TabIndex = 30;
            // 
            // btnImportTimeEntries
            // 
            this.btnImportTimeEntries.Image = ((System.Drawing.Image)(resources.GetObject("btnImportTimeEntries.Image")));
            this.btnImportTimeEntries.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportTimeEntries.Location = new System.Drawing.Point(127, 45);
            this.btnImportTimeEntries.Name = "btnImportTimeEntries";
            this.btnImportTimeEntries.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnImportTimeEntries.Size = new System.Drawing.Size(153, 38);
            this.btnImportTimeEntries.TabIndex = 29;
            this.btnImportTimeEntries.Text = "Import Time Entries";
            this.btnImportTimeEntries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportTimeEntries.UseVisualStyleBackColor = false;
            this.btnImportTimeEntries.Click += new System.EventHandler(this.btnImportTimeEntries_Click);
            // 
            // rdbLanvatia
            // 
            this.rdbLanvatia.AutoSize = true;
            this.rdbLanvatia.Location = new System.Drawing.Point(6, 42);
            this.rdbLanvatia.Name = "rdbLanvatia";
            this.rdbLanvatia.Size = new System.Drawing.Size(83, 17);
            this.rdbLanvatia.TabIndex = 1;
            this.rdbLanvatia.TabStop = true;
            this.rdbLanvatia.Text = "Lanvatia Import";
            this.rdbLanvatia.UseVisualStyleBackColor = true;
            // 
            // rdbBasic
            // 
            this.rdbBasic.AutoSize = true;
            this.rdbBasic.Location = new System.Drawing.Point(6, 19);
            this.rdbBasic.Name = "rdbBasic";
            this.rdbBasic.Size = new System.Drawing.Size(83, 17);
            this.rdbBasic.TabIndex = 0;
            this.rdbBasic.TabStop = true;
            this.rdbBasic.Text = "Basic Import";
            this.rdbBasic.UseVisualStyleBackColor = true;
            this.rdbBasic.CheckedChanged += new System.EventHandler(this.rdbBasic_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.dtpFrom);
            this.groupBox3.Controls.Add(this.btnGetTimeEntries);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnExportFile);
            this.groupBox3.Controls.Add(this.dtpTO);
            this.groupBox3.Location = new System.Drawing.Point(6, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(375, 102);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Export";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(75, 19);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(133, 20);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.Value = new System.DateTime(2011, 3, 4, 14, 51, 55, 0);
            // 
            // btnGetTimeEntries
            // 
            this.btnGetTimeEntries.Image = ((System.Drawing.Image)(resources.GetObject("btnGetTimeEntries.Image")));
            this.btnGetTimeEntries.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGetTimeEntries.Location = new System.Drawing.Point(36, 45);
            this.btnGetTimeEntries.Name = "btnGetTimeEntries";
            this.btnGetTimeEntries.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnGetTimeEntries.Size = new System.Drawing.Size(148, 38);
            this.btnGetTimeEntries.TabIndex = 28;
            this.btnGetTimeEntries.Text = "Get Time Entries";
            this.btnGetTimeEntries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGetTimeEntries.UseVisualStyleBackColor = false;
            this.btnGetTimeEntries.Click += new System.EventHandler(this.btnGetTimeEntries_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(214, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // btnExportFile
            // 
            this.btnExportFile.Image = ((System.Drawing.Image)(resources.GetObject("btnExportFile.Image")));
            this.btnExportFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportFile.Location = new System.Drawing.Point(190, 45);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnExportFile.Size = new System.Drawing.Size(144, 38);
            this.btnExportFile.TabIndex = 27;
            this.btnExportFile.Text = "Export Time Entries";
            this.btnExportFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportFile.UseVisualStyleBackColor = false;
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // dtpTO
            // 
            this.dtpTO.Location = new System.Drawing.Point(236, 19);
            this.dtpTO.Name = "dtpTO";
            this.dtpTO.Size = new System.Drawing.Size(133, 20);
            this.dtpTO.TabIndex = 3;
            // 
            // dgvTimeEntries
            // 
            this.dgvTimeEntries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTimeEntries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTimeEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTimeEntries.Location = new System.Drawing.Point(0, 140);
            this.dgvTimeEntries.Name = "dgvTimeEntries";
            this.dgvTimeEntries.ReadOnly = true;
            this.dgvTimeEntries.Size = new System.Drawing.Size(800, 460);
            this.dgvTimeEntries.TabIndex = 1;
            // 
            // gbLoading
            // 
            this.gbLoading.BackColor = System.Drawing.Color.White;
            this.gbLoading.Controls.Add(this.label3);
            this.gbLoading.Controls.Add(this.pictureBox1);
            this.gbLoading.Location = new System.Drawing.Point(292, 232);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(217, 136);
            this.gbLoading.TabIndex = 9;
            this.gbLoading.TabStop = false;
            this.gbLoading.Text = "Exporting Data";
            this.gbLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Please be patient...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(68, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ucSyncExportTimeEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbLoading);
            this.Controls.Add(this.dgvTimeEntries);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucSyncExportTimeEntries";
            this.Size = new System.Drawing.Size(800, 600);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeEntries)).EndInit();
            this.gbLoading.ResumeLayout(false);
            this.gbLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtpTO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExportFile;
        private System.Windows.Forms.DataGridView dgvTimeEntries;
        private System.Windows.Forms.Button btnGetTimeEntries;
        private System.Windows.Forms.GroupBox gbLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnImportTimeEntries;
        private System.Windows.Forms.RadioButton rdbLanvatia;
        private System.Windows.Forms.RadioButton rdbBasic;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cbxBasicIDType;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblImportFields;
    }
}
