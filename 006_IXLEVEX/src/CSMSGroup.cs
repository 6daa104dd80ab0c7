/*
 * Maps one row of tblSMSGroup onto an entity whose base class runs load, insert, update and delete
 * through the query strings and hooks overridden here. Besides its own columns, the group caches
 * an owning LanvatiaUser object and five lazily built lists filtered by SMSGroupID. Event handlers
 * keep the owner object and the LanvatiaUserID column in step. They are attached whenever an owner
 * is cached and detached before that owner is replaced or cleared, so only the currently cached
 * owner can change this group's foreign key.
 */
namespace IXLEVEX
{
	// Entity CSMSGroup
	// General Names
	public class CSMSGroup: CEntityBase
	{
		#region Variables

		#region Private
		private int m_intSMSGroupID;
		private string m_strName;
		private string m_strDescription;
		private int m_intLanvatiaUserID;
		private bool m_blnIsPublic;

		private CLanvatiaUser m_objLanvatiaUser;
		private CSMSGroupLanvatiaDepartmentList m_objSMSGroupLanvatiaDepartments;
		private CSMSGroupLanvatiaEmployeeList m_objSMSGroupLanvatiaEmployees;
		private CSMSGroupLanvatiaUserList m_objSMSGroupLanvatiaUsers;
		private CSMSGroupSMSContactList m_objSMSGroupSMSContacts;
		private CSMSMessageList m_objTo_SMSMessages;
		#endregion

		#region Public
		#endregion

		#endregion

		public int SMSGroupID
		{
			get { return (m_intSMSGroupID); }
		}

		/// <summary>
		/// Decoded through ENCD.Decode on read. The setter stores the value as given, and the
		/// queries encode it.
		/// </summary>
		public string Name
		{
			get { return (ENCD.Decode(m_strName)); }
			set 
			{ 
				m_strName = value;
				FnValuesUpdated = true;
			}
		}

