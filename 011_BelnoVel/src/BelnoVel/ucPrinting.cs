/*
 * Collects report options (date range, department or employee selection, columns, ordering, page
 * and empty-value settings) and saves them per user through CSetting. It raises
 * ExecutePreviewReport, ExecutePrint or ExportData so the host can load data, and the host then
 * calls PreviewReport or PrintCurrentDocument with DataTables. Those calls go through
 * BuildDocument, which trims the tables to the chosen columns and fills a ReportClass whose print
 * document the preview control pages and zooms through. IsLoading keeps handlers from saving while
 * controls are being filled, and isDepartmentLoading and isDepartmentSelection keep the department
 * and employee pickers from undoing each other's changes. Progress and cancel go through a modal
 * busy form that is created lazily.
 */
using IXLEVEX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using ReportLibrary;
using IXLEVEX.General;

using IXLEVEX.Class;

namespace BelnoVel
{
    public partial class ucPrinting : UserControl
    {

        /// <summary>
        /// Backing instance for MyfrmBusy; always reach it through that property so a disposed form
        /// gets replaced.
        /// </summary>
        frmBusy frmBusy;
        /// <summary>
        /// The ReportClass from the latest BuildDocument call; the page label reads its TotalPages.
        /// It stays null until a report has been built.
        /// </summary>
        ReportClass objRepLib;
        /// <summary>
        /// Starts true so that handlers guarded by it (report setup combo, order-by radios) do
        /// nothing while the constructor sets controls from saved values.
        /// </summary>
        private bool IsLoading = true;
        private CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();

        #region BasicVariables

        /// <summary>
        /// Raised by the Preview button after settings are saved and the old preview is cleared;
        /// the subscriber is expected to load data and call PreviewReport.
        /// </summary>
        public event Action ExecutePreviewReport;

        /// <summary>
        /// Raised by btnBuildReport_Click when that handler runs and has a subscriber.
        /// </summary>
        public event Action BuildReport;

        /// <summary>
        /// Filled in SaveSettings from the layout combo's selected item; it is null when nothing in
        /// the combo is a CUserReportSetup.
        /// </summary>
        public CUserReportSetup SelectedReportSetup { get; set; }

        /// <summary>
        /// The designer hides the layout label and combo; a host calls this to reveal them.
        /// </summary>
        public void ShowUserReportSetupSelection()
        {
            // Only the label and combo become visible; their contents come from
            // RefreshReportSetupBox.
            lblPrintLayout.Visible = true;
            cbUserReportSetup.Visible = true;
        }

        /// <summary>
        /// Rebinds the layout combo to the current user's saved layouts and reselects the one
        /// stored in Reports_SelectedUserReportSetupID.
        /// </summary>
        public void RefreshReportSetupBox()
        {
            // Binding and SelectedValue below raise SelectedIndexChanged, and this flag stops that
            // handler from overwriting the stored layout ID with whatever item binding selects
            // first.
            IsLoading = true;

            string strSQL;

            // Selects only the layouts of the logged-in user, sorted by name so the list reads
            // alphabetically.
            strSQL = "\r\nselect * from tbluserReportSetup where LanvatiaUserID = " + IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID + " order by [Name]\r\n";

            var objLanvatiaUserReportSetups = new CUserReportSetupList(strSQL);

            // DisplayMember and ValueMember are set before DataSource so the combo shows names and
            // SelectedValue yields IDs from the first bind.
            cbUserReportSetup.DisplayMember = "Name";
            cbUserReportSetup.ValueMember = "UserReportSetupID";
            cbUserReportSetup.DataSource = objLanvatiaUserReportSetups;

            var iUserReportSetupID = IXLEVEX.CSetting.Reports_SelectedUserReportSetupID;

            // Zero or less means no layout has been stored, and the combo keeps the first item
            // that binding gave it.
            if (iUserReportSetupID > 0)
            {
                cbUserReportSetup.SelectedValue = iUserReportSetupID;
            }


            // Sets the flag false whatever it was before, so in the constructor every step after
            // this call runs with IsLoading already false.
            IsLoading = false;
        }

        /// <summary>
        /// Hour and minute text for the time filter: 00:00 to 23:59 by default, replaced by
        /// Hour_From/Minute_From/Hour_To/Minute_To when saved, and copied to ucReportData on sync.
        /// </summary>
        string m_startHour = "00";
        string m_startMinute = "00";
        string m_endHour = "23";
        string m_endMinute = "59";

        /// <summary>
        /// Set in BuildDocument to the ReportClass print document, then given to the preview
        /// control or to the print dialog.
        /// </summary>
        public PrintDocument PrintDocument { get; set; }

        /// <summary>
        /// Copied from rbLandscape in SaveSettings and passed to ReportClass.IsLandscape in
        /// BuildDocument.
        /// </summary>
        public bool IsLandscape
        {
            get;
            set;
        }

        public List<string> CustomColumns
        {
            get;
            set;
        }

        /// <summary>
        /// Plain pass-through to m_startHour, so values arrive as text such as "08"; they are not
        /// checked against a range.
        /// </summary>
        public string StartHour
        {
            get
            {
                return m_startHour;
            }

            set
            {
                m_startHour = value;
            }
        }
        public string StartMinute
        {
            get
            {
                return m_startMinute;
            }

            set
            {
                m_startMinute = value;
            }
        }

        public string EndHour
        {
            get
            {
                return m_endHour;
            }

            set
            {
                m_endHour = value;
            }
        }
        public string EndMinute
        {
            get
            {
                return m_endMinute;
            }

            set
            {
                m_endMinute = value;
            }
        }

        /// <summary>
        /// Read from the editor on every get, so it always matches what the user currently sees.
        /// </summary>
        public DateTime DateStart
        {
            get
            {
                return deStart.DateTime;
            }
        }

        public DateTime DateEnd
        {
            get
            {
                return deEnd.DateTime;
            }
        }

        /// <summary>
        /// Creates the busy form on first use or after it has been disposed, and subscribes the new
        /// instance's Cancel to frmBusy_Cancel. Every Busy* setter goes through here.
        /// </summary>
        frmBusy MyfrmBusy
        {
            get
            {
                if (frmBusy == null || frmBusy.IsDisposed)
                {
                    frmBusy = new frmBusy();
                    frmBusy.Cancel += frmBusy_Cancel;
                }
                return frmBusy;
            }
        }

        /// <summary>
        /// Write-only; it forwards to the busy form, creating it first if needed.
        /// </summary>
        public bool BusyShowCancel
        {
            set
            {
                MyfrmBusy.ShowCancel = value;
            }
        }

        /// <summary>
        /// Setting true opens the busy form with ShowDialog, which is modal and blocks the caller
        /// until the form closes; setting false closes it. PrintingCompleted and
        /// PrintCurrentDocument both set it false.
        /// </summary>
        public bool BusyShow
        {
            set
            {
                // The progress bar is made visible on every show or close, whatever the value.
                MyfrmBusy.ProgressBarVisibile = true;
                if (value)
                    MyfrmBusy.ShowDialog();
                else
                {
                    MyfrmBusy.Close();
                }
            }
        }

        #endregion

        #region InvertDefaultSettings

        /// <summary>
        /// These three mirror the Empty Values radio buttons and are copied in SaveSettings;
        /// GetEmptyDisplay reads them in order.
        /// </summary>
        public bool DisplayZero { get; set; }

        public bool DisplayZeroDot { get; set; }

        public bool DisplayNothing { get; set; }

        #endregion

        #region ProgressReporter



        /// <summary>
        /// Last-reported counters, kept between calls so each BusyText update can show all four
        /// numbers even though one call reports only one of them.
        /// </summary>
        int iTotalEmployees, iCurrentEmployee, iTotalRecords, iCurrentRecord;

