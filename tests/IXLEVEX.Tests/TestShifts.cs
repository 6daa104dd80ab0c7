using System;
using System.Threading;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.TimeEntryFactory;
using Xunit;

namespace IXLEVEX.Tests
{
    // Shift rules the tests give a department through the program's own classes, and the time
    // engine run over an employee's clockings.
    internal static class TestShifts
    {
        // An 08:00-17:00 shift with lunch 12:00-13:00, an hour's border either side, rate 1 and
        // overtime 1.5, counted as a normal shift; not saved yet.
        internal static CShift NewShift(string sName)
        {
            CShift objShift = new CShift();
            objShift.Name = sName;
            objShift.Description = sName;
            objShift.Time_ShiftStart = new DateTime(1900, 1, 1, 8, 0, 0);
            objShift.Time_ShiftEnd = new DateTime(1900, 1, 1, 17, 0, 0);
            objShift.Time_LunchStart = new DateTime(1900, 1, 1, 12, 0, 0);
            objShift.Time_LunchEnd = new DateTime(1900, 1, 1, 13, 0, 0);
            objShift.BorderStart = 60;
            objShift.BorderEnd = 60;
            objShift.SalaryMultiplier = 1;
            objShift.SalaryMultiplier_Overtime = 1.5m;
            objShift.CountAsNormalShift = true;
            return objShift;
        }

        // Shift rules and working days from Monday to Friday; a special day list makes those days
        // the group's own.
        internal static CGroup NewGroup(string sName, CDayList objSpecialDays)
        {
            CGroup objGroup = new CGroup();
            objGroup.Name = sName;
            objGroup.Description = sName;
            objGroup.Day_Monday = objGroup.Day_Tuesday = objGroup.Day_Wednesday = objGroup.Day_Thursday = objGroup.Day_Friday = objSpecialDays == null;
            objGroup.WorkDay_Monday = objGroup.WorkDay_Tuesday = objGroup.WorkDay_Wednesday = objGroup.WorkDay_Thursday = objGroup.WorkDay_Friday = objSpecialDays == null;
            if (objSpecialDays != null)
            {
                objGroup.SpecialDayListID = objSpecialDays.DayListID;
            }
            objGroup.Save();
            return objGroup;
        }

        internal static void Link(int iAllocationID, CGroup objGroup, CShift objShift)
        {
            // An unknown key pair gives a new record holding the two IDs.
            CGroupGroupAllocation objGroupAllocation = new CGroupGroupAllocation(iAllocationID, objGroup.GroupID);
            objGroupAllocation.isActive = true;
            objGroupAllocation.Save();

            CShiftGroup objShiftGroup = new CShiftGroup(objShift.ShiftID, objGroup.GroupID);
            objShiftGroup.isEnabled = true;
            objShiftGroup.Save();
        }

        // As CLanvatiaEmployee.RecalculateForPeriod starts it, waiting for the workers.
        internal static void Recalculate(CLanvatiaEmployee objEmployee, DateTime dtFrom, DateTime dtTo, bool blnIncludeExportCalculation = true)
        {
            CTimeEntryFactory objFactory = new CTimeEntryFactory(objEmployee);
            ManualResetEvent mreDone = new ManualResetEvent(false);
            objFactory.Completed += () => mreDone.Set();
            objFactory.ExecuteCalculations(dtFrom, dtTo, true, false, false, true, blnIncludeExportCalculation, null, false);
            Assert.True(mreDone.WaitOne(TimeSpan.FromMinutes(2)));
        }
    }
}
