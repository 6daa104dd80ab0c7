/*
 * A WinForms selection panel for a departmental attendance report that mirrors its inputs into
 * CSetting. The constructor loads the date, report-type checkboxes, incorrect-entry checkboxes and
 * ordering radio buttons from CSetting. Each control's change handler writes its new value
 * straight back to the matching CSetting property. Because the handlers are wired in
 * InitializeComponent before the constructor assigns values, loading a value can fire its handler
 * and write the same setting again. SelectedDateTime and SelectedLanvatiaDepartment give callers
 * the current choices.
 */
using IXLEVEX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;

namespace BelnoVel.forms_sharedcontrols
{
    public class ucDepartmentalAttendanceRegisterSelection : IXLEVEX.forms_reports.sharedcontrols.ucBaseSelection
    {
        private IContainer components;
        private DevExpress.XtraEditors.DateEdit deReportDateTime;
        private Label label1;
        private ImageGroupBoxApplication.ImageGroupBox imgDayList;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox1;
        private CheckBox cbShowAbsent;
        private CheckBox cbShowAttended;
        private CheckBox cbShowTotal;
        private ComboBox cbDepartment;
        private Label label7;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox2;
        private CheckBox cbIncludeOutEntries;
        private CheckBox cbIncludeInEntries;
        private Label label2;
        private ImageGroupBoxApplication.ImageGroupBox imageGroupBox3;
        private RadioButton rbFirstnameSurname;
        private RadioButton rbEmployeeCode;