        /// <summary>
        /// sState says which counter iProgress updates: "TotalEmployees" also sets the bar maximum,
        /// "CurrentEmployee" also moves the bar, and the two record states only change the text. An
        /// unknown state updates nothing but the text. With 3 of 10 employees, sTypeLoaded
        /// "employees" and 40 of 200 records, the text is "3 of 10 employees loaded." and, on a new
        /// line, "40 of 200 records loaded.".
        /// </summary>
        public void ReportProgress(int iProgress, string sState, string sTypeLoaded)
        {
            if (sState == "TotalEmployees")
            {
                iTotalEmployees = iProgress;
                BusyMaximum = iTotalEmployees;
            }
            else if (sState == "CurrentEmployee")
            {
                iCurrentEmployee = iProgress;
                BusyValue = iCurrentEmployee;
            }
            else if (sState == "TotalRecords")
            {
                iTotalRecords = iProgress;
            }
            else if (sState == "CurrentRecord")
            {
                iCurrentRecord = iProgress;
            }

            // update the inform
            BusyText = iCurrentEmployee + " of " + iTotalEmployees + " " + sTypeLoaded + " loaded.\r\n" + iCurrentRecord + " of " + iTotalRecords + " records loaded.";

        }

        /// <summary>
        /// Turns the busy form's Cancel into this control's Cancelled event; it does nothing when
        /// no one has subscribed.
        /// </summary>
        private void frmBusy_Cancel()
        {
            if (Cancelled != null)
            {
                Cancelled();
            }
        }

        /// <summary>
        /// Write-only; the text replaces the busy form's progress message.
        /// </summary>
        public string BusyText
        {
            set
            {
                MyfrmBusy.Progress = value;
            }
        }

        public int BusyMaximum
        {
            set
            {
                MyfrmBusy.ProgressBarMaximum = value;
            }
        }

        public int BusyValue
        {
            set
            {
                MyfrmBusy.ProgressBarValue = value;
            }
        }

        /// <summary>
        /// Raised when the user cancels in the busy form; the subscriber decides how to stop
        /// loading.
        /// </summary>
        public event Action Cancelled;

        #endregion

        #region Selecting

        /// <summary>
        /// Updated by PopulateDepartments at start-up and by SelectDepartments after that;
        /// PopulateEmployees, SetReportLogo and SyncReportDataAndPrintData read it.
        /// </summary>
        public CLanvatiaDepartmentList SelectedLanvatiaDepartmentList { get; set; }
        /// <summary>
        /// Set by PopulateEmployees from the saved IDs and by SelectEmployees from the checked
        /// items.
        /// </summary>
        public CLanvatiaEmployeeList SelectedLanvatiaEmployeeList { get; set; }

