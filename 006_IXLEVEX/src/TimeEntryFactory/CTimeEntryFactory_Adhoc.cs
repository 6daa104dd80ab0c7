/*
 * Adds entries that do not come from clock pairs: fixed-hour holiday instances on the special days
 * of the employee's holiday shift groups, and error records for working days with no instance. The
 * worker calls PerformCreateCustomEntries after BuildEmployeeTimeEntryInstances, so the instances
 * already held in the thread record are visible when it looks for empty days. It reports its own
 * day count and per-day progress through the record's worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXLEVEX.Class;
using IXLEVEX.Class.Global;
using System.ComponentModel;
using CExportBatchRunExportBatchColumn_Lib = IXLEVEX.CExportBatchRunExportBatchColumn;
using CExportBatchRunExportBatchColumnList = IXLEVEX.CExportBatchRunExportBatchColumnList;
using CExportBatchColumnShift = IXLEVEX.CExportBatchColumnShift;
using Date = IXLEVEX.Date;

namespace IXLEVEX.TimeEntryFactory
{
    public partial class CTimeEntryFactory
    {
        #region Custom Entries
        /// <summary>
        /// Creates fixed-hour holiday instances on special days for holiday shifts of the
        /// employee's groups. Groups are tried in order of salary multiplier, and only one instance
        /// is made per date. Error 6 is then recorded on working days without entries for the
        /// employee's department shifts.
        /// </summary>
        private void PerformCreateCustomEntries(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo)
        {
            // The record's worker carries the progress reports and the cancellation checks.
            BackgroundWorker bwRunner = objCalculationThread.BackgroundWorker;
            // Both sides are dates, so the difference is whole and its text parses as an int. For
            // example, the 1st to the 7th reports 6, while the day loop below reports 7 days.
            bwRunner.ReportProgress(int.Parse(dtTo.Date.Subtract(dtFrom.Date).TotalDays.ToString()), "CustomEntries");
            int iCounter = 1;

            //// Holiday shifts with fixed normal hours
            CAccess objAccess = new CAccess();
            // Rows are the shift-group links of enabled, active holiday shifts with holiday hours,
            // for groups allocated to any department the employee belonged to during the range.
            // Ordering by SalaryMultiplier lets the lowest multiplier claim a date first.
            objAccess.ExecuteSelect("" + Environment.NewLine + "select tblShiftGroup.* from tblShiftGroup" + Environment.NewLine +
                                    "inner join tblShift on tblShiftGroup.ShiftID = tblShift.ShiftID" + Environment.NewLine +
                                    "inner join tblGroupGroupAllocation on tblShiftGroup.GroupID = tblGroupGroupAllocation.GroupID" + Environment.NewLine +
                                    "inner join tblGroupAllocation on tblGroupGroupAllocation.GroupAllocationID = tblGroupAllocation.GroupAllocationID" + Environment.NewLine +
                                    "inner join tblLanvatiaDepartment on tblGRoupAllocation.LanvatiaDepartmentID = tblLanvatiaDepartment.LanvatiaDepartmentID" + Environment.NewLine +
                                    "Where isEnabled = 1 " + Environment.NewLine +
                                    "and IsHolidayShift = 1" + Environment.NewLine +
                                    "and HolidayNormalHours > 0" + Environment.NewLine +
                                    "and isActive = 1" + Environment.NewLine +
                                    "and tblLanvatiaDepartment.LanvatiaDepartmentID in " + Environment.NewLine +
                                    "(" + Environment.NewLine +
                                    "    select LanvatiaDepartmentID from tblLanvatiaDepartmentLanvatiaEmployee " + Environment.NewLine +
                                    "    where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + Environment.NewLine +
                                    "    and Date_From <= '" + Date.GetSQLDate(dtTo) + " " + Date.GetSQLTime(dtTo) + "'" + Environment.NewLine +
                                    "    and (IsTerminated is null or IsTerminated = 0 or Date_To >= '" + Date.GetSQLDate(dtFrom) + " " + Date.GetSQLTime(dtFrom) + "')" + Environment.NewLine +
                                    ")" + Environment.NewLine +
                                    "order by tblShift.SalaryMultiplier" + Environment.NewLine);

            List<DateTime> lstDatesAdded = new List<DateTime>();
            for (int i = 0; i < objAccess.RowCount; i++)
            {
                if (objCalculationThread.BackgroundWorker.CancellationPending == true)
                {
                    return;
                }

                // A date is used only if it lies in the range, has not been taken yet, falls on a
                // day the employee is active, and counts as a working day in the group.
                CGroup objGroup = new CGroup(int.Parse(objAccess.GetCellValue(i, "GroupID")));
                foreach (DateTime dtSpecialDay in objGroup.SpecialDays.Where(x => x.Date <= dtTo.Date && x.Date >= dtFrom.Date))
                {
                    if (!lstDatesAdded.Contains(dtSpecialDay.Date) && objLanvatiaEmployee.IsActiveAtDate(dtSpecialDay)
                        && Class.Global.g_GlobalData.DayFallsinWorkingGroup(dtSpecialDay.Date, objGroup, objGroup.SpecialDays, false))
                    {
                        CShift objShift = new CShift(int.Parse(objAccess.GetCellValue(i, "ShiftID")));
                        if (objShift.HolidayNormalHours > 0)
                        {
                            // Example: a shift starting at 07:30 with 8 holiday hours gives an
                            // instance from 07:30 to 15:30 on the special day.
                            DateTime dtStart = new DateTime(dtSpecialDay.Year, dtSpecialDay.Month, dtSpecialDay.Day, System.Convert.ToInt16(objShift.ShiftStart_Hour), System.Convert.ToInt16(objShift.ShiftStart_Minute), 0);
                            DateTime dtEnd = dtStart.AddHours(System.Convert.ToDouble(objShift.HolidayNormalHours));
                            // A target shift books the hours under that shift, while the times
                            // still come from the holiday shift.
                            if (objShift.MoveFixedHolidayHoursToShift != null && objShift.MoveFixedHolidayHoursToShiftID > 0)
                            {
                                // Passing no log entries makes CreateLogEntryInstance mark the
                                // instance as custom.
                                CreateLogEntryInstance(objCalculationThread, objLanvatiaEmployee, objShift.MoveFixedHolidayHoursToShift, dtStart, dtEnd, objCalculationThread.PreviousLogEntryInstance, null, null);
                            }
                            else
                            {
                                CreateLogEntryInstance(objCalculationThread, objLanvatiaEmployee, objShift, dtStart, dtEnd, objCalculationThread.PreviousLogEntryInstance, null, null);
                            }
                            // One instance per date, whichever group reaches it first.
                            lstDatesAdded.Add(dtSpecialDay.Date);
                        }
                    }
                }
            }

            //// Register an error for working days without entries
            DateTime dtUse = dtFrom;
            // The employee's department links that overlap the range.
            CLanvatiaDepartmentLanvatiaEmployeeList lstDepartmentLinks = new CLanvatiaDepartmentLanvatiaEmployeeList("select * from tblLanvatiaDepartmentLanvatiaEmployee" + Environment.NewLine +
                                                                                                     "where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + Environment.NewLine +
                                                                                                     "and Date_From <= '" + Date.GetSQLDate(dtTo) + " " + Date.GetSQLTime(dtTo) + "' and (IsTerminated is null or IsTerminated = 0 or Date_To >= '" + Date.GetSQLDate(dtFrom) + " " + Date.GetSQLTime(dtFrom) + "')");
            // One pass per date from the start to the end of the range, both included.
            while (dtUse.Date <= dtTo.Date)
            {
                // The predicate does not use dtUse, so the same link is chosen on every day of the
                // loop.
                CLanvatiaDepartmentLanvatiaEmployee objDepartmentLink = lstDepartmentLinks.FirstOrDefault(x => x.Date_From.Date <= dtTo.Date && (!x.IsTerminated || x.Date_To.Date >= dtFrom.Date));
                if (objDepartmentLink != null && objLanvatiaEmployee.IsActiveAtDate(dtUse))
                {
                    // Groups allocated to that department with enabled, active shifts, lowest
                    // multiplier first.
                    objAccess.ExecuteSelect("" + Environment.NewLine + "select * from tblShiftGroup" + Environment.NewLine +
                                            "inner join tblShift on tblShiftGroup.ShiftID = tblShift.ShiftID" + Environment.NewLine +
                                            "inner join tblGroupGroupAllocation on tblShiftGroup.GroupID = tblGroupGroupAllocation.GroupID" + Environment.NewLine +
                                            "inner join tblGroupAllocation on tblGroupGroupAllocation.GroupAllocationID = tblGroupAllocation.GroupAllocationID" + Environment.NewLine +
                                            "Where isEnabled = 1 " + Environment.NewLine +
                                            "and isActive = 1" + Environment.NewLine +
                                            "and LanvatiaDepartmentID = " + objDepartmentLink.LanvatiaDepartmentID + Environment.NewLine +
                                            "order by tblShift.SalaryMultiplier" + Environment.NewLine);

                    for (int j = 0; j < objAccess.RowCount; j++)
                    {
                        CGroup objGroup = new CGroup(int.Parse(objAccess.GetCellValue(j, "GroupID")));
                        if (Class.Global.g_GlobalData.DayFallsinWorkingGroup(dtUse.Date, objGroup, objGroup.SpecialDays, false))
                        {
                            // Error 6 is added to a qualifying working day that has no entries, and
                            // only once for the same date.
                            if (objCalculationThread.LogEntryInstanceList.FirstOrDefault(x => x.InstanceDate.Date == dtUse.Date) == null
                                && objCalculationThread.LanvatiaEmployeeErrorList.FirstOrDefault(x => x.ErrorTypeID == 6 && x.ErrorDate.Date == dtUse.Date) == null)
                            {
                                CLanvatiaEmployeeError objError = new CLanvatiaEmployeeError();
                                objError.LanvatiaEmployeeID = objLanvatiaEmployee.LanvatiaEmployeeID;
                                objError.ErrorTypeID = 6;
                                objError.ErrorDate = dtUse;
                                objCalculationThread.LanvatiaEmployeeErrorList.Add(objError);
                                break;
                            }
                        }
                    }
                }

                dtUse = dtUse.AddDays(1);
                // Reports the day number just finished, counting from 1.
                objCalculationThread.BackgroundWorker.ReportProgress(iCounter, "CurrentCustomEntry");
                iCounter++;
            }
        }
        #endregion

        #region ¤ Partial Functions to Determine Entries For Time Calculation
        public void ReverseTwoTimeEntries(CLogEntryInstance objLogEntryInstance)
        {
            foreach (CLogEntryDailySummaryInstance objDSLI in objLogEntryInstance.LogEntryDailySummaryInstanceLogEntryInstnaces.Where(x => x.LogEntryDailySummary.IsLocked == false))
            {
                CLogEntryDailySummary objDailySummary = objDSLI.LogEntryDailySummary;
                foreach (CExportBatchRunColumnLogEntryDailySummary objExportRow in objDailySummary.ExportBatchRunColumnLogEntryDailySummaries)
                {
                    CExportBatchRunExportBatchColumn objExportColumn = objExportRow.ExportBatchRunExportBatchColumn;
                }
            }
        }
        #endregion
    }
}
