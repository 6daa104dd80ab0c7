using System;
using System.Linq;
using IXLEVEX.Class.Global;
using Xunit;
using static IXLEVEX.Tests.TestShifts;

namespace IXLEVEX.Tests
{
    // The time engine (CTimeEntryFactory) and the day rules of g_GlobalData, on one employee of one
    // department whose work group runs an 08:00-17:00 shift (8 hours required, 1 hour fixed lunch
    // once 5 hours are worked) from Monday to Friday, with a public holiday group beside it.
    public class TimeEngineTests : IClassFixture<TestDatabase>
    {
        private static readonly DateTime MONDAY = new DateTime(2024, 3, 4);
        private static readonly DateTime HOLIDAY = new DateTime(2024, 3, 21);   // a Thursday

        private readonly CLanvatiaEmployee m_Employee;

        public TimeEngineTests(TestDatabase database)
        {
            // The program calculates for a signed-in user (the employee codes follow the user's
            // settings).
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "clerk";
            objUser.Save();
            IXLEVEX.Class.CustomEntities.g_Login.Login(objUser);
            m_Employee = CreateEmployeeOnShift();
        }

        // Monday 07:58-17:32 is 574 minutes: the fixed lunch takes 60, the 480 required minutes are
        // normal time and the 34 left over are overtime. Tuesday's clock-in has no clock-out. A
        // leave of 16 hours over the next Monday and Tuesday gives each of its days 8 hours.
        [Fact]
        public void ClockingsGiveTheDailySummaryOfTheShiftAndAMissingClockOutItsError()
        {
            m_Employee.CreateLogEntry(MONDAY.AddHours(7).AddMinutes(58), 1);
            m_Employee.CreateLogEntry(MONDAY.AddHours(17).AddMinutes(32), 2);
            CLogEntry objLoneIn = m_Employee.CreateLogEntry(MONDAY.AddDays(1).AddHours(8), 1);

            Recalculate(m_Employee, MONDAY, MONDAY.AddDays(2));

            CLogEntryDailySummary objSummary = new CLogEntryDailySummaryList(CLogEntryDailySummaryList.FilterBy.LanvatiaEmployee, m_Employee.LanvatiaEmployeeID)
                .Single(x => x.RegistryDate.Date == MONDAY);
            Assert.Equal(480, objSummary.NormalTime);
            Assert.Equal(34, objSummary.Overtime);
            Assert.Equal(60, objSummary.LunchTime);
            Assert.Equal(1, new CLogEntry(objLoneIn.LogEntryID).ErrorTypeID);

            CLeave objLeave = new CLeave { LanvatiaEmployeeID = m_Employee.LanvatiaEmployeeID, LeaveTypeID = new CLeaveTypeList(true).First().LeaveTypeID, LeaveTakenFrom = MONDAY.AddDays(7), LeaveTakenTo = MONDAY.AddDays(8), ReasonCodeID = 1, HoursTaken = 16, DaysTaken = 2 };
            objLeave.Save();
            Recalculate(m_Employee, MONDAY.AddDays(7), MONDAY.AddDays(8));
            Assert.Equal(new[] { 8.0, 8.0 }, new CLogEntryDailySummaryLeaveList().Where(x => x.LeaveID == objLeave.LeaveID).Select(x => x.TotalHours));
        }

        // A working weekday requires the shift's minutes; the special day of the holiday group is a
        // public holiday, which requires nothing unless holidays are included; a Saturday is no
        // working day.
        [Fact]
        public void WorkingDaysAndPublicHolidaysFollowTheGroups()
        {
            Assert.Equal(480, g_GlobalData.DayFallsinWorkingGroupNormal(m_Employee, MONDAY));
            Assert.False(g_GlobalData.IsDayFallsinWorkingGroupHoliday(m_Employee, MONDAY));

            Assert.True(g_GlobalData.IsDayFallsinWorkingGroupHoliday(m_Employee, HOLIDAY));
            Assert.Equal(0, g_GlobalData.DayFallsinWorkingGroupNormal(m_Employee, HOLIDAY));
            Assert.Equal(480, g_GlobalData.DayFallsinWorkingGroupNormal(m_Employee, HOLIDAY, true, true));

            Assert.False(g_GlobalData.IsDayFallsinWorkingGroupNormal(m_Employee, MONDAY.AddDays(5), true));
        }

