namespace MelroDex.usercontrols
{
    partial class frmSyncFiles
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncFiles));
            this.btnHide = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMainProgress = new System.Windows.Forms.Label();
            this.pbMainProgress = new System.Windows.Forms.ProgressBar();
            this.pbFileProgress = new System.Windows.Forms.ProgressBar();
            this.lblFileProgress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnStartSync = new System.Windows.Forms.Button();
            this.cbAutomaticSync = new System.Windows.Forms.CheckBox();
            this.pbFileUploadProgress = new System.Windows.Forms.ProgressBar();
            this.lblFileProgressTitle = new System.Windows.Forms.Label();
            this.lblFileProgressInfo = new System.Windows.Forms.Label();
            this.tmrAutoClose = new System.Windows.Forms.Timer();
            this.tmrAutomaticSync = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.Color.White;
            this.btnHide.Image = ((System.Drawing.Image)(resources.GetObject("btnHide.Image")));
            this.btnHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHide.Location = new System.Drawing.Point(5, 202);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(104, 38);
            this.btnHide.TabIndex = 22;
            this.btnHide.Text = "Hide";
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(409, 2);
            this.label2.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(409, 22);
            this.label1.TabIndex = 20;
            this.label1.Text = "File Sync In Progress";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMainProgress
            // 
            this.lblMainProgress.AutoSize = true;
            this.lblMainProgress.BackColor = System.Drawing.Color.Transparent;
            this.lblMainProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainProgress.ForeColor = System.Drawing.Color.White;
            this.lblMainProgress.Location = new System.Drawing.Point(6, 29);
            this.lblMainProgress.Name = "lblMainProgress";
            this.lblMainProgress.Size = new System.Drawing.Size(184, 16);
            this.lblMainProgress.TabIndex = 23;
            this.lblMainProgress.Text = "Synchronizing X of X files.";
            // 
            // pbMainProgress
            // 
            this.pbMainProgress.Location = new System.Drawing.Point(7, 49);
            this.pbMainProgress.Name = "pbMainProgress";
            this.pbMainProgress.Size = new System.Drawing.Size(371, 23);
            this.pbMainProgress.TabIndex = 24;
            this.pbMainProgress.Visible = false;
            // 
            // pbFileProgress
            // 
            this.pbFileProgress.Location = new System.Drawing.Point(7, 98);
            this.pbFileProgress.Name = "pbFileProgress";
            this.pbFileProgress.Size = new System.Drawing.Size(371, 23);
            this.pbFileProgress.TabIndex = 26;
            this.pbFileProgress.Visible = false;
            // 
            // lblFileProgress
            // 
            this.lblFileProgress.AutoSize = true;
            this.lblFileProgress.BackColor = System.Drawing.Color.Transparent;
            this.lblFileProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileProgress.ForeColor = System.Drawing.Color.White;
            this.lblFileProgress.Location = new System.Drawing.Point(6, 79);
            this.lblFileProgress.Name = "lblFileProgress";
            this.lblFileProgress.Size = new System.Drawing.Size(203, 16);
            this.lblFileProgress.TabIndex = 25;
            this.lblFileProgress.Text = "Up/Downloading X of X files.";
            this.lblFileProgress.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(301, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnCancel.Size = new System.Drawing.Size(104, 38);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnStartSync
            // 
            this.btnStartSync.BackColor = System.Drawing.Color.White;
            this.btnStartSync.Image = ((System.Drawing.Image)(resources.GetObject("btnStartSync.Image")));
            this.btnStartSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartSync.Location = new System.Drawing.Point(151, 202);
            this.btnStartSync.Name = "btnStartSync";
            this.btnStartSync.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnStartSync.Size = new System.Drawing.Size(104, 38);
            this.btnStartSync.TabIndex = 28;
            this.btnStartSync.Text = "Start Sync";
            this.btnStartSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStartSync.UseVisualStyleBackColor = false;
            this.btnStartSync.Click += new System.EventHandler(this.btnStartSync_Click);
            // 
            // cbAutomaticSync
            // 
            this.cbAutomaticSync.AutoSize = true;
            this.cbAutomaticSync.BackColor = System.Drawing.Color.Transparent;
            this.cbAutomaticSync.ForeColor = System.Drawing.Color.White;
            this.cbAutomaticSync.Location = new System.Drawing.Point(137, 183);
            this.cbAutomaticSync.Name = "cbAutomaticSync";
            this.cbAutomaticSync.Size = new System.Drawing.Size(137, 17);
            this.cbAutomaticSync.TabIndex = 29;
            this.cbAutomaticSync.Text = "Turn on automatic sync";
            this.cbAutomaticSync.UseVisualStyleBackColor = false;
            this.cbAutomaticSync.CheckedChanged += new System.EventHandler(this.cbAutomaticSync_CheckedChanged);
            // 
            // pbFileUploadProgress
            // 
            this.pbFileUploadProgress.Location = new System.Drawing.Point(9, 152);
            this.pbFileUploadProgress.Name = "pbFileUploadProgress";
            this.pbFileUploadProgress.Size = new System.Drawing.Size(371, 23);
            this.pbFileUploadProgress.TabIndex = 31;
            this.pbFileUploadProgress.Visible = false;
            // 
            // lblFileProgressTitle
            // 
            this.lblFileProgressTitle.AutoSize = true;
            this.lblFileProgressTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFileProgressTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileProgressTitle.ForeColor = System.Drawing.Color.White;
            this.lblFileProgressTitle.Location = new System.Drawing.Point(6, 130);
            this.lblFileProgressTitle.Name = "lblFileProgressTitle";
            this.lblFileProgressTitle.Size = new System.Drawing.Size(104, 16);
            this.lblFileProgressTitle.TabIndex = 30;
            this.lblFileProgressTitle.Text = "File progress:";
            this.lblFileProgressTitle.Visible = false;
            // 
            // lblFileProgressInfo
            // 
            this.lblFileProgressInfo.AutoSize = true;
            this.lblFileProgressInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblFileProgressInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileProgressInfo.ForeColor = System.Drawing.Color.White;
            this.lblFileProgressInfo.Location = new System.Drawing.Point(116, 130);
            this.lblFileProgressInfo.Name = "lblFileProgressInfo";
            this.lblFileProgressInfo.Size = new System.Drawing.Size(79, 16);
            this.lblFileProgressInfo.TabIndex = 32;
            this.lblFileProgressInfo.Text = "0kb of 0kb";
            this.lblFileProgressInfo.Visible = false;
            // 
            // tmrAutoClose
            // 
            this.tmrAutoClose.Interval = 1500;
            this.tmrAutoClose.Tick += new System.EventHandler(this.tmrAutoClose_Tick);
            // 
            // tmrAutomaticSync
            // 
            this.tmrAutomaticSync.Interval = 5000;
            this.tmrAutomaticSync.Tick += new System.EventHandler(this.tmrAutomaticSync_Tick);
            // 
            // frmSyncFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(409, 252);
            this.Controls.Add(this.lblFileProgressInfo);
            this.Controls.Add(this.pbFileUploadProgress);
            this.Controls.Add(this.lblFileProgressTitle);
            this.Controls.Add(this.cbAutomaticSync);
            this.Controls.Add(this.btnStartSync);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pbFileProgress);
            this.Controls.Add(this.lblFileProgress);
            this.Controls.Add(this.pbMainProgress);
            this.Controls.Add(this.lblMainProgress);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSyncFiles";
            this.ShowInTaskbar = false;
            this.Text = "frmSyncFiles";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMainProgress;
        private System.Windows.Forms.ProgressBar pbMainProgress;
        private System.Windows.Forms.ProgressBar pbFileProgress;
        private System.Windows.Forms.Label lblFileProgress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStartSync;
        private System.Windows.Forms.CheckBox cbAutomaticSync;
        private System.Windows.Forms.ProgressBar pbFileUploadProgress;
        private System.Windows.Forms.Label lblFileProgressTitle;
        private System.Windows.Forms.Label lblFileProgressInfo;
        private System.Windows.Forms.Timer tmrAutoClose;
        private System.Windows.Forms.Timer tmrAutomaticSync;
    }
}
