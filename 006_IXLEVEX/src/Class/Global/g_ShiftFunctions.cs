/*
 * Picks the shift that a clock punch from dtStart to dtEnd belongs to. DetermineShift loads the
 * shift groups for the group allocation of the employee's department at the start date, in
 * ascending SalaryMultiplier order. It keeps those that pass DayFallsinGroup or the group's
 * special days, do not fall on an exception day and satisfy g_GlobalData.ShiftEncapsulateTimes.
 * The first kept shift that does not use weighting is returned at once. Otherwise the kept shifts
 * are scored with DetermineShiftWeight and the heaviest wins, with ties and near-ties settled by
 * the previous log entry or by the closest start time. It returns null when no department is
 * active or nothing qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXLEVEX.Class.Global
{
    public class g_ShiftFunctions
    {
        /// <summary>
        /// A start and end pair that DetermineShiftWeight uses for the pieces of an interval once
        /// it has been split at midnight.
        /// </summary>
        protected class DateCombination
        {
            public DateTime DateStart { get; set; }
            public DateTime DateEnd { get; set; }

            public DateCombination(DateTime dtStart, DateTime dtEnd)
            {
                DateStart = dtStart;
                DateEnd = dtEnd;
            }
        }

        public static CShift DetermineShift(CLanvatiaEmployee employee, DateTime dtStart, DateTime dtEnd, CLogEntryInstance objPreviousLogEntryInstance)
        {
            List<CShift> objShiftArray = new List<CShift>();
            // The department is resolved at the punch start only, so a punch that runs past a
            // department change is judged against the starting department.
            CLanvatiaDepartment objDepartment = employee.ActiveDepartmentAtDate(dtStart);
            if (objDepartment != null)
            {
                CGroupAllocation objGroupAllocation = objDepartment.GroupAllocation;

                CAccess objAccess = new CAccess();
                // Rows come from the active allocation's enabled shift groups. A disabled shift
                // still qualifies if its active window covers the start date, and a Date_ActiveTo
                // before 2000/1/1 is read as open-ended. Ascending SalaryMultiplier order decides
                // which non-weighted shift is met first.
                string sSQL = @"
select tblShiftGroup.* from tblShiftGroup
inner join tblShift on tblShiftGroup.ShiftID = tblShift.ShiftID
inner join tblGroupGroupAllocation on tblShiftGroup.GroupID = tblGroupGroupAllocation.GroupID
where tblGroupGroupAllocation.isActive = 1 and tblGroupGroupAllocation.GroupAllocationID = " + objGroupAllocation.GroupAllocationID + @"
and tblShiftGroup.isEnabled = 1
and 
(tblShift.isDisabled = 0
or (Date_ActiveFrom <= '" + g_GlobalData.CorrectDateTime(dtStart) + " 00:00:00' and (Date_ActiveTo < '2000/1/1' or Date_ActiveTo >= '" + g_GlobalData.CorrectDateTime(dtStart) + @" 00:00:00'))
)
order by tblShift.SalaryMultiplier
";
                objAccess.ExecuteSelect(sSQL);

                for (int i = 0; i < objAccess.RowCount; i++)
                {
                    // Each row becomes a CShiftGroup built from its ShiftID and GroupID cells, and
                    // int.Parse throws if either cell is not integer text.
                    CShiftGroup objShiftGroup = new CShiftGroup(int.Parse(objAccess.GetCellValue(i, "ShiftID")), int.Parse(objAccess.GetCellValue(i, "GroupID")));
                    CGroup objGroup = objShiftGroup.Group;

                    // Determine whether this shift is valid for this day. Provides the group has the ability to start within the start time of the previous day.
                    bool specialDate = DayFallsinGroup(dtStart, objGroup, objShiftGroup);
                    // Round-tripping through the short date string yields the date at midnight, so
                    // the lookup matches stored dates whatever the punch's time of day.
                    bool specialDateList = objGroup.SpecialDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));
                    bool exceptionDate = objGroup.ExceptionDays.Contains(DateTime.Parse(dtStart.ToShortDateString()));

                    // An exception day rules the row out even when the day is also special.
                    if (!exceptionDate)
                    {
                        if (specialDate || specialDateList)
                        {
                            CShift objShiftOption = objShiftGroup.Shift;

                            if (g_GlobalData.ShiftEncapsulateTimes(objShiftOption, objShiftGroup, dtStart, dtEnd))
                            {
                                // A qualifying shift that does not use weighting ends the search
                                // at once, so among several such shifts the one with the lowest
                                // SalaryMultiplier is returned.
                                if (!objShiftOption.IsUseWeightApproach)
                                {
                                    objShiftArray.Clear();
                                    objShiftArray = null;
                                    GC.Collect();
                                    return objShiftOption;
                                }
                                else
                                {
                                    objShiftArray.Add(objShiftOption);
                                }
                            }
                        }
                    }
                }

                objAccess.GetDataTable().Clear();
                objAccess = null;
                CShift objShiftToUse = null;
                // A single weighted candidate is used directly, without computing its weight.
                if (objShiftArray.Count == 1)
                {
                    objShiftToUse = objShiftArray[0];
                }
                else if (objShiftArray.Count > 0)
                {
                    // From here at least two candidates exist, so objShiftArray[1] below is always
                    // valid.
                    foreach (CShift objShift in objShiftArray)
                    {
                        objShift.ShiftWeight = DetermineShiftWeight(objShift, dtStart, dtEnd);
                    }

                    // OrderByDescending is stable, so shifts of equal weight keep their query
                    // order of ascending SalaryMultiplier.
                    objShiftArray = objShiftArray.OrderByDescending(x => x.ShiftWeight).ToList();

                    // Possible that there are multiple shifts with the same weight - applicable for shifts of the same group which have the same start times.

                    if (objShiftArray[0].ShiftWeight == objShiftArray[1].ShiftWeight)
                    {
                        // Check last punch - add time different threshold - 8ours - if the last punch is on the same day - use that shift
                        if (objPreviousLogEntryInstance != null)
                        {
                            TimeSpan tsDiff = dtStart.Subtract(objPreviousLogEntryInstance.StartTime);
                            // A previous punch that started up to 8 hours earlier settles the tie.
                            // Example: previous punch at 06:00 and this one at 13:30 is 7.5 hours
                            // and counts. If its shift is not among the candidates, or it fell on
                            // another day, the closest start time decides instead.
                            if (tsDiff.TotalMinutes <= (8 * 60))
                            {
                                if (objPreviousLogEntryInstance.InstanceDate.Date == dtStart.Date
                                && objShiftArray.FirstOrDefault(x => x.ShiftID == objPreviousLogEntryInstance.ShiftID) != null)
                                {
                                    // The shift returned is the previous entry's own Shift object,
                                    // not the matching candidate from the list.
                                    objShiftToUse = objPreviousLogEntryInstance.Shift;
                                    goto end;
                                }
                            }
                        }
                        // is this shift the closest to the set start time? - find closest start times

                        // Determine Distance from set start time
                        foreach (CShift objShift in objShiftArray)
                        {
                            // Distance is the absolute gap between punch start and the shift's
                            // start time on the same day, so the smallest value, whether the shift
                            // starts earlier or later in the day, is chosen.
                            DateTime dtActualStartTime = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, objShift.Time_ShiftStart.Hour, objShift.Time_ShiftStart.Minute, 0);
                            objShift.ShiftStartTimeDistance = Math.Abs(dtStart.Subtract(dtActualStartTime).TotalMinutes);
                        }

                        // The distance is measured over every candidate, not only the tied ones.
                        // Example: a punch at 07:50 against shifts starting at 08:00 and 07:00
                        // gives distances of 10 and 50 minutes, so the 08:00 shift is chosen. When
                        // two distances are equal, the shift earlier in the list wins.
                        objShiftToUse = objShiftArray.OrderBy(x => x.ShiftStartTimeDistance).FirstOrDefault();
                    }
                    else
                    {
                        objShiftToUse = objShiftArray.OrderByDescending(x => x.ShiftWeight).FirstOrDefault();

                        // Example: weights 480 and 470 with a
                        // ShiftWeightClashPreviousMinimumInclusion of 30 give a gap of 10, so the
                        // previous punch's shift may be kept. A gap of 30 or more keeps the
                        // heaviest shift.
                        double dWeightDifference = objShiftToUse.ShiftWeight - objShiftArray[1].ShiftWeight;

                        if (dWeightDifference >= 0 && dWeightDifference < objShiftToUse.ShiftWeightClashPreviousMinimumInclusion)
                        {
                            if (objPreviousLogEntryInstance != null)
                            {
                                if (objPreviousLogEntryInstance.InstanceDate.Date == dtStart.Date
                                    && objShiftArray.FirstOrDefault(x => x.ShiftID == objPreviousLogEntryInstance.ShiftID) != null)
                                {
                                    objShiftToUse = objPreviousLogEntryInstance.Shift;
                                    goto end;
                                }
                            }
                            objShiftToUse = objShiftArray.OrderByDescending(x => x.ShiftWeight).FirstOrDefault();
                        }
                        else
                        {
                            objShiftToUse = objShiftArray.OrderByDescending(x => x.ShiftWeight).FirstOrDefault();
                        }
                    }
                }
            // Both goto branches and the normal path meet here, and objShiftToUse stays null when
            // no shift qualified.
            end:
                objShiftArray.Clear();
                objShiftArray = null;
                GC.Collect();
                return objShiftToUse;
            }
            else
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();

                return null;
            }
        }

        /// <summary>
        /// Scores a shift against a punch window by splitting both at midnight and summing
        /// g_GlobalData.CalculateClashingTimes over every pair of pieces. Only the time of day of
        /// the shift's start and end decides whether the shift is split.
        /// </summary>
        public static double DetermineShiftWeight(CShift shift, DateTime dtStart, DateTime dtEnd)
        {
            DateTime shiftShiftStart = shift.Time_ShiftStart;
            DateTime shiftShiftEnd = shift.Time_ShiftEnd;
            DateTime dt = dtStart;
            DateTime dte = dtEnd;

            List<DateCombination> objInternalCombination = new List<DateCombination>();
            List<DateCombination> objOuterCombination = new List<DateCombination>();


            // is the difference in days for start time and end time?
            if (shiftShiftStart.TimeOfDay > shiftShiftEnd.TimeOfDay)
            {
                // An overnight shift becomes two bands: for example, 22:00 to 06:00 gives 22:00 to
                // 23:59:59 and 00:00 to 06:00.
                objInternalCombination.Add(new DateCombination(shiftShiftStart, new DateTime(shiftShiftStart.Year, shiftShiftStart.Month, shiftShiftStart.Day, 23, 59, 59)));
                objInternalCombination.Add(new DateCombination(new DateTime(shiftShiftEnd.Year, shiftShiftStart.Month, shiftShiftEnd.Day, 0, 0, 0), shiftShiftEnd));
            }
            else
            {
                objInternalCombination.Add(new DateCombination(shiftShiftStart, shiftShiftEnd));
            }

            if (dt.Date == dte.Date)
            {
                objOuterCombination.Add(new DateCombination(dt, dte));
            }
            else
            {
                // Each pass closes the current day at 23:59:59 and moves on to the next midnight.
                // dtEnd must not fall on an earlier date than dtStart, because the loop only steps
                // forward until the dates match. Example: Monday 21:00 to Tuesday 05:00 gives
                // Monday 21:00 to 23:59:59 and Tuesday 00:00 to 05:00.
                while (dt.Date != dte.Date)
                {
                    objOuterCombination.Add(new DateCombination(dt, new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59)));
                    dt = new DateTime(dt.AddDays(1).Year, dt.AddDays(1).Month, dt.AddDays(1).Day, 0, 0, 0);

                }
                objOuterCombination.Add(new DateCombination(dt, dte));
            }

            double dDifference = 0;

            foreach (var objCombination in objOuterCombination)
            {
                foreach (var objInternal in objInternalCombination)
                {
                    // Every punch piece is compared with every shift band, so an overnight punch
                    // against an overnight shift makes four calls.
                    dDifference = dDifference + g_GlobalData.CalculateClashingTimes(objCombination.DateStart, objCombination.DateEnd, objInternal.DateStart, objInternal.DateEnd);
                }
            }

            return dDifference;
        }

        /// <summary>
        /// Tells whether the date counts as a working day for the group, either directly or, for a
        /// shift whose boundaries cross midnight, through the previous day. Exception days are read
        /// from objShiftGroup.Group, while the working-day check uses the group argument, and
        /// DetermineShift passes the same group for both.
        /// </summary>
        public static bool DayFallsinGroup(DateTime dtDate, CGroup group, CShiftGroup objShiftGroup)
        {
            if (objShiftGroup.Group.ExceptionDays.Contains(dtDate.Date))
            {
                return false;
            }

            if (g_GlobalData.DayFallsinWorkingGroup(dtDate, group, objShiftGroup.Group.SpecialDays, true))
            {
                return true;
            }

            // Check whether the shift start time is before midnight and crosses
            double iTime_From  = objShiftGroup.Shift.ShiftStart_Boundary.TimeOfDay.Ticks;
            double iTime_To = objShiftGroup.Shift.ShiftEnd_Boundary.TimeOfDay.Ticks;

            // A boundary end earlier in the day than its start means the shift crosses midnight.
            // For example, with boundaries of 22:00 to 06:00, a punch at 02:00 on Tuesday counts
            // if Monday is a working day.
            if (iTime_To < iTime_From)
            {
                if (g_GlobalData.DayFallsinWorkingGroup(dtDate.AddDays(-1), group, objShiftGroup.Group.SpecialDays, true))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
