/*
 * Runs the absenteeism report form end to end against the shared TestDatabase fixture, driving its
 * private members by name through Field and Call. Each test signs in with a department, seeds
 * employees through CreateEmployee, then either loads the data directly or clicks Preview. The
 * first test checks the per-day tables the load builds. The other two check that a cancelled or
 * failing build leaves the print area without a document. Dispose logs out after each test so the
 * next test's sign-in does not inherit a session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.forms_absenteeisms;
using IXLEVEX.forms_reports.sharedcontrols;
using IXLEVEX.General;
using MySqlConnector;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // The absenteeism report of part 004 over Monday to Wednesday for one department, as a
    // signed-in user with access to it sees it.
    public class AbsenteeismTests : IClassFixture<TestDatabase>, IDisposable
    {
        /// <summary>
        /// Every date in the tests is an offset from this Monday, so day indexes 0, 1 and 2 are
        /// Monday, Tuesday and Wednesday.
        /// </summary>
        private static readonly DateTime MONDAY = new DateTime(2024, 3, 4);

        private readonly TestDatabase m_Database;

        public AbsenteeismTests(TestDatabase database)
        {
            m_Database = database;
        }

        public void Dispose()
        {
            // xUnit disposes the class instance after each test, so logging out here keeps one
            // test's signed-in user from leaking into the next.
            g_Login.Logout();
        }

        // Thabo clocks Monday and Tuesday; Naledi clocks Monday and has a "Sick" record on Tuesday
        // (with a clocking too); Zanele leaves the department after Monday and is left out after.
        [Fact]
        public void ReportListsAbsentDaysWithReasonsAndLeavesOutEmployeesWithoutDepartment()
        {
            CLanvatiaDepartment objDepartment = SignInWithNewDepartment("absent");

            CLanvatiaEmployee objThabo = CreateEmployee(objDepartment, "Thabo Nkosi", "301", null);
            CLanvatiaEmployee objNaledi = CreateEmployee(objDepartment, "Naledi Mokoena", "302", null);
            // This employee's department link ends on Monday, so they count for Monday only; the
            // returned object is not kept because they never clock.
            CreateEmployee(objDepartment, "Zanele Dlamini", "303", MONDAY);
            // Clockings fall at 08:00 on Monday and Tuesday only; nobody clocks on Wednesday,
            // which is why both remaining employees appear as absent on day 2.
            objThabo.CreateLogEntry(MONDAY.AddHours(8), 1);
            objThabo.CreateLogEntry(MONDAY.AddDays(1).AddHours(8), 1);
            objNaledi.CreateLogEntry(MONDAY.AddHours(8), 1);
            objNaledi.CreateLogEntry(MONDAY.AddDays(1).AddHours(8), 1);
            CAbsenteeismReason objReason = new CAbsenteeismReason();
            objReason.Name = "Sick";
            objReason.Save();
            CAbsenteeism objAbsent = new CAbsenteeism();
            objAbsent.LanvatiaEmployeeID = objNaledi.LanvatiaEmployeeID;
            // The record is stamped at 09:00 rather than midnight; the day-1 assertion shows it is
            // still filed under Tuesday.
            objAbsent.Date_Absent = MONDAY.AddDays(1).AddHours(9);
            objAbsent.AbsenteeismReasonID = objReason.AbsenteeismReasonid;
            objAbsent.Comments = "Flu";
            objAbsent.Save();

            using (frmAbsenteeismReport frm = new frmAbsenteeismReport())
            {
                ucAbsenteeismReportSelection objSelection = Field<ucAbsenteeismReportSelection>(frm, "ucAbsenteeismReportSelection");
                objSelection.DateStart = MONDAY;
                objSelection.DateEnd = MONDAY.AddDays(2);
                objSelection.SelectedLanvatiaDepartmentList = new CLanvatiaDepartmentList(false) { objDepartment };

                // LoadData is called by reflection, so the test reads the built tables without
                // previewing or printing anything.
                Call(frm, "LoadData");

                // The form keeps, per day, several tables keyed by int; the assertions flatten
                // them because only the rows matter.
                Dictionary<DateTime, Dictionary<int, DataTable>> dictDays = Field<Dictionary<DateTime, Dictionary<int, DataTable>>>(frm, "dictDailyDatatables");
                // Turns one day's rows into "Name: Reason" strings, adding " (Comments)" only when
                // Comments is non-empty, then sorts and joins them with "; ". This makes the
                // assertions independent of table and row order; a row with reason Sick and
                // comment Flu ends in ": Sick (Flu)".
                Func<int, string> Rows = iDay => string.Join("; ", dictDays[MONDAY.AddDays(iDay)].Values.SelectMany(x => x.Rows.Cast<DataRow>())
                    .Select(x => x["Name"] + ": " + x["Reason"] + (x["Comments"].ToString() == "" ? "" : " (" + x["Comments"] + ")")).OrderBy(x => x));
                // On Monday the two others clocked, so only the employee who left is absent; from
                // Tuesday that employee's ended link keeps them out entirely.
                Assert.Equal("Zanele Dlamini: Absent", Rows(0));
                // On Tuesday the second employee clocked and still shows with their recorded
                // reason, while the first employee, who clocked with no record, is left out.
                Assert.Equal("Naledi Mokoena: Sick (Flu)", Rows(1));
                // On Wednesday nobody clocked and no reason is recorded, so both show a plain
                // Absent, ordered by the sort in Rows.
                Assert.Equal("Naledi Mokoena: Absent; Thabo Nkosi: Absent", Rows(2));
                // Only the one department that was selected may end up in the form's department
                // list.
                Assert.Equal(new[] { objDepartment.LanvatiaDepartmentID }, Field<CLanvatiaDepartmentList>(frm, "lstLanvatiaDepartments").Select(x => x.LanvatiaDepartmentID));
            }
        }

        // Preview is clicked and the build is cancelled from the busy form while it runs (a year
        // of days): the busy form closes and the print area shows no report.
        [Fact]
        public void CancelledBuildShowsNoPreview()
        {
            CLanvatiaDepartment objDepartment = SignInWithNewDepartment("absent");
            CreateEmployee(objDepartment, "Sipho Khumalo", "304", null);

            using (frmAbsenteeismReport frm = new frmAbsenteeismReport())
            {
                ucAbsenteeismReportSelection objSelection = Field<ucAbsenteeismReportSelection>(frm, "ucAbsenteeismReportSelection");
                // The dates go into the DateEdit controls themselves, and a one-year range makes
                // the build long enough for Cancel to land while it runs.
                Field<DevExpress.XtraEditors.DateEdit>(objSelection, "deStart").DateTime = MONDAY;
                Field<DevExpress.XtraEditors.DateEdit>(objSelection, "deEnd").DateTime = MONDAY.AddYears(1);
                objSelection.SelectedLanvatiaDepartmentList = new CLanvatiaDepartmentList(false) { objDepartment };
                frmBusy frmWait = Field<frmBusy>(frm, "frmBusy");
                // Cancel is clicked as soon as the busy form is shown, so the cancellation always
                // falls inside the build rather than racing it.
                frmWait.Shown += delegate { Call(frmWait, "btnCancel_Click"); };
                ucPrintArea ucPrint = Field<ucPrintArea>(frm, "ucPrintArea1");

                Call(ucPrint, "btnPreview_Click");

                // A null Document means no report was attached to the preview after the cancel.
                Assert.Null(Field<PrintPreviewControl>(ucPrint, "ppcPreview").Document);
            }
        }

        // Preview is clicked and the build's query fails (its absenteeism table is gone): the busy
        // form closes, the error is shown under the report's title and the print area shows no report.
        [Fact]
        public void FailedBuildShowsTheErrorAndNoPreview()
        {
            CLanvatiaDepartment objDepartment = SignInWithNewDepartment("absent");
            CreateEmployee(objDepartment, "Lindiwe Ndlovu", "305", null);
            // Gathers the titles of the message boxes the timer closes.
            List<string> lstMessages = new List<string>();

            using (frmAbsenteeismReport frm = new frmAbsenteeismReport())
            using (MySqlConnection objConnection = m_Database.Open())
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                ucAbsenteeismReportSelection objSelection = Field<ucAbsenteeismReportSelection>(frm, "ucAbsenteeismReportSelection");
                Field<DevExpress.XtraEditors.DateEdit>(objSelection, "deStart").DateTime = MONDAY;
                // Start and end are the same day, so the build covers one day and reaches the
                // failing query quickly.
                Field<DevExpress.XtraEditors.DateEdit>(objSelection, "deEnd").DateTime = MONDAY;
                objSelection.SelectedLanvatiaDepartmentList = new CLanvatiaDepartmentList(false) { objDepartment };
                ucPrintArea ucPrint = Field<ucPrintArea>(frm, "ucPrintArea1");
                // A modal message box would block btnPreview_Click. The timer keeps ticking inside
                // the box's message loop, so every 100 ms it records and closes any open form
                // whose type name contains "MessageBox".
                objTimer.Tick += delegate
                {
                    foreach (Form frmMessage in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        lstMessages.Add(frmMessage.Text);
                        frmMessage.Close();
                    }
                };
                objTimer.Start();
                // The rename, made on a separate direct connection, makes the report's absenteeism
                // query fail.
                new MySqlCommand("RENAME TABLE tblAbsenteeism TO tblAbsenteeismGone", objConnection).ExecuteNonQuery();
                try
                {
                    Call(ucPrint, "btnPreview_Click");
                }
                finally
                {
                    // The table is renamed back even if the click throws, because the other tests
                    // share this database through the fixture.
                    new MySqlCommand("RENAME TABLE tblAbsenteeismGone TO tblAbsenteeism", objConnection).ExecuteNonQuery();
                }

                // Exactly one message box must have appeared, and its caption must be the report's
                // title.
                Assert.Equal(new[] { "Absenteeism Report" }, lstMessages);
                Assert.Null(Field<PrintPreviewControl>(ucPrint, "ppcPreview").Document);
            }
        }

        /// <summary>
        /// Saves an employee, an employment history and a department link, both starting long
        /// before the report range; a dtLeftDepartment value ends the link on that day and marks it
        /// terminated. sName needs a space: one word makes Split(' ')[1] throw, and any third word
        /// is dropped from Lastname. The method returns a new object built from the saved id, and
        /// the tests add log entries to that object.
        /// </summary>
        private static CLanvatiaEmployee CreateEmployee(CLanvatiaDepartment objDepartment, string sName, string sCode, DateTime? dtLeftDepartment)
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
            if (dtLeftDepartment.HasValue)
            {
                objLink.Date_To = dtLeftDepartment.Value;
                objLink.IsTerminated = true;
            }
            objLink.Save();
            return new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID);
        }
    }
}
