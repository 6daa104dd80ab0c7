using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IXLEVEX.Class;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.forms_export;
using MySqlConnector;
using TelraNia;
using TelraNia.forms_export;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // Part 008: export batch setup, export batch runs and their approval, the export analysis
    // and the BioStar user export, driven through the screens' own handlers as their buttons
    // call them.
    public class ExportTests : IClassFixture<TestDatabase>
    {
        private readonly TestDatabase m_Database;
        private CLanvatiaEmployee m_Employee;

        public ExportTests(TestDatabase database)
        {
            m_Database = database;
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "payroll";
            objUser.EMailAddress = "payroll." + Guid.NewGuid().ToString("N") + "@mail.example";
            objUser.Access_ExportSetup_Add = true;
            objUser.Access_ExportSetup_Edit = true;
            objUser.Access_ExportSetup_Delete = true;
            objUser.Save();
            g_Login.Login(objUser);
        }

        // Export Setup's New makes a batch with its Company and Employee columns; the name typed
        // into the details and saved is read back, and the batch is listed.
        [Fact]
        public void ExportSetupNewBatchHasCompanyAndEmployeeColumnsAndSavesItsName()
        {
            using (ucExportBatches ucSetup = new ucExportBatches())
            {
                Call(ucSetup, "btnNewExportBatch_Click");
                CExportBatch objCurrent = ucSetup.CurrentExportBatch;
                Field<TextBox>(ucSetup, "txtBatchName").Text = "Monthly payroll";
                objCurrent.BatchName = "Monthly payroll";
                Call(ucSetup, "btnSave_Click");

                CExportBatch objLoaded = new CExportBatch(objCurrent.ExportBatchID);
                Assert.Equal("Monthly payroll", objLoaded.BatchName);
                Assert.Equal(new[] { "Company", "Employee" }, objLoaded.ExportBatchColumns.Select(x => x.ColumnName).OrderBy(x => x).ToArray());
                Assert.Equal(new[] { 2, 3 }, objLoaded.ExportBatchColumns.SelectMany(x => x.ExportBatchColumnShifts).Select(x => x.ExportBatchColumnShiftTypeID).OrderBy(x => x).ToArray());
                Assert.Contains(Field<ListView>(ucSetup, "lvExportBatches").Items.Cast<ListViewItem>(), x => x.Text == "Monthly payroll");
            }
        }

        // Export Batches' Save creates, for the ticked batch, a run over the chosen dates with the
        // custom required hours; the batch finds it again for a day inside the period.
        [Fact]
        public void CreateExportBatchRunsSavesARunForTheDateRangeThatIsFoundAgain()
        {
            CExportBatch objBatch = NewBatchWithDepartment("Weekly", NewDepartment("Stores"));
            DateTime dtFrom = new DateTime(2024, 3, 1);
            DateTime dtTo = new DateTime(2024, 3, 31);

            using (frmCreateExprotBatchRuns frmRuns = new frmCreateExprotBatchRuns(objBatch))
            {
                Field<DevExpress.XtraEditors.DateEdit>(frmRuns, "deStart").DateTime = dtFrom;
                Field<DevExpress.XtraEditors.DateEdit>(frmRuns, "deEnd").DateTime = dtTo;
                Field<RadioButton>(frmRuns, "rbCustomRequiredHours").Checked = true;
                Field<TextBox>(frmRuns, "txtCustomRequiredHours").Text = "160";
                bool blnSaved = false;
                frmRuns.Saved += () => blnSaved = true;
                Call(frmRuns, "btnSave_Click");
                Assert.True(blnSaved);
            }

            CExportBatchRun objRun = Assert.Single(new CExportBatch(objBatch.ExportBatchID).ExportBatchRuns);
            Assert.Equal(dtFrom, objRun.DateFrom.Date);
            Assert.Equal(dtTo, objRun.DateTo.Date);
            Assert.True(objRun.UseCustomRequiredHours);
            Assert.Equal(160, objRun.RequiredHours);
            Assert.False(objRun.IsLocked);
            Assert.Equal(objRun.ExportBatchRunID, new CExportBatch(objBatch.ExportBatchID).GetExportBatchRun(new DateTime(2024, 3, 15), null).ExportBatchRunID);
        }

        // Export Batches' department-rule hours follow the picked dates: Monday 4 to Sunday 10
        // March 2024 is five weekdays of an 8-hour shift.
        [Fact]
        public void CreateExportBatchRunsRecalculatesTheRequiredHoursWhenTheDatesChange()
        {
            CLanvatiaDepartment objDepartment = NewDepartment("Yard hours");
            CShift objShift = TestShifts.NewShift("Yard shift");
            objShift.TotalTime_Hours = 8;
            objShift.Save();
            TestShifts.Link(objDepartment.GroupAllocation.GroupAllocationID, TestShifts.NewGroup("Weekdays", null), objShift);

            using (frmCreateExprotBatchRuns frmRuns = new frmCreateExprotBatchRuns(NewBatchWithDepartment("Hours", objDepartment)))
            {
                Field<DevExpress.XtraEditors.DateEdit>(frmRuns, "deStart").DateTime = new DateTime(2024, 3, 4);
                Field<DevExpress.XtraEditors.DateEdit>(frmRuns, "deEnd").DateTime = new DateTime(2024, 3, 10);
                Assert.Equal("40", Field<TextBox>(frmRuns, "txtAutocalculated").Text);
            }
        }

        // The approval screen's Recalculate posts the time engine's daily summaries into the run:
        // 8 hours normal time on each of the two days, and 34 and 60 minutes overtime, each day
        // rounded to hundredths of an hour. Save keeps the stored overtime when its cell holds text
        // that is not a number, and says so.
        [Fact]
        public void ApprovalScreenShowsTheRunTotalsOfTheDailySummaries()
        {
            CExportBatchRun objRun = NewBatchRunForMarchOfWork("Packing");
            using (frmApproveExportValues frm = OpenAndRecalculate(objRun))
            {
                DataRow objRow = Assert.Single((Field<DataGridView>(frm, "dgvData").DataSource as DataTable).Rows.Cast<DataRow>());
                Assert.Equal(new object[] { "1", "ESipho", "Sipho Test", "16.00", "1.57" }, objRow.ItemArray);

                // Save finds the row's employee by VIP code, which other tests' Siphos share.
                m_Employee.VIPEmployeeID = "E" + m_Employee.LanvatiaEmployeeID;
                m_Employee.Save();
                objRow[1] = m_Employee.VIPEmployeeID;
                objRow["Overtime"] = "lots";
                Assert.Contains(AnswerDialogs(() => Call(frm, "btnSave_Click")), x => x.StartsWith("Value not saved: "));
            }
            Assert.Equal(1.57, Math.Round(new CExportBatchRun(objRun.ExportBatchRunID).ExportBatchRunExportBatchColumns.Single(x => x.ExportBatchColumn.ColumnHeading == "Overtime").Total, 2));
        }

        // A Total column (normal time, overtime and leave that counts towards normal hours) takes
        // Wednesday's 8 hours of unpaid leave that counts towards normal hours once, and not
        // Thursday's 8 hours of other unpaid leave; the Unpaid column takes both. A two-day leave of
        // 16 hours gives each of its days 8 hours in both columns.
        [Fact]
        public void TotalColumnCountsOnlyUnpaidLeaveThatCountsTowardsNormalHoursAndOnlyOnce()
        {
            CLeaveType objCounted = NewUnpaidLeaveType("Study", true);
            CLeaveType objOther = NewUnpaidLeaveType("Unpaid", false);
            CExportBatchRun objRun = NewBatchRunForMarchOfWork("Workshop", objCounted, objOther);
            foreach (CLeaveType objType in new[] { objCounted, objOther })
            {
                DateTime dtDay = new DateTime(2024, 3, objType == objCounted ? 6 : 7);
                new CLeave { LanvatiaEmployeeID = m_Employee.LanvatiaEmployeeID, LeaveTypeID = objType.LeaveTypeID, LeaveTakenFrom = dtDay, LeaveTakenTo = dtDay, ReasonCodeID = 1, HoursTaken = 8 }.Save();
            }
            using (frmApproveExportValues frm = OpenAndRecalculate(objRun))
            {
                DataRow objRow = Assert.Single((Field<DataGridView>(frm, "dgvData").DataSource as DataTable).Rows.Cast<DataRow>());
                Assert.Equal(new object[] { "1", "ESipho", "Sipho Test", "16.00", "1.57", "25.57", "16.00" }, objRow.ItemArray);
            }

            CLeave objTwoDays = new CLeave { LanvatiaEmployeeID = m_Employee.LanvatiaEmployeeID, LeaveTypeID = objCounted.LeaveTypeID, LeaveTakenFrom = new DateTime(2024, 3, 11), LeaveTakenTo = new DateTime(2024, 3, 12), ReasonCodeID = 1, HoursTaken = 16, DaysTaken = 2 };
            objTwoDays.Save();
            using (frmApproveExportValues frm = OpenAndRecalculate(objRun))
            {
                DataRow objRow = Assert.Single((Field<DataGridView>(frm, "dgvData").DataSource as DataTable).Rows.Cast<DataRow>());
                Assert.Equal(new object[] { "1", "ESipho", "Sipho Test", "16.00", "1.57", "41.57", "32.00" }, objRow.ItemArray);
            }
        }

        // Two Monday bonus columns, 16:00-17:00 and 17:00-18:00, each add their part of Monday's
        // 07:58-17:32 clocking to it: 60 and 32 minutes, as often as the run is recalculated.
        [Fact]
        public void BonusColumnsEachAddTheirTimeToTheClockingOncePerRecalculation()
        {
            CExportBatchRun objRun = NewBatchRunForMarchOfWork("Bakery");
            foreach (int iFromHour in new[] { 16, 17 })
            {
                CExportBatchColumn objColumn = new CExportBatchColumn { ExportBatchID = objRun.ExportBatchID, ColumnName = "Bonus " + iFromHour, ColumnHeading = "Bonus " + iFromHour, ColumnIndex = iFromHour, HasBonusTime = true, BonusTime_Monday = true, BonusTime_FromHour = iFromHour, BonusTime_ToHour = iFromHour + 1 };
                objColumn.Save();
                new CExportBatchColumnShift { ExportBatchColumnID = objColumn.ExportBatchColumnID, ExportBatchColumnShiftTypeID = 8 }.Save();
            }
            for (int i = 0; i < 2; i++)
            {
                OpenAndRecalculate(objRun).Dispose();
                Assert.Equal(92, new CLogEntryInstanceList("select * from tblLogEntryInstance where LanvatiaEmployeeID = " + m_Employee.LanvatiaEmployeeID).Sum(x => x.BonusTime), 3);
            }
        }

        // Approve records the department as approved, locks the run, its values and the daily
        // summaries and clockings behind them, and mails the approver the values as a CSV file
        // through the SMTP stand-in (stubs/.data/mail).
        [Fact]
        public void ApprovingARunLocksItAndItsEntriesAndMailsTheApprover()
        {
            CExportBatchRun objRun = NewBatchRunForMarchOfWork("Dispatch");
            CSetting.Email_ServerAddress = "127.0.0.1";
            CSetting.Email_Port = "2525";
            CSetting.Email_Username = "attendance@mail.example";
            CSetting.Email_Password = "secret";
            string sMailDir = Path.Combine(TestDatabase.FindRepository(), "stubs/.data/mail");
            string[] arrBefore = Directory.Exists(sMailDir) ? Directory.GetFiles(sMailDir) : new string[0];

            using (frmApproveExportValues frm = OpenAndRecalculate(objRun))
                AnswerDialogs(() => Call(frm, "btnApprove_Click"));

            objRun = new CExportBatchRun(objRun.ExportBatchRunID);
            Assert.True(objRun.IsLocked);
            Assert.True(objRun.isApprovedByForeman);
            Assert.All(objRun.ExportBatchRunExportBatchColumns, x => Assert.True(x.IsLocked));
            Assert.All(new CLogEntryDailySummaryList(CLogEntryDailySummaryList.FilterBy.LanvatiaEmployee, m_Employee.LanvatiaEmployeeID), x => Assert.True(x.IsLocked));
            Assert.All(new CLogEntryList("select * from tblLogEntry where LanvatiaEmployeeID = " + m_Employee.LanvatiaEmployeeID), x => Assert.True(x.IsLocked));

            string sMail = File.ReadAllText(Assert.Single(Directory.GetFiles(sMailDir).Except(arrBefore), x => File.ReadAllText(x).Contains("To: " + g_Login.CurrentUser.EMailAddress)));
            Assert.Contains("Subject: Approved export values: Dispatch - 2024/03/01 - 2024/03/31", sMail);
            string sCSV = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(Regex.Match(sMail, @"filename=ExportBatchRun_\S+\s+([A-Za-z0-9+/=\s]+)").Groups[1].Value, @"\s", "")));
            Assert.Contains("\"ESipho\",\"Sipho Test\",\"1\",\"ESipho\",\"16.00\",\"1.57\"", sCSV);
        }

        // View writes the analysis of the chosen runs (LogFiles/ExportBatchRunLogFile.html beside
        // the program) for the browser: the normal columns and their shifts, each department's
        // required hours (21 weekdays of 8 hours in March 2024) and the column overtime moves to.
        [Fact]
        public void ExportAnalysisReportDescribesTheChosenRun()
        {
            CExportBatchRun objRun = NewBatchRunForMarchOfWork("Stores");
            string sFile = Application.StartupPath + @"\LogFiles\" + "ExportBatchRunLogFile.html";
            using (frmExportAnalysisReport frm = new frmExportAnalysisReport())
            {
                Field<CheckedComboBoxEdit>(frm, "cbExportBatch").Properties.Items[objRun.ExportBatchID].CheckState = CheckState.Checked;
                Field<CheckedComboBoxEdit>(frm, "cbExportBatchRun").Properties.Items[objRun.ExportBatchRunID].CheckState = CheckState.Checked;
                Call(frm, "btnView_Click");
            }
            string sReport = File.ReadAllText(sFile);
            File.Delete(sFile);
            Assert.Contains("<h2>" + objRun.DisplayForSelection + "</h2><h4>Normal Columns/Shifts:</h4><h5>Normal: </h5><p>Day shift (Day shift)<br /></p>", sReport);
            Assert.Contains("<p>Stores: 168<br /></p>", sReport);
            Assert.Contains("<p>Move overtime to: Normal</p>", sReport);
        }

        // The BioStar export lists the employees whose clock code is not in BioStar's TB_USER, and
        // Export builds the BioStar user CSV of the ticked ones, giving a blank clock code the next
        // free number at once and quoting a department name that holds a comma. (The file itself is written by the Save dialog, closed here.) A
        // Refresh after it only reloads the lists and exports nothing again.
        [Fact]
        public void BioStarExportListsEmployeesMissingInBioStarAndBuildsTheirUserFile()
        {
            CLanvatiaEmployee objKnown = NewEmployee("Known", NewDepartment("Yard"), "9001");
            CLanvatiaEmployee objNew = NewEmployee("Lerato", NewDepartment("Gate, North"), "");
            using (MySqlConnection objConnection = m_Database.Open())
                new MySqlCommand("insert into TB_USER (nUserIdn, sUserID, sUserName) values (9001, '9001', 'Known Test')", objConnection).ExecuteNonQuery();
            int iNext = new CLanvatiaEmployeeList().Max(x => { int i; return int.TryParse(x.ClockSystemCode, out i) ? i : 0; }) + 1;

            using (ucBioStarExport uc = new ucBioStarExport())
            {
                ListViewItem[] arrItems = Field<ListView>(uc, "lvEmployees").Items.Cast<ListViewItem>().ToArray();
                Assert.DoesNotContain(arrItems, x => ((CLanvatiaEmployee)x.Tag).LanvatiaEmployeeID == objKnown.LanvatiaEmployeeID);
                arrItems.Single(x => ((CLanvatiaEmployee)x.Tag).LanvatiaEmployeeID == objNew.LanvatiaEmployeeID).Checked = true;
                AnswerDialogs(() => Call(uc, "btnExport_Click"));
                string[] arrLines = uc.DataString.Split('\n');
                Assert.Equal("UserID,Name,Department,Email,Telephone,Start Date,Expire Date,Auth Mode,Section,Gender,VIP Co No,VIP Emp Code", arrLines[0]);
                Assert.StartsWith(iNext + ",\"Test,Lerato\",\"Gate, North\",,,", Assert.Single(arrLines.Skip(1)));
                Assert.EndsWith(",,,,1,ELerato", arrLines[1]);

                uc.DataString = null;
                Assert.Empty(AnswerDialogs(() => Call(uc, "btnRefresh_Click")));
                Assert.Null(uc.DataString);
            }
            Assert.Equal(iNext.ToString(), new CLanvatiaEmployee(objNew.LanvatiaEmployeeID).ClockSystemCode);
        }

        // A failing query in the BioStar export's worker (BioStar's TB_USER is missing) is shown in
        // a message box.
        [Fact]
        public void BioStarExportShowsAWorkerErrorInAMessageBox()
        {
            using (MySqlConnection objConnection = m_Database.Open())
            {
                new MySqlCommand("rename table TB_USER to TB_USER_AWAY", objConnection).ExecuteNonQuery();
                try
                {
                    string sMessage = Assert.Single(AnswerDialogs(() => new ucBioStarExport().Dispose()));
                    Assert.StartsWith("BioStar Export: ", sMessage);
                    Assert.Contains("tb_user", sMessage.ToLower());
                }
                finally
                {
                    new MySqlCommand("rename table TB_USER_AWAY to TB_USER", objConnection).ExecuteNonQuery();
                }
            }
        }

        // The shift selection made for a Total column (type 9) comes up with its Total entry
        // selected.
        [Fact]
        public void ShiftSelectionForATotalColumnSelectsTotal()
        {
            using (ucShiftSelection uc = new ucShiftSelection(new List<int>(), loadType: 9))
            {
                Assert.Equal("Total", uc.SelectedExportBatchColumn?.DisplayName);
                Assert.Equal(9, uc.SelectedExportBatchColumn.ExportBatchColumnShiftTypeID);
            }
        }

        // A department on an 08:00-17:00 day shift (rate 1, overtime 1.5, an hour's fixed lunch)
        // from Monday to Friday; its employee of company 1 clocks Monday 4 March 2024 07:58-17:32
        // and Tuesday 08:00-18:00, and the time engine makes the daily summaries. Export Setup makes
        // a batch for company 1 and the department with a Normal and an Overtime column, ticking
        // the shift at its normal and at its overtime rate (and, given unpaid leave types, a Total
        // column and an Unpaid column ticking them); the signed-in user approves the department.
        // The batch gets a run for March.
        private CExportBatchRun NewBatchRunForMarchOfWork(string sDepartment, params CLeaveType[] arrUnpaidLeaveTypes)
        {
            CLanvatiaDepartment objDepartment = NewDepartment(sDepartment);
            CShift objShift = TestShifts.NewShift("Day shift");
            objShift.TotalTime_Hours = 8;
            objShift.isFixedLunch = true;
            objShift.FixedLunch_Hours = 1;
            objShift.IncludeFixedLunchIfLessThanMinutes = 300;
            objShift.Save();
            TestShifts.Link(objDepartment.GroupAllocation.GroupAllocationID, TestShifts.NewGroup("Weekdays", null), objShift);

            m_Employee = NewEmployee("Sipho", objDepartment, "101");
            new CLanvatiaEmployeeCustomField(m_Employee.LanvatiaEmployeeID, 15) { Value = "1" }.Save();
            DateTime dtMonday = new DateTime(2024, 3, 4);
            m_Employee.CreateLogEntry(dtMonday.AddHours(7).AddMinutes(58), 1);
            m_Employee.CreateLogEntry(dtMonday.AddHours(17).AddMinutes(32), 2);
            m_Employee.CreateLogEntry(dtMonday.AddDays(1).AddHours(8), 1);
            m_Employee.CreateLogEntry(dtMonday.AddDays(1).AddHours(18), 2);
            TestShifts.Recalculate(m_Employee, dtMonday, dtMonday.AddDays(2), false);

            int iUserID = g_Login.CurrentUser.LanvatiaUserID;
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = iUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            new CLanvatiaUserLanvatiaDepartmentApprove { LanvatiaUserID = iUserID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            g_Login.Login(new CLanvatiaUser(iUserID));

            CExportBatch objBatch;
            using (Form frmHost = new Form())
            using (ucExportBatches ucSetup = new ucExportBatches())
            {
                frmHost.Controls.Add(ucSetup);
                frmHost.Show();
                Call(ucSetup, "btnNewExportBatch_Click");
                objBatch = ucSetup.CurrentExportBatch;
                Field<ComboBox>(ucSetup, "cbCompanyNo").SelectedItem = "1";
                Call(ucSetup, "btnSave_Click");
                CheckedListBox clbDepartments = Field<CheckedListBox>(ucSetup, "cblDepartments");
                clbDepartments.SetItemChecked(clbDepartments.Items.IndexOf(objDepartment), true);
                Call(ucSetup, "btnSaveDepartments_Click");
                foreach (decimal dRate in new[] { 1m, 1.5m })
                    AddBatchColumn(ucSetup, dRate == 1 ? "Normal" : "Overtime", dRate, x => x.Tag is CShift && ((CShift)x.Tag).ShiftID == objShift.ShiftID);
                if (arrUnpaidLeaveTypes.Length > 0)
                {
                    AddBatchColumn(ucSetup, "Total", 0, x => x.Text == "Total");
                    AddBatchColumn(ucSetup, "Unpaid", 1, x => x.Tag is CLeaveType && arrUnpaidLeaveTypes.Any(y => y.LeaveTypeID == ((CLeaveType)x.Tag).LeaveTypeID));
                }
            }
            return new CExportBatch(objBatch.ExportBatchID).CreateNewExportBatchRun(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59), objDepartment, false, false, true, false, 160, 0);
        }

        // Export Setup's New Column, named and headed sName, with the boxes that fnTick picks
        // ticked on the tab of the rate (0 is the Other tab), saved.
        private static void AddBatchColumn(ucExportBatches ucSetup, string sName, decimal dRate, Func<CheckBox, bool> fnTick)
        {
            Call(ucSetup, "btnNewBatchColumn_Click");
            foreach (string sTextBox in new[] { "txtColumnName", "txtColumnHeading" })
            {
                // Typed text reaches the column when the box is left (validated).
                Field<TextBox>(ucSetup, sTextBox).Text = sName;
                Field<TextBox>(ucSetup, sTextBox).DataBindings["Text"].WriteValue();
            }
            TabPage tpRate = Field<TabControl>(ucSetup, "tcColumnShifts").TabPages.Cast<TabPage>().Single(x => decimal.Parse(x.Tag.ToString()) == dRate);
            CheckBox[] arrTick = tpRate.Controls[0].Controls.OfType<CheckBox>().Where(fnTick).ToArray();
            Assert.NotEmpty(arrTick);
            foreach (CheckBox cbTick in arrTick)
                cbTick.Checked = true;
            Call(ucSetup, "btnSaveBatchColumn_Click");
        }

        // Opens the approval screen on the run and recalculates it, as Approve and Save need.
        private static frmApproveExportValues OpenAndRecalculate(CExportBatchRun objRun)
        {
            frmApproveExportValues frm = new frmApproveExportValues();
            frm.Show();
            ComboBox cbBatch = Field<ComboBox>(frm, "cbExportBatch");
            cbBatch.SelectedItem = cbBatch.Items.OfType<CExportBatch>().Single(x => x.ExportBatchID == objRun.ExportBatchID);
            ComboBox cbRun = Field<ComboBox>(frm, "cbExportBatches");
            cbRun.SelectedItem = cbRun.Items.OfType<CExportBatchRun>().Single(x => x.ExportBatchRunID == objRun.ExportBatchRunID);
            DataGridView dgvData = Field<DataGridView>(frm, "dgvData");
            WaitFor(() => dgvData.Enabled);
            Call(frm, "btnRecalculate_Click");
            WaitFor(() => dgvData.Enabled);
            return frm;
        }

        // The grid loads on a background worker whose end re-enables it.
        private static void WaitFor(Func<bool> fnDone)
        {
            for (DateTime dtGiveUp = DateTime.Now.AddMinutes(1); !fnDone() && DateTime.Now < dtGiveUp; Thread.Sleep(20))
                Application.DoEvents();
            Assert.True(fnDone());
        }

        // Answers the message boxes with Yes (or OK) and cancels a Save dialog, from a timer on the
        // UI thread while the action waits for them; returns the message boxes' titles and texts.
        private static List<string> AnswerDialogs(Action objAction)
        {
            List<string> lstMessages = new List<string>();
            using (System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 100 })
            {
                tmr.Tick += delegate
                {
                    foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" || x.GetType().Name == "DialogForm").ToList())
                    {
                        if (frm.GetType().Name == "MessageBoxForm")
                            lstMessages.Add(frm.Text + ": " + Field<string>(frm, "msgbox_text"));
                        Button btnYes = frm.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Yes");
                        if (btnYes != null)
                            btnYes.PerformClick();
                        else
                            frm.Close();
                    }
                };
                tmr.Start();
                objAction();
            }
            return lstMessages;
        }

        private static CLeaveType NewUnpaidLeaveType(string sName, bool blnCountsTowardsNormalHours)
        {
            CLeaveType objType = new CLeaveType { Name = sName, Description = sName, UnpaidLeave = true, IsIncludeForNormalHourCalculation = blnCountsTowardsNormalHours };
            objType.Save();
            return objType;
        }

        private static CLanvatiaDepartment NewDepartment(string sName)
        {
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment { Name = sName, DisplayName = sName };
            objDepartment.Save();
            return objDepartment;
        }

        private static CExportBatch NewBatchWithDepartment(string sName, CLanvatiaDepartment objDepartment)
        {
            CExportBatch objBatch = new CExportBatch { BatchName = sName, MultiplyNumbersBy = 1, ExportBatchTypeID = 3 };
            objBatch.Save();
            new CExportBatchLanvatiaDepartment { ExportBatchID = objBatch.ExportBatchID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            return new CExportBatch(objBatch.ExportBatchID);
        }

        private static CLanvatiaEmployee NewEmployee(string sName, CLanvatiaDepartment objDepartment, string sClockSystemCode)
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { Firstname = sName, Lastname = "Test", FirstnameAndSurname = sName + " Test", ClockSystemCode = sClockSystemCode, VIPCompanyID = "1", VIPEmployeeID = "E" + sName };
            objEmployee.Save();
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2020, 1, 1) }.Save();
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_From = new DateTime(2020, 1, 1) }.Save();
            return objEmployee;
        }
    }
}
