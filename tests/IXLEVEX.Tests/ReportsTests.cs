using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelnoVel;
using BelnoVel.forms_reports;
using BelnoVel.forms_sharedcontrols;
using IXLEVEX.Class.Global;
using IXLEVEX.Class.Printing;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.forms_reports;
using IXLEVEX.forms_reports.sharedcontrols;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // The reports of part 011 on clockings entered through the program: one employee of one
    // department on an 08:00-17:00 weekday shift, seen by a signed-in user with access to it.
    public class ReportsTests : IClassFixture<TestDatabase>, IDisposable
    {
        private static readonly DateTime MONDAY = new DateTime(2024, 3, 4);

        private readonly CLanvatiaDepartment m_Department;
        private readonly CLanvatiaEmployee m_Employee;

        public ReportsTests(TestDatabase database)
        {
            m_Department = SignInWithNewDepartment("reports");
            // The register screens take the one shared report data screen and dispose it with
            // themselves: each test starts on a fresh one.
            ActiveScreens.ucReportData = null;
            m_Employee = CreateEmployeeOnShift(m_Department, "Sipho Dube", "201");
        }

        public void Dispose()
        {
            g_Login.Logout();
            ActiveScreens.ucReportData = null;
        }

        // Latecomers: a clock-in at 08:25 on an 08:00 shift is a late-in of 25 minutes; an employee
        // on time gives no row. The report reads the calculated instances; times show as the
        // user's setting says (24-hour here).
        [Fact]
        public void LatecomersReportListsTheLateClockIn()
        {
            CLanvatiaEmployee objOnTime = CreateEmployeeOnShift(m_Department, "Lerato Mokoena", "202");
            m_Employee.CreateLogEntry(MONDAY.AddHours(8).AddMinutes(25), 1);
            m_Employee.CreateLogEntry(MONDAY.AddHours(17), 2);
            objOnTime.CreateLogEntry(MONDAY.AddHours(7).AddMinutes(55), 1);
            objOnTime.CreateLogEntry(MONDAY.AddHours(17), 2);
            TestShifts.Recalculate(m_Employee, MONDAY, MONDAY.AddDays(1));
            TestShifts.Recalculate(objOnTime, MONDAY, MONDAY.AddDays(1));

            using (frmLatecomersReport frm = new frmLatecomersReport())
            {
                ucLateComersSelections objSelection = Field<ucLateComersSelections>(frm, "ucLateComersSelections");
                objSelection.DateStart = objSelection.DateEnd = MONDAY;
                objSelection.FromHour = objSelection.FromMinute = "00";
                objSelection.ToHour = "23";
                objSelection.ToMinute = "59";
                objSelection.LateIn = true;
                objSelection.EarlyOut = false;
                objSelection.SelectedLanvatiaDepartmentList = DepartmentList();
                CSetting.LatecomersReport_PrintPerDayPerPage = false;
                CSetting.TimeDisplay_24Hours = true;

                Call(frm, "LoadData");

                DataTable dtReport = Field<Dictionary<int, DataTable>>(frm, "dictUserDataTables")[0];
                DataRow drLate = Assert.Single(dtReport.Rows.Cast<DataRow>());
                Assert.Equal("Sipho Dube", drLate["Name"]);
                Assert.Equal("08:25", drLate["Late In"]);
                Assert.Equal("0h 25m ", drLate["Arrived Late"]);
            }
        }

        // Daily attendance register at 10:00: the employee clocked in from 08:00 to 17:00 is
        // present, the one clocked out at 09:30 is not, and the one on leave shows the leave type.
        [Fact]
        public void DailyAttendanceRegisterTellsPresentAbsentAndLeave()
        {
            CLanvatiaEmployee objGone = CreateEmployeeOnShift(m_Department, "Ayanda Zulu", "203");
            CLanvatiaEmployee objOnLeave = CreateEmployeeOnShift(m_Department, "Bongani Khumalo", "204");
            m_Employee.CreateLogEntry(MONDAY.AddHours(8), 1);
            m_Employee.CreateLogEntry(MONDAY.AddHours(17), 2);
            objGone.CreateLogEntry(MONDAY.AddHours(8), 1);
            objGone.CreateLogEntry(MONDAY.AddHours(9).AddMinutes(30), 2);
            CLeaveType objLeaveType = AddLeave(objOnLeave, MONDAY);

            using (ucDailyAttendanceRegister uc = new ucDailyAttendanceRegister())
            {
                uc.LanvatiaDepartments = DepartmentList();
                uc.StartHour = "10";
                uc.StartMinute = "00";
                Field<DateTimePicker>(uc, "dtpStart").Value = MONDAY;

                Call(uc, "LoadData");

                Dictionary<string, string> dictPresent = uc.ReportDataTable.Rows.Cast<DataRow>()
                    .ToDictionary(x => x["Employee"].ToString(), x => x["Present"].ToString());
                Assert.Equal("YES", dictPresent["201. Sipho Dube"]);
                Assert.Equal("NO", dictPresent["203. Ayanda Zulu"]);
                Assert.Equal(objLeaveType.Name.ToUpper(), dictPresent["204. Bongani Khumalo"]);
            }
        }

        // Daily attendance register on a shown screen, built by its worker with Mono's cross-thread
        // checks on, the printing tab giving no department list: the build ends without an error
        // and the preview's header says "N/A" for the department. Build Report clicked while a
        // build runs is ignored.
        [Fact]
        public void DailyAttendanceRegisterBuildsOnItsWorkerWithoutPrintingDepartments()
        {
            using (Form frm = new Form())
            using (ucDailyAttendanceRegister uc = new ucDailyAttendanceRegister())
            {
                frm.Controls.Add(uc);
                frm.Show();
                uc.LanvatiaDepartments = DepartmentList();
                Field<ucPrinting>(uc, "printReport").SelectedLanvatiaDepartmentList = null;
                System.ComponentModel.BackgroundWorker bwBuild = Field<System.ComponentModel.BackgroundWorker>(uc, "bwBuildReport");
                System.ComponentModel.RunWorkerCompletedEventArgs objDone = null;
                bwBuild.RunWorkerCompleted += (s, e) => objDone = e;
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    bwBuild.RunWorkerAsync();
                    for (DateTime dtGiveUp = DateTime.Now.AddMinutes(1); objDone == null && DateTime.Now < dtGiveUp; Thread.Sleep(20))
                        Application.DoEvents();
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                Assert.Null(objDone.Error);

                Call(uc, "bwBuildReport_RunWorkerCompletedForPrintingPreview", null, objDone);

                Assert.Equal("N/A", Field<Dictionary<int, Dictionary<string, string>>>(uc, "dictUserDataKeyValues")[0]["Department"]);

                objDone = null;
                bwBuild.RunWorkerAsync();
                Exception objSecondClick = Record.Exception(() => Call(uc, "btnBuildReport_Click"));
                for (DateTime dtGiveUp = DateTime.Now.AddMinutes(1); objDone == null && DateTime.Now < dtGiveUp; Thread.Sleep(20))
                    Application.DoEvents();
                Assert.Null(objSecondClick);
                Assert.Null(objDone.Error);
            }
        }

        // Employee report rows: a column linked to Total Time and one linked to a leave type sum
        // what each row adds, per day and over the whole report.
        [Fact]
        public void EmployeeReportTableSumsLinkedColumnsPerDayAndInTotal()
        {
            CUserReportSetup objSetup = NewSetup("Totals");
            CUserReportColumn colTime = NewColumn(objSetup, 1, "Total Time");
            new CUserReportStandardColumn(colTime.UserReportColumnID, (int)CUserReportStandardColumn.StandardReportColumnType.HoursTotal).Save();
            CLeaveType objLeaveType = new CLeaveTypeList(true).First();
            CUserReportColumn colLeave = NewColumn(objSetup, 2, objLeaveType.Name);
            new CUserReportLeaveColumn(colLeave.UserReportColumnID, objLeaveType.LeaveTypeID).Save();
            objSetup = new CUserReportSetup(objSetup.UserReportSetupID);

            LanvatiaEmployeeTable objTable = new LanvatiaEmployeeTable(objSetup, m_Employee);
            objTable.AddLanvatiaEmployeeRecord(MONDAY).AddTotalTime(480);
            objTable.ClearDailyTotals();
            LanvatiaEmployeeRecord objTuesday = objTable.AddLanvatiaEmployeeRecord(MONDAY.AddDays(1));
            objTuesday.AddTotalTime(240);
            objTuesday.AddLeaveByType(objLeaveType, 240);

            CUserReportColumn colTimeLoaded = objSetup.UserReportColumns.Single(x => x.Index == 1);
            CUserReportColumn colLeaveLoaded = objSetup.UserReportColumns.Single(x => x.Index == 2);
            Assert.Equal(720, objTable.GrandTotalByColumn(colTimeLoaded));
            Assert.Equal(240, objTable.DailyTotalByColumn(colTimeLoaded));
            Assert.Equal(240, objTable.GrandTotalByColumn(colLeaveLoaded));
            Assert.Equal("04:00", objTuesday.ColumnRecords.Single(x => x.UserReportColumn == colLeaveLoaded).GetDisplay);
        }

        // Attendance register, Monday to Wednesday: the day worked shows its hours (the shift has no
        // lunch rule), the shift day on leave the leave type, the shift day without clockings "Absent".
        [Fact]
        public void AttendanceRegisterShowsHoursLeaveAndAbsentPerDay()
        {
            m_Employee.CreateLogEntry(MONDAY.AddHours(8), 1);
            m_Employee.CreateLogEntry(MONDAY.AddHours(17), 2);
            TestShifts.Recalculate(m_Employee, MONDAY, MONDAY.AddDays(1));
            CLeaveType objLeaveType = AddLeave(m_Employee, MONDAY.AddDays(1));

            using (ucAttendanceRegister uc = new ucAttendanceRegister())
            {
                SelectDepartmentMondayToWednesday(ActiveScreens.ucReportData);

                Call(uc, "BuildReport");

                DataRow drEmployee = Assert.Single(uc.ReportDatatable.Rows.Cast<DataRow>());
                Assert.Equal(new object[] { "201", "Sipho Dube", m_Department.Name, "09:00", objLeaveType.Name, "Absent" }, drEmployee.ItemArray);
            }
        }

        // The register's preview draws its table into pages and shows the count. Mono's preview
        // and print need a printer queue (CUPS with a PDF printer here).
        [Fact]
        public void AttendanceRegisterPreviewShowsItsPages()
        {
            Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "no printer installed: the preview would stop at Mono's message box");
            using (Form frm = new Form() { Size = new System.Drawing.Size(1000, 800) })
            using (ucAttendanceRegister uc = new ucAttendanceRegister() { Dock = DockStyle.Fill })
            {
                frm.Controls.Add(uc);
                frm.Show();
                SelectDepartmentMondayToWednesday(ActiveScreens.ucReportData);
                Call(uc, "BuildReport");

                // As the Preview button leaves it when the build completes.
                typeof(ucAttendanceRegister).GetField("IsPreview", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, true);
                Call(uc, "bwBuildReport_RunWorkerCompleted", null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, null, false));

                Label lblPage = Field<Label>(Field<ucPrinting>(uc, "printReport"), "lblCurrentPage");
                for (DateTime dtGiveUp = DateTime.Now.AddMinutes(1); lblPage.Text != "1 of 1" && DateTime.Now < dtGiveUp; Thread.Sleep(20))
                    Application.DoEvents();
                Assert.Equal("1 of 1", lblPage.Text);
            }
        }

        // Department mode without a department list: the register is built from the chosen
        // employees and its header says "Multiple".
        [Fact]
        public void AttendanceRegisterInDepartmentModeWithoutDepartmentsUsesTheEmployees()
        {
            using (ucAttendanceRegister uc = new ucAttendanceRegister())
            {
                SelectDepartmentMondayToWednesday(ActiveScreens.ucReportData);
                ActiveScreens.ucReportData.SelectedLanvatiaDepartmentList = null;
                ActiveScreens.ucReportData.SelectedLanvatiaEmployeeList = new CLanvatiaEmployeeList(false) { m_Employee };

                Call(uc, "BuildReport");

                Assert.Single(uc.ReportDatatable.Rows.Cast<DataRow>());
                Assert.Equal("Multiple", Field<Dictionary<int, Dictionary<string, string>>>(uc, "dictUserDataKeyValues")[0]["Department:"]);
            }
        }

        // Next page before any report was previewed moves the preview on and shows the page
        // number alone.
        [Fact]
        public void PrintingNextPageBeforeAnyPreviewShowsThePage()
        {
            using (ucPrinting uc = new ucPrinting())
            {
                Call(uc, "btnPageNext_Click_1");

                Assert.Equal("2", Field<Label>(uc, "lblCurrentPage").Text);
            }
        }

        // Departmental attendance register at Monday 10:00: totals and the present and absent
        // employees of the department, from Preview as the screen runs it.
        [Fact]
        public void DepartmentalAttendanceRegisterCountsPresentAndAbsent()
        {
            CreateEmployeeOnShift(m_Department, "Lerato Mokoena", "205");
            m_Employee.CreateLogEntry(MONDAY.AddHours(8), 1);
            m_Employee.CreateLogEntry(MONDAY.AddHours(17), 2);
            TestShifts.Recalculate(m_Employee, MONDAY, MONDAY.AddDays(1));
            CSetting.DepartmentalAttendance_Date = MONDAY.AddHours(10);
            CSetting.DepartmentalAttendance_ShowTotal = CSetting.DepartmentalAttendance_ShowAttended = CSetting.DepartmentalAttendance_ShowAbsent = true;
            CSetting.DepartmentalAttendance_IncludeInEntries = CSetting.DepartmentalAttendance_IncludeOutEntries = false;

            using (frmDepartmentalAttendanceRegister frm = new frmDepartmentalAttendanceRegister())
            {
                List<string> lstLines = Preview(frm);

                Assert.Equal(new[] { "Total Employees: 2", "Employees Present: 1", "Employees Absent: 1",
                    "Present Employees:", "201: Sipho Dube", "Absent Employees:", "205: Lerato Mokoena" },
                    lstLines.SkipWhile(x => x != m_Department.DisplayName).Skip(1).ToArray());
            }
        }

        // Shift rules report: a shift's block tells its times and adding rules in words; the
        // early-out rule gives its own border.
        [Fact]
        public void ShiftRulesReportDescribesTheSelectedShift()
        {
            CShift objShift = new CShift();
            objShift.Name = objShift.Description = "Rules shift";
            objShift.Time_ShiftStart = new DateTime(1900, 1, 1, 7, 30, 0);
            objShift.Time_ShiftEnd = new DateTime(1900, 1, 1, 16, 0, 0);
            objShift.Add_EarlyOut_Minutes = 5;
            objShift.Add_EarlyOut_Border = 10;
            objShift.SalaryMultiplier = 1;
            objShift.Save();

            using (frmShiftRulesReport frm = new frmShiftRulesReport())
            {
                ucShiftRulesReportSelection objSelection = Field<ucShiftRulesReportSelection>(frm, "ucShiftRulesReportSelection");
                foreach (string sList in new[] { "clbShifts", "clbGroups", "clbDepartments", "clbExportBatches" })
                {
                    CheckedListBox clb = Field<CheckedListBox>(objSelection, sList);
                    for (int i = 0; i < clb.Items.Count; i++)
                        clb.SetItemChecked(i, (clb.Items[i] as CShift)?.ShiftID == objShift.ShiftID);
                }

                List<string> lstLines = Preview(frm);

                Assert.Equal("Shifts", lstLines[0]);
                Assert.Equal(objShift.DisplayName, lstLines[1]);
                Assert.Contains("Shift Start Time: 07:30", lstLines);
                Assert.Contains("Shift End Time: 16:00", lstLines);
                Assert.Contains("Add 5 minutes for clock entries within 10 minutes before the end of the shift.", lstLines);
                Assert.DoesNotContain("Groups", lstLines);
            }
        }

        // Employee data report: the columns picked in Select Columns (a fixed field and both
        // histories) for each employee of the department.
        [Fact]
        public void EmployeeDataReportListsTheChosenFieldsAndHistories()
        {
            using (frmSelectEmployeeColumns frmColumns = new frmSelectEmployeeColumns())
            {
                CheckedListBox clbFixed = Field<CheckedListBox>(frmColumns, "clbFixedColumns");
                for (int i = 0; i < clbFixed.Items.Count; i++)
                    clbFixed.SetItemChecked(i, ((CLanvatiaCustomField)clbFixed.Items[i]).LanvatiaCustomFieldID == 3);
                Field<CheckBox>(frmColumns, "cbIncludeEmploymentHistory").Checked = true;
                Field<CheckBox>(frmColumns, "cbIncludeDepartmentHistory").Checked = true;
                Call(frmColumns, "btnSave_Click");
            }
            string sFirstname = new CLanvatiaCustomField(3).Name;

            using (frmEmployeeDataReport frm = new frmEmployeeDataReport())
            {
                Preview(frm);

                DataTable dtReport = Field<List<CPrintRecord>>(Field<CPrintController>(frm, "objPrintController"), "lstPrintRecords").Single(x => x.DataTable != null).DataTable;
                DataRow drEmployee = Assert.Single(dtReport.Rows.Cast<DataRow>());
                string sSince = Date.GetDateDisplay(new DateTime(2020, 1, 1));
                Assert.Equal(new[] { sFirstname, "Employment History", "Department History" }, dtReport.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
                Assert.Equal(new object[] { "Sipho", sSince + " - present; ", m_Department.Name + " @ " + sSince + " - present; " }, drEmployee.ItemArray);
            }
        }

        // The clockings behind the reports, for two departments chosen together: both
        // departments' employees are read.
        [Fact]
        public void LogEntriesOfTwoDepartmentsHoldBothDepartmentsClockings()
        {
            CLanvatiaDepartment objSecond = new CLanvatiaDepartment();
            objSecond.Name = objSecond.DisplayName = m_Department.Name + " 2";
            objSecond.Save();
            CLanvatiaEmployee objOther = CreateEmployeeOnShift(objSecond, "Ayanda Zulu", "206");
            m_Employee.CreateLogEntry(MONDAY.AddHours(8), 1);
            objOther.CreateLogEntry(MONDAY.AddHours(8), 1);
            CLanvatiaDepartmentList lstDepartments = DepartmentList();
            lstDepartments.Add(objSecond);

            IXLEVEX.Class.Reporting.BiostarLogEntries objLogEntries = new IXLEVEX.Class.Reporting.BiostarLogEntries(MONDAY, MONDAY.AddHours(23), lstDepartments, null);

            Assert.Equal(new[] { m_Employee.LanvatiaEmployeeID, objOther.LanvatiaEmployeeID },
                objLogEntries.GetDataTable.Rows.Cast<DataRow>().Select(x => Convert.ToInt32(x["LanvatiaEmployeeID"])).OrderBy(x => x));
        }

        // Report customization: deleting the first of columns 1, 2, 3 while the setup's column
        // list is held (as copying the setup reads it) renumbers the two left 1, 2.
        [Fact]
        public void DeletingTheFirstReportColumnRenumbersTheOthers()
        {
            CUserReportSetup objSetup = NewSetup("Columns");
            CUserReportColumn[] arrColumns = Enumerable.Range(1, 3).Select(i => NewColumn(objSetup, i, "Column " + i)).ToArray();

            using (ucReportCustomization uc = new ucReportCustomization())
            {
                ComboBox cbSetups = Field<ComboBox>(uc, "cbReportSetupSelection");
                cbSetups.SelectedIndex = 1;
                Assert.Equal(3, (cbSetups.SelectedItem as CUserReportSetup).UserReportColumns.Count);

                Call(uc, "ucUserReportColumn_DeleteClicked", Field<TableLayoutPanel>(uc, "tlpColumns").Controls[0]);
            }

            Assert.Equal(new[] { arrColumns[1].UserReportColumnID + ":1", arrColumns[2].UserReportColumnID + ":2" },
                new CUserReportColumnList(CUserReportColumnList.FilterBy.UserReportSetup, objSetup.UserReportSetupID)
                    .OrderBy(x => x.Index).Select(x => x.UserReportColumnID + ":" + x.Index));
        }

        // Report customization: copying to another user a setup grouped by employee and department,
        // one employee per page, and one listing records individually, printed in sequence, gives
        // that user copies with the same grouping and print choices.
        [Fact]
        public void CopyingReportSetupsToAUserKeepsTheirGroupingAndPrintChoices()
        {
            CUserReportSetup objGrouped = NewSetup("Grouped");
            objGrouped.GroupRecordsByEmployee = objGrouped.GroupRecordsByDepartment = objGrouped.PrintEmployeePerPage = true;
            objGrouped.Save();
            CUserReportSetup objListed = NewSetup("Listed");
            objListed.ListRecordsIndividually = objListed.PrintSequentially = true;
            objListed.Save();
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "copyto" + Guid.NewGuid().ToString("N").Substring(0, 6);
            objUser.Save();
            Func<CUserReportSetup, string> Choices = x => x.ListRecordsIndividually + " " + x.GroupRecordsByEmployee + " " + x.GroupRecordsByDepartment + " " + x.PrintEmployeePerPage + " " + x.PrintSequentially;

            using (ucReportCustomization uc = new ucReportCustomization())
            using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                objTimer.Tick += delegate
                {
                    foreach (frmSelectUserTo frm in Application.OpenForms.OfType<frmSelectUserTo>().ToList())
                    {
                        ComboBox cbUser = Field<ComboBox>(frm, "cbUser");
                        cbUser.SelectedItem = cbUser.Items.Cast<CLanvatiaUser>().Single(x => x.LanvatiaUserID == objUser.LanvatiaUserID);
                        Call(frm, "btnOK_Click");
                    }
                };
                objTimer.Start();
                ComboBox cbSetups = Field<ComboBox>(uc, "cbReportSetupSelection");
                foreach (string sName in new[] { "Grouped", "Listed" })
                {
                    cbSetups.SelectedItem = cbSetups.Items.OfType<CUserReportSetup>().Single(x => x.Name == sName);
                    Call(uc, "btnCopySetupToUser_Click");
                }
            }

            CUserReportSetupList lstCopies = new CUserReportSetupList(CUserReportSetupList.FilterBy.LanvatiaUser, objUser.LanvatiaUserID);
            Assert.Equal(Choices(objGrouped), Choices(lstCopies.Single(x => x.Name == "Grouped (copy)")));
            Assert.Equal(Choices(objListed), Choices(lstCopies.Single(x => x.Name == "Listed (copy)")));
        }

        /// <summary>
        /// Clicks Preview on a report form's print area: the report builds behind the busy dialog,
        /// which closes when it is done. Returns the text lines of the built report.
        /// </summary>
        private static List<string> Preview(Form frm)
        {
            Call(Field<ucPrintArea>(frm, "ucPrintArea"), "btnPreview_Click");
            return Field<List<CPrintRecord>>(Field<CPrintController>(frm, "objPrintController"), "lstPrintRecords")
                .Where(x => x.RecordType == CPrintController.eRecordType.String).Select(x => x.Value).ToList();
        }

        /// <summary>The register's choices as its print tab hands them to the report data screen.</summary>
        private void SelectDepartmentMondayToWednesday(ucReportData objReportData)
        {
            objReportData.DateStart = MONDAY;
            objReportData.DateEnd = MONDAY.AddDays(2);
            objReportData.SelectDepartment = true;
            objReportData.SelectedLanvatiaDepartmentList = DepartmentList();
        }

        private CLanvatiaDepartmentList DepartmentList()
        {
            CLanvatiaDepartmentList lstDepartments = new CLanvatiaDepartmentList(false);
            lstDepartments.Add(m_Department);
            return lstDepartments;
        }

        private static CLeaveType AddLeave(CLanvatiaEmployee objEmployee, DateTime dtDay)
        {
            CLeaveType objLeaveType = new CLeaveTypeList(true).First();
            CLeave objLeave = new CLeave();
            objLeave.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLeave.LeaveTypeID = objLeaveType.LeaveTypeID;
            objLeave.LeaveTakenFrom = dtDay;
            objLeave.LeaveTakenTo = dtDay;
            objLeave.ReasonCodeID = new CReasonCodeList(true).First().ReasonCodeID;
            objLeave.Save();
            return objLeaveType;
        }

        /// <summary>A saved report setup of the signed-in user.</summary>
        private static CUserReportSetup NewSetup(string sName)
        {
            CUserReportSetup objSetup = new CUserReportSetup();
            objSetup.Name = sName;
            objSetup.LanvatiaUserID = g_Login.CurrentUser.LanvatiaUserID;
            objSetup.Save();
            return objSetup;
        }

        private static CUserReportColumn NewColumn(CUserReportSetup objSetup, int iIndex, string sHeading)
        {
            CUserReportColumn col = new CUserReportColumn()
            {
                UserReportSetupID = objSetup.UserReportSetupID, Index = iIndex, Heading = sHeading, Visible = true,
                BackColour = "-1", Colour = "-16777216", FontType = "Regular", HorizontalAlignment = "Left", TextDivider = ","
            };
            col.Save();
            return col;
        }

        private static CLanvatiaEmployee CreateEmployeeOnShift(CLanvatiaDepartment objDepartment, string sName, string sCode)
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.Firstname = sName.Split(' ')[0];
            objEmployee.Lastname = sName.Split(' ')[1];
            objEmployee.FirstnameAndSurname = sName;
            objEmployee.ClockSystemCode = sCode;
            objEmployee.Save();

            CLanvatiaEmployeeEmployementHistory objHistory = new CLanvatiaEmployeeEmployementHistory();
            objHistory.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objHistory.Date_FromEmployed = new DateTime(2020, 1, 1);
            objHistory.Save();

            CLanvatiaDepartmentLanvatiaEmployee objLink = new CLanvatiaDepartmentLanvatiaEmployee();
            objLink.LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID;
            objLink.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLink.Date_From = new DateTime(2020, 1, 1);
            objLink.Save();

            // The department's group allocation is read once: each read of GroupAllocation on a
            // department whose loaded list is empty saves another allocation.
            if (new CShiftList(true).Any(x => x.Name == "Report shift " + objDepartment.LanvatiaDepartmentID))
                return new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID);
            int iAllocationID = objDepartment.GroupAllocation.GroupAllocationID;

            CShift objShift = TestShifts.NewShift("Report shift " + objDepartment.LanvatiaDepartmentID);
            objShift.TotalTime_Hours = 8;
            objShift.Save();
            TestShifts.Link(iAllocationID, TestShifts.NewGroup("Weekdays " + objDepartment.LanvatiaDepartmentID, null), objShift);
            return new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID);
        }
    }
}
