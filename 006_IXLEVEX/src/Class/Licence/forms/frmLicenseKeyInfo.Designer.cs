namespace IXLEVEX.forms_clientkey
{
    partial class frmLicenseKeyInfo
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
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblClientKey = new System.Windows.Forms.Label();
            this.txtClientKey = new System.Windows.Forms.TextBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.lblValid = new System.Windows.Forms.Label();
            this.txtValid = new System.Windows.Forms.TextBox();
            this.lblEmployees = new System.Windows.Forms.Label();
            this.txtEmployees = new System.Windows.Forms.TextBox();
            this.lblScanners = new System.Windows.Forms.Label();
            this.txtScanners = new System.Windows.Forms.TextBox();
            this.lblUserAccounts = new System.Windows.Forms.Label();
            this.txtUserAccounts = new System.Windows.Forms.TextBox();
            this.lblComputers = new System.Windows.Forms.Label();
            this.txtComputers = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.BackColor = System.Drawing.Color.White;
            this.lblHeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(434, 26);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "Licence Limit Reached";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 40);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(410, 44);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "The number of employees, scanners or user accounts in use is more than your licence allows. Contact LANVATIA for a licence that covers them.";
            // 
            // lblClientKey
            // 
            this.lblClientKey.AutoSize = true;
            this.lblClientKey.Location = new System.Drawing.Point(12, 95);
            this.lblClientKey.Name = "lblClientKey";
            this.lblClientKey.Size = new System.Drawing.Size(80, 13);
            this.lblClientKey.TabIndex = 2;
            this.lblClientKey.Text = "Client Key:";
            // 
            // txtClientKey
            // 
            this.txtClientKey.Location = new System.Drawing.Point(120, 92);
            this.txtClientKey.Name = "txtClientKey";
            this.txtClientKey.ReadOnly = true;
            this.txtClientKey.Size = new System.Drawing.Size(302, 20);
            this.txtClientKey.TabIndex = 3;
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(12, 121);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(80, 13);
            this.lblClientCode.TabIndex = 4;
            this.lblClientCode.Text = "Client Code:";
            // 
            // txtClientCode
            // 
            this.txtClientCode.Location = new System.Drawing.Point(120, 118);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.ReadOnly = true;
            this.txtClientCode.Size = new System.Drawing.Size(302, 20);
            this.txtClientCode.TabIndex = 5;
            // 
            // lblValid
            // 
            this.lblValid.AutoSize = true;
            this.lblValid.Location = new System.Drawing.Point(12, 147);
            this.lblValid.Name = "lblValid";
            this.lblValid.Size = new System.Drawing.Size(80, 13);
            this.lblValid.TabIndex = 6;
            this.lblValid.Text = "Valid:";
            // 
            // txtValid
            // 
            this.txtValid.Location = new System.Drawing.Point(120, 144);
            this.txtValid.Name = "txtValid";
            this.txtValid.ReadOnly = true;
            this.txtValid.Size = new System.Drawing.Size(302, 20);
            this.txtValid.TabIndex = 7;
            // 
            // lblEmployees
            // 
            this.lblEmployees.AutoSize = true;
            this.lblEmployees.Location = new System.Drawing.Point(12, 173);
            this.lblEmployees.Name = "lblEmployees";
            this.lblEmployees.Size = new System.Drawing.Size(80, 13);
            this.lblEmployees.TabIndex = 8;
            this.lblEmployees.Text = "Employees:";
            // 
            // txtEmployees
            // 
            this.txtEmployees.Location = new System.Drawing.Point(120, 170);
            this.txtEmployees.Name = "txtEmployees";
            this.txtEmployees.ReadOnly = true;
            this.txtEmployees.Size = new System.Drawing.Size(302, 20);
            this.txtEmployees.TabIndex = 9;
            // 
            // lblScanners
            // 
            this.lblScanners.AutoSize = true;
            this.lblScanners.Location = new System.Drawing.Point(12, 199);
            this.lblScanners.Name = "lblScanners";
            this.lblScanners.Size = new System.Drawing.Size(80, 13);
            this.lblScanners.TabIndex = 10;
            this.lblScanners.Text = "Scanners:";
            // 
            // txtScanners
            // 
            this.txtScanners.Location = new System.Drawing.Point(120, 196);
            this.txtScanners.Name = "txtScanners";
            this.txtScanners.ReadOnly = true;
            this.txtScanners.Size = new System.Drawing.Size(302, 20);
            this.txtScanners.TabIndex = 11;
            // 
            // lblUserAccounts
            // 
            this.lblUserAccounts.AutoSize = true;
            this.lblUserAccounts.Location = new System.Drawing.Point(12, 225);
            this.lblUserAccounts.Name = "lblUserAccounts";
            this.lblUserAccounts.Size = new System.Drawing.Size(80, 13);
            this.lblUserAccounts.TabIndex = 12;
            this.lblUserAccounts.Text = "User Accounts:";
            // 
            // txtUserAccounts
            // 
            this.txtUserAccounts.Location = new System.Drawing.Point(120, 222);
            this.txtUserAccounts.Name = "txtUserAccounts";
            this.txtUserAccounts.ReadOnly = true;
            this.txtUserAccounts.Size = new System.Drawing.Size(302, 20);
            this.txtUserAccounts.TabIndex = 13;
            // 
            // lblComputers
            // 
            this.lblComputers.AutoSize = true;
            this.lblComputers.Location = new System.Drawing.Point(12, 251);
            this.lblComputers.Name = "lblComputers";
            this.lblComputers.Size = new System.Drawing.Size(80, 13);
            this.lblComputers.TabIndex = 14;
            this.lblComputers.Text = "Computers:";
            // 
            // txtComputers
            // 
            this.txtComputers.Location = new System.Drawing.Point(120, 248);
            this.txtComputers.Name = "txtComputers";
            this.txtComputers.ReadOnly = true;
            this.txtComputers.Size = new System.Drawing.Size(302, 20);
            this.txtComputers.TabIndex = 15;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(347, 284);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmLicenseKeyInfo
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(434, 319);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtComputers);
            this.Controls.Add(this.lblComputers);
            this.Controls.Add(this.txtUserAccounts);
            this.Controls.Add(this.lblUserAccounts);
            this.Controls.Add(this.txtScanners);
            this.Controls.Add(this.lblScanners);
            this.Controls.Add(this.txtEmployees);
            this.Controls.Add(this.lblEmployees);
            this.Controls.Add(this.txtValid);
            this.Controls.Add(this.lblValid);
            this.Controls.Add(this.txtClientCode);
            this.Controls.Add(this.lblClientCode);
            this.Controls.Add(this.txtClientKey);
            this.Controls.Add(this.lblClientKey);
            this.Controls.Add(this.lblHeading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseKeyInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IXLEVEX Licence";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblClientKey;
        private System.Windows.Forms.TextBox txtClientKey;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.Label lblValid;
        private System.Windows.Forms.TextBox txtValid;
        private System.Windows.Forms.Label lblEmployees;
        private System.Windows.Forms.TextBox txtEmployees;
        private System.Windows.Forms.Label lblScanners;
        private System.Windows.Forms.TextBox txtScanners;
        private System.Windows.Forms.Label lblUserAccounts;
        private System.Windows.Forms.TextBox txtUserAccounts;
        private System.Windows.Forms.Label lblComputers;
        private System.Windows.Forms.TextBox txtComputers;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnClose;
    }
}
