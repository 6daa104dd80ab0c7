/*
 * Maps one row of tblLanvatiaUserLanvatiaFile, a link keyed on the pair of LanvatiaUserID and
 * LanvatiaFileID, onto the CEntityBase load, insert and delete cycle by supplying its SQL text.
 * The two related objects are cached lazily and subscribed to their commit and delete events, so
 * that saving or deleting a user or file writes its ID back into this entity's key fields.
 * SaveForeign saves those cached objects so their IDs exist before this row's insert query is
 * built.
 */
using System;
using System.Data;

namespace IXLEVEX {
	public class CLanvatiaUserLanvatiaFile : CEntityBase
	{
		public enum Fields
		{
			None,
			LanvatiaUserID,
			LanvatiaFileID		
		}
		
		private int m_intLanvatiaUserID = 0;
		private int m_intLanvatiaFileID = 0;
		
		private CLanvatiaUser m_objLanvatiaUser;
		private CLanvatiaFile m_objLanvatiaFile;
		
		public int LanvatiaUserID
	    {
	        get { return m_intLanvatiaUserID; }
	        }		public int LanvatiaFileID
	    {
	        get { return m_intLanvatiaFileID; }
	        }	
		#region "Constructors"
		public CLanvatiaUserLanvatiaFile() { }
		
		/// <summary>
		/// Sets both key parts before Load, because QueryForLoad reads them to build its WHERE
		/// clause.
		/// </summary>
		public CLanvatiaUserLanvatiaFile(int intLanvatiaUserID, int intLanvatiaFileID)
		{
			m_intLanvatiaUserID = intLanvatiaUserID;
			m_intLanvatiaFileID = intLanvatiaFileID;
			Load();
		}
		#endregion
		
		#region "Overriden CEntityBase Methods"
		/// <summary>
		/// Drops the cached related objects and their event subscriptions but leaves the two key
		/// IDs as they are.
		/// </summary>
		protected override void InitializeValues()
	    {
	        this.FnValuesUpdated = true;
	        this.ClearObjects();
	    }
		
		/// <summary>
		/// Both parts of the key must be positive: user 5 with file 0 gives false, so a link with
		/// an unset or reset side is not inserted.
		/// </summary>
		protected override bool CanInsert()
		{
			return (LanvatiaUserID > 0 && LanvatiaFileID > 0);
		}
		
		protected override void LoadFromDataTable(DataTable dtDataSource,int intIndex)
		{
			// A null cell value falls back to 0 through ??, which CanInsert then rejects.
			m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);			m_intLanvatiaFileID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID") ?? 0);		}
		
		protected override string QueryForCheckExists()
		{
			return "SELECT [LanvatiaUserID], [LanvatiaFileID] FROM tblLanvatiaUserLanvatiaFile WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
		}
		
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaUserLanvatiaFile WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
		}
	
		protected override string QueryForInsert()
		{
			return "INSERT INTO tblLanvatiaUserLanvatiaFile (" +
				"[LanvatiaUserID], " +
				"[LanvatiaFileID]) " +
				"VALUES " +
				"(" + m_intLanvatiaUserID + ", " + m_intLanvatiaFileID + ")";
		}

		protected override string QueryForUpdate()
		{
			//return empty String since the primary key should not be updateable
			return "";
		}

		protected override string QueryForDelete()
		{
			return "DELETE FROM tblLanvatiaUserLanvatiaFile WHERE ([LanvatiaUserID] = " + LanvatiaUserID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
		}
		#endregion

		#region "Custom Foreign Key Methods"
		public CLanvatiaUser LanvatiaUser {
			get
			{
				// The cached user is reloaded whenever its ID no longer matches the stored key.
				// Handlers are attached to the new object, after the old object loses its own.
				if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
				{
					if (m_objLanvatiaUser != null)
					{
						m_objLanvatiaUser.DatabaseLoaded -= this.m_objLanvatiaUser_DatabaseCommit;
						m_objLanvatiaUser.DatabaseSaved -= this.m_objLanvatiaUser_DatabaseCommit;
						m_objLanvatiaUser.DatabaseDeleted -= this.m_objLanvatiaUser_DatabaseDeleted;
					}
					// With an ID of 0 or less, an empty CLanvatiaUser is created instead of
					// loading one from the database.
					m_objLanvatiaUser = (LanvatiaUserID > 0 ? new CLanvatiaUser(LanvatiaUserID) : new CLanvatiaUser());
					m_objLanvatiaUser.DatabaseLoaded += this.m_objLanvatiaUser_DatabaseCommit;
					m_objLanvatiaUser.DatabaseSaved += this.m_objLanvatiaUser_DatabaseCommit;
					m_objLanvatiaUser.DatabaseDeleted += this.m_objLanvatiaUser_DatabaseDeleted;
				}
				
				return m_objLanvatiaUser;
			}
			set
			{
				if (m_objLanvatiaUser != null)
				{
					m_objLanvatiaUser.DatabaseLoaded -= this.m_objLanvatiaUser_DatabaseCommit;
					m_objLanvatiaUser.DatabaseSaved -= this.m_objLanvatiaUser_DatabaseCommit;
					m_objLanvatiaUser.DatabaseDeleted -= this.m_objLanvatiaUser_DatabaseDeleted;
				}
				
				// Assigning null sets the ID to 0; assigning a user that has not been saved yet
				// also gives 0 until its DatabaseSaved event copies the real ID.
				m_intLanvatiaUserID = (value == null ? 0 : value.LanvatiaUserID);
				this.FnValuesUpdated = true;
				m_objLanvatiaUser = value;
				
				if (value != null)
				{
					m_objLanvatiaUser.DatabaseLoaded += this.m_objLanvatiaUser_DatabaseCommit;
					m_objLanvatiaUser.DatabaseSaved += this.m_objLanvatiaUser_DatabaseCommit;
					m_objLanvatiaUser.DatabaseDeleted += this.m_objLanvatiaUser_DatabaseDeleted;
				}
			}
		}
		
