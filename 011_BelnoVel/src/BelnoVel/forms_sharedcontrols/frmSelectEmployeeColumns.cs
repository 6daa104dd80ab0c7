/*
 * Lets the current user choose which fields appear in an employee data report, and whether
 * employment and department histories are included. The constructor loads every field ordered by
 * name, splits them into two checked lists by IsFixed, and pre-checks those already stored for the
 * user's ID. Save deletes all stored rows for that user, writes one row per checked item in both
 * lists, and then copies the two checkboxes into CSetting. The All and None buttons only change
 * check state on screen, so nothing is stored until Save runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX;
using IXLEVEX.Class;
using CustomEntities = IXLEVEX.Class.CustomEntities;

namespace BelnoVel.forms_sharedcontrols
{
    public class frmSelectEmployeeColumns : Form
    {
        public frmSelectEmployeeColumns()
        {
            InitializeComponent();

            CLanvatiaCustomFieldList objLanvatiaCustomFields = new CLanvatiaCustomFieldList("select * from tblLanvatiaCustomField Order By Name");
            // Loads the fields this user selected last time; a field is pre-checked below only if
            // a row here has its LanvatiaCustomFieldID.
            CEmployeeDataReportLanvatiaCustomFieldList objEmployeeReportFields = new CEmployeeDataReportLanvatiaCustomFieldList("select * from tblEmployeeDataReportLanvatiaCustomField where LanvatiaUserID = " + CustomEntities.g_Login.CurrentUser.LanvatiaUserID);

            // Each list numbers its items from 0 on its own, so each needs its own counter. For
            // fields A (fixed), B (custom) and C (fixed), A is fixed index 0, B is custom index 0
            // and C is fixed index 1.
            int iFixedCheckedIndex = 0;
            int iCustomCheckedIndex = 0;

            foreach (CLanvatiaCustomField objLanvatiaCustom in objLanvatiaCustomFields)
            {
                if (objLanvatiaCustom.IsFixed)
                {
                    clbFixedColumns.Items.Add(objLanvatiaCustom);
                    // The item is added before this check, so the counter points at the entry just
                    // added when SetItemChecked runs.
                    if (objEmployeeReportFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == objLanvatiaCustom.LanvatiaCustomFieldID) != null)
                    {
                        clbFixedColumns.SetItemChecked(iFixedCheckedIndex, true);
                    }
                    iFixedCheckedIndex++;
                }
                else
                {
                    clbCustomColumns.Items.Add(objLanvatiaCustom);
                    if (objEmployeeReportFields.FirstOrDefault(x => x.LanvatiaCustomFieldID == objLanvatiaCustom.LanvatiaCustomFieldID) != null)
                    {
                        clbCustomColumns.SetItemChecked(iCustomCheckedIndex, true);
                    }
                    iCustomCheckedIndex++;

                }
            }

            // The history checkboxes start from the stored CSetting values, not from the field
            // rows.
            cbIncludeEmploymentHistory.Checked = CSetting.EmployeeDataReport_IncludeEmployment;
            cbIncludeDepartmentHistory.Checked = CSetting.EmployeeDataReport_IncludeDepartment;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so the stored selections and settings stay as they
            // were.
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            //Remove from tblEmployeeDataReportLanvatiaCustomFields and add new ones
            CAccess objAccess = new CAccess();
            // Removing every row for the user first makes the stored set match exactly what is
            // checked now, so unchecked fields drop out. If nothing is checked, the user is left
            // with no rows.
            objAccess.ExecuteDelete("delete from tblEmployeeDataReportLanvatiaCustomField where LanvatiaUserID = " + CustomEntities.g_Login.CurrentUser.LanvatiaUserID);

            // CheckedItems holds only the checked entries of this list, so each pass saves one
            // selected standard field.
            for (int iFixedChecked = 0; iFixedChecked < clbFixedColumns.CheckedItems.Count; iFixedChecked++)
            {
                // Only CLanvatiaCustomField objects are ever added to these lists, so the cast yields
                // the field.
                CLanvatiaCustomField objCustom = clbFixedColumns.CheckedItems[iFixedChecked] as CLanvatiaCustomField;
                CEmployeeDataReportLanvatiaCustomField objEmpCus = new CEmployeeDataReportLanvatiaCustomField(CustomEntities.g_Login.CurrentUser.LanvatiaUserID, objCustom.LanvatiaCustomFieldID);
                objEmpCus.Save();
            }

            // Same save for the custom list. Both lists share one table, so their rows sit
            // together under the user's ID.
            for (int iCustomChecked = 0; iCustomChecked < clbCustomColumns.CheckedItems.Count; iCustomChecked++)
            {
                CLanvatiaCustomField objCustom = clbCustomColumns.CheckedItems[iCustomChecked] as CLanvatiaCustomField;
                CEmployeeDataReportLanvatiaCustomField objEmpCus = new CEmployeeDataReportLanvatiaCustomField(CustomEntities.g_Login.CurrentUser.LanvatiaUserID, objCustom.LanvatiaCustomFieldID);
                objEmpCus.Save();
            }

            // The history flags are written after the field rows, and the form then closes.
            CSetting.EmployeeDataReport_IncludeEmployment = cbIncludeEmploymentHistory.Checked;
            CSetting.EmployeeDataReport_IncludeDepartment = cbIncludeDepartmentHistory.Checked;
            this.Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectEmployeeColumns));
            this.imageGroupBox4 = new ImageGroupBoxApplication.ImageGroupBox();
            this.btnFixedAll = new System.Windows.Forms.Button();
            this.btnFixedNone = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.clbFixedColumns = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.imageGroupBox1 = new ImageGroupBoxApplication.ImageGroupBox();
            this.btnCustomAll = new System.Windows.Forms.Button();
            this.btnCustomNone = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.clbCustomColumns = new System.Windows.Forms.CheckedListBox();
            this.imageGroupBox2 = new ImageGroupBoxApplication.ImageGroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbIncludeDepartmentHistory = new System.Windows.Forms.CheckBox();
            this.cbIncludeEmploymentHistory = new System.Windows.Forms.CheckBox();
            this.imageGroupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.imageGroupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.imageGroupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageGroupBox4
            // 
            this.imageGroupBox4.BackColor = System.Drawing.Color.White;
            this.imageGroupBox4.Controls.Add(this.btnFixedAll);
            this.imageGroupBox4.Controls.Add(this.btnFixedNone);
            this.imageGroupBox4.Controls.Add(this.panel2);
            this.imageGroupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageGroupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox4.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox4.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox4.Icon")));
            this.imageGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.imageGroupBox4.Name = "imageGroupBox4";
            this.imageGroupBox4.Size = new System.Drawing.Size(190, 431);
            this.imageGroupBox4.TabIndex = 41;
            this.imageGroupBox4.TabStop = false;
            this.imageGroupBox4.Text = "Standard Columns";
            // 
            // btnFixedAll
            // 
            this.btnFixedAll.BackColor = System.Drawing.Color.White;
            this.btnFixedAll.Image = ((System.Drawing.Image)(resources.GetObject("btnFixedAll.Image")));
            this.btnFixedAll.Location = new System.Drawing.Point(6, 36);
            this.btnFixedAll.Name = "btnFixedAll";
            this.btnFixedAll.Size = new System.Drawing.Size(89, 38);
            this.btnFixedAll.TabIndex = 3;
            this.btnFixedAll.UseVisualStyleBackColor = false;
            this.btnFixedAll.Click += new System.EventHandler(this.btnFixedAll_Click);
            // 
            // btnFixedNone
            // 
            this.btnFixedNone.BackColor = System.Drawing.Color.White;
            this.btnFixedNone.Image = ((System.Drawing.Image)(resources.GetObject("btnFixedNone.Image")));
            this.btnFixedNone.Location = new System.Drawing.Point(97, 36);
            this.btnFixedNone.Name = "btnFixedNone";
            this.btnFixedNone.Size = new System.Drawing.Size(89, 38);
            this.btnFixedNone.TabIndex = 2;
            this.btnFixedNone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFixedNone.UseVisualStyleBackColor = false;
            this.btnFixedNone.Click += new System.EventHandler(this.btnFixedNone_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.clbFixedColumns);
            this.panel2.Location = new System.Drawing.Point(6, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(178, 327);
            this.panel2.TabIndex = 0;
            // 
            // clbFixedColumns
            // 
            this.clbFixedColumns.CheckOnClick = true;
            this.clbFixedColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbFixedColumns.FormattingEnabled = true;
            this.clbFixedColumns.Location = new System.Drawing.Point(0, 0);
            this.clbFixedColumns.Name = "clbFixedColumns";
            this.clbFixedColumns.Size = new System.Drawing.Size(178, 327);
            this.clbFixedColumns.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 431);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 42);
            this.panel1.TabIndex = 42;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(396, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 38);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(283, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 38);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imageGroupBox1
            // 
            this.imageGroupBox1.BackColor = System.Drawing.Color.White;
            this.imageGroupBox1.Controls.Add(this.btnCustomAll);
            this.imageGroupBox1.Controls.Add(this.btnCustomNone);
            this.imageGroupBox1.Controls.Add(this.panel3);
            this.imageGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox1.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox1.Icon")));
            this.imageGroupBox1.Location = new System.Drawing.Point(190, 0);
            this.imageGroupBox1.Name = "imageGroupBox1";
            this.imageGroupBox1.Size = new System.Drawing.Size(190, 431);
            this.imageGroupBox1.TabIndex = 43;
            this.imageGroupBox1.TabStop = false;
            this.imageGroupBox1.Text = "Custom Columns";
            // 
            // btnCustomAll
            // 
            this.btnCustomAll.BackColor = System.Drawing.Color.White;
            this.btnCustomAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomAll.Image")));
            this.btnCustomAll.Location = new System.Drawing.Point(6, 36);
            this.btnCustomAll.Name = "btnCustomAll";
            this.btnCustomAll.Size = new System.Drawing.Size(89, 38);
            this.btnCustomAll.TabIndex = 5;
            this.btnCustomAll.UseVisualStyleBackColor = false;
            this.btnCustomAll.Click += new System.EventHandler(this.btnCustomAll_Click);
            // 
            // btnCustomNone
            // 
            this.btnCustomNone.BackColor = System.Drawing.Color.White;
            this.btnCustomNone.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomNone.Image")));
            this.btnCustomNone.Location = new System.Drawing.Point(97, 36);
            this.btnCustomNone.Name = "btnCustomNone";
            this.btnCustomNone.Size = new System.Drawing.Size(89, 38);
            this.btnCustomNone.TabIndex = 4;
            this.btnCustomNone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCustomNone.UseVisualStyleBackColor = false;
            this.btnCustomNone.Click += new System.EventHandler(this.btnCustomNone_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.clbCustomColumns);
            this.panel3.Location = new System.Drawing.Point(6, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(178, 327);
            this.panel3.TabIndex = 1;
            // 
            // clbCustomColumns
            // 
            this.clbCustomColumns.CheckOnClick = true;
            this.clbCustomColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbCustomColumns.FormattingEnabled = true;
            this.clbCustomColumns.Location = new System.Drawing.Point(0, 0);
            this.clbCustomColumns.Name = "clbCustomColumns";
            this.clbCustomColumns.Size = new System.Drawing.Size(178, 327);
            this.clbCustomColumns.TabIndex = 1;
            // 
            // imageGroupBox2
            // 
            this.imageGroupBox2.BackColor = System.Drawing.Color.White;
            this.imageGroupBox2.Controls.Add(this.panel4);
            this.imageGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.imageGroupBox2.Icon = ((System.Drawing.Icon)(resources.GetObject("imageGroupBox2.Icon")));
            this.imageGroupBox2.Location = new System.Drawing.Point(380, 0);
            this.imageGroupBox2.Name = "imageGroupBox2";
            this.imageGroupBox2.Size = new System.Drawing.Size(190, 431);
            this.imageGroupBox2.TabIndex = 44;
            this.imageGroupBox2.TabStop = false;
            this.imageGroupBox2.Text = "Histories";
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.cbIncludeDepartmentHistory);
            this.panel4.Controls.Add(this.cbIncludeEmploymentHistory);
            this.panel4.Location = new System.Drawing.Point(6, 39);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(178, 368);
            this.panel4.TabIndex = 1;
            // 
            // cbIncludeDepartmentHistory
            // 
            this.cbIncludeDepartmentHistory.AutoSize = true;
            this.cbIncludeDepartmentHistory.Location = new System.Drawing.Point(3, 26);
            this.cbIncludeDepartmentHistory.Name = "cbIncludeDepartmentHistory";
            this.cbIncludeDepartmentHistory.Size = new System.Drawing.Size(158, 17);
            this.cbIncludeDepartmentHistory.TabIndex = 1;
            this.cbIncludeDepartmentHistory.Text = "Include department histories";
            this.cbIncludeDepartmentHistory.UseVisualStyleBackColor = true;
            // 
            // cbIncludeEmploymentHistory
            // 
            this.cbIncludeEmploymentHistory.AutoSize = true;
            this.cbIncludeEmploymentHistory.Location = new System.Drawing.Point(3, 3);
            this.cbIncludeEmploymentHistory.Name = "cbIncludeEmploymentHistory";
            this.cbIncludeEmploymentHistory.Size = new System.Drawing.Size(161, 17);
            this.cbIncludeEmploymentHistory.TabIndex = 0;
            this.cbIncludeEmploymentHistory.Text = "Include employment histories";
            this.cbIncludeEmploymentHistory.UseVisualStyleBackColor = true;
            // 
            // frmSelectEmployeeColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(89)))));
            this.ClientSize = new System.Drawing.Size(782, 473);
            this.Controls.Add(this.imageGroupBox2);
            this.Controls.Add(this.imageGroupBox1);
            this.Controls.Add(this.imageGroupBox4);
            this.Controls.Add(this.panel1);
            this.Name = "frmSelectEmployeeColumns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Employee Columns";
            this.imageGroupBox4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.imageGroupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.imageGroupBox2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox4;
        private System.Windows.Forms.Panel panel1;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox1;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox2;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds CLanvatiaCustomField objects. With no DisplayMember set, each entry shows the
        /// object's ToString text.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbFixedColumns;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckedListBox clbCustomColumns;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox cbIncludeDepartmentHistory;
        private System.Windows.Forms.CheckBox cbIncludeEmploymentHistory;
        private System.Windows.Forms.Button btnFixedAll;
        private System.Windows.Forms.Button btnFixedNone;
        private System.Windows.Forms.Button btnCustomAll;
        private System.Windows.Forms.Button btnCustomNone;

        /// <summary>
        /// Checks every standard field on screen only; the database changes only when Save runs.
        /// </summary>
        private void btnFixedAll_Click(object sender, EventArgs e)
        {
            for (int iItem = 0; iItem < clbFixedColumns.Items.Count; iItem++)
            {
                clbFixedColumns.SetItemChecked(iItem, true);
            }
        }

        /// <summary>
        /// Unchecks every standard field; after Save this leaves the user with no standard columns.
        /// </summary>
        private void btnFixedNone_Click(object sender, EventArgs e)
        {
            for (int iItem = 0; iItem < clbFixedColumns.Items.Count; iItem++)
            {
                clbFixedColumns.SetItemChecked(iItem, false);
            }
        }

        /// <summary>
        /// Checks every custom field on screen; nothing is written until Save.
        /// </summary>
        private void btnCustomAll_Click(object sender, EventArgs e)
        {
            for (int iItem = 0; iItem < clbCustomColumns.Items.Count; iItem++)
            {
                clbCustomColumns.SetItemChecked(iItem, true);
            }
        }

        /// <summary>
        /// Unchecks every custom field; nothing is written until Save.
        /// </summary>
        private void btnCustomNone_Click(object sender, EventArgs e)
        {
            for (int iItem = 0; iItem < clbCustomColumns.Items.Count; iItem++)
            {
                clbCustomColumns.SetItemChecked(iItem, false);
            }
        }
    }
}
