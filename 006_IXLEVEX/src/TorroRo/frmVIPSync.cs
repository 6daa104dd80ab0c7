/*
 * Loads employee records from each VIP payroll company over ODBC on a BackgroundWorker, builds
 * per-company record lists, calls each list's PerformSync and shows the records as tabbed grids.
 * The worker passes stage codes 1 to 9 through ReportProgress. The progress handler turns each
 * code into label and progress bar text, using counters the worker shares with the form. When the
 * AllowUserToSelectEmployeesToSync setting is true, the work is split into two runs: the first
 * only loads and shows editable grids, and the Continue button starts a second run that syncs.
 * Otherwise one run loads, syncs and then shows the results with the selection columns hidden.
 */
using NAKOzLibrary.Properties;
using IXLEVEX;
using TorroRo.Class;
using FENTEVEX;
using IXLEVEX.forms_display;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using NAKOzLibrary;

namespace TorroRo
{
    public class frmVIPSync : frmBase
    {
        /// <summary>
        /// Names the kinds of VIP query AddDataTableOfCompany can load. EmployeeData is the only
        /// member and routes the rows to PopulateEmployeeData.
        /// </summary>
        public enum VIPTables
        {
            EmployeeData
        };

        /// <summary>
        /// Started from the constructor and, in selection mode, again from btnContinueSync_Click.
        /// The same DoWork handler serves both runs and tells them apart by isContinueClicked.
        /// </summary>
        private BackgroundWorker bwSync = new BackgroundWorker();

        //Data
        private Dictionary<CVIPPayrolCompany, CVIPRecordList> dicCompanyRecordLists = new Dictionary<CVIPPayrolCompany, CVIPRecordList>();
        /// <summary>
        /// Enumerated by ConnectToVIPDatabases and counted in the "x of y" company label. It is
        /// created in the constructor before the worker starts, so it exists before DoWork reads
        /// it.
        /// </summary>
        private CVIPPayrolCompanyList VIPCompanyList { get; set; }
        private CVIPPayrolCompany CurrentCompany { get; set; }
        private int EmployeesProcess { get; set; }
        /// <summary>
        /// Read from the setting on every access and not cached. An empty value counts as false,
        /// and bool.Parse throws on any text other than true or false in any casing. Example:
        /// "True" gives true and "" gives false.
        /// </summary>
        private bool IsEmployeesSelectable
        {
            get
            {
                string sSetting = CSetting.GetValue("AllowUserToSelectEmployeesToSync");
                string sValue = (sSetting != "" ? sSetting : "false");
                return bool.Parse(sValue);
            }
        }
        
        //Employees
        private CLanvatiaEmployeeList EmployeeList = new CLanvatiaEmployeeList();
        /// <summary>
        /// False during the first run and set only by the Continue button. DoWork and
        /// bwSync_RunWorkerCompleted both branch on it together with IsEmployeesSelectable.
        /// </summary>
        private bool isContinueClicked = false;
        /// <summary>
        /// Set to the first company in BuildAndViewVIPSyncData while its Key is still null, as in
        /// the default pair. It is replaced in tcResults_TabIndexChanged by the pair whose company
        /// name matches the selected tab's text.
        /// </summary>
        private KeyValuePair<CVIPPayrolCompany, CVIPRecordList> currentCompany;
        /// <summary>
        /// Assigned, not appended, on each failed connection, so progress code 9 shows only the
        /// latest failure in the step label.
        /// </summary>
        private string sWarning = "";

        /// <summary>
        /// Counters shared between the worker thread and bwSync_ProgressChanged. The handler reads
        /// them when it runs, so the labels show whatever values they hold at that moment.
        /// iRecordCount also drives pbMain.Maximum.
        /// </summary>
        private int iRecordCount;
        private int iRecordsProcessed;
        /// <summary>
        /// Incremented before the connection is opened, so a company whose connection fails still
        /// counts toward "x of y".
        /// </summary>
        private int iCompaniesConnected;
        /// <summary>
        /// Denominator of the "Step x of y" label. iNumberOfStepsCompleted restarts at zero for
        /// each company: it is 1 at the connect report, 2 inside PopulateEmployeeData and 3 after
        /// the query has been loaded.
        /// </summary>
        private int iNumberOfSteps = 4;
        private int iNumberOfStepsCompleted = 0;

        /// <summary>
        /// Binds the department combo and creates VIPCompanyList before RunWorkerAsync, because
        /// DoWork enumerates that list on the worker thread. The handlers are wired before the
        /// start, and loading begins as soon as the form is constructed, not when it is shown.
        /// </summary>
        public frmVIPSync()
        {
            InitializeComponent();
            SetControls();
            VIPCompanyList = new CVIPPayrolCompanyList();

            bwSync.WorkerReportsProgress = true;
            bwSync.DoWork += bwSync_DoWork;
            bwSync.WorkerSupportsCancellation = true;
            bwSync.ProgressChanged += bwSync_ProgressChanged;
            bwSync.RunWorkerCompleted += bwSync_RunWorkerCompleted;

            bwSync.RunWorkerAsync();
        }

