namespace IXLEVEX.Class.Reporting
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Sums attendance hours for one user, keyed by calendar day.
    /// </summary>
    class AttendanceRegisterEntry
    {
        private int m_UserID;

        private Dictionary<DateTime, double> dictDayValues =
                                                new Dictionary<DateTime, double>();

        public AttendanceRegisterEntry(int userId)
        {
            this.m_UserID = userId;
        }

        #region Properties
        public int UserID
        {
            get
            {
                return m_UserID;
            }
        }
        #endregion

        /// <summary>
        /// add the indicated number of hours to the user for the specified day
        /// </summary>
        /// <param name="dtSelected">DateTime of day on which to add time</param>
        /// <param name="hours">how many hours to add</param>
        public void AddTime(DateTime dtSelected, double hours)
        {
            // Strips the time of day so all entries on one date share a key; the round trip
            // through the short date string depends on the current culture parsing its own format
            // back.
            DateTime dtOnlyDate = DateTime.Parse(dtSelected.ToShortDateString());
            if (!dictDayValues.ContainsKey(dtOnlyDate))
            {
                dictDayValues.Add(dtOnlyDate, hours);
            }
            else
            {
                // Repeated calls for the same day add up, e.g. 3.5 then 2 gives 5.5 for that date.
                dictDayValues[dtOnlyDate] += hours;
            }
        }
    }
}
