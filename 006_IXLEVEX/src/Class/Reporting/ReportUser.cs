/*
 * Builds one employee's time report for a date range by turning pairs of logged clock rows into
 * LogValue entries and grouping them into per-shift, per-day ShiftRegistryValue buckets. AddValue
 * is the entry point: it may split an entry at midnight or on weekend, holiday or standard-shift
 * days. Each part is rounded to the shift's rules, its start or end is moved by the shift's
 * add-minutes, and it is placed in a matching registry or a new one. While a value is placed, the
 * registry keeps running totals of worked minutes, lunch and overtime, and the export dictionary
 * accumulates minutes per pay multiplier. The public totals and dictionaries are read after all
 * values have been added, so their results depend on every AddValue call made so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IXLEVEX.Class.Leave;
using TelraNia;

namespace IXLEVEX.Class.Reporting
{
    public class ReportUser
    {
        /// <summary>
        /// Classification of a clock time relative to the shift: inside an early or late window
        /// around shift start or end, near lunch start or end, or none of these. The rounding and
        /// the add-minutes steps both branch on it.
        /// </summary>
        public enum TimeType
        {
            None,
            ShiftStart_Early,
            ShiftStart_Late,
            ShiftEnd_Early,
            ShiftEnd_Late,
            LunchStart,
            LunchEnd
        }

        /// <summary>
        /// One entry per shift per shift day; new ones are created only for days inside m_DateFrom
        /// to m_DateTo.
        /// </summary>
        List<ShiftRegistryValue> lstShiftRegistryValues = new List<ShiftRegistryValue>();
        List<LogValue> m_lstLogValues;
        int m_UserID;
        string m_Code = "";
        List<LogValue> _AllValues = new List<LogValue>();
        DateTime? dtLastEnd = null;
        int m_nUserID;
        public List<ExportColumnValue> ExportColumnValues = new List<ExportColumnValue>();

        private CShift _lastShift;

        private CLanvatiaEmployee m_LanvatiaEmployee;

        private CGroup m_MyGroup;

        DateTime m_DateFrom;
        DateTime m_DateTo;
        /// <summary>
        /// Keyed by overtime multiplier converted to double; ValidateShiftAdded seeds each key with
        /// 0 and AddOvertimeAmounts adds hours to it.
        /// </summary>
        Dictionary<double, double> dictOvertimeValues = new Dictionary<double, double>();

        List<string> lstShifts = new List<string>();
        List<CShift> lstShiftObejcts = new List<CShift>();

        /// <summary>
        /// Accumulates worked minutes per pay multiplier: normal minutes under SalaryMultiplier and
        /// overtime under SalaryMultiplier_Overtime. When a shift has equal multipliers, both land
        /// on the same key.
        /// </summary>
        Dictionary<Decimal, double> dictExportOvertimeValues = new Dictionary<Decimal, double>();

        /// <summary>
        /// Both are reset to zero at the start of every AddValue call.
        /// </summary>
        double LunchSplit1;
        double LunchSplit2;
        string m_AdditionalWarning = "";

        /// <summary>
        /// The employee is loaded before Leave is created because the leave object is built from
        /// that employee and the same date range.
        /// </summary>
        public ReportUser(int employeeID, DateTime dtFrom, DateTime dtTo)
        {
            if (UsedHolidayList == null)
            {
                UsedHolidayList = new List<DateTime>();
            }
            else
            {
                UsedHolidayList.Clear();
            }

            m_DateFrom = dtFrom;
            m_DateTo = dtTo;
            
            LanvatiaEmployee = new CLanvatiaEmployee(employeeID);
            Leave = new LanvatiaLeave(LanvatiaEmployee, dtFrom, dtTo, null);
        }

        /// <summary>
        /// Matches registries by comparing short date strings, so the comparison follows the
        /// current culture's date format. The summed minutes are returned as hours rounded to two
        /// decimals, e.g. 450 minutes on that day gives 7.5.
        /// </summary>
        public double getTotal(DateTime dtDate)
        {
            double dValue = 0;
            foreach (ShiftRegistryValue rValue in lstShiftRegistryValues)
            {
                if (rValue.StartDateString == dtDate.ToShortDateString())
                {
                    dValue += rValue.TotalMinutes;
                }
            }

            dValue /= 60;
            return Math.Round(dValue, 2);
        }

        public string PayrollCompanyCode
        {
            get
            {
                return LanvatiaEmployee.PayRollComapnyID;
            }
        }

        public string PayrollEmployeeCode
        {
            get
            {
                return LanvatiaEmployee.PayRollID;
            }
        }
        
        public double ShortTime { get; set; }
        public double BonusTime { get; set; }
        public string LastDepartment { get; set; }

        public List<CShift> ShiftObjects
        {
            get
            {
                return lstShiftObejcts;
            }
        }

        public Dictionary<double, double> OvertimeValues
        {
            get
            {
                return dictOvertimeValues;
            }
        }

        public List<string> ShiftList
        {
            get
            {
                return lstShifts;
            }
        }


        public List<ShiftRegistryValue> ShiftRegistryValues
        {
            get
            {
                return lstShiftRegistryValues;
            }
        }

        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                return m_LanvatiaEmployee;
            }
            set
            {
                m_LanvatiaEmployee = value;
            }

        }

        public string Code
        {
            get
            {
                return m_Code;
            }
        }

        public List<DateTime> UsedHolidayList { get; set; }

        public LanvatiaLeave Leave { get; set; }

        public List<LogValue> AllValues
        {
            get
            {
                return _AllValues;
            }
        }


        /// <summary>
        /// Returns the LogValue added for the main period or, for a same-day split, the split
        /// value. Returns null when no registry accepts the value because its shift day lies
        /// outside the report range. A rowEnd of null leaves the end open, which also rules out any
        /// split. When a value is returned for the main period, the computed start and end text is
        /// written back into the rows.
        /// </summary>
        public LogValue AddValue(CShift shift, DataRow rowStart, DataRow rowEnd, CLogEntry entryIn, CLogEntry entryOut, bool IsIn = true, bool isPublicHoliday = false)
        {
            DateTime dtStart = DateTime.Parse(rowStart["LoggedTime"].ToString());

            DateTime? dtEnd = null;
            if (rowEnd != null)
            {
                dtEnd = DateTime.Parse(rowEnd["LoggedTime"].ToString());
            }

            string siteIn = "";
            string siteOut = "";

            // Compares the day-of-month numbers of start and end only; different numbers mean the
            // entry crosses midnight.
            bool bSingleDay = true;
            if (dtEnd.HasValue)
            {
                bSingleDay = dtStart.Day == dtEnd.Value.Day;
            }

            LunchSplit1 = 0;
            LunchSplit2 = 0;

            bool isSplit = false;
            bool useMainValue = true; ;
            LogValue EndDateRegistry = null, StartDateRegistry = null;

            CShift splitShift = null;
            bool isSaturdaySplit = false;
            bool isSundaySplit = false;
            bool isHolidaySplit = false;

            if (dtEnd.HasValue)
            {
                if (shift.Split_OnSaturdays && (dtStart.DayOfWeek == DayOfWeek.Saturday || dtEnd.Value.DayOfWeek == DayOfWeek.Saturday))
                {
                    isSaturdaySplit = true;
                }

                if (shift.Split_OnSundays && (dtStart.DayOfWeek == DayOfWeek.Sunday || dtEnd.Value.DayOfWeek == DayOfWeek.Sunday))
                {
                    isSundaySplit = true;
                }

                if (shift.Split_OnHolidays && (shift.HolidayDaysList.Contains(dtStart.Date) || shift.HolidayDaysList.Contains(dtEnd.Value.Date)))
                {
                    isHolidaySplit = true;
                }

                // For a standard-day split the entry must cross midnight (end time of day before
                // start), and the part after midnight must resolve to a standard shift.
                if (shift.Split_OnStandardDays)
                {
                    if (dtEnd.Value.TimeOfDay < dtStart.TimeOfDay)
                    {
                        DateTime dtMidnight = new DateTime(dtEnd.Value.Year, dtEnd.Value.Month, dtEnd.Value.Day, 0, 0, 0);
                        CShift s1 = Global.g_ShiftFunctions.DetermineShift(LanvatiaEmployee, dtMidnight, dtEnd.Value, null);

                        if (s1 != null && s1.IsStandardShift)
                        {
                            isSplit = true;
                        }
                    }
                }
            }

            if (isSaturdaySplit || isSundaySplit || isHolidaySplit || isSplit)
            {
                splitShift = null;
                DateTime dtSplitStart = dtStart;
                DateTime dtSplitEnd = dtEnd.Value;

                // Crossing midnight: the split part covers midnight of the end day to the original
                // end, and the main part is cut to 23:59:59 on the start day. The new end is also
                // written into rowEnd, so the caller's row changes too.
                if (!bSingleDay)
                {
                    dtSplitStart = new DateTime(dtEnd.Value.Year, dtEnd.Value.Month, dtEnd.Value.Day, 0, 0, 0);
                    dtEnd = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 23, 59, 59);
                    rowEnd["LoggedTime"] = dtEnd.ToString();
                }
                else
                {
                    // On a single day the whole entry is booked under the split period's shift
                    // instead of the given one.
                    useMainValue = false;
                }

                // The split part gets its shift from the split period, as in the time engine.
                splitShift = Global.g_ShiftFunctions.DetermineShift(LanvatiaEmployee, dtSplitStart, dtSplitEnd, null);
                if (splitShift != null)
                {
                    ValidateShiftAdded(splitShift);
                    EndDateRegistry = AddLogValueToShiftRegistry(splitShift, dtSplitStart, dtSplitEnd, siteIn, siteOut, isPublicHoliday);

                    // Only a same-day split returns here; if splitShift is null, useMainValue is
                    // still false and the method falls through to return null.
                    if (!useMainValue)
                    {
                        //only add this one, no need to continue below
                        return EndDateRegistry;
                    }
                }
            }

            // The main value is added after the split part, so both may land in different
            // registries under different shifts.
            if (useMainValue)
            {
                ValidateShiftAdded(shift);


                int inPayrollEmployeeCode = LanvatiaEmployee.LanvatiaEmployeeID;

                CShift useCurShift = shift;

                LogValue rtnValue = AddLogValueToShiftRegistry(useCurShift, dtStart, dtEnd, siteIn, siteOut, isPublicHoliday);

                if (rtnValue != null)
                {
                    rtnValue.IsIn = IsIn;
                }

                if (rtnValue != null) 
                {
                    rtnValue.LogEntryIn = entryIn;
                    rtnValue.LogEntryOut = entryOut;
                }

                // Only when both halves of a midnight split were added does lunch get
                // redistributed between them; option IDs 0 and 1 keep each half's lunch unchanged.
                if (EndDateRegistry != null)
                {
                    StartDateRegistry = rtnValue;

                    if (shift.SplitLunch_OptionID > 1)
                    {
                        UpdateLunchTimeSplit(StartDateRegistry, EndDateRegistry, shift.SplitLunch_Option, shift);
                    }
                }

                if (rtnValue != null) 
                {
                    rowStart["Computed_Time"] = rtnValue.Computed_TimeStart;

                    if (rowEnd != null)
                    {
                        rowEnd["Computed_Time"] = rtnValue.Computed_TimeEnd;
                    }

                    return rtnValue;
                }
            }
            return null;
        }

        /// <summary>
        /// Pools the lunch minutes of both halves and shares them out again. Option 2 splits by
        /// duration: halves of 300 and 100 minutes with 60 minutes of lunch get 45 and 15. Option 3
        /// uses the shift's two percentages, so 60 and 40 percent of 60 minutes give 36 and 24. Any
        /// other option ID leaves both values untouched.
        /// </summary>
        private void UpdateLunchTimeSplit(LogValue split1, LogValue split2, CSplitLunch_Option splitOption, 
            CShift shift)
        {
            double minutes = split1.LunchTimeUsedInMinutes + split2.LunchTimeUsedInMinutes;
            double totalDuration = split1.Duration + split2.Duration;

            if (splitOption.SplitLunch_OptionID == 2)
            {
                double ratio1 = (split1.Duration / totalDuration);
                double ratio2 = (split2.Duration / totalDuration);
                    
                split1.LunchTimeUsedInMinutes = minutes * System.Convert.ToDouble(ratio1);
                split2.LunchTimeUsedInMinutes = minutes * System.Convert.ToDouble(ratio2);
            }
            else if (splitOption.SplitLunch_OptionID == 3)
            {
                split1.LunchTimeUsedInMinutes = minutes * (System.Convert.ToDouble(shift.SplitLunch_PercentageOne) / 100);
                split2.LunchTimeUsedInMinutes = minutes * (System.Convert.ToDouble(shift.SplitLunch_PercentageTwo) / 100);
            }
        }

        /// <summary>
        /// Records each shift the report touches: its name once, its object once by ShiftID, and
        /// its overtime multiplier as a zero-valued key. Lists and export code can then show every
        /// shift and rate even when no overtime was added.
        /// </summary>
        private void ValidateShiftAdded(CShift shiftItem)
        {
            if (!lstShifts.Contains(shiftItem.Name))
            {
                lstShifts.Add(shiftItem.Name);
            }

            if (lstShiftObejcts.Where(x => x.ShiftID == shiftItem.ShiftID).Count() == 0)
            {
                lstShiftObejcts.Add(shiftItem);
            }

            if (!dictOvertimeValues.ContainsKey(System.Convert.ToDouble(shiftItem.SalaryMultiplier_Overtime)))
            {
                dictOvertimeValues.Add(System.Convert.ToDouble(shiftItem.SalaryMultiplier_Overtime), 0);
            }
        }

        /// <summary>
        /// Step order matters: CalculateLogValues rounds the original times, then AddTimes shifts
        /// the rounded start and end. Registry matching then uses the shifted New_StartTime. A null
        /// return means the registry was rejected, and the value is then not kept in AllValues or
        /// as the last shift.
        /// </summary>
        private LogValue AddLogValueToShiftRegistry(CShift shift, DateTime dtMainStart, DateTime? dtMainEnd, string siteIn, string siteOut, bool isPublicHoliday = false)
        {
            LogValue thisValue = new LogValue(shift, dtMainStart, dtMainEnd, siteIn, siteOut, isPublicHoliday);
            CalculateLogValues(thisValue);
            AddTimes(thisValue);

            bool bActive = AddLogShiftRegistryvalue(thisValue);
            
            if (!bActive)
            {
                return null;
            }
            // With an earlier value in the same registry, break times are determined from that
            // previous value's end time, i.e. the gap between consecutive entries of one shift
            // day.
            if (thisValue.ShiftRegistryValue.Logvalues.Count > 1)
            {
                thisValue.DetermineBreakTimes(true, thisValue.ShiftRegistryValue.Logvalues[thisValue.ShiftRegistryValue.Logvalues.Count - 2].New_EndTime, false);
            }
            _lastShift = shift;

            _AllValues.Add(thisValue);
            return thisValue;
        }

        /// <summary>
        /// Adds the value to its registry and updates the running totals in this order: normal
        /// minutes, export minutes, fixed lunch, additional lunch, then overtime. Each later step
        /// reads the totals left by the earlier ones. Returns false only when no registry could be
        /// found or created.
        /// </summary>
        private bool AddLogShiftRegistryvalue(LogValue logValue)
        {
            ShiftRegistryValue activeRegistry = getActiveRegistryForValue(lstShiftRegistryValues, logValue);
            if (activeRegistry == null)
            {
                return false;
            }

            logValue.ShiftDay = activeRegistry.StartDateString;
            if (activeRegistry != null)
            {
                logValue.ShiftRegistryValue = activeRegistry;

                activeRegistry.Logvalues.Add(logValue);
                
                double nShiftTotalMinutes = activeRegistry.Shift.GetShiftTotalMinutes();
                // Overtime already present before this entry, taken before its minutes are added;
                // it is later subtracted so each entry only gets its own share of overtime.
                double nCumulativeOvertime = (activeRegistry.TotalMinutes - nShiftTotalMinutes);
                if (nCumulativeOvertime < 0)
                {
                    nCumulativeOvertime = 0;
                }

                if (logValue.NormalDuration > 0) // dont add zero values!
                {
                    activeRegistry.TotalMinutes += logValue.NormalDuration;
                }

                CGroup PrimaryGroup = activeRegistry.Shift.ShiftGroups.Where(x => x.isEnabled ).FirstOrDefault().Group;

                if (!dictExportOvertimeValues.ContainsKey(activeRegistry.Shift.SalaryMultiplier))
                {
                    dictExportOvertimeValues.Add(activeRegistry.Shift.SalaryMultiplier, 0);
                }

                // This adds only this entry's minutes, the same amount that was added to the
                // registry total above.
                dictExportOvertimeValues[activeRegistry.Shift.SalaryMultiplier] =
                    dictExportOvertimeValues[activeRegistry.Shift.SalaryMultiplier] + (logValue.NormalDuration > 0 ? logValue.NormalDuration : 0);



                // Running registry total after this entry, kept on the value itself.
                logValue.CumulativeDuration = activeRegistry.TotalMinutes;

                // The fixed lunch is charged once per registry, to the entry that first brings the
                // total up to the threshold, and only while the lunch booked so far is below the
                // fixed amount.
                if (activeRegistry.Shift.isFixedLunch)
                {
                    if (activeRegistry.TotalMinutes >= activeRegistry.Shift.IncludeFixedLunchIfLessThanMinutes)
                    {
                        if (activeRegistry.TotalLunch < Convert.ToDouble(activeRegistry.Shift.FixedLunch_Hours * 60 + activeRegistry.Shift.FixedLunch_Minutes))
                        {
                            logValue.LunchTimeUsedInMinutes += Convert.ToDouble(activeRegistry.Shift.FixedLunch_Hours) * 60 + Convert.ToDouble(activeRegistry.Shift.FixedLunch_Minutes);
                            activeRegistry.TotalLunch += logValue.LunchTimeUsedInMinutes;
                        }
                    }
                }

                // Adds further lunch per additional block worked. Example: fixed 30 minutes,
                // additional 15 minutes, threshold 300 and additional-worked 120, with a registry
                // total of 560. Checkpoint 420 raises lunch to 45, checkpoint 540 raises it to 60,
                // and 660 ends the loop. Each top-up goes to the current entry. The loop ends
                // because it only runs when additional-worked is positive.
                if (activeRegistry.Shift.isFixedLunch)
                {
                    if (activeRegistry.Shift.FixedLunch_AdditionalMinutesWorked > 0)
                    {
                        double nNextLunch = Convert.ToDouble(activeRegistry.Shift.FixedLunch_Hours * 60 + activeRegistry.Shift.FixedLunch_Minutes) + 
                            (activeRegistry.Shift.FixedLunch_AdditionalHours * 60 + activeRegistry.Shift.FixedLunch_AdditionalMinutes);
                        double nHoursWorked = activeRegistry.Shift.IncludeFixedLunchIfLessThanMinutes + activeRegistry.Shift.FixedLunch_AdditionalMinutesWorked;

                        while (nHoursWorked <= activeRegistry.TotalMinutes)
                        {
                            if (activeRegistry.TotalLunch < nNextLunch)
                            {
                                logValue.LunchTimeUsedInMinutes += nNextLunch - activeRegistry.TotalLunch;
                                activeRegistry.TotalLunch += nNextLunch - activeRegistry.TotalLunch;
                            }


                            nNextLunch += (activeRegistry.Shift.FixedLunch_AdditionalHours * 60 + activeRegistry.Shift.FixedLunch_AdditionalMinutes);
                            nHoursWorked += activeRegistry.Shift.FixedLunch_AdditionalMinutesWorked;
                        }
                    }
                }


                // Overtime is total minutes minus shift length, lunch and prior overtime. Example:
                // shift 480, earlier total 450, this entry 90, lunch 30: 540 - (480 + 30) - 0
                // gives 30 minutes. The subtraction removes the lunch, so registry TotalMinutes
                // includes it.
                if (activeRegistry.TotalMinutes > nShiftTotalMinutes) 
                {
                    double dOvertime = (activeRegistry.TotalMinutes) - ((nShiftTotalMinutes + activeRegistry.TotalLunch) + nCumulativeOvertime);

                    // When the lunch pushes the result below zero, TotalLunch is reduced by the
                    // shortfall and no overtime is recorded for this entry.
                    if (dOvertime < 0 && activeRegistry.TotalLunch > 0)
                    {
                        activeRegistry.TotalLunch += dOvertime;
                        dOvertime = 0;
                    }

                    if (!dictExportOvertimeValues.ContainsKey(activeRegistry.Shift.SalaryMultiplier_Overtime))
                    {
                        dictExportOvertimeValues.Add(activeRegistry.Shift.SalaryMultiplier_Overtime, 0);
                    }

                    dictExportOvertimeValues[activeRegistry.Shift.SalaryMultiplier_Overtime] =
                        dictExportOvertimeValues[activeRegistry.Shift.SalaryMultiplier_Overtime] + dOvertime;

                    logValue.Overtime = dOvertime;
                    activeRegistry.TotalOverTime += dOvertime;

                    logValue.CumulativeOvertime = nCumulativeOvertime + dOvertime;
                }
            }
            return true;
        }

        public Dictionary<Decimal, double> ExportOvertimeValues
        {
            get
            {
                return dictExportOvertimeValues;
            }
        }

        /// <summary>
        /// Returns the first registry of the same shift whose window contains the value's start,
        /// otherwise a new registry from GetNewShiftRegistry, which may be null.
        /// </summary>
        private ShiftRegistryValue getActiveRegistryForValue(List<ShiftRegistryValue> lstShiftRegistry, LogValue logValue)
        {
            foreach (ShiftRegistryValue regValue in lstShiftRegistry.Where(x => x.Shift.ShiftID == logValue.Shift.ShiftID))
            {
                DateTime dtStart = DateTime.Parse(regValue.StartDateString);
                
                CShift cShift = regValue.Shift;


                // Both limits are built on the registry's start date. For a shift that ends at or
                // before its start time, the end moves to the next day.
                DateTime regFrom1 = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day,
                            cShift.Time_ShiftStart.Hour, cShift.Time_ShiftStart.Minute, 0).AddMinutes(-cShift.BorderStart);

                DateTime regTo1 = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day,
                        cShift.Time_ShiftEnd.Hour, cShift.Time_ShiftEnd.Minute, 59).AddMinutes(-cShift.BorderEnd);

                // The unbordered end and start decide whether the shift crosses midnight. Example:
                // 22:00 to 06:00 with BorderStart 30 and BorderEnd 0 gives a window from 21:30 on
                // the registry day to 06:00:59 the next day, so a 02:00 start joins the previous
                // evening's registry.
                if (regTo1.AddMinutes(cShift.BorderEnd) <= regFrom1.AddMinutes(cShift.BorderStart))
                {
                    regTo1 = regTo1.AddDays(1);
                }

                if (logValue.New_StartTime >= regFrom1 && logValue.New_StartTime <= regTo1)
                {
                    return regValue;
                }
            }

            return GetNewShiftRegistry(logValue);
        }

        

        /// <summary>
        /// The new registry is anchored on the value's start date with the shift's plain start and
        /// end times and no borders; an end at or before the start moves to the next day.
        /// </summary>
        private ShiftRegistryValue GetNewShiftRegistry(LogValue logValue)
        {
            DateTime newDay = logValue.New_StartTime.Date;

            ShiftRegistryValue rtnValue = new ShiftRegistryValue();

            CShift cShift = logValue.Shift;

            DateTime regFrom = new DateTime(newDay.Year, newDay.Month, newDay.Day,
                            cShift.Time_ShiftStart.Hour, cShift.Time_ShiftStart.Minute, 0);

            DateTime regTo = new DateTime(newDay.Year, newDay.Month, newDay.Day,
                    cShift.Time_ShiftEnd.Hour, cShift.Time_ShiftEnd.Minute, 59);


            if (regTo <= regFrom)
            {
                regTo = regTo.AddDays(1);
            }

            rtnValue.StartTime = regFrom;
            rtnValue.EndTime = regTo;

            rtnValue.Shift = cShift;

            // only add shifts for the month we currently are at
            if ((DateTime.Parse(rtnValue.StartDateString) >= DateTime.Parse(m_DateFrom.ToShortDateString()))
                && (DateTime.Parse(rtnValue.StartDateString) <= DateTime.Parse(m_DateTo.ToShortDateString())))
            {
                // The range check is by date only, since both sides pass through short date
                // strings; a registry outside the range is never stored, and the null return makes
                // AddLogShiftRegistryvalue reject the value.
                lstShiftRegistryValues.Add(rtnValue);
            }
            else
            {
                // Do not return shift.. So it doesnt include the value into the list
                return null;
            }

            return rtnValue;
        }

        /// <summary>
        /// Sums minutes across all registries of this shift, lunch and overtime included.
        /// </summary>
        public double GetShiftTotal(CShift shift)
        {
            double nTotalMinutes = 0;
            foreach (ShiftRegistryValue thisValue in ShiftRegistryValues)
            {
                if (thisValue.Shift.ShiftID == shift.ShiftID)
                {
                    nTotalMinutes += thisValue.TotalMinutes;
                }
            }
            return nTotalMinutes;
        }

        /// <summary>
        /// Subtracts each registry's overtime and lunch from its total, leaving normal worked time
        /// for the shift.
        /// </summary>
        public double GetShiftTotalWihtoutOvertime(CShift shift)
        {
            double nTotalMinutes = 0;
            foreach (ShiftRegistryValue thisValue in ShiftRegistryValues)
            {
                if (thisValue.Shift.ShiftID == shift.ShiftID)
                {
                    nTotalMinutes += (thisValue.TotalMinutes - thisValue.TotalOverTime - thisValue.TotalLunch);
                }
            }
            return nTotalMinutes;
        }

        /// <summary>
        /// Sums booked lunch minutes across all registries of this shift.
        /// </summary>
        public double GetTotalLunch(CShift shift)
        {
            double nTotalMinutes = 0;
            foreach (ShiftRegistryValue thisValue in ShiftRegistryValues)
            {
                if (thisValue.Shift.ShiftID == shift.ShiftID)
                {
                    nTotalMinutes += thisValue.TotalLunch;
                }
            }
            return nTotalMinutes;
        }

        /// <summary>
        /// Rounds minutes up to a whole minute, e.g. 7.2 gives 8.
        /// </summary>
        double GetTimeSpanInt(double minutes)
        {
            System.TimeSpan diff = new System.TimeSpan(0, int.Parse(Math.Ceiling(minutes).ToString()), 0);
            return diff.TotalMinutes;
        }

        /// <summary>
        /// Works on the already rounded New_ times, using the separate add-border windows. Starts
        /// classed early or late are moved earlier by their add-minutes, and ends classed early or
        /// late are moved later by theirs.
        /// </summary>
        private void AddTimes(LogValue lv)
        {
            CShift cShift = lv.Shift;

            TimeType ActualStartValue = DetermineAddTimeType(lv.Shift, lv.New_StartTime);
            TimeType ActualEndValue = DetermineAddTimeType(lv.Shift, lv.New_EndTime);

            if (ActualEndValue == TimeType.ShiftEnd_Early)
            {
                lv.New_EndTime = lv.New_EndTime.AddMinutes(cShift.Add_EarlyOut_Minutes);
            }
            else if (ActualEndValue == TimeType.ShiftEnd_Late)
            {
                lv.New_EndTime = lv.New_EndTime.AddMinutes(cShift.Add_LateOut_Minutes);
            }

            if (ActualStartValue == TimeType.ShiftStart_Early)
            {
                lv.New_StartTime = lv.New_StartTime.AddMinutes(-cShift.Add_EarlyIn_Minutes);
            }
            else if (ActualStartValue == TimeType.ShiftStart_Late)
            {
                lv.New_StartTime = lv.New_StartTime.AddMinutes(-cShift.Add_LateIn_Minutes);
            }
            
        }
        /// <summary>
        /// Seconds are dropped from both original times before classification, so a 07:52:40 punch
        /// is treated as 07:52. Each time is rounded using the rounding settings for the window it
        /// falls in; a time in no window keeps its minute value. Duration is set last from the
        /// value's ActualDuration.
        /// </summary>
        private void CalculateLogValues(LogValue lv)
        {
            DateTime dtStartTime = new DateTime(lv.Original_StartTime.Year, lv.Original_StartTime.Month, lv.Original_StartTime.Day, 
                lv.Original_StartTime.Hour, lv.Original_StartTime.Minute, 0);

            TimeType ActualStartValue = DetermineTimeType(lv.Shift, dtStartTime);

            if (ActualStartValue == TimeType.ShiftStart_Early)
            {
                dtStartTime = RoundTime(lv.Shift.From_ShiftRoundingID, dtStartTime, lv.Shift.Time_ShiftStart, true, lv.Shift.From_ShiftRoundingMinutes);
            }
            else if (ActualStartValue == TimeType.ShiftStart_Late)
            {
                dtStartTime = RoundTime(lv.Shift.From_Late_ShiftRoundingID, dtStartTime, lv.Shift.Time_ShiftStart, true, lv.Shift.From_Late_ShiftRoundingMinutes);
            }
            else if (ActualStartValue == TimeType.LunchStart)
            {
                dtStartTime = RoundTime(lv.Shift.From_LunchRoundingID, dtStartTime, lv.Shift.Time_LunchStart, true, lv.Shift.From_LunchRoundingMinutes);
            }

            // The computed text is built from the rounded time before AddTimes runs, so it can
            // differ from the final New_ times.
            lv.New_StartTime = dtStartTime;
            lv.Computed_TimeStart = dtStartTime.ToShortDateString() + " " + lv.New_StartTime.ToString("HH:mm") + " - Start";

            // -------- END VALUE ---------------
            DateTime dtEndTime = new DateTime(lv.Original_EndTime.Year, lv.Original_EndTime.Month, lv.Original_EndTime.Day,
                lv.Original_EndTime.Hour, lv.Original_EndTime.Minute, 0);

            TimeType ActualEndValue = DetermineTimeType(lv.Shift, dtEndTime);
            if (ActualEndValue == TimeType.ShiftEnd_Early)
            {
                dtEndTime = RoundTime(lv.Shift.To_ShiftRoundingID, dtEndTime, lv.Shift.Time_ShiftEnd, false, lv.Shift.To_ShiftRoundingMinutes);
            }
            else if (ActualEndValue == TimeType.ShiftEnd_Late)
            {
                dtEndTime = RoundTime(lv.Shift.To_Late_ShiftRoundingID, dtEndTime, lv.Shift.Time_ShiftEnd, false, lv.Shift.To_Late_ShiftRoundingMinutes);
            }
            else if (ActualEndValue == TimeType.LunchEnd)
            {
                dtEndTime = RoundTime(lv.Shift.To_LunchRoundingID, dtEndTime, lv.Shift.Time_LunchEnd, false, lv.Shift.To_LunchRoundingMinutes);
            }

            lv.New_EndTime = dtEndTime;
            lv.Computed_TimeEnd = dtEndTime.ToShortDateString() + " " + lv.New_EndTime.ToString("HH:mm") + " - End";
            lv.Duration = lv.ActualDuration;
        }

        /// <summary>
        /// Re-runs the rounding on every value already in a registry, from the original times with
        /// seconds kept and without AddTimes. Registry totals, lunch and overtime are not
        /// recalculated here.
        /// </summary>
        public void CalculateValues()
        {
            foreach (ShiftRegistryValue shiftReg in ShiftRegistryValues)
            {
                foreach (LogValue lv in shiftReg.Logvalues)
                {
                    DateTime dtStartTime = lv.Original_StartTime;

                    TimeType ActualStartValue = DetermineTimeType(lv.Shift, lv.Original_StartTime);

                    if (ActualStartValue == TimeType.ShiftStart_Early)
                    {
                        dtStartTime = RoundTime(lv.Shift.From_ShiftRoundingID, lv.Original_StartTime, lv.Shift.Time_ShiftStart, true, lv.Shift.From_ShiftRoundingMinutes);
                    }
                    else if (ActualStartValue == TimeType.ShiftStart_Late)
                    {
                        dtStartTime = RoundTime(lv.Shift.From_Late_ShiftRoundingID, lv.Original_StartTime, lv.Shift.Time_ShiftStart, true, lv.Shift.From_Late_ShiftRoundingMinutes);
                    }
                    else if (ActualStartValue == TimeType.LunchStart)
                    {
                        dtStartTime = RoundTime(lv.Shift.From_LunchRoundingID, lv.Original_StartTime, lv.Shift.Time_LunchStart, true, lv.Shift.From_LunchRoundingMinutes);
                    }

                    lv.New_StartTime = dtStartTime;
                    lv.Computed_TimeStart = dtStartTime.ToShortDateString() + " " + lv.New_StartTime.ToString("HH:mm") + " - Start";

                    // -------- END VALUE ---------------
                    DateTime dtEndTime = lv.Original_EndTime;

                    TimeType ActualEndValue = DetermineTimeType(lv.Shift, lv.Original_EndTime);
                    if (ActualEndValue == TimeType.ShiftEnd_Early)
                    {
                        dtEndTime = RoundTime(lv.Shift.To_ShiftRoundingID, lv.Original_EndTime, lv.Shift.Time_ShiftEnd, false, lv.Shift.To_ShiftRoundingMinutes);
                    }
                    else if (ActualEndValue == TimeType.ShiftEnd_Late)
                    {
                        dtEndTime = RoundTime(lv.Shift.To_Late_ShiftRoundingID, lv.Original_EndTime, lv.Shift.Time_ShiftEnd, false, lv.Shift.To_Late_ShiftRoundingMinutes);
                    }
                    else if (ActualEndValue == TimeType.LunchEnd)
                    {
                        dtEndTime = RoundTime(lv.Shift.To_LunchRoundingID, lv.Original_EndTime, lv.Shift.Time_LunchEnd, false, lv.Shift.To_LunchRoundingMinutes);
                    }

                    lv.New_EndTime = dtEndTime;
                    lv.Computed_TimeEnd = dtEndTime.ToShortDateString() + " " + lv.New_EndTime.ToString("HH:mm") + " - End";
                    lv.Duration = lv.ActualDuration;
                }
            }
        }

        /// <summary>
        /// Compares only times of day, and the checks run in order, so the first matching window
        /// wins. Early-start and early-end windows exclude the exact shift time, and late windows
        /// start after it. A time exactly on shift start or end therefore falls through to the
        /// lunch checks or None. Both lunch windows extend Lunch_IncludeLimit minutes either side.
        /// </summary>
        TimeType DetermineTimeType(CShift shift, DateTime dtTime)
        {
            DateTime lunchStart = shift.Time_LunchStart;
            DateTime lunchEnd = shift.Time_LunchEnd;
            DateTime shiftStart = shift.Time_ShiftStart;
            DateTime shiftEnd = shift.Time_ShiftEnd;

            if (dtTime.TimeOfDay >= shiftStart.AddMinutes(-shift.Include_IfMinutesBeforeStart).TimeOfDay &&
                dtTime.TimeOfDay < shiftStart.TimeOfDay)
            {
                return TimeType.ShiftStart_Early;
            }
            else if (dtTime.TimeOfDay > shiftStart.TimeOfDay &&
              dtTime.TimeOfDay <= shiftStart.AddMinutes(shift.Include_Late_IfMinutesBeforeStart).TimeOfDay)
            {
                return TimeType.ShiftStart_Late;
            }
            else if (dtTime.TimeOfDay >= shiftEnd.AddMinutes(-shift.Include_IfMinutesAfterEnd).TimeOfDay &&
              dtTime.TimeOfDay < shiftEnd.TimeOfDay)
            {
                return TimeType.ShiftEnd_Early;
            }
            else if (dtTime.TimeOfDay > shiftEnd.TimeOfDay &&
              dtTime.TimeOfDay <= shiftEnd.AddMinutes(shift.Include_Late_IfMinutesAfterEnd).TimeOfDay)
            {
                return TimeType.ShiftEnd_Late;
            }
            else if (dtTime.TimeOfDay >= lunchStart.AddMinutes(-shift.Lunch_IncludeLimit).TimeOfDay &&
              dtTime.TimeOfDay <= lunchStart.AddMinutes(shift.Lunch_IncludeLimit).TimeOfDay)
            {
                return TimeType.LunchStart;
            }
            else if (dtTime.TimeOfDay >= lunchEnd.AddMinutes(-shift.Lunch_IncludeLimit).TimeOfDay &&
              dtTime.TimeOfDay <= lunchEnd.AddMinutes(shift.Lunch_IncludeLimit).TimeOfDay)
            {
                return TimeType.LunchEnd;
            }


            return TimeType.None;
        }

        /// <summary>
        /// Unlike DetermineTimeType, every bound here is inclusive, so a time exactly on shift
        /// start is classed early-start and exactly on shift end early-end. Lunch is never
        /// returned.
        /// </summary>
        TimeType DetermineAddTimeType(CShift shift, DateTime dtTime)
        {
            DateTime lunchStart = shift.Time_LunchStart;
            DateTime lunchEnd = shift.Time_LunchEnd;
            DateTime shiftStart = shift.Time_ShiftStart;
            DateTime shiftEnd = shift.Time_ShiftEnd;

            if (dtTime.TimeOfDay >= shiftStart.AddMinutes(-shift.Add_EarlyIn_Border).TimeOfDay &&
                dtTime.TimeOfDay <= shiftStart.TimeOfDay)
            {
                return TimeType.ShiftStart_Early;
            }
            else if (dtTime.TimeOfDay >= shiftStart.TimeOfDay &&
              dtTime.TimeOfDay <= shiftStart.AddMinutes(shift.Add_LateIn_Border).TimeOfDay)
            {
                return TimeType.ShiftStart_Late;
            }
            else if (dtTime.TimeOfDay >= shiftEnd.AddMinutes(-shift.Add_EarlyOut_Border).TimeOfDay &&
              dtTime.TimeOfDay <= shiftEnd.TimeOfDay)
            {
                return TimeType.ShiftEnd_Early;
            }
            else if (dtTime.TimeOfDay >= shiftEnd.TimeOfDay &&
              dtTime.TimeOfDay <= shiftEnd.AddMinutes(shift.Add_LateOut_Border).TimeOfDay)
            {
                return TimeType.ShiftEnd_Late;
            }

            return TimeType.None;
        }

        /// <summary>
        /// ID 2 rounds up to the next multiple of RoundingValue, ID 3 rounds down, and ID 4 snaps
        /// to the shift time on the same date. Other IDs return the time unchanged. IDs 2 and 3
        /// clear the seconds.
        /// </summary>
        DateTime RoundTime(int RoundingID, DateTime dtCurrentTime, DateTime dtShiftTime, bool isStartTime, int RoundingValue = 0)
        {
            DateTime rtnValue = dtCurrentTime;

            if (RoundingID == 2)
            {
                double nMinutes = double.Parse(dtCurrentTime.Minute.ToString());
                double nRoundingValue = double.Parse(RoundingValue.ToString());
                // Example for 07:52 with a value of 15: 52 % 15 = 7, and 15 - 7 + 52 = 60, which
                // becomes 08:00. A minute that is already an exact multiple stays as it is, so
                // 07:45 stays 07:45.
                double nMinutesToRemove = nMinutes % nRoundingValue;
                nMinutes = nMinutesToRemove == 0 ? nMinutes : nRoundingValue - nMinutesToRemove + nMinutes;

                // With a RoundingValue of zero the double modulo gives NaN, and this check turns
                // that NaN into minute zero.
                if (!(nMinutes > 0) || nMinutes == 0)
                {
                    nMinutes = 0;
                }

                int nHour = rtnValue.Hour;
                // Reaching 60 or more carries into the hour, and from 23 into the next day.
                if (nMinutes >= 60)
                {
                    nHour = nHour + 1;
                    nMinutes = 0;
                    if (nHour == 24)
                    {
                        nHour = 0;
                        rtnValue = rtnValue.AddDays(1);
                    }
                }

                rtnValue = new DateTime(rtnValue.Year, rtnValue.Month, rtnValue.Day, nHour, int.Parse(nMinutes.ToString()), 0);
            }
            else if (RoundingID == 3)
            {
                int nMinutes = dtCurrentTime.Minute;
                if (RoundingValue == 0)
                {
                    nMinutes = 0;
                }
                else
                {
                    // Example: 08:07 with a value of 5 gives 08:05; a value of zero gives the full
                    // hour.
                    nMinutes -= (nMinutes % RoundingValue);
                }

                rtnValue = new DateTime(rtnValue.Year, rtnValue.Month, rtnValue.Day, rtnValue.Hour, nMinutes, 0);
            }
            else if (RoundingID == 4)
            {
                if (isStartTime)
                {
                    rtnValue = new DateTime(rtnValue.Year, rtnValue.Month, rtnValue.Day, dtShiftTime.Hour, dtShiftTime.Minute, dtShiftTime.Second);
                }
                else
                {
                    rtnValue = new DateTime(rtnValue.Year, rtnValue.Month, rtnValue.Day, dtShiftTime.Hour, dtShiftTime.Minute, dtShiftTime.Second);
                }
            }

            return rtnValue;
        }

        /// <summary>
        /// Rounds to the given decimals, then adds one step when the rounded-off part exceeds a
        /// tenth of a step. For example, 2.134 at precision 2 rounds to 2.13, and the 0.004 left
        /// over exceeds 0.001, giving 2.14.
        /// </summary>
        public double RoundUp(double figure, int precision)
        {
            //1:figure, 2: precision
            double originalValue = Math.Round(figure, precision);
            double delta = figure - originalValue;
            double portionValue = 1 / Math.Pow(10, precision + 1);
            if (delta > portionValue)
            {
                double tempValue = 1 / Math.Pow(10, precision);
                originalValue = originalValue + tempValue;
            }
            return originalValue;
        }

        /// <summary>
        /// Adds hours to the rate's running total in OvertimeValues, creating the key when a rate
        /// was not seeded by ValidateShiftAdded.
        /// </summary>
        public void AddOvertimeAmounts(double dOvertimeRate, double dOvertimeHours)
        {
            if (!dictOvertimeValues.ContainsKey(dOvertimeRate))
            {
                dictOvertimeValues.Add(dOvertimeRate, 0);
            }

            dictOvertimeValues[dOvertimeRate] = dictOvertimeValues[dOvertimeRate] + dOvertimeHours;
        }

        /// <summary>
        /// Delegates to the employee's check against the group allocation list held by the global
        /// leave instance.
        /// </summary>
        public bool WorkingOnDay(DateTime dtSelected)
        {
            if (LanvatiaEmployee.WorkingShiftOnDay(Global.g_Leave.Instance().GroupAllocationList, dtSelected))
            {
                return true;
            }

            return false;
        }

        public string AdditionalWarnings
        {
            get
            {
                return m_AdditionalWarning;
            }
            set
            {
                m_AdditionalWarning = value;
            }
        }

    }
}