        /// <summary>
        /// Both runs begin with the 2 second pause and the cancellation check. Without the setting,
        /// one pass loads and then syncs. With it, the first pass only loads, and the pass after
        /// Continue only syncs, reusing the dicCompanyRecordLists filled by the first pass. Code 8
        /// is reported only after a sync.
        /// </summary>
        private void bwSync_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker myWorker = sender as BackgroundWorker;

            Thread.Sleep(2000);
            // Return if the worker thread is cancelled.
            if (myWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            if (!IsEmployeesSelectable)
            {
                LoadData();
                PerformNewSync();
                bwSync.ReportProgress(8);
            }
            else
            {
                if (!isContinueClicked)
                {
                    LoadData();
                }
                if (isContinueClicked)
                {
                    PerformNewSync();
                    bwSync.ReportProgress(8);
                }
            }
        }

        #region Backgroundworker Methods
        /// <summary>
        /// ProgressPercentage is used as a stage code, not a percentage: 1 connecting, 2 connected
        /// or step advanced, 3 query started, 4 row read, 5 record being created, 6 waiting for
        /// selection, 7 company syncing, 8 done, 9 connection error. This handler runs on the UI
        /// thread, where the worker's counters reach the controls.
        /// </summary>
        private void bwSync_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Matches the bar's range to the current record count before any Value is set.
            // PopulateEmployeeData resets iRecordCount for each company, so the range follows it
            // on the next report.
            if ( pbMain.Maximum != iRecordCount)
            {
                pbMain.Maximum = iRecordCount;
                pbMain.Minimum = 0;
            }
            if (e.ProgressPercentage == 1)
            {
                //Connecting to VIP
                lblCurrent.Text = "Connecting To VIP";
                lblProgressCompany.Text = "Connceted to " + iCompaniesConnected + " of " + VIPCompanyList.Count;
                lblProgressStep.Text = "Step " + iNumberOfStepsCompleted + " of " + iNumberOfSteps;
            }
            if (e.ProgressPercentage == 2)
            {
                //Connected to VIP
                lblCurrent.Text = "Connected To VIP";
                lblProgressCompany.Text = "Connceted to " + iCompaniesConnected + " of " + VIPCompanyList.Count;
                lblProgressStep.Text = "Step " + iNumberOfStepsCompleted + " of " + iNumberOfSteps;
            }
            // Reported at the start of each company's query, and the first point where the record
            // panel becomes visible.
            if (e.ProgressPercentage == 3)
            {
                //Show Panel
                panProcessing.Visible = true;

                lblCurrent.Text = "Connected To VIP";
                lblProgressCompany.Text = "Connceted to " + iCompaniesConnected + " of " + VIPCompanyList.Count;
                lblProgressStep.Text = "Step " + iNumberOfStepsCompleted + " of " + iNumberOfSteps;
                lblRecordProgress.Text = "Found " + iRecordCount + " records to process";
                pbMain.Value = iRecordsProcessed;
            }
            if (e.ProgressPercentage == 4)
            {

                // While rows are being read, iRecordsProcessed equals the running row total. After
                // the 37th row this reads "Found 37 records to process".
                lblRecordProgress.Text = "Found " + iRecordsProcessed + " records to process";
            }
            if (e.ProgressPercentage == 5)
            {
                //Creating Record X of *
                lblRecordProgress.Text = "Creating record " + iRecordsProcessed + " of " + iRecordCount;
                pbMain.Value = iRecordsProcessed;
            }
            if (e.ProgressPercentage == 6)
            {
                //Waiting for record selection
                lblRecordProgress.Text = "Select the records to sync to LANVATIA and press continue.";
            }
            if (e.ProgressPercentage == 7)
            {
                lblRecordProgress.Text = "Synchronizing all " + iRecordCount + " records";
                pbMain.Value = 0;
                // Steps the bar from 0 up to Maximum within this single call, so each company's
                // sync shows as a full bar.
                while (pbMain.Value < pbMain.Maximum)
                {
                    pbMain.Value++;
                }
            }
            if (e.ProgressPercentage == 8)
            {
                //Done
                lblRecordProgress.Text = "No more records to sync.";
                lblCurrent.Text = "Connection to VIP terminated";
                lblProgressCompany.Text = "No more companies to process.";
                lblProgressStep.Text = "Completed";
                // Forces the bar full. Otherwise 120 rows would leave Value at 119, because the
                // record index is zero-based.
                pbMain.Value = pbMain.Maximum;
            }
            if (e.ProgressPercentage == 9)
            {
                //Error
                lblRecordProgress.Text = "No more records to sync.";
                lblCurrent.Text = "An Error ocured Synchronizing.";
                lblProgressCompany.Text = "Operation Stoped.";
                // sWarning carries the failing company name followed by a line break.
                lblProgressStep.Text = sWarning;
            }
        }

