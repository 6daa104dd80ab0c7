/*
 * Maps one row of tblEmployeeDataReportLanvatiaCustomField onto the CEntityBase persistence cycle;
 * the row is identified only by the pair LanvatiaUserID and LanvatiaCustomFieldID. The two integer
 * ID fields are the real state: the query builders read them for every WHERE clause and for the
 * INSERT. The LanvatiaUser and LanvatiaCustomField properties build related objects from those IDs
 * on demand and subscribe to their load, save and delete events. The event handlers write the
 * related object's current ID, or 0 after a delete, back into the matching field, so the key
 * follows the objects. The IDs have no public setters; they change only through the object
 * properties, the two-ID constructor, LoadFromDataTable or those handlers.
 */
#region Imports
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
#endregion

namespace IXLEVEX
{
    /// <summary>
    /// This class is the entity class for tblEmployeeDataReportLanvatiaCustomField
    /// </summary>
    public class CEmployeeDataReportLanvatiaCustomField:CEntityBase
    {
        #region Fields
        #region Private fields
        /// <summary>
        /// LanvatiaUser object
        /// </summary>
        private CLanvatiaUser  m_objLanvatiaUser = null;
        /// <summary>
        /// LanvatiaCustomField object
        /// </summary>
        private CLanvatiaCustomField  m_objLanvatiaCustomField = null;
        /// <summary>
        /// System Data Member (No Category) [LanvatiaUserID]
        /// </summary>
        private int    m_intLanvatiaUserID;
        /// <summary>
        /// System Data Member (No Category) [LanvatiaCustomFieldID]
        /// </summary>
        private int    m_intLanvatiaCustomFieldID;
        #endregion Private fields
        #endregion 
        /// <summary>
        /// LanvatiaUser property
        /// </summary>
        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // Rebuilds the cached user whenever it is missing or its ID no longer matches
                // LanvatiaUserID.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser .LanvatiaUserID != LanvatiaUserID)
                {
                    // Handlers come off the old user before it is replaced, so a discarded object
                    // can no longer rewrite m_intLanvatiaUserID when it later loads, saves or is
                    // deleted. Removing a freshly created delegate works because C# delegates
                    // wrapping the same method on the same instance compare equal.
                    if (m_objLanvatiaUser  != null)
                    {
                        m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                    }
                    // A positive ID builds the user from that ID and anything else uses the
                    // parameterless constructor; for example, LanvatiaUserID 12 yields new
                    // CLanvatiaUser(12), while 0 yields new CLanvatiaUser().
                    if (LanvatiaUserID > 0)
                    {
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
                    }
                    else
                    {
                        m_objLanvatiaUser = new CLanvatiaUser();
                    }

                    // Once subscribed, a later load or save of this user copies its LanvatiaUserID
                    // into this row's key, and its deletion sets that key to 0.
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);     
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);     
					m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);     
                }
                return m_objLanvatiaUser ;
            }
            set
            {
                // Assignment detaches the previous user first, so only the newly assigned object
                // can change m_intLanvatiaUserID afterwards.
                if (m_objLanvatiaUser  != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }

                // A null value stores 0; otherwise the value's ID is copied now. If that ID later
                // changes through a load or save, the DatabaseSaved and DatabaseLoaded handlers
                // attached below carry the new ID over.
                m_intLanvatiaUserID = value == null ? 0 : value.LanvatiaUserID;
                FnValuesUpdated = true;
                m_objLanvatiaUser  = value;

                // Nothing is subscribed for null, and the next getter call rebuilds a user from
                // the 0 stored above through the parameterless constructor.
                if (value != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);     
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);     
				    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);     
                }
            }
        }
        /// <summary>
        /// LanvatiaCustomField property
        /// </summary>
        public CLanvatiaCustomField LanvatiaCustomField
        {
            get
            {
                // Same cache-and-reload rule as LanvatiaUser, keyed on LanvatiaCustomFieldID.
                if (m_objLanvatiaCustomField == null || m_objLanvatiaCustomField .LanvatiaCustomFieldID != LanvatiaCustomFieldID)
                {
                    if (m_objLanvatiaCustomField  != null)
                    {
                        m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);
                        m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);
                        m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseDeleted);
                    }
                    
                    // The same split as for the user: a LanvatiaCustomFieldID of 0 or less gets a
                    // default-constructed CLanvatiaCustomField, and a positive ID builds the field
                    // from that ID.
                    if (LanvatiaCustomFieldID > 0)
                    {
                        m_objLanvatiaCustomField = new CLanvatiaCustomField(LanvatiaCustomFieldID);
                    }
                    else
                    {
                        m_objLanvatiaCustomField = new CLanvatiaCustomField();
                    }

                    m_objLanvatiaCustomField.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);     
					m_objLanvatiaCustomField.DatabaseSaved += new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);     
					m_objLanvatiaCustomField.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaCustomField_DatabaseDeleted);     
                }
                return m_objLanvatiaCustomField ;
            }
            set
            {
                // Same steps as the LanvatiaUser setter: detach the old object, store 0 for null
                // or the value's current LanvatiaCustomFieldID, cache the value and subscribe to
                // its events.
                if (m_objLanvatiaCustomField  != null)
                {
                    m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);
                    m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);
                    m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseDeleted);
                }

                m_intLanvatiaCustomFieldID = value == null ? 0 : value.LanvatiaCustomFieldID;
                FnValuesUpdated = true;
                m_objLanvatiaCustomField  = value;

                if (value != null)
                {
                    m_objLanvatiaCustomField.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);     
					m_objLanvatiaCustomField.DatabaseSaved += new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);     
				    m_objLanvatiaCustomField.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaCustomField_DatabaseDeleted);     
                }
            }
        }
		/// <summary>
		/// Clear all objects to null
		/// </summary>
		public override void ClearObjects()
		{
            // Each cached object is unsubscribed before its reference is dropped, so later events
            // from it cannot alter this row's keys. The key fields keep their values, and the
            // getters rebuild objects from them on the next read.
            if (m_objLanvatiaUser  != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }

            if (m_objLanvatiaCustomField  != null)
            {
                m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);
                m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseCommit);
                m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaCustomField_DatabaseDeleted);
                m_objLanvatiaCustomField = null;
            }

            base.ClearObjects();
		}
		/// <summary>
		/// Save foreign keys really
		/// </summary>
		public override void SaveForeign()
		{
            // Only related objects already cached by a getter or setter are saved. A key set only
            // as an integer, for example by LoadFromDataTable, has no object here, so nothing is
            // saved for it. The user is saved before the custom field.
            if (m_objLanvatiaUser  != null)
            {
                m_objLanvatiaUser.Save();
            }
            
            if (m_objLanvatiaCustomField  != null)
            {
                m_objLanvatiaCustomField.Save();
            }
           
		}
        #region Property Events
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            // Runs on DatabaseLoaded and DatabaseSaved of the cached user. It reads
            // m_objLanvatiaUser rather than sender, so the key takes the ID of whichever user is
            // cached at that moment.
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            // A deleted user leaves this key part at 0, which makes CanInsert return false until
            // another user is assigned.
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }
        private void m_objLanvatiaCustomField_DatabaseCommit(object sender, EventArgs e)
        {
            // Mirrors the user handler: the cached custom field's current ID becomes this row's
            // second key part.
            m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaCustomField_DatabaseDeleted(object sender, EventArgs e)
        {
            // Zeroing this key part likewise makes CanInsert refuse an insert.
            m_intLanvatiaCustomFieldID = 0;
            FnValuesUpdated = true;
        }
        #endregion
        #region Properties
        /// <summary>
        /// LanvatiaUserID property
        /// </summary>
        [DebuggerNonUserCode()]
        public int LanvatiaUserID
        { 
            get 
            {
                // There is no setter; the value changes only through the LanvatiaUser property,
                // the two-ID constructor, LoadFromDataTable or the user event handlers.
                return m_intLanvatiaUserID;
            }
        }
        /// <summary>
        /// LanvatiaCustomFieldID property
        /// </summary>
        [DebuggerNonUserCode()]
        public int LanvatiaCustomFieldID
        { 
            get 
            {
                return m_intLanvatiaCustomFieldID;
            }
        }
        #endregion
        /// <summary>
        /// Default class constructor
        /// </summary>
        public CEmployeeDataReportLanvatiaCustomField()
        {
            
        }
        /// <summary>
        /// Alternate class constructor using Int32 ID parameters
        /// </summary>
        public CEmployeeDataReportLanvatiaCustomField(Int32 intLanvatiaUserID,Int32 intLanvatiaCustomFieldID)
        {
            // Both key parts are stored before Load() runs, so the key properties read by
            // QueryForLoad and the other query builders already hold the requested pair. For
            // example, user 4 with field 9 gives WHERE ([LanvatiaUserID] = 4) AND
            // ([LanvatiaCustomFieldID] = 9).
            m_intLanvatiaUserID = intLanvatiaUserID;
            m_intLanvatiaCustomFieldID = intLanvatiaCustomFieldID;
            Load();
        }
        #region Methods
        #region Protected methods
        /// <summary>
        /// Method to initialize values for tblEmployeeDataReportLanvatiaCustomField
        /// </summary>
        protected override void InitializeValues()
        {
            // Only the flag is raised and the related objects released; the two key fields keep
            // their current values.
            FnValuesUpdated = true;
            ClearObjects();
        }
        /// <summary>
        /// Method to check if can insert
        /// </summary>
        protected override bool CanInsert()
        {
            // The row has no generated key, so an insert is allowed only when both parts are
            // positive: user 4 with field 0 returns false.
            return LanvatiaUserID > 0 && LanvatiaCustomFieldID > 0;
        }
        /// <summary>
        /// Method to load object from row
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, Int32 intIndex)
        {
            // A null cell becomes 0 through ??. A non-null cell is unboxed with (Int32), which
            // requires the boxed value to be exactly an Int32.
            m_intLanvatiaUserID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource,intIndex,"LanvatiaUserID") ?? 0);
            m_intLanvatiaCustomFieldID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource,intIndex,"LanvatiaCustomFieldID") ?? 0);
        }
        /// <summary>
        /// Method to generate the query for check duplicate
        /// </summary>
        protected override string QueryForCheckExists()
        {
            // Primary key
            return "SELECT [LanvatiaUserID], [LanvatiaCustomFieldID] FROM tblEmployeeDataReportLanvatiaCustomField " + 
                "WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ") AND ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";
        }
        /// <summary>
        /// Method to generate the load query
        /// </summary>
        protected override string QueryForLoad()
        {
            // The WHERE clause matches both key parts, the same pair that QueryForCheckExists and
            // QueryForDelete use.
            return "SELECT * FROM tblEmployeeDataReportLanvatiaCustomField " + 
                "WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ") AND ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";
        }
        /// <summary>
        /// Method to generate the query for INSERT
        /// </summary>
        protected override string QueryForInsert()
        {
            // Only the two key columns are inserted, and both are written as plain integer text.
            return "INSERT INTO tblEmployeeDataReportLanvatiaCustomField " + 
                "([LanvatiaUserID], [LanvatiaCustomFieldID]) " + 
                "VALUES (" + 
                m_intLanvatiaUserID + ", " + 
                m_intLanvatiaCustomFieldID + ")";
        }
        /// <summary>
        /// Method to generate the query for UPDATE
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "";
        }
        /// <summary>
        /// Method to generate the query for DELETE
        /// </summary>
        protected override string QueryForDelete()
        {
            // Deletes the row matching both key parts held at the time of the call; the related
            // user and custom field rows are not touched.
            return "DELETE FROM tblEmployeeDataReportLanvatiaCustomField " + 
                "WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ") AND ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";
        }
        #endregion
		#region Public mehtods
		/// <summary>
		/// List of all field's name
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// Null option
			/// </summary>
			None,
			/// <summary>
			/// System Data Member (No Category) [LanvatiaUserID]
			/// </summary>
			LanvatiaUserID,
			/// <summary>
			/// System Data Member (No Category) [LanvatiaCustomFieldID]
			/// </summary>
			LanvatiaCustomFieldID
		}
		#endregion
		#endregion
    }//end of class
}
