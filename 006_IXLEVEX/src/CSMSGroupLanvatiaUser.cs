/*
 * Holds one link row of tblSMSGroupLanvatiaUser, identified by the pair SMSGroupID and
 * LanvatiaUserID instead of a single key. The two IDs have no public setters; they change through
 * the constructor, LoadFromDataTable, the SMSGroup and LanvatiaUser properties, and the event
 * handlers those properties attach. The properties build CSMSGroup and CLanvatiaUser objects on
 * demand and follow their load, save and delete events to keep the pair in step. The check, load,
 * insert and delete queries filter on both IDs, and insert is allowed only when both are positive.
 */
namespace IXLEVEX
{
	//-------------------------------------------------
	// PURPOSE: SEVER TABLE NO USED YET
	// NOTES: This file was automatically created at 11/10/2011 08:18:49
	// DATABASE: LANVATIA_PROD
	//-------------------------------------------------
	public class CSMSGroupLanvatiaUser:CEntityBase
	{
        /// <summary>
        /// Cached group object for SMSGroupID. The getter builds it or the setter assigns it, and
        /// while it is held its events can rewrite the ID.
        /// </summary>
        private CSMSGroup m_objSMSGroup;
        private CLanvatiaUser m_objLanvatiaUser;
		/// <summary>
		/// The two IDs together form the row's key, so changing either one, for example through the
		/// SMSGroup setter, makes this object address a different row.
		/// </summary>
		private int m_intSMSGroupID;
		private int m_intLanvatiaUserID;

	#region FOREIGN OBJECTS (CHILD LINKBACK)

        public CSMSGroup SMSGroup
        {
            // Rebuilds when nothing is cached or when the cached group's ID differs from
            // SMSGroupID; an ID of 0 or less yields a new, unsaved CSMSGroup. Old handlers are
            // removed first, so the replaced object no longer writes into the ID.
            get
            {
                // if not loaded and foreign key is greater than zero lets load
                if (m_objSMSGroup == null || (m_objSMSGroup.SMSGroupID != SMSGroupID))
                {
                    if (m_objSMSGroup != null)
                    {
                        m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                        m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                        m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                    }
                    if (SMSGroupID > 0)
                    {
                        m_objSMSGroup = new CSMSGroup(SMSGroupID);
                    }
                    else
                    {
                        m_objSMSGroup = new CSMSGroup();
                    }
                    m_objSMSGroup.DatabaseLoaded += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseSaved += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseDeleted += new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                }
                return m_objSMSGroup;
            }
            // Copies the group's ID into SMSGroupID (0 for null) before hooking it. Assigning an
            // unsaved group therefore leaves the ID at 0, and CanInsert stays false until a save
            // event reports a real ID.
            set
            {
                if (m_objSMSGroup != null)
                {
                    m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                }
                m_intSMSGroupID = (value != null) ? value.SMSGroupID : 0;
                FnValuesUpdated = true;
                m_objSMSGroup = value;
                if (value != null)
                {
                    m_objSMSGroup.DatabaseLoaded += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseSaved += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseDeleted += new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                }
            }
        }

