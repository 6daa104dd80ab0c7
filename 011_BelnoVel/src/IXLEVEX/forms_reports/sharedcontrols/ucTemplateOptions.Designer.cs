namespace IXLEVEX.forms_reports.sharedcontrols
{
    partial class ucTemplateOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTemplateOptions));
            this.rbStandardReportGrouped = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbBasicStandardReportGrouped = new System.Windows.Forms.RadioButton();
            this.rbFullReportGrouped = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rbBasicStandardReportDepartmentGrouped = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rbStandardReportGrouped
            // 
            this.rbStandardReportGrouped.AutoSize = true;
            this.rbStandardReportGrouped.Checked = true;
            this.rbStandardReportGrouped.Location = new System.Drawing.Point(10, 10);
            this.rbStandardReportGrouped.Name = "rbStandardReportGrouped";
            this.rbStandardReportGrouped.Size = new System.Drawing.Size(150, 17);
            this.rbStandardReportGrouped.TabIndex = 0;
            this.rbStandardReportGrouped.Text = "Standard Report, Grouped";
            this.rbStandardReportGrouped.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(608, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Standard employee data, shifts grouped per salary multiplier and salary overtime multiplier, break, lunch, total leave and total time";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(488, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Standard employee data, shifts grouped per salary multiplier and salary overtime multiplier and total time";
            // 
            // rbBasicStandardReportGrouped
            // 
            this.rbBasicStandardReportGrouped.AutoSize = true;
            this.rbBasicStandardReportGrouped.Location = new System.Drawing.Point(10, 63);
            this.rbBasicStandardReportGrouped.Name = "rbBasicStandardReportGrouped";
            this.rbBasicStandardReportGrouped.Size = new System.Drawing.Size(179, 17);
            this.rbBasicStandardReportGrouped.TabIndex = 2;
            this.rbBasicStandardReportGrouped.Text = "Basic Standard Report, Grouped";
            this.rbBasicStandardReportGrouped.UseVisualStyleBackColor = true;
            // 
            // rbFullReportGrouped
            // 
            this.rbFullReportGrouped.AutoSize = true;
            this.rbFullReportGrouped.Location = new System.Drawing.Point(10, 115);
            this.rbFullReportGrouped.Name = "rbFullReportGrouped";
            this.rbFullReportGrouped.Size = new System.Drawing.Size(123, 17);
            this.rbFullReportGrouped.TabIndex = 4;
            this.rbFullReportGrouped.Text = "Full Report, Grouped";
            this.rbFullReportGrouped.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(610, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "All data, shifts grouped per salary multiplier and salary overtime multiplier, break, lunch, each leave type, total leave and total time";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(29, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(610, 31);
            this.label4.TabIndex = 7;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // rbBasicStandardReportDepartmentGrouped
            // 
            this.rbBasicStandardReportDepartmentGrouped.AutoSize = true;
            this.rbBasicStandardReportDepartmentGrouped.Location = new System.Drawing.Point(10, 162);
            this.rbBasicStandardReportDepartmentGrouped.Name = "rbBasicStandardReportDepartmentGrouped";
            this.rbBasicStandardReportDepartmentGrouped.Size = new System.Drawing.Size(237, 17);
            this.rbBasicStandardReportDepartmentGrouped.TabIndex = 6;
            this.rbBasicStandardReportDepartmentGrouped.Text = "Basic Standard Report, Department Grouped";
            this.rbBasicStandardReportDepartmentGrouped.UseVisualStyleBackColor = true;
            // 
            // ucTemplateOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rbBasicStandardReportDepartmentGrouped);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rbFullReportGrouped);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbBasicStandardReportGrouped);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbStandardReportGrouped);
            this.Name = "ucTemplateOptions";
            this.Size = new System.Drawing.Size(661, 706);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbStandardReportGrouped;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbBasicStandardReportGrouped;
        private System.Windows.Forms.RadioButton rbFullReportGrouped;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbBasicStandardReportDepartmentGrouped;
    }
}