		public CLanvatiaFile LanvatiaFile {
			get
			{
				// Same ID-mismatch reload rule as for LanvatiaUser.
				if (m_objLanvatiaFile == null || m_objLanvatiaFile.LanvatiaFileID != LanvatiaFileID)
				{
					if (m_objLanvatiaFile != null)
					{
						m_objLanvatiaFile.DatabaseLoaded -= this.m_objLanvatiaFile_DatabaseCommit;
						m_objLanvatiaFile.DatabaseSaved -= this.m_objLanvatiaFile_DatabaseCommit;
						m_objLanvatiaFile.DatabaseDeleted -= this.m_objLanvatiaFile_DatabaseDeleted;
					}
					// With an ID of 0 or less, an empty CLanvatiaFile is created instead of
					// loading one.
					m_objLanvatiaFile = (LanvatiaFileID > 0 ? new CLanvatiaFile(LanvatiaFileID) : new CLanvatiaFile());
					m_objLanvatiaFile.DatabaseLoaded += this.m_objLanvatiaFile_DatabaseCommit;
					m_objLanvatiaFile.DatabaseSaved += this.m_objLanvatiaFile_DatabaseCommit;
					m_objLanvatiaFile.DatabaseDeleted += this.m_objLanvatiaFile_DatabaseDeleted;
				}
				
				return m_objLanvatiaFile;
			}
			set
			{
				if (m_objLanvatiaFile != null)
				{
					m_objLanvatiaFile.DatabaseLoaded -= this.m_objLanvatiaFile_DatabaseCommit;
					m_objLanvatiaFile.DatabaseSaved -= this.m_objLanvatiaFile_DatabaseCommit;
					m_objLanvatiaFile.DatabaseDeleted -= this.m_objLanvatiaFile_DatabaseDeleted;
				}
				
				// Assigning null sets the ID to 0; an unsaved file's ID arrives later through
				// m_objLanvatiaFile_DatabaseCommit.
				m_intLanvatiaFileID = (value == null ? 0 : value.LanvatiaFileID);
				this.FnValuesUpdated = true;
				m_objLanvatiaFile = value;
				
				if (value != null)
				{
					m_objLanvatiaFile.DatabaseLoaded += this.m_objLanvatiaFile_DatabaseCommit;
					m_objLanvatiaFile.DatabaseSaved += this.m_objLanvatiaFile_DatabaseCommit;
					m_objLanvatiaFile.DatabaseDeleted += this.m_objLanvatiaFile_DatabaseDeleted;
				}
			}
		}
		#endregion
		
		#region "Custom Overrides"
		/// <summary>
		/// Unsubscribing before dropping the reference stops a discarded user or file from changing
		/// this entity's IDs through its events.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objLanvatiaUser != null)
			{
				m_objLanvatiaUser.DatabaseLoaded -= this.m_objLanvatiaUser_DatabaseCommit;
				m_objLanvatiaUser.DatabaseSaved -= this.m_objLanvatiaUser_DatabaseCommit;
				m_objLanvatiaUser.DatabaseDeleted -= this.m_objLanvatiaUser_DatabaseDeleted;
				m_objLanvatiaUser = null;
			}
			
			if (m_objLanvatiaFile != null)
			{
				m_objLanvatiaFile.DatabaseLoaded -= this.m_objLanvatiaFile_DatabaseCommit;
				m_objLanvatiaFile.DatabaseSaved -= this.m_objLanvatiaFile_DatabaseCommit;
				m_objLanvatiaFile.DatabaseDeleted -= this.m_objLanvatiaFile_DatabaseDeleted;
				m_objLanvatiaFile = null;
			}
			
			base.ClearObjects();
		}
		#endregion

		#region "Custom SaveForeign Method"

		/// <summary>
		/// Save any CEntityBase objects this entity may be dependent on, to
		/// ensure foreign key constraints.
		/// </summary>
		public override void SaveForeign()
		{
			// Only objects already cached by the getters or setters are saved; saving fires
			// DatabaseSaved, whose handler copies the saved ID into this entity's key field, which
			// QueryForInsert then reads.
			if (m_objLanvatiaUser != null)
				m_objLanvatiaUser.Save();
			
			if (m_objLanvatiaFile != null)
				m_objLanvatiaFile.Save();
		}
		#endregion
		
		#region "Object Commit and Delete"
		// Foreign Table Object COMMIT Events
		// The following events will fire immediately after the foreign object is committed.
		// Use this event to update this entity's reference to the foreign key ID, if needed.
		private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
		{
			// Reads the ID from the cached field rather than from sender, so it relies on the
			// event coming from the object currently stored in m_objLanvatiaUser.
			m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;		
			
			this.FnValuesUpdated = true;
		}
		
		private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
		{
			// Resetting to 0 makes CanInsert false until another user is assigned.
			m_intLanvatiaUserID = 0;		
			
			this.FnValuesUpdated = true;
		}
		
		private void m_objLanvatiaFile_DatabaseCommit(object sender, EventArgs e)
		{
			// As with the user handler, the ID is taken from the cached m_objLanvatiaFile.
			m_intLanvatiaFileID = m_objLanvatiaFile.LanvatiaFileID;		
			
			this.FnValuesUpdated = true;
		}
		
		private void m_objLanvatiaFile_DatabaseDeleted(object sender, EventArgs e)
		{
			// Resetting to 0 makes CanInsert false until another file is assigned.
			m_intLanvatiaFileID = 0;		
			
			this.FnValuesUpdated = true;
		}
		#endregion
	}
}