		public string Description
		{
			get { return (ENCD.Decode(m_strDescription)); }
			set 
			{ 
				m_strDescription = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Changing this ID does not touch the cached owner at once. The LanvatiaUser getter
		/// notices the mismatch on its next call and loads the new user.
		/// </summary>
		public int LanvatiaUserID
		{
			get { return (m_intLanvatiaUserID); }
			set 
			{ 
				m_intLanvatiaUserID = value;
				FnValuesUpdated = true;
			}
		}

		public bool IsPublic
		{
			get { return (m_blnIsPublic); }
			set 
			{ 
				m_blnIsPublic = value;
				FnValuesUpdated = true;
			}
		}

		#region Constructors
	    public CSMSGroup()
	    {
	    }

		/// <summary>
		/// Sets the key before Load so that QueryForLoad selects this group's row.
		/// </summary>
		public CSMSGroup(int intSMSGroupID)
		{
			m_intSMSGroupID = intSMSGroupID;
			Load();
		}
		#endregion

		#region EntityState methods
		/// <summary>
		/// Resets every field except SMSGroupID. ClearObjects then detaches the owner's handlers
		/// and drops all cached lists.
		/// </summary>
		protected override void InitializeValues()
		{

			m_strName = "";
			m_strDescription = "";
			m_intLanvatiaUserID = 0;
			m_blnIsPublic = false;
			FnValuesUpdated = true;
			ClearObjects();
		}

		protected override bool CanInsert()
		{
			// Only a zero ID asks GetNextAvailableID for a new key. A negative ID stays as it is
			// and makes the check below return false, which blocks the insert.
			if (SMSGroupID == 0)
			{
				m_intSMSGroupID = m_objAccess.GetNextAvailableID("tblSMSGroup");
			}
			return (SMSGroupID > 0);
		}


		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			m_intSMSGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSGroupID") ?? 0);
			m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
			m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
			// Convert.ToBoolean accepts a bool or a numeric cell, so a stored 1 loads as true and
			// 0 as false. The int columns above, by contrast, must unbox as exact ints.
			m_blnIsPublic = System.Convert.ToBoolean((m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsPublic") ?? false));
		}

		protected override string QueryForCheckExists()
		{
			return ("SELECT [SMSGroupID] FROM tblSMSGroup WHERE ([SMSGroupID] = " + SMSGroupID + ")");
		}	

		protected override string QueryForLoad()
		{
			return ("SELECT * FROM tblSMSGroup WHERE ([SMSGroupID] = " + SMSGroupID + ")");
		}

		protected override string QueryForInsert()
		{
			// LanvatiaUserID goes through GetForeignKeyString and IsPublic through
			// GetBooleanString, while the text columns are encoded and quoted.
			return ("INSERT INTO tblSMSGroup ([SMSGroupID], [Name], [Description], [LanvatiaUserID], [IsPublic])" +
				" VALUES (" + m_intSMSGroupID + ", '" + ENCD.Encode(m_strName) + 
				"', '" + ENCD.Encode(m_strDescription) + "', " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + 
				", " + CAccess.GetBooleanString(m_blnIsPublic) + ")");
		}
  
		protected override string QueryForUpdate()
		{
			return ("UPDATE tblSMSGroup SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [IsPublic] = " + CAccess.GetBooleanString(m_blnIsPublic) + " WHERE ([SMSGroupID] = " + SMSGroupID + ")");
		}

		protected override string QueryForDelete()
		{
			return ("DELETE FROM tblSMSGroup WHERE ([SMSGroupID] = " + SMSGroupID + ")");
		}

			#endregion
		#region Methods

		#region Properties
		/// <summary>
		/// Lazily loads the owner and reloads it whenever LanvatiaUserID no longer matches the
		/// cached object. With no owner (ID 0 or less), an unsaved empty user is returned rather
		/// than null.
		/// </summary>
		public CLanvatiaUser LanvatiaUser
		{
			get
			{
				if ((m_objLanvatiaUser == null) || (m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID))
				{
					// Detaches from the outgoing owner first. Without this, a stale user's later
					// save or delete would still rewrite this group's LanvatiaUserID.
					if (m_objLanvatiaUser != null)
					{
						m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
					}
					// With no owner, an unloaded CLanvatiaUser is created. The handlers are
					// attached to it as well, so saving it can copy its ID back here through
					// DatabaseSaved.
					if (LanvatiaUserID > 0)
					{
						m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
					}
					else
					{
						m_objLanvatiaUser = new CLanvatiaUser();
					}
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
		        return(m_objLanvatiaUser);
			}
			set
            {
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
                // Stores the new owner's ID right away, or 0 for null, and marks the group
                // changed, so the foreign key follows the object even before any save.
                m_intLanvatiaUserID = (value != null ? value.LanvatiaUserID : 0);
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

		public CSMSGroupLanvatiaDepartmentList SMSGroupLanvatiaDepartments
		{
			get
            {
                if (m_objSMSGroupLanvatiaDepartments == null)
                {
                    // Each list is built on first read with the current SMSGroupID and keeps that
                    // value. A group whose ID is assigned later needs ClearObjects before the
                    // lists reflect the new ID.
                    m_objSMSGroupLanvatiaDepartments = new CSMSGroupLanvatiaDepartmentList(
						CSMSGroupLanvatiaDepartmentList.FilterBy.SMSGroup, SMSGroupID);
                }
                return (m_objSMSGroupLanvatiaDepartments);
             }
			set
            {
                m_objSMSGroupLanvatiaDepartments = value;
             }
		}

		public CSMSGroupLanvatiaEmployeeList SMSGroupLanvatiaEmployees
		{
			get
            {
                if (m_objSMSGroupLanvatiaEmployees == null)
                {
                    m_objSMSGroupLanvatiaEmployees = new CSMSGroupLanvatiaEmployeeList(
						CSMSGroupLanvatiaEmployeeList.FilterBy.SMSGroup, SMSGroupID);
                }
                return (m_objSMSGroupLanvatiaEmployees);
             }
			set
            {
                m_objSMSGroupLanvatiaEmployees = value;
             }
		}

		public CSMSGroupLanvatiaUserList SMSGroupLanvatiaUsers
		{
			get
            {
                if (m_objSMSGroupLanvatiaUsers == null)
                {
                    m_objSMSGroupLanvatiaUsers = new CSMSGroupLanvatiaUserList(
						CSMSGroupLanvatiaUserList.FilterBy.SMSGroup, SMSGroupID);
                }
                return (m_objSMSGroupLanvatiaUsers);
             }
			set
            {
                m_objSMSGroupLanvatiaUsers = value;
             }
		}

		public CSMSGroupSMSContactList SMSGroupSMSContacts
		{
			get
            {
                if (m_objSMSGroupSMSContacts == null)
                {
                    m_objSMSGroupSMSContacts = new CSMSGroupSMSContactList(
						CSMSGroupSMSContactList.FilterBy.SMSGroup, SMSGroupID);
                }
                return (m_objSMSGroupSMSContacts);
             }
			set
            {
                m_objSMSGroupSMSContacts = value;
             }
		}

		/// <summary>
		/// Unlike the other lists, this one is filtered by FilterBy.To_SMSGroup.
		/// </summary>
		public CSMSMessageList To_SMSMessages
		{
			get
            {
                if (m_objTo_SMSMessages == null)
                {
                    m_objTo_SMSMessages = new CSMSMessageList(
						CSMSMessageList.FilterBy.To_SMSGroup, SMSGroupID);
                }
                return (m_objTo_SMSMessages);
             }
			set
            {
                m_objTo_SMSMessages = value;
             }
		}
		#endregion

		#region Clear, Save

		public override void ClearObjects()
		{

            // The owner is detached before being dropped, so the discarded object can no longer
            // reach back into this group. The lists are simply nulled and rebuilt on next access.
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }
			m_objSMSGroupLanvatiaDepartments = null;
			m_objSMSGroupLanvatiaEmployees = null;
			m_objSMSGroupLanvatiaUsers = null;
			m_objSMSGroupSMSContacts = null;
			m_objTo_SMSMessages = null;
			base.ClearObjects();
		}

        /// <summary>
        /// Saves only an owner that has been touched through LanvatiaUser. Its commit event then
        /// copies any newly assigned ID into LanvatiaUserID.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }
         }

		#endregion

		#region EventHandlers
		#region Event Handlers for this entity

        private void m_objLanvatiaUser_DatabaseCommit(object sender, System.EventArgs e)
        {
            // Reads the ID from the cached owner rather than from sender. DatabaseLoaded and
            // DatabaseSaved both route here, so a new owner saved as ID 42 sets LanvatiaUserID to
            // 42 and flags the group, and the group's own next save writes 42.
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaUser_DatabaseDeleted(object sender, System.EventArgs e)
        {
            // A deleted owner resets LanvatiaUserID to 0 and flags the group, so its next save
            // writes 0 through GetForeignKeyString.
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }

        #endregion
		#endregion

		#endregion


		#region Enums
		/// <summary>
		/// Numbered by declaration order, from None = 0 through IsPublic = 5.
		/// </summary>
		public enum Fields
		{
		    None = 0, 
		    SMSGroupID, 
		    Name, 
		    Description, 
		    LanvatiaUserID, 
		    IsPublic
		}
		#endregion
	}
}
