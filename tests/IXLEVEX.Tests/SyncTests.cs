using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using MySqlConnector;
using TelraNia;
using TorroRo_BioStarLogEntries;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // Part 013: the BioStar sync (Sync_BiostarTimeEntries) and the time-entry CSV import
    // (ucSyncExportTimeEntries), on rows put into the BioStar stand-in tables.
    public class SyncTests : IClassFixture<TestDatabase>
    {
        private readonly TestDatabase m_objDatabase;

        public SyncTests(TestDatabase database)
        {
            m_objDatabase = database;
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Firstname = "Sync";
            objUser.Lastname = "Operator";
            objUser.Username = "sync";
            objUser.Access_Synchronize_BioStarEmployeesTimeEntries = true;
            objUser.Save();
            g_Login.CurrentUser = objUser;
            // Recalculation without a prompt; no field-mapping prompt (sUserName fills FirstnameAndSurname).
            CSetting.SetValue("AutoBiostarSync_AutomaticallyCalculateRules", objUser.LanvatiaUserID, "true");
            if (new CLanvatiaCustomFieldBioStarFieldList().Count == 0)
                new CLanvatiaCustomFieldBioStarField(14, 1).Save();
        }

        private void Execute(string sSQL)
        {
            using (MySqlConnection objConnection = m_objDatabase.Open())
            using (MySqlCommand objCommand = new MySqlCommand(sSQL, objConnection))
                objCommand.ExecuteNonQuery();
        }

        private static long Unix(DateTime dt)
        {
            return (long)(dt - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        private static bool RunSync()
        {
            BackgroundWorker bwMain = new BackgroundWorker();
            bwMain.WorkerReportsProgress = true;
            bwMain.WorkerSupportsCancellation = true;
            return new Sync_BiostarTimeEntries().SyncBiostar(bwMain);
        }

        // A BioStar department, its user and the user's clock-in and clock-out become a department,
        // an employee in it and two clockings (In, then Out), and the BioStar rows are flagged as
        // synced; a second run finds nothing new and adds nothing.
        [Fact]
        public void BioStarUserAndEventsBecomeAnEmployeeAndClockingsOnce()
        {
            DateTime dtIn = DateTime.Today.AddDays(-1).AddHours(8);
            Execute("INSERT INTO TB_USER_DEPT (nDepartmentIdn, sName, sDepartment, nParentIdn) VALUES (10, 'Sales', 'Sales Department', 0)");
            Execute("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (5, '1005', 'Jane Doe', 10, "
                + Unix(new DateTime(2020, 1, 1)) + ", " + Unix(new DateTime(2030, 12, 31)) + ")");
            Execute("INSERT INTO TB_READER (nReaderIdn, sName) VALUES (1, 'Front Door')");
            Execute("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nEventIdn, nUserID, nTNAEvent, nIsUseTA) VALUES (101, "
                + Unix(dtIn) + ", 1, 55, 1005, 0, 1), (102, " + Unix(dtIn.AddHours(9)) + ", 1, 55, 1005, 1, 1)");

            RunSync();

            CLanvatiaDepartment objDepartment = new CLanvatiaDepartmentList().Single(x => x.ClockSystemID == "10");
            Assert.Equal("Sales", objDepartment.Name);
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployeeList().Single(x => x.ClockSystemID == "5");
            Assert.Equal("Jane Doe", objEmployee.FirstnameAndSurname);
            Assert.Equal(objDepartment.LanvatiaDepartmentID, objEmployee.LanvatiaDepartmentLanvatiaEmployees.Single().LanvatiaDepartmentID);
            List<CLogEntry> lstLogs = new CLogEntryList().Where(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).OrderBy(x => x.LoggedTime).ToList();
            Assert.Equal(new[] { 101, 102 }, lstLogs.Select(x => x.ClockSystemID));
            Assert.Equal(new[] { 1, 2 }, lstLogs.Select(x => x.LogEntryEventID));
            Assert.Equal(dtIn, lstLogs[0].LoggedTime);

            Assert.False(RunSync());
            Assert.Single(new CLanvatiaEmployeeList(), x => x.ClockSystemID == "5");
            Assert.Single(new CLanvatiaDepartmentList(), x => x.ClockSystemID == "10");
            Assert.Equal(2, new CLogEntryList().Count(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID));
        }

        // An event that fails in the row loop (a clocking with no reader) is reported in a message
        // box once and left for the next sync; the run does not read it again and again. A timer
        // answers the message boxes and, from the second one on, cancels the run so that it ends.
        [Fact]
        public void AnEventThatFailsIsReportedOnceAndTheRunEnds()
        {
            Execute("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn) VALUES (6, '1006', 'John Roe', 0)");
            Execute("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nEventIdn, nUserID, nTNAEvent, nIsUseTA) VALUES (201, "
                + Unix(DateTime.Today.AddDays(-1).AddHours(8)) + ", NULL, 55, 1006, 0, 1)");
            BackgroundWorker bwMain = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            try
            {
                Assert.Single(CloseMessageBoxes(() => new Sync_BiostarTimeEntries().SyncBiostar(bwMain), bwMain));
            }
            finally
            {
                Execute("DELETE FROM TB_EVENT_LOG WHERE nEventLogIdn = 201");
            }
        }

        // A department whose parent sorts after it (22 under 21, which sits under 30) is made without
        // a parent instead of stopping the sync, and the users are synced after it; a user's end
        // date becomes the end of the user's department link.
        [Fact]
        public void DepartmentWhoseParentSortsAfterItAndAUsersEndDateAreSynced()
        {
            Execute("INSERT INTO TB_USER_DEPT (nDepartmentIdn, sName, sDepartment, nParentIdn) VALUES (30, 'Head', 'Head Office', 0), (21, 'Branch', 'Branch', 30), (22, 'Desk', 'Desk', 21)");
            Execute("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn, nStartDate, nEndDate) VALUES (7, '1007', 'Ann Lee', 22, "
                + Unix(new DateTime(2020, 1, 1)) + ", " + Unix(new DateTime(2024, 6, 30)) + ")");

            RunSync();

            CLanvatiaDepartment objDepartment = new CLanvatiaDepartmentList().Single(x => x.ClockSystemID == "22");
            CLanvatiaDepartmentLanvatiaEmployee objLink = new CLanvatiaEmployeeList().Single(x => x.ClockSystemID == "7").LanvatiaDepartmentLanvatiaEmployees.Single();
            Assert.Equal(objDepartment.LanvatiaDepartmentID, objLink.LanvatiaDepartmentID);
            Assert.Equal(new DateTime(2020, 1, 1), objLink.Date_From.Date);
            Assert.Equal(new DateTime(2024, 6, 30), objLink.Date_To.Date);
        }

        // An event of a BioStar user with no employee (user 60, whose employee BioStar user 61 takes
        // over by its clock code) is reported and skipped; the next user's clocking is still
        // imported. The timer cancels the run from a second message on.
        [Fact]
        public void EventOfAUserWithNoEmployeeDoesNotStopTheNextUsersClocking()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.FirstnameAndSurname = "Taken Over";
            objEmployee.ClockSystemID = "60";
            objEmployee.ClockSystemCode = "1061";
            objEmployee.Save();
            DateTime dtIn = DateTime.Today.AddDays(-1).AddHours(8);
            Execute("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn) VALUES (60, '1060', 'Old User', 0), (61, '1061', 'New User', 0)");
            Execute("INSERT INTO TB_EVENT_LOG (nEventLogIdn, nDateTime, nReaderIdn, nEventIdn, nUserID, nTNAEvent, nIsUseTA) VALUES (301, "
                + Unix(dtIn) + ", 1, 55, 1060, 0, 1), (302, " + Unix(dtIn) + ", 1, 55, 1061, 0, 1)");
            BackgroundWorker bwMain = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            try
            {
                Assert.Single(CloseMessageBoxes(() => new Sync_BiostarTimeEntries().SyncBiostar(bwMain), bwMain));
            }
            finally
            {
                Execute("DELETE FROM TB_EVENT_LOG WHERE nEventLogIdn = 301");
            }
            Assert.Equal(302, new CLogEntryList().Single(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).ClockSystemID);
        }

        // Runs objAction while a timer on the UI thread closes each message box that it shows, and
        // returns their captions; from the second box on it cancels bwCancel, if given.
        private static List<string> CloseMessageBoxes(Action objAction, BackgroundWorker bwCancel = null)
        {
            List<string> lstCaptions = new List<string>();
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                objTimer.Tick += delegate
                {
                    foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        lstCaptions.Add(frm.Text);
                        frm.Close();
                        if (lstCaptions.Count > 1 && bwCancel != null)
                            bwCancel.CancelAsync();
                    }
                };
                objTimer.Start();
                objAction();
            }
            return lstCaptions;
        }

        // A basic-format CSV (BioStar user ID, date, time, IN/OUT) adds one clocking per
        // good line; a line naming no employee is not imported but listed as failed.
        [Fact]
        public void BasicCsvImportAddsGoodLinesAndListsTheBadOne()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.FirstnameAndSurname = "Csv Person";
            objEmployee.ClockSystemID = "77";
            objEmployee.ClockSystemCode = "1077";
            objEmployee.Save();
            string sFile = Path.GetTempFileName();
            File.WriteAllLines(sFile, new[]
            {
                "1077,2024/03/04,08-30,IN",
                "999999,2024/03/04,09-00,IN",
                "1077,2024/03/04,17-00,OUT"
            });

            ucSyncExportTimeEntries ucImport = BasicImportOf(sFile);
            Call(ucImport, "StartImport");
            File.Delete(sFile);

            List<CLogEntry> lstLogs = new CLogEntryList().Where(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID).OrderBy(x => x.LoggedTime).ToList();
            Assert.Equal(new[] { new DateTime(2024, 3, 4, 8, 30, 0), new DateTime(2024, 3, 4, 17, 0, 0) }, lstLogs.Select(x => x.LoggedTime));
            Assert.Equal(new[] { 1, 2 }, lstLogs.Select(x => x.LogEntryEventID));
            Assert.Equal(1, Field<int>(ucImport, "iFailedImportCount"));
            Assert.Contains("999999, 2024/03/04 09:00, IN", Field<string>(ucImport, "sFailedImports"));
        }

        // A second import of a file with a line naming no employee lists that line once, not the
        // failures of the first import again.
        [Fact]
        public void SecondImportListsOnlyItsOwnFailures()
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllLines(sFile, new[] { "888888,2024/03/05,09-00,IN" });

            ucSyncExportTimeEntries ucImport = BasicImportOf(sFile);
            Call(ucImport, "StartImport");
            Call(ucImport, "StartImport");
            File.Delete(sFile);

            Assert.Equal(1, Field<int>(ucImport, "iFailedImportCount"));
            string sFailed = Field<string>(ucImport, "sFailedImports");
            Assert.Equal(sFailed.IndexOf("888888"), sFailed.LastIndexOf("888888"));
        }

        // The time entry import screen in basic mode, holding the rows of the CSV file sFile.
        private static ucSyncExportTimeEntries BasicImportOf(string sFile)
        {
            ucSyncExportTimeEntries ucImport = new ucSyncExportTimeEntries();
            Type t = typeof(ucSyncExportTimeEntries);
            BindingFlags eFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            Field<RadioButton>(ucImport, "rdbBasic").Checked = true;
            t.GetField("iSelectedIndex", eFlags).SetValue(ucImport, 1);
            t.GetField("dtImport", eFlags).SetValue(ucImport, ucImport.BuildImportTable(ucImport.ParseCSV(sFile)));
            return ucImport;
        }

        // Two consecutive sick-leave days of a BioStar user (TB_TA_RESULT) show as one period; once
        // it has a reason code, Import saves it as one tblLeave row of the employee and marks both
        // BioStar days as synced; a BioStar user with no employee is skipped and stays unsynced.
        // Ticking auto-calculate on a row with no From date asks for the
        // empty cells, and the reload after the import keeps the grid's columns.
        [Fact]
        public void BioStarLeaveDaysBecomeOneLeavePeriod()
        {
            CSetting.SetValue("Leave_SickLeave", "5");
            CSetting.SetValue("Leave_AnnualLeave", "8");
            CSetting.SetValue("Leave_MonthlyLeave", "9");
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.FirstnameAndSurname = "Leave Person";
            objEmployee.ClockSystemID = "88";
            objEmployee.Save();
            Execute("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn) VALUES (88, '1088', 'Leave Person', 0)");
            Execute("INSERT INTO TB_USER (nUserIdn, sUserID, sUserName, nDepartmentIdn) VALUES (89, '1089', 'No Employee', 0)");
            Execute("INSERT INTO TB_TA_RESULT (nUserIdn, nDateTime, nShiftIdn, nTAResult) VALUES (88, " + Unix(new DateTime(2024, 5, 6)) + ", 0, 5), (88, "
                + Unix(new DateTime(2024, 5, 7)) + ", 0, 5), (89, " + Unix(new DateTime(2024, 5, 6)) + ", 0, 5)");

            ucSyncBiostarLeaveToNako ucLeave = new ucSyncBiostarLeaveToNako();
            DataGridView dgvLeave = Field<DataGridView>(ucLeave, "dgvLeaveSync");
            Assert.Equal(2, dgvLeave.RowCount);
            for (int i = 0; i < 2; i++)
            {
                dgvLeave["ReasonCode", i].Value = "2";
                dgvLeave["DaysTaken", i].Value = "2";
            }
            Call(ucLeave, "SyncData");

            CLeave objLeave = new CLeaveList().Single(x => x.LanvatiaEmployeeID == objEmployee.LanvatiaEmployeeID);
            Assert.Equal(new DateTime(2024, 5, 6), objLeave.LeaveTakenFrom.Date);
            Assert.Equal(new DateTime(2024, 5, 7), objLeave.LeaveTakenTo.Date);
            Assert.Equal(2, objLeave.ReasonCodeID);
            using (MySqlConnection objConnection = m_objDatabase.Open())
            {
                Assert.Equal(2L, Convert.ToInt64(new MySqlCommand("SELECT COUNT(*) FROM TB_TA_RESULT WHERE nUserIdn = 88 AND isSyncToNAKO = 1", objConnection).ExecuteScalar()));
                Assert.Equal(0L, Convert.ToInt64(new MySqlCommand("SELECT COUNT(*) FROM TB_TA_RESULT WHERE nUserIdn = 89 AND isSyncToNAKO = 1", objConnection).ExecuteScalar()));
            }

            dgvLeave["LeaveTakenFrom", 0].Value = "";
            int iAutoCalculate = dgvLeave.Columns["AutoCalculateDays"].Index;
            Assert.Equal(new[] { "Empty Cells" }, CloseMessageBoxes(() => Call(ucLeave, "dgvLeaveSync_CellEndEdit", null, new DataGridViewCellEventArgs(iAutoCalculate, 0))));
            int iColumns = dgvLeave.ColumnCount;
            Call(ucLeave, "BuildDataTable");
            Assert.Equal(iColumns, dgvLeave.ColumnCount);
        }
    }
}
