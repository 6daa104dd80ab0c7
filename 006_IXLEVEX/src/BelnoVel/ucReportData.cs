/*
 * A WinForms user control that lets a user pick a date and hour/minute range, loads log entries
 * for it on a background worker, and shows them in a colour-coded grid with a warnings panel. The
 * constructor restores the last range saved for the current user. SelectData saves that range,
 * stores its options in fields and starts bgwMain. DoWork then builds a new BiostarLogEntries
 * through UpdateReport and builds employee errors. On completion the grid is rebound, warnings are
 * shown and Build Report is enabled only if rows came back; SelectDataCompleted fires after that,
 * and BuildReport fires when the user clicks Build Report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using IXLEVEX.Class.Reporting;
using IXLEVEX;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.CustomEntities;

namespace BelnoVel
{
    /// <summary>
    /// Hosts decide what to load by setting the department and employee lists and the
    /// SelectDepartment flag before calling SelectData; results are read back through LogEntries,
    /// myLogEntries and UserReportList.
    /// </summary>
    public class ucReportData : UserControl
    {

        /// <summary>
        /// Raised by the Build Report button, which RunWorkerCompleted enables only after a load
        /// that produced at least one row.
        /// </summary>
        public event Action BuildReport;

        public bool SelectAll { get; set; }

        /// <summary>
        /// Read in DoWork: when true, employee errors are built from the department list, otherwise
        /// from the employee list.
        /// </summary>
        public bool SelectDepartment { get; set; }
        public bool SelectEmployee { get; set; }



        /// <summary>
        /// Raised after every worker run, including one that ended in an error, because
        /// bgwMain_SelectDataCompleted does not look at the result.
        /// </summary>
        public event Action SelectDataCompleted;

        /// <summary>
        /// Two-digit strings bound to the hour/minute combo boxes; they are parsed with int.Parse
        /// when the worker builds its range, after UpdateReport has turned any empty value into
        /// "0".
        /// </summary>
        public string StartHour
        {
            get { return m_startHour; }
            set { m_startHour = value; }
        }

        public string StartMinute
        {
            get { return m_startMinute; }
            set { m_startMinute = value; }
        }

        public string EndHour
        {
            get { return m_endHour; }
            set { m_endHour = value; }
        }

        public string EndMinute
        {
            get { return m_endMinute; }
            set { m_endMinute = value; }
        }

        /// <summary>
        /// Only the date part is used when building the range; the time comes from the hour and
        /// minute strings.
        /// </summary>
        public DateTime DateStart
        {
            get { return this.dtpStart.Value; }
            set { this.dtpStart.Value = value; }
        }

        public DateTime DateEnd
        {
            get { return this.dtpEnd.Value; }
            set { this.dtpEnd.Value = value; }
        }

        public CLanvatiaDepartmentList SelectedLanvatiaDepartmentList
        {
            get { return m_SelectedLanvatiaDepartmentList; }
            set { m_SelectedLanvatiaDepartmentList = value; }
        }

        public CLanvatiaEmployeeList SelectedLanvatiaEmployeeList
        {
            get { return m_SelectedLanvatiaEmployeeList; }
            set { m_SelectedLanvatiaEmployeeList = value; }
        }

        /// <summary>
        /// IDs of the employees in the last loaded report list, or null if nothing has been loaded
        /// yet.
        /// </summary>
        public List<Int32> LogEntries
        {
            get
            {
                if (logEntries != null)
                {
                    return logEntries.UserReportList.Select(x => x.LanvatiaEmployee.LanvatiaEmployeeID).ToList<Int32>();
                }
                return null;
            }
        }

        public BiostarLogEntries myLogEntries { get { return logEntries; } }

        public List<ReportUser> UserReportList { get { return logEntries.UserReportList; } }


        // Fields
        private DataGridViewCellStyle styleStart = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleEnd = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleInvalid = new DataGridViewCellStyle();
        private CGroupAllocationList gal;
        /// <summary>
        /// These defaults cover a whole day, 00:00 to 23:59, and are replaced by the user's saved
        /// values in SetDefaultHourMinutes.
        /// </summary>
        private string m_startHour = "00";
        private string m_startMinute = "00";
        private string m_endHour = "23";
        private string m_endMinute = "59";
        /// <summary>
        /// Replaced on each worker run unless m_blnDontLoadData is set, in which case it keeps the
        /// result of the previous load (or stays null).
        /// </summary>
        private BiostarLogEntries logEntries;
        private CLanvatiaDepartmentList m_SelectedLanvatiaDepartmentList;
        private CLanvatiaEmployeeList m_SelectedLanvatiaEmployeeList;
        /// <summary>
        /// These three are set by SelectData before the worker starts and read by DoWork and
        /// UpdateReport on the worker thread.
        /// </summary>
        private CExportBatchLanvatiaDepartmentList m_ExportBatchDepartmentList;
        private bool m_blnDontLoadData;
        private bool m_RemoveInvalids = true;
        /// <summary>
        /// Created lazily by LanvatiaEmployeeError and then reused across runs.
        /// </summary>
        private CLanvatiaEmployeeErrorFactory m_objLanvatiaEmployeeError;

        // Fields
        private CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();
        /// <summary>
        /// Opened once per control and written by SetAppSettingsValue.
        /// </summary>
        private System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
        private IContainer components;
        private GroupBox cMai;
        private Button btnBuildReport;
        private ProgressBar pbMain;
        private Button btnSelect;
        private DateTimePicker dtpEnd;
        private Label label1;
        private DateTimePicker dtpStart;
        private DataGridView dgvResults;
        private BackgroundWorker bgwMain;
        private Panel panel1;
        private Label lblWarning;
        private Panel panel2;
        private Button btnCancel;
        private Button btnSaveException;
        private ComboBox cbToMinute;
        private ComboBox cbToHour;
        private ComboBox cbFromMinute;
        private ComboBox cbFromHour;
        private Label label7;
        private Label label5;
        private Label label6;
        private Label label4;
        private Label lblBusy;


        public ucReportData()
        {
            
            this.InitializeComponent();
            SetDefaultHourMinutes();
            this.bgwMain.ProgressChanged += new ProgressChangedEventHandler(this.bgwMain_ProgressChanged);
            this.bgwMain.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwMain_RunWorkerCompleted);

            // try and remember the previous set of dates
            DateTime d1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime d2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month,
                             DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            // The saved strings may be in the exact pattern below or in whatever Convert.ToString
            // produced in SaveSettings; the exact parse is tried first and DateTime.Parse is the
            // fallback.
            String strFrom = CSetting.GetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID);
            String strTo = CSetting.GetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID);
            // A new DateTimeFormatInfo carries invariant AM/PM designators, which the "tt" part of
            // the pattern needs in order to match.
            System.Globalization.DateTimeFormatInfo format = new System.Globalization.DateTimeFormatInfo();
            format.LongDatePattern = "dd-MM-yyyy hh:mm:ss tt";
            try
            {
                if (!DateTime.TryParseExact(strFrom, "dd-MM-yyyy hh:mm:ss tt", format, System.Globalization.DateTimeStyles.AllowInnerWhite,out d1))
                {
                    d1 = DateTime.Parse(strFrom);
                }
            }
            catch (Exception ex1)
            {
                // A missing or unreadable saved value makes DateTime.Parse throw; the setting is
                // then reset to today and the picker starts at the current time.
                CSetting.SetValue("DateFrom",g_Login.CurrentUser.LanvatiaUserID, DateTime.Now.ToShortDateString());
                d1 = DateTime.Now;
            }
            try
            {
                if (!DateTime.TryParseExact(strTo, "dd-MM-yyyy hh:mm:ss tt", format, System.Globalization.DateTimeStyles.AllowInnerWhite, out d2))
                {
                    d2= DateTime.Parse(strTo);
                }
            }
            catch (Exception ex1)
            {
                CSetting.SetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID,DateTime.Now.ToShortDateString());
                d2= DateTime.Now;
            }
            dtpStart.Value = d1;
            dtpEnd.Value = d2;
            // Widths and row colours are reapplied on every paint, because rebinding the grid
            // recreates its columns and rows.
            this.dgvResults.Paint += new PaintEventHandler(this.dgvResults_Paint);




        }
        /// <summary>
        /// Each combo draws its items from a shared global list and binds SelectedItem two-way to
        /// the matching property, so a user's choice is written back to StartHour, EndHour and so
        /// on.
        /// </summary>
        private void SetDefaultHourMinutes()
        {

            cbFromHour.DataSource = g_GlobalData.HoursList;
            cbFromHour.DataBindings.Add("SelectedItem", this, "StartHour");
            cbToHour.DataSource = g_GlobalData.HoursList;
            cbToHour.DataBindings.Add("SelectedItem", this, "EndHour");

            cbFromMinute.DataSource = g_GlobalData.MinutesList;
            cbFromMinute.DataBindings.Add("SelectedItem", this, "StartMinute");
            cbToMinute.DataSource = g_GlobalData.MinutesList;
            cbToMinute.DataBindings.Add("SelectedItem", this, "EndMinute");

            StartHour = CSetting.GetValue("Hour_From", g_Login.CurrentUser.LanvatiaUserID);
            EndHour = CSetting.GetValue("Hour_To", g_Login.CurrentUser.LanvatiaUserID);
            StartMinute = CSetting.GetValue("Minute_From", g_Login.CurrentUser.LanvatiaUserID);
            EndMinute = CSetting.GetValue("Minute_To", g_Login.CurrentUser.LanvatiaUserID);
            

        }
        private void dgvResults_Paint(object sender, PaintEventArgs e)
        {
            if (dgvResults.RowCount > 0)
            {
                    UpdateColours();

            }
        }


        /// <summary>
        /// Runs on the UI thread after DoWork. A worker exception shows error 0101.0, disables
        /// Build Report and hides the busy display. Each later stage has its own try block, so a
        /// failure while binding or showing warnings still lets the busy display be hidden.
        /// </summary>
        private void bgwMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Error 0101.0: " + e.Error.Message);
                btnBuildReport.Enabled = false;
                lblBusy.Visible = false;
                pbMain.Visible = false;
                btnCancel.Visible = false;
                return;
            }
            try
            {
                dgvResults.DataBindings.Clear();
                // Nothing is bound while no data was loaded (reports that skip loading).
                if (logEntries != null)
                {
                    // Binds to the GetDataTable property of the log entries, so the grid shows the
                    // table that BiostarLogEntries built.
                    dgvResults.DataBindings.Add("DataSource", logEntries, "GetDataTable");
                }
                dgvResults.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvResults_DataBindingComplete);
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Error 0101.1: " + ex1.Message);
            }
            try
            {

                UpdateColours();
                if (logEntries != null)
                {
                    // Extra warnings come first, then a dashed separator, then the main warnings;
                    // Save Warnings writes this same text to a file.
                    lblWarning.Text = logEntries.AdditionalWarnings + "\r\n--------------------------------------------\r\n" + logEntries.Warnings;
                }
                else
                {
                    lblWarning.Text = "N/A";
                }
                if (logEntries != null && logEntries.GetDataTable.Rows.Count > 0)
                {
                    btnBuildReport.Enabled = true;
                }
                else
                {
                    btnBuildReport.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                 MessageBox.Show("Error 0101.2: " + ex.Message);
            }
            try
            {
                lblBusy.Visible = false;
                pbMain.Visible = false;
                btnCancel.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 0101.3: " + ex.Message);
            }
        }

        /// <summary>
        /// The bar's Step is 1. A reported value of 1 only advances the bar; any other value is
        /// taken as a new total and is both appended to the busy label and used as Maximum. For
        /// example, a report of 250 sets Maximum to 250, and after 250 single steps the bar wraps
        /// back to 0.
        /// </summary>
        private void bgwMain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Move the progress bar along
            pbMain.PerformStep();

            if (e.ProgressPercentage != 1)
            {
                lblBusy.Text += e.ProgressPercentage;
                pbMain.Maximum = e.ProgressPercentage;
            }
            if (pbMain.Value >= pbMain.Maximum)
                pbMain.Value = 0;
        }

        /// <summary>
        /// Advances the progress bar once for each grid binding that completes.
        /// </summary>
        void dgvResults_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            pbMain.PerformStep();

        }


        /// <summary>
        /// Applies fixed column widths and hides the Deleted column. Each row is then styled: grey
        /// when Shift is empty or null, green (start) when nTNAEvent is "0", and red (end)
        /// otherwise. Nothing happens until the grid has columns.
        /// </summary>
        private void UpdateColours()
        {
            if (dgvResults.Columns.Count > 0)
            {
                SetWidth(dgvResults.Columns["LanvatiaEmployeeID"], 50);
                SetWidth(dgvResults.Columns["FirstnameAndSurname"], 200);
                SetWidth(dgvResults.Columns["Shift"], 150);
                SetWidth(dgvResults.Columns["LoggedTime"], 150);
                SetWidth(dgvResults.Columns["Computed_Time"], 150);
                SetWidth(dgvResults.Columns["nTNAEvent"], 75);
                SetWidth(dgvResults.Columns["nReaderIdn"], 75);
                if (dgvResults.Columns["Deleted"].Visible) dgvResults.Columns["Deleted"].Visible = false;
                
                SetWidth(dgvResults.Columns["Duration"], 60);

                foreach (DataGridViewRow row in dgvResults.Rows)
                {
                    if (row.Cells["Shift"].Value == null || row.Cells["Shift"].Value.ToString() == "")
                    {
                        SetStyle(row, styleInvalid);
                    }
                    else if (row.Cells["nTNAEvent"].Value != null && row.Cells["nTNAEvent"].Value.ToString() == "0")
                    {
                        SetStyle(row, styleStart);
                    }
                    else
                    {
                        SetStyle(row, styleEnd);
                    }
                }
            }
        }


        // UpdateColours runs on every paint: a width or style is set only when it changes, since
        // setting it repaints the grid again (under Mono even when the value is the same).
        private static void SetWidth(DataGridViewColumn column, int iWidth)
        {
            if (column.Width != iWidth) column.Width = iWidth;
        }

        /// <summary>
        /// This compares references, so it skips the assignment only when the row already holds the
        /// very same style object.
        /// </summary>
        private static void SetStyle(DataGridViewRow row, DataGridViewCellStyle style)
        {
            if (row.DefaultCellStyle != style) row.DefaultCellStyle = style;
        }

        private void ucReportData_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Adds the key if it is missing, otherwise updates it, then saves only the changed entries
        /// and refreshes the section so ConfigurationManager.AppSettings returns the new value.
        /// </summary>
        private void SetAppSettingsValue(string key, string value)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(new KeyValueConfigurationElement(key, value));
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;

            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
       
        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectData(true);
        }
        
        /// <summary>
        /// Writes the current range to per-user settings, which the constructor and
        /// SetDefaultHourMinutes read back. The department warning does not stop the load.
        /// </summary>
        private void SaveSettings()
        {
            CSetting.SetValue("Hour_From", g_Login.CurrentUser.LanvatiaUserID, this.StartHour);
            CSetting.SetValue("Hour_To", g_Login.CurrentUser.LanvatiaUserID, this.EndHour);
            CSetting.SetValue("Minute_From", g_Login.CurrentUser.LanvatiaUserID, this.StartMinute);
            CSetting.SetValue("Minute_To", g_Login.CurrentUser.LanvatiaUserID, this.EndMinute);
            // Convert.ToString uses the current culture, which is why the constructor falls back
            // to DateTime.Parse when the exact pattern fails.
            CSetting.SetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(this.DateStart));
            CSetting.SetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID, Convert.ToString(this.DateEnd));
            if (g_Login.CurrentUser.LanvatiaUserLanvatiaDepartments.Count ==0 )
            {
                System.Windows.Forms.MessageBox.Show("There is no department linked to your account. Please contact your system administrator.");
            }
        }
        /// <summary>
        /// The options are stored in fields because DoWork reads them on the worker thread, so they
        /// must be set before RunWorkerAsync. If the worker is already busy, RunWorkerAsync throws
        /// and the exception is swallowed, so the call only resets the busy display.
        /// </summary>
        public void SelectData(bool RemoveInvalids, CExportBatchLanvatiaDepartmentList ebdl = null, bool blnDontLoadData = false)
        {
            m_RemoveInvalids = RemoveInvalids;
            m_ExportBatchDepartmentList = ebdl;
            m_blnDontLoadData = blnDontLoadData;
            SaveSettings();
                    dgvResults.DataBindings.Clear();
                    lblBusy.Visible = true;
                    pbMain.Visible = true;
                    btnCancel.Visible = false;
                    lblBusy.Text = "Building Data...";

                    pbMain.Value = 0;


                    // Removing the handler before adding it keeps a single subscription, however
                    // many times SelectData is called.
                    bgwMain.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgwMain_SelectDataCompleted);
                    bgwMain.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMain_SelectDataCompleted);
            try
            {
                bgwMain.RunWorkerAsync();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Subscribed after bgwMain_RunWorkerCompleted, so it runs once the grid and warnings have
        /// been updated.
        /// </summary>
        private void bgwMain_SelectDataCompleted(object s, RunWorkerCompletedEventArgs e)
        {
            if (SelectDataCompleted != null)
                SelectDataCompleted();
        }

        public CLanvatiaEmployeeErrorFactory LanvatiaEmployeeError
        {
            get
            {
                if (m_objLanvatiaEmployeeError == null)
                {
                    m_objLanvatiaEmployeeError = new CLanvatiaEmployeeErrorFactory();
                }
                return m_objLanvatiaEmployeeError;
            }
        }

        /// <summary>
        /// UpdateReport must run first, because it replaces empty hour and minute strings with "0"
        /// before they are parsed here. Seconds are always 0: a start of "07" and "30" on the
        /// chosen day gives 07:30:00, and the default end gives 23:59:00.
        /// </summary>
        private void bgwMain_DoWork_1(object sender, DoWorkEventArgs e)
        {
            UpdateReport(this.SelectedLanvatiaDepartmentList, this.SelectedLanvatiaEmployeeList, this.m_RemoveInvalids);
            if (this.SelectDepartment)
            {
                this.LanvatiaEmployeeError.BuildErrors(new DateTime(this.DateStart.Year, this.DateStart.Month, this.DateStart.Day, int.Parse(this.StartHour), int.Parse(this.StartMinute), 0), new DateTime(this.DateEnd.Year, this.DateEnd.Month, this.DateEnd.Day, int.Parse(this.EndHour), int.Parse(this.EndMinute), 0), this.SelectedLanvatiaDepartmentList);
            }
            else
            {
                this.LanvatiaEmployeeError.BuildErrors(new DateTime(this.DateStart.Year, this.DateStart.Month, this.DateStart.Day, int.Parse(this.StartHour), int.Parse(this.StartMinute), 0), new DateTime(this.DateEnd.Year, this.DateEnd.Month, this.DateEnd.Day, int.Parse(this.EndHour), int.Parse(this.EndMinute), 0), this.SelectedLanvatiaEmployeeList);
            }

        }

        /// <summary>
        /// Sets the three row colours and then builds a fresh BiostarLogEntries for the range.
        /// bgwMain is passed to it, which gives it the means to report progress and see
        /// cancellation. The export batch list is passed only when SelectData was given one, and
        /// nothing is loaded when m_blnDontLoadData is set.
        /// </summary>
        private void UpdateReport(CLanvatiaDepartmentList lstLanvatiaDepartment, CLanvatiaEmployeeList lstLanvatiaEmployee, bool RemoveInvalids)
        {
            this.styleStart.BackColor = ColorTranslator.FromHtml("#DAEDD8");
            this.styleEnd.BackColor = ColorTranslator.FromHtml("#EDD8D8");
            this.styleInvalid.BackColor = ColorTranslator.FromHtml("#7D7D7D");
            this.styleInvalid.ForeColor = Color.White;

            if (StartHour == "") StartHour = "0";
            if (StartMinute == "") StartMinute = "0";
            if (EndHour == "") EndHour = "0";
            if (EndMinute == "") EndMinute = "0";
            if (this.m_blnDontLoadData == false)
            {
                if (m_ExportBatchDepartmentList != null)
                {
                    logEntries = new BiostarLogEntries(new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, int.Parse(StartHour), int.Parse(StartMinute), 0), new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day, int.Parse(EndHour), int.Parse(EndMinute), 0), lstLanvatiaDepartment, lstLanvatiaEmployee, bgwMain, false, this.m_ExportBatchDepartmentList, RemoveInvalids);
                }
                else
                {
                    
                    logEntries = new BiostarLogEntries(new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, int.Parse(StartHour), int.Parse(StartMinute), 0), new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day, int.Parse(EndHour), int.Parse(EndMinute), 0), lstLanvatiaDepartment, lstLanvatiaEmployee, bgwMain, false,null, RemoveInvalids);
                }
            }


        }


        private void btnBuildReport_Click_1(object sender, EventArgs e)
        {
            if (BuildReport != null)
                BuildReport();

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; the work stops only where the worker code
            // checks that flag.
            bgwMain.CancelAsync();
        }

        /// <summary>
        /// The file is written from the FileOk handler, so nothing is saved if the dialog is
        /// cancelled.
        /// </summary>
        private void btnSaveException_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "TXT|*.txt";
            sfd.FileOk += new CancelEventHandler(delegate(object ss, CancelEventArgs ee)
            {
                System.IO.File.WriteAllText(sfd.FileName, this.lblWarning.Text);
            });
            sfd.ShowDialog();
        }



        private void cbFromHour_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Build Report starts disabled, the progress bar starts with a maximum of
        /// 1000 and a step of 1, and bgwMain is set up to report progress and accept cancellation.
        /// Only DoWork is wired here; the completion handlers are added in the constructor and in
        /// SelectData.
        /// </summary>
        private void InitializeComponent()
        {
            this.cMai = new System.Windows.Forms.GroupBox();
            this.cbToMinute = new System.Windows.Forms.ComboBox();
            this.cbToHour = new System.Windows.Forms.ComboBox();
            this.cbFromMinute = new System.Windows.Forms.ComboBox();
            this.cbFromHour = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBuildReport = new System.Windows.Forms.Button();
            this.pbMain = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dgvResults = new System.Windows.Forms.DataGridView();
            this.bgwMain = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSaveException = new System.Windows.Forms.Button();
            this.lblBusy = new System.Windows.Forms.Label();
            this.cMai.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cMai
            // 
            this.cMai.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cMai.Controls.Add(this.cbToMinute);
            this.cMai.Controls.Add(this.cbToHour);
            this.cMai.Controls.Add(this.cbFromMinute);
            this.cMai.Controls.Add(this.cbFromHour);
            this.cMai.Controls.Add(this.btnCancel);
            this.cMai.Controls.Add(this.btnBuildReport);
            this.cMai.Controls.Add(this.pbMain);
            this.cMai.Controls.Add(this.label7);
            this.cMai.Controls.Add(this.label5);
            this.cMai.Controls.Add(this.label6);
            this.cMai.Controls.Add(this.label4);
            this.cMai.Controls.Add(this.lblBusy);
            this.cMai.Controls.Add(this.btnSelect);
            this.cMai.Controls.Add(this.dtpEnd);
            this.cMai.Controls.Add(this.label1);
            this.cMai.Controls.Add(this.dtpStart);
            this.cMai.Location = new System.Drawing.Point(3, 3);
            this.cMai.Name = "cMai";
            this.cMai.Size = new System.Drawing.Size(962, 89);
            this.cMai.TabIndex = 3;
            this.cMai.TabStop = false;
            this.cMai.Text = "Filter Options";
            // 
            // cbToMinute
            // 
            this.cbToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToMinute.FormattingEnabled = true;
            this.cbToMinute.Location = new System.Drawing.Point(865, 11);
            this.cbToMinute.Name = "cbToMinute";
            this.cbToMinute.Size = new System.Drawing.Size(52, 21);
            this.cbToMinute.TabIndex = 7;
            // 
            // cbToHour
            // 
            this.cbToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToHour.FormattingEnabled = true;
            this.cbToHour.Location = new System.Drawing.Point(790, 12);
            this.cbToHour.Name = "cbToHour";
            this.cbToHour.Size = new System.Drawing.Size(52, 21);
            this.cbToHour.TabIndex = 7;
            // 
            // cbFromMinute
            // 
            this.cbFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromMinute.FormattingEnabled = true;
            this.cbFromMinute.Location = new System.Drawing.Point(199, 12);
            this.cbFromMinute.Name = "cbFromMinute";
            this.cbFromMinute.Size = new System.Drawing.Size(52, 21);
            this.cbFromMinute.TabIndex = 7;
            // 
            // cbFromHour
            // 
            this.cbFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromHour.FormattingEnabled = true;
            this.cbFromHour.Location = new System.Drawing.Point(127, 12);
            this.cbFromHour.Name = "cbFromHour";
            this.cbFromHour.Size = new System.Drawing.Size(52, 21);
            this.cbFromHour.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(174, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBuildReport
            // 
            this.btnBuildReport.Enabled = false;
            this.btnBuildReport.Location = new System.Drawing.Point(517, 63);
            this.btnBuildReport.Name = "btnBuildReport";
            this.btnBuildReport.Size = new System.Drawing.Size(106, 23);
            this.btnBuildReport.TabIndex = 11;
            this.btnBuildReport.Text = "Build Report ->";
            this.btnBuildReport.UseVisualStyleBackColor = true;
            this.btnBuildReport.Click += new System.EventHandler(this.btnBuildReport_Click_1);
            // 
            // pbMain
            // 
            this.pbMain.Location = new System.Drawing.Point(5, 60);
            this.pbMain.Maximum = 1000;
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(163, 23);
            this.pbMain.Step = 1;
            this.pbMain.TabIndex = 10;
            this.pbMain.Visible = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(918, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 20);
            this.label7.TabIndex = 9;
            this.label7.Text = "mm";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(252, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "mm";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(843, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "hh";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(180, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "hh";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Visible = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(436, 63);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(569, 13);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 20);
            this.dtpEnd.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(523, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "to";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(291, 13);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 20);
            this.dtpStart.TabIndex = 0;
            // 
            // dgvResults
            // 
            this.dgvResults.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResults.Location = new System.Drawing.Point(0, 0);
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.Size = new System.Drawing.Size(962, 338);
            this.dgvResults.TabIndex = 6;
            // 
            // bgwMain
            // 
            this.bgwMain.WorkerReportsProgress = true;
            this.bgwMain.WorkerSupportsCancellation = true;
            this.bgwMain.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMain_DoWork_1);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.MistyRose;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblWarning);
            this.panel1.Location = new System.Drawing.Point(4, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(961, 159);
            this.panel1.TabIndex = 7;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(3, 6);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(58, 13);
            this.lblWarning.TabIndex = 2;
            this.lblWarning.Text = "[Warnings]";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.dgvResults);
            this.panel2.Location = new System.Drawing.Point(3, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(962, 338);
            this.panel2.TabIndex = 8;
            // 
            // btnSaveException
            // 
            this.btnSaveException.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveException.Location = new System.Drawing.Point(854, 605);
            this.btnSaveException.Name = "btnSaveException";
            this.btnSaveException.Size = new System.Drawing.Size(111, 23);
            this.btnSaveException.TabIndex = 3;
            this.btnSaveException.Text = "Save Warnings";
            this.btnSaveException.UseVisualStyleBackColor = true;
            this.btnSaveException.Click += new System.EventHandler(this.btnSaveException_Click);
            // 
            // lblBusy
            // 
            this.lblBusy.BackColor = System.Drawing.Color.White;
            this.lblBusy.Location = new System.Drawing.Point(5, 41);
            this.lblBusy.Name = "lblBusy";
            this.lblBusy.Size = new System.Drawing.Size(163, 20);
            this.lblBusy.TabIndex = 9;
            this.lblBusy.Text = "Building Data...";
            this.lblBusy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBusy.Visible = false;
            // 
            // ucReportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnSaveException);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cMai);
            this.Name = "ucReportData";
            this.Size = new System.Drawing.Size(971, 633);
            this.Load += new System.EventHandler(this.ucReportData_Load);
            this.cMai.ResumeLayout(false);
            this.cMai.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }


}

}
