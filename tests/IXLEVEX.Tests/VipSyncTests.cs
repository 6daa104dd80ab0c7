using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using TorroRo;
using TorroRo.Class;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // The VIP payroll sync (TorroRo CVIPRecord): one VIP row, read as frmVIPSync reads it (every
    // value as text), against the employees of the program, with VIP company "001" whose columns
    // FullNames, Surname, EmployeeCode and the clock card are mapped to the employee's Firstname,
    // Lastname, VIP Employee ID and ClockSystemCode.
    public class VipSyncTests : IClassFixture<TestDatabase>
    {
        private const string COMPANY = "001";

        public VipSyncTests(TestDatabase database)
        {
            SetUpCompany();
        }

        internal static void SetUpCompany()
        {
            // The VIP DSN files of the stand-in, as .ci/run and the start command name them.
            string sVip = System.IO.Path.Combine(TestDatabase.FindRepository(), "stubs/VIP");
            if (Environment.GetEnvironmentVariable("ODBCINI") == null)
            {
                Environment.SetEnvironmentVariable("ODBCINI", System.IO.Path.Combine(sVip, "odbc.ini"));
                Environment.SetEnvironmentVariable("ODBCSYSINI", sVip);
            }
            if (new CLanvatiaCustomFieldVIPColumnList().Count == 0)
            {
                CVIPPayrolCompany objCompany = new CVIPPayrolCompany();
                objCompany.Name = COMPANY;
                objCompany.Save();
                // tblVIPColumn rows of the seed: 2 EmployeeCode, 5 FullNames, 7 Surname, 26 the clock
                // card; tblLanvatiaCustomField fixed fields: 3 Firstname, 4 Lastname, 13
                // ClockSystemCode, 16 VIP Employee ID.
                foreach (int[] arrMap in new int[][] { new int[] { 2, 16 }, new int[] { 5, 3 }, new int[] { 7, 4 }, new int[] { 26, 13 } })
                {
                    CLanvatiaCustomFieldVIPColumn objMap = new CLanvatiaCustomFieldVIPColumn();
                    objMap.VIPPayrolCompanyID = objCompany.VIPPayrolCompanyID;
                    objMap.VIPColumnID = arrMap[0];
                    objMap.LanvatiaCustomFieldID = arrMap[1];
                    objMap.Save();
                }
            }
        }

        // Field Allocations saved, a reopened Synchronize Softline VIP screen offers Synchronize Now.
        [Fact]
        public void SavedFieldAllocationsEnableSynchronizeNowWhenTheScreenIsReopened()
        {
            CLanvatiaUser objUser = new CLanvatiaUser { Username = "payroll" };
            objUser.Save();
            g_Login.Login(objUser);
            ucVIPSyncFieldAllocation ucAllocations = new ucVIPSyncFieldAllocation(new CVIPPayrolCompanyList().Single(x => x.Name == COMPANY), new BackgroundWorker { WorkerReportsProgress = true });
            using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                objTimer.Tick += delegate
                {
                    foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                        frm.Close();
                };
                objTimer.Start();
                Call(ucAllocations, "btnSave_Click");
            }
            Assert.True(Field<Button>(new ucVIPSync(), "btnVIPSyncNow").Enabled);
        }

        // A VIP company whose code is letters, as VIP Classic allows ("AB"), still gets its Field
        // Allocations control.
        [Fact]
        public void AFieldAllocationControlIsBuiltForACompanyCodeOfLetters()
        {
            CVIPPayrolCompany objCompany = new CVIPPayrolCompany();
            objCompany.Name = "AB";
            objCompany.Save();
            ucVIPSyncFieldAllocation ucAllocations = new ucVIPSyncFieldAllocation(new CVIPPayrolCompanyList().Single(x => x.Name == "AB"), new BackgroundWorker { WorkerReportsProgress = true });
            Assert.Equal("Current Company: AB", Field<Label>(ucAllocations, "lblHeading").Text);
        }

        // An employee equal to its VIP row is not changed; once VIP has another first name the row
        // is seen as changed, and the sync saves the new name on the same employee.
        [Fact]
        public void AVipRecordThatDiffersFromItsEmployeeIsSeenAsChangedAndSaved()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.Title = "Mr";
            objEmployee.Firstname = "John";
            objEmployee.Lastname = "Sample";
            objEmployee.KnownAsName = "";
            objEmployee.IDNumber = "8001015009087";
            objEmployee.JobGrade = "Grade A1";
            objEmployee.JobTitle = "Clerk";
            objEmployee.TelNumber = "0110000001";
            objEmployee.CellNumber = "0820000001";
            objEmployee.Email = "john.sample@example.com";
            objEmployee.Date_BirthDate = new DateTime(1980, 1, 1);
            objEmployee.ClockSystemCode = "1001";
            objEmployee.VIPCompanyID = COMPANY;
            objEmployee.VIPEmployeeID = "E001";
            objEmployee.ShouldSyncFromVIP = true;
            objEmployee.Save();

            DataTable dt = VipTable();
            DataRow dr = AddVipRow(dt, "E001", "1001", "John", "Sample", "2010-03-01");
            Assert.False(new CVIPRecord(dt, dr, new CLanvatiaEmployeeList(), COMPANY).IsUpdated);

            dr["FullNames"] = "Johnny";
            CVIPRecord objRecord = new CVIPRecord(dt, dr, new CLanvatiaEmployeeList(), COMPANY);
            Assert.False(objRecord.IsNew);
            Assert.True(objRecord.IsUpdated);

            objRecord.PerformSync(new CLanvatiaCustomFieldVIPColumnList(), new CLanvatiaCustomFieldList());

            CLanvatiaEmployee objSaved = new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID);
            Assert.Equal("Johnny", objSaved.Firstname);
            Assert.Equal("Johnny Sample", objSaved.FirstnameAndSurname);
            Assert.Single(new CLanvatiaEmployeeList(), x => x.VIPEmployeeID == "E001");
        }

        // A VIP row that matches no employee (by clock card or VIP code) creates one, employed from
        // the VIP engagement date, in the department chosen for it.
        [Fact]
        public void ANewVipRecordCreatesTheEmployee()
        {
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment();
            objDepartment.Name = "Production";
            objDepartment.DisplayName = "Production";
            objDepartment.Save();

            DataTable dt = VipTable();
            CVIPRecord objRecord = new CVIPRecord(dt, AddVipRow(dt, "E002", "1002", "Mary", "Example", "2012-06-15"), new CLanvatiaEmployeeList(), COMPANY);
            objRecord.LanvatiaDepartment = objDepartment.LanvatiaDepartmentID;
            Assert.True(objRecord.IsNew);

            objRecord.PerformSync(new CLanvatiaCustomFieldVIPColumnList(), new CLanvatiaCustomFieldList());

            CLanvatiaEmployee objCreated = new CLanvatiaEmployeeList().Single(x => x.VIPEmployeeID == "E002");
            Assert.Equal("1002", objCreated.ClockSystemCode);
            Assert.Equal("Mary Example", objCreated.FirstnameAndSurname);
            Assert.Equal(COMPANY, objCreated.VIPCompanyID);
            CLanvatiaEmployeeEmployementHistory objHistory = Assert.Single(new CLanvatiaEmployeeEmployementHistoryList(CLanvatiaEmployeeEmployementHistoryList.FilterBy.LanvatiaEmployee, objCreated.LanvatiaEmployeeID));
            Assert.Equal(new DateTime(2012, 6, 15), objHistory.Date_FromEmployed.Date);
            Assert.False(objHistory.IsTerminated);
            CLanvatiaDepartmentLanvatiaEmployee objLink = Assert.Single(new CLanvatiaDepartmentLanvatiaEmployeeList(CLanvatiaDepartmentLanvatiaEmployeeList.FilterBy.LanvatiaEmployee, objCreated.LanvatiaEmployeeID));
            Assert.Equal(objDepartment.LanvatiaDepartmentID, objLink.LanvatiaDepartmentID);
        }

        // The columns of frmVIPSync's VIP query, all text.
        private static DataTable VipTable()
        {
            DataTable dt = new DataTable();
            foreach (string sColumn in new string[] { "EmployeeCode", "Surname", "IDNumber", "DateOfBirth", "DateEngaged", "TerminationDate",
                "EmployeeTitle", "Initials", "FullNames", "KnownAsName", "HomeTelNo", "WorkTelNo", "CellPhoneNo", "EMailAddress", "Manager",
                "ClockCardNumber", "Department", "JobGradeCode", "JobTitleCode" })
            {
                dt.Columns.Add(sColumn);
            }
            return dt;
        }

        private static DataRow AddVipRow(DataTable dt, string sCode, string sClockCard, string sFullNames, string sSurname, string sDateEngaged)
        {
            DataRow dr = dt.NewRow();
            dr["EmployeeCode"] = sCode;
            dr["ClockCardNumber"] = sClockCard;
            dr["FullNames"] = sFullNames;
            dr["Surname"] = sSurname;
            dr["KnownAsName"] = "";
            dr["EmployeeTitle"] = "Mr";
            dr["IDNumber"] = "8001015009087";
            dr["JobGradeCode"] = "Grade A1";
            dr["JobTitleCode"] = "Clerk";
            dr["HomeTelNo"] = "0110000001";
            dr["CellPhoneNo"] = "0820000001";
            dr["EMailAddress"] = sFullNames.ToLower() + "." + sSurname.ToLower() + "@example.com";
            dr["DateOfBirth"] = "1980-01-01";
            dr["DateEngaged"] = sDateEngaged;
            dr["TerminationDate"] = "";
            dt.Rows.Add(dr);
            return dr;
        }
    }

    // frmVIPSync end to end on the VIP stand-in (stubs/VIP, DSN VIP_Company001 of company "001"),
    // with a database of its own: with selection allowed its first run reads the VIP employees over
    // ODBC and shows the active ones as new (E003 is terminated); the department set for all new
    // employees and Continue write them with their department link.
    public class VipSyncFormTests : IClassFixture<TestDatabase>
    {
        public VipSyncFormTests(TestDatabase database)
        {
            VipSyncTests.SetUpCompany();
        }

        [Fact]
        public void FrmVipSyncShowsTheVipEmployeesAndContinueWritesThem()
        {
            CLanvatiaDepartment objFirst = new CLanvatiaDepartment();
            objFirst.Name = objFirst.DisplayName = "Production";
            objFirst.Save();
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment();
            objDepartment.Name = objDepartment.DisplayName = "Administration";
            objDepartment.Save();
            CSetting.SetValue("AllowUserToSelectEmployeesToSync", "TRUE");

            using (frmVIPSync frm = new frmVIPSync())
            {
                frm.Show();
                WaitForWorker(frm);
                TabPage tpCompany = Assert.Single(Field<TabControl>(frm, "tcResults").TabPages.Cast<TabPage>());
                Assert.Equal("001", tpCompany.Text);
                TabControl tcCompany = (TabControl)tpCompany.Controls[0];
                Assert.Equal(new[] { "New Employees", "Current Updated Employees" }, tcCompany.TabPages.Cast<TabPage>().Select(x => x.Text));
                DataGridView dgvNew = (DataGridView)tcCompany.TabPages[0].Controls[0];
                Assert.Equal(new[] { "E001", "E002" }, dgvNew.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["EmployeeCode"].Value.ToString()));

                ComboBox cbDepartments = Field<ComboBox>(frm, "cbAllEmpDepartments");
                Assert.NotEqual(objDepartment.LanvatiaDepartmentID.ToString(), cbDepartments.SelectedValue.ToString());
                cbDepartments.SelectedValue = objDepartment.LanvatiaDepartmentID.ToString();
                Field<Button>(frm, "btnContinueSync").PerformClick();
                WaitForWorker(frm);
            }

            CLanvatiaEmployeeList lstEmployees = new CLanvatiaEmployeeList();
            Assert.DoesNotContain(lstEmployees, x => x.VIPEmployeeID == "E003");
            CLanvatiaEmployee objMary = Assert.Single(lstEmployees, x => x.VIPEmployeeID == "E002");
            Assert.Equal("1002", objMary.ClockSystemCode);
            Assert.Equal("Mary Example", objMary.FirstnameAndSurname);
            CLanvatiaDepartmentLanvatiaEmployee objLink = Assert.Single(new CLanvatiaDepartmentLanvatiaEmployeeList(CLanvatiaDepartmentLanvatiaEmployeeList.FilterBy.LanvatiaEmployee, objMary.LanvatiaEmployeeID));
            Assert.Equal(objDepartment.LanvatiaDepartmentID, objLink.LanvatiaDepartmentID);
            Assert.Equal(new DateTime(2012, 6, 15), objLink.Date_From.Date);
            Assert.Single(lstEmployees, x => x.VIPEmployeeID == "E001" && x.FirstnameAndSurname == "Johnny Sample");
        }

        // The form's worker reports to the UI thread: pump its messages until the run has ended.
        private static void WaitForWorker(frmVIPSync frm)
        {
            System.ComponentModel.BackgroundWorker bwSync = Field<System.ComponentModel.BackgroundWorker>(frm, "bwSync");
            for (DateTime dtGiveUp = DateTime.Now.AddMinutes(1); bwSync.IsBusy && DateTime.Now < dtGiveUp; Thread.Sleep(20))
                Application.DoEvents();
            Assert.False(bwSync.IsBusy);
        }
    }
}
