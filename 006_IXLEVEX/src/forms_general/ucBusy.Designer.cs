namespace IXLEVEX.forms_general
{
    partial class ucBusy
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgress2 = new System.Windows.Forms.Label();
            this.pbProgress2 = new System.Windows.Forms.ProgressBar();
            this.lblAdditionalProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(10, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(340, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Busy, please wait...";
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(10, 32);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(340, 18);
            this.lblProgress.TabIndex = 1;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(10, 52);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(340, 16);
            this.pbProgress.TabIndex = 2;
            // 
            // lblProgress2
            // 
            this.lblProgress2.Location = new System.Drawing.Point(10, 74);
            this.lblProgress2.Name = "lblProgress2";
            this.lblProgress2.Size = new System.Drawing.Size(340, 18);
            this.lblProgress2.TabIndex = 3;
            // 
            // pbProgress2
            // 
            this.pbProgress2.Location = new System.Drawing.Point(10, 94);
            this.pbProgress2.Name = "pbProgress2";
            this.pbProgress2.Size = new System.Drawing.Size(340, 16);
            this.pbProgress2.TabIndex = 4;
            // 
            // lblAdditionalProgress
            // 
            this.lblAdditionalProgress.Location = new System.Drawing.Point(10, 116);
            this.lblAdditionalProgress.Name = "lblAdditionalProgress";
            this.lblAdditionalProgress.Size = new System.Drawing.Size(340, 30);
            this.lblAdditionalProgress.TabIndex = 5;
            // 
            // ucBusy
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblAdditionalProgress);
            this.Controls.Add(this.pbProgress2);
            this.Controls.Add(this.lblProgress2);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucBusy";
            this.Size = new System.Drawing.Size(360, 155);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lblProgress2;
        private System.Windows.Forms.ProgressBar pbProgress2;
        private System.Windows.Forms.Label lblAdditionalProgress;
    }
}
