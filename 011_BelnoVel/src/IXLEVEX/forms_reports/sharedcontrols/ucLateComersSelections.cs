/*
 * A WinForms user control that gathers the options for a late-comers report: a date and time
 * range, whether to show late arrivals, early departures or both, a set of departments, and a
 * print layout. The constructor builds the controls, formats both date editors, and fills the
 * department checklist from the departments the current user can access. It then ticks the
 * departments stored as a semicolon-separated ID string and restores the per-user dates, times and
 * radio choices kept in CSetting. SetSettings copies editor and radio state into the public
 * properties, and SaveDefaultSettings writes them back per user, so SetSettings must run first. A
 * loading flag keeps the department change handler from acting while the checklist is filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;

using IXLEVEX.Class;
using FENTEVEX;
using DevExpress.XtraEditors.Controls;
using Global = IXLEVEX.Class.Global;
namespace IXLEVEX.forms_reports.sharedcontrols 
{
    public class ucLateComersSelections : ucBaseSelection
    {
        #region For Date
        public override DateTime DateStart { get; set; }
        public override DateTime DateEnd { get; set; }
        public override string FromHour { get; set; }
        public override string FromMinute { get; set; }
        public override string ToHour { get; set; }
        public override string ToMinute { get; set; }
        public bool LateIn { get; set; }
        public bool EarlyOut { get; set; }
        /// <summary>
        /// Both flags are cleared first and then set from the radios, so nothing from an earlier
        /// call carries over; rbBoth sets LateIn and EarlyOut to true together.
        /// </summary>
        public void SetSettings()
        {
            this.DateStart = this.deStart.DateTime;
            this.DateEnd = this.deEnd.DateTime;
            this.LateIn = false;
            this.EarlyOut = false;
            if ((this.rbLateIn.Checked) || (this.rbBoth.Checked))
            {
                this.LateIn = true;
            }
            if ((this.rbEarlyOut.Checked) || (this.rbBoth.Checked))
            {
                this.EarlyOut = true;
            }

        }
        #endregion
        /// <summary>
        /// Departments are added before the defaults load, so the checked combo already holds its
        /// items when LoaddDefaultSettings formats it. LoadAll only calls LoaddDefaultSettings, so
        /// the saved defaults are applied twice here.
        /// </summary>
        public ucLateComersSelections()
        {
            InitializeComponent();

            SetDateControls();
            PopulateDepartments();

            LoadAll();
            this.LoaddDefaultSettings();
        }

        /// <summary>
        /// Filled in PopulateDepartments from the stored IDs and replaced or cleared by
        /// cbDepartmentMultiple_EditValueChanged.
        /// </summary>
        public CLanvatiaDepartmentList SelectedLanvatiaDepartmentList { get; set; }
        private void PopulateDepartments()
        {
            // While this is true, EditValueChanged events raised by adding and ticking items are
            // ignored.
            this.isDepartmentLoading = true;
            CLanvatiaDepartmentList allDepartmentsAccessed = IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;

            foreach (CLanvatiaDepartment cND in allDepartmentsAccessed)
            {
                this.cbDepartmentMultiple.Properties.Items.Add(cND);
            }

            // A stored value such as "3;7;" splits into "3", "7" and "". The empty piece is
            // skipped below.
            string[] selectedDepartment = CSetting.Reports_SelectedDepartmentList.Split(new char[] { ';' });
            CLanvatiaDepartmentList selectedDepartmentList = new CLanvatiaDepartmentList(false);
            for (int x = 0; x < selectedDepartment.Length; x++)
            {
                if (!string.IsNullOrEmpty(selectedDepartment[x]))
                {
                    CLanvatiaDepartment nd = new CLanvatiaDepartment(Int32.Parse(selectedDepartment[x]));
                    selectedDepartmentList.Add(nd);
                    // An item is ticked only if the user can access that department and the combo
                    // finds a matching item for it.
                    if ((allDepartmentsAccessed.Contains(nd)) && (this.cbDepartmentMultiple.Properties.Items[nd] != null))
                    {
                        this.cbDepartmentMultiple.Properties.Items[nd].CheckState = CheckState.Checked;
                    }
                }
            }
            // This list holds every non-empty stored ID, including ones that were not ticked
            // because the user lacks access to them.
            this.SelectedLanvatiaDepartmentList = selectedDepartmentList;
            this.isDepartmentLoading = false; 
        }

        #region For setting of dates
        void SetDateControls()
        {
            Global.g_GlobalData.FormatDevExpressCalendarXpressions(deStart);
            Global.g_GlobalData.FormatDevExpressCalendarXpressions(deEnd);
        }
        #endregion
        void LoadAll()
        {
            this.LoaddDefaultSettings();
        }

        /// <summary>
        /// Setting the print radios raises their CheckedChanged handlers, which write both print
        /// settings back from the radio state.
        /// </summary>
        public void LoaddDefaultSettings()
        {
            this.rbPerDayPerPage.Checked = CSetting.LatecomersReport_PrintPerDayPerPage;
            this.rbCombined.Checked = CSetting.LatecomersReport_PrintCombined;
            Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditLoad(this.cbDepartmentMultiple);

            try
            {
                // A date is restored only when its date, hour and minute settings are all
                // non-empty; otherwise the editor keeps its current value.
                if (!string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_DateFrom", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) &&
                    !string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_FromHour", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) &&
                    !string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_FromMinute", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                {
                    DateTime tmpDateFrom = Global.g_GlobalData.GetDateFromStringBySettings(CSetting.GetValue("ReportLatecomers_DateFrom", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
                    // The saved date supplies only year, month and day. For example, with hour "8"
                    // and minute "30" the editor gets 08:30:00 on that day.
                    this.deStart.DateTime = new DateTime(tmpDateFrom.Year, tmpDateFrom.Month, tmpDateFrom.Day,
                            Int32.Parse(CSetting.GetValue("ReportLatecomers_FromHour", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)),
                            Int32.Parse(CSetting.GetValue("ReportLatecomers_FromMinute", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)), 0);
                }

                if (!string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) &&
                    !string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_ToHour", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) &&
                    !string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_ToMinute", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                {
                    DateTime tmpDateTo = Global.g_GlobalData.GetDateFromStringBySettings(CSetting.GetValue("ReportLatecomers_DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
                    this.deEnd.DateTime = new DateTime(tmpDateTo.Year, tmpDateTo.Month, tmpDateTo.Day,
                         Int32.Parse(CSetting.GetValue("ReportLatecomers_ToHour", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)),
                         Int32.Parse(CSetting.GetValue("ReportLatecomers_ToMinute", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)), 0);
                }
                // rbLateIn, rbEarlyOut and rbBoth sit directly on this control and form one radio
                // group. Setting one to true unchecks the others, so a later true value wins.
                if (!string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_SelectLateIn", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                {
                    this.rbLateIn.Checked = bool.Parse(CSetting.GetValue("ReportLatecomers_SelectLateIn", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
                }
                if (!string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_SelectEarlyOut", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                {
                    this.rbEarlyOut.Checked = bool.Parse(CSetting.GetValue("ReportLatecomers_SelectEarlyOut", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
                }
                if (!string.IsNullOrEmpty(CSetting.GetValue("ReportLatecomers_SelectBoth", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                {
                    this.rbBoth.Checked = bool.Parse(CSetting.GetValue("ReportLatecomers_SelectBoth", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
                }
            }
            catch (Exception _err)
            { }

            
        }
        
        
        /// <summary>
        /// The dates come from DateStart and DateEnd, which SetSettings fills, but the hours and
        /// minutes are read straight from the editors.
        /// </summary>
        public void SaveDefaultSettings()
        {
            CSetting.SetValue("ReportLatecomers_DateFrom", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Global.g_GlobalData.CorrectDateTime(this.DateStart));
            CSetting.SetValue("ReportLatecomers_DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Global.g_GlobalData.CorrectDateTime(this.DateEnd));
            CSetting.SetValue("ReportLatecomers_FromHour", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, this.deStart.DateTime.Hour.ToString());
            CSetting.SetValue("ReportLatecomers_FromMinute", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, this.deStart.DateTime.Minute.ToString());
            CSetting.SetValue("ReportLatecomers_ToHour", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, this.deEnd.DateTime.Hour.ToString());
            CSetting.SetValue("ReportLatecomers_ToMinute", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, this.deEnd.DateTime.Minute.ToString());


            // Booleans are stored as "True" or "False", which bool.Parse in LoaddDefaultSettings
            // reads back.
            CSetting.SetValue("ReportLatecomers_SelectLateIn", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, this.rbLateIn.Checked.ToString());
            CSetting.SetValue("ReportLatecomers_SelectEarlyOut", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, this.rbEarlyOut.Checked.ToString());
            CSetting.SetValue("ReportLatecomers_SelectBoth", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, this.rbBoth.Checked.ToString());
        }
        /// <summary>
        /// Only the button that becomes checked writes the settings. Both values are written so
        /// that the two stored flags stay opposite.
        /// </summary>
        private void rbPerDayPerPage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbPerDayPerPage.Checked)
            {
                CSetting.LatecomersReport_PrintPerDayPerPage = this.rbPerDayPerPage.Checked;
                CSetting.LatecomersReport_PrintCombined = this.rbCombined.Checked;
            }
        }

        private void rbCombined_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCombined.Checked)
            {
                CSetting.LatecomersReport_PrintPerDayPerPage = this.rbPerDayPerPage.Checked;
                CSetting.LatecomersReport_PrintCombined = this.rbCombined.Checked;
            }
        }


        /// <summary>
        /// True only inside PopulateDepartments.
        /// </summary>
        private bool isDepartmentLoading;
    

        /// <summary>
        /// Keeps SelectedLanvatiaDepartmentList and the stored ID list in step with the ticked
        /// items.
        /// </summary>
        private void cbDepartmentMultiple_EditValueChanged(object sender, EventArgs e)
        {
            // When the checked-items text is empty, the else branch clears the in-memory list but
            // leaves the stored ID string unchanged.
            if ((!this.isDepartmentLoading) && (this.cbDepartmentMultiple.Properties.GetCheckedItems().ToString() != ""))
            {
                Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditSave(cbDepartmentMultiple);
                string selectedDepartment = "";
                CLanvatiaDepartmentList tmpLanvatiaDepartmentList = new CLanvatiaDepartmentList(false);
                foreach (CheckedListBoxItem itm in this.cbDepartmentMultiple.Properties.Items)
                {
                    if (itm.CheckState == CheckState.Checked)
                    {
                        CLanvatiaDepartment lanvatiaDepartment = itm.Value as CLanvatiaDepartment;
                        tmpLanvatiaDepartmentList.Add(lanvatiaDepartment);
                        // This builds a string with a trailing semicolon, such as "3;7;".
                        // PopulateDepartments skips the empty piece it leaves after splitting.
                        selectedDepartment += lanvatiaDepartment.LanvatiaDepartmentID + ";";
                    }
                }
                // This setting is read back by PopulateDepartments the next time the control is
                // built.
                CSetting.Reports_SelectedDepartmentList = selectedDepartment;
                this.SelectedLanvatiaDepartmentList = tmpLanvatiaDepartmentList;
            }
            else
            {
                if (!this.isDepartmentLoading)
                {
                    this.SelectedLanvatiaDepartmentList.Clear();
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, when it exists, before the base control.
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
        /// In the designer layout, rbLateIn and rbPerDayPerPage start checked. The print radios are
        /// grouped inside panel1, apart from the show-only radios. Both date editors allow time
        /// editing. Event handlers are wired only for the two print radios and the department
        /// combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.rbBoth = new System.Windows.Forms.RadioButton();
            this.rbEarlyOut = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rbLateIn = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.deEnd = new DevExpress.XtraEditors.DateEdit();
            this.lblTo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.deStart = new DevExpress.XtraEditors.DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbCombined = new System.Windows.Forms.RadioButton();
            this.rbPerDayPerPage = new System.Windows.Forms.RadioButton();
            this.cbDepartmentMultiple = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartmentMultiple.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(46, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Department:";
            // 
            // rbBoth
            // 
            this.rbBoth.AutoSize = true;
            this.rbBoth.Location = new System.Drawing.Point(323, 46);
            this.rbBoth.Name = "rbBoth";
            this.rbBoth.Size = new System.Drawing.Size(47, 17);
            this.rbBoth.TabIndex = 37;
            this.rbBoth.Text = "Both";
            this.rbBoth.UseVisualStyleBackColor = true;
            // 
            // rbEarlyOut
            // 
            this.rbEarlyOut.AutoSize = true;
            this.rbEarlyOut.Location = new System.Drawing.Point(220, 46);
            this.rbEarlyOut.Name = "rbEarlyOut";
            this.rbEarlyOut.Size = new System.Drawing.Size(73, 17);
            this.rbEarlyOut.TabIndex = 36;
            this.rbEarlyOut.Text = "Early Outs";
            this.rbEarlyOut.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(50, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "Show Only:";
            // 
            // rbLateIn
            // 
            this.rbLateIn.AutoSize = true;
            this.rbLateIn.Checked = true;
            this.rbLateIn.Location = new System.Drawing.Point(135, 46);
            this.rbLateIn.Name = "rbLateIn";
            this.rbLateIn.Size = new System.Drawing.Size(63, 17);
            this.rbLateIn.TabIndex = 34;
            this.rbLateIn.TabStop = true;
            this.rbLateIn.Text = "Late Ins";
            this.rbLateIn.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.AliceBlue;
            this.panel4.Controls.Add(this.deEnd);
            this.panel4.Controls.Add(this.lblTo);
            this.panel4.Location = new System.Drawing.Point(310, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(284, 35);
            this.panel4.TabIndex = 33;
            // 
            // deEnd
            // 
            this.deEnd.EditValue = new System.DateTime(2012, 3, 7, 0, 0, 0, 0);
            this.deEnd.Location = new System.Drawing.Point(38, 6);
            this.deEnd.Name = "deEnd";
            this.deEnd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.deEnd.Properties.Appearance.Options.UseFont = true;
            this.deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEnd.Properties.Mask.EditMask = "D";
            this.deEnd.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.deEnd.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.deEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEnd.Size = new System.Drawing.Size(237, 22);
            this.deEnd.TabIndex = 25;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(12, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 11;
            this.lblTo.Text = "To";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.MistyRose;
            this.panel3.Controls.Add(this.deStart);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(301, 35);
            this.panel3.TabIndex = 32;
            // 
            // deStart
            // 
            this.deStart.EditValue = new System.DateTime(2012, 3, 7, 0, 0, 0, 0);
            this.deStart.Location = new System.Drawing.Point(56, 6);
            this.deStart.Name = "deStart";
            this.deStart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.deStart.Properties.Appearance.Options.UseFont = true;
            this.deStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStart.Properties.Mask.EditMask = "D";
            this.deStart.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.deStart.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.deStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deStart.Size = new System.Drawing.Size(234, 22);
            this.deStart.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 20);
            this.label3.TabIndex = 21;
            this.label3.Text = "From";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Print Records:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbCombined);
            this.panel1.Controls.Add(this.rbPerDayPerPage);
            this.panel1.Location = new System.Drawing.Point(128, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(339, 31);
            this.panel1.TabIndex = 41;
            // 
            // rbCombined
            // 
            this.rbCombined.AutoSize = true;
            this.rbCombined.Location = new System.Drawing.Point(119, 7);
            this.rbCombined.Name = "rbCombined";
            this.rbCombined.Size = new System.Drawing.Size(72, 17);
            this.rbCombined.TabIndex = 38;
            this.rbCombined.Text = "Combined";
            this.rbCombined.UseVisualStyleBackColor = true;
            this.rbCombined.CheckedChanged += new System.EventHandler(this.rbCombined_CheckedChanged);
            // 
            // rbPerDayPerPage
            // 
            this.rbPerDayPerPage.AutoSize = true;
            this.rbPerDayPerPage.Checked = true;
            this.rbPerDayPerPage.Location = new System.Drawing.Point(7, 7);
            this.rbPerDayPerPage.Name = "rbPerDayPerPage";
            this.rbPerDayPerPage.Size = new System.Drawing.Size(106, 17);
            this.rbPerDayPerPage.TabIndex = 37;
            this.rbPerDayPerPage.TabStop = true;
            this.rbPerDayPerPage.Text = "Per day per page";
            this.rbPerDayPerPage.UseVisualStyleBackColor = true;
            this.rbPerDayPerPage.CheckedChanged += new System.EventHandler(this.rbPerDayPerPage_CheckedChanged);
            // 
            // cbDepartmentMultiple
            // 
            this.cbDepartmentMultiple.Location = new System.Drawing.Point(135, 68);
            this.cbDepartmentMultiple.Name = "cbDepartmentMultiple";
            this.cbDepartmentMultiple.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDepartmentMultiple.Size = new System.Drawing.Size(332, 20);
            this.cbDepartmentMultiple.TabIndex = 42;
            this.cbDepartmentMultiple.EditValueChanged += new System.EventHandler(this.cbDepartmentMultiple_EditValueChanged);
            // 
            // ucLateComersSelections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cbDepartmentMultiple);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.rbBoth);
            this.Controls.Add(this.rbEarlyOut);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.rbLateIn);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Name = "ucLateComersSelections";
            this.Size = new System.Drawing.Size(893, 121);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartmentMultiple.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Left null here, so Dispose skips it unless something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbBoth;
        private System.Windows.Forms.RadioButton rbEarlyOut;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbLateIn;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.DateEdit deEnd;
        private DevExpress.XtraEditors.DateEdit deStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbCombined;
        private System.Windows.Forms.RadioButton rbPerDayPerPage;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbDepartmentMultiple;
    }
}
