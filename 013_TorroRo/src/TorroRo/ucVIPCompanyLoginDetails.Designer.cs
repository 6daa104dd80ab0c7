namespace TorroRo
{
    partial class ucVIPCompanyLoginDetails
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
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblNTL = new System.Windows.Forms.Label();
            this.txtNTL = new System.Windows.Forms.TextBox();
            this.lblLLU = new System.Windows.Forms.Label();
            this.txtLLU = new System.Windows.Forms.TextBox();
            this.lblRDB = new System.Windows.Forms.Label();
            this.txtRDB = new System.Windows.Forms.TextBox();
            this.lblPC = new System.Windows.Forms.Label();
            this.txtPC = new System.Windows.Forms.TextBox();
            this.lblDS = new System.Windows.Forms.Label();
            this.txtDS = new System.Windows.Forms.TextBox();
            this.lblRO = new System.Windows.Forms.Label();
            this.txtRO = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(350, 26);
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(this.lblHeading);
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(10, 39);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(100, 20);
            this.lblUsername.Text = "Username:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(115, 36);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(225, 20);
            this.txtUsername.TabIndex = 0;
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUsername);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(10, 67);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 20);
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(115, 64);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(225, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            // 
            // lblNTL
            // 
            this.lblNTL.Location = new System.Drawing.Point(10, 95);
            this.lblNTL.Name = "lblNTL";
            this.lblNTL.Size = new System.Drawing.Size(100, 20);
            this.lblNTL.Text = "NTL:";
            // 
            // txtNTL
            // 
            this.txtNTL.Location = new System.Drawing.Point(115, 92);
            this.txtNTL.Name = "txtNTL";
            this.txtNTL.Size = new System.Drawing.Size(225, 20);
            this.txtNTL.TabIndex = 2;
            this.Controls.Add(this.lblNTL);
            this.Controls.Add(this.txtNTL);
            // 
            // lblLLU
            // 
            this.lblLLU.Location = new System.Drawing.Point(10, 123);
            this.lblLLU.Name = "lblLLU";
            this.lblLLU.Size = new System.Drawing.Size(100, 20);
            this.lblLLU.Text = "LLU:";
            // 
            // txtLLU
            // 
            this.txtLLU.Location = new System.Drawing.Point(115, 120);
            this.txtLLU.Name = "txtLLU";
            this.txtLLU.Size = new System.Drawing.Size(225, 20);
            this.txtLLU.TabIndex = 3;
            this.Controls.Add(this.lblLLU);
            this.Controls.Add(this.txtLLU);
            // 
            // lblRDB
            // 
            this.lblRDB.Location = new System.Drawing.Point(10, 151);
            this.lblRDB.Name = "lblRDB";
            this.lblRDB.Size = new System.Drawing.Size(100, 20);
            this.lblRDB.Text = "RDB:";
            // 
            // txtRDB
            // 
            this.txtRDB.Location = new System.Drawing.Point(115, 148);
            this.txtRDB.Name = "txtRDB";
            this.txtRDB.Size = new System.Drawing.Size(225, 20);
            this.txtRDB.TabIndex = 4;
            this.Controls.Add(this.lblRDB);
            this.Controls.Add(this.txtRDB);
            // 
            // lblPC
            // 
            this.lblPC.Location = new System.Drawing.Point(10, 179);
            this.lblPC.Name = "lblPC";
            this.lblPC.Size = new System.Drawing.Size(100, 20);
            this.lblPC.Text = "PC:";
            // 
            // txtPC
            // 
            this.txtPC.Location = new System.Drawing.Point(115, 176);
            this.txtPC.Name = "txtPC";
            this.txtPC.Size = new System.Drawing.Size(225, 20);
            this.txtPC.TabIndex = 5;
            this.Controls.Add(this.lblPC);
            this.Controls.Add(this.txtPC);
            // 
            // lblDS
            // 
            this.lblDS.Location = new System.Drawing.Point(10, 207);
            this.lblDS.Name = "lblDS";
            this.lblDS.Size = new System.Drawing.Size(100, 20);
            this.lblDS.Text = "DS:";
            // 
            // txtDS
            // 
            this.txtDS.Location = new System.Drawing.Point(115, 204);
            this.txtDS.Name = "txtDS";
            this.txtDS.Size = new System.Drawing.Size(225, 20);
            this.txtDS.TabIndex = 6;
            this.Controls.Add(this.lblDS);
            this.Controls.Add(this.txtDS);
            // 
            // lblRO
            // 
            this.lblRO.Location = new System.Drawing.Point(10, 235);
            this.lblRO.Name = "lblRO";
            this.lblRO.Size = new System.Drawing.Size(100, 20);
            this.lblRO.Text = "RO:";
            // 
            // txtRO
            // 
            this.txtRO.Location = new System.Drawing.Point(115, 232);
            this.txtRO.Name = "txtRO";
            this.txtRO.Size = new System.Drawing.Size(225, 20);
            this.txtRO.TabIndex = 7;
            this.Controls.Add(this.lblRO);
            this.Controls.Add(this.txtRO);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(154, 268);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnSave);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnCancel);
            // 
            // ucVIPCompanyLoginDetails
            // 
            this.Name = "ucVIPCompanyLoginDetails";
            this.Size = new System.Drawing.Size(350, 308);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblNTL;
        private System.Windows.Forms.TextBox txtNTL;
        private System.Windows.Forms.Label lblLLU;
        private System.Windows.Forms.TextBox txtLLU;
        private System.Windows.Forms.Label lblRDB;
        private System.Windows.Forms.TextBox txtRDB;
        private System.Windows.Forms.Label lblPC;
        private System.Windows.Forms.TextBox txtPC;
        private System.Windows.Forms.Label lblDS;
        private System.Windows.Forms.TextBox txtDS;
        private System.Windows.Forms.Label lblRO;
        private System.Windows.Forms.TextBox txtRO;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
