/*
 * Represents one row of tblLogEntryDailySummaryLeave, identified by the pair
 * LogEntryDailySummaryID and LeaveID and carrying a TotalHours value. The two IDs are the stored
 * state, and the LogEntryDailySummary and Leave properties build cached objects from them on
 * demand. Handlers on those cached objects copy each object's ID back into this record when it is
 * loaded or saved, and reset the ID to 0 when it is deleted. The protected overrides build the
 * check-exists, load, insert, update and delete SQL from the two IDs and read a DataTable row into
 * the fields.
 */
using System;
using System.Data;
using System.Globalization;

namespace IXLEVEX
{
    public class CLogEntryDailySummaryLeave : CEntityBase
    {
        #region Fields
        /// <summary>
        /// Cached foreign objects; they can fall out of step with the stored IDs, which is why the
        /// getters compare IDs before returning them.
        /// </summary>
        private CLogEntryDailySummary m_objLogEntryDailySummary;
        private CLeave m_objLeave;
        /// <summary>
        /// The composite key. It has no public setter and changes only through the constructor, the
        /// foreign-object setters, the event handlers and LoadFromDataTable.
        /// </summary>
        private int m_intLogEntryDailySummaryID;
        private int m_intLeaveID;
        private double m_dblTotalHours;

        #endregion

        #region Foreign Objects
        public CLogEntryDailySummary LogEntryDailySummary
        {
            get
            {
                // The object is rebuilt when nothing is cached or the cached ID differs. For
                // example, if LoadFromDataTable changes the ID from 3 to 4, the next read creates
                // a new object for ID 4.
                if (m_objLogEntryDailySummary == null || m_objLogEntryDailySummary.LogEntryDailySummaryID != LogEntryDailySummaryID)
                {
                    // Handlers are detached from the discarded object so that later saves or
                    // deletes on it can no longer overwrite this record's ID.
                    if (m_objLogEntryDailySummary != null)
                    {
                        m_objLogEntryDailySummary.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                        m_objLogEntryDailySummary.DatabaseSaved -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                        m_objLogEntryDailySummary.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                    }
                    // An ID of 0 or less gives a new empty object instead of loading one by ID.
                    if (LogEntryDailySummaryID > 0)
                        m_objLogEntryDailySummary = new CLogEntryDailySummary(LogEntryDailySummaryID);
                    else
                        m_objLogEntryDailySummary = new CLogEntryDailySummary();
                    m_objLogEntryDailySummary.DatabaseLoaded += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    m_objLogEntryDailySummary.DatabaseSaved += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    m_objLogEntryDailySummary.DatabaseDeleted += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                }
                return m_objLogEntryDailySummary;
            }
            set
            {
                if (m_objLogEntryDailySummary != null)
                {
                    m_objLogEntryDailySummary.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    m_objLogEntryDailySummary.DatabaseSaved -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    m_objLogEntryDailySummary.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                }
                // Assigning null sets the key part to 0, and CanInsert then returns false until a
                // real object is assigned.
                m_intLogEntryDailySummaryID = value == null ? 0 : value.LogEntryDailySummaryID;
                FnValuesUpdated = true;
                m_objLogEntryDailySummary = value;
                if (value != null)
                {
                    m_objLogEntryDailySummary.DatabaseLoaded += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    m_objLogEntryDailySummary.DatabaseSaved += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    m_objLogEntryDailySummary.DatabaseDeleted += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                }
            }
        }

        public CLeave Leave
        {
            get
            {
                // Same refresh rule as LogEntryDailySummary: rebuild when nothing is cached or the
                // cached LeaveID no longer matches m_intLeaveID.
                if (m_objLeave == null || m_objLeave.LeaveID != LeaveID)
                {
                    if (m_objLeave != null)
                    {
                        m_objLeave.DatabaseLoaded -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                        m_objLeave.DatabaseSaved -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                        m_objLeave.DatabaseDeleted -= new EntityEventHandler(m_objLeave_DatabaseDeleted);
                    }
                    if (LeaveID > 0)
                        m_objLeave = new CLeave(LeaveID);
                    else
                        m_objLeave = new CLeave();
                    m_objLeave.DatabaseLoaded += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseSaved += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseDeleted += new EntityEventHandler(m_objLeave_DatabaseDeleted);
                }
                return m_objLeave;
            }
            set
            {
                if (m_objLeave != null)
                {
                    m_objLeave.DatabaseLoaded -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseSaved -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseDeleted -= new EntityEventHandler(m_objLeave_DatabaseDeleted);
                }
                m_intLeaveID = value == null ? 0 : value.LeaveID;
                FnValuesUpdated = true;
                m_objLeave = value;
                if (value != null)
                {
                    m_objLeave.DatabaseLoaded += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseSaved += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseDeleted += new EntityEventHandler(m_objLeave_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Detaches and drops both cached objects but keeps the IDs, so the next getter call
        /// rebuilds them from the stored IDs.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLogEntryDailySummary != null)
            {
                m_objLogEntryDailySummary.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                m_objLogEntryDailySummary.DatabaseSaved -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                m_objLogEntryDailySummary.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                m_objLogEntryDailySummary = null;
            }
            if (m_objLeave != null)
            {
                m_objLeave.DatabaseLoaded -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                m_objLeave.DatabaseSaved -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                m_objLeave.DatabaseDeleted -= new EntityEventHandler(m_objLeave_DatabaseDeleted);
                m_objLeave = null;
            }
            base.ClearObjects();
        }

        /// <summary>
        /// Only objects already cached are saved, so a foreign object that was never read or
        /// assigned is not created here. The summary is saved before the leave.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLogEntryDailySummary != null)
                m_objLogEntryDailySummary.Save();
            if (m_objLeave != null)
                m_objLeave.Save();
        }

        /// <summary>
        /// Runs on both load and save. For example, if a newly assigned summary is inserted and
        /// gets ID 12, this record's key part becomes 12.
        /// </summary>
        private void m_objLogEntryDailySummary_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLogEntryDailySummaryID = m_objLogEntryDailySummary.LogEntryDailySummaryID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// After the foreign row is deleted the key part becomes 0, which makes CanInsert return
        /// false.
        /// </summary>
        private void m_objLogEntryDailySummary_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLogEntryDailySummaryID = 0;
            FnValuesUpdated = true;
        }
        private void m_objLeave_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLeaveID = m_objLeave.LeaveID;
            FnValuesUpdated = true;
        }

