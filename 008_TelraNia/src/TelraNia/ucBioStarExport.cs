/*
 * Lists local employees and departments that have no match in the BioStar user table, and writes
 * the ticked employees to a CSV file. A BackgroundWorker runs the comparison off the UI thread
 * while a modal busy dialog blocks the control. The completion handler closes that dialog and
 * moves the prepared ListViewItems into the two list views. The cached lists hold the same
 * ListViewItem objects, so the export reads each row's Checked state as the user left it. Export
 * runs on the UI thread from its button, gives a clock code to each ticked employee whose code is
 * empty, and saves the text through a save dialog.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Linq;

using System.Windows.Forms;
using IXLEVEX;

namespace TelraNia
{
    public class ucBioStarExport : UserControl
    {
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tpEmployeesMissing;
        private TabPage tpDepartmentsMissing;
        private Button btnExport;
        private Button btnClose;
        private Panel panel1;
        private Button btnRefresh;
        private Label label1;
        private Label label4;
        private ListView lvEmployees;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ListView lvDepartments;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Panel panel2;
        private Button btnDeselect;
        private Button btnSelectAll;

        private CLanvatiaDepartmentList lstDepartments;
        private CLanvatiaEmployeeList lstEmployees;
        private DataTable dtDepartments;
        private DataTable dtEmployees;
        /// <summary>
        /// Set per item inside the comparison loops and reset before each item's inner scan.
        /// </summary>
        private bool isEmpFound;
        private bool isDeptFound;
        /// <summary>
        /// Read by bw_DoWork and bw_RunWorkerCompleted; the export button sets it only around its
        /// own direct call.
        /// </summary>
        private bool isExporting;
        private CAccess obj_Access;
        private BackgroundWorker bw;
        private IXLEVEX.General.frmBusy busy;

        public event Action Closed;

        private string sSql = "";
        /// <summary>
        /// Starts true so the worker launched by the constructor runs the comparison; Refresh sets
        /// it again.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Filled on the worker thread, then read on the UI thread only after the worker completes.
        /// The same items are added to the list views, and the export walks this list to find the
        /// ticked employees.
        /// </summary>
        private List<ListViewItem> lstEmpLVI = new List<ListViewItem>();
        private List<ListViewItem> lstDeptLVI = new List<ListViewItem>();
        /// <summary>
        /// Holds the CSV text of the latest employee export, header included.
        /// </summary>
        public string DataString { get; set; }

        public ucBioStarExport()
        {
            InitializeComponent();

            bw = new BackgroundWorker();

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // The worker starts before busy is assigned. Its completion is posted to the UI
            // message loop, which is only pumped once ShowDialog runs, so busy is set before the
            // completion handler reads it.
            bw.RunWorkerAsync();

            busy = new IXLEVEX.General.frmBusy();
            busy.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tpEmployeesMissing = new TabPage();
            this.lvEmployees = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.tpDepartmentsMissing = new TabPage();
            this.lvDepartments = new ListView();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.btnExport = new Button();
            this.btnClose = new Button();
            this.panel1 = new Panel();
            this.btnRefresh = new Button();
            this.label1 = new Label();
            this.label4 = new Label();
            this.panel2 = new Panel();
            this.btnSelectAll = new Button();
            this.btnDeselect = new Button();
            this.tabControl1.SuspendLayout();
            this.tpEmployeesMissing.SuspendLayout();
            this.tpDepartmentsMissing.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpEmployeesMissing);
            this.tabControl1.Controls.Add(this.tpDepartmentsMissing);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1211, 534);
            this.tabControl1.TabIndex = 0;
            // 
            // tpEmployeesMissing
            // 
            this.tpEmployeesMissing.Controls.Add(this.lvEmployees);
            this.tpEmployeesMissing.Location = new Point(4, 22);
            this.tpEmployeesMissing.Name = "tpEmployeesMissing";
            this.tpEmployeesMissing.Padding = new Padding(3);
            this.tpEmployeesMissing.Size = new Size(1203, 508);
            this.tpEmployeesMissing.TabIndex = 0;
            this.tpEmployeesMissing.Text = "Employees";
            this.tpEmployeesMissing.UseVisualStyleBackColor = true;
            // 
            // lvEmployees
            // 
            this.lvEmployees.CheckBoxes = true;
            this.lvEmployees.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.lvEmployees.Dock = DockStyle.Fill;
            this.lvEmployees.FullRowSelect = true;
            this.lvEmployees.GridLines = true;
            this.lvEmployees.Location = new Point(3, 3);
            this.lvEmployees.Name = "lvEmployees";
            this.lvEmployees.Size = new Size(1197, 502);
            this.lvEmployees.TabIndex = 0;
            this.lvEmployees.UseCompatibleStateImageBehavior = false;
            this.lvEmployees.View = View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Export";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Employee Code";
            this.columnHeader1.Width = 88;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name and Surname";
            this.columnHeader2.Width = 332;
            // 
            // tpDepartmentsMissing
            // 
            this.tpDepartmentsMissing.Controls.Add(this.lvDepartments);
            this.tpDepartmentsMissing.Location = new Point(4, 22);
            this.tpDepartmentsMissing.Name = "tpDepartmentsMissing";
            this.tpDepartmentsMissing.Padding = new Padding(3);
            this.tpDepartmentsMissing.Size = new Size(492, 442);
            this.tpDepartmentsMissing.TabIndex = 1;
            this.tpDepartmentsMissing.Text = "Departments";
            this.tpDepartmentsMissing.UseVisualStyleBackColor = true;
            // 
            // lvDepartments
            // 
            this.lvDepartments.CheckBoxes = true;
            this.lvDepartments.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader5});
            this.lvDepartments.Dock = DockStyle.Fill;
            this.lvDepartments.FullRowSelect = true;
            this.lvDepartments.GridLines = true;
            this.lvDepartments.Location = new Point(3, 3);
            this.lvDepartments.Name = "lvDepartments";
            this.lvDepartments.Size = new Size(486, 436);
            this.lvDepartments.TabIndex = 0;
            this.lvDepartments.UseCompatibleStateImageBehavior = false;
            this.lvDepartments.View = View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Export";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Department Code";
            this.columnHeader4.Width = 96;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Department Name";
            this.columnHeader5.Width = 325;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Top;
            this.btnExport.Location = new Point(437, 3);
            this.btnExport.MaximumSize = new Size(129, 23);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(129, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export to CSV";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top;
            this.btnClose.Location = new Point(673, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(129, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.Location = new Point(214, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0, 0);
            this.panel1.TabIndex = 3;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Top;
            this.btnRefresh.Location = new Point(572, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(95, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh Data";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // label1
            // 
            this.label1.BackColor = Color.White;
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1211, 29);
            this.label1.TabIndex = 5;
            this.label1.Text = "BioStar Employees and Departments Exports";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = Color.Black;
            this.label4.Dock = DockStyle.Top;
            this.label4.Location = new Point(0, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(1211, 2);
            this.label4.TabIndex = 13;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDeselect);
            this.panel2.Controls.Add(this.btnSelectAll);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 565);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1211, 35);
            this.panel2.TabIndex = 14;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new Point(4, 6);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(142, 23);
            this.btnSelectAll.TabIndex = 5;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselect
            // 
            this.btnDeselect.Location = new Point(152, 6);
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.Size = new Size(142, 23);
            this.btnDeselect.TabIndex = 6;
            this.btnDeselect.Text = "Deselect All";
            this.btnDeselect.UseVisualStyleBackColor = true;
            this.btnDeselect.Click += new EventHandler(this.btnDeselect_Click);
            // 
            // ucBioStarExport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Name = "ucBioStarExport";
            this.Size = new Size(1211, 600);
            this.tabControl1.ResumeLayout(false);
            this.tpEmployeesMissing.ResumeLayout(false);
            this.tpDepartmentsMissing.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on the UI thread inside the busy dialog's message loop. Closing busy ends that
        /// dialog's ShowDialog call, which unblocks the constructor or the refresh handler. An
        /// error in the worker is shown, and the list views are then left as they were.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busy.Close();
            // A new busy dialog is created for each worker run.
            busy = null;

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "BioStar Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            if (isLoading)
            {
                if (e.Error == null)
                {
                    LoadListViewItems();
                }
                // Cleared even on error, so a later worker run compares again only after Refresh
                // sets the flag.
                isLoading = false;
            }

            if (isExporting)
            {
                isExporting = false;
            }
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (isLoading)
            {
                // Employees must be compared first: CompareDepartments reads dtEmployees, which
                // this call fills.
                CompareEmployees();
                CompareDepartments();
            }

            if ( isExporting )
            {
                StartExport();
            }
        }

        /// <summary>
        /// Writes employee rows only; the departments tab's check states are not read here.
        /// </summary>
        private void StartExport()
        {
            ExportEmployees();
        }


        

        private void ExportDepartments()
        { 
            Savefile("");
        }

        private void ExportEmployees()
        {
            DataString = "UserID,Name,Department,Email,Telephone,Start Date,Expire Date,Auth Mode,Section,Gender,VIP Co No,VIP Emp Code";
            CLanvatiaEmployeeEmployementHistory history;
                    CLanvatiaEmployeeEmployementHistoryList cHistoryList = new CLanvatiaEmployeeEmployementHistoryList();
            CLanvatiaDepartmentLanvatiaEmployee departmentEmp;
                    CLanvatiaDepartmentLanvatiaEmployeeList empDepList = new CLanvatiaDepartmentLanvatiaEmployeeList();
                    CLanvatiaEmployeeCustomFieldList cFieldList;
            CLanvatiaEmployee cEMP = null;

            CLanvatiaEmployeeList cEmpList = new CLanvatiaEmployeeList(false);
            cEmpList.OrderBy = CLanvatiaEmployee.Fields.ClockSystemCode;
            cEmpList.OrderByDescending = true;
            cEmpList.Reload();
            // Next free clock code is one above the largest numeric code, with a minimum of 1.
            // Empty codes count as 0, and non-numeric codes throw in int.Parse and are skipped.
            // With codes "7", "12" and "A3", the result is 13.
            int maxEmpNum = 1;
            foreach (var each in cEmpList)
            {
                try
                {
                    int num = int.Parse(string.IsNullOrEmpty(each.ClockSystemCode) ? "0" : each.ClockSystemCode);
                    if (num >= maxEmpNum) maxEmpNum = num + 1;
                }
                catch { }
            }

            foreach (ListViewItem item in lstEmpLVI)
            {
                if (item.Checked)
                {
                    cEMP = (CLanvatiaEmployee)item.Tag;
                    history = cHistoryList.FirstOrDefault(x => x.LanvatiaEmployeeID == cEMP.LanvatiaEmployeeID);
                    departmentEmp = empDepList.FirstOrDefault(x => x.LanvatiaEmployeeID == cEMP.LanvatiaEmployeeID);

                    cFieldList = new CLanvatiaEmployeeCustomFieldList(CLanvatiaEmployeeCustomFieldList.FilterBy.LanvatiaEmployee, cEMP.LanvatiaEmployeeID);

                    // Only an empty string gets a new code here, not null. The code is saved
                    // before the row is written, and the counter moves on so that two ticked
                    // employees never share a number.
                    if (cEMP.ClockSystemCode == "")
                    {
                        cEMP.ClockSystemCode = maxEmpNum.ToString();
                        cEMP.Save();
                        maxEmpNum++;
                    }
                    // Each row must give the header's 12 fields in the same order. The name is
                    // quoted because "Lastname,Firstname" holds a comma and must stay one CSV
                    // field; so is a department, e-mail or custom value that holds one.
                    DataString += "\n" + cEMP.ClockSystemCode + ","
                        + "\"" + cEMP.Lastname + "," + cEMP.Firstname + "\"," 
                        + CsvField(departmentEmp == null ? "" : departmentEmp.LanvatiaDepartment.Name) + "," 
                        + CsvField(cEMP.Email) + "," 
                        + cEMP.CellNumber + "," 
                        + (history == null ? "" : history.Date_FromEmployed.ToString()) + "," 
                        + (history == null ? "" : history.Date_ToEmployed.ToString()) + ","
                        + GetCustomFieldValue(cFieldList, "Auth Mode") + ","
                        + GetCustomFieldValue(cFieldList, "Section") + ","
                        + GetCustomFieldValue(cFieldList, "Gender") + ","
                        + cEMP.VIPCompanyID + ","
                        + cEMP.VIPEmployeeID;
                }
            }
            Savefile(DataString);
        }

        private static string GetCustomFieldValue(CLanvatiaEmployeeCustomFieldList cFieldList, string name)
        {
            // A missing field yields an empty column. So does a null value, because it is either
            // converted to empty or concatenated as nothing.
            CLanvatiaEmployeeCustomField field = cFieldList.FirstOrDefault(x => x.LanvatiaCustomField.Name == name);
            return field == null ? "" : CsvField(Convert.ToString(field.Value));
        }

        private static string CsvField(string value)
        {
            // A value holding a comma or a quote is quoted, with its quotes doubled, so it stays
            // one CSV field. Other values are written as they are.
            return string.IsNullOrEmpty(value) || value.IndexOfAny(new[] { ',', '"' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }


        public void Savefile(string s)
        {
            var dlg = new SaveFileDialog
            {
                Filter = "CSV File|*.csv",
            };
            
            // The file is written only when the user confirms a name; cancelling writes nothing.
            dlg.FileOk += (ss, ee) =>
            {
                System.IO.File.WriteAllText((ss as SaveFileDialog).FileName, s);
            };
            dlg.ShowDialog();
            dlg = null;
            
            if (dlg == null)
            {
                MessageBox.Show("Warnings Exported Successfully.", "Warnings Exported", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Must run on the UI thread. It is called from the completion handler, after the worker
        /// has built both item lists.
        /// </summary>
        private void LoadListViewItems()
        {
            lvEmployees.Items.Clear();
            lvDepartments.Items.Clear();

            foreach (ListViewItem item in lstEmpLVI)
            {
                lvEmployees.Items.Add(item);
            }
            
            foreach (ListViewItem item in lstDeptLVI)
            {
                lvDepartments.Items.Add(item);
            }
            
            lvDepartments.Refresh();
            lvEmployees.Refresh();
        }

        private void CompareEmployees()
        {
            lstEmpLVI.Clear();
            lstEmployees = new CLanvatiaEmployeeList();

            obj_Access = new CAccess();
            sSql = "SELECT * FROM TB_USER";
            obj_Access.ExecuteSelect(sSql);
            dtEmployees = obj_Access.GetDataTable();

            // Each employee is checked against every user row, so the cost grows with employees
            // times rows. A match needs the clock code to equal sUserID exactly as text.
            foreach (CLanvatiaEmployee emp in lstEmployees)
            {
                isEmpFound = false;
                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {
                    if (emp.ClockSystemCode == dtEmployees.Rows[i]["sUserID"].ToString())
                    {
                        isEmpFound = true;
                        break;
                    }
                }
                
                if (!isEmpFound)
                {
                    AddToEmpWarnings(emp);
                }
            }
        }

        private void AddToEmpWarnings(CLanvatiaEmployee emp)
        {
            // The item's own text stays empty and fills the Export column, where its checkbox
            // appears. The two subitems fill the code and name columns, and the Tag keeps the
            // employee for the export.
            ListViewItem lvi = new ListViewItem();
            lvi.SubItems.Add(emp.ClockSystemCode);
            lvi.SubItems.Add(emp.FirstnameAndSurname);
            lvi.Tag = emp;

            lstEmpLVI.Add(lvi);
        }

        private void CompareDepartments()
        {
            lstDeptLVI.Clear();
            lstDepartments = new CLanvatiaDepartmentList();
            
            obj_Access = new CAccess();
            sSql = "select * from tb_user_dept";
            obj_Access.ExecuteSelect(sSql);
            dtDepartments = obj_Access.GetDataTable();

            foreach (CLanvatiaDepartment dep in lstDepartments)
            {
                isDeptFound = false;
                // A department counts as found when any user row's nDepartmentIdn equals its
                // ClockSystemID as text.
                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {
                    if (dep.ClockSystemID == dtEmployees.Rows[i]["nDepartmentIdn"].ToString())
                    {
                        isDeptFound = true;
                        break;
                    }
                }

                if (!isDeptFound)
                {
                    AddToDeptWarnings(dep);
                }
            }
        }

        private void AddToDeptWarnings(CLanvatiaDepartment dep)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.SubItems.Add(dep.ClockSystemID);
            lvi.SubItems.Add(dep.Name);
            lvi.Tag = dep;

            lstDeptLVI.Add(lvi);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            isExporting = true;
            // Export runs here on the UI thread, where the save dialog has to be shown. The flag
            // is cleared after it, so the next Refresh's worker does not export again.
            StartExport();
            isExporting = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Raises Closed only when a handler is attached; the control does not remove or
            // dispose itself.
            if (Closed != null)
            {
                Closed();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            isLoading = true;
            // The modal busy dialog keeps this button from being clicked again while the worker
            // runs. RunWorkerAsync throws if the worker is already busy.
            bw.RunWorkerAsync();

            busy = new IXLEVEX.General.frmBusy();
            busy.ShowDialog();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Each tab page holds only its list view, so Controls[0] is that view. Only the
            // visible tab's items are changed.
            foreach (ListViewItem item in ((ListView)tabControl1.SelectedTab.Controls[0]).Items)
            {
                item.Checked = true;
            }
        }

        private void btnDeselect_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in ((ListView)tabControl1.SelectedTab.Controls[0]).Items)
            {
                item.Checked = false;
            }
        }
    }
}
