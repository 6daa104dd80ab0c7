/*
 * Tests the departmental statistics built by BuildData, the statistics user control as a screen
 * shows it, and frmMySettings. Every test gets a new instance whose constructor saves a uniquely
 * named user with the BioStar sync right and logs that user in, and Dispose logs out. The private
 * helpers save departments, shifts, employees linked to a department, and daily summaries given in
 * minutes through the program's own entities, so each test sets up its data the way the program
 * would. The checks then read the hour totals per department and shift, the PNG graphs that
 * BuildData writes, and CSetting values that frmMySettings changes directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Graphs;
using IXLEVEX.edit_forms;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // Part 003: the departmental statistics (BuildData) on daily summaries saved through the
    // program's entities, and My Settings storing each change at once.
    public class StatsTests : IClassFixture<TestDatabase>, IDisposable
    {
        public StatsTests(TestDatabase database)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            // A six-character random suffix keeps usernames apart between tests that share one
            // fixture database.
            objUser.Username = "stats" + Guid.NewGuid().ToString("N").Substring(0, 6);
            objUser.Access_Synchronize_BioStarEmployeesTimeEntries = true;
            objUser.Save();
            // The user is reloaded by ID before Login, so the session holds the record as it was
            // saved.
            g_Login.Login(new CLanvatiaUser(objUser.LanvatiaUserID));
        }

        public void Dispose()
        {
            g_Login.Logout();
        }

        // Two departments, two shifts: the minutes of each department's employees in the period are
        // totalled per shift in hours (a summary outside the period is left out), and every graph
        // is a PNG file that WebClient reads from its URI, as the screen does.
        [Fact]
        public void BuildDataTotalsDepartmentShiftsAndDrawsGraphs()
        {
            CLanvatiaDepartment objPacking = NewDepartment("Packing");
            CLanvatiaDepartment objDispatch = NewDepartment("Dispatch");
            CShift objDay = NewShift("Day");
            CShift objNight = NewShift("Night");
            CLanvatiaEmployee objPacker = NewEmployee(objPacking, "301");
            CLanvatiaEmployee objDriver = NewEmployee(objDispatch, "302");
            // Packer on the Day shift: 480 + 270 = 750 minutes, which is 12.50 hours. The Night
            // shift gives 360, or 6.00. The driver's Day shift gives 435, or 7.25. The 600 minutes
            // on 1 April fall outside March and must not be counted.
            NewSummary(objPacker, objDay, new DateTime(2024, 3, 4), 480);
            NewSummary(objPacker, objDay, new DateTime(2024, 3, 5), 270);
            NewSummary(objPacker, objNight, new DateTime(2024, 3, 5), 360);
            NewSummary(objDriver, objDay, new DateTime(2024, 3, 6), 435);
            NewSummary(objPacker, objDay, new DateTime(2024, 4, 1), 600);

            BuildData objData = new BuildData();
            CLanvatiaDepartmentList lstDepartments = new CLanvatiaDepartmentList(false);
            lstDepartments.Add(objPacking);
            lstDepartments.Add(objDispatch);
            // The filter limits the build to exactly these two departments.
            objData.SetDepartmentFilterList(lstDepartments);
            objData.ExecuteBuildData(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 0, 0, 23, 59);

            // ShiftList gathers the shift names across all departments, and Day comes before
            // Night.
            Assert.Equal(new[] { "Day", "Night" }, objData.ShiftList);
            Assert.Equal("12.50", objData.GetShiftTotal(objPacking.LanvatiaDepartmentID, "Day").ToString("f2"));
            Assert.Equal("6.00", objData.GetShiftTotal(objPacking.LanvatiaDepartmentID, "Night").ToString("f2"));
            Assert.Equal("7.25", objData.GetShiftTotal(objDispatch.LanvatiaDepartmentID, "Day").ToString("f2"));
            // Dispatch had no Night summary, so its entry has no Night key at all rather than a
            // zero.
            Assert.False(objData.DepartmentData[objDispatch.LanvatiaDepartmentID].ContainsKey("Night"));

            // There are two graphs of each kind, which matches the two filtered departments for
            // the per-department lists.
            Assert.Equal(2, objData.GraphList.Count);
            Assert.Equal(2, objData.IndividualDepartmentGraphs.Count);
            Assert.Equal(2, objData.IndividualDepartmentProductivityGraphs.Count);
            foreach (string sUri in objData.GraphList.Concat(objData.IndividualDepartmentGraphs).Concat(objData.IndividualDepartmentProductivityGraphs))
            {
                // WebClient also reads file URIs, so each graph must be a readable image 800
                // pixels wide.
                using (System.IO.MemoryStream msGraph = new System.IO.MemoryStream(new WebClient().DownloadData(new Uri(sUri))))
                using (Image imgGraph = Image.FromStream(msGraph))
                {
                    Assert.Equal(800, imgGraph.Width);
                }
            }
        }

        // The screen as the menu opens it: a ticked department, "Build Graphs" (worker behind
        // frmBusy) fills the data tab with the department's shift totals and shows the first graph.
        [Fact]
        public void StatisticsScreenBuildsGraphsAndTotals()
        {
            CLanvatiaDepartment objStores = NewDepartment("Stores");
            // The single summary of 480 minutes should appear in the grid as 8.00 hours.
            NewSummary(NewEmployee(objStores, "401"), NewShift("Early"), DateTime.Today.AddDays(-3), 480);
            CLanvatiaUserLanvatiaDepartment objAccess = new CLanvatiaUserLanvatiaDepartment();
            objAccess.LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID;
            objAccess.LanvatiaDepartmentID = objStores.LanvatiaDepartmentID;
            objAccess.Save();
            // The user is logged in again after the department link is saved, so CurrentUser is
            // read again and carries the new link.
            g_Login.Login(new CLanvatiaUser(g_Login.CurrentUser.LanvatiaUserID));

            using (Form frm = new Form())
            {
                IXLEVEX.Stats.ucStats_DeparmtentSummary ucStats = new IXLEVEX.Stats.ucStats_DeparmtentSummary();
                frm.Controls.Add(ucStats);
                string sResult = "";
                // The steps run in Shown so that Application.Run's message loop is active while
                // the button's work runs. Closing the form ends Run, and only after that is the
                // collected result asserted.
                frm.Shown += (s, e) =>
                {
                    Field<IXLEVEX.edit_forms.DepartmentRules.ucDepartmentCheckboxSelection>(ucStats, "m_ucCheck").SelectDepartment(objStores);
                    Field<Button>(ucStats, "btnBuildGraphs").PerformClick();
                    DataGridViewRow dgvRow = Field<DataGridView>(ucStats, "dgvData").Rows[0];
                    // The string joins the first row's department name, its "Early" column, and
                    // the shown graph's width.
                    sResult = dgvRow.Cells[0].Value + " " + dgvRow.Cells["Early"].Value + " " + Field<PictureBox>(ucStats, "pbGraph").BackgroundImage.Width;
                    frm.Close();
                };
                Application.Run(frm);
                Assert.Equal("Stores 8.00 800", sResult);
            }
        }

        // My Settings shows the stored daily sync hour (7, listed as "07") and stores a change at
        // once; choosing daily sync raises SyncSettingsChanged.
        [Fact]
        public void MySettingsStoresEachChangeAtOnce()
        {
            using (frmMySettings frm = new frmMySettings())
            {
                int iRaised = 0;
                frm.SyncSettingsChanged += () => iRaised++;
                ComboBox cbHours = Field<ComboBox>(frm, "cbAutoDailySyncHours");
                // The stored hour 7 must be preselected as the list item "07".
                Assert.Equal("07", cbHours.SelectedItem);

                // The asserts below read CSetting straight after these control changes with no
                // save step, which proves each change is stored at once.
                cbHours.SelectedItem = "09";
                Field<RadioButton>(frm, "rbAMPM").Checked = true;
                Field<RadioButton>(frm, "rbSyncDaily").Checked = true;

                Assert.Equal(9, CSetting.AutoBiostarSync_SyncAutomaticallyDailyHour);
                Assert.False(CSetting.TimeDisplay_24Hours);
                Assert.True(CSetting.AutoBiostarSync_SyncDaily);
                // Several changes may raise the event, so the test only requires at least one
                // raise.
                Assert.True(iRaised > 0);
            }
        }

        private static CLanvatiaDepartment NewDepartment(string sName)
        {
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment();
            objDepartment.Name = objDepartment.DisplayName = sName;
            objDepartment.Save();
            return objDepartment;
        }

        private static CShift NewShift(string sName)
        {
            CShift objShift = new CShift();
            objShift.Name = objShift.Description = sName;
            objShift.Save();
            return objShift;
        }

        /// <summary>
        /// The link starts in 2020, so it covers every summary date these tests use, both in 2024
        /// and relative to today.
        /// </summary>
        private static CLanvatiaEmployee NewEmployee(CLanvatiaDepartment objDepartment, string sCode)
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.Firstname = objEmployee.FirstnameAndSurname = "Employee " + sCode;
            objEmployee.ClockSystemCode = sCode;
            objEmployee.Save();
            CLanvatiaDepartmentLanvatiaEmployee objLink = new CLanvatiaDepartmentLanvatiaEmployee();
            objLink.LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID;
            objLink.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLink.Date_From = new DateTime(2020, 1, 1);
            objLink.Save();
            return objEmployee;
        }

        /// <summary>
        /// The same minutes are stored as both TotalTime and NormalTime.
        /// </summary>
        private static void NewSummary(CLanvatiaEmployee objEmployee, CShift objShift, DateTime dtDay, double dblMinutes)
        {
            CLogEntryDailySummary objSummary = new CLogEntryDailySummary();
            objSummary.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objSummary.ShiftID = objShift.ShiftID;
            objSummary.RegistryDate = dtDay;
            objSummary.TotalTime = objSummary.NormalTime = dblMinutes;
            objSummary.Save();
        }
    }
}