        private void m_objLeave_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLeaveID = 0;
            FnValuesUpdated = true;
        }

        #endregion

        #region Get/Set
        /// <summary>
        /// Read-only. To change it, assign the LogEntryDailySummary property.
        /// </summary>
        public int LogEntryDailySummaryID
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_intLogEntryDailySummaryID;
            }
        }

        public int LeaveID
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_intLeaveID;
            }
        }

        public double TotalHours
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_dblTotalHours;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                m_dblTotalHours = value;
                FnValuesUpdated = true;
            }
        }

        #endregion

        #region Constructor, Destructor and 'Enumeration's'
        /// <summary>
        /// Apart from None, the names match the column names used in the queries below.
        /// </summary>
        public enum Fields
        {
            None,
            LogEntryDailySummaryID,
            LeaveID,
            TotalHours
        }

        /// <summary>
        /// Creates a new instance of the CLogEntryDailySummaryLeave class.
        /// </summary>
        public CLogEntryDailySummaryLeave()
            : base()
        {
        }

        /// <summary>
        /// Creates a new instance of the CLogEntryDailySummaryLeave class and loads its 'C' data entries from a specified datasource.
        /// </summary>
        /// <param name="intLogEntryDailySummaryID">ID number of the LogEntryDailySummary of the entry to load</param>
        /// <param name="intLeaveID">ID number of the Leave of the entry to load</param>
        /// <remarks>
        /// Throws an exception if the entry was not found, since it will reference an entry that doesn't exist. It has no effect on the database though, as no Update, Insert or Delete statements are called.<para><strong>Since 1.0</strong></para>
        /// </remarks>
        public CLogEntryDailySummaryLeave(int intLogEntryDailySummaryID, int intLeaveID)
            : base()
        {
            // The key is set before Load so that QueryForLoad builds its WHERE clause from these
            // two IDs.
            m_intLogEntryDailySummaryID = intLogEntryDailySummaryID;
            m_intLeaveID = intLeaveID;
            Load();
        }

        #endregion

        #region Abstract Members
        /// <summary>
        /// Resets the field values in the class to their defaults
        /// </summary>
        protected override void InitializeValues()
        {
            // The two IDs are not reset here, only TotalHours and the cached foreign objects.
            m_dblTotalHours = 0;
            FnValuesUpdated = true;
            // ClearObjects also detaches the handlers, so objects cached before the reset stop
            // updating the IDs.
            ClearObjects();
        }

        protected override bool CanInsert()
        {
            // Both key parts must be positive. For example, (5, 0) returns false.
            return (LogEntryDailySummaryID > 0) && (LeaveID > 0) ? true : false;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to a boxed int 0, so the unboxing cast to int still succeeds.
            m_intLogEntryDailySummaryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryDailySummaryID") ?? 0);
            m_intLeaveID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveID") ?? 0);
            // The fallback is 0d, not 0, because a boxed int cannot be unboxed as double and would
            // throw InvalidCastException.
            m_dblTotalHours = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalHours") ?? 0d);
        }

        protected override string QueryForCheckExists()
        {
            // Only the key columns are selected.
            return @"SELECT [LogEntryDailySummaryID], [LeaveID] FROM tblLogEntryDailySummaryLeave WHERE ([LogEntryDailySummaryID] = " + LogEntryDailySummaryID + ") AND ([LeaveID] = " + LeaveID + ")";
        }

        protected override string QueryForLoad()
        {
            return @"SELECT * FROM tblLogEntryDailySummaryLeave WHERE ([LogEntryDailySummaryID] = " + LogEntryDailySummaryID + ") AND ([LeaveID] = " + LeaveID + ")";
        }

        protected override string QueryForInsert()
        {
            // TotalHours is put into the SQL using its invariant-culture string form, for example 7.5
            // becomes "7.5".
            return @"INSERT INTO tblLogEntryDailySummaryLeave ([LogEntryDailySummaryID], [LeaveID], [TotalHours]) "
                  + "VALUES (" + m_intLogEntryDailySummaryID + ", " + m_intLeaveID + ", " + m_dblTotalHours.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Only TotalHours is written. The key columns select the row, so after the IDs change an
        /// update targets the row for the new pair.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return @"UPDATE tblLogEntryDailySummaryLeave SET [TotalHours] = " + m_dblTotalHours.ToString(CultureInfo.InvariantCulture) + " WHERE ([LogEntryDailySummaryID] = " + LogEntryDailySummaryID + ") AND ([LeaveID] = " + LeaveID + ")";
        }

        /// <summary>
        /// Deletes only the row that matches both key parts.
        /// </summary>
        protected override string QueryForDelete()
        {
            return @"DELETE FROM tblLogEntryDailySummaryLeave WHERE ([LogEntryDailySummaryID] = " + LogEntryDailySummaryID + ") AND ([LeaveID] = " + LeaveID + ")";
        }

        #endregion
    }
}