        /// <summary>
        /// Not set anywhere in this class; SetReportLogo reads them to pick a department or
        /// employee logo, so the host must set them first.
        /// </summary>
        public bool ViewByDepartment { get; set; }
        public bool ViewByEmployee { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters: departments are loaded before SetDefaults restores the radio
        /// buttons (checking rbDepartment triggers SelectDepartments), and RefreshReportSetupBox
        /// clears IsLoading before the message counter and landscape setting are applied.
        /// </summary>
        public ucPrinting()
        {

            InitializeComponent();
            
            // Gives the employee picker's popup a minimum size of 332 x 250, matching the editor's
            // 332-pixel width.
            cbEmployeesMultiple.Properties.PopupFormMinSize = new Size(332, 250);
            

            // Matches the setting text exactly; any other value, including an empty one, labels
            // the button "VIP Code".
            if (IXLEVEX.CSetting.EmployeeCodeDisplay == "Clock System Code")
            {
                rbOrderCode.Text = "Clock Code";
            }
            else
            {
                rbOrderCode.Text = "VIP Code";
            }

            SetDateControls();

            // Wired in code rather than in the designer so that page changes update lblCurrentPage
            // and txtJumpPage.
            ppcPreview.StartPageChanged += new EventHandler(ppcPreview_StartPageChanged);

            // Sets the standard enabled states before departments and saved defaults are loaded,
            // so the saved values are restored into enabled controls.
            SetStandard();

            PopulateDepartments();

            SetDefaults();

            // Loads the department links for the current user and decides whether preview and
            // print are allowed.
            var objPermittedDepartmentList = new CLanvatiaUserLanvatiaDepartmentList(false);
            objPermittedDepartmentList.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equals, IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            objPermittedDepartmentList.Reload();

            RefreshReportSetupBox();

            // A user with no department links can neither preview nor print; the control still
            // loads, and only these two buttons are disabled.
            if(objPermittedDepartmentList.Count == 0)
            {
                btnPreview.Enabled = false;
                btnPrint.Enabled = false;
                MessageBox.Show("You do not have access to any departments. Please contact your administrator.");
            }
            else if (!IXLEVEX.Class.Global.g_GlobalData.HasAccessToDepartment(0, objPermittedDepartmentList))
            {
                // Department 0 is passed to HasAccessToDepartment; when that check fails, the
                // report is forced to department mode.
                rbDepartment.Checked = true;
            }

            //Check for message popup

            if (string.IsNullOrEmpty(CSetting.GetValue("ShowOrderMessageCount", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) || int.Parse(CSetting.GetValue("ShowOrderMessageCount", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) < 3)
            {
                // Shows the ordering hint while the stored count is missing or below 3, and
                // tmrPopup hides it after 7 seconds.
                lblMessage.Visible = true;
                tmrPopup.Start();

                // The stored count goes from missing to 1, then 2, then 3, so the hint appears on
                // three loads and then stops. A stored value that is not a number makes int.Parse
                // throw.
                var iCount=1;
                #region Load Counter thats saved in settings
                    if(!string.IsNullOrEmpty(CSetting.GetValue("ShowOrderMessageCount", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
                        iCount = int.Parse(CSetting.GetValue("ShowOrderMessageCount", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)) + 1;
                #endregion

                CSetting.SetValue("ShowOrderMessageCount", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, iCount.ToString());
            }

            // Saved per user by SaveSettings as "True" or "False"; when nothing is stored, the
            // designer's Landscape default stays.
            string strIsLandscapeSetting = CSetting.GetValue("PrintingSettings_PageTypeIsLandscape", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            if(!string.IsNullOrEmpty(strIsLandscapeSetting))
            {
                // bool.Parse accepts only true/false text (any case); other text throws here in
                // the constructor.
                rbLandscape.Checked = bool.Parse(strIsLandscapeSetting);
                rbPortrait.Checked = !bool.Parse(strIsLandscapeSetting);
            }

            IsLoading = false;

        }

        

        /// <summary>
        /// Both date editors get the same shared calendar formatting before SetDefaults puts values
        /// into them.
        /// </summary>
        private void SetDateControls()
        {
            IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCalendarXpressions(deStart);
            IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCalendarXpressions(deEnd);
        }

        /// <summary>
        /// Raised by the Export button when DataTableForCSVExport is null, leaving the export to
        /// the subscriber.
        /// </summary>
        public event Action ExportData;

        #endregion

        #region CustomDisplayInformation

        /// <summary>
        /// Daily-register mode reports on departments for a single start date: the end date and the
        /// employee picker are hidden, department mode is forced, and the Department column is
        /// locked on.
        /// </summary>
        public void SetForDailyRegister()
        {
            lblTo.Visible = false;
            rbEmployee.Visible = false;
            cbEmployeesMultiple.Visible = false;
            rbDepartment.Checked = true;
            cbxUserId.Enabled = false;
            cbxName.Enabled = false;
            cbxDepartment.Checked = true;
            cbxDepartment.Enabled = false;
            cbxDescription.Enabled = false;
            panDateTo.Visible = false;
            flpColumns.Enabled = false;
        }

        /// <summary>
        /// Enables the advanced group but leaves only Show Grand Totals and Show Export Batch
        /// Values usable.
        /// </summary>
        public void SetForBasicReports()
        {
            flpColumns.Enabled = true;
            cbShowShfitColumns.Enabled = false;
            cbShowOvertimeColumns.Enabled = false;
            cbShowDailyTotals.Enabled = false;
            cbShowGrandTotals.Enabled = true;
            gbShowAdvanced.Enabled = true;
        }

        /// <summary>
        /// Enables the column choices and the employee radio and shows lblTo. It changes no other
        /// Visible flag, so panDateTo and the employee picker stay hidden when this runs after
        /// SetForDailyRegister.
        /// </summary>
        public void SetStandard()
        {
            lblTo.Visible = true;
            rbEmployee.Enabled = true;
            cbxUserId.Enabled = true;
            cbxName.Enabled = true;
            cbxDepartment.Enabled = true;
            cbxDescription.Enabled = true;
            flpColumns.Enabled = true;
            gbShowAdvanced.Enabled = false;
        }

        /// <summary>
        /// Only enables the advanced group; the enabled state of each checkbox in it is left as the
        /// previous mode set it.
        /// </summary>
        public void SetForEmployeeReport()
        {
            gbShowAdvanced.Enabled = true;
        }

        #endregion

        #region SetDefaultsByUser

        /// <summary>
        /// Loads the saved DateFrom/DateTo into the editors, sets the pickers' formatting, and then
        /// applies the remaining saved options through SetDefaultsFromProperties.
        /// </summary>
        private void SetDefaults()
        {
            DateTime dtmStartSet;
            DateTime dtmSetEnd;

            dtmStartSet = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtmSetEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            // Both settings are per user and are written by the date editors' change handlers with
            // Convert.ToString, which uses the current culture.
            string strStartValue = IXLEVEX.CSetting.GetValue("DateFrom",IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            string strEndValue = IXLEVEX.CSetting.GetValue("DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);

            // The pattern is supplied both on the format info and directly to TryParseExact; the
            // direct argument is the one parsing uses.
            System.Globalization.DateTimeFormatInfo info = new System.Globalization.DateTimeFormatInfo();
            info.LongDatePattern = "dd-MM-yyyy hh:mm:ss tt";

            // First tries the exact pattern "dd-MM-yyyy hh:mm:ss tt". If that fails,
            // DateTime.Parse tries the culture's own formats, which covers values written by
            // Convert.ToString. If Parse throws, including when no setting exists, today's short
            // date is stored and DateTime.Now is used.
            try
            {
                if (!DateTime.TryParseExact(strStartValue, "dd-MM-yyyy hh:mm:ss tt", info, System.Globalization.DateTimeStyles.AllowInnerWhite, out dtmStartSet))
                {
                    dtmStartSet = DateTime.Parse(strStartValue);   
                }
            }
            catch (Exception)
            {
                CSetting.SetValue("DateFrom", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, DateTime.Now.ToShortDateString());
                dtmStartSet = DateTime.Now;
            }

            // The end date follows the same three steps as the start date: exact pattern, then
            // culture parse, then today.
            try
            {
                if (!DateTime.TryParseExact(strEndValue, "dd-MM-yyyy hh:mm:ss tt", info, System.Globalization.DateTimeStyles.AllowInnerWhite, out dtmSetEnd))
                {
                    dtmSetEnd = DateTime.Parse(strEndValue);   
                }
            }
            catch (Exception)
            {
                CSetting.SetValue("DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, DateTime.Now.ToShortDateString());
                dtmSetEnd = DateTime.Now;
            }

            // Start goes in before end; the editors' change handlers may adjust the other date if
            // the loaded range is reversed.
            deStart.DateTime = dtmStartSet;
            deEnd.DateTime = dtmSetEnd;

            IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditLoad(cbDepartmentMultiple);
            IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditLoad(cbEmployeesMultiple);

             SetDefaultsFromProperties();

        }

        #endregion

        /// <summary>
        /// Checks in a fixed order: "0" if DisplayZero, otherwise "00:00" if DisplayZeroDot,
        /// otherwise an empty string. These flags are only current after SaveSettings has run.
        /// </summary>
        public string GetEmptyDisplay()
        {
            if (DisplayZero)
                return "0";
            if (DisplayZeroDot)
                return "00:00";
            return "";
        }

        #region SelectingManipulation

        /// <summary>
        /// Fills the department picker with the user's accessible departments and checks the ones
        /// saved in Reports_SelectedDepartmentList.
        /// </summary>
        private void PopulateDepartments()
        {
            // While this is true, SelectDepartments and PopulateEmployees do nothing, so checking
            // saved items below does not save the list again or reload employees halfway through.
            isDepartmentLoading = true;

            bool isDepartmentSelected = false;

            CLanvatiaDepartmentList objPermittedDepartmentList = IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.Get_LanvatiaDepartmentList_WithAccess;

            foreach (CLanvatiaDepartment objLanvatiaDepartment in objPermittedDepartmentList)
            {
                cbDepartmentMultiple.Properties.Items.Add(objLanvatiaDepartment);
            }

            // Now look for existing values!!!
            string[] lstDepartmentIDs = IXLEVEX.CSetting.Reports_SelectedDepartmentList.Split(';');

            // The saved list is IDs each followed by ";", so "4;9;" splits into "4", "9" and an
            // empty last entry, which the empty check skips.
            CLanvatiaDepartmentList objListToSelect = new CLanvatiaDepartmentList(false);

            for (int i = 0; i < lstDepartmentIDs.Length; i++)
            {
                if (!string.IsNullOrEmpty(lstDepartmentIDs[i]))
                {
                    CLanvatiaDepartment objLanvatiaDepartment = new CLanvatiaDepartment(int.Parse(lstDepartmentIDs[i]));
                    objListToSelect.Add(objLanvatiaDepartment);
                    // An item is checked only if the department is in the permitted list and the
                    // picker's indexer finds it among its items.
                    if (objPermittedDepartmentList.Contains(objLanvatiaDepartment) && cbDepartmentMultiple.Properties.Items[objLanvatiaDepartment] != null)
                    {
                        cbDepartmentMultiple.Properties.Items[objLanvatiaDepartment].CheckState = System.Windows.Forms.CheckState.Checked;
                        isDepartmentSelected = true;
                    }
                }
            }

            // Assigned before the loading flag is cleared, so PopulateEmployees below sees the
            // restored list.
            SelectedLanvatiaDepartmentList = objListToSelect;

            isDepartmentLoading = false;

            // Employees load only if at least one saved department was actually checked; otherwise
            // the employee picker stays empty.
            if (isDepartmentSelected)
                PopulateEmployees();

        }

        /// <summary>
        /// Reloads the employee picker from SelectedLanvatiaDepartmentList for the current date
        /// range. It orders by name when rbOrderNameSurname is checked and by code otherwise, then
        /// rechecks the employees saved in Reports_SelectedEmployeeList.
        /// </summary>
        private void PopulateEmployees()
        {
            // Skipped while departments are loading, or before any department list exists.
            if (!isDepartmentLoading && SelectedLanvatiaDepartmentList != null)
            {
                cbEmployeesMultiple.Properties.Items.Clear();
                // Clearing PopupControl as well as Items means the picker's popup is built from
                // the new items.
                cbEmployeesMultiple.Properties.PopupControl = null;
                CLanvatiaEmployeeList objEmployeeList = CLanvatiaDepartment.GetLanvatiaEmployeeList(SelectedLanvatiaDepartmentList, deStart.DateTime, deEnd.DateTime, rbOrderNameSurname.Checked);

                foreach (var objLanvatiaEmployee in objEmployeeList)
                {
                    cbEmployeesMultiple.Properties.Items.Add(objLanvatiaEmployee);
                }

                // Same "id;" format as the department list; empty entries between separators are
                // skipped.
                string[] lstEmployeeIDs = IXLEVEX.CSetting.Reports_SelectedEmployeeList.Split(';');

                CLanvatiaEmployeeList objListToSelect = new CLanvatiaEmployeeList(false);

                for (int i = 0; i < lstEmployeeIDs.Length; i++)
                {
                    if (!string.IsNullOrEmpty(lstEmployeeIDs[i]))
                    {
                        var objLanvatiaEmployee = new CLanvatiaEmployee(int.Parse(lstEmployeeIDs[i]));
                        
                        objListToSelect.Add(objLanvatiaEmployee);
                        // Only saved employees that appear in the reloaded list get checked, so
                        // employees outside the new departments or date range stay unchecked.
                        if (objEmployeeList.Contains(objLanvatiaEmployee ))
                        {
                            cbEmployeesMultiple.Properties.Items[objLanvatiaEmployee].CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                }

                SelectedLanvatiaEmployeeList = objListToSelect;
            }
        }

        bool m_ShowExportBatchValues;

        /// <summary>
        /// The getter reads the checkbox directly. The setter also checks the box, which raises
        /// cbExportValues_CheckedChanged only when the value actually changes.
        /// </summary>
        public bool ShowExportBatchValues
        {
            get { return cbExportValues.Checked; }
            set 
            { 
                cbExportValues.Checked = value; 
                m_ShowExportBatchValues = value;
            }
        }

        /// <summary>
        /// Set by PopulateDepartments while it restores saved checks; SelectDepartments and
        /// PopulateEmployees ignore calls while it is true.
        /// </summary>
        private bool isDepartmentLoading = false;
        /// <summary>
        /// True while SelectDepartments is saving and reloading employees. SelectEmployees runs
        /// then without switching the report to employee mode.
        /// </summary>
        private bool isDepartmentSelection = false;

        /// <summary>
        /// Every change of department checks saves the selection and reloads the employees.
        /// </summary>
        private void cbDepartmentMultiple_EditValueChanged(object sender, EventArgs e)
        {
            SelectDepartments();
        }

        private void cbEmployeesMultiple_EditValueChanged(object sender, EventArgs e)
        {
            SelectEmployees();
        }

        /// <summary>
        /// Switches the report to department mode, saves the checked department IDs as "id;" text,
        /// stores them as SelectedLanvatiaDepartmentList, and reloads the employee picker from
        /// them.
        /// </summary>
        private void SelectDepartments()
        {
            // GetCheckedItems gives an empty string when nothing is checked. Clearing every
            // department therefore leaves the saved list and SelectedLanvatiaDepartmentList as
            // they were.
            if (!isDepartmentLoading && (cbDepartmentMultiple.Properties.GetCheckedItems()).ToString() != "")
            {
                isDepartmentSelection = true;
                // Checking rbDepartment raises its CheckedChanged, which calls this method again
                // when the button was not already checked.
                rbDepartment.Checked = true;
                IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditSave(cbDepartmentMultiple);
                
                // Copies the department popup's size to the employee popup so both open at the
                // same size.
                cbEmployeesMultiple.Properties.PopupFormSize = cbDepartmentMultiple.Properties.PopupFormSize;

                string strForSave = "";
                CLanvatiaDepartmentList objReturnList = new CLanvatiaDepartmentList(false);
                CLanvatiaDepartment objLanvatiaDepartment;

                //Get your selection listbox items

                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in cbDepartmentMultiple.Properties.Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        objLanvatiaDepartment = (item.Value as CLanvatiaDepartment);
                        objReturnList.Add(objLanvatiaDepartment);
                        // Two checked departments with IDs 4 and 9 give "4;9;", the format
                        // PopulateDepartments splits on start-up.
                        strForSave += objLanvatiaDepartment.LanvatiaDepartmentID + ";";
                    }
                }

                IXLEVEX.CSetting.Reports_SelectedDepartmentList = strForSave;
                SelectedLanvatiaDepartmentList = objReturnList;
                // Employees reload only after the new department list is set, because
                // PopulateEmployees reads SelectedLanvatiaDepartmentList.
                PopulateEmployees();

                isDepartmentSelection = false;
            }
        }

        /// <summary>
        /// Saves the checked employees as "id;" text and as SelectedLanvatiaEmployeeList. When
        /// nothing is checked the saved list stays as it was, as with departments.
        /// </summary>
        private void SelectEmployees()
        {

            // Unlike SelectDepartments, this method has no loading guard; only an empty checked
            // set stops it.
            if ((cbEmployeesMultiple.Properties.GetCheckedItems()).ToString() != "")
            {
                // During a department selection the employee radio is left alone, so the report
                // stays in department mode.
                if (!isDepartmentSelection)
                    rbEmployee.Checked = true;
                IXLEVEX.Class.Global.g_GlobalData.FormatDevExpressCheckedComboBoxEditSave(cbEmployeesMultiple);

                // Copies the employee popup's size to the department popup, the reverse of
                // SelectDepartments.
                cbDepartmentMultiple.Properties.PopupFormSize = cbEmployeesMultiple.Properties.PopupFormSize;

                string strForSave = "";
                CLanvatiaEmployeeList objReturnList = new CLanvatiaEmployeeList(false);

                //Get your selection listbox items

                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in cbEmployeesMultiple.Properties.Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        strForSave += (item.Value as CLanvatiaEmployee).LanvatiaEmployeeID + ";";
                        objReturnList.Add(item.Value as CLanvatiaEmployee);
                    }
                }

                SelectedLanvatiaEmployeeList = objReturnList;

                IXLEVEX.CSetting.Reports_SelectedEmployeeList = strForSave;

            }
        }

        #endregion

        #region AssignProperties

        /// <summary>
        /// Restores the per-user options that SaveSettings writes. An empty value means nothing was
        /// saved and leaves the designer default, except for ordering, which always sets a radio.
        /// Any value that is not "True" or "False" makes bool.Parse throw.
        /// </summary>
        private void SetDefaultsFromProperties()
        {

            // Runs while IsLoading is still true, so the order radios' CheckedChanged handlers
            // neither save nor reload here.
            rbOrderCode.Checked = CSetting.Reports_OrderByCode;
            rbOrderNameSurname.Checked = !CSetting.Reports_OrderByCode;

            var strLanvatiaEmployeeID = IXLEVEX.CSetting.GetValue("EmployeeId", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            var strLanvatiaDepartmentID = IXLEVEX.CSetting.GetValue("LanvatiaDepartmentID", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);

            //remember the rndio buttons

            if (IXLEVEX.CSetting.GetValue("Print_PrintDepartment", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                // rbDepartment and rbEmployee share a container, so checking one unchecks the
                // other; their handlers call SelectDepartments or SelectEmployees.
                rbDepartment.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_PrintDepartment", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (IXLEVEX.CSetting.GetValue("Print_PrintEmployee", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                rbEmployee.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_PrintEmployee", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            //check the appropriate boxes

            if (IXLEVEX.CSetting.GetValue("Print_CheckedCode", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbxUserId.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_CheckedCode", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (IXLEVEX.CSetting.GetValue("Print_ChckedName", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbxName.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_ChckedName", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (IXLEVEX.CSetting.GetValue("Print_CheckedDepartment", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbxDepartment.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_CheckedDepartment", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (IXLEVEX.CSetting.GetValue("Print_CheckedDescription", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbxDescription.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_CheckedDescription", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            //totals and shifts columns
            if (IXLEVEX.CSetting.GetValue("Print_ShowDailyTotals", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbShowDailyTotals.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_ShowDailyTotals", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (IXLEVEX.CSetting.GetValue("Print_ShowGrandTotals", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbShowGrandTotals.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_ShowGrandTotals", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (IXLEVEX.CSetting.GetValue("Print_ShowShifts", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbShowShfitColumns.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_ShowShifts", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (IXLEVEX.CSetting.GetValue("Print_ShowOvertimes", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbShowOvertimeColumns.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_ShowOvertimes", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            //hours filter from

            if (IXLEVEX.CSetting.GetValue("Hour_From", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                // Hours and minutes are kept as the stored text and not parsed.
                StartHour = IXLEVEX.CSetting.GetValue("Hour_From", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            }

            if (IXLEVEX.CSetting.GetValue("Hour_To", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                EndHour = IXLEVEX.CSetting.GetValue("Hour_To", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            }

            //min filter from

            if (IXLEVEX.CSetting.GetValue("Minute_From", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                StartMinute = IXLEVEX.CSetting.GetValue("Minute_From", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            }

            //Min filter to

            if (IXLEVEX.CSetting.GetValue("Minute_To", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                EndMinute = IXLEVEX.CSetting.GetValue("Minute_To", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            }

            //session check
            if (IXLEVEX.CSetting.GetValue("Reports_ShowOnlyValid", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != "")
            {
                cbValidEntries.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Reports_ShowOnlyValid", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            if (!string.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("Reports_ShowCalendarDays", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
            {
                // Calendar and working days are set from one stored flag, so exactly one of the
                // two ends up checked.
                rbCalendarDays.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Reports_ShowCalendarDays", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
                rbWorkingDays.Checked = !bool.Parse(IXLEVEX.CSetting.GetValue("Reports_ShowCalendarDays", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }

            //order by level one

            if (IXLEVEX.CSetting.GetValue("Reports_OrderPrimaryBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "tblLanvatiaDepartment.DisplayName")
            {
                // The stored value is an SQL order expression, and the comparison is exact text. A
                // missing or different value falls to the name option, so a user with nothing
                // saved gets name ordering, not the designer's department default.
                rbOrderFirstDepartment.Checked = true;
            }
            else if (IXLEVEX.CSetting.GetValue("Reports_OrderPrimaryBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Convert(float, tblLanvatiaEmployee.ClockSystemCode)")
            {
                rbOrderFirstCode.Checked = true;
            }
            else
            {
                rbOrderFirstName.Checked = true;
            }

            //order by level two

            if (IXLEVEX.CSetting.GetValue("Reports_OrderSecondBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "tblLanvatiaDepartment.DisplayName")
            {
                // The second-level order follows the same rule: department and code expressions
                // are matched exactly, and anything else selects name.
                rbOrderSecondDepartment.Checked = true;
            }
            else if (IXLEVEX.CSetting.GetValue("Reports_OrderSecondBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) == "Convert(float, tblLanvatiaEmployee.ClockSystemCode)")
            {
                rbOrderSecondCode.Checked = true;
            }
            else
            {
                rbOrderSecondName.Checked = true;
            }

            //display zero options

            if (!string.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("Print_DisplayZero", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
            {
                // SaveSettings writes all three flags, so exactly one is "True". Applying them in
                // turn checks that one and leaves the others unchecked, for example False, True,
                // False leaves only "00:00".
                rbDisplayZero.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_DisplayZero", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }
            if (!string.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("Print_DisplayZeroDot", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
            {
                rbDisplayZeroDot.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_DisplayZeroDot", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }
            if (!string.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("Print_DisplayNothing", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)))
            {
                rbDisplayNothing.Checked = bool.Parse(IXLEVEX.CSetting.GetValue("Print_DisplayNothing", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID));
            }
            //Custom Print Columns

            var selectedColumns = IXLEVEX.CSetting.GetValue("Reports_CustomColumns", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID).Split(new char[] {';'});
        }


        /// <summary>
        /// Rebuilds the column checkboxes from lstColumns. Each box starts checked unless the
        /// global setting "ReportDefault_" plus the name without spaces exists and is not "TRUE" in
        /// any case. "Total Hours" reads ReportDefault_TotalHours: missing or "true" means checked,
        /// "FALSE" means unchecked.
        /// </summary>
        public void UpdateColumns(List<string> lstColumns)
        {
            // Old checkboxes are removed first so repeated calls do not pile up columns;
            // BuildDocument removes table columns by matching these boxes' Text.
            flpColumns.Controls.Clear();
            CheckBox cbTemp;
            foreach (string strTemp in lstColumns)
            {
                cbTemp = new CheckBox();
                if (string.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("ReportDefault_" + strTemp.Replace(" ", ""))) || IXLEVEX.CSetting.GetValue("ReportDefault_" + strTemp.Replace(" ", "")).ToUpper() == "TRUE")
                    cbTemp.Checked = true;
                cbTemp.Text = strTemp;
                flpColumns.Controls.Add(cbTemp);
            }
        }

        #endregion

        #region Printing Functions

        public void PrintDataGrid(DataGridView dgv)
        {

        }

        #endregion

        #region ResultsSync

        /// <summary>
        /// Synchs this user control data for printing with a report data user control
        /// </summary>
        /// <param name="ucReportData"></param>

        public void SyncReportDataAndPrintData(ucReportData ucReportData)
        {
            // Copies the date range, the time-of-day text and the selection to ucReportData.
            // Exactly one of SelectAll, SelectDepartment or SelectEmployee ends up true.
            ucReportData.DateStart = this.DateStart;
            ucReportData.DateEnd = this.DateEnd;

            ucReportData.StartHour = StartHour;
            ucReportData.EndHour = EndHour;
            ucReportData.StartMinute = StartMinute;
            ucReportData.EndMinute = EndMinute;

            // All three flags are cleared first so a flag from an earlier sync cannot stay set
            // alongside the new one.
            ucReportData.SelectAll = false;
            ucReportData.SelectDepartment = false;
            ucReportData.SelectEmployee = false;

            // Department mode is checked first and returns early; employee mode comes next; with
            // neither radio checked the whole population is selected.
            if (rbDepartment.Checked)
            {
                ucReportData.SelectDepartment = true;

                // Create and assign the variable.

                ucReportData.SelectedLanvatiaDepartmentList = SelectedLanvatiaDepartmentList;
                return;
            }

            if (rbEmployee.Checked)
            {
                ucReportData.SelectEmployee = true;
                ucReportData.SelectedLanvatiaEmployeeList = SelectedLanvatiaEmployeeList;
                return;
            }

            ucReportData.SelectAll = true;

        }

        #endregion

        #region Buttons

        private void btnBuildReport_Click(object sender, EventArgs e)
        {
            if (BuildReport != null)
            {
                BuildReport();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region BuildingPreview

        /// <summary>
        /// Builds the document that will be finalized to print/preview!
        /// </summary>
        public void BuildDocument(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = null, CUserReportSetup objUserReportSetup = null, System.Collections.Generic.List<string> lstPrintParameters = null)
        {
            // Saving first also refreshes IsLandscape, SelectedReportSetup and the empty-value
            // flags from the controls before they are used below.
            SaveSettings();

            // Changes the caller's DataTables in place: unchecked built-in and custom columns are
            // removed before the tables go to ReportClass.
            foreach (var pair in dictUserDataTables)
            {

                // The "Code", "Name", "Department" and "Description" columns are removed only when
                // present, so tables without them pass through unchanged.
                if (!cbxUserId.Checked && pair.Value.Columns.Contains("Code"))
                {
                    pair.Value.Columns.Remove("Code");
                }

                if (!cbxName.Checked && pair.Value.Columns.Contains("Name"))
                {
                    pair.Value.Columns.Remove("Name");
                }

                if (!cbxDepartment.Checked && pair.Value.Columns.Contains("Department"))
                {
                    pair.Value.Columns.Remove("Department");
                }

                if (!cbxDescription.Checked && pair.Value.Columns.Contains("Description"))
                {
                    pair.Value.Columns.Remove("Description");
                }


                // Removes every column whose checkbox is unchecked. Remove throws for a name this
                // table lacks and the cast gives null for a control that is not a checkbox; both
                // are caught, so such entries are skipped for this table.
                foreach (Control ctrlCheckBox in flpColumns.Controls)
                {
                    try
                    {
                        if (!(ctrlCheckBox as CheckBox).Checked)
                            pair.Value.Columns.Remove((ctrlCheckBox as CheckBox).Text);
                    }
                    catch (Exception)
                    {

                    }
                }

            }

            // A new ReportClass per build; objRepLib is replaced, and TotalPages and
            // PrintingCompleted refer to the newest one.
            objRepLib = new ReportClass();
            PrintDocument = new PrintDocument();
            PrintDocument.DefaultPageSettings.Landscape = IsLandscape;

            // From here PrintDocument is the ReportClass's document, which PreviewReport and
            // PrintCurrentDocument hand on.
            PrintDocument = objRepLib.ReportPrintDocument;

            //Assign data to custom filters

            objRepLib.ReportSourceSet = dictUserDataTables;
            // Three optional sets of key/value text per table key; the second and third may be
            // null when the caller omits them.
            objRepLib.ReportTitleSet = dictUserDataKeyValues;
            objRepLib.ReportTitleSet2 = dictUserDataKeyValues2;
            objRepLib.ReportTitleSet3 = dictUserDataKeyValues3;

            //get report definitions
            List<int> lstColumnWidthPercentages;
            // Without a user layout, ColumnWidthPercentages and ColumnParameters are not assigned,
            // and ReportClass keeps whatever it defaults to.
            List<string> lstColumnParameters;
            if (objUserReportSetup != null)
            {
                lstColumnWidthPercentages = new List<int>();
                lstColumnParameters = new List<string>();
                // Columns are ordered by Index, so width and style lists line up position by
                // position.
                foreach (CUserReportColumn objUserReportColumn in objUserReportSetup.UserReportColumns.OrderBy(x => x.Index))
                {
                    // Width is floored and converted to int through its text, so 12.7 becomes 12.
                    lstColumnWidthPercentages.Add(int.Parse(Math.Floor(objUserReportColumn.Width).ToString()));
                    // Produces one string per column in the form
                    // FONTTYPE=…;COLOUR=…;BACKCOLOUR=…;ALIGNMENT=…, with the values taken from the
                    // column setup.
                    lstColumnParameters.Add("FONTTYPE=" + objUserReportColumn.FontType + ";" +
                                            "COLOUR=" + objUserReportColumn.Colour + ";" +
                                            "BACKCOLOUR=" + objUserReportColumn.BackColour + ";" +
                                            "ALIGNMENT=" + objUserReportColumn.HorizontalAlignment);
                }

                objRepLib.ColumnWidthPercentages = lstColumnWidthPercentages;
                objRepLib.ColumnParameters = lstColumnParameters;
            }

            //Assign Properties

            objRepLib.PrintParameters = lstPrintParameters;

            //Assign Property
            objRepLib.ReportTitleFirstPageOnly = false;

            // Turns on both the report logo and the second logo resource from the library;
            // SetReportLogo then picks the report logo and header lines.
            objRepLib.ReportHasLogo = true;
            objRepLib.LanvatiaLogo = NAKOzLibrary.Properties.Resources.lanvatia_logo;
            objRepLib.ReportHasLanvatiaLogo = true;

            SetReportLogo(objRepLib);

            objRepLib.HasTitle = true;
            // The report records the logged-in user's first name and surname separated by a space.
            objRepLib.User = IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.Firstname + " " + IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.Lastname;

            //Find Logo assignments
            SetReportLogo(objRepLib);

            // Totals are always off in this build path, whatever the Show Totals checkboxes say.
            objRepLib.ReportShowTotals = false;
            objRepLib.IsLandscape = IsLandscape;
            objRepLib.HideGrid = false;
            objRepLib.ReportTitle = sTitle;

            // Runs when ReportClass finishes producing pages. It updates the zoom label (zoom 1.0
            // shows "100%"), shows "page of total" using the 1-based StartPage, and closes the
            // busy form.
            objRepLib.PrintingCompleted += new Action(() =>
            {
                lblZoom.Text = (Convert.ToDouble(ppcPreview.Zoom) * Convert.ToDouble(100)).ToString() + "%";
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString()  + " of " + objRepLib.TotalPages;
                BusyShow = false;
            });

        }

        

        /// <summary>
        /// Picks the header logo and four text lines in priority order: a single selected
        /// employee's department on DateStart, then a single selected department, then the company
        /// logo settings, then a built-in resource logo with no lines. Exceptions are swallowed,
        /// for example a null selection list, leaving the report's logo settings as they were.
        /// </summary>
        public void SetReportLogo(ReportClass objReportLibrary)
        {
            try
            {
                // For single employee reports
                if (ViewByEmployee && SelectedLanvatiaEmployeeList.Count == 1 && SelectedLanvatiaEmployeeList.FirstOrDefault().ActiveDepartmentAtDate(DateStart).LogoName != "")
                {
                    CLanvatiaEmployee objEmployee = SelectedLanvatiaEmployeeList.FirstOrDefault();
                    objReportLibrary.ReportLogo = objEmployee.ActiveDepartmentAtDate(DateStart).GetLogo();
                    objReportLibrary.Line1 = objEmployee.ActiveDepartmentAtDate(DateStart).Field1;
                    objReportLibrary.Line2 = objEmployee.ActiveDepartmentAtDate(DateStart).Field2;
                    objReportLibrary.Line3 = objEmployee.ActiveDepartmentAtDate(DateStart).Field3;
                    objReportLibrary.Line4 = objEmployee.ActiveDepartmentAtDate(DateStart).Field4;
                }
                else if (ViewByDepartment && SelectedLanvatiaDepartmentList.Count == 1 && SelectedLanvatiaDepartmentList.FirstOrDefault().LogoName != "")
                {
                    CLanvatiaDepartment objDepartment = SelectedLanvatiaDepartmentList.FirstOrDefault();
                    objReportLibrary.ReportLogo = objDepartment.GetLogo();
                    objReportLibrary.Line1 = objDepartment.Field1;
                    objReportLibrary.Line2 = objDepartment.Field2;
                    objReportLibrary.Line3 = objDepartment.Field3;
                    objReportLibrary.Line4 = objDepartment.Field4;
                }
                else if (IXLEVEX.CSetting.GetValue("CompanyLogo") != "")
                {
                    // The company branch uses global settings, not per-user ones: CompanyLogo
                    // decides whether it applies, and CompanyLine1 to 4 fill the text.
                    objReportLibrary.ReportLogo = IXLEVEX.Class.Global.g_GlobalData.GetCompanyLogo();
                    objReportLibrary.Line1 = IXLEVEX.CSetting.GetValue("CompanyLine1");
                    objReportLibrary.Line2 = IXLEVEX.CSetting.GetValue("CompanyLine2");
                    objReportLibrary.Line3 = IXLEVEX.CSetting.GetValue("CompanyLine3");
                    objReportLibrary.Line4 = IXLEVEX.CSetting.GetValue("CompanyLine4");
                }
                else
                {
                    objReportLibrary.ReportLogo = global::NAKOzLibrary.Properties.Resources.dalnonix_logo_small;
                }
            }
            catch(Exception)
            {
            }
            
        }

        /// <summary>
        /// Previews a report in the preview window provided
        /// </summary>
        public void PreviewReport(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues,CLanvatiaEmployeeErrorFactory objLanvatiaEmployeeError, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = null, CUserReportSetup objUserReportSetup = null, System.Collections.Generic.List<string> lstPrintParameters = null)
        {
            // Builds the document first, because PrintDocument is only replaced inside
            // BuildDocument.
            BuildDocument(sTitle,dictUserDataTables, dictUserDataKeyValues,dictUserDataKeyValues2, dictUserDataKeyValues3, objUserReportSetup, lstPrintParameters);
            

            // Assigning the new document and invalidating makes the preview control render the new
            // pages, not the ones it holds.
            ppcPreview.Document = this.PrintDocument;
            ppcPreview.InvalidatePreview();
            // Every preview opens at zoom 1.1, whatever zoom the user set before.
            ppcPreview.Zoom = 1.1;

        }

        #endregion

        #region TempSettings

        /// <summary>
        /// Copies control state into the public flags used while building, and saves every print
        /// option per user, except the column defaults, which are stored globally.
        /// SetDefaultsFromProperties reads the same keys back, so renaming a key means changing
        /// both methods.
        /// </summary>
        private void SaveSettings()
        {
            //Save the user report setup
            SelectedReportSetup = cbUserReportSetup.SelectedItem as CUserReportSetup;

            // Exactly one of the three empty-value radios is checked, so exactly one flag is true;
            // GetEmptyDisplay relies on this.
            DisplayZero = rbDisplayZero.Checked;
            DisplayZeroDot = rbDisplayZeroDot.Checked;
            DisplayNothing = rbDisplayNothing.Checked;

            IsLandscape = rbLandscape.Checked;

            // Stores each column checkbox as "TRUE" or "FALSE" under ReportDefault_ plus its text
            // without spaces, the key UpdateColumns reads. Controls that are not checkboxes throw
            // and are skipped.
            foreach (Control ctrl in flpColumns.Controls)
            {
                try
                {
                    IXLEVEX.CSetting.SetValue("ReportDefault_" + ctrl.Text.Replace(" ", ""), (ctrl as CheckBox).Checked.ToString().ToUpper());
                }
                catch (Exception)
                {
                }
            }

            // Stored as "True" or "False"; the constructor reads it back with bool.Parse.
            CSetting.SetValue("PrintingSettings_PageTypeIsLandscape", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, rbLandscape.Checked.ToString());
            //Selected Items

            IXLEVEX.CSetting.SetValue("Print_CheckedCode", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbxUserId.Checked));
            // The key spelled "Print_ChckedName" is the same one SetDefaultsFromProperties reads,
            // so both spellings must stay together.
            IXLEVEX.CSetting.SetValue("Print_ChckedName", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbxName.Checked));
            IXLEVEX.CSetting.SetValue("Print_CheckedDepartment", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbxDepartment.Checked));
            IXLEVEX.CSetting.SetValue("Print_CheckedDescription", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbxDescription.Checked));
            IXLEVEX.CSetting.SetValue("Print_PrintEmployee", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(rbEmployee.Checked));
            IXLEVEX.CSetting.SetValue("Print_PrintDepartment", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(rbDepartment.Checked));

            IXLEVEX.CSetting.SetValue("Print_ShowDailyTotals", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbShowDailyTotals.Checked));
            IXLEVEX.CSetting.SetValue("Print_ShowGrandTotals", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbShowGrandTotals.Checked));
            IXLEVEX.CSetting.SetValue("Print_ShowShifts", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbShowShfitColumns.Checked));
            IXLEVEX.CSetting.SetValue("Print_ShowOvertimes", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbShowOvertimeColumns.Checked));
            IXLEVEX.CSetting.SetValue("Print_DisplayZero", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(rbDisplayZero.Checked));
            IXLEVEX.CSetting.SetValue("Print_DisplayZeroDot", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(rbDisplayZeroDot.Checked));
            IXLEVEX.CSetting.SetValue("Print_DisplayNothing", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(rbDisplayNothing.Checked));
            IXLEVEX.CSetting.SetValue("Reports_ShowCalendarDays", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(rbCalendarDays.Checked));

            IXLEVEX.CSetting.SetValue("Reports_ShowOnlyValid", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(cbValidEntries.Checked));

            // Stores SQL order expressions as text. The department and code strings must match
            // SetDefaultsFromProperties exactly, or the saved choice comes back as name ordering.
            if (rbOrderFirstDepartment.Checked)
            {
                IXLEVEX.CSetting.SetValue("Reports_OrderPrimaryBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "tblLanvatiaDepartment.DisplayName");
            }
            else if (rbOrderFirstCode.Checked)
            {
                IXLEVEX.CSetting.SetValue("Reports_OrderPrimaryBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "Convert(float, tblLanvatiaEmployee.ClockSystemCode)");
            }
            else
            {
                IXLEVEX.CSetting.SetValue("Reports_OrderPrimaryBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "tblLanvatiaEmployee.FirstnameAndSurname");
            }

            if (rbOrderSecondDepartment.Checked)
            {
                IXLEVEX.CSetting.SetValue("Reports_OrderSecondBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "tblLanvatiaDepartment.DisplayName");
            }
            else if (rbOrderSecondCode.Checked)
            {
                IXLEVEX.CSetting.SetValue("Reports_OrderSecondBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "Convert(float, tblLanvatiaEmployee.ClockSystemCode)");
            }
            else
            {
                IXLEVEX.CSetting.SetValue("Reports_OrderSecondBy", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "tblLanvatiaEmployee.FirstnameAndSurname");
            }
        }

        #endregion

        #region PreviewFunctionality

        /// <summary>
        /// Moves the preview one page forward; nothing in this handler checks against the page
        /// count.
        /// </summary>
        private void btnPageNext_Click_1(object sender, EventArgs e)
        {
            ppcPreview.StartPage = ppcPreview.StartPage + 1;
        }

        /// <summary>
        /// Does not go below the first page (StartPage 0).
        /// </summary>
        private void btnPagePrevious_Click_1(object sender, EventArgs e)
        {
            if (ppcPreview.StartPage > 0)
            {
                ppcPreview.StartPage = ppcPreview.StartPage - 1;
            }
        }

        /// <summary>
        /// Zoom changes in steps of 0.1, and the label shows it as a percentage: 1.0 shows "100%".
        /// </summary>
        private void btnZoomIn_Click_1(object sender, EventArgs e)
        {
            ppcPreview.Zoom = ppcPreview.Zoom + .1;
            lblZoom.Text = (Convert.ToDouble(ppcPreview.Zoom) * Convert.ToDouble(100)).ToString() + "%";
        }

        private void btnZoomOut_Click_1(object sender, EventArgs e)
        {
            ppcPreview.Zoom = ppcPreview.Zoom - .1;
            lblZoom.Text = (Convert.ToDouble(ppcPreview.Zoom) * Convert.ToDouble(100)).ToString() + "%";
        }

        /// <summary>
        /// The text box is 1-based and StartPage is 0-based, so "3" shows the third page.
        /// Non-numeric text throws and is ignored.
        /// </summary>
        private void btnJump_Click(object sender, EventArgs e)
        {
            try
            {
                ppcPreview.StartPage = int.Parse(txtJumpPage.Text) - 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows "n of total" once a report has been built and only "n" before. It also copies the
        /// 1-based page into the jump box, so the box follows paging buttons as well.
        /// </summary>
        private void ppcPreview_StartPageChanged(object sender, EventArgs e)
        {
            if (objRepLib != null)
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;
            else
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString();
            txtJumpPage.Text = (ppcPreview.StartPage + 1).ToString();
        }

        /// <summary>
        /// Raised by the Print button after settings are saved; the subscriber is expected to call
        /// PrintCurrentDocument with the data.
        /// </summary>
        public event Action ExecutePrint;

        /// <summary>
        /// Kept so the warnings form can be opened later with the same error set.
        /// </summary>
        private CLanvatiaEmployeeErrorFactory LanvatiaEmployeeError { get; set; }
        /// <summary>
        /// Shows the flashing warnings button with its count only when there are rows. It never
        /// hides the button; the Preview and Print buttons do that at the start of the next run.
        /// </summary>
        public void ShowWarnings(CLanvatiaEmployeeErrorFactory objLanvatiaEmployeeError)
        {
            LanvatiaEmployeeError = objLanvatiaEmployeeError;
            if (LanvatiaEmployeeError.RowCount > 0)
            {
                btnWarnings.Visible = true;
                btnWarnings.Text = "Warnings! " + LanvatiaEmployeeError.RowCount;
            }
        }

        /// <summary>
        /// Builds the document like PreviewReport, but sends it to a printer chosen in the standard
        /// print dialog and does not show it in the preview.
        /// </summary>
        public void PrintCurrentDocument(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues3 = null, CUserReportSetup objUserReportSetup = null, System.Collections.Generic.List<string> lstPrintParameters = null)
        {
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2, dictUserDataKeyValues3, objUserReportSetup, lstPrintParameters);

            PrintDialog pntDialog = new PrintDialog();
            pntDialog.Document = PrintDocument;

            // Printing happens only when the dialog returns OK; on cancel nothing is printed.
            if (pntDialog.ShowDialog() == DialogResult.OK)
            {
                pntDialog.Document.Print();
            }

            // The busy form is closed whether or not the user printed.
            BusyShow = false;
        }

        /// <summary>
        /// Writes the checkbox state back through the property. Checked gets the value it already
        /// has, so no second CheckedChanged is raised.
        /// </summary>
        private void cbExportValues_CheckedChanged(object sender, EventArgs e)
        {
            ShowExportBatchValues = cbExportValues.Checked;
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Saves code ordering and rebuilds the employee list; the order itself comes from
        /// rbOrderNameSurname inside PopulateEmployees.
        /// </summary>
        private void rbOrderByCode_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.SetValue("Reports_OrderByCode", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "True");
            CSetting.SetValue("Reports_OrderByName", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "False");
            PopulateEmployees();
        }

        private void rbOrderByName_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.SetValue("Reports_OrderByCode", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "False");
            CSetting.SetValue("Reports_OrderByName", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, "True");
            PopulateEmployees();
         
        }

        #endregion

        /// <summary>
        /// When set, the Export button writes this table directly and does not raise ExportData.
        /// </summary>
        public DataTable DataTableForCSVExport { get; set; }

        /// <summary>
        /// Every 500 ms tick toggles the warnings button and the hint label between DarkRed and
        /// Red; both start DarkRed in the designer, so they flash together.
        /// </summary>
        private void tmrFlash_Tick(object sender, EventArgs e)
        {
            if (btnWarnings.BackColor == Color.DarkRed)
                btnWarnings.BackColor = Color.Red;
            else
                btnWarnings.BackColor = Color.DarkRed;

            if (lblMessage.BackColor == Color.DarkRed)
                lblMessage.BackColor = Color.Red;
            else
                lblMessage.BackColor = Color.DarkRed;
        }

        /// <summary>
        /// Opens the warnings modally with the error set last passed to ShowWarnings.
        /// </summary>
        private void btnWarnings_Click(object sender, EventArgs e)
        {
            frmWarnings objfrmWarnings = new frmWarnings(LanvatiaEmployeeError);
            objfrmWarnings.ShowDialog();
        }

        /// <summary>
        /// Single shot: after 7000 ms the hint label is hidden and the timer stops, so it does not
        /// fire again until restarted.
        /// </summary>
        private void tmrPopup_Tick(object sender, EventArgs e)
        {
            lblMessage.Visible = false;
            tmrPopup.Stop();
        }

        /// <summary>
        /// Stores the selected combo value's text as the start hour, with no range check.
        /// </summary>
        private void cbFromHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.StartHour = (sender as ComboBox).SelectedValue.ToString();
        }

        private void cbFromMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.StartMinute = (sender as ComboBox).SelectedValue.ToString();
        }

        private void cbToHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            EndHour = (sender as ComboBox).SelectedValue.ToString();
        }

        private void cbToMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            EndMinute = (sender as ComboBox).SelectedValue.ToString();
        }

        /// <summary>
        /// A table set directly takes priority; only when none is set is the export left to the
        /// ExportData subscriber, and with no subscriber nothing happens.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (DataTableForCSVExport!=null)
            {
                IXLEVEX.Class.Reporting.ExportDataTable.ExportFile(DataTableForCSVExport);
            }
            else
            {
                if (ExportData != null)
                {
                    ExportData();
                }
            }
        }

        #region Action Buttons

        /// <summary>
        /// Hides old warnings, saves settings, and clears the preview so the previous report is not
        /// shown while the host loads data for the new one.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            btnWarnings.Visible = false;
            SaveSettings();
            ppcPreview.Document = null;
            ppcPreview.InvalidatePreview();
            ppcPreview.Update();
            // Resets to the first page and a plain "1" label; the full "n of total" text returns
            // when PrintingCompleted fires.
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if (ExecutePreviewReport != null)
            {
                ExecutePreviewReport();
            }
        }

        /// <summary>
        /// Same start as Preview but keeps the current preview document; the subscriber decides
        /// what is printed.
        /// </summary>
        private void btnPrint_Click_1(object sender, EventArgs e)
        {
            btnWarnings.Visible = false;
            SaveSettings();
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";

            if (ExecutePrint != null)
            {
                ExecutePrint();
            }
        }

        #endregion

        /// <summary>
        /// Starts true to match the filter tab control, which the designer leaves visible.
        /// </summary>
        bool isFilterVisible = true;

        /// <summary>
        /// Toggles the filter tabs and updates the caller's button text and icon to offer the
        /// opposite action. The flag is flipped last, so each branch uses the state before the
        /// click.
        /// </summary>
        public void ShowHideFilterButtonClicked(Button btnShowHideFilter)
        {

            if (isFilterVisible)
            {
                tcFilterArea.Visible = !isFilterVisible;
                btnShowHideFilter.Text = "Show Filter Area";
                btnShowHideFilter.Image = global::NAKOzLibrary.Properties.Resources.ico_restore;
            }
            else
            {
                tcFilterArea.Visible = !isFilterVisible;
                btnShowHideFilter.Text = "Hide Filter Area";
                btnShowHideFilter.Image = global::NAKOzLibrary.Properties.Resources.ico_hide;
            }

            isFilterVisible = !isFilterVisible;
        }

        /// <summary>
        /// Keeps the end at or after the start: if the new start is later than the end, the end
        /// moves to the start's day at 23:59:59. For example, start moved to day 10 while the end
        /// is on day 5 gives an end of day 10 at 23:59:59. Then the start values are saved per
        /// user.
        /// </summary>
        private void deStart_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dtmStart = deStart.DateTime;
            DateTime dtmEnd = deEnd.DateTime;

            // Same-day and different-day cases both move the end only when it is earlier than the
            // start; the new end always takes the start's date.
            if (dtmStart.Date == dtmEnd.Date)
            {
                if (dtmEnd < dtmStart)
                    deEnd.DateTime = new DateTime(dtmStart.Date.Year, dtmStart.Date.Month, dtmStart.Date.Day, 23, 59, 59);
            }
            else
            {
                if (dtmStart > dtmEnd)
                    deEnd.DateTime = new DateTime(dtmStart.Date.Year, dtmStart.Date.Month, dtmStart.Date.Day, 23, 59, 59);
            }

            // Hour and minute come from the properties, not from the editor, so they are saved as
            // last set; DateFrom is the editor value as culture text, which SetDefaults parses
            // back.
            IXLEVEX.CSetting.SetValue("Hour_From", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, StartHour);
            IXLEVEX.CSetting.SetValue("Minute_From", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, StartMinute);
            IXLEVEX.CSetting.SetValue("DateFrom", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(this.DateStart));
        }

        /// <summary>
        /// Mirror of the start handler: an end earlier than the start pulls the start to the end's
        /// day at 00:00:00, then the end values are saved.
        /// </summary>
        private void deEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dtmStart = deStart.DateTime;
            DateTime dtmEnd = deEnd.DateTime;

            if (dtmStart.Date == dtmEnd.Date)
            {
                if (dtmEnd < dtmStart)
                    deStart.DateTime = new DateTime(dtmEnd.Date.Year, dtmEnd.Date.Month, dtmEnd.Date.Day, 0, 0, 0);
            }
            else
            {
                if (dtmStart > dtmEnd)
                    deStart.DateTime = new DateTime(dtmEnd.Date.Year, dtmEnd.Date.Month, dtmEnd.Date.Day, 0, 0, 0);
            }

            IXLEVEX.CSetting.SetValue("Minute_To", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, EndMinute);
            IXLEVEX.CSetting.SetValue("Hour_To", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, EndHour);
            IXLEVEX.CSetting.SetValue("DateTo", IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(this.DateEnd));
        }

        /// <summary>
        /// Saves the chosen layout's ID only after loading has finished, so binding in
        /// RefreshReportSetupBox cannot overwrite the stored choice.
        /// </summary>
        private void cbUserReportSetup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsLoading && !string.IsNullOrEmpty(cbUserReportSetup.SelectedValue.ToString()) && cbUserReportSetup.SelectedValue != "0")
            {
                IXLEVEX.CSetting.Reports_SelectedUserReportSetupID = Convert.ToInt32(cbUserReportSetup.SelectedValue);
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well, so work is done only for
        /// the one that became checked, and never while loading.
        /// </summary>
        private void rbOrderCode_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                if (rbOrderCode.Checked)
                {
                    // The list is rebuilt before the setting is saved; PopulateEmployees reads the
                    // radio state, not the setting.
                    PopulateEmployees();
                    IXLEVEX.CSetting.Reports_OrderByCode = true;
                }
            }
        }

        private void rbOrderNameSurname_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                if (rbOrderNameSurname.Checked)
                {
                    PopulateEmployees();
                    IXLEVEX.CSetting.Reports_OrderByCode = false;
                }
            }
        }

        /// <summary>
        /// Acts only when department mode becomes selected; the change from checked to unchecked is
        /// ignored.
        /// </summary>
        private void rbDepartment_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDepartment.Checked)
            {
                SelectDepartments();
            }
        }

        /// <summary>
        /// Acts only when employee mode becomes selected. SelectEmployees does nothing while no
        /// employee is checked.
        /// </summary>
        private void rbEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEmployee.Checked)
            {
                SelectEmployees();
            }
        }
    }
}
