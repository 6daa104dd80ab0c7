#region Imports
using System;
#endregion

namespace IXLEVEX.Class.Reporting
{
    /// <summary>
    /// One clock pair (in and out) of a report user, worked on a shift: the logged times, the
    /// times after rounding and the add margins, and the minutes counted for it. ReportUser sets
    /// the computed values; the durations are in minutes.
    /// </summary>
    public class LogValue
    {
        #region Declarations
        private CShift m_shift;
        private DateTime m_dtOriginalStartTime;
        private DateTime m_dtOriginalEndTime;
        #endregion

        #region Constructor
        /// <summary>
        /// Without an end time (no clock out) the entry ends where it starts, so it counts no
        /// minutes.
        /// </summary>
        public LogValue(CShift shift, DateTime dtStart, DateTime? dtEnd, string siteIn, string siteOut, bool isPublicHoliday)
        {
            m_shift = shift;
            m_dtOriginalStartTime = dtStart;
            m_dtOriginalEndTime = dtEnd.HasValue ? dtEnd.Value : dtStart;

            New_StartTime = m_dtOriginalStartTime;
            New_EndTime = m_dtOriginalEndTime;
            Computed_TimeStart = "";
            Computed_TimeEnd = "";
            ShiftDay = "";

            SiteIn = siteIn;
            SiteOut = siteOut;
            IsPublicHoliday = isPublicHoliday;
            IsIn = true;
        }
        #endregion

        #region Properties
        public CShift Shift
        {
            get { return m_shift; }
        }

        public DateTime Original_StartTime
        {
            get { return m_dtOriginalStartTime; }
        }

        public DateTime Original_EndTime
        {
            get { return m_dtOriginalEndTime; }
        }

        public DateTime New_StartTime { get; set; }
        public DateTime New_EndTime { get; set; }

        public string Computed_TimeStart { get; set; }
        public string Computed_TimeEnd { get; set; }

        public string SiteIn { get; set; }
        public string SiteOut { get; set; }
        public bool IsPublicHoliday { get; set; }

        public bool IsIn { get; set; }
        public CLogEntry LogEntryIn { get; set; }
        public CLogEntry LogEntryOut { get; set; }

        /// <summary>
        /// The start date text of the shift registry the entry was added to.
        /// </summary>
        public string ShiftDay { get; set; }
        public ShiftRegistryValue ShiftRegistryValue { get; set; }

        /// <summary>
        /// Minutes counted for the entry; ReportUser sets it from ActualDuration.
        /// </summary>
        public double Duration { get; set; }

        /// <summary>
        /// Minutes between the rounded start and end.
        /// </summary>
        public double ActualDuration
        {
            get { return New_EndTime.Subtract(New_StartTime).TotalMinutes; }
        }

        /// <summary>
        /// The duration less the lunch and the overtime charged to the entry.
        /// </summary>
        public double NormalDuration
        {
            get { return Duration - LunchTimeUsedInMinutes - Overtime; }
        }

        public double CumulativeDuration { get; set; }
        public double CumulativeOvertime { get; set; }
        public double Overtime { get; set; }
        public double LunchTimeUsedInMinutes { get; set; }
        public double BreakTimeInMinutes { get; set; }
        #endregion

        #region Functions
        /// <summary>
        /// Classifies the gap between the previous end and this start as lunch when it lies within
        /// Lunch_IncludeLimit of the shift's lunch length, otherwise as break, for the same shift
        /// only. The isPublicHoliday parameter is not used.
        /// </summary>
        public void DetermineBreakTimes(bool sameShift, DateTime dtLastEnd, bool isPublicHoliday)
        {
            TimeSpan ts = Shift.Time_LunchEnd.Subtract(Shift.Time_LunchStart);
            double dBreakLunchStart = ts.TotalMinutes - Shift.Lunch_IncludeLimit;
            double dBreakLunchEnd = ts.TotalMinutes + Shift.Lunch_IncludeLimit;

            if (sameShift)
            {
                TimeSpan tsLunchBreak = New_StartTime.Subtract(dtLastEnd);
                if ((tsLunchBreak.TotalMinutes >= dBreakLunchStart) && (tsLunchBreak.TotalMinutes <= dBreakLunchEnd))
                {
                    if (Shift.isLunch == true)
                    {
                        LunchTimeUsedInMinutes = LunchTimeUsedInMinutes + tsLunchBreak.TotalMinutes;
                    }
                }
                else
                {
                    if (Shift.isBreak == true)
                    {
                        BreakTimeInMinutes = BreakTimeInMinutes + tsLunchBreak.TotalMinutes;
                    }
                }
            }
        }
        #endregion
    }
}
