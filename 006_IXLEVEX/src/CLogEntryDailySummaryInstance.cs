/*
 * Represents one row of tblLogEntryDailySummaryInstance, which links a CLogEntryDailySummary to a
 * CLogEntryInstance through the pair of IDs that together form its key. The two ints are the
 * stored state. Each related object is loaded lazily from its ID, cached, and rebuilt whenever the
 * ID no longer matches the cached object. Event handlers hooked on each cached object copy its ID
 * back after a load or save and zero it after a delete, so the key follows the related records.
 * The key must be set before Load, and both IDs must be positive before an insert.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CLogEntryDailySummaryInstance : CEntityBase
    {
        #region Variables
        /// <summary>
        /// Cached related summary. Its three event subscriptions must be removed before the
        /// reference is replaced or dropped, or the old object keeps calling this instance's
        /// handlers.
        /// </summary>
        private CLogEntryDailySummary m_objLogEntryDailySummary;
        /// <summary>
        /// Cached related log entry instance, handled under the same subscription rule as the
        /// summary field.
        /// </summary>
        private CLogEntryInstance m_objLogEntryInstnace;
 
        // DATABASE VARIABLES
        private int m_intLogEntryDailySummaryID;
        /// <summary>
        /// These two IDs are the composite key used by every query below. They are set by the
        /// constructor, the object property setters, the event handlers and LoadFromDataTable, and
        /// have no public setter of their own.
        /// </summary>
        private int m_intLogEntryInstnaceID;
        #endregion

        #region Property methods
        // OBJECT PROPERTIES
        public CLogEntryDailySummary LogEntryDailySummary
        {
            get
            {
                // The cache is rebuilt when it is empty or stale. For example, with
                // LogEntryDailySummaryID 5 and a cached summary whose ID is 3, the old object is
                // unhooked and a summary built for ID 5 replaces it.
                if (m_objLogEntryDailySummary == null || m_objLogEntryDailySummary.LogEntryDailySummaryID != LogEntryDailySummaryID)
                {
                    if (m_objLogEntryDailySummary != null)
                    {
                        // Removing a freshly created delegate works because C# delegates with the
                        // same target and method compare equal.
                        m_objLogEntryDailySummary.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                        m_objLogEntryDailySummary.DatabaseSaved -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                        m_objLogEntryDailySummary.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                    }
                    // An ID of 0 or less yields a blank summary rather than one built from an ID,
                    // so this getter never returns null.
                    if (LogEntryDailySummaryID > 0)
                    {
                        m_objLogEntryDailySummary = new CLogEntryDailySummary(LogEntryDailySummaryID);
                    }
                    else
                    {
                        m_objLogEntryDailySummary = new CLogEntryDailySummary();
                    }
                    // Hook the new object so that its load, save and delete keep
                    // m_intLogEntryDailySummaryID in step.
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
                // Assigning null clears the key to 0. Otherwise the key takes the given object's
                // current ID, which may itself be 0 for a summary not yet saved.
                m_intLogEntryDailySummaryID = (value != null) ? value.LogEntryDailySummaryID : 0;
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


        public CLogEntryInstance LogEntryInstnace
        {
            get
            {
                // Same stale-cache rule as LogEntryDailySummary, comparing the cached
                // LogEntryInstanceID with the stored LogEntryInstnaceID.
                if (m_objLogEntryInstnace == null || m_objLogEntryInstnace.LogEntryInstanceID != LogEntryInstnaceID)
                {
                    if (m_objLogEntryInstnace != null)
                    {
                        m_objLogEntryInstnace.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                        m_objLogEntryInstnace.DatabaseSaved -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                        m_objLogEntryInstnace.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseDeleted);
                    }
                    if (LogEntryInstnaceID > 0)
                    {
                        m_objLogEntryInstnace = new CLogEntryInstance(LogEntryInstnaceID);
                    }
                    else
                    {
                        m_objLogEntryInstnace = new CLogEntryInstance();
                    }
                    m_objLogEntryInstnace.DatabaseLoaded += new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                    m_objLogEntryInstnace.DatabaseSaved += new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                    m_objLogEntryInstnace.DatabaseDeleted += new EntityEventHandler(m_objLogEntryInstnace_DatabaseDeleted);
                }
                return m_objLogEntryInstnace;
            }
            set
            {
                if (m_objLogEntryInstnace != null)
                {
                    m_objLogEntryInstnace.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                    m_objLogEntryInstnace.DatabaseSaved -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                    m_objLogEntryInstnace.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseDeleted);
                }
                // Null clears this half of the key to 0, as in the summary setter.
                m_intLogEntryInstnaceID = (value != null) ? value.LogEntryInstanceID : 0;
                FnValuesUpdated = true;
                m_objLogEntryInstnace = value;
                if (value != null)
                {
                    m_objLogEntryInstnace.DatabaseLoaded += new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                    m_objLogEntryInstnace.DatabaseSaved += new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                    m_objLogEntryInstnace.DatabaseDeleted += new EntityEventHandler(m_objLogEntryInstnace_DatabaseDeleted);
                }
            }
        }



        /// <summary>
        /// Unhooks and releases both cached objects so that the next property read builds them
        /// again from the stored IDs. The IDs themselves are left unchanged.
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

            if (m_objLogEntryInstnace != null)
            {
                m_objLogEntryInstnace.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                m_objLogEntryInstnace.DatabaseSaved -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseCommit);
                m_objLogEntryInstnace.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryInstnace_DatabaseDeleted);
                m_objLogEntryInstnace = null;
            }


            base.ClearObjects();
        }

        /// <summary>
        /// Saves only the related objects that have been cached, the summary first and then the
        /// instance. Through the DatabaseSaved subscriptions, their resulting IDs can flow back
        /// into this row's key.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLogEntryDailySummary != null)
            {
                m_objLogEntryDailySummary.Save();
            }
            
            if (m_objLogEntryInstnace != null)
            {
                m_objLogEntryInstnace.Save();
            }
            
        }

        /// <summary>
        /// Copies the summary's ID after a load or save. A summary that receives its ID when first
        /// saved therefore updates this link's key.
        /// </summary>
        private void m_objLogEntryDailySummary_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLogEntryDailySummaryID = m_objLogEntryDailySummary.LogEntryDailySummaryID;
            FnValuesUpdated = true;
        }
        
        /// <summary>
        /// A deleted summary leaves this half of the key at 0, which makes CanInsert refuse an
        /// insert.
        /// </summary>
        private void m_objLogEntryDailySummary_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLogEntryDailySummaryID = 0;
            FnValuesUpdated = true;
        }
        
        /// <summary>
        /// Copies the instance's ID after a load or save, mirroring the summary handler.
        /// </summary>
        private void m_objLogEntryInstnace_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLogEntryInstnaceID = m_objLogEntryInstnace.LogEntryInstanceID;
            FnValuesUpdated = true;
        }
        
        /// <summary>
        /// A deleted instance leaves this half of the key at 0.
        /// </summary>
        private void m_objLogEntryInstnace_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLogEntryInstnaceID = 0;
            FnValuesUpdated = true;
        }


        // DATABASE PROPERTIES
        public int LogEntryDailySummaryID
        {
            get { return m_intLogEntryDailySummaryID; }
        }


        public int LogEntryInstnaceID
        {
            get { return m_intLogEntryInstnaceID; }
        }

        #endregion

        #region Enumerators
        public enum Fields
        {
            None,
            LogEntryDailySummaryID,
            LogEntryInstnaceID
        }
        #endregion


        #region Constructors
        public CLogEntryDailySummaryInstance()
        {

        }


        /// <summary>
        /// Both key parts are stored before Load because the load query filters on the pair.
        /// </summary>
        public CLogEntryDailySummaryInstance(int intLogEntryDailySummaryID, int intLogEntryInstnaceID)
        {
            m_intLogEntryDailySummaryID = intLogEntryDailySummaryID;
            m_intLogEntryInstnaceID = intLogEntryInstnaceID;
            Load();
        }
        #endregion

        #region Initializer methods
        // INITIALIZER METHODS
        protected override void InitializeValues()
        {
            // Only the cached objects are reset. The key IDs are kept, since they identify the
            // row.
            FnValuesUpdated = true;
            ClearObjects();
        }

        protected override bool CanInsert()
        {
            // A link row needs both sides. For example, IDs 4 and 0 return false. No ID is
            // generated here, unlike CReasonCode.
            return (LogEntryDailySummaryID > 0 && LogEntryInstnaceID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to 0 through the null-coalescing operator before the cast.
            m_intLogEntryDailySummaryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryDailySummaryID") ?? 0);
            m_intLogEntryInstnaceID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryInstnaceID") ?? 0);
        }


        protected override string QueryForCheckExists()
        {
            // Matches on both key columns, so a row counts as existing only for this exact pair.
            return "SELECT [LogEntryDailySummaryID], [LogEntryInstnaceID] FROM tblLogEntryDailySummaryInstance WHERE ([LogEntryDailySummaryID] = " + LogEntryDailySummaryID + ") AND ([LogEntryInstnaceID] = " + LogEntryInstnaceID + ")";
        }


        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLogEntryDailySummaryInstance WHERE ([LogEntryDailySummaryID] = " + LogEntryDailySummaryID + ") AND ([LogEntryInstnaceID] = " + LogEntryInstnaceID + ")";
        }


        protected override string QueryForInsert()
        {
            // Writes only the two key columns, taken straight from the fields.
            return "INSERT INTO tblLogEntryDailySummaryInstance ([LogEntryDailySummaryID], [LogEntryInstnaceID]) VALUES (" + m_intLogEntryDailySummaryID + ", " + m_intLogEntryInstnaceID + ")";
        }


        protected override string QueryForUpdate()
        {
            return ""; 
        }


        protected override string QueryForDelete()
        {
            // Deletes just this pair. Other links that share either ID are untouched.
            return "DELETE FROM tblLogEntryDailySummaryInstance WHERE ([LogEntryDailySummaryID] = " + LogEntryDailySummaryID + ") AND ([LogEntryInstnaceID] = " + LogEntryInstnaceID + ")";
        }
       
        #endregion
    }
}
