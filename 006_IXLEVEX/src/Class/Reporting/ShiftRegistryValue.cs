/*
 * Holds one shift occurrence for reporting: its start and end time, the CShift it belongs to,
 * minute totals for work, lunch and overtime, and a list of LogValue entries. All values are set
 * from outside; the class computes only its display text and the rounded overtime.
 */
#region Imports
using System;
using System.Collections.Generic;
#endregion

namespace IXLEVEX.Class.Reporting
{
    public class ShiftRegistryValue
    {
        #region Declarations
        #region Member variables
        private DateTime m_startTime;
        private DateTime m_endTime;
        private CShift m_shift;
        private double m_TotalMinutes;
        private double m_TotalLunch;

        /// <summary>
        /// Created together with the object. Logvalues exposes this same list without a setter, so
        /// callers add entries to it rather than replace it.
        /// </summary>
        private List<LogValue> m_Logvalues = new List<LogValue>();
        private double m_dTotalOverTime;

        /// <summary>
        /// Requires Shift to be set, because a null Shift makes the Name access throw
        /// NullReferenceException. The text is the start date in the current culture's short date
        /// form, followed by the shift name.
        /// </summary>
        public override string ToString()
        {
            return this.StartDateString + " - " + this.Shift.Name;
        }
        #endregion
        #region Properties
        public DateTime StartTime
        {
            get
            {
                return m_startTime;
            }

            set
            {
                m_startTime = value;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return m_endTime;
            }
            set
            {
                m_endTime = value;
            }
        }

        public string StartDateString
        {
            get
            {
                return m_startTime.ToShortDateString();
            }
        }

        public CShift Shift
        {
            get
            {
                return m_shift;
            }
            set
            {
                m_shift = value;
            }
        }

        public double TotalMinutes
        {
            get
            {
                return m_TotalMinutes;
            }
            set
            {
                m_TotalMinutes = value;
            }
        }

        public double TotalLunch
        {
            get
            {
                return m_TotalLunch;
            }
            set
            {
                m_TotalLunch = value;
            }
        }

        public List<LogValue> Logvalues
        {
            get
            {
                return m_Logvalues;
            }
        }

        public double TotalOverTime
        {
            get
            {
                // Rounds up on every read while the setter keeps the raw value, so 12.2 is stored
                // and 13 is returned.
                return Math.Ceiling(m_dTotalOverTime);
            }
            set
            {
                m_dTotalOverTime = value;
            }
        }
        #endregion
        #endregion
    }
}
