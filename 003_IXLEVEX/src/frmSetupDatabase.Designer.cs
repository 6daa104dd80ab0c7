namespace IXLEVEX.Class.Database
{
    partial class frmSetupDatabase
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
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels and boxes
            // 
            this.lblServer.Location = new System.Drawing.Point(12, 15);
            this.lblServer.Size = new System.Drawing.Size(90, 20);
            this.lblServer.Text = "Server";
            this.txtServer.Location = new System.Drawing.Point(110, 12);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(260, 20);
            this.lblDatabase.Location = new System.Drawing.Point(12, 41);
            this.lblDatabase.Size = new System.Drawing.Size(90, 20);
            this.lblDatabase.Text = "Database";
            this.txtDatabase.Location = new System.Drawing.Point(110, 38);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(260, 20);
            this.lblUsername.Location = new System.Drawing.Point(12, 67);
            this.lblUsername.Size = new System.Drawing.Size(90, 20);
            this.lblUsername.Text = "User";
            this.txtUsername.Location = new System.Drawing.Point(110, 64);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(260, 20);
            this.lblPassword.Location = new System.Drawing.Point(12, 93);
            this.lblPassword.Size = new System.Drawing.Size(90, 20);
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new System.Drawing.Point(110, 90);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(260, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 118);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(358, 60);
            // 
            // buttons
            // 
            this.btnTest.Location = new System.Drawing.Point(133, 185);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnSave.Location = new System.Drawing.Point(214, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(295, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetupDatabase
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 220);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblServer, this.txtServer, this.lblDatabase, this.txtDatabase, this.lblUsername, this.txtUsername,
                this.lblPassword, this.txtPassword, this.lblMessage, this.btnTest, this.btnSave, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmSetupDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup Database";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
