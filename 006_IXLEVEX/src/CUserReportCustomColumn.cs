/*
 * Maps a row of tblUserReportCustomColumn onto an entity derived from CEntityBase; the row's whole
 * key is the pair UserReportColumnID and CustomReportColumnID. Both IDs are read-only from
 * outside. They are set by the two-ID constructor, by LoadFromDataTable, by assigning the
 * UserReportColumn or CustomReportColumn parent, or by the handlers on those parents' Loaded,
 * Saved and Deleted events. Every query filters on both IDs, and because the row has no other
 * column, QueryForUpdate returns an empty string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using IXLEVEX;

namespace IXLEVEX
{
	/// <summary>
	/// Summary description for CUserReportCustomColumn.
	/// </summary>
	public class CUserReportCustomColumn : CEntityBase
	{
		/// <summary>
		/// Numbers the two key columns from 1, with None as 0.
		/// </summary>
		public enum Fields
		{
			None	= 0,
			UserReportColumnID	= 1,
			CustomReportColumnID	= 2
		}
		#region " Variables "
		// Fields in the associated database table
		private int m_intUserReportColumnID;
		private int m_intCustomReportColumnID;
		// Associated entities in the database which this is dependant on (i.e. Parent)
		private CUserReportColumn m_objUserReportColumn;
		/// <summary>
		/// Cached parents; each is null until its property is read or assigned, and ClearObjects
		/// resets it to null.
		/// </summary>
		private CCustomReportColumn m_objCustomReportColumn;
		#endregion

		#region " Properties "
		/// <summary>
		/// There is no setter: besides the constructor and LoadFromDataTable, only the
		/// UserReportColumn setter and its handlers change this ID.
		/// </summary>
		public int UserReportColumnID
		{
			[DebuggerNonUserCode]
			get { return m_intUserReportColumnID; }
		}
		public int CustomReportColumnID
		{
			[DebuggerNonUserCode]
			get { return m_intCustomReportColumnID; }
		}
		#endregion
		
		#region " Constructors / Destructors "
		/// <summary>
		/// Both IDs start at 0, so CanInsert refuses this entity until both parents carry positive
		/// IDs.
		/// </summary>
		public CUserReportCustomColumn()
		{
		}
		public CUserReportCustomColumn(int intUserReportColumnID, int intCustomReportColumnID)
		{
			m_intUserReportColumnID = intUserReportColumnID;
			m_intCustomReportColumnID = intCustomReportColumnID;
			// Load runs after both IDs are stored, because QueryForLoad filters on the pair.
			Load();
		}
		#endregion
		#region " Standard Procedures "
		/// <summary>
		/// With no non-key columns to reset, this marks the entity changed and unhooks the cached
		/// parents, leaving both IDs as they are.
		/// </summary>
		protected override void InitializeValues()
		{
			FnValuesUpdated = true;
			ClearObjects();
		}
		protected override bool CanInsert()
		{
			// No ID is generated here: the pair 3 and 8 can be inserted, while 3 and 0, or 0 and
			// 8, is refused.
			return ((this.UserReportColumnID > 0) && (this.CustomReportColumnID > 0));
		}
		/// <summary>
		/// Sets the IDs directly, not through any setter, and uses 0 where GetCellValueObject
		/// returns null.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			this.m_intUserReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportColumnID") ?? 0);
			this.m_intCustomReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CustomReportColumnID") ?? 0);
		}
		protected override string QueryForCheckExists()
		{
			return "SELECT [UserReportColumnID], [CustomReportColumnID] FROM tblUserReportCustomColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([CustomReportColumnID] = " + CustomReportColumnID + ")";
		}
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblUserReportCustomColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([CustomReportColumnID] = " + CustomReportColumnID + ")";
		}
		protected override string QueryForInsert()
		{
			// Both IDs are written as plain numbers.
			return "INSERT INTO tblUserReportCustomColumn ([UserReportColumnID], [CustomReportColumnID]) VALUES (" + m_intUserReportColumnID + ", " + m_intCustomReportColumnID + ")";
		}
        protected override string QueryForUpdate()
        {
            // An empty string is returned for an update, since the row has nothing to change
            // besides its key.
            return "";
        }
		protected override string QueryForDelete()
		{
			// Deletes just the one link row for this pair.
			return "DELETE FROM tblUserReportCustomColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([CustomReportColumnID] = " + CustomReportColumnID + ")";
		}
		#endregion

		#region " Objects "
		/// <summary>
		/// Lazily returns the parent that matches UserReportColumnID, reusing the cache while the
		/// IDs agree and otherwise unhooking it and hooking a new one. Because this ID is half of
		/// the row's key, any change made through this property or its handlers also changes which
		/// row the load, exists and delete queries address.
		/// </summary>
		public CUserReportColumn UserReportColumn
		{
			get
			{
				if ((m_objUserReportColumn == null) || (m_objUserReportColumn.UserReportColumnID != this.UserReportColumnID))
				{
					if (m_objUserReportColumn != null)
					{
						m_objUserReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
						m_objUserReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
						m_objUserReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseDeleted);
					}
					// An ID above 0 loads that parent; 0 or less gives a blank one.
					if (this.UserReportColumnID > 0)
					{
						m_objUserReportColumn = new CUserReportColumn(this.UserReportColumnID);
					}
					else
					{
						m_objUserReportColumn = new CUserReportColumn();
					}
					m_objUserReportColumn.DatabaseLoaded += new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseSaved += new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseDeleted += new EntityEventHandler(this.m_objUserReportColumn_DatabaseDeleted);
				}
				return m_objUserReportColumn;
			}
			set
			{
				if (m_objUserReportColumn != null)
				{
					m_objUserReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseDeleted);
				}
				// Null sets this half of the key to 0, which CanInsert then refuses.
				m_intUserReportColumnID = (value == null) ? 0 : value.UserReportColumnID;
				FnValuesUpdated = true;
				m_objUserReportColumn = value;
				if (value != null)
				{
					m_objUserReportColumn.DatabaseLoaded += new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseSaved += new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseDeleted += new EntityEventHandler(this.m_objUserReportColumn_DatabaseDeleted);
				}
			}
		}				
		/// <summary>
		/// Uses the same lazy rule, keyed on CustomReportColumnID. A mismatch, such as a stored 8
		/// against a cached parent holding 6, unhooks the old parent and loads one for 8.
		/// </summary>
		public CCustomReportColumn CustomReportColumn
		{
			get
			{
				if ((m_objCustomReportColumn == null) || (m_objCustomReportColumn.CustomReportColumnID != this.CustomReportColumnID))
				{
					if (m_objCustomReportColumn != null)
					{
						m_objCustomReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
						m_objCustomReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
						m_objCustomReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseDeleted);
					}
					if (this.CustomReportColumnID > 0)
					{
						m_objCustomReportColumn = new CCustomReportColumn(this.CustomReportColumnID);
					}
					else
					{
						m_objCustomReportColumn = new CCustomReportColumn();
					}
					m_objCustomReportColumn.DatabaseLoaded += new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
					m_objCustomReportColumn.DatabaseSaved += new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
					m_objCustomReportColumn.DatabaseDeleted += new EntityEventHandler(this.m_objCustomReportColumn_DatabaseDeleted);
				}
				return m_objCustomReportColumn;
			}
			set
			{
				if (m_objCustomReportColumn != null)
				{
					m_objCustomReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
					m_objCustomReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
					m_objCustomReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseDeleted);
				}
				// Copies the assigned parent's ID, or 0 for null, into this half of the key.
				m_intCustomReportColumnID = (value == null) ? 0 : value.CustomReportColumnID;
				FnValuesUpdated = true;
				m_objCustomReportColumn = value;
				if (value != null)
				{
					m_objCustomReportColumn.DatabaseLoaded += new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
					m_objCustomReportColumn.DatabaseSaved += new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
					m_objCustomReportColumn.DatabaseDeleted += new EntityEventHandler(this.m_objCustomReportColumn_DatabaseDeleted);
				}
			}
		}				
		#endregion

        #region " Dependant Objects "
        #endregion
		
        #region " Functions "
		/// <summary>
		/// Unhooks each cached parent before dropping it so that it can no longer change this row's
		/// key, then runs the base version.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objUserReportColumn != null)
			{
				m_objUserReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
				m_objUserReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseCommit);
				m_objUserReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objUserReportColumn_DatabaseDeleted);
				m_objUserReportColumn = null;
			}
			if (m_objCustomReportColumn != null)
			{
				m_objCustomReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
				m_objCustomReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseCommit);
				m_objCustomReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objCustomReportColumn_DatabaseDeleted);
				m_objCustomReportColumn = null;
			}
			base.ClearObjects ();
		}
		/// <summary>
		/// Saves only the cached parents, the user report column first.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objUserReportColumn != null)
			{
				m_objUserReportColumn.Save();
			}
			if (m_objCustomReportColumn != null)
			{
				m_objCustomReportColumn.Save();
			}
		}
		#endregion
		#region " Object Events "
		/// <summary>
		/// On the parent's Loaded or Saved event, copies its UserReportColumnID into this half of
		/// the key.
		/// </summary>
		private void m_objUserReportColumn_DatabaseCommit(object sender, EventArgs e)
		{
			m_intUserReportColumnID = m_objUserReportColumn.UserReportColumnID;
			FnValuesUpdated = true;
		}
		private void m_objUserReportColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			// A deleted parent zeroes this half of the key, so CanInsert refuses an insert until a
			// new parent is assigned.
			m_intUserReportColumnID = 0;
			FnValuesUpdated = true;
		}
		private void m_objCustomReportColumn_DatabaseCommit(object sender, EventArgs e)
		{
			// Keeps CustomReportColumnID equal to the cached parent's ID after that parent loads
			// or saves.
			m_intCustomReportColumnID = m_objCustomReportColumn.CustomReportColumnID;
			FnValuesUpdated = true;
		}
		private void m_objCustomReportColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			// Zeroes CustomReportColumnID when its parent is deleted.
			m_intCustomReportColumnID = 0;
			FnValuesUpdated = true;
		}
		#endregion
	}
}
