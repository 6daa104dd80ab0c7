/*
 * Saves one employee with a department link and employment history, enters Monday 08:00 and 17:00
 * entries and a lone Tuesday 08:00 entry, and recalculates shifts. It then shows the shared report
 * data screen on a form, runs Select over Monday to Tuesday and pumps messages until the
 * completion event fires before checking the rows.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BelnoVel;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Global;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // The report data screen (006 BelnoVel.ucReportData): Select lists an employee's clockings and
    // the warnings of the range, on screen.
    public class ReportDataTests : IClassFixture<TestDatabase>
    {
        [Fact]
        public void SelectListsTheClockingsAndTheMissingClockOutWarning()
        {
            // 4 March 2024 is a Monday, so the range below covers the Monday pair and the Tuesday
            // entry.
            DateTime dtMonday = new DateTime(2024, 3, 4);
            CLanvatiaDepartment objDepartment = SignInWithNewDepartment("reportdata");

            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.Firstname = "Sipho";
            objEmployee.Lastname = "Dube";
            objEmployee.FirstnameAndSurname = "Sipho Dube";
            objEmployee.ClockSystemCode = "301";
            objEmployee.Save();
            CLanvatiaDepartmentLanvatiaEmployee objLink = new CLanvatiaDepartmentLanvatiaEmployee();
            objLink.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLink.LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID;
            objLink.Date_From = dtMonday.AddYears(-1);
            objLink.Save();
            CLanvatiaEmployeeEmployementHistory objHistory = new CLanvatiaEmployeeEmployementHistory();
            objHistory.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objHistory.Date_FromEmployed = dtMonday.AddYears(-1);
            objHistory.Save();
            objEmployee.CreateLogEntry(dtMonday.AddHours(8), 1);
            objEmployee.CreateLogEntry(dtMonday.AddHours(17), 2);
            objEmployee.CreateLogEntry(dtMonday.AddDays(1).AddHours(8), 1);
            // The recalculation runs to Wednesday, so both days' entries are calculated before
            // Select reads them.
            TestShifts.Recalculate(objEmployee, dtMonday, dtMonday.AddDays(2));

            ucReportData uc = ActiveScreens.ucReportData;
            using (Form frm = new Form())
            {
                // Adding the control to a shown form gives it window handles, which the grid needs
                // to bind and paint.
                frm.Controls.Add(uc);
                frm.Show();
                uc.DateStart = dtMonday;
                uc.DateEnd = dtMonday.AddDays(1);
                CLanvatiaEmployeeList lstEmployees = new CLanvatiaEmployeeList(false);
                lstEmployees.Add(objEmployee);
                uc.SelectedLanvatiaEmployeeList = lstEmployees;
                bool blnDone = false;
                // Subscribing before SelectData means a completion raised during the call is still
                // caught.
                uc.SelectDataCompleted += () => blnDone = true;
                uc.SelectData(true);
                // The grid repaints as it binds: the loop ends only if painting settles.
                for (DateTime dtGiveUp = DateTime.Now.AddMinutes(1); !blnDone && DateTime.Now < dtGiveUp; Thread.Sleep(20))
                    Application.DoEvents();
                // False here means the one-minute wait ran out before the event.
                Assert.True(blnDone);
                // Select removes the invalid clock-in (no clock-out) from the list; it stays a warning.
                Assert.Equal(2, uc.myLogEntries.GetDataTable.Rows.Count);
                // Stays above one row, so the warnings table holds more than the single clock-in
                // warning.
                Assert.True(uc.LanvatiaEmployeeError.WarningsDataTable.Rows.Count > 1);
            }
        }
    }
}
