/*
 * Builds leave totals for one employee over an inclusive date range, walking the range one day at
 * a time and counting each day at most once. For every day covered by a matching leave record, it
 * adds that record's hours to three maps (by leave type, by type and date, and by day), records
 * the day in a private list, and adds the leave type to CurrentLeaveTypeList. The paid, unpaid and
 * overall totals and the per-day lookups all read from these maps, so they reflect whatever
 * LoadLeave has already gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXLEVEX.Class.Global;

namespace IXLEVEX.Class.Leave
{
    public class LanvatiaLeave
    {
        public CLeaveList LeaveList;
        public CLeaveTypeList CurrentLeaveTypeList { get; set; }
        public double TotalLeave
        {
            get
            {
                return this.TotalUnpaidLeave + this.TotalPaidLeave;
            }
        }

        public double TotalUnpaidLeave
        {
            get
            {
                double dblUnPaidLeaveHours = 0.0;
                // Each type in CurrentLeaveTypeList is looked up in TotalLeave_ByType by indexer,
                // which throws KeyNotFoundException for a type that has no entry there.
                foreach (CLeaveType leavetype in this.CurrentLeaveTypeList)
                {
                    if (leavetype.UnpaidLeave)
                    {
                        dblUnPaidLeaveHours += this.TotalLeave_ByType[leavetype.LeaveTypeID];
                    }
                }
                return dblUnPaidLeaveHours;
            }
        }

        public double TotalPaidLeave
        {
            get
            {
                double dblPaidLeaveHours = 0.0;
                foreach (CLeaveType leavetype in this.CurrentLeaveTypeList)
                {
                    if (!leavetype.UnpaidLeave)
                    {
                        dblPaidLeaveHours += this.TotalLeave_ByType[leavetype.LeaveTypeID];
                    }
                }
                return dblPaidLeaveHours;
            }
        }

        private CLanvatiaEmployee LanvatiaEmployee { get; set; }

        /// <summary>
        /// Returns the first type, in CurrentLeaveTypeList order, that has hours on the date part
        /// of dtSelected, or null when no type does.
        /// </summary>
        public CLeaveType GetLeaveTypeForDay(DateTime dtSelected)
        {
            foreach (CLeaveType leavetype in this.CurrentLeaveTypeList)
            {
                if (this.TotalLeave_ByTypeDate.ContainsKey(leavetype.LeaveTypeID) && this.TotalLeave_ByTypeDate[leavetype.LeaveTypeID].ContainsKey(dtSelected.Date))
                {
                    return leavetype;
                }
            }
            return null;
        }

        public bool IsOnLeave(DateTime dtSelected)
        {
            if (this.DaysOnLeave.Contains(dtSelected.Date))
                return true;
            return false;
        }

        private Dictionary<Int32, double> m_TotalLeave_ByType = new Dictionary<Int32, double>();

        public Dictionary<Int32, double> TotalLeave_ByType
        {
            get { return m_TotalLeave_ByType; }
        }

        private Dictionary<Int32, Dictionary<DateTime, double>> m_TotalLeave_ByTypeDate = new Dictionary<Int32, Dictionary<DateTime, double>>();

        public Dictionary<Int32, Dictionary<DateTime, double>> TotalLeave_ByTypeDate
        {
            get { return m_TotalLeave_ByTypeDate; }
        }

        private Dictionary<DateTime, double> m_TotalLeave_ByDay = new Dictionary<DateTime, double>();
        public Dictionary<DateTime, double> TotalLeave_ByDay
        {
            get { return m_TotalLeave_ByDay; }
        }

        /// <summary>
        /// Days already counted; the check against it in LoadLeave lets only the first qualifying
        /// leave on a day add hours.
        /// </summary>
        private List<DateTime> DaysOnLeave = new List<DateTime>();

        /// <summary>
        /// The leave type list is created before LoadLeave runs, because LoadLeave adds to it.
        /// </summary>
        public LanvatiaLeave(CLanvatiaEmployee employee, DateTime dtFrom, DateTime dtTo, CLeaveList leavelist = null)
        {
            this.LanvatiaEmployee = employee;
            this.CurrentLeaveTypeList = new CLeaveTypeList(false);
            LoadLeave(dtFrom, dtTo, leavelist);
        }

        public void LoadLeave(DateTime dtFrom, DateTime dtTo, CLeaveList leavelist = null)
        {
            bool isPublicHoliday;
            // With no list supplied, loads leave that overlaps the range (starting on or before
            // dtTo and ending on or after dtFrom), filtered to the employee only when one with a
            // positive ID is set.
            if (leavelist == null)
            {
                leavelist = new CLeaveList(false);
                leavelist.AddFilter(CLeave.Fields.LeaveTakenFrom, FieldComparer.SmallerOrEqual, dtTo.Date);
                leavelist.AddFilter(CLeave.Fields.LeaveTakenTo, FieldComparer.GreaterOrEqual, dtFrom.Date);
                if (LanvatiaEmployee != null && LanvatiaEmployee.LanvatiaEmployeeID > 0)
                {
                    leavelist.AddFilter(CLeave.Fields.LanvatiaEmployeeID, FieldComparer.Equal, LanvatiaEmployee.LanvatiaEmployeeID);
                }
                leavelist.Reload();
            }
            
            LeaveList = leavelist;
            DateTime dtCurrent = dtFrom;
            // Dates are compared on their date part, so the range includes both end days; if
            // dtFrom is after dtTo, no day is processed.
            while (dtCurrent.Date <= dtTo.Date)
            {
                // The in-memory filter repeats the employee and date checks because a supplied
                // list may contain other employees or days; with no employee set, no leave
                // matches.
                foreach (CLeave leave in LeaveList.Where(x => LanvatiaEmployee != null && x.LanvatiaEmployeeID == LanvatiaEmployee.LanvatiaEmployeeID && x.LeaveTakenFrom.Date <= dtCurrent.Date && x.LeaveTakenTo.Date >= dtCurrent.Date))
                {
                    isPublicHoliday = IXLEVEX.Class.Global.g_GlobalData.IsDayFallsinWorkingGroupHoliday(LanvatiaEmployee, dtCurrent);
                    
                    // A day that is a holiday for the employee's working group counts only if the
                    // leave has IsIncludePublicHolidays set.
                    if (!isPublicHoliday || leave.IsIncludePublicHolidays == true)
                    {
                        // Nothing is cleared first, so a second call adds to the existing totals,
                        // and any day already recorded is skipped, together with any other leave
                        // on that day.
                        if (DaysOnLeave.Contains(dtCurrent.Date) == false)
                        {
                            DaysOnLeave.Add(dtCurrent.Date);
                            if (!this.TotalLeave_ByDay.ContainsKey(dtCurrent.Date))
                            {
                                this.TotalLeave_ByDay.Add(dtCurrent.Date, 0);
                            }
                            if (this.CurrentLeaveTypeList.FirstOrDefault(x => x.LeaveTypeID == leave.LeaveType.LeaveTypeID) == null)
                            {
                                this.CurrentLeaveTypeList.Add(leave.LeaveType);
                            }
                            if (!this.TotalLeave_ByTypeDate.ContainsKey(leave.LeaveType.LeaveTypeID))
                            {
                                this.TotalLeave_ByTypeDate.Add(leave.LeaveType.LeaveTypeID, new Dictionary<DateTime, double>());
                            }
                            if (!this.TotalLeave_ByTypeDate[leave.LeaveType.LeaveTypeID].ContainsKey(dtCurrent.Date))
                            {
                                this.TotalLeave_ByTypeDate[leave.LeaveType.LeaveTypeID].Add(dtCurrent.Date, 0);
                            }
                            if (!this.TotalLeave_ByType.ContainsKey(leave.LeaveType.LeaveTypeID))
                            {
                                this.TotalLeave_ByType.Add(leave.LeaveType.LeaveTypeID, 0);
                            }
                            // Each covered day receives the leave's full HoursTaken: a leave of 8
                            // hours spanning three qualifying days adds 8 to each day and 24 to
                            // its type total.
                            this.TotalLeave_ByTypeDate[leave.LeaveType.LeaveTypeID][dtCurrent.Date] += leave.HoursTaken;
                            this.TotalLeave_ByType[leave.LeaveType.LeaveTypeID] += leave.HoursTaken;
                            this.TotalLeave_ByDay[dtCurrent.Date] += leave.HoursTaken;

                        }
                    }
                }
                dtCurrent = dtCurrent.AddDays(1);
            }
        }

        /// <summary>
        /// Returns null for a type with no recorded hours, which keeps it apart from a type whose
        /// hours add up to 0.
        /// </summary>
        public Double? GetTotalLeave(CLeaveType leavetype)
        {
            if (this.TotalLeave_ByType.ContainsKey(leavetype.LeaveTypeID))
            {
                return this.TotalLeave_ByType[leavetype.LeaveTypeID];
            }
            return null;
            
        }
          
    }
}