        /// <summary>
        /// While the setting stays unchanged, one branch runs per completion. The first run in
        /// selection mode builds editable grids (false), which also shows grpContinue. A sync run
        /// in either mode builds the final view (true).
        /// </summary>
        private void bwSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (isContinueClicked && IsEmployeesSelectable)
            {
                BuildAndViewVIPSyncData(true);
                bwSync.CancelAsync();
            }
            if (IsEmployeesSelectable && !isContinueClicked)
            {
                BuildAndViewVIPSyncData(false);
                bwSync.CancelAsync();
            }
            if (!IsEmployeesSelectable)
            {
                BuildAndViewVIPSyncData(true);
                bwSync.CancelAsync();
            }
        }
        #endregion

        #region Control Methods
        /// <summary>
        /// Walks every company tab, its nested TabControl and each sub-tab's DataGridView, matching
        /// exact types so subclasses are skipped. In checkbox mode it sets ShouldSync on every row
        /// of both grids to isTrue. Otherwise it writes sSelectedValue only into the "Select
        /// Department" cells on "New Employees" grids, the only grids given that column, and isTrue
        /// is not used.
        /// </summary>
        private void UpdateAllCheckboxAndDepartments(bool isTrue, bool isCheckboxUpdate, string sSelectedValue = "", bool isIgnoreTerminated = false)
        {
            foreach (TabPage tpMainTab in tcResults.TabPages)
            {
                foreach (Control control in tpMainTab.Controls)
                {
                    if (control.GetType() == typeof(TabControl))
                    {
                        TabControl SubtabC = control as TabControl;
                        foreach (TabPage tpNewOrUpdateTab in SubtabC.TabPages)
                        {
                            foreach (Control ctrl in tpNewOrUpdateTab.Controls)
                            {
                                if (ctrl.GetType() == typeof(DataGridView))
                                {
                                    DataGridView dgv = ctrl as DataGridView;
                                    if (isCheckboxUpdate)
                                    {
                                        for (int row = 0; row < dgv.RowCount; row++)
                                        {
                                            dgv.Rows[row].Cells["ShouldSync"].Value = isTrue;
                                        }
                                    }
                                    else
                                    {
                                        if (tpNewOrUpdateTab.Text == "New Employees")
                                        {
                                            for (int row = 0; row < dgv.RowCount; row++)
                                            {
                                                // Setting the cell raises CellValueChanged on that
                                                // grid. When this is column 0, the handler copies
                                                // the id to the matching records'
                                                // LanvatiaDepartment.
                                                dgv.Rows[row].Cells["Select Department"].Value = sSelectedValue;
                                            }
                                        }                                       
                                    }
                                    dgv.Refresh();
                                }
                            }
                        }
                    }
                }
            }
        }
        private void chbSelectAllEmps_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAllCheckboxAndDepartments(chbSelectAllEmps.Checked, true);
        }
        /// <summary>
        /// SelectedValue is the department id column named by ValueMember. If this fires before any
        /// results tabs exist, the walk finds no grids and changes nothing.
        /// </summary>
        private void cbAllEmpDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAllCheckboxAndDepartments(false, false, cbAllEmpDepartments.SelectedValue.ToString());
        }
        #endregion

        #region Data
        /// <summary>
        /// Reports code 1, then connects to and reads every company. In selection mode it then
        /// reports code 6 so the label asks the user to pick records. The grids themselves appear
        /// only in RunWorkerCompleted.
        /// </summary>
        private void LoadData()
        {
            bwSync.ReportProgress(1);

            Thread.Sleep(25);
            ConnectToVIPDatabases();
            if (IsEmployeesSelectable) bwSync.ReportProgress(6);
        }

        /// <summary>
        /// For each company it opens an ODBC connection from the global connection string, runs the
        /// employee query and loads the rows. A failed open sets sWarning, reports code 9 and
        /// requests cancellation, but the loop goes on. Later companies still load, and the failed
        /// company gets no entry in dicCompanyRecordLists.
        /// </summary>
        private void ConnectToVIPDatabases()
        {
            foreach (var item in VIPCompanyList)
            {
                iNumberOfStepsCompleted = 0;

                iNumberOfStepsCompleted++;
                iCompaniesConnected++;
                bwSync.ReportProgress(2);

                Thread.Sleep(25);
                bool bConnected = false;
                OdbcConnection Conn = null;
                try
                {
                    Conn = new OdbcConnection(IXLEVEX.Class.Global.g_GlobalData.VIPCompanyConnectionString(item));
                    Conn.Open();
                    bConnected = true;
                }
                catch (Exception)
                {
                    sWarning = "Failed connection to VIP " + item.Name + "\r\n";
                    bwSync.ReportProgress(9);
                    bwSync.CancelAsync();
                }
                if (bConnected)
                {
                    string SQL;

                    #region employee information
                    // Left outer joins keep every employee even without a clock card, department,
                    // grade or title row; those columns come back null and become empty strings.
                    // JobGradeCode and JobTitleCode hold long descriptions, not codes. The aliases
                    // are the names rows are later looked up by, such as TerminationDate.
                    SQL = @"SELECT 
                                            EMP_INFO_FIXED.EmployeeCode as 'EmployeeCode',
                                            EMP_INFO_FIXED.Surname as 'Surname',
                                            EMP_INFO_FIXED.IDNumber as 'IDNumber',
                                            EMP_INFO_FIXED.DateOfBirth as 'DateOfBirth',
                                            EMP_INFO_FIXED.DateEngaged as 'DateEngaged',
                                            EMP_INFO_FIXED.TerminationDate as 'TerminationDate',
                                            EMP_INFO_FIXED.EmployeeTitle as 'EmployeeTitle',
                                            EMP_INFO_FIXED.Initials as 'Initials',
                                            EMP_INFO_FIXED.FullNames as 'FullNames',
                                            EMP_INFO_FIXED.KnownAsName as 'KnownAsName',
                                            EMP_INFO_FIXED.HomeTelNo as 'HomeTelNo',
                                            EMP_INFO_FIXED.WorkTelNo as 'WorkTelNo',
                                            EMP_INFO_FIXED.CellPhoneNo as 'CellPhoneNo',
                                            EMP_INFO_FIXED.EmailAddress as 'EMailAddress',
                                            EMP_INFO_FIXED.ManagerCode as 'Manager',                                            
                                            PH_FIXED_INFO.ClockCardNumber as 'ClockCardNumber',
                                            DESC_DEPARTMENT.DeptLongDesc as 'Department',
                                            DESC_JOBGRADE.JobGradeLongDesc as 'JobGradeCode',
                                            DESC_JOBTITLE.JobTitleLongDesc as 'JobTitleCode'
                                        FROM EMP_INFO_FIXED
                                            LEFT OUTER JOIN PH_FIXED_INFO    ON PH_FIXED_INFO.EmployeeCode = EMP_INFO_FIXED.EmployeeCode
                                            LEFT OUTER JOIN DESC_DEPARTMENT  ON EMP_INFO_FIXED.DepartmentCode = DESC_DEPARTMENT.DepartmentCode
                                            LEFT OUTER JOIN DESC_JOBGRADE    ON EMP_INFO_FIXED.JobGradeCode = DESC_JOBGRADE.JobGradeCode
                                            LEFT OUTER JOIN DESC_JOBTITLE    ON EMP_INFO_FIXED.JobTitleCode = DESC_JOBTITLE.JobTitleCode";
                    AddDataTableOfCompany(item, Conn, SQL, VIPTables.EmployeeData);
                    #endregion

                    iNumberOfStepsCompleted++;
                    bwSync.ReportProgress(2);
                }
            }
        }
        /// <summary>
        /// Copies the result set into a DataTable with one column per result field, storing each
        /// value as its ToString text, then hands the table to the builder chosen by table. It
        /// makes up to 5 attempts. Any exception from the query, the read or the builder shows a
        /// message box and reruns the whole query, and after the fifth failure the method returns.
        /// </summary>
        private void AddDataTableOfCompany(CVIPPayrolCompany company, OdbcConnection Conn, string SQL, VIPTables table)
        {
            bwSync.ReportProgress(3);

            bool bOk = false;
            int iTries = 0;
            while (!bOk && iTries < 5)
            {
                iTries++;
                try
                {
                    #region Reader
                    OdbcCommand cmdEmp = new OdbcCommand(SQL, Conn);
                    OdbcDataReader readEmp = cmdEmp.ExecuteReader();
                    DataTable dtRecords = new DataTable();

                    // Columns are added by name only, so they take the DataTable default type,
                    // string.
                    for (int i = 0; i < readEmp.FieldCount; i++)
                    {
                        //Create Filds
                        dtRecords.Columns.Add(readEmp.GetName(i));
                    }
                    while (readEmp.Read())
                    {
                        // Both counters rise together for each row, so code 4 shows the running
                        // total. PopulateEmployeeData resets both afterwards.
                        iRecordsProcessed++;
                        iRecordCount++;
                        DataRow row = dtRecords.NewRow();
                        for (int iCounter = 0; iCounter < readEmp.FieldCount; iCounter++)
                        {
                            row[readEmp.GetName(iCounter)] = readEmp[iCounter].ToString();
                        }
                        bwSync.ReportProgress(4);

                        dtRecords.Rows.Add(row);
                    }

                    // Creates the company's list only the first time, so a retry or another table
                    // for the same company appends to the same list.
                    if (!dicCompanyRecordLists.ContainsKey(company)) dicCompanyRecordLists.Add(company, new CVIPRecordList());

                    //Create list of items
                    if (table == VIPTables.EmployeeData)
                    {
                        PopulateEmployeeData(company, dtRecords);
                    }
                    bOk = true;
                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Resets the counters to this company's row count, so the bar and "Creating record x of y"
        /// are per company. Example: 120 rows show 0 to 119 of 120. Terminated employees are
        /// skipped unless the "Sync_Terminated_Employees" setting is true (an empty setting counts
        /// as false, as in ucVIPSync).
        /// </summary>
        public void PopulateEmployeeData(CVIPPayrolCompany company, DataTable dtRecords)
        {
            iNumberOfStepsCompleted++;
            bwSync.ReportProgress(2);
            iRecordsProcessed = 0;
            iRecordCount = dtRecords.Rows.Count;

            // Convert.ToBoolean accepts only true or false text, in any casing. Any other value
            // throws here, and the retry loop in AddDataTableOfCompany catches it.
            bool bIncludeTerminated = Convert.ToBoolean(CSetting.GetValue("Sync_Terminated_Employees") != "" ? CSetting.GetValue("Sync_Terminated_Employees") : "false");

            for (int z = 0; z < dtRecords.Rows.Count; z++)
            {
                iRecordsProcessed = z;
                bwSync.ReportProgress(5);

                if (!bIncludeTerminated)
                {
                    // A blank or single-space TerminationDate marks a current employee. A null
                    // date also lands here, because the reader's DBNull was stored as an empty
                    // string. Example: "" and " " are kept, while any date text is skipped.
                    if (dtRecords.Rows[z]["TerminationDate"].ToString() == " " || dtRecords.Rows[z]["TerminationDate"].ToString() == "")
                    {
                        // Each record is built from the whole table and its row, together with the
                        // shared EmployeeList and the company name.
                        CVIPRecord record = new CVIPRecord(dtRecords, dtRecords.Rows[z], EmployeeList, company.Name);
                        dicCompanyRecordLists[company].Add(record);
                    }
                }
                else
                {
                    CVIPRecord record = new CVIPRecord(dtRecords, dtRecords.Rows[z], EmployeeList, company.Name);
                    dicCompanyRecordLists[company].Add(record);
                }
            }
        }

        /// <summary>
        /// Syncs company by company in dictionary order, passing the same two LANVATIA field lists
        /// to every company's PerformSync so they are built once per sync. Here iRecordsProcessed
        /// counts companies, not records, and code 7 is reported before each company's sync starts.
        /// </summary>
        private void PerformNewSync()
        {
            iRecordsProcessed = 0;
            CLanvatiaCustomFieldVIPColumnList LanvatiaFieldList = new CLanvatiaCustomFieldVIPColumnList();
            CLanvatiaCustomFieldList CustomFieldList = new CLanvatiaCustomFieldList();

            foreach (KeyValuePair<CVIPPayrolCompany, CVIPRecordList> pair in dicCompanyRecordLists)
            {
                iRecordsProcessed++;
                bwSync.ReportProgress(7);
                pair.Value.PerformSync(LanvatiaFieldList, CustomFieldList);
            }
        }
        #endregion

        #region View Store Data
        /// <summary>
        /// Rebuilds tcResults from scratch on each call: one tab per company, each holding a sub
        /// TabControl with a New Employees grid and a Current Updated Employees grid. When
        /// isCompletedShow is false (selection mode), grpContinue is shown, the department combo
        /// column is added and ShouldSync is editable. When it is true, both selection columns are
        /// hidden.
        /// </summary>
        private void BuildAndViewVIPSyncData(bool isCompletedShow)
        {
            if (!isCompletedShow) grpContinue.Visible = true;
            tcResults.TabPages.Clear();
            foreach (KeyValuePair<CVIPPayrolCompany, CVIPRecordList> pair in dicCompanyRecordLists)
            {
                TabPage tpMainTab = new TabPage(pair.Key.Name);
                TabControl tcSubTab = new TabControl();
                tcSubTab.Dock = DockStyle.Fill;

                DataGridView dgvNew = BuildDataGrid();
                // Only the New Employees grid gets these handlers, because it alone carries the
                // department column.
                dgvNew.CellValueChanged += dgvNew_CellValueChanged;
                dgvNew.CurrentCellDirtyStateChanged += dgvNew_CurrentCellDirtyStateChanged;
                
                DataGridView dgvUpdated = BuildDataGrid();

                // Each grid binds to a ToList snapshot of filtered records, so its row set stays
                // fixed until the view is rebuilt. A new record always appears among new
                // employees. A record being saved as new appears there only while ShouldSync is
                // set, and it never appears among updated ones.
                dgvNew.DataSource = dicCompanyRecordLists[pair.Key].Where(x => x.IsNew || (x.IsSavingNewEmployee && x.ShouldSync)).ToList();
                dgvUpdated.DataSource = dicCompanyRecordLists[pair.Key].Where(x => x.IsUpdated && !x.IsSavingNewEmployee && x.ShouldSync).ToList();

                if (!isCompletedShow)
                {
                    AddColumnsForSelect(dgvNew, true);
                }

                AddTabPage(tcSubTab, "New Employees", dgvNew);
                AddTabPage(tcSubTab, "Current Updated Employees", dgvUpdated);

                tpMainTab.Controls.Add(tcSubTab);

                tcResults.TabPages.Add(tpMainTab);
                // default(KeyValuePair) has a null Key, so this picks the first company only once
                // for the form, not on every rebuild.
                if (currentCompany.Key == null) currentCompany = pair;

                SetViewableAndEditableColumnsWhenSelecting(dgvNew, isCompletedShow);
                SetViewableAndEditableColumnsWhenSelecting(dgvUpdated, isCompletedShow);
            }
            // Selects the first company's tab. With no companies loaded, the tab control stays
            // empty.
            if (tcResults.TabPages.Count > 0) tcResults.SelectedTab = tcResults.TabPages[0];
        }
        #region Specials
        /// <summary>
        /// Adds an unbound combo column named "Select Department" that lists every LANVATIA
        /// department by display name and stores its id. With isNewEmployee false, nothing is
        /// added.
        /// </summary>
        private void AddColumnsForSelect(DataGridView dgSelect ,bool isNewEmployee)
        {
            DataGridViewComboBoxColumn departments = null;

            if (isNewEmployee)
            {
                departments = new DataGridViewComboBoxColumn();
                departments.Name = "Select Department";
                // Each call builds its own department table, so every grid gets a separate data
                // source.
                departments.DataSource = LoadDepartments();
                departments.ValueMember = CLanvatiaDepartment.Fields.LanvatiaDepartmentID.ToString();
                departments.DisplayMember = CLanvatiaDepartment.Fields.DisplayName.ToString();

                dgSelect.Columns.Add(departments);
            }
        }

        private void AddTabPage(TabControl tcMain,string sName, Control myControl)
        {
            TabPage subPage = new TabPage(sName);
            subPage.Controls.Add(myControl);
            tcMain.TabPages.Add(subPage);
        }

        /// <summary>
        /// Returns a grid that fills its tab, offers no blank new row and sizes columns to their
        /// headers. The bound columns are generated from the record type's properties when a
        /// DataSource is set.
        /// </summary>
        private DataGridView BuildDataGrid()
        {
            DataGridView dgvReturn = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader
            };

            return dgvReturn;
        }
        /// <summary>
        /// Applies column rules by name. The two selection columns are editable in selection mode
        /// and hidden in the completed view, the four flag columns are always hidden, and every
        /// other column is read-only. Example: EmployeeCode stays visible but cannot be edited.
        /// </summary>
        private void SetViewableAndEditableColumnsWhenSelecting(DataGridView dgv, bool isCompleted)
        {
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                if (dgv.Columns[i].Name == "Select Department")
                {
                    if (!isCompleted)
                    {
                        dgv.Columns[i].ReadOnly = false;
                        dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                    else
                    {
                        dgv.Columns[i].Visible = false;
                    }
                }
                else if (dgv.Columns[i].Name == "ShouldSync")
                {
                    if (!isCompleted)
                    {
                        dgv.Columns[i].ReadOnly = false;
                        dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                    }
                    else
                    {
                        dgv.Columns[i].Visible = false;
                    }

                }
                else if (dgv.Columns[i].Name == "LanvatiaDepartment"
                    || dgv.Columns[i].Name == "IsNew"
                    || dgv.Columns[i].Name == "IsUpdated"
                    || dgv.Columns[i].Name == "IsSavingNewEmployee")
                {
                    dgv.Columns[i].Visible = false;
                }
                else
                {
                    dgv.Columns[i].ReadOnly = true;
                }
            }
        }
        /// <summary>
        /// A combo or checkbox edit stays pending until the cell loses focus. Committing as soon as
        /// the cell turns dirty makes CellValueChanged fire right after each choice.
        /// </summary>
        private void dgvNew_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgvCurrent = sender as DataGridView;
            if (dgvCurrent.IsCurrentCellDirty)
            {
                dgvCurrent.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// Only column 0 is treated as the department choice, and column 1 is read as the employee
        /// code. The chosen id is parsed with Convert.ToInt32 and written to every record with that
        /// code in every company's list, not only the company on this tab.
        /// </summary>
        private void dgvNew_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvCurrent = sender as DataGridView;
            DataGridViewCell cellValue = dgvCurrent[e.ColumnIndex, e.RowIndex];

            if(e.ColumnIndex == 0)
            {
                foreach (KeyValuePair<CVIPPayrolCompany, CVIPRecordList> pair in dicCompanyRecordLists)
                {
                    foreach (CVIPRecord row in pair.Value)
                    {
                        if (row.EmployeeCode == dgvCurrent[1, e.RowIndex].Value.ToString())
                        {
                            row.LanvatiaDepartment = Convert.ToInt32(cellValue.Value.ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The button is reachable only after the first run has completed, because grpContinue is
        /// made visible in RunWorkerCompleted, so the worker is never restarted while busy. Setting
        /// isContinueClicked first routes the second DoWork pass to PerformNewSync.
        /// </summary>
        private void btnContinueSync_Click(object sender, EventArgs e)
        {
            isContinueClicked = true;
            grpContinue.Visible = false;
            bwSync.RunWorkerAsync();
        }
        /// <summary>
        /// Finds the company whose Name equals the selected tab's caption. With no match,
        /// FirstOrDefault yields a pair with a null Key.
        /// </summary>
        private void tcResults_TabIndexChanged(object sender, EventArgs e)
        {
            currentCompany = dicCompanyRecordLists.FirstOrDefault(x => x.Key.Name.ToString() == tcResults.SelectedTab.Text);
        }
        #endregion
        #endregion

        #region Controls
        /// <summary>
        /// Binds the "set all departments" combo to a fresh department table, with the id as its
        /// value and the display name as its text.
        /// </summary>
        private void SetControls()
        {
            cbAllEmpDepartments.DataSource = LoadDepartments();
            cbAllEmpDepartments.ValueMember = CLanvatiaDepartment.Fields.LanvatiaDepartmentID.ToString();
            cbAllEmpDepartments.DisplayMember = CLanvatiaDepartment.Fields.DisplayName.ToString();
        }
        /// <summary>
        /// Builds a two-column table, display name then id, from a new CLanvatiaDepartmentList on
        /// each call. Both columns hold text, so consumers parse the id, as dgvNew_CellValueChanged
        /// does.
        /// </summary>
        private DataTable LoadDepartments()
        {
            DataTable dtDepartments = new DataTable();
            dtDepartments.Columns.Add(CLanvatiaDepartment.Fields.DisplayName.ToString());
            dtDepartments.Columns.Add(CLanvatiaDepartment.Fields.LanvatiaDepartmentID.ToString()); 

            foreach (var item in new CLanvatiaDepartmentList())
            {
                dtDepartments.Rows.Add( item.DisplayName,item.LanvatiaDepartmentID);
            }
            return dtDepartments;
        }

        #endregion

        #region GUI
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Lays out the progress group at the top, the hidden Continue group below it and the
        /// results panel filling the rest. The last Top-docked control added, groupBox1, is docked
        /// first and so sits uppermost. panProcessing and grpContinue start hidden until code 3 and
        /// BuildAndViewVIPSyncData show them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProgressStep = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblProgressCompany = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panProcessing = new System.Windows.Forms.Panel();
            this.lblRecordProgress = new System.Windows.Forms.Label();
            this.pbMain = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.grpContinue = new System.Windows.Forms.GroupBox();
            this.cbAllEmpDepartments = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbSelectAllEmps = new System.Windows.Forms.CheckBox();
            this.btnContinueSync = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tcResults = new System.Windows.Forms.TabControl();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.grpContinue.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProgressStep);
            this.groupBox1.Controls.Add(this.lblCurrent);
            this.groupBox1.Controls.Add(this.lblProgressCompany);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.panProcessing);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(998, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sync Progress";
            // 
            // lblProgressStep
            // 
            this.lblProgressStep.Location = new System.Drawing.Point(268, 61);
            this.lblProgressStep.Name = "lblProgressStep";
            this.lblProgressStep.Size = new System.Drawing.Size(181, 22);
            this.lblProgressStep.TabIndex = 5;
            this.lblProgressStep.Text = "Step * of *";
            this.lblProgressStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(268, 19);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(181, 22);
            this.lblCurrent.TabIndex = 7;
            this.lblCurrent.Text = "Please be patient...";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProgressCompany
            // 
            this.lblProgressCompany.Location = new System.Drawing.Point(268, 41);
            this.lblProgressCompany.Name = "lblProgressCompany";
            this.lblProgressCompany.Size = new System.Drawing.Size(181, 22);
            this.lblProgressCompany.TabIndex = 6;
            this.lblProgressCompany.Text = "Company 0 of X";
            this.lblProgressCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NAKOzLibrary.Properties.Resources.busy_book;
            this.pictureBox1.Location = new System.Drawing.Point(186, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(76, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // panProcessing
            // 
            this.panProcessing.AutoSize = true;
            this.panProcessing.Controls.Add(this.lblRecordProgress);
            this.panProcessing.Controls.Add(this.pbMain);
            this.panProcessing.Controls.Add(this.label1);
            this.panProcessing.Controls.Add(this.pictureBox2);
            this.panProcessing.Location = new System.Drawing.Point(521, 12);
            this.panProcessing.Name = "panProcessing";
            this.panProcessing.Size = new System.Drawing.Size(291, 85);
            this.panProcessing.TabIndex = 3;
            this.panProcessing.Visible = false;
            // 
            // lblRecordProgress
            // 
            this.lblRecordProgress.AutoSize = true;
            this.lblRecordProgress.Location = new System.Drawing.Point(81, 33);
            this.lblRecordProgress.Name = "lblRecordProgress";
            this.lblRecordProgress.Size = new System.Drawing.Size(75, 13);
            this.lblRecordProgress.TabIndex = 2;
            this.lblRecordProgress.Text = "0 of * Records";
            // 
            // pbMain
            // 
            this.pbMain.Location = new System.Drawing.Point(77, 50);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(206, 23);
            this.pbMain.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(81, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Processing Records";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NAKOzLibrary.Properties.Resources.employee_loading;
            this.pictureBox2.Location = new System.Drawing.Point(7, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 61);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // grpContinue
            // 
            this.grpContinue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpContinue.Controls.Add(this.cbAllEmpDepartments);
            this.grpContinue.Controls.Add(this.label2);
            this.grpContinue.Controls.Add(this.chbSelectAllEmps);
            this.grpContinue.Controls.Add(this.btnContinueSync);
            this.grpContinue.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpContinue.Location = new System.Drawing.Point(0, 104);
            this.grpContinue.Name = "grpContinue";
            this.grpContinue.Size = new System.Drawing.Size(998, 46);
            this.grpContinue.TabIndex = 2;
            this.grpContinue.TabStop = false;
            this.grpContinue.Text = "Please select the employees you want synced with LANVATIA and then press Continue.";
            this.grpContinue.Visible = false;
            // 
            // cbAllEmpDepartments
            // 
            this.cbAllEmpDepartments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAllEmpDepartments.FormattingEnabled = true;
            this.cbAllEmpDepartments.Location = new System.Drawing.Point(585, 17);
            this.cbAllEmpDepartments.Name = "cbAllEmpDepartments";
            this.cbAllEmpDepartments.Size = new System.Drawing.Size(217, 21);
            this.cbAllEmpDepartments.TabIndex = 4;
            this.cbAllEmpDepartments.SelectedIndexChanged += new System.EventHandler(this.cbAllEmpDepartments_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(408, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Set All Employee Departments To: ";
            // 
            // chbSelectAllEmps
            // 
            this.chbSelectAllEmps.AutoSize = true;
            this.chbSelectAllEmps.Location = new System.Drawing.Point(12, 19);
            this.chbSelectAllEmps.Name = "chbSelectAllEmps";
            this.chbSelectAllEmps.Size = new System.Drawing.Size(124, 17);
            this.chbSelectAllEmps.TabIndex = 2;
            this.chbSelectAllEmps.Text = "Select All Employees";
            this.chbSelectAllEmps.UseVisualStyleBackColor = true;
            this.chbSelectAllEmps.CheckedChanged += new System.EventHandler(this.chbSelectAllEmps_CheckedChanged);
            // 
            // btnContinueSync
            // 
            this.btnContinueSync.Image = global::NAKOzLibrary.Properties.Resources.ico_continue;
            this.btnContinueSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnContinueSync.Location = new System.Drawing.Point(890, 9);
            this.btnContinueSync.Name = "btnContinueSync";
            this.btnContinueSync.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnContinueSync.Size = new System.Drawing.Size(105, 35);
            this.btnContinueSync.TabIndex = 1;
            this.btnContinueSync.Text = "Continue";
            this.btnContinueSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnContinueSync.UseVisualStyleBackColor = true;
            this.btnContinueSync.Click += new System.EventHandler(this.btnContinueSync_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tcResults);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(998, 476);
            this.panel1.TabIndex = 3;
            // 
            // tcResults
            // 
            this.tcResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcResults.Location = new System.Drawing.Point(0, 0);
            this.tcResults.Name = "tcResults";
            this.tcResults.SelectedIndex = 0;
            this.tcResults.Size = new System.Drawing.Size(998, 476);
            this.tcResults.TabIndex = 3;
            this.tcResults.TabIndexChanged += new System.EventHandler(this.tcResults_TabIndexChanged);
            // 
            // frmVIPSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(998, 626);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpContinue);
            this.Controls.Add(this.groupBox1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmVIPSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VIP Sync In Progress...";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panProcessing.ResumeLayout(false);
            this.panProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.grpContinue.ResumeLayout(false);
            this.grpContinue.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private GroupBox groupBox1;
        private ProgressBar pbMain;
        private Panel panProcessing;
        private PictureBox pictureBox2;
        private Label lblRecordProgress;
        private Label label1;
        private GroupBox grpContinue;
        private Button btnContinueSync;
        private Panel panel1;
        private TabControl tcResults;
        private ComboBox cbAllEmpDepartments;
        private Label label2;
        private CheckBox chbSelectAllEmps;

        #endregion

        private Label lblProgressStep;
        private Label lblCurrent;
        private Label lblProgressCompany;
        private PictureBox pictureBox1;
    }
}
