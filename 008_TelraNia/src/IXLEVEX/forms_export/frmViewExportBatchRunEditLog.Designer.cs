namespace IXLEVEX.forms_export
{
    partial class frmViewExportBatchRunEditLog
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

        private void InitializeComponent()
        {
            this.lvEditLog = new System.Windows.Forms.ListView();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chUser = new System.Windows.Forms.ColumnHeader();
            this.chEmployee = new System.Windows.Forms.ColumnHeader();
            this.chColumn = new System.Windows.Forms.ColumnHeader();
            this.chBefore = new System.Windows.Forms.ColumnHeader();
            this.chAfter = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvEditLog
            // 
            this.lvEditLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDate,
            this.chUser,
            this.chEmployee,
            this.chColumn,
            this.chBefore,
            this.chAfter});
            this.lvEditLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEditLog.FullRowSelect = true;
            this.lvEditLog.Location = new System.Drawing.Point(0, 0);
            this.lvEditLog.Name = "lvEditLog";
            this.lvEditLog.Size = new System.Drawing.Size(684, 371);
            this.lvEditLog.TabIndex = 0;
            this.lvEditLog.View = System.Windows.Forms.View.Details;
            // 
            // chDate
            // 
            this.chDate.Text = "Date";
            this.chDate.Width = 110;
            // 
            // chUser
            // 
            this.chUser.Text = "User";
            this.chUser.Width = 100;
            // 
            // chEmployee
            // 
            this.chEmployee.Text = "Employee";
            this.chEmployee.Width = 160;
            // 
            // chColumn
            // 
            this.chColumn.Text = "Column";
            this.chColumn.Width = 120;
            // 
            // chBefore
            // 
            this.chBefore.Text = "Before";
            this.chBefore.Width = 80;
            // 
            // chAfter
            // 
            this.chAfter.Text = "After";
            this.chAfter.Width = 80;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 371);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 40);
            this.panel1.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(597, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmViewExportBatchRunEditLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Controls.Add(this.lvEditLog);
            this.Controls.Add(this.panel1);
            this.Name = "frmViewExportBatchRunEditLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Log";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvEditLog;
        private System.Windows.Forms.ColumnHeader chDate;
        private System.Windows.Forms.ColumnHeader chUser;
        private System.Windows.Forms.ColumnHeader chEmployee;
        private System.Windows.Forms.ColumnHeader chColumn;
        private System.Windows.Forms.ColumnHeader chBefore;
        private System.Windows.Forms.ColumnHeader chAfter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
    }
}
