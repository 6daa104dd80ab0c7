using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Global = IXLEVEX.Class.Global;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    /// <summary>
    /// Selection panel for the absenteeism report: the day range and the departments. The choices
    /// are kept per user in CSetting.
    /// </summary>
    public partial class ucAbsenteeismReportSelection : ucBaseSelection
    {
        public override DateTime DateStart { get; set; }
        public override DateTime DateEnd { get; set; }

        public CLanvatiaDepartmentList SelectedLanvatiaDepartmentList { get; set; }

        private bool isDepartmentLoading;

        public ucAbsenteeismReportSelection()
        {
            InitializeComponent();

            Global.g_GlobalData.FormatDevExpressCalendarXpressions(deStart);
            Global.g_GlobalData.FormatDevExpressCalendarXpressions(deEnd);
            this.deStart.DateTime = DateTime.Today;
            this.deEnd.DateTime = DateTime.Today;
            this.SetSettings();

            PopulateDepartments();
            LoaddDefaultSettings();
        }

        /// <summary>
        /// Takes the days from the editors; the report runs from the start of the first day to the
        /// start of the last, so both days are walked.
        /// </summary>
        public void SetSettings()
        {
            this.DateStart = this.deStart.DateTime.Date;
            this.DateEnd = this.deEnd.DateTime.Date;
        }

        /// <summary>
        /// Fills the department box with the departments the current user can access and ticks
        /// the ones of the stored selection ("id;id;"), shared with the other reports.
        /// </summary>
        private void PopulateDepartments()
        {
            this.isDepartmentLoading = true;
            CLanvatiaDepartmentList allDepartmentsAccessed = IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;
            foreach (CLanvatiaDepartment cND in allDepartmentsAccessed)
            {
                this.cbDepartmentMultiple.Properties.Items.Add(cND);
            }

            CLanvatiaDepartmentList selectedDepartmentList = new CLanvatiaDepartmentList(false);
            foreach (string sID in CSetting.Reports_SelectedDepartmentList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                CLanvatiaDepartment nd = new CLanvatiaDepartment(Int32.Parse(sID));
                selectedDepartmentList.Add(nd);
                if ((allDepartmentsAccessed.Contains(nd)) && (this.cbDepartmentMultiple.Properties.Items[nd] != null))
                {
                    this.cbDepartmentMultiple.Properties.Items[nd].CheckState = CheckState.Checked;
                }
            }
            this.SelectedLanvatiaDepartmentList = selectedDepartmentList;
            this.isDepartmentLoading = false;
        }

        /// <summary>
        /// Applies the stored day range of the current user; a missing or unreadable value leaves
        /// the editor as it is.
        /// </summary>
        public void LoaddDefaultSettings()
        {
            Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditLoad(this.cbDepartmentMultiple);
            try
            {
                string sFrom = CSetting.GetValue("ReportAbsenteeism_DateFrom", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
                if (!string.IsNullOrEmpty(sFrom))
                {
                    this.deStart.DateTime = Global.g_GlobalData.GetDateFromStringBySettings(sFrom);
                }
                string sTo = CSetting.GetValue("ReportAbsenteeism_DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
                if (!string.IsNullOrEmpty(sTo))
                {
                    this.deEnd.DateTime = Global.g_GlobalData.GetDateFromStringBySettings(sTo);
                }
            }
            catch (Exception)
            { }
            this.SetSettings();
        }

        /// <summary>
        /// Stores the range that LoaddDefaultSettings reads back; call SetSettings first.
        /// </summary>
        public void SaveDefaultSettings()
        {
            CSetting.SetValue("ReportAbsenteeism_DateFrom", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Global.g_GlobalData.CorrectDateTime(this.DateStart));
            CSetting.SetValue("ReportAbsenteeism_DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Global.g_GlobalData.CorrectDateTime(this.DateEnd));
        }

        /// <summary>
        /// Keeps SelectedLanvatiaDepartmentList and the stored ID list in step with the ticked
        /// items.
        /// </summary>
        private void cbDepartmentMultiple_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isDepartmentLoading)
            {
                return;
            }
            Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditSave(cbDepartmentMultiple);
            string selectedDepartment = "";
            CLanvatiaDepartmentList tmpLanvatiaDepartmentList = new CLanvatiaDepartmentList(false);
            foreach (CheckedListBoxItem itm in this.cbDepartmentMultiple.Properties.Items)
            {
                if (itm.CheckState == CheckState.Checked)
                {
                    CLanvatiaDepartment lanvatiaDepartment = itm.Value as CLanvatiaDepartment;
                    tmpLanvatiaDepartmentList.Add(lanvatiaDepartment);
                    selectedDepartment += lanvatiaDepartment.LanvatiaDepartmentID + ";";
                }
            }
            CSetting.Reports_SelectedDepartmentList = selectedDepartment;
            this.SelectedLanvatiaDepartmentList = tmpLanvatiaDepartmentList;
        }
    }
}