        // Overlap in minutes by time of day; a period past midnight counts on both sides of it.
        [Fact]
        public void ClashingTimesCountTheOverlapAcrossMidnight()
        {
            DateTime dtDay = new DateTime(2024, 3, 4);
            Assert.Equal(60, g_GlobalData.CalculateClashingTimes(dtDay.AddHours(22), dtDay.AddHours(6), dtDay.AddHours(5), dtDay.AddHours(7)));
            Assert.Equal(120, g_GlobalData.CalculateClashingTimes(dtDay.AddHours(22), dtDay.AddHours(6), dtDay.AddHours(21), dtDay.AddDays(1).AddHours(0)));
            Assert.Equal(0, g_GlobalData.CalculateClashingTimes(dtDay.AddHours(8), dtDay.AddHours(12), dtDay.AddHours(13), dtDay.AddHours(17)));
        }

        // Rounding up to 15 minutes: a daily total already on a step stays as it is, 487 goes up
        // to 495.
        [Fact]
        public void RoundingUpTotalsLeavesAWholeStepAlone()
        {
            Assert.Equal(480, IXLEVEX.TimeEntryFactory.CTimeEntryFactory.RoundUpMinutes(480, 15));
            Assert.Equal(495, IXLEVEX.TimeEntryFactory.CTimeEntryFactory.RoundUpMinutes(487, 15));
        }

        // Rounding a clock time up by a step that does not divide the hour: 08:52 by 35 minutes
        // goes on to 09:00.
        [Fact]
        public void RoundingUpAClockTimePastTheHourCarriesIntoTheNextHour()
        {
            object objRounded = TestScreens.Call(new IXLEVEX.TimeEntryFactory.CTimeEntryFactory(m_Employee), "RoundTime",
                2, MONDAY.AddHours(8).AddMinutes(52), MONDAY.AddHours(8), true, 35);
            Assert.Equal(MONDAY.AddHours(9), objRounded);
        }

        private static CLanvatiaEmployee CreateEmployeeOnShift()
        {
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment();
            objDepartment.Name = "Workshop";
            objDepartment.DisplayName = "Workshop";
            objDepartment.Save();

            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.Firstname = "Thandi";
            objEmployee.Lastname = "Nkosi";
            objEmployee.FirstnameAndSurname = "Thandi Nkosi";
            objEmployee.ClockSystemCode = "101";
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

            int iAllocationID = objDepartment.GroupAllocation.GroupAllocationID;

            CShift objShift = NewShift("Day shift");
            objShift.TotalTime_Hours = 8;
            objShift.isFixedLunch = true;
            objShift.FixedLunch_Hours = 1;
            objShift.IncludeFixedLunchIfLessThanMinutes = 300;
            objShift.Save();
            CGroup objGroup = NewGroup("Weekdays", null);
            Link(iAllocationID, objGroup, objShift);

            CDayList objHolidays = new CDayList();
            objHolidays.Name = "Public holidays";
            objHolidays.Save();
            CDayListDay objHoliday = new CDayListDay();
            objHoliday.DayListID = objHolidays.DayListID;
            objHoliday.Date = HOLIDAY;
            objHoliday.Save();

            CShift objHolidayShift = NewShift("Public holiday");
            objHolidayShift.IsHolidayShift = true;
            objHolidayShift.HolidayNormalHours = 8;
            objHolidayShift.Save();
            CGroup objHolidayGroup = NewGroup("Holidays", objHolidays);
            Link(iAllocationID, objHolidayGroup, objHolidayShift);

            return new CLanvatiaEmployee(objEmployee.LanvatiaEmployeeID);
        }
    }
}
