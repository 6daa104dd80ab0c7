/*
 * Represents one row of tblSMSDistributionOptionLanvatiaUser, which links an SMS distribution
 * option to a user through a two-part key and carries a CustomValue. It fits into CEntityBase by
 * supplying the load, check, insert, update and delete SQL built from the two key fields, plus the
 * hooks for reading a row and resetting values. The two navigation properties load their
 * referenced entities lazily and subscribe to their load, save and delete events. That keeps the
 * key fields in step: a load or save copies the referenced ID back, and a delete sets the key to
 * 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Missing = System.Reflection.Missing;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CSMSDistributionOptionLanvatiaUser : CEntityBase
    {

        #region enums
        /// <summary>
        /// Column names of the table, with None as a value that names no column.
        /// </summary>
        public enum Fields
        {
            None,
            SMSDistributionOptionID,
            LanvatiaUserID,
            CustomValue
        }
        #endregion

        #region fields
        // variables
        private CSMSDistributionOption m_objSMSDistributionOption;
        /// <summary>
        /// Cached referenced user; the LanvatiaUser getter replaces it when its ID no longer
        /// matches m_intLanvatiaUserID.
        /// </summary>
        private CLanvatiaUser m_objLanvatiaUser;

        // primary keys
        private int m_intSMSDistributionOptionID;
        /// <summary>
        /// The keys have only getters. They change through the constructor, the navigation setters,
        /// LoadFromDataTable and the event handlers.
        /// </summary>
        private int m_intLanvatiaUserID;

        // fields
        private int m_intCustomValue;
        #endregion

        #region properties
        #region navigation properties
        /// <summary>
        /// references CSMSDistributionOptionLanvatiaUser.SMSDistributionOptionID to tblSMSDistributionOption.SMSDistributionOptionID
        /// </summary>
        public CSMSDistributionOption SMSDistributionOption
        {
            // Rebuilds the cached option when none is held or its ID differs from the key. For
            // example, key 5 with a cached option of ID 3 loads option 5, and a key of 0 or less
            // yields a new, unsaved option.
            get
            {
                if (m_objSMSDistributionOption == null || m_objSMSDistributionOption.SMSDistributionOptionID != SMSDistributionOptionID)
                {
                    if (m_objSMSDistributionOption != null)
                    {
                        // Removing a newly created delegate works because delegates compare equal
                        // by target and method; this detaches the old object so its events stop
                        // rewriting this key.
                        m_objSMSDistributionOption.DatabaseLoaded -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                        m_objSMSDistributionOption.DatabaseSaved -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                        m_objSMSDistributionOption.DatabaseDeleted -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseDeleted);
                    }
                    if (SMSDistributionOptionID > 0)
                        m_objSMSDistributionOption = new CSMSDistributionOption(SMSDistributionOptionID);
                    else
                        m_objSMSDistributionOption = new CSMSDistributionOption();

                    // Once subscribed, a load or save of this option copies its ID into the key,
                    // and a delete sets the key to 0.
                    m_objSMSDistributionOption.DatabaseLoaded += new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                    m_objSMSDistributionOption.DatabaseSaved += new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                    m_objSMSDistributionOption.DatabaseDeleted += new EntityEventHandler(m_objSMSDistributionOption_DatabaseDeleted);
                }

                return m_objSMSDistributionOption;
            }
            set
            {
                if (m_objSMSDistributionOption != null)
                {
                    m_objSMSDistributionOption.DatabaseLoaded -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                    m_objSMSDistributionOption.DatabaseSaved -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                    m_objSMSDistributionOption.DatabaseDeleted -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseDeleted);
                }

                // A null value clears the key to 0, which keeps CanInsert false until another
                // option is set.
                m_intSMSDistributionOptionID = value != null ? value.SMSDistributionOptionID : 0;

                FnValuesUpdated = true;

                // The field is assigned before subscribing because the handlers read their ID from
                // this field.
                m_objSMSDistributionOption = value;

                if (value != null)
                {
                    m_objSMSDistributionOption.DatabaseLoaded += new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                    m_objSMSDistributionOption.DatabaseSaved += new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                    m_objSMSDistributionOption.DatabaseDeleted += new EntityEventHandler(m_objSMSDistributionOption_DatabaseDeleted);
                }
            }
        }



        /// <summary>
        /// references CSMSDistributionOptionLanvatiaUser.LanvatiaUserID to tblLanvatiaUser.LanvatiaUserID
        /// </summary>
        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // Same reload rule as SMSDistributionOption: a missing or mismatched cached user
                // is replaced by a load of LanvatiaUserID, or by a new user if the key is 0 or
                // less.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
                {
                    if (m_objLanvatiaUser != null)
                    {
                        // Detaching from the previous user stops its events from rewriting this
                        // key.
                        m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                    }
                    if (LanvatiaUserID > 0)
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
                    else
                        m_objLanvatiaUser = new CLanvatiaUser();

                    // From here on, loading, saving or deleting this user updates
                    // m_intLanvatiaUserID through the handlers.
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }

                return m_objLanvatiaUser;
            }
            set
            {
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }

                // A null user sets the key to 0 and leaves no cached object.
                m_intLanvatiaUserID = value != null ? value.LanvatiaUserID : 0;

                FnValuesUpdated = true;

                m_objLanvatiaUser = value;

                if (value != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
            }
        }

        #endregion

        #region primary keys properties
        /// <summary>
        ///  tblSMSDistributionOptionLanvatiaUser.SMSDistributionOptionID Primary Key
        /// </summary>
        [DebuggerNonUserCode()]
        public int SMSDistributionOptionID
        {
            get { return m_intSMSDistributionOptionID; }
        }

        /// <summary>
        ///  tblSMSDistributionOptionLanvatiaUser.LanvatiaUserID Primary Key
        /// </summary>
        [DebuggerNonUserCode()]
        public int LanvatiaUserID
        {
            get { return m_intLanvatiaUserID; }
        }
        #endregion

        #region fields properties
        /// <summary>
        /// tblSMSDistributionOptionLanvatiaUser.CustomValue Database Field
        /// </summary>
        [DebuggerNonUserCode()]
        public int CustomValue
        {
            get { return m_intCustomValue; }
            set
            {
                // Any assignment, even of the current value, marks the entity as updated.
                m_intCustomValue = value; FnValuesUpdated = true;
            }
        }
        #endregion


        #endregion

        #region methodz
        #region constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public CSMSDistributionOptionLanvatiaUser()
        {

        }

        /// <summary>
        /// Full constructor - takes and loads the key fields
        /// </summary>
        public CSMSDistributionOptionLanvatiaUser(int intSMSDistributionOptionID, int intLanvatiaUserID)
        {
            // The keys are set before Load because QueryForLoad builds its WHERE clause from them.
            m_intSMSDistributionOptionID = intSMSDistributionOptionID;
            m_intLanvatiaUserID = intLanvatiaUserID;

            Load();
        }
        #endregion

        /// <summary>
        ///  This function sets null and default values for all the database fields
        /// </summary>
        protected override void InitializeValues()
        {
            // Only CustomValue is reset; the two keys keep their values, so the object still
            // identifies the same link.
            m_intCustomValue = 0;

            FnValuesUpdated = true;

            // Detaches and drops the cached referenced objects, so the getters reload them from
            // the keys on next access.
            ClearObjects();
        }

        /// <summary>
        ///  Used to define whether the object has sufficient values to save into the database
        /// </summary>
        protected override bool CanInsert()
        {
            // Both keys must be positive, so a link with either side unset or deleted (key 0) is
            // not insertable.
            return SMSDistributionOptionID > 0 && LanvatiaUserID > 0;
        }

        /// <summary>
        /// Clears any referenced objects
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objSMSDistributionOption != null)
            {
                m_objSMSDistributionOption.DatabaseLoaded -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                m_objSMSDistributionOption.DatabaseSaved -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseCommit);
                m_objSMSDistributionOption.DatabaseDeleted -= new EntityEventHandler(m_objSMSDistributionOption_DatabaseDeleted);
                // Setting the field to null after detaching makes the getter reload from the key
                // on next access.
                m_objSMSDistributionOption = null;
            }
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }


            // The base class clears its own state after this class's references are released.
            base.ClearObjects();
        }

        /// <summary>
        ///  Loads the database row into the object
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell gives 0 through ??, while a non-null cell is unboxed straight to int, so
            // the column must hold an int.
            m_intSMSDistributionOptionID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSDistributionOptionID") ?? 0);
            m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);

            m_intCustomValue = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CustomValue") ?? 0);
        }

        /// <summary>
        ///  Used to define the message to check the primary key in table
        /// </summary>
        protected override string QueryForCheckExists()
        {
            // Selects only the key columns for the current ID pair. IDs 2 and 8 give WHERE
            // ([SMSDistributionOptionID] = 2) AND ([LanvatiaUserID] = 8).
            return "SELECT [SMSDistributionOptionID], [LanvatiaUserID]" +
                    " FROM tblSMSDistributionOptionLanvatiaUser" +
                    " WHERE ([SMSDistributionOptionID] = " + SMSDistributionOptionID + ")" +
                    " AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        /// <summary>
        ///  Used to define the message to load the primary key in table
        /// </summary>
        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblSMSDistributionOptionLanvatiaUser" +
                    " WHERE ([SMSDistributionOptionID] = " + SMSDistributionOptionID + ")" +
                    " AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        /// <summary>
        ///  Used to define the message to insert
        /// </summary>
        protected override string QueryForInsert()
        {
            // Inserts both keys and CustomValue from the backing fields, which are the same values
            // the key properties return.
            return "INSERT INTO" +
                    " tblSMSDistributionOptionLanvatiaUser ([SMSDistributionOptionID], [LanvatiaUserID], [CustomValue])" +
                    " VALUES (" + m_intSMSDistributionOptionID + ", " + m_intLanvatiaUserID + ", " + 
                        m_intCustomValue + ")";
        }

        /// <summary>
        ///  Used to define the message to update
        /// </summary>
        protected override string QueryForUpdate()
        {
            // Only CustomValue is written; the two keys identify the row and are never changed by
            // this statement.
            return "UPDATE tblSMSDistributionOptionLanvatiaUser SET" +
                    " [CustomValue] = " + m_intCustomValue +
                    " WHERE ([SMSDistributionOptionID] = " + SMSDistributionOptionID + ")" +
                    " AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        /// <summary>
        ///  Used to define the message to delete
        /// </summary>
        protected override string QueryForDelete()
        {
            return "DELETE FROM tblSMSDistributionOptionLanvatiaUser" +
                    " WHERE ([SMSDistributionOptionID] = " + SMSDistributionOptionID + ")" +
                    " AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        /// <summary>
        ///  Used to insert/update associated/reference objects
        /// </summary>
        public override void SaveForeign()
        {
            // Saves only referenced objects that are already loaded or set. Saving one raises
            // DatabaseSaved, whose handler copies its possibly new ID into this key.
            if (m_objSMSDistributionOption != null)
            {
                m_objSMSDistributionOption.Save();
            }

            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }

        }

        #region private/internal methods

        /// <summary>
        /// Update the primary keys if the referenced(to) object changes
        /// </summary>
        private void m_objSMSDistributionOption_DatabaseCommit(object sender, EventArgs e)
        {
            // Reads the ID from the cached field rather than from sender; the handler is attached
            // only to that cached object.
            m_intSMSDistributionOptionID = m_objSMSDistributionOption.SMSDistributionOptionID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Update the primary keys if the referenced(to) object gets deleted
        /// </summary>
        private void m_objSMSDistributionOption_DatabaseDeleted(object sender, EventArgs e)
        {
            // After the option is deleted the key is 0, so CanInsert fails and the load, update
            // and delete queries target ID 0.
            m_intSMSDistributionOptionID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Update the primary keys if the referenced(to) object changes
        /// </summary>
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            // Copies the user's current ID into the key after that user is loaded or saved, so a
            // newly saved user's ID carries over.
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Update the primary keys if the referenced(to) object gets deleted
        /// </summary>
        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            // After the user is deleted the key is 0, so this link can no longer pass CanInsert.
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }
        #endregion
        #endregion
    }
}
