/*
 * Lets the user pick departments and a From/To date range, builds graph data on a background
 * worker, then pages through graph images downloaded from URLs into a picture box, with a
 * per-department totals table on a second tab. Build Graphs checks the selection, sets the
 * department filter, starts bwMain and blocks behind a modal busy form that the completion path
 * closes. iIndex is the shared cursor into whichever URL list the checked radio button selects.
 * The side list (ucStatsList) mirrors it both ways: IndexChanged moves iIndex, and UpdateIndexes
 * pushes iIndex back with SetIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using IXLEVEX.Class.Graphs;
using NAKOzLibrary;
using System.Data;
using System.IO;

namespace IXLEVEX.Stats
{
    public partial class ucStats_DeparmtentSummary : UserControl
    {
        /// <summary>
        /// Defaults the range to the year ending now and wires the worker and list handlers once,
        /// so they are never subscribed twice.
        /// </summary>
        public ucStats_DeparmtentSummary()
        {
            InitializeComponent();
            Data = new BuildData();
            dtpPeriod.Value = DateTime.Now.AddYears(-1);
            dtpTo.Value = DateTime.Now;
            LoadDepartmentsAllocations();
            bwMain.DoWork += bwMain_DoWork;
            bwMain.RunWorkerCompleted += bwMain_RunWorkerCompleted;
            list.IndexChanged += list_IndexChanged;
        }
        
        /// <summary>
        /// Selecting an entry in the side list jumps straight to that graph; the loading image
        /// shows until the download finishes.
        /// </summary>
        void list_IndexChanged(int obj)
        {
            pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.loadingimage;
            iIndex = obj;
            LoadGraph();
        }

        /// <summary>
        /// Runs on the worker thread; resetting iIndex makes every fresh build start at the first
        /// graph.
        /// </summary>
        void bwMain_DoWork(object sender, DoWorkEventArgs e)
        {
            iIndex = 0;
            Data.ExecuteBuildData(dtpPeriod.Value, dtpTo.Value, 0, 0, 23, 59);
        }

        void bwMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Clearing first keeps the list as the only control in the status panel when builds
            // are repeated.
            panStatus.Controls.Clear();
            LoadGraph();


            // Graph types and Next are enabled only when at least one graph exists; with none, all
            // navigation is disabled.
            if (Data.GraphList.Count > 0)
            {
                btnNext.Enabled = true;
                gbStatTypes.Enabled = true;
            }
            else
            {
                gbStatTypes.Enabled = false;
                btnNext.Enabled = false;
                btnPrevious.Enabled = false;
            }

            panStatus.Controls.Add(list);
            list.LoadList(Data.ShiftList);
            list.SetIndex(0);

            frmBusy.Close();

            // Setting Checked raises CheckedChanged only if the button was not already checked;
            // when it fires, the list and graph reload from index 0.
            rbDepartmentVsDepartment.Checked = true;

            // Columns are "Department" plus the union of every department's keys in first-seen
            // order, e.g. A {S1,S2} and B {S2,S3} give Department,S1,S2,S3, and B's S1 cell stays
            // empty.
            DataTable dtAmounts = new DataTable();

            dtAmounts.Columns.Add(new DataColumn("Department"));

            foreach (var v in Data.DepartmentData)
            {
                foreach (var c in v.Value)
                {
                    if (!dtAmounts.Columns.Contains(c.Key))
                    {
                        dtAmounts.Columns.Add(new DataColumn(c.Key));
                    }
                }
            }

            foreach (var department in Data.DepartmentData)
            {
                DataRow dr = dtAmounts.NewRow();
                // The row label is the display name of the department whose id matches the
                // dictionary key.
                dr[0] = Data.DepartmentList.FirstOrDefault(x => x.LanvatiaDepartmentID == department.Key).DisplayName;
                foreach (var value in department.Value)
	            {
                    // Totals are shown with two decimals, e.g. 12.5 becomes "12.50".
                    dr[value.Key] = Data.GetShiftTotal(department.Key, value.Key).ToString("f2");
	            }
                dtAmounts.Rows.Add(dr);
            }

            dgvData.DataSource = dtAmounts;
            dgvData.Columns[0].Width = 350;
        }

        /// <summary>
        /// Replaces anything in the left panel with a new checkbox selector filling it;
        /// btnBuildGraphs reads its CheckedDepartments.
        /// </summary>
        private void LoadDepartmentsAllocations()
        {
            m_ucCheck = new IXLEVEX.edit_forms.DepartmentRules.ucDepartmentCheckboxSelection();
            panCheckBoxes.Controls.Clear();
            panCheckBoxes.Controls.Add(m_ucCheck);
            m_ucCheck.Dock = DockStyle.Fill;
            m_ucCheck.BringToFront();

        }

        /// <summary>
        /// The four day buttons each move one picker by one day; the From and To pickers are
        /// stepped independently.
        /// </summary>
        private void btnPreviousDay_Click(object sender, EventArgs e)
        {
            dtpPeriod.Value = dtpPeriod.Value.AddDays(-1);
        }

        private void btnNextDay_Click(object sender, EventArgs e)
        {
            dtpPeriod.Value = dtpPeriod.Value.AddDays(1);
        }

        private void btnToPreviousDay_Click(object sender, EventArgs e)
        {
            dtpTo.Value = dtpTo.Value.AddDays(-1);
        }

        private void btnToNextDay_Click(object sender, EventArgs e)
        {
            dtpTo.Value = dtpTo.Value.AddDays(1);
        }

        private void btnBuildGraphs_Click(object sender, EventArgs e)
        {
            // A build needs at least one checked department, otherwise it stops before touching
            // Data.
            if (m_ucCheck.CheckedDepartments.Count == 0)
            {
                MessageBox.Show("Please select at least one department.");
                return;
            }
            pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.loadingimage;
            Data.SetDepartmentFilterList(m_ucCheck.CheckedDepartments);
            bwMain.RunWorkerAsync();

            try
            {
                // ShowDialog blocks here until the worker's completion handler or the download
                // callback closes the busy form; if showing the existing form throws, a new
                // instance is shown instead.
                frmBusy.ShowDialog();
            }
            catch
            {
                frmBusy = new General.frmBusy();
                frmBusy.ShowDialog();
            }

        }
       
        /// <summary>
        /// No bound is checked here; UpdateIndexes disables Next at the last index after each load.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            iIndex++;
            pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.loadingimage;

            LoadGraph();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            iIndex--;

            pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.loadingimage;
            LoadGraph();
        }

        /// <summary>
        /// Picks the URL list matching the checked radio button and downloads entry iIndex
        /// asynchronously; only the department-vs-department list is checked for being empty first.
        /// </summary>
        private void LoadGraph()
        {
            WebClient webClient = new WebClient();
            
            if (rbDepartmentVsDepartment.Checked)
            {
                if (Data.GraphList.Count == 0)
                {
                    pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.nographimage;
                    btnNext.Enabled = false;
                    btnPrevious.Enabled = false;
                    return;
                }
                webClient.DownloadDataAsync(new Uri(Data.GraphList[iIndex]));
            }
            else if (rbDepartmentSummaries.Checked)
            {
                webClient.DownloadDataAsync(new Uri(Data.IndividualDepartmentGraphs[iIndex]));
            }
            else if (rbDepartmentProductivity.Checked)
            {
                webClient.DownloadDataAsync(new Uri(Data.IndividualDepartmentProductivityGraphs[iIndex]));
            }

            // Any failure while reading the result or decoding the image shows the no-graph image,
            // and the buttons and busy form are still updated either way.
            webClient.DownloadDataCompleted += new DownloadDataCompletedEventHandler((ss, ee) =>
            {
                try
                {
                    byte[] bytes = null;
                    bytes = ee.Result;
                    MemoryStream ms=new MemoryStream();
                    ms.Write(bytes,0,bytes.Length);
                    ms.Position = 0;
                    Image i = Image.FromStream(ms);
                    pbGraph.BackgroundImage = i;
                }
                catch
                {
                    pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.nographimage;
                }

                UpdateIndexes();
                frmBusy.Close();

            });

            // When no busy form is showing, a new modal one blocks input until the download
            // callback closes it.
            if ((frmBusy.Visible == false))
            {
                frmBusy = new General.frmBusy();
                frmBusy.ShowDialog();
            }
        }

        /// <summary>
        /// With 3 graphs, iIndex 0 disables Previous, iIndex 2 disables Next, and iIndex 1 leaves
        /// both enabled; the side list is then moved to the same index.
        /// </summary>
        private void UpdateIndexes()
        {
            btnPrevious.Enabled = true;
            btnNext.Enabled = true;
            if (iIndex == 0)
            {
                btnPrevious.Enabled = false;
            }

            if (rbDepartmentVsDepartment.Checked)
            {
                if (iIndex == Data.GraphList.Count - 1)
                {
                    btnNext.Enabled = false;
                }
            }
            else if (rbDepartmentSummaries.Checked)
            {
                if (iIndex == Data.IndividualDepartmentGraphs.Count - 1)
                {
                    btnNext.Enabled = false;
                }
            }
            else if (rbDepartmentProductivity.Checked)
            {
                if (iIndex == Data.IndividualDepartmentProductivityGraphs.Count - 1)
                {
                    btnNext.Enabled = false;
                }
            }
            list.SetIndex(iIndex);
        }

        /// <summary>
        /// Switching back refills the side list with the shift entries and restarts at the first
        /// graph.
        /// </summary>
        private void rbDepartmentVsDepartment_CheckedChanged(object sender, EventArgs e)
        {

            if (rbDepartmentVsDepartment.Checked)
            {
                pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.loadingimage;
                list.LoadList(Data.ShiftList);
                list.SetIndex(0);
                iIndex = 0;
                LoadGraph();
            }
        }

        private void rbDepartmentSummaries_CheckedChanged(object sender, EventArgs e)
        {
            // The side list shows department display names in DepartmentList order, and paging
            // restarts at index 0.
            if (rbDepartmentSummaries.Checked)
            {
                pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.loadingimage;
                List<string> sList = new List<string>();
                foreach (CLanvatiaDepartment dept in Data.DepartmentList)
                {
                    sList.Add(dept.DisplayName);
                }
                list.LoadList(sList);
                list.SetIndex(0);
                iIndex = 0;
                LoadGraph();
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the summaries handler, but LoadGraph reads the productivity URL list.
            if (rbDepartmentProductivity.Checked)
            {
                pbGraph.BackgroundImage = NAKOzLibrary.Properties.Resources.loadingimage;
                List<string> sList = new List<string>();
                foreach (CLanvatiaDepartment dept in Data.DepartmentList)
                {
                    sList.Add(dept.DisplayName);
                }
                list.LoadList(sList);
                list.SetIndex(0);
                iIndex = 0;
                LoadGraph();
            }
        }
    }
}
