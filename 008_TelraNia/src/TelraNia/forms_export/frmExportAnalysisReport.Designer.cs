namespace TelraNia.forms_export
{
    partial class frmExportAnalysisReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportAnalysisReport));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageGroupBox3 = new ImageGroupBoxApplication.ImageGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbExportBatchRun = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cbExportBatch = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.btnView = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.imageGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbExportBatchRun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExportBatch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(963, 2);
            this.label2.TabIndex = 104;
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
            this.label1.TabIndex = 103;
            this.label1.Text = "Export Analysis Report";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageGroupBox3
            // 
            this.imageGroupBox3.BackColor = System.Drawing.Color.White;
            this.imageGroupBox3.Controls.Add(this.label4);
            this.imageGroupBox3.Controls.Add(this.label3);
            this.imageGroupBox3.Controls.Add(this.cbExportBatchRun);
            this.imageGroupBox3.Controls.Add(this.cbExportBatch);
            this.imageGroupBox3.Controls.Add(this.btnView);
            this.imageGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.imageGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox3.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox3.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox3.Icon")));
            this.imageGroupBox3.Location = new System.Drawing.Point(0, 28);
            this.imageGroupBox3.Name = "imageGroupBox3";
            this.imageGroupBox3.Size = new System.Drawing.Size(963, 83);
            this.imageGroupBox3.TabIndex = 105;
            this.imageGroupBox3.TabStop = false;
            this.imageGroupBox3.Text = "Select An Export Batch / Export Batch Run";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Export Batch Run:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Export Batch:";
            // 
            // cbExportBatchRun
            // 
            this.cbExportBatchRun.Location = new System.Drawing.Point(128, 52);
            this.cbExportBatchRun.Name = "cbExportBatchRun";
            this.cbExportBatchRun.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbExportBatchRun.Size = new System.Drawing.Size(343, 20);
            this.cbExportBatchRun.TabIndex = 27;
            this.cbExportBatchRun.EditValueChanged += new System.EventHandler(this.cbExportBatchRun_EditValueChanged);
            // 
            // cbExportBatch
            // 
            this.cbExportBatch.Location = new System.Drawing.Point(128, 27);
            this.cbExportBatch.Name = "cbExportBatch";
            this.cbExportBatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbExportBatch.Size = new System.Drawing.Size(343, 20);
            this.cbExportBatch.TabIndex = 26;
            this.cbExportBatch.EditValueChanged += new System.EventHandler(this.cbExportBatch_EditValueChanged);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.White;
            this.btnView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.Location = new System.Drawing.Point(477, 24);
            this.btnView.Name = "btnView";
            this.btnView.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnView.Size = new System.Drawing.Size(133, 48);
            this.btnView.TabIndex = 8;
            this.btnView.Text = "View Report";
            this.btnView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 111);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(963, 474);
            this.webBrowser1.TabIndex = 106;
            // 
            // frmExportAnalysisReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 585);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.imageGroupBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmExportAnalysisReport";
            this.Text = "Export Analysis Report";
            this.imageGroupBox3.ResumeLayout(false);
            this.imageGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbExportBatchRun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExportBatch.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox3;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbExportBatchRun;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbExportBatch;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
