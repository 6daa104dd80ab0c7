namespace IXLEVEX.General
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.tabScreens = new System.Windows.Forms.TabControl();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblUpdateStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbUpdate = new System.Windows.Forms.ToolStripProgressBar();
            this.lblUpdateSplit = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrBiostarSync = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // tabScreens
            // 
            this.tabScreens.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabScreens.Name = "tabScreens";
            this.tabScreens.Size = new System.Drawing.Size(1024, 24);
            this.tabScreens.Visible = false;
            this.tabScreens.SelectedIndexChanged += new System.EventHandler(this.tabScreens_SelectedIndexChanged);
            // 
            // stsMain
            // 
            this.stsMain.Name = "stsMain";
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStatus, this.lblUpdateSplit, this.lblUpdateStatus, this.pbUpdate });
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            // 
            // lblUpdateSplit, lblUpdateStatus, pbUpdate: shown by the automatic update while it runs
            // 
            this.lblUpdateSplit.Name = "lblUpdateSplit";
            this.lblUpdateSplit.Visible = false;
            this.lblUpdateStatus.Name = "lblUpdateStatus";
            this.lblUpdateStatus.Visible = false;
            this.pbUpdate.Name = "pbUpdate";
            this.pbUpdate.Visible = false;
            // 
            // tmrBiostarSync
            // 
            this.tmrBiostarSync.Interval = 60000;
            this.tmrBiostarSync.Tick += new System.EventHandler(this.tmrBiostarSync_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.tabScreens);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.stsMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.Text = "IXLEVEX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.TabControl tabScreens;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblUpdateStatus;
        private System.Windows.Forms.ToolStripProgressBar pbUpdate;
        private System.Windows.Forms.ToolStripStatusLabel lblUpdateSplit;
        private System.Windows.Forms.Timer tmrBiostarSync;
    }
}
