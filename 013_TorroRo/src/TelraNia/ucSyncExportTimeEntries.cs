/*
 * Loads stored log entries for a date range into a grid, writes the grid to a CSV file, and
 * imports CSV files of log entries back into storage. Loading and importing run on one
 * BackgroundWorker. The button handler sets isImport, the file path and the ID-type index on the
 * UI thread before starting it, and the completion handler reads the same flag to decide what to
 * show. Results pass between threads only through fields: dtTimeEntries, dtImport, lstNotAdded,
 * iFailedImportCount and sFailedImports. Imports come in two layouts, picked by radio button: a
 * ten-column layout matched by LogEntryID, and a four-field basic layout matched by employee and
 * logged time. A changed row is saved as a new entry whose ChildLogEntryID points at the stored
 * entry it differs from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX;
using IXLEVEX.Class;
using IXLEVEX.General;
using TorroRo;

namespace TelraNia
{
    public partial class ucSyncExportTimeEntries : UserControl
    {
        /// <summary>
        /// One worker is shared by loading and importing. Each button handler returns early while
        /// IsBusy is true, so only one job runs at a time.
        /// </summary>
        private BackgroundWorker bwSync = new BackgroundWorker();
        /// <summary>
        /// A new busy form is made on each click and closed by bw_RunWorkerCompleted. Loading shows
        /// it modally; importing shows it modeless.
        /// </summary>
        frmBusy busy;
        CAccess objAccess;
        /// <summary>
        /// The stored entry matched to the import row being processed. StartImport sets it, and
        /// CheckIfChangeOccured and AddNewLogEntryFromBasicCSV read it, the latter as the
        /// ChildLogEntryID of a changed row.
        /// </summary>
        CLogEntry log;
        /// <summary>
        /// Filled by the load job and bound to the grid once the job completes.
        /// </summary>
        DataTable dtTimeEntries;
        /// <summary>
        /// Holds a copy of the grid rows for CSV writing. Its columns are made once by
        /// BuildExportTable and its rows are cleared before each export.
        /// </summary>
        DataTable dtExport;
        /// <summary>
        /// Holds the parsed import file while StartImport runs, then is refilled by
        /// RecordsNotImported with the entries that were left unchanged.
        /// </summary>
        DataTable dtImport;
        /// <summary>
        /// Collects matched entries whose fields showed no change. StartImport creates a new list
        /// at the start of each run.
        /// </summary>
        List<CLogEntry> lstNotAdded;
        frmFailedImports frmFailed;
        /// <summary>
        /// Chooses the DoWork branch and the completion path. It is set on the UI thread before
        /// RunWorkerAsync.
        /// </summary>
        bool isImport;
        int iFailedImportCount;
        string sFilePath;
        /// <summary>
        /// Failed rows are appended to this text by FailedImports. StartImport resets it to this
        /// same opening text on each run.
        /// </summary>
        string sFailedImports = "Importing failed because no Employee was found that matches the UserId's given: \n";
        /// <summary>
        /// A copy of the combo box index taken on the import click, so the worker reads a field
        /// instead of the control. By the item texts, 1 means the IDs are clock-system IDs and 2
        /// means Lanvatia IDs.
        /// </summary>
        int iSelectedIndex;
        /// <summary>
        /// The employee GetLogEntry matched for the current basic row. It is null when no employee
        /// matched.
        /// </summary>
        CLanvatiaEmployee cBasicEmp;
        /// <summary>
        /// The employee list that GetLogEntry searches. It is built once, together with the
        /// control.
        /// </summary>
        CLanvatiaEmployeeList lstBaiscEmp = new CLanvatiaEmployeeList();
      
        #region Initializations

        public ucSyncExportTimeEntries()
        {
            InitializeComponent();
            dtTimeEntries = new DataTable();
            dtImport = new DataTable();
            objAccess = new CAccess();
            InitBackgroundWorker();
            BuildExportTable();
            // rdbBasic starts unchecked, so checking rdbLanvatia here does not raise
            // rdbBasic_CheckedChanged. That is why the label text for the full layout is set
            // directly below.
            this.rdbLanvatia.Checked = true;
            // iSelectedIndex is still 0 here, so the combo box opens on its prompt item.
            this.cbxBasicIDType.SelectedIndex = iSelectedIndex;
            this.lblImportFields.Text = "The CSV File needs the following 11 Fields:\nLog ID, Employee ID, Logged Time, Event In/Out,\nReader ID, Reader Name, Is Disabled, Clock System ID,\nChild Log Entry, Date Updated";
            this.lblImportFields.Visible = true;
        }

        /// <summary>
        /// Called once from the constructor, so each handler is attached only once.
        /// </summary>
        private void InitBackgroundWorker()
        {
            bwSync.WorkerReportsProgress = true;
            bwSync.WorkerSupportsCancellation = true;
            bwSync.DoWork += new DoWorkEventHandler(bw_DoWork);
            bwSync.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bwSync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        #endregion

        #region Worker Stuff

        /// <summary>
        /// Runs on the worker thread and checks for cancellation only once, at the start. Results
        /// go into fields rather than e.Result. Any exception thrown here reaches
        /// bw_RunWorkerCompleted as e.Error.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                if (isImport == false)
                {
                    dtTimeEntries = LoadRecordsToExportAndImport();
                }
                else
                {
                    // The parsed table must be in dtImport before StartImport runs, because
                    // StartImport reads its rows by index.
                    dtImport = BuildImportTable(ParseCSV(sFilePath));
                    StartImport();
                }
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread, so it can touch the grid and show dialogs. On error, the message
        /// is shown and gbLoading is hidden.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                this.gbLoading.Enabled = false;
                this.gbLoading.Visible = false;
            }
            else if (e.Error != null)
            {
                busy.Close();
                MessageBox.Show(e.Error.Message, "An error Has Occured");
                this.gbLoading.Enabled = false;
                this.gbLoading.Visible = false;
            }
            else
            {
                if (isImport == false)
                {
                    busy.Close();
                    // The table is bound first, because SetGridView looks up columns by name and
                    // needs the bound columns to exist.
                    dgvTimeEntries.DataSource = dtTimeEntries;
                    SetGridView();
                }
                else
                {
                    // RecordsNotImported replaces the import rows in dtImport, so the grid then
                    // lists only the entries that matched and showed no change.
                    dgvTimeEntries.DataSource = RecordsNotImported();
                    SetGridView();
                    busy.Close();
                    MessageBox.Show("Time entries succesfully imported to the database.", "Import Completed");

                    // The failure dialog appears only when at least one row failed, by throwing in
                    // StartImport or by failing inside AddNewLogEntryFromBasicCSV.
                    if (iFailedImportCount > 0)
                    {
                        frmFailed = new frmFailedImports(sFailedImports);
                        frmFailed.ShowDialog();
                    }

                    MessageBox.Show("The following time entries were not imported to the database, \n because no changes to them could be found.", "Time Entries Not Added");
                }
            }
        }

        #endregion

        #region Events

        private void btnGetTimeEntries_Click(object sender, EventArgs e)
        {
            if (bwSync.IsBusy)
            {
                return;
            }
            busy = new frmBusy();
            isImport = false;

            // Only calendar days are compared. From 5 Mar 14:00 with To 5 Mar 09:00 gives 0 days
            // and passes; From 6 Mar with To 5 Mar gives -1 and stops.
            if (dtpFrom.Value > dtpTO.Value)
            {
                DateTime To = dtpTO.Value;
                DateTime From = dtpFrom.Value;
                if ((To.Date - From.Date).Days < 0)
                {
                    MessageBox.Show("The Date selected in the From Date box is later than the end date. \n Please ensure that it is smaller than the To date box!",
                            "Ivalid Date Period");
                    return;
                }
            }

            // A bound grid's rows cannot be cleared directly, so DataSource is set to null before
            // Rows.Clear.
            if (dgvTimeEntries.Rows.Count != 0)
            {
                dgvTimeEntries.DataSource = null;
                dgvTimeEntries.Rows.Clear();
            }
            // The worker is started before ShowDialog, because ShowDialog blocks this handler
            // until bw_RunWorkerCompleted closes the form.
            bwSync.RunWorkerAsync();
            busy.ShowDialog();
        }

        private void btnImportTimeEntries_Click(object sender, EventArgs e)
        {
            if (bwSync.IsBusy)
            {
                return;
            }
            // The index is copied here so the worker never reads the combo box. Index 0, the
            // prompt item, makes GetLogEntry match nothing.
            iSelectedIndex = cbxBasicIDType.SelectedIndex;
            busy = new frmBusy();
            if (dgvTimeEntries.Rows.Count != 0)
            {
                dgvTimeEntries.DataSource = null;
                dgvTimeEntries.Rows.Clear();
            }

            isImport = true;
            // DoWork reads sFilePath, which is set only when the user picks a file.
            sFilePath = "";

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Filter = "Comma Separated File|*.csv";
            dlg.DefaultExt = "csv";
            dlg.Multiselect = false;
            dlg.Title = "Import Time Entries";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Shown modeless, so this handler returns and bw_RunWorkerCompleted closes the
                    // form when the import ends.
                    busy.Show();
                    sFilePath = dlg.FileName;
                    bwSync.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    // Reached when RunWorkerAsync throws, and then the worker never starts.
                    busy.Close();
                    MessageBox.Show(ex.Message, "An error Has Occured");
                }
            }
            else
            {
                MessageBox.Show("Operation Cancelled By User", "Operation Cancelled");
                busy.Close();
            }
        }

        /// <summary>
        /// The export runs on the UI thread. Each grid row is copied by column name into dtExport
        /// and then written through CreateCSVFile. gbLoading is shown first, and CreateCSVFile
        /// hides it again.
        /// </summary>
        private void btnExportFile_Click(object sender, EventArgs e)
        {
            if (bwSync.IsBusy)
            {
                return;
            }
            busy = new frmBusy();
            isImport = false;
            if (dgvTimeEntries.Rows.Count != 0)
            {
                this.gbLoading.Enabled = true;
                this.gbLoading.Visible = true;
                // Only the rows are cleared. The columns from BuildExportTable stay, and they set
                // the CSV field order.
                dtExport.Clear();

                foreach (DataGridViewRow row in dgvTimeEntries.Rows)
                {
                    // skip the blank new row so it is not written to the CSV file
                    if (!row.IsNewRow)
                    {
                        DataRow dataRow = dtExport.NewRow();
                        // Cells are read by column name, so the grid must hold columns with these
                        // field names. The employee name column of the load query is not copied.
                        dataRow[CLogEntry.Fields.LogEntryID.ToString()] = row.Cells[CLogEntry.Fields.LogEntryID.ToString()].Value;
                        dataRow[CLogEntry.Fields.LanvatiaEmployeeID.ToString()] = row.Cells[CLogEntry.Fields.LanvatiaEmployeeID.ToString()].Value;
                        dataRow[CLogEntry.Fields.LoggedTime.ToString()] = row.Cells[CLogEntry.Fields.LoggedTime.ToString()].Value;
                        dataRow[CLogEntry.Fields.LogEntryEventID.ToString()] = row.Cells[CLogEntry.Fields.LogEntryEventID.ToString()].Value;
                        dataRow[CLogEntry.Fields.nReaderIdn.ToString()] = row.Cells[CLogEntry.Fields.nReaderIdn.ToString()].Value;
                        dataRow[CLogEntry.Fields.ReaderName.ToString()] = row.Cells[CLogEntry.Fields.ReaderName.ToString()].Value;
                        dataRow[CLogEntry.Fields.IsDisabled.ToString()] = row.Cells[CLogEntry.Fields.IsDisabled.ToString()].Value;
                        dataRow[CLogEntry.Fields.ClockSystemID.ToString()] = row.Cells[CLogEntry.Fields.ClockSystemID.ToString()].Value;
                        dataRow[CLogEntry.Fields.ChildLogEntryID.ToString()] = row.Cells[CLogEntry.Fields.ChildLogEntryID.ToString()].Value;
                        // Date_Updated is written as the time of export, not the value shown in
                        // the grid.
                        dataRow[CLogEntry.Fields.Date_Updated.ToString()] = DateTime.Now;
                        dtExport.Rows.Add(dataRow);
                    }
                }
                CreateCSVFile(dtExport);

            }
            else
            {
                MessageBox.Show("No Time Entries to Sync", "No Entries selected");
            }
        }

        /// <summary>
        /// Only rdbBasic is wired to this handler. It fires both when rdbBasic is checked and when
        /// rdbLanvatia takes the check from it.
        /// </summary>
        private void rdbBasic_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is rdbBasic, so Checked true means the basic layout was chosen. Only that
            // layout uses the ID type combo box.
            if ((sender as RadioButton).Checked == true)
            {
                this.cbxBasicIDType.Enabled = true;
                this.lblImportFields.Text = "The CSV File needs the following 4 Fields:\nUser ID, Date,\nTime, Event In/Out";
            }
            else
            {
                this.cbxBasicIDType.Enabled = false;
                this.lblImportFields.Text = "The CSV File needs the following 11 Fields:\nLog ID, Employee ID, Logged Time, Event In/Out,\nReader ID, Reader Name, Is Disabled, Clock System ID,\nChild Log Entry, Date Updated";
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads every log entry whose LoggedTime falls between the From value with 00:00:00
        /// appended and the To value with 23:59:59 appended. BETWEEN includes both ends. The inner
        /// join drops entries with no matching employee row.
        /// </summary>
        private DataTable LoadRecordsToExportAndImport()
        {
            string strSql =
            @"
select 
    tblLogEntry.LogEntryID,
    tblLogEntry.LanvatiaEmployeeID,
    tblLogEntry.ClockSystemID,
    tblLanvatiaEmployee.FirstnameAndSurname,
    tblLogEntry.LoggedTime,
    tblLogEntry.LogEntryEventID,
    tblLogEntry.nReaderIdn,
    tblLogEntry.ReaderName,
    tblLogEntry.IsDisabled,
    tblLogEntry.ChildLogEntryID,
    tblLogEntry.Date_Updated
from tblLogEntry
inner join tblLanvatiaEmployee 
on tblLogEntry.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
where LoggedTime between '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtpFrom.Value) + " 00:00:00' and '" + IXLEVEX.Class.Global.g_GlobalData.CorrectDateTime(dtpTO.Value) + " 23:59:59'";

            // The table is read from objAccess after ExecuteSelect, so these two calls keep this
            // order.
            objAccess.ExecuteSelect(strSql);
            return objAccess.GetDataTable();
        }
        /// <summary>
        /// Adds ten string columns in the same order as BuildImportTable. An exported file
        /// therefore lines up with the full import layout.
        /// </summary>
        private void BuildExportTable()
        {
            dtExport = new DataTable();

            dtExport.Columns.Add(CLogEntry.Fields.LogEntryID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.LanvatiaEmployeeID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.LoggedTime.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.LogEntryEventID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.nReaderIdn.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.ReaderName.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.IsDisabled.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.ClockSystemID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.ChildLogEntryID.ToString());
            dtExport.Columns.Add(CLogEntry.Fields.Date_Updated.ToString());
        }
        /// <summary>
        /// Writes each row as its values in column order joined by commas, with no header line and
        /// no quoting. It overwrites the chosen file. gbLoading is hidden whatever the outcome.
        /// </summary>
        public void CreateCSVFile(DataTable dt)
        {
            string path = "";
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Comma Separated File|*.csv";
            dlg.Title = "Save Time Entries";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    path = dlg.FileName;
                    StreamWriter sw = new StreamWriter(path, false);
                    int iColCount = dt.Columns.Count;

                    foreach (DataRow dr in dt.Rows)
                    {
                        for (int i = 0; i < iColCount; i++)
                        {
                            // A null field is left empty but its comma is still written, so every
                            // line keeps the same field count. With three columns and a null
                            // middle value, a row is written as 5,,x.
                            if (!Convert.IsDBNull(dr[i]))
                            {
                                sw.Write(dr[i].ToString());
                            }
                            if (i < iColCount - 1)
                            {
                                sw.Write(",");
                            }
                        }
                        sw.Write(sw.NewLine);
                    }
                    sw.Close();
                    MessageBox.Show("Data Successfully Exported", "Success Export");
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Operation Failed Because");
                }
            }
            else
            {
                MessageBox.Show("Operation Cancelled By User", "Operation Cancelled");
            }
            // Reached after success, failure and cancel alike.
            this.gbLoading.Visible = false;
            this.gbLoading.Enabled = false;
        }
        /// <summary>
        /// Makes the grid editable except the LogEntryID cells, then hides columns by position.
        /// Which columns are hidden depends on the column order of the bound table.
        /// </summary>
        private void SetGridView()
        {
            dgvTimeEntries.ReadOnly = false;
            for (int i = 0; i < dgvTimeEntries.RowCount; ++i)
            {
                dgvTimeEntries[CLogEntry.Fields.LogEntryID.ToString(), i].ReadOnly = true;
            }

            // Every column from IsDisabled to the last is hidden. For the load query that is
            // IsDisabled, ChildLogEntryID and Date_Updated (indexes 8 to 10). For the import table
            // it is IsDisabled, ClockSystemID, ChildLogEntryID and Date_Updated (indexes 6 to 9).
            for (int i = dgvTimeEntries.Columns[CLogEntry.Fields.IsDisabled.ToString()].Index; i < dgvTimeEntries.ColumnCount; i++)
            {
                dgvTimeEntries.Columns[i].Visible = false;
            }
        }

        /// <summary>
        /// Splits every line on each comma, so each line, including any header, becomes one string
        /// array. On a read error it shows the message and returns the lines read before the error,
        /// which may be none.
        /// </summary>
        public List<string[]> ParseCSV(string path)
        {
            List<string[]> parsedData = new List<string[]>();
            try
            {
                using (StreamReader readFile = new StreamReader(path))
                {
                    string line;
                    while ((line = readFile.ReadLine()) != null)
                    {
                        string[] row = line.Split(',');
                        parsedData.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return parsedData;
        }
        /// <summary>
        /// Full layout: each array becomes one row in column order. Missing trailing fields stay
        /// null, and an array longer than ten fields makes Rows.Add throw, which ends the worker
        /// with an error. Basic layout: user ID, date, time and event map to the employee ID,
        /// logged time and event columns; the reader ID is set to 0 and Date_Updated to now.
        /// </summary>
        public DataTable BuildImportTable(List<string[]> sData)
        {
            DataTable dtData = new DataTable();

            dtData.Columns.Add(CLogEntry.Fields.LogEntryID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.LanvatiaEmployeeID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.LoggedTime.ToString());
            dtData.Columns.Add(CLogEntry.Fields.LogEntryEventID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.nReaderIdn.ToString());
            dtData.Columns.Add(CLogEntry.Fields.ReaderName.ToString());
            dtData.Columns.Add(CLogEntry.Fields.IsDisabled.ToString());
            dtData.Columns.Add(CLogEntry.Fields.ClockSystemID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.ChildLogEntryID.ToString());
            dtData.Columns.Add(CLogEntry.Fields.Date_Updated.ToString());

            if (rdbLanvatia.Checked == true)
            {
                foreach (string[] row in sData)
                {
                    dtData.Rows.Add(row);
                }
            }
            else if (rdbBasic.Checked == true)
            {
                foreach (string[] row in sData)
                {
                    // The date and time are joined, and dashes in the time become colons. For
                    // example "2011/03/04" and "08-30-00" give "2011/03/04 08:30:00". A line with
                    // fewer than four fields throws here.
                    dtData.Rows.Add(null, row[0], row[1] + " " + row[2].Replace('-', ':'), row[3], 0, null, null, null, null, DateTime.Now);
                }
            }
            return dtData;
        }

        /// <summary>
        /// Decides whether a matched row differs from its stored entry and, if so, saves it as a
        /// new entry. Otherwise it records the stored entry in lstNotAdded.
        /// </summary>
        private void CheckIfChangeOccured(CLogEntry log, int iIndex)
        {
            if (rdbBasic.Checked == true)
            {
                if (iSelectedIndex == 2) // LanvatiaID
                {
                    // if LanvatiaID doesn't match
                    if (log.LanvatiaEmployeeID.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString())
                    {
                        AddNewLogEntryFromBasicCSV(dtImport.Rows[iIndex], true);
                    }
                }
                else if (iSelectedIndex == 1) // BioStarID
                {
                    // if Clock ID doesn't match
                    if (log.ClockSystemID.ToString() != cBasicEmp.ClockSystemID)
                    {
                        AddNewLogEntryFromBasicCSV(dtImport.Rows[iIndex], true);
                    }
                }

                // The parsed file time must equal the stored time exactly, so a difference of one
                // second counts as a change.
                if (log.LoggedTime != DateTime.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LoggedTime.ToString()].ToString()))
                {
                    AddNewLogEntryFromBasicCSV(dtImport.Rows[iIndex], true);
                }
                else if (log.LogEntryEventID.ToString() != GetEventEntryType(dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryEventID.ToString()].ToString()))
                {
                    AddNewLogEntryFromBasicCSV(dtImport.Rows[iIndex], true);
                }
                else
                {
                    lstNotAdded.Add(log);
                }
                
            }

            if (rdbLanvatia.Checked == true)
            {
                // In the full layout the fields are compared only when the file's LogEntryID is
                // the stored one. The order is employee, time, event, reader ID, then reader name,
                // and the first difference saves a new entry. IsDisabled, ClockSystemID,
                // ChildLogEntryID and Date_Updated are never compared.
                if (log.LogEntryID.ToString() == dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryID.ToString()].ToString())
                {
                    if (log.LanvatiaEmployeeID.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString())
                    {
                        AddNewLogEntry(dtImport.Rows[iIndex]);
                    }
                    else if (log.LoggedTime != DateTime.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LoggedTime.ToString()].ToString()))
                    {
                        AddNewLogEntry(dtImport.Rows[iIndex]);
                    }
                    else if (log.LogEntryEventID.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryEventID.ToString()].ToString())
                    {
                        AddNewLogEntry(dtImport.Rows[iIndex]);
                    }
                    else if (log.nReaderIdn.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.nReaderIdn.ToString()].ToString())
                    {
                        AddNewLogEntry(dtImport.Rows[iIndex]);
                    }
                    else if (log.ReaderName.ToString() != dtImport.Rows[iIndex][CLogEntry.Fields.ReaderName.ToString()].ToString())
                    {
                        AddNewLogEntry(dtImport.Rows[iIndex]);
                    }
                    else
                    {
                        lstNotAdded.Add(log);
                    }
                }
            }
        }
        /// <summary>
        /// Saves a file row that has no LogEntryID or no stored match. An empty employee, event or
        /// reader field becomes 0, but LoggedTime must parse. A field missing from a short line is
        /// null, gives an empty string, and so also becomes 0.
        /// </summary>
        private void AddNewLogEntry(int iIndex)
        {
            CLogEntry newLog = new CLogEntry()
            {
                LanvatiaEmployeeID = dtImport.Rows[iIndex][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString() == "" ? 0 : int.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString()),
                LoggedTime = DateTime.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LoggedTime.ToString()].ToString()),
                LogEntryEventID = dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryEventID.ToString()].ToString() == "" ? 0 : int.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.LogEntryEventID.ToString()].ToString()),
                nReaderIdn = dtImport.Rows[iIndex][CLogEntry.Fields.nReaderIdn.ToString()].ToString() == "" ? 0 : int.Parse(dtImport.Rows[iIndex][CLogEntry.Fields.nReaderIdn.ToString()].ToString()),
                ReaderName = dtImport.Rows[iIndex][CLogEntry.Fields.ReaderName.ToString()].ToString(),
                IsDisabled = false,
                ClockSystemID = 0,
                ChildLogEntryID =  0,
                Date_Updated = DateTime.Parse(DateTime.Now.ToString())
            };
            newLog.Save();
        }
        /// <summary>
        /// Saves a changed full-layout row. Every field must parse, so a blank reader ID or an
        /// IsDisabled other than True or False throws, and StartImport counts the row as failed.
        /// ChildLogEntryID takes the row's LogEntryID, which links the new entry to the one it
        /// changes.
        /// </summary>
        private void AddNewLogEntry(DataRow dr)
        {
            CLogEntry newLog = new CLogEntry()
            {
                LanvatiaEmployeeID = int.Parse(dr[CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString()),
                LoggedTime = DateTime.Parse(dr[CLogEntry.Fields.LoggedTime.ToString()].ToString()),
                LogEntryEventID = int.Parse(dr[CLogEntry.Fields.LogEntryEventID.ToString()].ToString()),
                nReaderIdn = int.Parse(dr[CLogEntry.Fields.nReaderIdn.ToString()].ToString()),
                ReaderName = dr[CLogEntry.Fields.ReaderName.ToString()].ToString(),
                IsDisabled = bool.Parse(dr[CLogEntry.Fields.IsDisabled.ToString()].ToString()),
                ClockSystemID = int.Parse(dr[CLogEntry.Fields.ClockSystemID.ToString()].ToString()),
                ChildLogEntryID = int.Parse(dr[CLogEntry.Fields.LogEntryID.ToString()].ToString()),
                Date_Updated = DateTime.Parse(DateTime.Now.ToString())
            };
            newLog.Save();
        }
        /// <summary>
        /// Saves a basic-format row for the employee that GetLogEntry put in cBasicEmp. Any failure
        /// (cBasicEmp is null when no employee matches) is counted in iFailedImportCount and the row
        /// listed in sFailedImports instead of thrown, so the caller's catch never sees it.
        /// </summary>
        private void AddNewLogEntryFromBasicCSV(DataRow dr, bool isChanged = false)
        {
            try
            {
                CLogEntry newLog = new CLogEntry();

                newLog.LanvatiaEmployeeID = cBasicEmp.LanvatiaEmployeeID;

                newLog.LoggedTime = DateTime.Parse(dr[CLogEntry.Fields.LoggedTime.ToString()].ToString());
                // IN and OUT are matched in any case and become 1 and 2. Any other value must be
                // numeric.
                if (dr[CLogEntry.Fields.LogEntryEventID.ToString()].ToString().ToUpper() == "OUT")
                    newLog.LogEntryEventID = 2;
                else if (dr[CLogEntry.Fields.LogEntryEventID.ToString()].ToString().ToUpper() == "IN")
                    newLog.LogEntryEventID = 1;
                else
                    newLog.LogEntryEventID = int.Parse(dr[CLogEntry.Fields.LogEntryEventID.ToString()].ToString());

                // For basic rows BuildImportTable set this to 0, so it parses. The reader name
                // there is null and becomes an empty string.
                newLog.nReaderIdn = int.Parse(dr[CLogEntry.Fields.nReaderIdn.ToString()].ToString());
                newLog.ReaderName = dr[CLogEntry.Fields.ReaderName.ToString()].ToString();
                newLog.IsDisabled = false;
                newLog.ClockSystemID = Convert.ToInt32(cBasicEmp.ClockSystemID);
                // A changed row points back to the stored entry in the log field. StartImport
                // passes false for unmatched rows, so those get 0.
                newLog.ChildLogEntryID = isChanged ? log.LogEntryID : 0;
                newLog.Date_Updated = DateTime.Parse(DateTime.Now.ToString());

                newLog.Save();
            }
            catch
            {
                iFailedImportCount++;
                FailedImports(dr);
            }
        }

        /// <summary>
        /// Turns "1", "2", IN and OUT (any case) into "1" or "2" so they compare with stored event
        /// IDs. Anything else gives "", which never equals a stored number, so CheckIfChangeOccured
        /// treats it as a change. For example "in" gives "1" and "3" gives "".
        /// </summary>
        private string GetEventEntryType(string sEvent)
        {
            if (sEvent == "1")
            {
                return "1";
            }
            else if (sEvent == "2")
            {
                   return "2";
            }
            else if (sEvent.ToUpper() == "IN")
            {
                   return "1";
            }
            else if (sEvent.ToUpper() == "OUT")
            {
                   return "2";
            }
            else
            {
                   return "";
            }
        }

        /// <summary>
        /// Runs on the worker thread. It resets the tallies, then handles each dtImport row by
        /// index: it finds the stored entry, checks that its employee exists, and then compares the
        /// row or saves it as new.
        /// </summary>
        private void StartImport()
        {
            lstNotAdded = new List<CLogEntry>();
            iFailedImportCount = 0;
            sFailedImports = "Importing failed because no Employee was found that matches the UserId's given: \n";

            // Both lists are built once per import and searched with FirstOrDefault for every row.
            CLogEntryList lstLog = new CLogEntryList();
            CLanvatiaEmployeeList lstEmp = new CLanvatiaEmployeeList();
            
            for (int i = 0; i < dtImport.Rows.Count; i++ )
            {

                // Each row has its own try, so one bad row does not stop the rest. An exception
                // here skips the row without saving it, and counts and lists it as failed.
                try
                {
                    if (rdbLanvatia.Checked == true)
                    {
                        if (dtImport.Rows[i][CLogEntry.Fields.LogEntryID.ToString()].ToString() !=  string.Empty)
                        {
                            // The ID is parsed inside the predicate, so a non-numeric ID throws on
                            // the first comparison and the row is counted as failed.
                            log = lstLog.FirstOrDefault(x => x.LogEntryID == int.Parse(dtImport.Rows[i][CLogEntry.Fields.LogEntryID.ToString()].ToString()));
                           
                            // When the matched entry's employee is not in lstEmp, a message is
                            // shown and the row is skipped. It is neither saved nor counted nor
                            // listed.
                            if (log != null && lstEmp.FirstOrDefault(x => x.LanvatiaEmployeeID == log.LanvatiaEmployeeID) == null)
                            {
                                IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("Employee does not exists", "Employee ID " + log.LanvatiaEmployeeID + " does not exist.");
                            }
                            else if (log != null)
                            {
                                CheckIfChangeOccured(log, i);
                            }
                            else
                            {
                                AddNewLogEntry(i);
                            }
                        }
                        else
                        {
                            AddNewLogEntry(i);
                        }
                    }
                    // This test is separate from the one above, but only one radio button can be
                    // checked, so each row goes through only one branch.
                    if (rdbBasic.Checked == true)
                    {
                        log = GetLogEntry(i, lstLog);

                        if (log != null && lstEmp.FirstOrDefault(x => x.LanvatiaEmployeeID == log.LanvatiaEmployeeID) == null)
                        {
                            IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("Employee does not exists", "Employee ID " + log.LanvatiaEmployeeID + " does not exist.");
                        }
                        else if (log != null)
                        {
                            CheckIfChangeOccured(log, i);
                        }
                        else
                        {
                            AddNewLogEntryFromBasicCSV(dtImport.Rows[i]);
                        }
                    }
                }
                catch (Exception)
                {
                    iFailedImportCount++;
                    FailedImports(dtImport.Rows[i]);
                    
                }
                
            }
       
        }

        /// <summary>
        /// Finds the stored entry that matches a basic-format row. The lookup depends on the ID
        /// type picked in cbxBasicIDType. Index 1 matches the file ID against ClockSystemCode, then
        /// finds the entry by ClockSystemID and LoggedTime. Index 2 matches by LanvatiaEmployeeID
        /// and LoggedTime. Index 0, the prompt item, returns null and leaves cBasicEmp as the
        /// previous row set it.
        /// </summary>
        private CLogEntry GetLogEntry(int i, CLogEntryList lst)
        {
            CLogEntry log = null;

            try
            {
                if (iSelectedIndex == 1) // BioStar Id
                {
                    // When no employee matches, cBasicEmp is null and log stays null, so the
                    // caller goes on to treat the row as new and AddNewLogEntryFromBasicCSV lists it.
                    cBasicEmp = lstBaiscEmp.FirstOrDefault(x => x.ClockSystemCode == dtImport.Rows[i][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString());

                    log = lst.FirstOrDefault(x => x.ClockSystemID.ToString() == cBasicEmp.ClockSystemID && x.LoggedTime == DateTime.Parse(dtImport.Rows[i][CLogEntry.Fields.LoggedTime.ToString()].ToString()));
                    
                }
                else if (iSelectedIndex == 2) // lanvatia Id
                {
                    cBasicEmp = lstBaiscEmp.FirstOrDefault(x => x.LanvatiaEmployeeID == int.Parse(dtImport.Rows[i][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString()));

                    // A stored entry matches only when both the employee ID and the exact logged
                    // time match.
                    log = lst.FirstOrDefault(x => x.LanvatiaEmployeeID == int.Parse(dtImport.Rows[i][CLogEntry.Fields.LanvatiaEmployeeID.ToString()].ToString()) && 
                        x.LoggedTime == DateTime.Parse(dtImport.Rows[i][CLogEntry.Fields.LoggedTime.ToString()].ToString()));
                }
            }
            catch
            {
            }
            
            // A null result, whether from no match, index 0 or a caught exception, sends the row
            // down the new-entry path in StartImport.
            return log;
        }
        /// <summary>
        /// Adds one line per failed row with the employee ID, logged time and event, each followed
        /// by a comma and space. For example, 17, 2011/03/04 08:30:00, IN.
        /// </summary>
        private void FailedImports(DataRow dr)
        {
            sFailedImports += "\n";
            for (int i = 0; i < dtImport.Columns.Count; i++)
            {
                if (i == 1 || i == 2 || i == 3)
                {
                    sFailedImports += dr[i].ToString() + ", ";
                }
            }
        }
        /// <summary>
        /// Refills dtImport with the unchanged entries in its own column order and returns that
        /// same table. It discards the import rows, so it must run only after StartImport.
        /// </summary>
        private DataTable RecordsNotImported()
        {
            dtImport.Clear();
            foreach (CLogEntry log in lstNotAdded)
            {
                dtImport.Rows.Add(log.LogEntryID, log.LanvatiaEmployeeID, log.LoggedTime, log.LogEntryEventID,
                    log.nReaderIdn, log.ReaderName, log.IsDisabled, log.ClockSystemID, log.ChildLogEntryID, log.Date_Updated);
            }
            return dtImport;
        }

        #endregion
    }
}