        /// <summary>
        /// Disposes components only on an explicit Dispose call, then lets the base class release
        /// the hosted controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four left-docked group boxes. They are added to Controls in reverse of their
        /// on-screen order, because a left-docked control added later sits further left. Their
        /// widths (418, 204, 204, 161) total 987 within the 990-wide, 3D-bordered panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDepartmentalAttendanceRegisterSelection));
            this.imageGroupBox2 = new ImageGroupBoxApplication.ImageGroupBox();
            this.label2 = new Label();
            this.cbIncludeOutEntries = new CheckBox();
            this.cbIncludeInEntries = new CheckBox();
            this.imageGroupBox1 = new ImageGroupBoxApplication.ImageGroupBox();
            this.cbShowAbsent = new CheckBox();
            this.cbShowAttended = new CheckBox();
            this.cbShowTotal = new CheckBox();
            this.imgDayList = new ImageGroupBoxApplication.ImageGroupBox();
            this.cbDepartment = new ComboBox();
            this.label7 = new Label();
            this.label1 = new Label();
            this.deReportDateTime = new DevExpress.XtraEditors.DateEdit();
            this.imageGroupBox3 = new ImageGroupBoxApplication.ImageGroupBox();
            this.rbFirstnameSurname = new RadioButton();
            this.rbEmployeeCode = new RadioButton();
            this.imageGroupBox2.SuspendLayout();
            this.imageGroupBox1.SuspendLayout();
            this.imgDayList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deReportDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReportDateTime.Properties)).BeginInit();
            this.imageGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageGroupBox2
            // 
            this.imageGroupBox2.BackColor = Color.White;
            this.imageGroupBox2.Controls.Add(this.label2);
            this.imageGroupBox2.Controls.Add(this.cbIncludeOutEntries);
            this.imageGroupBox2.Controls.Add(this.cbIncludeInEntries);
            this.imageGroupBox2.Dock = DockStyle.Left;
            this.imageGroupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox2.ForeColor = Color.Black;
            this.imageGroupBox2.Icon = ((Icon)(resources.GetObject("imageGroupBox2.Icon")));
            this.imageGroupBox2.Location = new Point(622, 0);
            this.imageGroupBox2.Name = "imageGroupBox2";
            this.imageGroupBox2.Size = new Size(204, 121);
            this.imageGroupBox2.TabIndex = 43;
            this.imageGroupBox2.TabStop = false;
            this.imageGroupBox2.Text = "Incorrect Time Entries";
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Sans Serif", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(6, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(192, 43);
            this.label2.TabIndex = 41;
            this.label2.Text = "The system will only check for in entries logged within 24 hours of the selected date and time.";
            // 
            // cbIncludeOutEntries
            // 
            this.cbIncludeOutEntries.AutoSize = true;
            this.cbIncludeOutEntries.Location = new Point(6, 55);
            this.cbIncludeOutEntries.Name = "cbIncludeOutEntries";
            this.cbIncludeOutEntries.Size = new Size(195, 17);
            this.cbIncludeOutEntries.TabIndex = 4;
            this.cbIncludeOutEntries.Text = "Include out entries with no in entries";
            this.cbIncludeOutEntries.UseVisualStyleBackColor = true;
            this.cbIncludeOutEntries.CheckedChanged += new EventHandler(this.cbIncludeOutEntries_CheckedChanged);
            // 
            // cbIncludeInEntries
            // 
            this.cbIncludeInEntries.AutoSize = true;
            this.cbIncludeInEntries.Location = new Point(6, 35);
            this.cbIncludeInEntries.Name = "cbIncludeInEntries";
            this.cbIncludeInEntries.Size = new Size(195, 17);
            this.cbIncludeInEntries.TabIndex = 3;
            this.cbIncludeInEntries.Text = "Include in entries with no out entries";
            this.cbIncludeInEntries.UseVisualStyleBackColor = true;
            this.cbIncludeInEntries.CheckedChanged += new EventHandler(this.cbIncludeInEntries_CheckedChanged);
            // 
            // imageGroupBox1
            // 
            this.imageGroupBox1.BackColor = Color.White;
            this.imageGroupBox1.Controls.Add(this.cbShowAbsent);
            this.imageGroupBox1.Controls.Add(this.cbShowAttended);
            this.imageGroupBox1.Controls.Add(this.cbShowTotal);
            this.imageGroupBox1.Dock = DockStyle.Left;
            this.imageGroupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox1.ForeColor = Color.Black;
            this.imageGroupBox1.Icon = ((Icon)(resources.GetObject("imageGroupBox1.Icon")));
            this.imageGroupBox1.Location = new Point(418, 0);
            this.imageGroupBox1.Name = "imageGroupBox1";
            this.imageGroupBox1.Size = new Size(204, 121);
            this.imageGroupBox1.TabIndex = 42;
            this.imageGroupBox1.TabStop = false;
            this.imageGroupBox1.Text = "Report Type";
            // 
            // cbShowAbsent
            // 
            this.cbShowAbsent.AutoSize = true;
            this.cbShowAbsent.Location = new Point(6, 75);
            this.cbShowAbsent.Name = "cbShowAbsent";
            this.cbShowAbsent.Size = new Size(141, 17);
            this.cbShowAbsent.TabIndex = 2;
            this.cbShowAbsent.Text = "Show absent employees";
            this.cbShowAbsent.UseVisualStyleBackColor = true;
            this.cbShowAbsent.CheckedChanged += new EventHandler(this.cbShowAbsent_CheckedChanged);
            // 
            // cbShowAttended
            // 
            this.cbShowAttended.AutoSize = true;
            this.cbShowAttended.Location = new Point(6, 55);
            this.cbShowAttended.Name = "cbShowAttended";
            this.cbShowAttended.Size = new Size(151, 17);
            this.cbShowAttended.TabIndex = 1;
            this.cbShowAttended.Text = "Show attended employees";
            this.cbShowAttended.UseVisualStyleBackColor = true;
            this.cbShowAttended.CheckedChanged += new EventHandler(this.cbShowAttended_CheckedChanged);
            // 
            // cbShowTotal
            // 
            this.cbShowTotal.AutoSize = true;
            this.cbShowTotal.Location = new Point(6, 35);
            this.cbShowTotal.Name = "cbShowTotal";
            this.cbShowTotal.Size = new Size(85, 17);
            this.cbShowTotal.TabIndex = 0;
            this.cbShowTotal.Text = "Show Totals";
            this.cbShowTotal.UseVisualStyleBackColor = true;
            this.cbShowTotal.CheckedChanged += new EventHandler(this.cbShowTotal_CheckedChanged);
            // 
            // imgDayList
            // 
            this.imgDayList.BackColor = Color.White;
            this.imgDayList.Controls.Add(this.cbDepartment);
            this.imgDayList.Controls.Add(this.label7);
            this.imgDayList.Controls.Add(this.label1);
            this.imgDayList.Controls.Add(this.deReportDateTime);
            this.imgDayList.Dock = DockStyle.Left;
            this.imgDayList.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.imgDayList.ForeColor = Color.Black;
            this.imgDayList.Icon = ((Icon)(resources.GetObject("imgDayList.Icon")));
            this.imgDayList.Location = new Point(0, 0);
            this.imgDayList.Name = "imgDayList";
            this.imgDayList.Size = new Size(418, 121);
            this.imgDayList.TabIndex = 41;
            this.imgDayList.TabStop = false;
            this.imgDayList.Text = "Report Settings";
            // 
            // cbDepartment
            // 
            this.cbDepartment.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDepartment.FormattingEnabled = true;
            this.cbDepartment.Location = new Point(74, 56);
            this.cbDepartment.Name = "cbDepartment";
            this.cbDepartment.Size = new Size(332, 21);
            this.cbDepartment.TabIndex = 41;
            this.cbDepartment.SelectedIndexChanged += new EventHandler(this.cbDepartment_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 57);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "Department:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Date && Time:";
            // 
            // deReportDateTime
            // 
            this.deReportDateTime.EditValue = null;
            this.deReportDateTime.Location = new Point(77, 32);
            this.deReportDateTime.Name = "deReportDateTime";
            this.deReportDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReportDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deReportDateTime.Size = new Size(226, 20);
            this.deReportDateTime.TabIndex = 0;
            this.deReportDateTime.EditValueChanged += new EventHandler(this.deReportDateTime_EditValueChanged);
            // 
            // imageGroupBox3
            // 
            this.imageGroupBox3.BackColor = Color.White;
            this.imageGroupBox3.Controls.Add(this.rbFirstnameSurname);
            this.imageGroupBox3.Controls.Add(this.rbEmployeeCode);
            this.imageGroupBox3.Dock = DockStyle.Left;
            this.imageGroupBox3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.imageGroupBox3.ForeColor = Color.Black;
            this.imageGroupBox3.Icon = ((Icon)(resources.GetObject("imageGroupBox3.Icon")));
            this.imageGroupBox3.Location = new Point(826, 0);
            this.imageGroupBox3.Name = "imageGroupBox3";
            this.imageGroupBox3.Size = new Size(161, 121);
            this.imageGroupBox3.TabIndex = 44;
            this.imageGroupBox3.TabStop = false;
            this.imageGroupBox3.Text = "Order By";
            // 
            // rbFirstnameSurname
            // 
            this.rbFirstnameSurname.AutoSize = true;
            this.rbFirstnameSurname.Location = new Point(7, 56);
            this.rbFirstnameSurname.Name = "rbFirstnameSurname";
            this.rbFirstnameSurname.Size = new Size(128, 17);
            this.rbFirstnameSurname.TabIndex = 1;
            this.rbFirstnameSurname.TabStop = true;
            this.rbFirstnameSurname.Text = "Firstname && Lastname";
            this.rbFirstnameSurname.UseVisualStyleBackColor = true;
            this.rbFirstnameSurname.CheckedChanged += new EventHandler(this.rbFirstnameSurname_CheckedChanged);
            // 
            // rbEmployeeCode
            // 
            this.rbEmployeeCode.AutoSize = true;
            this.rbEmployeeCode.Location = new Point(7, 35);
            this.rbEmployeeCode.Name = "rbEmployeeCode";
            this.rbEmployeeCode.Size = new Size(99, 17);
            this.rbEmployeeCode.TabIndex = 0;
            this.rbEmployeeCode.TabStop = true;
            this.rbEmployeeCode.Text = "Employee Code";
            this.rbEmployeeCode.UseVisualStyleBackColor = true;
            this.rbEmployeeCode.CheckedChanged += new EventHandler(this.rbEmployeeCode_CheckedChanged);
            // 
            // ucDepartmentalAttendanceRegisterSelection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.imageGroupBox3);
            this.Controls.Add(this.imageGroupBox2);
            this.Controls.Add(this.imageGroupBox1);
            this.Controls.Add(this.imgDayList);
            this.Name = "ucDepartmentalAttendanceRegisterSelection";
            this.Size = new Size(990, 121);
            this.imageGroupBox2.ResumeLayout(false);
            this.imageGroupBox2.PerformLayout();
            this.imageGroupBox1.ResumeLayout(false);
            this.imageGroupBox1.PerformLayout();
            this.imgDayList.ResumeLayout(false);
            this.imgDayList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deReportDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReportDateTime.Properties)).EndInit();
            this.imageGroupBox3.ResumeLayout(false);
            this.imageGroupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
		
		#region Properties
		#region SelectedDateTime
		/// <summary>
		/// Reads the live editor value rather than CSetting, so it reflects edits made since
		/// construction.
		/// </summary>
		public DateTime SelectedDateTime
		{
			get { return deReportDateTime.DateTime; }
		}
		#endregion
		#endregion
		
        public ucDepartmentalAttendanceRegisterSelection()
        {
            InitializeComponent();

			// Applies the shared calendar formatting before a value is assigned, so the loaded
			// date is shown with it.
			IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCalendarXpressions(deReportDateTime);
            this.deReportDateTime.DateTime = IXLEVEX.CSetting.DepartmentalAttendance_Date;
            this.cbShowTotal.Checked = IXLEVEX.CSetting.DepartmentalAttendance_ShowTotal;
            this.cbShowAttended.Checked = IXLEVEX.CSetting.DepartmentalAttendance_ShowAttended;
            this.cbShowAbsent.Checked = IXLEVEX.CSetting.DepartmentalAttendance_ShowAbsent;

            this.cbIncludeInEntries.Checked = IXLEVEX.CSetting.DepartmentalAttendance_IncludeInEntries;
            this.cbIncludeOutEntries.Checked = IXLEVEX.CSetting.DepartmentalAttendance_IncludeOutEntries;

            // Both radio buttons share one group box, so checking one unchecks the other. If both
            // settings were true, the second assignment unchecks rbEmployeeCode, and its handler
            // stores OrderByEmployeeCode as false.
            this.rbEmployeeCode.Checked = IXLEVEX.CSetting.DepartmentalAttendance_OrderByEmployeeCode;
            this.rbFirstnameSurname.Checked = IXLEVEX.CSetting.DepartmentalAttendance_OrderByFirstnameSurname;

            // Binding a non-empty list selects an item, which raises
            // cbDepartment_SelectedIndexChanged and sets the stored department ID and
            // SelectedLanvatiaDepartment from that item.
            this.cbDepartment.DataSource = g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
        }

        /// <summary>
        /// Fires on every edit, including the assignment in the constructor, so the stored date
        /// always follows the editor.
        /// </summary>
        private void deReportDateTime_EditValueChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_Date = deReportDateTime.DateTime;
        }

        private void cbShowTotal_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_ShowTotal = cbShowTotal.Checked;
        }

        private void cbShowAttended_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_ShowAttended = cbShowAttended.Checked;
        }

        private void cbShowAbsent_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_ShowAbsent = cbShowAbsent.Checked;
        }

        private void cbDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null or non-department selection falls to the else branch. That stores ID 0 and
            // clears SelectedLanvatiaDepartment, so callers see no department.
            if (cbDepartment.SelectedItem is IXLEVEX.CLanvatiaDepartment)
            {
                IXLEVEX.CSetting.DepartmentalAttendance_LanvatiaDepartmentID = (cbDepartment.SelectedItem as IXLEVEX.CLanvatiaDepartment).LanvatiaDepartmentID;
                SelectedLanvatiaDepartment = cbDepartment.SelectedItem as IXLEVEX.CLanvatiaDepartment;
            }
            else
            {
                IXLEVEX.CSetting.DepartmentalAttendance_LanvatiaDepartmentID = 0;
                SelectedLanvatiaDepartment = null;
            }
        }

        /// <summary>
        /// The two incorrect-entry options are independent; both, one or neither may be on.
        /// </summary>
        private void cbIncludeInEntries_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_IncludeInEntries = cbIncludeInEntries.Checked;
        }

        private void cbIncludeOutEntries_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_IncludeOutEntries = cbIncludeOutEntries.Checked;
        }

        private void rbEmployeeCode_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_OrderByEmployeeCode = rbEmployeeCode.Checked;
        }

        private void rbFirstnameSurname_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.DepartmentalAttendance_OrderByFirstnameSurname = rbFirstnameSurname.Checked;
        }
    }
}
