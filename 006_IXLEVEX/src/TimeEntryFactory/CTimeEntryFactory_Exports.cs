/*
 * Turns one employee's daily summaries into totals on the columns of export batch runs, then
 * applies the run-level rules to those totals. PerformExportCalculations walks the date range,
 * finds the run for each day through the employee's active department, makes sure a run column
 * exists for every batch column, feeds every unlocked summary of the run through
 * RegisterDailyLogEntry, and calls ApplyBatchRules once per run. The rule methods run in a fixed
 * order, and each one reads and changes the totals left by those before it. Minute values from
 * summaries reach the columns as hours through AddTotalToColumn. New columns and links are
 * registered on the CCalculationThreads record, so SaveCalculationObject can store them
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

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
        #region Perform Export Calculations

        /// <summary>
        /// Walks the range day by day. For each run found it registers the run's daily summaries,
        /// jumps to the run's last day and applies the batch rules. Example: a range from the 1st
        /// to the 20th with a run from the 1st to the 15th handles that run once and carries on
        /// from the 16th.
        /// </summary>
        private void PerformExportCalculations(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CLanvatiaEmployee objLanvatiaEmployee, DateTime dtStart, DateTime dtEnd)
        {
            // A cancel request skips the whole export step for this employee.
            if (objCalculationThread.BackgroundWorker.CancellationPending == true)
            {
                return;
            }

            DateTime dtCurrent = dtStart;
            List<CExportBatchRun> lstProcessedRuns = new List<CExportBatchRun>();
            // Code -2 makes bwWorker_ProgressChanged show the export text with the employee's
            // code.
            objCalculationThread.BackgroundWorker.ReportProgress(-2, objLanvatiaEmployee.ActiveCode);
            //// First we have to get the run for this day
            //// Total the normal and overtime, by lanvatia department for cost and lanvatia department for non-cost
            //// The lanvatia department that will be used, will be the first one found in the batch run which is contained for the employee 
            //// during the first day of the batch run
            while (dtCurrent.Date <= dtEnd.Date)
            {
                CExportBatchRunExportBatchColumnList lstExportBatchRunExportBatchColumnList = null;
                // Also makes sure a run column exists for every batch column. The out list holds
                // the employee's columns for this run.
                CExportBatchRun objExportBatchRun = GetExportBatchRunForDay(objLanvatiaEmployee, objCalculationThread, dtCurrent, out lstExportBatchRunExportBatchColumnList);

                // A run is handled once, and only while it is unlocked.
                if (objExportBatchRun != null && !lstProcessedRuns.Contains(objExportBatchRun) && !objExportBatchRun.IsLocked)
                {
                    CExportBatchColumnList lstEmployeeBatchColumnsLocked = new CExportBatchColumnList("select * from tblExportBatchColumn where ExportBatchID = " + objExportBatchRun.ExportBatchID);

                    // With time rules on, the summaries just built in the record are used;
                    // otherwise the stored unlocked summaries in the run's range are read from the
                    // database.
                    List<CLogEntryDailySummary> lstDailySummaries;
                    //// Registry Perspective
                    if (objCalculationThread.IncludeTimeRuleCalculation == true)
                    {
                        lstDailySummaries = objCalculationThread.LogEntryDailySummaryList.Where(x => x.RegistryDate 
                            >= objExportBatchRun.DateFrom && x.RegistryDate <= objExportBatchRun.DateTo
                            && !x.IsLocked).ToList();
                    }
                    else //// We have to be dependant on previously calculated stuff
                    {
                        lstDailySummaries = new CLogEntryDailySummaryList("" + Environment.NewLine + "select * from tblLogEntryDailySummary" + Environment.NewLine
                                                                                    + "Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + Environment.NewLine + "and RegistryDate >= '" + Date.GetSQLDate(objExportBatchRun.DateFrom) + " " + Date.GetSQLTime(objExportBatchRun.DateFrom) + "'" + Environment.NewLine + "and RegistryDate <= '" + Date.GetSQLDate(objExportBatchRun.DateTo) + " " + Date.GetSQLTime(objExportBatchRun.DateTo) + "'" + Environment.NewLine + "and (IsLocked is null or IsLocked = 0)" + Environment.NewLine).ToList();
                    }

                    foreach (CLogEntryDailySummary objLogEntry in lstDailySummaries)
                    {
                        RegisterDailyLogEntry(objLogEntry, objCalculationThread, objExportBatchRun, lstExportBatchRunExportBatchColumnList);
                    }

                    // Continues after the run's last day, since the loop adds one day below.
                    dtCurrent = objExportBatchRun.DateTo;

                    //// Check Run Only Applied Once
                    if (!lstProcessedRuns.Contains(objExportBatchRun))
                    {
                        lstProcessedRuns.Add(objExportBatchRun);
                    }
                    //// Here we can perform batch departmental stuff after we have all the values we need totalled up
                    if (!objExportBatchRun.IsLocked)
                    {
                        // Batch rules run after every summary of the run has been registered,
                        // because they work on the finished column totals.
                        ApplyBatchRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, lstExportBatchRunExportBatchColumnList, lstDailySummaries);
                        //// Add Employee Log for Batch Export Run, Solving the no Export Error Where Employee has no OT on last shift
                        objCalculationThread.Log_RegisterExportBatch(objExportBatchRun, objLanvatiaEmployee);
                    }
                }
                else
                {
                    // With export logging on, each day without a usable run is noted in the log.
                    if (objCalculationThread.Log_ExportActive == true)
                    {
                        objCalculationThread.Log_ExportAddEntry("<p>No Export Batch Run for date: <span style='color: red;'>" + IXLEVEX.Date.GetDateDisplay(dtCurrent) + "</p>");
                    }
                    // A locked or already handled run is skipped to its end as well.
                    if (objExportBatchRun != null && objExportBatchRun.DateTo.Date > dtCurrent.Date)
                    {
                        dtCurrent = objExportBatchRun.DateTo;
                    }
                }
                dtCurrent = dtCurrent.AddDays(1);
                objExportBatchRun = null;
            }
            dtCurrent = dtStart;
            lstProcessedRuns.Clear();
            lstProcessedRuns = null;
        }

        /// <summary>
        /// Runs the run-level rules in a fixed order, each on the totals the previous ones left:
        /// company and employee names, the last-shift move, the no-overtime move, paid and unpaid
        /// leave, bonus, exception columns, overtime to normal, calendar time, payroll hours,
        /// normal to overtime, short time, and finally the maximum cap.
        /// </summary>
        private void ApplyBatchRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee,
            CExportBatchRunExportBatchColumnList lstEmployeeBatchColumns, List<CLogEntryDailySummary> lstDailySummaries)
        {
            if (objCalculationThread.BackgroundWorker.CancellationPending == true)
            {
                return;
            }

            // The first day of the run that has an active department decides whose allocation
            // settings the rules use.
            CLanvatiaDepartment objLanvatiaDepartment = GetActiveDepartment(objLanvatiaEmployee, objExportBatchRun.DateFrom, objExportBatchRun.DateTo);

            string strErrorMessage = objExportBatchRun.DateFrom.ToShortDateString() + " - " + objExportBatchRun.DateFrom.ToShortDateString() + ": ";

            CheckAndApplyCompanyName(objExportBatchRun, objLanvatiaEmployee, lstEmployeeBatchColumns);
            CheckAndApplyEmployeeName(objExportBatchRun, objLanvatiaEmployee, lstEmployeeBatchColumns);
            CheckAndApplyLastShiftRule(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplyNoOvertimeRule(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);


            CheckAndApplyPaidLeaveRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplyUnpaidLeaveRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplyBonusTimeRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckApplyExceptionColumnRules(lstDailySummaries, lstEmployeeBatchColumns);
            CheckAndApplyMoveOvertimeToNormaltime(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplySetToCalendarTimesRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplyNormalPayrollHoursCalculationRule(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplyMoveNormaltimeToOvertimeRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplyShortTimeRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            CheckAndApplyMaximumHoursRules(objCalculationThread, objExportBatchRun, objLanvatiaEmployee, objLanvatiaDepartment, lstEmployeeBatchColumns);
            

            // This empties the list object passed in by PerformExportCalculations, not a copy of
            // it.
            lstEmployeeBatchColumns.Clear();
            lstEmployeeBatchColumns = null;
            objLanvatiaDepartment.ClearObjects();
            objLanvatiaDepartment = null;
        }
        private void SaveAllColumns(List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            foreach (CExportBatchRunExportBatchColumn objColumn in lstEmployeeBatchColumns)
            {
                objColumn.Save();
            }
        }
        /// <summary>
        /// Writes the employee's company ID into the first unlocked column of shift type 2.
        /// </summary>
        private void CheckAndApplyCompanyName(CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            CExportBatchRunExportBatchColumn objColumn = GetFirstColumnOfShiftType(2, lstEmployeeBatchColumns);
            if (objColumn != null && !objColumn.IsLocked)
            {
                objColumn.TextValue = objLanvatiaEmployee.VIPCompanyID;
                objColumn.Date_LastCalculated = System.DateTime.Now;
            }
        }
        /// <summary>
        /// Writes the employee's employee ID into the first unlocked column of shift type 3.
        /// </summary>
        private void CheckAndApplyEmployeeName(CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            CExportBatchRunExportBatchColumn objColumn = GetFirstColumnOfShiftType(3, lstEmployeeBatchColumns);
            if (objColumn != null && !objColumn.IsLocked)
            {
                objColumn.TextValue = objLanvatiaEmployee.VIPEmployeeID;
                objColumn.Date_LastCalculated = System.DateTime.Now;
            }
        }
        /// <summary>
        /// When the normal total reaches the run's threshold, moves time from the first normal-rate
        /// column to each link's column. The amount moved is the overlap, from
        /// CalculateClashingTimes, between the link's daily time window and the employee's last
        /// instance in the run, divided by 60 and rounded to two places.
        /// </summary>
        private void CheckAndApplyLastShiftRule(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            if (objExportBatchRun.LastShiftRuleActive == true)
            {
                List<CExportBatchRunExportBatchColumn> lstNormalColumns = GetNormalColumnList(lstEmployeeBatchColumns);
                double dNormalTotal = objExportBatchRun.GetTotalNormal(lstNormalColumns);

                if (dNormalTotal >= objExportBatchRun.LastShiftRuleTotalMinutes)
                {
                    if (objCalculationThread.Log_ExportActive == true)
                    {
                        objCalculationThread.Log_ExportAddH3Entry("Last shift total minutes rules:");
                    }

                    //// Get Last Entry
                    DateTime dtFrom = objExportBatchRun.DateFrom;
                    DateTime dtTo = objExportBatchRun.DateTo;
                    // Picks the latest unlocked instance in the run: latest date first, then
                    // latest end time.
                    string strSQL = "" + Environment.NewLine + "select top 1 * from tblLogEntryInstance" + Environment.NewLine +
                                             "Where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + " and" + Environment.NewLine +
                                             "(IsLocked is null or IsLocked = 0) and" + Environment.NewLine +
                                             "(   InstanceDate >= '" + dtFrom.Year + "/" + dtFrom.Month + "/" + dtFrom.Day + " 00:00:00' and " + Environment.NewLine +
                                             "    InstanceDate <= '" + dtTo.Year + "/" + dtTo.Month + "/" + dtTo.Day + " 23:59:59')" 
                                             + Environment.NewLine + "Order by InstanceDate Desc, EndTime Desc" + Environment.NewLine;

                    CLogEntryInstanceList lstLogEntryInstance = new CLogEntryInstanceList(strSQL);

                    if (lstLogEntryInstance.Count > 0)
                    {
                        foreach (CExportBatchRunLastShift objLink in objExportBatchRun.ExportBatchRunLastShifts)
                        {
                            // The window's end gets 59 seconds, so the whole end minute counts.
                            double dMinutes = Math.Round(Class.Global.g_GlobalData.CalculateClashingTimes(new DateTime(1900, 1, 1, objLink.FromHour, objLink.FromMinute, 0), new DateTime(1900, 1, 1, objLink.ToHour, objLink.ToMinute, 59), lstLogEntryInstance[0].StartTime, lstLogEntryInstance[0].EndTime, null) / 60, 2);
                            // The link's column receives the time. The first unlocked column, by
                            // ColumnIndex, with an enabled normal-rate type 1 shift gives it up.
                            CExportBatchRunExportBatchColumn objFromColumn = lstEmployeeBatchColumns.FirstOrDefault(x => !x.IsLocked && x.ExportBatchColumnID == objLink.ExportBatchColumnID);
                            CExportBatchRunExportBatchColumn objToColumn = lstEmployeeBatchColumns.OrderBy(x => x.ExportBatchColumn.ColumnIndex)
                                    .FirstOrDefault(x => !x.IsLocked && x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => y.UseNormalRate == true && y.ExportBatchColumnShiftTypeID == 1 && y.Shift.isDisabled == false) != null);

                            if (objFromColumn != null && objToColumn != null && objToColumn.IsLocked == false && objFromColumn.IsLocked == false)
                            {
                                objToColumn.Total = objToColumn.Total - dMinutes;
                                objToColumn.Save();

                                objFromColumn.Total = objFromColumn.Total + dMinutes;
                                objFromColumn.Save();

                                if (objCalculationThread.Log_ExportActive == true)
                                {
                                    objCalculationThread.Log_ExportAddEntry("" + Environment.NewLine + "<b>Last Shift Rule:</b><br />" + Environment.NewLine + "Normal time column: " + objToColumn.ExportBatchColumn.ColumnName + "<br />" + Environment.NewLine + "Add to column: " + objFromColumn.ExportBatchColumn.ColumnName + "<br />" + Environment.NewLine + "");
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When the allocation has no overtime, moves the total of every overtime column whose
        /// first shift's overtime multiplier is listed in the allocation's no-overtime rates into
        /// the first unlocked normal column, and zeroes those overtime columns.
        /// </summary>
        private void CheckAndApplyNoOvertimeRule(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            if (objLanvatiaDepartment.GroupAllocation.NoOvertime == true)
            {
                // The target is the first unlocked column, by ColumnIndex, that is forced to
                // normal time or has an enabled normal-rate type 1 shift.
                CExportBatchRunExportBatchColumn objColumn = lstEmployeeBatchColumns.OrderBy(x => x.ExportBatchColumn.ColumnIndex).FirstOrDefault(x => !x.IsLocked && (x.ExportBatchColumn.ForceAsNormalTime || x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => y.UseNormalRate && !y.Shift.isDisabled && y.ExportBatchColumnShiftTypeID == 1) != null));
                if (objColumn != null)
                {
                    foreach (CExportBatchRunExportBatchColumn objColumnOvertime in lstEmployeeBatchColumns.Where(x => x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => y.ExportBatchColumnShiftTypeID == 1 && !y.UseNormalRate && !y.Shift.isDisabled) != null))
                    {
                        // The rate is taken from the column's first shift entry only.
                        if (objLanvatiaDepartment.GroupAllocation.GroupAllocationNoOvertimeRates.FirstOrDefault(x => x.Rate == double.Parse(objColumnOvertime.ExportBatchColumn.ExportBatchColumnShifts.First().Shift.SalaryMultiplier_Overtime.ToString())) != null)
                        {
                            if (!objColumn.IsLocked && !objColumnOvertime.IsLocked)
                            {
                                double dTotal = objColumnOvertime.Total;
                                objColumn.Total += objColumnOvertime.Total;
                                objColumnOvertime.Total = 0;
                                objColumn.Date_LastCalculated = System.DateTime.Now;
                                objColumnOvertime.Date_LastCalculated = System.DateTime.Now;
                                if (objCalculationThread.Log_ExportActive == true)
                                {
                                    objCalculationThread.Log_ExportAddColumnTotal("No overtime rule: ", objColumn, objColumnOvertime.Total);
                                    objCalculationThread.Log_ExportMinusColumnTotal("No overtime rule: ", objColumnOvertime, objColumnOvertime.Total);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds the leave's hours of one day (HoursPerDay) for every paid leave day that is also a
        /// working day. Holidays count only when the leave includes them. Type 10 columns take only
        /// their matching leave types. Type 9 columns take all paid leave and any unpaid leave
        /// marked as counting towards normal hours.
        /// </summary>
        private void CheckAndApplyPaidLeaveRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            // The date literals are built with Date.GetSQLDate, as in the other queries here.
            string strSQL = "" + Environment.NewLine + "select * from tblleave " + Environment.NewLine +
                            "where exists " + Environment.NewLine + "    (select LeaveTypeID from tblLeaveType" + Environment.NewLine +
                            "        where (UnpaidLeave is null or UnpaidLeave = 0 or IsIncludeForNormalHourCalculation = 1) " + Environment.NewLine +
                            "                and tblLeaveType.LeaveTypeID = tblLeave.LeaveTypeID" + Environment.NewLine + "    )" + Environment.NewLine +
                            "and LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + Environment.NewLine +
                            "and LeaveTakenFrom <= '" + Date.GetSQLDate(objExportBatchRun.DateTo) + " 23:59:59'" + Environment.NewLine +
                            "and LeaveTakenTo >= '" + Date.GetSQLDate(objExportBatchRun.DateFrom) + " 00:00:00'" + Environment.NewLine;

            CLeaveList lstLeave = new CLeaveList(strSQL);
            // With no leave in the run, neither column type gets anything.
            if (lstLeave.Count == 0)
            {
                return;
            }

            // Type 10 columns: each column shift names a leave type, and only leave of that type
            // counts for the column.
            foreach (CExportBatchRunExportBatchColumn objColumn in GetListColumnOfShiftType(10, lstEmployeeBatchColumns))
            {
                foreach (CExportBatchColumnShift batchShift in objColumn.ExportBatchColumn.ExportBatchColumnShifts)
                {
                    if (lstLeave.Where(x => x.LeaveTypeID == batchShift.LeaveType.LeaveTypeID).Count() > 0)
                    {
                        // Example: leave Monday to Friday with 8 hours per day, all of them normal
                        // working days in the run, adds 40 to the column.
                        for (DateTime dtCurrent = objExportBatchRun.DateFrom.Date; dtCurrent.Date <= objExportBatchRun.DateTo.Date; dtCurrent = dtCurrent.AddDays(1))
                        {
                            foreach (CLeave objLeave in lstLeave.Where(x => x.LeaveTypeID == batchShift.LeaveType.LeaveTypeID && x.LeaveTakenFrom.Date <= dtCurrent.Date
                                && x.LeaveTakenTo.Date >= dtCurrent.Date))
                            {
                                bool isPublicHoliday = Class.Global.g_GlobalData.IsDayFallsinWorkingGroupHoliday(objLanvatiaEmployee, dtCurrent);
                                // Public holidays count only when the leave includes them.
                                if (isPublicHoliday == false || objLeave.IsIncludePublicHolidays == true)
                                {
                                    if (Class.Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(objLanvatiaEmployee, dtCurrent, true) == true)
                                    {
                                        // Adds the leave's share of hours for each day it covers.
                                        objColumn.Total = objColumn.Total + objLeave.HoursPerDay;
                                        if (objCalculationThread.Log_ExportActive == true)
                                        {
                                            objCalculationThread.Log_ExportAddColumnTotal("Paid leave rules: ", objColumn, objLeave.HoursPerDay);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// ExportBatchColumnShiftTypeID = 9 ("Normal Time Includes Paid Leave") ///
            foreach (CExportBatchRunExportBatchColumn objColumn in GetListColumnOfShiftType(9, lstEmployeeBatchColumns))
            {
                for (DateTime dtCurrent = objExportBatchRun.DateFrom.Date; dtCurrent.Date <= objExportBatchRun.DateTo.Date; dtCurrent = dtCurrent.AddDays(1))
                {
                    // Type 9 takes every leave read above, whatever its type. The type check
                    // repeats the query's filter.
                    foreach (CLeave objLeave in lstLeave.Where(x => ((x.LeaveType.UnpaidLeave == false) || (x.LeaveType.UnpaidLeave == true && x.LeaveType.IsIncludeForNormalHourCalculation == true))
                        && x.LeaveTakenFrom.Date <= dtCurrent.Date && x.LeaveTakenTo.Date >= dtCurrent.Date))
                    {
                        bool isPublicHoliday = Class.Global.g_GlobalData.IsDayFallsinWorkingGroupHoliday(objLanvatiaEmployee, dtCurrent);
                        if (isPublicHoliday == false || objLeave.IsIncludePublicHolidays == true)
                        {
                            if (Class.Global.g_GlobalData.IsDayFallsinWorkingGroupNormal(objLanvatiaEmployee, dtCurrent, true) == true)
                            {
                                objColumn.Total = objColumn.Total + objLeave.HoursPerDay;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds unpaid leave hours to type 11 columns. Type 9 columns already took the unpaid leave
        /// that counts towards normal hours in the paid leave rule. Days are counted only when
        /// CalculateDaysFromShifts finds hours on that day.
        /// </summary>
        private void CheckAndApplyUnpaidLeaveRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            /// ExportBatchColumnShiftTypeID = 11 ("Unpaid Leave") ///
            string strSQL = "" + Environment.NewLine + "select * from tblleave " + Environment.NewLine +
                            "where exists " + Environment.NewLine + "    (select LeaveTypeID from tblLeaveType" + Environment.NewLine +
                            "        where (UnpaidLeave = 1) " + Environment.NewLine +
                            "                and tblLeaveType.LeaveTypeID = tblLeave.LeaveTypeID" + Environment.NewLine + "    )" + Environment.NewLine +
                            "and LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID + Environment.NewLine +
                            "and LeaveTakenFrom <= '" + Date.GetSQLDate(objExportBatchRun.DateTo) + " 23:59:59'" + Environment.NewLine +
                            "and LeaveTakenTo >= '" + Date.GetSQLDate(objExportBatchRun.DateFrom) + " 00:00:00'" + Environment.NewLine;

            // Unpaid leave of the employee overlapping the run, by date.
            CLeaveList lstLeave = new CLeaveList(strSQL);

            // Each type 11 column counts leave of the types its shift entries name.
            foreach (CExportBatchRunExportBatchColumn objColumn in GetListColumnOfShiftType(11, lstEmployeeBatchColumns))
            {
                List<int> lstLeaveIDsUsed = new List<int>();
                foreach (CExportBatchColumnShift batchShift in objColumn.ExportBatchColumn.ExportBatchColumnShifts)
                {
                    if (lstLeave.Where(x => x.LeaveTypeID == batchShift.LeaveType.LeaveTypeID).Count() > 0)
                    {
                        for (DateTime dtCurrent = objExportBatchRun.DateFrom.Date; dtCurrent.Date <= objExportBatchRun.DateTo.Date; dtCurrent = dtCurrent.AddDays(1))
                        {
                            foreach (CLeave objLeave in lstLeave.Where(x => x.LeaveTypeID == batchShift.LeaveType.LeaveTypeID && x.LeaveTakenFrom.Date <= dtCurrent.Date && x.LeaveTakenTo.Date >= dtCurrent.Date))
                            {
                                bool isPublicHoliday = Class.Global.g_GlobalData.IsDayFallsinWorkingGroupHoliday(objLanvatiaEmployee, dtCurrent);
                                if (isPublicHoliday == false || objLeave.IsIncludePublicHolidays == true)
                                {
                                    // Hours for this single day from the employee's shifts. Only
                                    // whether the value is above zero matters; the amount added is
                                    // the leave's HoursPerDay.
                                    double dHours = CLeave.CalculateDaysFromShifts(dtCurrent, dtCurrent, objLeave.LanvatiaEmployeeID, objLeave.IsIncludePublicHolidays);

                                    if (dHours > 0)
                                    {
                                        objColumn.Total += objLeave.HoursPerDay;

                                        if (objCalculationThread.Log_ExportActive == true)
                                        {
                                            objCalculationThread.Log_ExportAddColumnTotal("Unpaid leave rules: ", objColumn, objLeave.HoursPerDay);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds the run's normal-hour shortfall from GetDifference to every type 7 column when the
        /// shortfall is above zero.
        /// </summary>
        private void CheckAndApplyShortTimeRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            /// ExportBatchColumnShiftTypeID = 7 ("Short Time Rule") ///
            if (objExportBatchRun.ExportBatch.ExportBatchColumns.FirstOrDefault(x => x.ExportBatchColumnShifts.FirstOrDefault(y => y.ExportBatchColumnShiftTypeID == 7) == null) == null)
            {
                return;
            }

            List<CExportBatchRunExportBatchColumn> lstNormalColumns = GetNormalColumnList(lstEmployeeBatchColumns);
            double dNormalTotal = objExportBatchRun.GetTotalNormal(lstNormalColumns);
            double dDifference = objExportBatchRun.GetDifference(objLanvatiaEmployee, objLanvatiaDepartment, lstNormalColumns, dNormalTotal);

            if (dDifference > 0)
            {
                foreach (CExportBatchRunExportBatchColumn objColumn in GetListColumnOfShiftType(7, lstEmployeeBatchColumns))
                {
                    // Multiplied by 60 because AddTotalToColumn divides by 60 and rounds to two
                    // places.
                    AddTotalToColumn(objColumn, dDifference * 60);
                }
            }
        }
        /// <summary>
        /// For each type 8 column with bonus time, adds bonus for the employee's instances in the
        /// run that fall on the column's bonus days and overlap its bonus window. With fixed
        /// BonusHours or BonusMinutes, a date gets that fixed amount once, however many instances
        /// overlap. Otherwise each instance gets its own overlap. Minutes go onto the instance's
        /// BonusTime, and hours go onto the column.
        /// </summary>
        private void CheckAndApplyBonusTimeRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            foreach (CExportBatchRunExportBatchColumn objColumn in GetListColumnOfShiftType(8, lstEmployeeBatchColumns).Where(x => x.ExportBatchColumn.HasBonusTime == true))
            {
                CExportBatchColumn objBatchColumn = objColumn.ExportBatchColumn;
                double dTotalBonus = 0;
                List<String> lstDatesProcessed = new List<string>();
                // Without time rules the instances are loaded from the stored daily summaries into
                // the thread's LogEntryInstanceList, which SaveCalculationObject saves later. One
                // already held keeps the bonus this calculation gave it; one newly loaded starts
                // from no bonus, since its stored bonus came from the last calculation.
                if (objCalculationThread.IncludeTimeRuleCalculation == false)
                {
                    foreach (CLogEntryInstance objStored in new CLogEntryInstanceList("" + Environment.NewLine +
                                                                                          "select * from tblLogentryinstance" + Environment.NewLine +
                                                                                          "where LogEntryInstanceID in" + Environment.NewLine + "(" +
                                                                                          Environment.NewLine +
                                                                                          "select tblLogEntryDailySummaryInstance.LogEntryInstnaceID from tblLogEntryDailySummary" +
                                                                                          Environment.NewLine +
                                                                                          "inner join tblLogEntryDailySummaryInstance on tblLogEntryDailySummary.LogEntryDailySummaryID = tblLogEntryDailySummaryInstance.LogEntryDailySummaryID" +
                                                                                          Environment.NewLine +
                                                                                          "where LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID +
                                                                                          " and RegistryDate >= '" + Date.GetSQLDate(objExportBatchRun.DateFrom) +
                                                                                          " " + Date.GetSQLTime(objExportBatchRun.DateFrom) + "' " + Environment.NewLine +
                                                                                          "and RegistryDate <= '" + Date.GetSQLDate(objExportBatchRun.DateTo) + " " +
                                                                                          Date.GetSQLTime(objExportBatchRun.DateTo) + "' " + Environment.NewLine +
                                                                                          ")" + Environment.NewLine).Where(x => !objCalculationThread.LogEntryInstanceList.Any(y => y.LogEntryInstanceID == x.LogEntryInstanceID)))
                    {
                        objStored.BonusTime = 0;
                        objCalculationThread.LogEntryInstanceList.Add(objStored);
                    }
                }

                foreach (CLogEntryInstance objInstance in objCalculationThread.LogEntryInstanceList.Where(x => x.InstanceDate >= objExportBatchRun.DateFrom && x.InstanceDate <= objExportBatchRun.DateTo))
                {
                    double dBonus = 0;
                    if (objBatchColumn.BonusHours > 0 || objBatchColumn.BonusMinutes > 0)
                    {
                        // A date that has already received a fixed bonus is skipped, so dBonus
                        // stays 0. Example: a fixed bonus of 1 hour and two overlapping instances
                        // on one day give 60 minutes to the first and none to the second.
                        if (!lstDatesProcessed.Contains(objInstance.InstanceDate.ToShortDateString()))
                        {
                            if (Class.Global.g_GlobalData.DayFallsInBonusDayGroup(DateTime.Parse(objInstance.InstanceDate.ToShortDateString()), objBatchColumn))
                            {
                                dBonus = Class.Global.g_GlobalData.CalculateClashingTimes(new DateTime(1901, 1, 1, objBatchColumn.BonusTime_FromHour, objBatchColumn.BonusTime_FromMinute, 0), new DateTime(1900, 1, 1, objBatchColumn.BonusTime_ToHour, objBatchColumn.BonusTime_ToMinute, 0), objInstance.StartTime, objInstance.EndTime, objBatchColumn);
                            }
                        }
                    }
                    else
                    {
                        if (Class.Global.g_GlobalData.DayFallsInBonusDayGroup(DateTime.Parse(objInstance.InstanceDate.ToShortDateString()), objBatchColumn))
                        {
                            dBonus = Class.Global.g_GlobalData.CalculateClashingTimes(new DateTime(1901, 1, 1, objBatchColumn.BonusTime_FromHour, objBatchColumn.BonusTime_FromMinute, 0), new DateTime(1900, 1, 1, objBatchColumn.BonusTime_ToHour, objBatchColumn.BonusTime_ToMinute, 0), objInstance.StartTime, objInstance.EndTime, objBatchColumn);
                        }
                    }

                    if (objBatchColumn.BonusHours > 0 || objBatchColumn.BonusMinutes > 0)
                    {
                        if (dBonus > 0)
                        {
                            // The overlap only decides whether the fixed amount applies. Its size
                            // is replaced here.
                            dBonus = new TimeSpan(objBatchColumn.BonusHours, objBatchColumn.BonusMinutes, 0).TotalMinutes;

                            if (dBonus > 0)
                            {
                                if (objBatchColumn.BonusHours > 0 || objBatchColumn.BonusMinutes > 0)
                                {
                                    lstDatesProcessed.Add(objInstance.InstanceDate.ToShortDateString());
                                }
                            }
                        }
                    }

                    // The column adds hours, while the instance keeps minutes.
                    dTotalBonus += (dBonus / 60);
                    objInstance.BonusTime = objInstance.BonusTime + dBonus;

                    if (objCalculationThread.Log_ExportActive == true)
                    {
                        if (dBonus > 0)
                        {
                            if (objInstance.Shift != null)
                            {
                                objCalculationThread.Log_ExportAddRecord("Bonus time added to log entry: " + IXLEVEX.Date.GetDateDisplay(objInstance.InstanceDate) + " - " + objInstance.Shift.DisplayName);
                            }
                            else
                            {
                                objCalculationThread.Log_ExportAddRecord("Bonus time added to log entry: " + IXLEVEX.Date.GetDateDisplay(objInstance.InstanceDate));
                            }
                        }
                    }
                }

                objColumn.Total += dTotalBonus;
                if (objCalculationThread.Log_ExportActive == true)
                {
                    if (dTotalBonus > 0) objCalculationThread.Log_ExportAddColumnTotal("Bonus time rule: ", objColumn, dTotalBonus);
                }
            }
        }
        private void CheckAndApplyBonusTimeRulesToNormalColumns(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns, CLogEntryInstanceList lstLogEntryInstances)
        {
        }
        /// <summary>
        /// Covers a normal-hour shortfall from overtime columns, taking rates from largest or from
        /// smallest as the allocation says. With neither set, nothing is moved. Any shortfall still
        /// left is then taken off the normal columns when the allocation subtracts short time from
        /// normal hours.
        /// </summary>
        private void CheckAndApplyMoveOvertimeToNormaltime(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            if (objLanvatiaDepartment == null)
            {
                return;
            }
            List<CExportBatchRunExportBatchColumn> lstNormalColumns = GetNormalColumnList(lstEmployeeBatchColumns);
            if (lstNormalColumns.Count() == 0)
            {
                return;
            }

            // All moved time goes into the first normal column in column order.
            CExportBatchRunExportBatchColumn objNormalColumn = lstNormalColumns.FirstOrDefault();
            double dNormalTotal = objExportBatchRun.GetTotalNormal(lstNormalColumns);
            // A positive difference is treated below as normal time still missing.
            double dDifference = objExportBatchRun.GetDifference(objLanvatiaEmployee, objLanvatiaDepartment, lstNormalColumns, dNormalTotal);
            int iCount = lstNormalColumns.Count();

            /// ExportBatchColumnShiftTypeID = 5 ("Move Overtime to Normal Time Columns") ///
            if (objLanvatiaDepartment.GroupAllocation.TakeHoursFromOvertime == true && dDifference > 0)
            {
                IEnumerable<CGroupAllocationSubtractRate> lstSubtactRates = null;
                if (objLanvatiaDepartment.GroupAllocation.TakeFromLargest == true)
                {
                    lstSubtactRates = objLanvatiaDepartment.GroupAllocation.GroupAllocationSubtractRates.OrderByDescending(x => x.Rate);
                }
                else if (objLanvatiaDepartment.GroupAllocation.TakeFromSmallest == true)
                {
                    lstSubtactRates = objLanvatiaDepartment.GroupAllocation.GroupAllocationSubtractRates.OrderBy(x => x.Rate);
                }

                if (lstNormalColumns.Count() > 0 && lstSubtactRates != null)
                {
                    double dTotal;
                    foreach (CGroupAllocationSubtractRate srate in lstSubtactRates)
                    {
                        // Unlocked columns with an enabled overtime-rate shift at this rate.
                        foreach (CExportBatchRunExportBatchColumn objColumnOvertime in lstEmployeeBatchColumns
                                                .Where(
                                                    x =>
                                                    x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(
                                                        y => y.UseNormalRate == false && y.Shift.isDisabled == false && y.Shift.SalaryMultiplier_Overtime == srate.Rate) !=
                                                    null && !x.IsLocked))
                        {
                            double dColumnOvertimeMinutes = objColumnOvertime.Total;
                            dTotal = dColumnOvertimeMinutes;
                            if (srate.GroupAllocation.MultiplyOvertimeByMultiplierFirst == true)
                            {
                                dTotal = dTotal * System.Convert.ToDouble(srate.Rate);
                            }
                            // Example with multiply-first: 4 overtime hours at 1.5 count as 6.
                            // Against a shortfall of 5, the normal column gets 5, the overtime
                            // column keeps (6 - 5) / 1.5, about 0.67, and the shortfall drops to
                            // 0. Without multiply-first, 4 fits in 5, so all 4 move and 1 is left.
                            if (dTotal <= dDifference && dDifference > 0)
                            {
                                dNormalTotal = dNormalTotal + dTotal;
                                objNormalColumn.Total = objNormalColumn.Total + dTotal;
                                objColumnOvertime.Total = 0;

                                if (objCalculationThread.Log_ExportActive == true)
                                {
                                    objCalculationThread.Log_ExportAddColumnTotal("Move " + objColumnOvertime.ExportBatchColumn.ColumnHeading + " to " + objNormalColumn.ExportBatchColumn.ColumnHeading + " time: ", objNormalColumn, dTotal);
                                    objCalculationThread.Log_ExportAddColumnTotal("Move " + objColumnOvertime.ExportBatchColumn.ColumnHeading + " to " + objNormalColumn.ExportBatchColumn.ColumnHeading + " time: ", objColumnOvertime, -dTotal);
                                }

                                dDifference = dDifference - dTotal;
                                dTotal = 0;
                            }
                            else if (dDifference > 0)
                            {
                                dNormalTotal = dNormalTotal + dDifference;
                                objNormalColumn.Total = objNormalColumn.Total + dDifference;
                                dTotal = dTotal - dDifference;
                                if (srate.GroupAllocation.MultiplyOvertimeByMultiplierFirst == true)
                                {
                                    // The remainder goes back to plain hours by dividing by the
                                    // column's first shift's overtime multiplier.
                                    objColumnOvertime.Total = dTotal / System.Convert.ToDouble(objColumnOvertime.ExportBatchColumn.ExportBatchColumnShifts.First().Shift.SalaryMultiplier_Overtime);
                                }
                                else
                                {
                                    objColumnOvertime.Total = dTotal;
                                }

                                if (objCalculationThread.Log_ExportActive == true)
                                {
                                    objCalculationThread.Log_ExportAddColumnTotal("Move " + objColumnOvertime.ExportBatchColumn.ColumnHeading + " to " + objNormalColumn.ExportBatchColumn.ColumnHeading + " time: ", objNormalColumn, dTotal);
                                    objCalculationThread.Log_ExportAddColumnTotal("Move " + objColumnOvertime.ExportBatchColumn.ColumnHeading + " to " + objNormalColumn.ExportBatchColumn.ColumnHeading + " time: ", objColumnOvertime, -dTotal);
                                }

                                dDifference = 0;
                            }
                        }
                    }
                }
            }

            /// ExportBatchColumnShiftTypeID = 6 ("Subtract Short Time from Normal Time Columns") ///
            double dTakenFromNormal = 0;
            // The shortfall left after the moves.
            if (dDifference > 0)
            {
                dTakenFromNormal = dDifference;
            }
            if (dTakenFromNormal > 0 && objLanvatiaDepartment.GroupAllocation.SubtractShortTimeFromNormalHours == true)
            {
                // Example: 1 hour left and normal columns of 0.5 and 3 become 0 and 2.5.
                double dTotalToRemove = dTakenFromNormal;

                foreach (CExportBatchRunExportBatchColumn objNormalBatchColumn in lstNormalColumns.Where(x => !x.IsLocked))
                {
                    if (objNormalBatchColumn.Total > 0)
                    {
                        if (dTotalToRemove > 0)
                        {
                            if (dTotalToRemove <= objNormalBatchColumn.Total)
                            {
                                objNormalBatchColumn.Total = objNormalBatchColumn.Total - dTotalToRemove;
                                dTotalToRemove = 0;
                            }
                            else
                            {
                                dTotalToRemove = dTotalToRemove - objNormalBatchColumn.Total;
                                objNormalBatchColumn.Total = 0;
                            }

                        }
                    }
                }
            }



            lstNormalColumns = null;
        }
        /// <summary>
        /// With the allocation's calendar setting, sets the first type 1 column to the fixed hours,
        /// less any amount by which the clock total fell short of the calendar hours. Example:
        /// fixed 173 and calendar 168 turn a clock total of 160 into 165, and 170 into 173.
        /// </summary>
        private void CheckAndApplySetToCalendarTimesRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            if (objLanvatiaDepartment == null)
            {
                return;
            }

            /// ExportBatchColumnShiftTypeID = 1 ("(TOTAL) Clock Hours") ///
            if (objLanvatiaDepartment.GroupAllocation.TotalClockTimeToCalenderTime == true)
            {
                CExportBatchRunExportBatchColumn objClockHoursColumn = GetFirstColumnOfShiftType(1, lstEmployeeBatchColumns);

                if (objClockHoursColumn != null)
                {
                    double dWorkingDays = System.Convert.ToInt32(Class.Global.g_GlobalData.WorkingDays(objLanvatiaDepartment, objExportBatchRun.DateFrom, objExportBatchRun.DateTo));
                    // Counts from the run start.
                    double dCalendarHours = Class.Global.g_GlobalData.HoursRequiredByCalendarDays(objLanvatiaDepartment, objExportBatchRun.DateFrom, objExportBatchRun.DateTo);
                    double dFixedHours = objLanvatiaDepartment.GroupAllocation.TotalFixedHours;
                    double dTotal = objClockHoursColumn.Total;

                    double dDifference = 0;
                    if (objClockHoursColumn.Total < dCalendarHours)
                    {
                        dDifference = dCalendarHours - objClockHoursColumn.Total;
                    }
                    objClockHoursColumn.Total = dFixedHours - dDifference;

                    if (objCalculationThread.Log_ExportActive == true)
                    {
                        objCalculationThread.Log_ExportAddColumnTotal("Set to calendar times rule: ", objClockHoursColumn, dFixedHours - dDifference);
                    }
                }
            }
        }
        /// <summary>
        /// Moves normal hours above the requirement into an overtime column. The target is the
        /// overtime column, with a multiplier above 1, that has the lowest multiplier not in the
        /// no-overtime rates. With shift overtime on, it is instead the overtime column for the
        /// same shift and multiplier as the first normal column that holds time.
        /// </summary>
        private void CheckAndApplyMoveNormaltimeToOvertimeRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            if (objLanvatiaDepartment == null)
            {
                return;
            }

            if (objLanvatiaDepartment.GroupAllocation.AddNormalTimeToOvertime == true || objLanvatiaDepartment.GroupAllocation.AddNormalTimeToShiftOvertime == true)
            {
                List<CExportBatchRunExportBatchColumn> lstNormalColumns = GetNormalColumnList(lstEmployeeBatchColumns);
                if (lstNormalColumns.Count() == 0)
                {
                    return;
                }

                // No-overtime rates exclude columns only when the allocation has no overtime set;
                // otherwise the list stays empty.
                CGroupAllocationNoOvertimeRateList lstNoOvertimeRates = new CGroupAllocationNoOvertimeRateList(false);
                if (objLanvatiaDepartment.GroupAllocation.NoOvertime == true)
                {
                    lstNoOvertimeRates = objLanvatiaDepartment.GroupAllocation.GroupAllocationNoOvertimeRates;
                }

                List<CExportBatchRunExportBatchColumn> lstBatchRunExportBatchColumns =
                    lstEmployeeBatchColumns.Where(x => x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => y.UseNormalRate == false && y.Shift.isDisabled == false && y.Shift.SalaryMultiplier_Overtime > 1) != null).ToList();

                CExportBatchRunExportBatchColumn objContainerColumn = null;

                if (objLanvatiaDepartment.GroupAllocation.AddNormalTimeToOvertime == true)
                {
                    // Lowest overtime multiplier first, so the break below keeps the cheapest
                    // allowed column.
                    foreach (CExportBatchRunExportBatchColumn ecvTemp in lstBatchRunExportBatchColumns.OrderBy(x => x.ExportBatchColumn.ExportBatchColumnShifts.First().Shift.SalaryMultiplier_Overtime))
                    {
                        if (lstNoOvertimeRates.FirstOrDefault(x => x.Rate == System.Convert.ToDouble(ecvTemp.ExportBatchColumn.ExportBatchColumnShifts.First().Shift.SalaryMultiplier_Overtime)) == null)
                        {
                            objContainerColumn = ecvTemp;
                            break;
                        }
                    }
                }                

                // Nothing moves unless there is a target column or shift overtime is on.
                if (objContainerColumn != null || objLanvatiaDepartment.GroupAllocation.AddNormalTimeToShiftOvertime == true)
                {
                    double dNormalTotal = objExportBatchRun.GetTotalNormal(lstNormalColumns);
                    double dDifference = objExportBatchRun.GetDifference(objLanvatiaEmployee, objLanvatiaDepartment, lstNormalColumns, dNormalTotal);
                    dDifference = (dDifference * -1); //// Has to be reversedn, its a minus value we want to add

                    // Time is taken from this one column only.
                    CExportBatchRunExportBatchColumn objNormalColumn = lstNormalColumns.FirstOrDefault(x => x.Total > 0);

                    //// Last resort, get two columns with normal shift multipliers, and perform the move
                    if (objNormalColumn != null && objNormalColumn.IsLocked == false)
                    {

                        if (objLanvatiaDepartment.GroupAllocation.AddNormalTimeToShiftOvertime == true)
                        {
                            CExportBatchRunExportBatchColumn objEcvClone =
                                lstBatchRunExportBatchColumns.FirstOrDefault(
                                    x =>
                                    x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(
                                        y =>
                                        y.Shift.SalaryMultiplier_Overtime ==
                                        objNormalColumn.ExportBatchColumn.ExportBatchColumnShifts.First().Shift.SalaryMultiplier_Overtime &&
                                        y.Shift.ShiftID == objNormalColumn.ExportBatchColumn.ExportBatchColumnShifts.First().Shift.ShiftID) != null);

                            if (objEcvClone != null)
                            {
                                objContainerColumn = objEcvClone;
                            }
                        }

                        int lstNormalCols = lstNormalColumns.Count();

                        // Only an excess over the requirement is moved, and only when there is
                        // normal time and a target.
                        if (dDifference > 0 && dNormalTotal > 0 && objContainerColumn != null)
                        {
                            // Example: an excess of 3 with 2 in the normal column moves 2 and
                            // leaves 1. The next pass finds the column empty and stops, so the
                            // last 1 stays where it is.
                            while (dDifference > 0)
                            {
                                if (objNormalColumn.Total >= dDifference && dDifference > 0)
                                {
                                    dNormalTotal = dNormalTotal - dDifference;
                                    objNormalColumn.Total = objNormalColumn.Total - dDifference;
                                    objContainerColumn.Total = objContainerColumn.Total + dDifference;
                                    if (objCalculationThread.Log_ExportActive == true)
                                    {
                                        objCalculationThread.Log_ExportAddColumnTotal("Move normal time to overtime: ", objNormalColumn, -dDifference);
                                        objCalculationThread.Log_ExportAddColumnTotal("Move normal time to overtime: ", objContainerColumn, dDifference);
                                    }
                                    dDifference = 0;
                                }
                                else if (dDifference > 0 && objNormalColumn.Total > 0)
                                {
                                    double dToRemove = objNormalColumn.Total;
                                    dDifference = dDifference - dToRemove;
                                    objNormalColumn.Total = 0;
                                    objContainerColumn.Total = objContainerColumn.Total + dToRemove;
                                    if (objCalculationThread.Log_ExportActive == true)
                                    {
                                        objCalculationThread.Log_ExportAddColumnTotal("Move normal time to overtime: ", objNormalColumn, -dToRemove);
                                        objCalculationThread.Log_ExportAddColumnTotal("Move normal time to overtime: ", objContainerColumn, dToRemove);
                                    }
                                    dNormalTotal = dNormalTotal - dToRemove;

                                }
                                else
                                {
                                    dDifference = 0;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Caps total normal time at the run's custom required hours or the allocation maximum.
        /// The excess is taken off the unlocked normal columns in column order.
        /// </summary>
        private void CheckAndApplyMaximumHoursRules(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            if (objLanvatiaDepartment == null)
            {
                return;
            }

            if (objLanvatiaDepartment.GroupAllocation.MaximumNormalHours > 0)
            {
                List<CExportBatchRunExportBatchColumn> lstNormalColumns = GetNormalColumnList(lstEmployeeBatchColumns);
                if (lstNormalColumns.Count() == 0)
                {
                    return;
                }

                double dNormalTotal = objExportBatchRun.GetTotalNormal(lstNormalColumns);
                double dMaximumToUse = 0;

                if (objExportBatchRun.UseCustomRequiredHours == true)
                {
                    dMaximumToUse = objExportBatchRun.RequiredHours;
                }
                else
                {
                    dMaximumToUse = System.Convert.ToDouble(objLanvatiaDepartment.GroupAllocation.MaximumNormalHours);
                }

                // Example: a normal total of 180 with a maximum of 173 takes 7 off, first from the
                // first unlocked normal column with time, then from the next.
                if (dNormalTotal > dMaximumToUse)
                {
                    double dTotalToRemove = dNormalTotal - dMaximumToUse;
                    foreach (CExportBatchRunExportBatchColumn objColumn in lstNormalColumns.Where(x => x.Total > 0 && !x.IsLocked))
                    {
                        double dRemove = Math.Min(objColumn.Total, dTotalToRemove);
                        objColumn.Total = objColumn.Total - dRemove;
                        dTotalToRemove = dTotalToRemove - dRemove;
                    }
                }

                lstNormalColumns = null;
            }
        }

        /// <summary>
        /// Adds hours to exception columns for each daily summary of one of the column's shifts.
        /// Less-than columns get the shortfall below their hour threshold. Greater-than columns get
        /// the extra that comes from weighting the minutes.
        /// </summary>
        private void CheckApplyExceptionColumnRules(List<CLogEntryDailySummary> lstDailySummaries, CExportBatchRunExportBatchColumnList lstEmployeeBatchColumns)
        {
            /// ExportBatchColumnShiftTypeID = 15 ("Exception Column Less Than Hours") ///
            foreach (CExportBatchRunExportBatchColumn objERowColumn in lstEmployeeBatchColumns.Where(x => x.ExportBatchColumn.ExceptionTime_LessThan > 0))
            {
                CExportBatchColumn objColumn = objERowColumn.ExportBatchColumn;

                foreach (CLogEntryDailySummary objDailySummary in lstDailySummaries)
                {
                    if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ShiftID == objDailySummary.ShiftID) != null)
                    {
                        double dTotalMinutes = objDailySummary.TotalTime;
                        double dHourRequired = System.Convert.ToDouble(objColumn.ExceptionTime_LessThan) * 60;
                        // Example: a threshold of 8 hours and a summary of 420 minutes add 60
                        // minutes, or 1.00 hour.
                        if (dTotalMinutes < dHourRequired)
                        {
                            double dDifference = dHourRequired - dTotalMinutes;

                            objERowColumn.Total = objERowColumn.Total + (System.Math.Round(dDifference / 60, 2)); //// This is HOUR value we need to add
                        }
                    }
                }
            }

            foreach (CExportBatchRunExportBatchColumn objERowColumn in lstEmployeeBatchColumns.Where(x => x.ExportBatchColumn.ExceptionTime_GreaterThan > 0))
            {
                CExportBatchColumn objColumn = objERowColumn.ExportBatchColumn;

                foreach (CLogEntryDailySummary objDailySummary in lstDailySummaries)
                {
                    if (objColumn.ExportBatchColumnShifts.FirstOrDefault(x => x.ShiftID == objDailySummary.ShiftID) != null)
                    {
                        double dTotalMinutes = objDailySummary.TotalTime;
                        double dLessThanTime = System.Convert.ToDouble(objColumn.ExceptionTime_GreaterThan);
                        double dMultiplyByLTA = System.Convert.ToDouble(objColumn.ExceptionTime_GreaterThanMultiplyFirst) * 60;
                        double dMultiplyByBy = System.Convert.ToDouble(objColumn.ExceptionTime_GreaterThanMultiplyFirstBy);
                        double dMultiplyRestBy = System.Convert.ToDouble(objColumn.ExceptionTime_GreaterThanRestBy);

                        // Example: 600 minutes, a first block of 480 at 1.0 and the rest at 1.5
                        // gives 180 + 480 = 660, so 60 minutes, or 1.00 hour, is added. The
                        // total must be above the greater-than threshold for anything to be added.
                        double dGreaterThanTimeUsed = (Math.Max(0, dTotalMinutes - dMultiplyByLTA) * dMultiplyRestBy);
                        double dLessThanTimeUsed = (Math.Min(dTotalMinutes, dMultiplyByLTA) * dMultiplyByBy);
                        double dTotalMinutesUsed = (dLessThanTimeUsed + dGreaterThanTimeUsed);
                        double dDifference = (dTotalMinutesUsed - dTotalMinutes);

                        if (dTotalMinutes > dLessThanTime * 60)
                        {
                            objERowColumn.Total = objERowColumn.Total + (System.Math.Round(dDifference / 60, 2)); //// This is HOUR value we need to add
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scales the payroll hours by the share of required hours worked and writes the result
        /// into the first unlocked normal-rate column that counts as normal, replacing its total.
        /// Example: required 160, normal 120 and payroll 173.33 give a factor of 0.75 and a total
        /// of 130.00.
        /// </summary>
        private void CheckAndApplyNormalPayrollHoursCalculationRule(FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CLanvatiaEmployee objLanvatiaEmployee, CLanvatiaDepartment objLanvatiaDepartment, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            if (objExportBatchRun.UseClockPayrollCombinationHours)
            {
                List<CExportBatchRunExportBatchColumn> lstNormalColumns = GetNormalColumnList(lstEmployeeBatchColumns);
                
                if (lstNormalColumns.Count() == 0)
                {
                    return;
                }

                double dRequiredHours = objExportBatchRun.RequiredHours;
                double dPayrollHours = objExportBatchRun.PayRollRequiredHours;
                double dNormalTotal = objExportBatchRun.GetTotalNormal(lstNormalColumns);

                // Nothing changes when there is no normal total or no required hours, which also
                // keeps the division below from dividing by zero.
                if (dNormalTotal == 0 || dRequiredHours == 0)
                {
                    return;
                }

                // Can be null when no column qualifies, and then nothing is changed.
                CExportBatchRunExportBatchColumn objFromColumn = lstEmployeeBatchColumns.FirstOrDefault(x => 
                    x.IsLocked == false && x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => y.UseNormalRate == true && y.Shift.CountAsNormalShift == true && y.Shift.isDisabled == false) != null && x.IsLocked == false);
                if (objFromColumn == null)
                {
                    return;
                }
                // Share of required hours actually recorded as normal time.
                double dFactor = dNormalTotal / dRequiredHours;
                objFromColumn.Total = System.Math.Round(dPayrollHours * dFactor, 2);
                if (objCalculationThread.Log_ExportActive == true)
                {
                    objCalculationThread.Log_ExportAddColumnTotal("Apply normal payroll hours calculation rule: " + dPayrollHours.ToString("f2") + " x " + dFactor.ToString("f2"), objFromColumn, objFromColumn.Total);
                }
                lstNormalColumns = null;
            }
        }
        #endregion

        #region Export Data Helpers
        #region Column Helpers
        /// <summary>
        /// First unlocked column, by ColumnIndex, that has a shift entry of the given type, or null
        /// if there is none.
        /// </summary>
        private CExportBatchRunExportBatchColumn GetFirstColumnOfShiftType(int iColumnShiftTypeID, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            CExportBatchRunExportBatchColumn objColumn = lstEmployeeBatchColumns.OrderBy(x => x.ExportBatchColumn.ColumnIndex)
                .FirstOrDefault(x => !x.IsLocked && x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => y.ExportBatchColumnShiftTypeID == iColumnShiftTypeID) != null);
            return objColumn;
        }
        /// <summary>
        /// All unlocked columns that have a shift entry of the given type, in ColumnIndex order.
        /// </summary>
        private List<CExportBatchRunExportBatchColumn> GetListColumnOfShiftType(int iColumnShiftTypeID, List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            List<CExportBatchRunExportBatchColumn> lstBatchRunExportBatchColumns = lstEmployeeBatchColumns.OrderBy(x => x.ExportBatchColumn.ColumnIndex)
                .Where(x => !x.IsLocked && x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => y.ExportBatchColumnShiftTypeID == iColumnShiftTypeID) != null).ToList();
            return lstBatchRunExportBatchColumns;
        }
        #endregion

        /// <summary>
        /// Department of the first day in the range that has one, or null when there is none.
        /// </summary>
        private CLanvatiaDepartment GetActiveDepartment(CLanvatiaEmployee objLanvatiaEmployee, DateTime dtFrom, DateTime dtTo)
        {
            for (DateTime dtCurrent = dtFrom; dtCurrent.Date <= dtTo.Date; dtCurrent = dtCurrent.AddDays(1))
            {
                CLanvatiaDepartment objLanvatiaDepartment = objLanvatiaEmployee.ActiveDepartmentAtDate(dtCurrent);
                if (objLanvatiaDepartment != null)
                {
                    return objLanvatiaDepartment;
                }
            }

            return null;
        }
        /// <summary>
        /// Finds the run for the day through the employee's active department and the first enabled
        /// batch linked to it whose company number matches the employee's company ID. When a run is
        /// found, it loads the employee's stored columns for that run and adds any missing ones.
        /// The out list is never null, and it stays empty when no run is found.
        /// </summary>
        private CExportBatchRun GetExportBatchRunForDay(CLanvatiaEmployee objLanvatiaEmployee, FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, DateTime dtDay, out CExportBatchRunExportBatchColumnList lstExportBatchRunExportBatchColumnList)
        {
            CLanvatiaDepartment objLanvatiaDepartment = objLanvatiaEmployee.ActiveDepartmentAtDate(dtDay);
            CExportBatchRun objExportBatchRun = null;

            lstExportBatchRunExportBatchColumnList = new CExportBatchRunExportBatchColumnList(false);
            if (objLanvatiaDepartment != null && objLanvatiaDepartment.ExportBatchLanvatiaDepartments.Count > 0)
            {
                CExportBatchLanvatiaDepartment objBatchLanvatiaDepartment = objLanvatiaDepartment.ExportBatchLanvatiaDepartments.FirstOrDefault(x => x.ExportBatch.CompanyNo == objLanvatiaEmployee.VIPCompanyID && x.ExportBatch.IsDisabled == false);
                if (objBatchLanvatiaDepartment != null)
                {
                    CExportBatch objExportBatch = objBatchLanvatiaDepartment.ExportBatch;
                    objExportBatchRun = objExportBatch.GetExportBatchRun(dtDay, objLanvatiaDepartment);
                    if (objExportBatchRun != null)
                    {
                        CExportBatchColumnList lstEmployeeBatchColumns = new CExportBatchColumnList("select * from tblExportBatchColumn where ExportBatchID = " + objExportBatchRun.ExportBatchID);
                        // Stored columns are loaded for this employee and this run only.
                        lstExportBatchRunExportBatchColumnList = new CExportBatchRunExportBatchColumnList("select * from tblExportBatchRunExportBatchColumn where ExportBatchRunID = " + objExportBatchRun.ExportBatchRunID + " and LanvatiaEmployeeID = " + objLanvatiaEmployee.LanvatiaEmployeeID);
                        VerifyColumnsCreated(objLanvatiaEmployee, objExportBatchRun, lstExportBatchRunExportBatchColumnList, lstEmployeeBatchColumns, objCalculationThread);
                    }
                }
            }

            return objExportBatchRun;
        }

        /// <summary>
        /// Unlocked columns that are forced to normal time, or that have a normal-rate entry whose
        /// shift counts as normal and is enabled, or a normal-rate entry with ShiftID 0, in
        /// ColumnIndex order.
        /// </summary>
        private List<CExportBatchRunExportBatchColumn> GetNormalColumnList(List<CExportBatchRunExportBatchColumn> lstEmployeeBatchColumns)
        {
            List<CExportBatchRunExportBatchColumn> lstNormalColumns = lstEmployeeBatchColumns.Where(x => !x.IsLocked && 
                (x.ExportBatchColumn.ForceAsNormalTime || x.ExportBatchColumn.ExportBatchColumnShifts.FirstOrDefault(y => (y.UseNormalRate == true && y.Shift.CountAsNormalShift == true && y.Shift.isDisabled == false)
                || (y.UseNormalRate == true && y.ShiftID == 0)) != null))
                .OrderBy(x => x.ExportBatchColumn.ColumnIndex).ToList();

            return lstNormalColumns;
        }

        /// <summary>
        /// Converts minutes to hours rounded to two places before adding: 487 minutes adds 8.12.
        /// </summary>
        private void AddTotalToColumn(CExportBatchRunExportBatchColumn objColumn, double dTotal)
        {
            ////Without the rounding the column total may come out wrong.
            double dShiftTotal = Math.Round((dTotal / 60),2);

            objColumn.Total = objColumn.Total + (Math.Round(dShiftTotal,2));
        }
        #endregion

        #region Export Calculation Functions
        #region Register Daily Log Entry
        /// <summary>
        /// Adds one daily summary to the run's columns: its normal minutes to the normal-rate
        /// column for its shift and its overtime minutes to the overtime column, both as hours, and
        /// both again to the type 9 column. Columns for paid leave linked to the summary are
        /// registered but get no total here; their hours come from the paid-leave rule. A link
        /// record is queued for each shift column that receives the summary.
        /// </summary>
        public void RegisterDailyLogEntry(CLogEntryDailySummary objLogEntry, FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CExportBatchRunExportBatchColumnList lstExportBatchRunExportBatchColumnList)
        {
            /// Find Normal & Overtime for Department 
            CExportBatchColumn objNormalColumn = objExportBatchRun.ExportBatch.ExportBatchColumns.FirstOrDefault(x => x.ExportBatchColumnShifts.FirstOrDefault(y => y.ShiftID == objLogEntry.ShiftID && y.UseNormalRate == true && y.Shift.isDisabled == false) != null);
            CExportBatchColumn objOvertimeColumn = objExportBatchRun.ExportBatch.ExportBatchColumns.FirstOrDefault(x => x.ExportBatchColumnShifts.FirstOrDefault(y => y.ShiftID == objLogEntry.ShiftID && y.UseNormalRate == false && y.Shift.isDisabled == false) != null);
            // First batch column with a type 9 entry.
            CExportBatchColumn objLeaveColumn = objExportBatchRun.ExportBatch.ExportBatchColumns.FirstOrDefault(x => x.ExportBatchColumnShifts.FirstOrDefault(y => y.ExportBatchColumnShiftTypeID == 9) != null);

            //// We need to total all paid leave
            CExportBatchRunExportBatchColumn objClmnLeave = null;
            if (objLeaveColumn != null)
            {
                //// Find Leave Daily Summary Stuff
                objClmnLeave = GetExportBatchRunColumn(objLogEntry.LanvatiaEmployee, objCalculationThread, objExportBatchRun, lstExportBatchRunExportBatchColumnList, objLeaveColumn);

            }

            if (objClmnLeave != null)
            {
                // Registers the type 9 column with the record for saving and adds it to the
                // employee's list.
                objCalculationThread.AddExportBatchRunColumn(objClmnLeave);
                if (!lstExportBatchRunExportBatchColumnList.Contains(objClmnLeave))
                {
                    lstExportBatchRunExportBatchColumnList.Add(objClmnLeave);
                }
            }

            //// Other Paid Leave Columns Where Exists
            foreach (CLogEntryDailySummaryLeave objLeaveLink in objLogEntry.LogEntryDailySummaryLeaves.Where(x => x.LogEntryDailySummary.RegistryDate >= objExportBatchRun.DateFrom && x.LogEntryDailySummary.RegistryDate <= objExportBatchRun.DateTo && !x.LogEntryDailySummary.IsLocked && x.Leave.LeaveType.UnpaidLeave == false))
            {
                // Each paid leave link of this summary within the run maps to the first batch
                // column with an enabled entry for that leave's type.
                CExportBatchColumn objColumn = objExportBatchRun.ExportBatch.ExportBatchColumns.FirstOrDefault(x => x.ExportBatchColumnShifts.FirstOrDefault(y => !y.Shift.isDisabled && y.LeaveTypeID == objLeaveLink.Leave.LeaveTypeID) != null);
                CExportBatchRunExportBatchColumn objClmn = null;
                //// Find Leave Daily Summary Stuff
                if (objColumn != null)
                {
                    objClmn = GetExportBatchRunColumn(objLogEntry.LanvatiaEmployee, objCalculationThread, objExportBatchRun, lstExportBatchRunExportBatchColumnList, objColumn);
                }

                if (objClmn != null && !objClmn.IsLocked)
                {
                    objCalculationThread.AddExportBatchRunColumn(objClmn);
                    if (!lstExportBatchRunExportBatchColumnList.Contains(objClmn))
                    {
                        lstExportBatchRunExportBatchColumnList.Add(objClmn);
                    }
                }
            }

            // Without a column for the summary's shift, only the leave columns above are
            // registered.
            if (objNormalColumn == null && objOvertimeColumn == null)
            {
                return;
            }

            CExportBatchRunExportBatchColumn objClmnNormal = null;
            CExportBatchRunExportBatchColumn objClmnOvertime = null;

            if (objNormalColumn != null)
            {
                objClmnNormal = GetExportBatchRunColumn(objLogEntry.LanvatiaEmployee, objCalculationThread, objExportBatchRun, lstExportBatchRunExportBatchColumnList, objNormalColumn);
            }
            if (objOvertimeColumn != null)
            {
                objClmnOvertime = GetExportBatchRunColumn(objLogEntry.LanvatiaEmployee, objCalculationThread, objExportBatchRun, lstExportBatchRunExportBatchColumnList, objOvertimeColumn);
            }

            if (objClmnNormal != null && !objClmnNormal.IsLocked)
            {
                if (objLogEntry.NormalTime > 0)
                {
                    AddTotalToColumn(objClmnNormal, objLogEntry.NormalTime);
                }

                // The link is queued even when the summary has no normal time.
                objCalculationThread.ExportBatchRunColumnLogEntryDailySummaryList.Add(new FENTEVEX.TimeFactory.CCalculationThreads.CExportBatchRunColumnDailySummary(objClmnNormal, objLogEntry));

                if (objCalculationThread.Log_ExportActive == true)
                {
                    objCalculationThread.Log_ExportAddColumnTotal(objLogEntry, objClmnNormal, objLogEntry.NormalTime);
                }

                if (!lstExportBatchRunExportBatchColumnList.Contains(objClmnNormal))
                {
                    lstExportBatchRunExportBatchColumnList.Add(objClmnNormal);
                }
            }


            // Shifts with NoOvertime never put overtime into a column.
            if (objClmnOvertime != null && !objClmnOvertime.IsLocked && !objLogEntry.Shift.NoOvertime)
            {
                if (objLogEntry.Overtime > 0)
                {
                    AddTotalToColumn(objClmnOvertime, objLogEntry.Overtime);
                }

                objCalculationThread.ExportBatchRunColumnLogEntryDailySummaryList.Add(new FENTEVEX.TimeFactory.CCalculationThreads.CExportBatchRunColumnDailySummary(objClmnOvertime, objLogEntry));

                if (objCalculationThread.Log_ExportActive == true)
                {
                    objCalculationThread.Log_ExportAddColumnTotal(objLogEntry, objClmnOvertime, objLogEntry.Overtime);
                }

                if (!lstExportBatchRunExportBatchColumnList.Contains(objClmnOvertime))
                {
                    lstExportBatchRunExportBatchColumnList.Add(objClmnOvertime);
                }
            }

            ///// Normal Time Includes Paid Leave
            ///// ExportBatchColumnShiftTypeID = 9 ("Normal Time Includes Paid Leave")
            if (objClmnLeave != null && !objClmnLeave.IsLocked)
            {
                // Type 9 receives worked time here and paid leave in CheckAndApplyPaidLeaveRules.
                if (objLogEntry.NormalTime > 0)
                {
                    AddTotalToColumn(objClmnLeave, objLogEntry.NormalTime);
                }
                if (objLogEntry.Overtime > 0 && !objLogEntry.Shift.NoOvertime)
                {
                    AddTotalToColumn(objClmnLeave, objLogEntry.Overtime);
                }
            }
        }
        #endregion

        #region Register Column
        /// <summary>
        /// Finds the employee's run column for a batch column in the given list. If there is none,
        /// it creates an unlocked one, registers it with the record and the run, and logs the
        /// creation. The new column is not added to the list here; the callers add it.
        /// </summary>
        private CExportBatchRunExportBatchColumn GetExportBatchRunColumn(CLanvatiaEmployee objLanvatiaEmployee, FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread, CExportBatchRun objExportBatchRun, CExportBatchRunExportBatchColumnList lstExportBatchRunExportBatchColumnList, CExportBatchColumn objExportColumn)
        {
            CExportBatchRunExportBatchColumn objExportBatchColumn = lstExportBatchRunExportBatchColumnList.FirstOrDefault(x => x.ExportBatchColumnID == objExportColumn.ExportBatchColumnID);
            if (objExportBatchColumn == null)
            {
                objExportBatchColumn = new CExportBatchRunExportBatchColumn();
                objExportBatchColumn.Date_LastCalculated = DateTime.Now;
                objExportBatchColumn.DateStart = objExportBatchRun.DateFrom;
                objExportBatchColumn.DateEnd = objExportBatchRun.DateTo;
                objExportBatchColumn.ExportBatchColumnID = objExportColumn.ExportBatchColumnID;
                objExportBatchColumn.ExportBatchColumn = objExportColumn;
                objExportBatchColumn.ExportBatchRunID = objExportBatchRun.ExportBatchRunID;
                objExportBatchColumn.ExportBatchRun = objExportBatchRun;
                objExportBatchColumn.IsLocked = false;
                objExportBatchColumn.LanvatiaEmployeeID = objLanvatiaEmployee.LanvatiaEmployeeID;
                objExportBatchColumn.LanvatiaEmployee = objLanvatiaEmployee;

                objCalculationThread.AddExportBatchRunColumn(objExportBatchColumn);
                objExportBatchRun.ExportBatchRunExportBatchColumns.Add(objExportBatchColumn);
                if (objCalculationThread.Log_ExportActive == true)
                {
                    objCalculationThread.Log_ExportAddH3Entry(objExportColumn.ColumnName + " created for " + objLanvatiaEmployee.FirstnameAndSurname);
                }
            }
            return objExportBatchColumn;
        }
        /// <summary>
        /// Creates an empty, unlocked run column for every batch column the employee does not have
        /// yet, and registers it with the record, the run and the list, so that later lookups find
        /// a column for every batch column.
        /// </summary>
        public void VerifyColumnsCreated(CLanvatiaEmployee objLanvatiaEmployee, CExportBatchRun objExportBatchRun,
            CExportBatchRunExportBatchColumnList lstExportBatchRunExportBatchColumnList, CExportBatchColumnList lstExportBatchColumns, FENTEVEX.TimeFactory.CCalculationThreads objCalculationThread)
        {
            foreach (CExportBatchColumn objExportBatchColumn in lstExportBatchColumns)
            {
                if (lstExportBatchRunExportBatchColumnList.FirstOrDefault(x => x.ExportBatchColumnID == objExportBatchColumn.ExportBatchColumnID) == null)
                {
                    CExportBatchRunExportBatchColumn ecv = new CExportBatchRunExportBatchColumn();
                    ecv.LanvatiaEmployeeID = objLanvatiaEmployee.LanvatiaEmployeeID;
                    ecv.DateStart = objExportBatchRun.DateFrom;
                    ecv.DateEnd = objExportBatchRun.DateTo;
                    ecv.ExportBatchColumnID = objExportBatchColumn.ExportBatchColumnID;
                    ecv.ExportBatchRunID = objExportBatchRun.ExportBatchRunID;
                    ecv.IsLocked = false;
                    ecv.TextValue = "";
                    ecv.Total = 0;
                    ecv.Date_LastCalculated = DateTime.Now;

                    objCalculationThread.AddExportBatchRunColumn(ecv);
                    objExportBatchRun.ExportBatchRunExportBatchColumns.Add(ecv);
                    lstExportBatchRunExportBatchColumnList.Add(ecv);
                }
            }
        }
        #endregion
        #endregion
    }
}