        public CLanvatiaUser LanvatiaUser
        {
            // Same rebuild rule as SMSGroup, keyed on LanvatiaUserID.
            get
            {
                // if not loaded and foreign key is greater than zero lets load
                if (m_objLanvatiaUser == null || (m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID))
                {
                    if (m_objLanvatiaUser != null)
                    {
                        m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                    }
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
                return m_objLanvatiaUser;
            }
            // Mirrors the SMSGroup setter for the user half of the key.
            set
            {
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
                m_intLanvatiaUserID = (value != null) ? value.LanvatiaUserID : 0;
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

        public override void ClearObjects()
        {
            // Unhooks and drops both cached objects, leaving the two IDs unchanged, then lets the
            // base class clear its own objects.
            if (m_objSMSGroup != null)
            {
                m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                m_objSMSGroup = null;
            }
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }
            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            // Saves only cached objects, group before user. If a save raises DatabaseSaved, the
            // handlers copy the new IDs into the pair, which can turn CanInsert from false to
            // true.
            if (m_objSMSGroup != null)
            {
                m_objSMSGroup.Save();
            }
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }
        }

        private void m_objSMSGroup_DatabaseCommit(object sender, System.EventArgs e)
        {
            // Reads the cached group rather than sender and copies its ID into the key after a
            // load or save.
            m_intSMSGroupID = m_objSMSGroup.SMSGroupID;
            FnValuesUpdated = true;
        }

        private void m_objSMSGroup_DatabaseDeleted(object sender, System.EventArgs e)
        {
            // A deleted group sets SMSGroupID to 0, which makes CanInsert return false.
            m_intSMSGroupID = 0;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaUser_DatabaseCommit(object sender, System.EventArgs e)
        {
            // Same as the group handler, for the user half of the key.
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaUser_DatabaseDeleted(object sender, System.EventArgs e)
        {
            // A deleted user sets LanvatiaUserID to 0, which also blocks an insert.
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }
		#endregion
		/// <summary>
		/// Read-only; the constructor, a load or the object properties set it.
		/// </summary>
		public int SMSGroupID	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return m_intSMSGroupID;		}						}
  		public int LanvatiaUserID	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return m_intLanvatiaUserID;		}						}
		
		/// <summary>
		/// Column names for the two key parts, with None first so the default value names no
		/// column.
		/// </summary>
		public enum Fields
		{			None,
						SMSGroupID,
			LanvatiaUserID				}
		                                    
		#region CONSTRUCTOR
		/// <summary>
		/// Leaves both IDs at 0, so CanInsert refuses an insert until both are set through the
		/// object properties.
		/// </summary>
		public CSMSGroupLanvatiaUser():base()
		{		}
		public CSMSGroupLanvatiaUser(int intSMSGroupID, int intLanvatiaUserID)
		{
			// Both halves are stored before Load because QueryForLoad filters on the pair.
			m_intSMSGroupID = intSMSGroupID;
			m_intLanvatiaUserID = intLanvatiaUserID;
			Load();
		}
		#endregion
	   
	#region INITIALIZATION 
		/// <summary>
		/// No column is reset here: the two IDs are the key and keep their values; only
		/// FnValuesUpdated is set and the cached objects are cleared.
		/// </summary>
		protected override void InitializeValues()
		{
			FnValuesUpdated = true;
			ClearObjects();
		}
		protected override bool CanInsert()
		{
			// No ID is fetched here, so both must already be positive; for example, group 4 with
			// user 0 returns false.
			return (SMSGroupID>0 && LanvatiaUserID>0);
		}
		
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
            // A null cell falls back to 0, and a non-null cell must hold an int for the unboxing
            // cast to succeed.
            m_intSMSGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSGroupID") ?? (object)0);
            m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? (object)0);
		}
	#endregion
	#region DATABASE INTERACTIONS 
		protected override string QueryForCheckExists()
		{
			// Filters on both IDs, so a row matches only when the whole pair matches.
			return "SELECT [SMSGroupID], [LanvatiaUserID] FROM tblSMSGroupLanvatiaUser WHERE ([SMSGroupID] = " + SMSGroupID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
		}
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblSMSGroupLanvatiaUser WHERE ([SMSGroupID] = " + SMSGroupID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
		}
		protected override string QueryForInsert()
		{	
			// Writes both IDs as bare numbers, in the same order as the column list.
			return "INSERT INTO tblSMSGroupLanvatiaUser ([SMSGroupID], [LanvatiaUserID]) VALUES (" + m_intSMSGroupID + ", " + m_intLanvatiaUserID + ")";
		}
		protected override string QueryForUpdate()
		{
			// Returns an empty string: both columns are part of the key used in the WHERE clauses,
			// so there is no other column to set.
			return "";
		}
		protected override string QueryForDelete()
		{
			// Removes only the row that matches both IDs.
			return "DELETE FROM tblSMSGroupLanvatiaUser WHERE ([SMSGroupID] = " + SMSGroupID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
		}
	#endregion
	}
}
