/*
 * A WinForms user control that loads unsynced leave entries from TB_TA_RESULT, shows them in an
 * editable grid, and saves the ticked rows as CLeave records. One BackgroundWorker does both jobs.
 * The constructor runs it while a modal frmBusy blocks, and with isStartUpLoad still true the work
 * builds the grid. After that first load succeeds, the Import button reruns the worker and the
 * work becomes SyncData. Loading merges each user's entries on consecutive days with the same
 * nTAResult into one row, with leave type and reason code chosen from settings; syncing saves the
 * rows, marks the source rows of known employees as synced and rebuilds the grid from what is
 * left.
 */
namespace TelraNia
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using IXLEVEX.Class.Global;
    using IXLEVEX.General;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using IXLEVEX;

    public class ucSyncBiostarLeaveToNako : UserControl
    {
        /// <summary>
        /// Serves both the initial load and every later sync, and bw_DoWork picks the job from
        /// isStartUpLoad. A BackgroundWorker throws if RunWorkerAsync is called while it IsBusy, so
        /// only one run may be active.
        /// </summary>
        private BackgroundWorker bwSync = new BackgroundWorker();
        private Button btnCancel;
        private Button btnClosed;
        private Button btnImport;
        /// <summary>
        /// Modal form shown while the worker runs. Each run creates a new one, and
        /// bw_RunWorkerCompleted closes it.
        /// </summary>
        private frmBusy busy;
        private IContainer components = null;
        /// <summary>
        /// Rows from GetLeaveToSync in user-then-time order. One grid row stands for a run of
        /// consecutive rows, and SyncData walks all of them to mark them synced.
        /// </summary>
        private DataTable dtBuild;
        /// <summary>
        /// Item sources for the LeaveType and ReasonCode combo columns. Their columns are untyped,
        /// so they hold strings, which is why grid values for these columns are written as strings.
        /// </summary>
        private DataTable dtCBXLeave;
        private DataTable dtCBXReason;
        private DataGridView dgvLeaveSync;
        private GroupBox gbLoading;
        /// <summary>
        /// True until the first load completes without error or cancellation. While true, a worker
        /// run rebuilds the grid instead of syncing.
        /// </summary>
        private bool isStartUpLoad = true;
        private Label label1;
        private Label label2;
        private Label label4;
        /// <summary>
        /// Built once at construction and read only by RunAutoCalcDays. GetEmployee builds its own
        /// list on each call.
        /// </summary>
        private CLanvatiaEmployeeList nakoEmployeeList = new CLanvatiaEmployeeList();
        /// <summary>
        /// Replaced by a new CAccess before each query or update.
        /// </summary>
        private CAccess objAccess;
        private Panel panel1;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Panel panel3;

        /// <summary>
        /// Raised by the Close and Cancel button handlers when it has a subscriber.
        /// </summary>
        public event Action Closed;

        /// <summary>
        /// Fills the grid during construction. With isStartUpLoad true the worker runs
        /// BuildDataTable, and ShowDialog pumps messages and holds the constructor until
        /// bw_RunWorkerCompleted closes the busy form.
        /// </summary>
        public ucSyncBiostarLeaveToNako()
        {
            this.InitializeComponent();
            this.busy = new frmBusy();
            this.InitBackgroundWorker();
            this.bwSync.RunWorkerAsync();
            this.busy.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Requests cancellation. bw_DoWork checks CancellationPending only before it starts
        /// loading or syncing, so a request made once SyncData is running doesn't stop it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.bwSync.IsBusy)
            {
                this.bwSync.CancelAsync();
            }
        }

        /// <summary>
        /// InitializeComponent wires btnCancel to this handler, so the Cancel button raises Closed
        /// just as Close does.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            if (this.Closed != null)
            {
                this.Closed();
            }
        }

        private void btnClosed_Click(object sender, EventArgs e)
        {
            if (this.Closed != null)
            {
                this.Closed();
            }
        }

        /// <summary>
        /// Blocks the import while any row ticked for SyncToNAKO still has ReasonCode "0", the
        /// placeholder item added by LoadReasonTypes. These rows are painted red by
        /// SetGridViewEditables and must get a real reason or be unticked.
        /// </summary>
        private void btnImport_Click_1(object sender, EventArgs e)
        {
            bool flag = true;
            for (int i = 0; i < this.dgvLeaveSync.RowCount; i++)
            {
                // Both cells are compared by their text. A ticked check box cell reads "True".
                if ((this.dgvLeaveSync[ColumnName.ReasonCode.ToString(), i].Value.ToString() == "0") && (this.dgvLeaveSync["SyncToNAKO", i].Value.ToString() == "True"))
                {
                    flag = false;
                }
            }
            if (flag)
            {
                // Shows the progress group and disables Close for the length of the sync. The
                // success branch of bw_RunWorkerCompleted reverses these settings.
                this.btnCancel.Enabled = true;
                this.btnCancel.Visible = true;
                this.gbLoading.Visible = true;
                this.gbLoading.Enabled = true;
                this.btnClosed.Enabled = false;
                // The earlier busy form was closed and cleared after the last run, so each run
                // needs a new one to show.
                this.busy = new frmBusy();
                this.bwSync.RunWorkerAsync();
                this.busy.ShowDialog();
            }
            else
            {
                MessageBox.Show("The import cannot continue until the Leave that that will be imported, have a proper ReasonCode assigned to them.", "Cannot Complete Import");
            }
        }

        /// <summary>
        /// Runs on the worker thread. When cancellation was requested before the run started, the
        /// work is skipped and the run reports Cancelled.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else if (!this.isStartUpLoad)
            {
                this.SyncData();
            }
            else
            {
                this.BuildDataTable();
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// A cancelled first load only closes the busy form. A cancelled sync shows a message.
        /// Because isStartUpLoad turns false only after a successful first load, a run after a
        /// failed or cancelled first load builds the grid again instead of syncing.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                if (!this.isStartUpLoad)
                {
                    MessageBox.Show("Process interupted by user", "Operation Cancelled");
                }
                else
                {
                    this.busy.Close();
                }
            }
            else if (e.Error != null)
            {
                MessageBox.Show("Error Occured while processing the request", "Error");
                this.busy.Close();
            }
            else if (!this.isStartUpLoad)
            {
                MessageBox.Show("Sync Completed", "Finished");
                this.gbLoading.Visible = false;
                this.gbLoading.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnClosed.Enabled = true;
                // After a sync, the rebuilt grid holds only entries whose isSyncToNAKO is still 0
                // or NULL. Entries marked by UpdateTB_TA_RESULT no longer appear.
                this.BuildDataTable();
                this.busy.Close();
                this.busy = null;
            }
            else
            {
                this.busy.Close();
                // The only place the worker is switched from loading to syncing.
                this.isStartUpLoad = false;
            }
        }

        /// <summary>
        /// Columns are cleared along with rows because LoadColumns adds every column again on each
        /// call. The order matters: rows need the columns, and the row colours need the rows.
        /// </summary>
        private void BuildDataTable()
        {
            if (this.dtBuild != null)
            {
                this.dgvLeaveSync.Rows.Clear();
                this.dgvLeaveSync.Columns.Clear();
                this.dtBuild.Clear();
            }
            this.dtBuild = this.GetLeaveToSync();
            this.LoadColumns();
            this.LoadGridViewRows();
            this.SetGridViewEditables();
        }

        /// <summary>
        /// Checks edited cells by casting the column index to ColumnName, which only works while
        /// LoadColumns adds the columns in the enum's order. A failed check puts the offending cell
        /// back in focus before showing the message.
        /// </summary>
        private void dgvLeaveSync_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = this.dgvLeaveSync.Rows[e.RowIndex];
            DataGridViewCell cl = this.dgvLeaveSync.Rows[e.RowIndex].Cells[e.ColumnIndex];
            switch (((ColumnName) e.ColumnIndex))
            {
                case ColumnName.LeaveTakenFrom:
                    try
                    {
                        DateTime.Parse(cl.Value.ToString());
                    }
                    catch
                    {
                        this.SetCellSelection(cl);
                        MessageBox.Show("Must be a date value like 1900/12/21", "Format Error");
                    }
                    break;

                case ColumnName.LeaveTakenTo:
                    try
                    {
                        DateTime.Parse(cl.Value.ToString());
                    }
                    catch
                    {
                        this.SetCellSelection(cl);
                        MessageBox.Show("Must be a date value like 1900/12/21", "Format Error");
                    }
                    break;

                case ColumnName.DaysTaken:
                    try
                    {
                        int.Parse(cl.Value.ToString());
                    }
                    catch
                    {
                        this.SetCellSelection(cl);
                        MessageBox.Show("Must be a numeric value", "Format Error");
                        cl.Selected = true;
                    }
                    break;

                // Recalculates days only when the box is ticked and From, To and a non-zero
                // EmployeeID are all filled. Otherwise the user is asked to fill them.
                case ColumnName.AutoCalculateDays:
                {
                    if (cl.Value.ToString() != "True")
                    {
                        break;
                    }
                    bool missingValues = true;
                    string str = row.Cells[ColumnName.LeaveTakenFrom.ToString()].Value.ToString();
                    if (str != "")
                    {
                        DateTime.Parse(row.Cells[ColumnName.LeaveTakenFrom.ToString()].Value.ToString());
                        str = row.Cells[ColumnName.LeaveTakenTo.ToString()].Value.ToString();
                        if (str != "")
                        {
                            DateTime.Parse(row.Cells[ColumnName.LeaveTakenTo.ToString()].Value.ToString());
                            str = row.Cells[ColumnName.EmployeeID.ToString()].Value.ToString();
                            if ((str != "") && (int.Parse(row.Cells[ColumnName.EmployeeID.ToString()].Value.ToString()) != 0))
                            {
                                missingValues = false;
                            }
                        }
                    }
                    if (!missingValues)
                    {
                        // DaysTaken is replaced with the count of working days from
                        // RunAutoCalcDays for the row's dates and employee.
                        row.Cells[ColumnName.DaysTaken.ToString()].Value = this.RunAutoCalcDays(DateTime.Parse(row.Cells[ColumnName.LeaveTakenFrom.ToString()].Value.ToString()), DateTime.Parse(row.Cells[ColumnName.LeaveTakenTo.ToString()].Value.ToString()), int.Parse(row.Cells[ColumnName.EmployeeID.ToString()].Value.ToString()));
                        break;
                    }
                    this.SetCellSelection(cl);
                    MessageBox.Show("Please check if you have entered values in EmployeeID,LeaveTakenFrom and LeaveTakenTo.", "Empty Cells");
                    break;
                }
            }
        }

        /// <summary>
        /// Mono's drop-down cell opens on its first item and, when left, keeps the shown text. With
        /// these two handlers it opens on the cell's item and keeps that item's ID, as on .NET.
        /// </summary>
        private void dgvLeaveSync_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox cbx)
            {
                cbx.SelectedValue = this.dgvLeaveSync.CurrentCell.Value;
            }
        }

        /// <summary>
        /// Setting cl.Value raises CellValueChanged again. On that second pass the values are
        /// equal, so the Equals check ends the loop.
        /// </summary>
        private void dgvLeaveSync_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cl = this.dgvLeaveSync.CurrentCell;
            if ((this.dgvLeaveSync.EditingControl is ComboBox cbx) && (cl.ColumnIndex == e.ColumnIndex) && (cl.RowIndex == e.RowIndex) && !object.Equals(cl.Value, cbx.SelectedValue))
            {
                cl.Value = cbx.SelectedValue;
            }
        }

        /// <summary>
        /// Takes the highest LeaveLineNr in tblLeave by numeric value and returns it plus one,
        /// padded to four digits. For example, a top value of "0042" gives "0043". An empty table
        /// or an empty top value gives "0001". SyncData calls this before each Save, so every saved
        /// leave gets the next number.
        /// </summary>
        private string GenerateLineNr()
        {
            CLeaveList list = new CLeaveList("Select Top 1 * from tblLeave Order By CAST(LeaveLineNr AS INT) Desc");
            if (list.Count == 0)
            {
                return "0001";
            }
            if (list[0].LeaveLineNr != "")
            {
                int num = Convert.ToInt16(list[0].LeaveLineNr);
                return (num + 1).ToString().PadLeft(4, '0');
            }
            return "0001";
        }

        /// <summary>
        /// Returns the LanvatiaEmployeeID of the first employee whose ClockSystemID equals the
        /// given text, or 0 when none matches. Callers treat 0 as "no employee".
        /// </summary>
        private int GetEmployee(string sUserID)
        {
            CLanvatiaEmployeeList source = new CLanvatiaEmployeeList();
            return source.FirstOrDefault<CLanvatiaEmployee>(x => (x.ClockSystemID == sUserID))?.LanvatiaEmployeeID ?? 0;
        }

        /// <summary>
        /// Maps an nTAResult value to a leave type ID. The values 6 and 7 are checked first and go
        /// to types named Business Trip and Training, which are created when missing. The three
        /// setting values map to Sick Leave, Annual Leave and Family Leave, and anything else maps
        /// to 1. int.Parse throws if any of the three settings isn't an integer.
        /// </summary>
        private int GetLeaveTypeID(int iTAResult)
        {
            CLeaveTypeList source = new CLeaveTypeList();
            int num2 = int.Parse(CSetting.GetValue("Leave_AnnualLeave"));
            int num3 = int.Parse(CSetting.GetValue("Leave_SickLeave"));
            int num4 = int.Parse(CSetting.GetValue("Leave_MonthlyLeave"));
            if (iTAResult == 6)
            {
                if (source.FirstOrDefault<CLeaveType>(x => (x.Name == "Business Trip")) != null)
                {
                    return source.FirstOrDefault<CLeaveType>(x => (x.Name == "Business Trip")).LeaveTypeID;
                }
                return this.CreateNewLeaveType("Business Trip", "Employee Standard Business Trip");
            }
            if (iTAResult != 7)
            {
                if (iTAResult == num3)
                {
                    return source.FirstOrDefault<CLeaveType>(x => (x.Name == "Sick Leave")).LeaveTypeID;
                }
                if (iTAResult == num2)
                {
                    return source.FirstOrDefault<CLeaveType>(x => (x.Name == "Annual Leave")).LeaveTypeID;
                }
                if (iTAResult == num4)
                {
                    return source.FirstOrDefault<CLeaveType>(x => (x.Name == "Family Leave")).LeaveTypeID;
                }
                return 1;
            }
            if (source.FirstOrDefault<CLeaveType>(x => (x.Name == "Training")) != null)
            {
                return source.FirstOrDefault<CLeaveType>(x => (x.Name == "Training")).LeaveTypeID;
            }
            return this.CreateNewLeaveType("Training", "Employee Standard Training");
        }

        /// <summary>
        /// Walks forward from iIndex while the next row has the same sUserID and nTAResult and
        /// falls on the next calendar date. It returns the date of the last row in that run and
        /// leaves LastIndex on that row. For example, rows for one user dated the 1st, 2nd, 3rd and
        /// 5th give the 3rd with LastIndex at the third row. When the walk reaches the end of the
        /// table, LastIndex becomes Rows.Count.
        /// </summary>
        private DateTime GetDateRange(int iIndex)
        {
            int num = iIndex + 1;
            DateTime time = (DateTime)this.dtBuild.Rows[iIndex]["LoggedTime"];
            while (num < this.dtBuild.Rows.Count)
            {
                if (this.dtBuild.Rows[iIndex]["sUserID"].ToString() == this.dtBuild.Rows[num]["sUserID"].ToString())
                {
                    DateTime time2 = DateTime.Parse(this.dtBuild.Rows[iIndex]["LoggedTime"].ToString());
                    DateTime time3 = time2.AddDays(1.0);
                    if ((time3.Date == DateTime.Parse(this.dtBuild.Rows[num]["LoggedTime"].ToString()).Date) && (this.dtBuild.Rows[iIndex]["nTAResult"].ToString() == this.dtBuild.Rows[num]["nTAResult"].ToString()))
                    {
                        time = (DateTime)this.dtBuild.Rows[num]["LoggedTime"];
                        num++;
                        this.LastIndex = num - 1;
                        // iIndex moves with num so that each next row is compared with the one
                        // just merged, not with the first row of the run.
                        iIndex++;
                        continue;
                    }
                }
                this.LastIndex = num - 1;
                return time.Date;
            }
            this.LastIndex = num;
            return time.Date;
        }

        /// <summary>
        /// Loads every unsynced TB_TA_RESULT entry whose nTAResult equals one of the three leave
        /// settings, joined to TB_USER. For settings 10, 11 and 12 the filter reads "nTAResult = 10
        /// OR ... = 11 OR ... = 12". LoggedTime converts nDateTime from seconds after 1970-01-01.
        /// The ORDER BY keeps each user's entries adjacent and in time order, which GetDateRange
        /// relies on.
        /// </summary>
        private DataTable GetLeaveToSync()
        {
            this.objAccess = new CAccess();
            string str = ("TB_TA_RESULT.nTAResult = " + this.GetSettingNumber("Leave_SickLeave")) + " OR TB_TA_RESULT.nTAResult = " + this.GetSettingNumber("Leave_AnnualLeave") + " OR TB_TA_RESULT.nTAResult = " + this.GetSettingNumber("Leave_MonthlyLeave");
            string cmdSql = "\r\nSELECT\r\n\tDATEADD(SECOND, TB_TA_RESULT.nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,\r\n    TB_TA_RESULT.nDateTime,\r\n\tTB_TA_RESULT.nUserIdn,\r\n\tTB_TA_RESULT.nShiftIdn,\r\n\tTB_TA_RESULT.nTAResult,\r\n\tTB_TA_RESULT.isSyncToNAKO,\r\n\tTB_USER.sUserID, \r\n\tTB_USER.sUserName\r\nFROM TB_TA_RESULT\r\nINNER JOIN TB_USER\r\nON TB_TA_RESULT.nUserIdn = TB_USER.nUserIdn\r\nWHERE (TB_TA_RESULT.isSyncToNAKO = 0 or TB_TA_RESULT.isSyncToNAKO is NULL) AND (" + str + ")\r\nORDER BY TB_USER.sUserID,LoggedTime";
            this.objAccess.ExecuteSelect(cmdSql);
            return this.objAccess.GetDataTable();
        }

        /// <summary>
        /// Returns "NULL" when the setting isn't an integer. In SQL a comparison with NULL is never
        /// true, so that setting adds no rows instead of breaking the query.
        /// </summary>
        private string GetSettingNumber(string sKey)
        {
            int iValue;
            return int.TryParse(CSetting.GetValue(sKey), out iValue) ? iValue.ToString() : "NULL";
        }

        /// <summary>
        /// Lays out a header label and a thin black rule docked at the top, a button panel docked
        /// at the bottom, and the grid filling two nested panels. The hidden gbLoading group floats
        /// above them. The grid edits on enter, allows no added or deleted rows, and has only the
        /// EditingControlShowing and CellValueChanged handlers attached.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucSyncBiostarLeaveToNako));
            label2 = new Label();
            label4 = new Label();
            gbLoading = new GroupBox();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            panel2 = new Panel();
            btnClosed = new Button();
            btnCancel = new Button();
            btnImport = new Button();
            panel1 = new Panel();
            panel3 = new Panel();
            dgvLeaveSync = new DataGridView();
            gbLoading.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)dgvLeaveSync).BeginInit();
            SuspendLayout();
        
            // 
            // label2
            // 
            label2.BackColor = Color.White;
            label2.BorderStyle = BorderStyle.Fixed3D;
            label2.Dock = DockStyle.Top;
            label2.Font = new Font("Microsoft Sans Serif", 14f);
            label2.Location = new Point(0, 0);
            label2.Name = "label2";
            label2.Size = new Size(1217, 0x17);
            label2.TabIndex = 0;
            label2.Text = "Leave Import";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.BackColor = Color.Black;
            label4.Dock = DockStyle.Top;
            label4.Location = new Point(0, 0x17);
            label4.Name = "label4";
            label4.Size = new Size(0x4c1, 2);
            label4.TabIndex = 1;
            // 
            // gbLoading
            // 
            gbLoading.BackColor = Color.White;
            gbLoading.Controls.Add(label1);
            gbLoading.Controls.Add(pictureBox1);
            gbLoading.Location = new Point(0x183, 0x10c);
            gbLoading.Name = "gbLoading";
            gbLoading.Size = new Size(0xd9, 0x88);
            gbLoading.TabIndex = 10;
            gbLoading.TabStop = false;
            gbLoading.Text = "Importing Data";
            gbLoading.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(0x3d, 0x6d);
            label1.Name = "label1";
            label1.Size = new Size(0x62, 13);
            label1.TabIndex = 1;
            label1.Text = "Please be patient...";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(0x44, 0x13);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(0x56, 0x4e);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(btnClosed);
            panel2.Controls.Add(btnCancel);
            panel2.Controls.Add(btnImport);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 720);
            panel2.Name = "panel2";
            panel2.Size = new Size(1217, 44);
            panel2.TabIndex = 12;
            // 
            // btnClosed
            // 
            btnClosed.Anchor = AnchorStyles.Top;
            btnClosed.BackColor = Color.White;
            btnClosed.Location = new Point(0x28d, 3);
            btnClosed.Name = "btnClosed";
            btnClosed.Size = new Size(0x4b, 0x25);
            btnClosed.TabIndex = 6;
            btnClosed.Text = "Close";
            btnClosed.UseVisualStyleBackColor = false;
            btnClosed.Click += new EventHandler(btnClosed_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top;
            btnCancel.BackColor = Color.White;
            btnCancel.Enabled = false;
            btnCancel.Location = new Point(0x23c, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(0x4b, 0x25);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(btnCancel_Click_1);
            // 
            // btnImport
            // 
            btnImport.Anchor = AnchorStyles.Top;
            btnImport.AutoSize = true;
            btnImport.BackColor = Color.White;
            btnImport.Location = new Point(0x1e9, 3);
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(0x4d, 0x25);
            btnImport.TabIndex = 4;
            btnImport.Text = "Import";
            btnImport.UseVisualStyleBackColor = false;
            btnImport.Click += new EventHandler(btnImport_Click_1);
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Controls.Add(panel3);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0x19);
            panel1.Name = "panel1";
            panel1.Size = new Size(1217, 0x2b7);
            panel1.TabIndex = 13;
            // 
            // panel3
            // 
            panel3.AutoSize = true;
            panel3.Controls.Add(dgvLeaveSync);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(1217, 0x2b7);
            panel3.TabIndex = 30;
            
            // 
            // dgvLeaveSync
            // 
            dgvLeaveSync.AllowUserToAddRows = false;
            dgvLeaveSync.AllowUserToDeleteRows = false;
            dgvLeaveSync.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvLeaveSync.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvLeaveSync.Dock = DockStyle.Fill;
            dgvLeaveSync.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvLeaveSync.Location = new Point(0, 0);
            dgvLeaveSync.Margin = new Padding(5);
            dgvLeaveSync.Name = "dgvLeaveSync";
            dgvLeaveSync.Size = new Size(1217, 0x2b7);
            dgvLeaveSync.TabIndex = 4;
            dgvLeaveSync.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvLeaveSync_EditingControlShowing);
            dgvLeaveSync.CellValueChanged += new DataGridViewCellEventHandler(dgvLeaveSync_CellValueChanged);
            // 
            // ucSyncBiostarLeaveToNako
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.Fixed3D;
            Controls.Add(panel1);
            Controls.Add(panel2);
            Controls.Add(gbLoading);
            Controls.Add(label4);
            Controls.Add(label2);
            Name = "ucSyncBiostarLeaveToNako";
            Size = new Size(0x4c1, 0x2fc);
            gbLoading.ResumeLayout(false);
            gbLoading.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            ((ISupportInitialize)dgvLeaveSync).EndInit();
            ResumeLayout(false);
            PerformLayout();
        
        }

        /// <summary>
        /// Must run before the first RunWorkerAsync in the constructor so that the handlers and
        /// cancellation support are in place. The progress handler is attached but empty.
        /// </summary>
        private void InitBackgroundWorker()
        {
            this.bwSync.WorkerReportsProgress = true;
            this.bwSync.WorkerSupportsCancellation = true;
            this.bwSync.DoWork += new DoWorkEventHandler(this.bw_DoWork);
            this.bwSync.ProgressChanged += new ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bwSync.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
        }

        /// <summary>
        /// Adds all fifteen columns in exactly the order of ColumnName, since both the row arrays
        /// in LoadGridViewRows and the casts in CellEndEdit depend on position. Each column is
        /// named after its enum member, and those names are the cell keys used everywhere else.
        /// </summary>
        private void LoadColumns()
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.DataSource = this.LoadLeaveTypes();
            column.DisplayMember = CLeaveType.Fields.Description.ToString();
            column.ValueMember = CLeaveType.Fields.LeaveTypeID.ToString();
            column.HeaderText = ColumnName.LeaveType.ToString();
            column.Name = ColumnName.LeaveType.ToString();
            DataGridViewComboBoxColumn column2 = new DataGridViewComboBoxColumn();
            column2.DataSource = this.LoadReasonTypes();
            column2.DisplayMember = CReasonCode.Fields.Description.ToString();
            column2.ValueMember = CReasonCode.Fields.ReasonCodeID.ToString();
            column2.HeaderText = ColumnName.ReasonCode.ToString();
            column2.Name = ColumnName.ReasonCode.ToString();
            DataGridViewCheckBoxColumn column3 = new DataGridViewCheckBoxColumn();
            column3.HeaderText = ColumnName.AutoCalculateDays.ToString();
            column3.Name = ColumnName.AutoCalculateDays.ToString();
            DataGridViewCheckBoxColumn column4 = new DataGridViewCheckBoxColumn();
            column4.HeaderText = ColumnName.NoteReceived.ToString();
            column4.Name = ColumnName.NoteReceived.ToString();
            DataGridViewCheckBoxColumn column5 = new DataGridViewCheckBoxColumn();
            column5.HeaderText = ColumnName.SyncToNAKO.ToString();
            column5.Name = ColumnName.SyncToNAKO.ToString();
            this.dgvLeaveSync.Columns.Add(column);
            this.dgvLeaveSync.Columns.Add(ColumnName.EmployeeID.ToString(), ColumnName.EmployeeID.ToString());
            this.dgvLeaveSync.Columns.Add(ColumnName.EmployeeName.ToString(), ColumnName.EmployeeName.ToString());
            this.dgvLeaveSync.Columns.Add(ColumnName.LeaveTakenFrom.ToString(), ColumnName.LeaveTakenFrom.ToString());
            this.dgvLeaveSync.Columns.Add(ColumnName.LeaveTakenTo.ToString(), ColumnName.LeaveTakenTo.ToString());
            this.dgvLeaveSync.Columns.Add(ColumnName.DaysTaken.ToString(), ColumnName.DaysTaken.ToString());
            this.dgvLeaveSync.Columns.Add(column3);
            this.dgvLeaveSync.Columns.Add(column2);
            this.dgvLeaveSync.Columns.Add(ColumnName.LeaveReason.ToString(), ColumnName.LeaveReason.ToString());
            this.dgvLeaveSync.Columns.Add(ColumnName.DocterName.ToString(), ColumnName.DocterName.ToString());
            this.dgvLeaveSync.Columns.Add(ColumnName.DocterPracticeNumber.ToString(), ColumnName.DocterPracticeNumber.ToString());
            this.dgvLeaveSync.Columns.Add(column4);
            this.dgvLeaveSync.Columns.Add(ColumnName.LeaveReferenceNumber.ToString(), ColumnName.LeaveReferenceNumber.ToString());
            this.dgvLeaveSync.Columns.Add(ColumnName.Comments.ToString(), ColumnName.Comments.ToString());
            this.dgvLeaveSync.Columns.Add(column5);
        }

        /// <summary>
        /// Lists every leave type as Description and ID pairs. With no types at all it offers a
        /// single placeholder item with value "1", the same fallback ID that GetLeaveTypeID
        /// returns.
        /// </summary>
        private DataTable LoadLeaveTypes()
        {
            CLeaveTypeList source = new CLeaveTypeList();
            this.dtCBXLeave = new DataTable();
            this.dtCBXLeave.Columns.Add(CLeaveType.Fields.Description.ToString());
            this.dtCBXLeave.Columns.Add(CLeaveType.Fields.LeaveTypeID.ToString());
            if (source.Count != 0)
            {
                foreach (CLeaveType type in source)
                {
                    this.dtCBXLeave.Rows.Add(new object[] { type.Description, type.LeaveTypeID });
                }
            }
            else
            {
                this.dtCBXLeave.Rows.Add(new object[] { "No Leave Types In Database", "1" });
            }
            return this.dtCBXLeave;
        }

        /// <summary>
        /// Puts a placeholder item with value "0" before the real reason codes. Rows that
        /// SetReasonCode can't map stay on it, and the Import check looks for exactly that value.
        /// </summary>
        private DataTable LoadReasonTypes()
        {
            CReasonCodeList list = new CReasonCodeList();
            this.dtCBXReason = new DataTable();
            this.dtCBXReason.Columns.Add(CReasonCode.Fields.Description.ToString());
            this.dtCBXReason.Columns.Add(CReasonCode.Fields.ReasonCodeID.ToString());
            if (list.Count != 0)
            {
                this.dtCBXReason.Rows.Add(new object[] { "No matching reason code in database", "0" });
                foreach (CReasonCode code in list)
                {
                    this.dtCBXReason.Rows.Add(new object[] { code.Description, code.ReasonCodeID });
                }
            }
            else
            {
                this.dtCBXReason.Rows.Add(new object[] { "No Reasons Codes In Database", "0" });
            }
            return this.dtCBXReason;
        }

        /// <summary>
        /// Works in three passes. The first adds one row per run of merged entries, the second
        /// fills DaysTaken for rows with auto-calculate ticked, and the third turns both dates into
        /// short date strings. The dates stay DateTime values until the second pass is done,
        /// because that pass casts the cells to DateTime.
        /// </summary>
        private void LoadGridViewRows()
        {
            for (int i = 0; i < this.dtBuild.Rows.Count; i++)
            {
                if (i < this.dtBuild.Rows.Count)
                {
                    // The values follow the column order. GetDateRange(i) runs while this array is
                    // built, so LastIndex is already set when the next line reads it, and
                    // SetReasonCode still sees the first row of the run.
                    this.dgvLeaveSync.Rows.Add(new object[] { this.GetLeaveTypeID((int)this.dtBuild.Rows[i]["nTAResult"]).ToString(), this.dtBuild.Rows[i]["nUserIdn"], this.dtBuild.Rows[i]["sUserName"], (DateTime)this.dtBuild.Rows[i]["LoggedTime"], this.GetDateRange(i), null, true, this.SetReasonCode(this.dtBuild.Rows[i]["nTAResult"].ToString()), null, null, null, false, null, null, true });
                    // Skips the rows merged into this one. After a run covering rows 0 to 2, i
                    // becomes 2 and the loop step moves it to 3.
                    i = this.LastIndex;
                }
            }
            foreach (DataGridViewRow row in this.dgvLeaveSync.Rows)
            {
                if (!row.IsNewRow && ((bool)row.Cells[ColumnName.AutoCalculateDays.ToString()].Value))
                {
                    this.dgvLeaveSync.Rows[row.Index].Cells[ColumnName.DaysTaken.ToString()].Value = this.RunAutoCalcDays((DateTime)row.Cells[ColumnName.LeaveTakenFrom.ToString()].Value, (DateTime)row.Cells[ColumnName.LeaveTakenTo.ToString()].Value, int.Parse(row.Cells[ColumnName.EmployeeID.ToString()].Value.ToString()));
                }
            }
            for (int j = 0; j < this.dgvLeaveSync.RowCount; j++)
            {
                if (!this.dgvLeaveSync.Rows[j].IsNewRow)
                {
                    DateTime time = (DateTime)this.dgvLeaveSync[ColumnName.LeaveTakenFrom.ToString(), j].Value;
                    DateTime time2 = (DateTime)this.dgvLeaveSync[ColumnName.LeaveTakenTo.ToString(), j].Value;
                    // ToShortDateString uses the current culture, and SyncData parses these
                    // strings back with DateTime.Parse under the same culture.
                    this.dgvLeaveSync[ColumnName.LeaveTakenFrom.ToString(), j].Value = time.ToShortDateString();
                    this.dgvLeaveSync[ColumnName.LeaveTakenTo.ToString(), j].Value = time2.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Locks EmployeeID and EmployeeName and colours each row by its reason code. Rows still on
        /// "0" turn pale violet red and the rest turn light green, which marks the rows that block
        /// Import.
        /// </summary>
        private void SetGridViewEditables()
        {
            this.dgvLeaveSync.AllowUserToAddRows = false;
            for (int i = 0; i < this.dgvLeaveSync.RowCount; i++)
            {
                if (!this.dgvLeaveSync.Rows[i].IsNewRow)
                {
                    this.dgvLeaveSync.Columns[ColumnName.EmployeeID.ToString()].ReadOnly = true;
                    this.dgvLeaveSync.Columns[ColumnName.EmployeeName.ToString()].ReadOnly = true;
                    if (this.dgvLeaveSync[ColumnName.ReasonCode.ToString(), i].Value.ToString() == "0")
                    {
                        this.dgvLeaveSync.Rows[i].DefaultCellStyle.BackColor = Color.PaleVioletRed;
                    }
                    else
                    {
                        this.dgvLeaveSync.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                    }
                }
                else
                {
                    this.dgvLeaveSync.Rows[i].Cells[ColumnName.EmployeeID.ToString()].ReadOnly = false;
                    this.dgvLeaveSync.Rows[i].Cells[ColumnName.EmployeeName.ToString()].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Compares the raw nTAResult text with the setting text, so only an exact text match
        /// counts. The fixed results "1", "2" and "3" are used as ReasonCodeID values in the
        /// ReasonCode combo, and any other value gives the "0" placeholder.
        /// </summary>
        private string SetReasonCode(string p)
        {
            new CReasonCodeList();
            if (p == CSetting.GetValue("Leave_AnnualLeave"))
            {
                return "1";
            }
            if (p == CSetting.GetValue("Leave_SickLeave"))
            {
                return "2";
            }
            if (p == CSetting.GetValue("Leave_MonthlyLeave"))
            {
                return "3";
            }
            return "0";
        }

        /// <summary>
        /// Moves the current cell back to the cell that failed a check, so that it is the only one
        /// selected.
        /// </summary>
        private void SetCellSelection(DataGridViewCell cl)
        {
            this.dgvLeaveSync.ClearSelection();
            this.dgvLeaveSync.CurrentCell = cl;
            this.dgvLeaveSync.CurrentCell.Selected = true;
        }

        /// <summary>
        /// Finds the employee by ClockSystemCode first and then by ClockSystemID. It counts each
        /// calendar day from dtFrom through dtTo, both included, for which
        /// DayFallsinWorkingGroupNormal returns more than zero. For a Monday-to-Sunday range where
        /// five days qualify, the result is 5. It returns 0 when no employee matches or when dtFrom
        /// is after dtTo.
        /// </summary>
        private double RunAutoCalcDays(DateTime dtFrom, DateTime dtTo, int iEmployeeID)
        {
            double num = 0.0;
            CLanvatiaEmployee employee = this.nakoEmployeeList.FirstOrDefault<CLanvatiaEmployee>(x => (x.ClockSystemCode == iEmployeeID.ToString()));
            if (employee == null)
            {
                employee = this.nakoEmployeeList.FirstOrDefault<CLanvatiaEmployee>(x => (x.ClockSystemID == iEmployeeID.ToString()));
            }
            if (employee != null)
            {
                for (DateTime time = dtFrom; time.Date <= dtTo.Date; time = time.AddDays(1.0))
                {
                    if (g_GlobalData.DayFallsinWorkingGroupNormal(employee, time) > 0.0)
                    {
                        num += 1.0;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Saves a minimal enabled leave type with empty codes and zero earning, and returns the
        /// LeaveTypeID read after Save.
        /// </summary>
        private int CreateNewLeaveType(string sName, string sDescr)
        {
            CLeaveType type = new CLeaveType();
            type.Name = sName;
            type.Description = sDescr;
            type.IsDisabled = false;
            type.MethodNr = "";
            type.LeaveLineNr = 0;
            type.LeaveType = "";
            type.Earning = 0;
            type.UnpaidLeave = false;
            type.Save();
            return type.LeaveTypeID;
        }

        /// <summary>
        /// Saves one CLeave per ticked row that resolves to an employee. DaysTaken must be a whole
        /// number, and the dates are parsed back from the short date strings that LoadGridViewRows
        /// wrote.
        /// </summary>
        private void SyncData()
        {
            this.objAccess = new CAccess();
            CLeave leave = null;
            for (int i = 0; i < this.dgvLeaveSync.Rows.Count; i++)
            {
                leave = new CLeave();
                DataGridViewRow row = this.dgvLeaveSync.Rows[i];
                // SyncToNAKO is a check box column, so its value is cast straight to bool.
                if (!this.dgvLeaveSync.Rows[i].IsNewRow && ((bool)row.Cells["SyncToNAKO"].Value))
                {
                    leave.LeaveLineNr = this.GenerateLineNr();
                    // A row whose EmployeeID matches no employee's ClockSystemID is skipped.
                    int iEmployeeID = this.GetEmployee(row.Cells[ColumnName.EmployeeID.ToString()].Value.ToString());
                    bool flag = iEmployeeID != 0;
                    CLeaveType type = new CLeaveType(int.Parse(row.Cells[ColumnName.LeaveType.ToString()].Value.ToString()));
                    if (flag && (type != null))
                    {
                        leave.LeaveType = type;
                        leave.LanvatiaEmployeeID = iEmployeeID;
                        leave.LeaveTakenFrom = this.objAccess.GetValidDateTime(DateTime.Parse(row.Cells[ColumnName.LeaveTakenFrom.ToString()].Value.ToString()));
                        leave.LeaveTakenTo = this.objAccess.GetValidDateTime(DateTime.Parse(row.Cells[ColumnName.LeaveTakenTo.ToString()].Value.ToString()));
                        leave.DaysTaken = int.Parse(row.Cells[ColumnName.DaysTaken.ToString()].Value.ToString());
                        leave.ReasonCodeID = int.Parse(row.Cells[ColumnName.ReasonCode.ToString()].Value.ToString());
                        // Empty text cells are stored as "None" for each optional text field.
                        leave.LeaveReason = (row.Cells[ColumnName.LeaveReason.ToString()].Value == null) ? "None" : row.Cells[ColumnName.LeaveReason.ToString()].Value.ToString();
                        leave.DoctorName = (row.Cells[ColumnName.DocterName.ToString()].Value == null) ? "None" : row.Cells[ColumnName.DocterName.ToString()].Value.ToString();
                        leave.DoctorPracticeNr = (row.Cells[ColumnName.DocterPracticeNumber.ToString()].Value == null) ? "None" : row.Cells[ColumnName.DocterPracticeNumber.ToString()].Value.ToString();
                        leave.NoteRecieved = (bool)row.Cells[ColumnName.NoteReceived.ToString()].Value;
                        leave.LeaveRefNr = (row.Cells[ColumnName.LeaveReferenceNumber.ToString()].Value == null) ? "None" : row.Cells[ColumnName.LeaveReferenceNumber.ToString()].Value.ToString();
                        leave.Comments = (row.Cells[ColumnName.Comments.ToString()].Value == null) ? "None" : row.Cells[ColumnName.Comments.ToString()].Value.ToString();
                        leave.AutoCalculateDays = (bool)row.Cells[ColumnName.AutoCalculateDays.ToString()].Value;
                        leave.HoursTaken = CLeave.CalculateHoursFromShifts(leave.LeaveTakenFrom, leave.LeaveTakenTo, leave.LanvatiaEmployeeID, true);
                        leave.Save();
                    }
                }
            }
            // Loops over every dtBuild row, not only the ticked grid rows. Each loaded entry of a
            // user with an employee, including those merged into one range, is marked synced;
            // the others stay to be imported once the employee exists.
            for (int j = 0; j < this.dtBuild.Rows.Count; j++)
            {
                int iDateTime = int.Parse(this.dtBuild.Rows[j]["nDateTime"].ToString());
                int iUserIdn = int.Parse(this.dtBuild.Rows[j]["nUserIdn"].ToString());
                int iShiftIdn = int.Parse(this.dtBuild.Rows[j]["nShiftIdn"].ToString());
                if (this.GetEmployee(iUserIdn.ToString()) != 0)
                {
                    this.UpdateTB_TA_RESULT(iDateTime, iUserIdn, iShiftIdn);
                }
            }
        }

        /// <summary>
        /// Identifies one entry by nDateTime, nUserIdn and nShiftIdn together and sets isSyncToNAKO
        /// to true. This makes GetLeaveToSync's filter for 0 or NULL leave it out on later loads.
        /// </summary>
        private void UpdateTB_TA_RESULT(int iDateTime, int iUserIdn, int iShiftIdn)
        {
            this.objAccess = new CAccess();
            string cmdSql = "\r\nUPDATE TB_TA_RESULT \r\nSET     isSyncToNAKO = 'True'\r\nWHERE   nDateTime = " + iDateTime + " AND nUserIdn = " + iUserIdn + " AND nShiftIdn = " + iShiftIdn;
            this.objAccess.ExecuteUpdate(cmdSql);
        }

        /// <summary>
        /// Index of the last dtBuild row consumed by the latest GetDateRange call, or Rows.Count
        /// when the walk ran to the end.
        /// </summary>
        public int LastIndex { get; set; }

        /// <summary>
        /// Column positions in the grid. The order must match LoadColumns because CellEndEdit casts
        /// column indexes to this type.
        /// </summary>
        private enum ColumnName
        {
            LeaveType,
            EmployeeID,
            EmployeeName,
            LeaveTakenFrom,
            LeaveTakenTo,
            DaysTaken,
            AutoCalculateDays,
            ReasonCode,
            LeaveReason,
            DocterName,
            DocterPracticeNumber,
            NoteReceived,
            LeaveReferenceNumber,
            Comments,
            SyncToNAKO
        }
    }
}
