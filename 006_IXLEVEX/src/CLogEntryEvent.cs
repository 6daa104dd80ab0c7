using System;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// This provides access to the tblLogEntryEvent function
    /// </summary>
    public class CLogEntryEvent :CEntityBase
    {
        #region Class Variables
        private int m_intLogEntryEventID;
        private String m_strDescription;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        private CLogEntryList m_objLogEntries;
        #endregion

        #region Class Properties
        /// <summary>
        /// Get the value for [LogEntryEventID]
        /// </summary>
        public int LogEntryEventID { get { return m_intLogEntryEventID; } }
        /// <summary>
        /// Get/set the value for [Description]
        /// </summary>
        public String Description { 
            get 
            {
                // The field holds the encoded form as read from the database; decoding happens on
                // every read, so callers always see plain text.
                return ENCD.Decode(m_strDescription);
            }
            set 
            { 
                // Stored as given and encoded only when the insert or update query is built, so
                // the field never holds encoded text after a set.
                m_strDescription = value;
                // Any change marks the entity dirty so a later save writes it.
                FnValuesUpdated = true;
            } 
        }
        /// <summary>
        /// Get/set the value for [LastDateModified]
        /// </summary>
        public DateTime LastDateModified
        {
            // Both the stored and returned values pass through GetValidDateTime, so an unset value
            // of new DateTime() is normalised the same way on read and write.
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            set
            {
                m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// Get/set the value for [LastDateSynchronised]
        /// </summary>
        public DateTime LastDateSynchronised
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set
            {
                m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        #endregion

        #region Class Constructors
        /// <summary>
        /// Create a blank instance of this class (with zero for ID)
        /// </summary>
        public CLogEntryEvent() { }
        /// <summary>
        /// Create an instance of this class based on the specified ID
        /// </summary>
        /// <param name="intLogEntryEventID">The ID</param>
        public CLogEntryEvent(int intLogEntryEventID)
        {
            // The ID must be set before Load, because the load query is built from it.
            m_intLogEntryEventID = intLogEntryEventID;
            Load();
        }
        #endregion

        #region Implementation of CEntityBase
        /// <summary>
        /// Used by Clear, called by constructor to set initial values
        /// </summary>
        protected override void InitializeValues()
        {
            m_strDescription = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            // Flagged as updated even after a reset, so a cleared instance is treated as changed.
            FnValuesUpdated = true;
            // Cached child lists are dropped so they are rebuilt for the new values.
            ClearObjects();
        }
        /// <summary>
        /// Called by Insert after confirming table is ready.  Insert inserts a new entry for the 
        /// current instance in the database table
        /// </summary>
        /// <returns></returns>
        protected override bool CanInsert()
        {
            //Set the ID to that of the next available entry - if its zero
            if (LogEntryEventID == 0)
            {
                // An ID of zero means a new row: the next free ID is taken from the table before
                // inserting.
                m_intLogEntryEventID = m_objAccess.GetNextAvailableID("tblLogEntryEvent");
            }

            // Insert goes ahead only with a positive ID; a zero or negative ID from the lookup
            // stops it.
            return (LogEntryEventID > 0);

        }
        /// <summary>
        /// Called by Load after successfull select.  Load calls select, checks that there is a valid
        /// datatable and that it is not empty before calling this method to populate the instance
        /// variables.
        /// </summary>
        /// <param name="dtDataSource">The extracted datatable</param>
        /// <param name="intIndex">The index of the first and only row</param>
        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to 0, "" or new DateTime() so a partial row still loads
            // without a cast failure.
            m_intLogEntryEventID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryEventID") ?? 0);
            // The description is kept encoded here; the Description getter decodes it.
            m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }
        /// <summary>
        /// Get the select query to determine existance (based on primary key)
        /// </summary>
        /// <returns>Query String</returns>
        protected override String QueryForCheckExists()
        {
            // The ID is an int, so concatenating it into the query cannot carry quotes.
            return @"SELECT [LogEntryEventID] FROM tblLogEntryEvent WHERE ([LogEntryEventID] = " + LogEntryEventID + ")";
		
        }

        /// <summary>
        /// Get the select query to load values (based on primary key)
        /// </summary>
        /// <returns>Query String</returns>
        protected override String QueryForLoad()
        {
            return @"SELECT * FROM tblLogEntryEvent WHERE ([LogEntryEventID] = " + LogEntryEventID + ")";
		
        }
        /// <summary>
        /// Get the insert query for the entity
        /// </summary>
        /// <returns>Query String</returns>
        protected override String QueryForInsert()
        {
            // The description is encoded and dates go through GetValidDateTimeString before being
            // quoted into the SQL text; the ID column is written explicitly rather than generated.
            return @"INSERT INTO tblLogEntryEvent ([LogEntryEventID], [Description], [LastDateModified], [LastDateSynchronised]) VALUES (" + 
                    m_intLogEntryEventID +
                    @", '" + ENCD.Encode(m_strDescription) +
                    @"', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) +
                    @"', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) +
                    @"')";
        }
        /// <summary>
        /// Get the update query for the entity
        /// </summary>
        /// <returns>Query String</returns>
        protected override String QueryForUpdate()
        {
            // The ID is not updated; it only selects the row.
            return @"UPDATE tblLogEntryEvent SET [Description] = '" + ENCD.Encode(m_strDescription) +
                    @"', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) +
                    @"', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) +
                    @"' WHERE ([LogEntryEventID] = " + LogEntryEventID + ")";
        }
        /// <summary>
        /// Get the delete query for the entity
        /// </summary>
        /// <returns>Query String</returns>
        protected override String QueryForDelete()
        {
            return @"DELETE FROM tblLogEntryEvent WHERE ([LogEntryEventID] = " + LogEntryEventID + ")";
        }

        /// <summary>
        /// Numbers follow the column order in the insert query, with None as 0.
        /// </summary>
        public enum Fields
        {
            None = 0,
            LogEntryEventID = 1,
            Description = 2,
            LastDateModified = 3,
            LastDateSynchronised = 4,
        }
        #endregion

        #region Object References
        /// <summary>
        /// A list of LogEntries that belong to this LogEntryEvent
        /// </summary>
        public CLogEntryList LogEntries
        {
            get
            {
                // Loaded lazily on first access using the current ID; an instance with ID zero
                // gets a list filtered on zero.
                if (m_objLogEntries == null)
                {
                    m_objLogEntries = new CLogEntryList(CLogEntryList.FilterBy.LogEntryEvent, LogEntryEventID);
                }
                return m_objLogEntries;
            }
            set
            {
                m_objLogEntries = value;
            }
        }

        /// <summary>
        /// Remove all references to loaded objects
        /// </summary>
        public override void ClearObjects()
        {
            // Cleared here so the next read of LogEntries queries again.
            m_objLogEntries = null;

            base.ClearObjects();
        }

        #endregion

    }
}
