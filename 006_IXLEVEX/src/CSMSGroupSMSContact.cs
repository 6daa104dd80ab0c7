/*
 * Represents one row of tblSMSGroupSMSContact, which links an SMS group to an SMS contact and
 * whose only written columns are the two IDs that together form its key. CEntityBase drives the
 * lifecycle through the overrides here: CanInsert gates inserts, the QueryFor methods build SQL
 * from the two keys, and LoadFromDataTable fills the keys from a result row. The SMSGroup and
 * SMSContact properties hand out the related entities and subscribe to their load, save and delete
 * events, so the two key fields follow those objects. ClearObjects detaches those objects and
 * SaveForeign saves them.
 */
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CSMSGroupSMSContact : CEntityBase
    {
        /// <summary>
        /// Names the two key columns; None (0) matches neither of them.
        /// </summary>
        public enum Fields
        {
            None = 0,
            SMSGroupID = 1,
            SMSContactID = 2,
        }

        #region HELPERS
        #endregion

        #region VARIABLES
        private int m_intSMSGroupID;
        private int m_intSMSContactID;
        #endregion

		#region PUBLIC PROPERTIES
		public int SMSGroupID
        {
			[DebuggerNonUserCode()]
            get { return m_intSMSGroupID; }
        }

		public int SMSContactID
        {
			[DebuggerNonUserCode()]
            get { return m_intSMSContactID; }
        }
		#endregion

		#region PUBLIC CONSTRUCTORS
		public CSMSGroupSMSContact()
		{
		}

        /// <summary>
        /// Both keys are stored before Load() because the query builders below read them; a pair
        /// with no matching row still leaves these two IDs in place.
        /// </summary>
        public CSMSGroupSMSContact(int intSMSGroupID, int intSMSContactID)
        {
            m_intSMSGroupID = intSMSGroupID;
            m_intSMSContactID = intSMSContactID;
            Load();
        }
		#endregion

		#region INTERNAL (base entity) IMPLEMENTATIONS
		/// <summary>
		/// ClearObjects runs here so that related objects held from earlier values are unsubscribed
		/// and dropped on reset.
		/// </summary>
		protected override void InitializeValues()
        {

			FnValuesUpdated = true;
			ClearObjects();
		}

        /// <summary>
        /// The composite key needs both halves: group 3 with contact 0 returns false, and so does
        /// any pair with a negative ID. Unlike entities with a single generated key, no ID is
        /// fetched here.
        /// </summary>
        protected override bool CanInsert() 
		{
            return (SMSGroupID > 0 && SMSContactID > 0);
		} 

		/// <summary>
		/// A null cell becomes 0 through the ?? fallback, and a 0 key then fails CanInsert.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
            m_intSMSGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSGroupID") ?? 0);
            m_intSMSContactID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSContactID") ?? 0);
		}

		/// <summary>
		/// Check, load and delete all filter on both IDs because only the pair identifies a row.
		/// The values are ints, so they are concatenated without quoting.
		/// </summary>
		protected override string QueryForCheckExists()
		{
            return @"SELECT [SMSGroupID], [SMSContactID] FROM tblSMSGroupSMSContact WHERE ([SMSGroupID] = " + SMSGroupID + @") AND ([SMSContactID] = " + SMSContactID + @")";
		}

		protected override string QueryForLoad()
		{
            return @"SELECT * FROM tblSMSGroupSMSContact WHERE ([SMSGroupID] = " + SMSGroupID + @") AND ([SMSContactID] = " + SMSContactID + @")";
		}

        protected override string QueryForInsert()
		{
            return @"INSERT INTO tblSMSGroupSMSContact ([SMSGroupID], [SMSContactID]) VALUES (" + m_intSMSGroupID + @", " + m_intSMSContactID + @")";
		}

		protected override string QueryForUpdate()
		{
			return @"";
		}

		protected override string QueryForDelete()
		{
			return @"DELETE FROM tblSMSGroupSMSContact WHERE ([SMSGroupID] = " + SMSGroupID + @") AND ([SMSContactID] = " + SMSContactID + @")";
		}
		#endregion

        #region FOREIGN kEY OBJECTS
        #region SMSGroup
        private CSMSGroup m_objSMSGroup;

        /// <summary>
        /// Returns a CSMSGroup loaded by SMSGroupID when it is above zero, or a blank one
        /// otherwise. Its load, save and delete events are wired to the handlers further down, so
        /// this row's group key tracks that object.
        /// </summary>
        public CSMSGroup SMSGroup
        {
            get {if (m_objSMSGroup == null || m_objSMSGroup.SMSGroupID != SMSGroupID)
				if (m_objSMSGroup != null)
				{
					m_objSMSGroup.DatabaseLoaded -= m_objSMSGroup_DatabaseCommit;
					m_objSMSGroup.DatabaseSaved -= m_objSMSGroup_DatabaseCommit;
					m_objSMSGroup.DatabaseDeleted -= m_objSMSGroup_DatabaseDeleted;
				}
				{
					if (SMSGroupID > 0) { m_objSMSGroup = new CSMSGroup(SMSGroupID); }
					else { m_objSMSGroup = new CSMSGroup(); }
                    m_objSMSGroup.DatabaseLoaded += m_objSMSGroup_DatabaseCommit;
                    m_objSMSGroup.DatabaseSaved += m_objSMSGroup_DatabaseCommit;
                    m_objSMSGroup.DatabaseDeleted += m_objSMSGroup_DatabaseDeleted;
				}
				return m_objSMSGroup;
            }
            // The old object is unhooked first so it can no longer change this row's key. The ID
            // is then copied from the new object, marking the entity changed. For example,
            // assigning a group whose SMSGroupID is 7 sets the key to 7, while assigning null sets
            // it to 0, which then makes CanInsert fail.
            set
            {
                if (m_objSMSGroup != null)
                {
                    m_objSMSGroup.DatabaseLoaded -= m_objSMSGroup_DatabaseCommit;
                    m_objSMSGroup.DatabaseSaved -= m_objSMSGroup_DatabaseCommit;
                    m_objSMSGroup.DatabaseDeleted -= m_objSMSGroup_DatabaseDeleted;
                }
                m_intSMSGroupID = (value == null) ? 0 : value.SMSGroupID; FnValuesUpdated = true;
                m_objSMSGroup = value;
                if (value != null)
                {
                    m_objSMSGroup.DatabaseLoaded += m_objSMSGroup_DatabaseCommit;
                    m_objSMSGroup.DatabaseSaved += m_objSMSGroup_DatabaseCommit;
                    m_objSMSGroup.DatabaseDeleted += m_objSMSGroup_DatabaseDeleted;
                }
            }
        }
        #endregion
        #region SMSContact
        private CSMSContact m_objSMSContact;

        /// <summary>
        /// Same pattern as SMSGroup: a CSMSContact is loaded by SMSContactID when it is positive,
        /// or left blank otherwise, and is wired to the contact handlers below.
        /// </summary>
        public CSMSContact SMSContact
        {
            get {if (m_objSMSContact == null || m_objSMSContact.SMSContactID != SMSContactID)
				if (m_objSMSContact != null)
				{
					m_objSMSContact.DatabaseLoaded -= m_objSMSContact_DatabaseCommit;
					m_objSMSContact.DatabaseSaved -= m_objSMSContact_DatabaseCommit;
					m_objSMSContact.DatabaseDeleted -= m_objSMSContact_DatabaseDeleted;
				}
				{
					if (SMSContactID > 0) { m_objSMSContact = new CSMSContact(SMSContactID); }
					else { m_objSMSContact = new CSMSContact(); }
                    m_objSMSContact.DatabaseLoaded += m_objSMSContact_DatabaseCommit;
                    m_objSMSContact.DatabaseSaved += m_objSMSContact_DatabaseCommit;
                    m_objSMSContact.DatabaseDeleted += m_objSMSContact_DatabaseDeleted;
				}
				return m_objSMSContact;
            }
            // Unhooks the previous contact, takes the key from the new one (0 for null) and marks
            // the entity changed before subscribing to the new contact.
            set
            {
                if (m_objSMSContact != null)
                {
                    m_objSMSContact.DatabaseLoaded -= m_objSMSContact_DatabaseCommit;
                    m_objSMSContact.DatabaseSaved -= m_objSMSContact_DatabaseCommit;
                    m_objSMSContact.DatabaseDeleted -= m_objSMSContact_DatabaseDeleted;
                }
                m_intSMSContactID = (value == null) ? 0 : value.SMSContactID; FnValuesUpdated = true;
                m_objSMSContact = value;
                if (value != null)
                {
                    m_objSMSContact.DatabaseLoaded += m_objSMSContact_DatabaseCommit;
                    m_objSMSContact.DatabaseSaved += m_objSMSContact_DatabaseCommit;
                    m_objSMSContact.DatabaseDeleted += m_objSMSContact_DatabaseDeleted;
                }
            }
        }
        #endregion
        #endregion
        #region OVERWIDGEN
        /// <summary>
        /// Each held related object is unsubscribed before the reference is dropped, so a discarded
        /// object cannot keep rewriting this row's keys.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objSMSGroup != null)
            {
                m_objSMSGroup.DatabaseLoaded -= m_objSMSGroup_DatabaseCommit;
                m_objSMSGroup.DatabaseSaved -= m_objSMSGroup_DatabaseCommit;
                m_objSMSGroup.DatabaseDeleted -= m_objSMSGroup_DatabaseDeleted;
                m_objSMSGroup = null;
            }
            if (m_objSMSContact != null)
            {
                m_objSMSContact.DatabaseLoaded -= m_objSMSContact_DatabaseCommit;
                m_objSMSContact.DatabaseSaved -= m_objSMSContact_DatabaseCommit;
                m_objSMSContact.DatabaseDeleted -= m_objSMSContact_DatabaseDeleted;
                m_objSMSContact = null;
            }
            base.ClearObjects();

        }

        /// <summary>
        /// Only related objects that have already been assigned or read are saved. Any
        /// DatabaseSaved event these saves raise reaches the commit handlers, which copy the saved
        /// ID into this row's key.
        /// </summary>
        public override void SaveForeign()
        {
            if(m_objSMSGroup != null) m_objSMSGroup.Save();
            if(m_objSMSContact != null) m_objSMSContact.Save();

        }

        #endregion
        #region EVENTS
        #region FOREIGN KEY HANDLERS
        #region SMSGroup HANDLERS
        /// <summary>
        /// After the group loads or saves, its current ID is copied into this row's key, e.g. a
        /// group saved with ID 12 makes SMSGroupID 12.
        /// </summary>
        private void m_objSMSGroup_DatabaseCommit(object sender, System.EventArgs e)
        {
            m_intSMSGroupID = m_objSMSGroup.SMSGroupID; FnValuesUpdated = true;
        }
        /// <summary>
        /// A deleted group leaves this link without a group, so the key is reset to 0, which blocks
        /// CanInsert.
        /// </summary>
        private void m_objSMSGroup_DatabaseDeleted(object sender, System.EventArgs e)
        {
            m_intSMSGroupID = 0; FnValuesUpdated = true;
        }
        #endregion
        #region SMSContact HANDLERS
        /// <summary>
        /// Copies the contact's ID after it loads or saves so the link points at the stored
        /// contact.
        /// </summary>
        private void m_objSMSContact_DatabaseCommit(object sender, System.EventArgs e)
        {
            m_intSMSContactID = m_objSMSContact.SMSContactID; FnValuesUpdated = true;
        }
        /// <summary>
        /// Resets the contact half of the key to 0 when the contact is deleted.
        /// </summary>
        private void m_objSMSContact_DatabaseDeleted(object sender, System.EventArgs e)
        {
            m_intSMSContactID = 0; FnValuesUpdated = true;
        }
        #endregion
        #endregion
        #endregion
    }
}
