/*
 * Maps a row of tblUserReportStandardColumn onto an entity derived from CEntityBase; the row's
 * whole key is the pair UserReportColumnID and StandardReportColumnID. Both IDs are read-only from
 * outside. They are set by the two-ID constructor, by LoadFromDataTable, by assigning the
 * UserReportColumn or StandardReportColumn parent, or by the handlers on those parents' Loaded,
 * Saved and Deleted events. Every query filters on both IDs, and QueryForUpdate returns an empty
 * string because the row holds no other column. StandardReportColumnType names some
 * StandardReportColumnID values.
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
	/// Summary description for CUserReportStandardColumn.
	/// </summary>
	public class CUserReportStandardColumn : CEntityBase
	{
		/// <summary>
		/// Numbers the two key columns from 1, with None as 0.
		/// </summary>
		public enum Fields
		{
			None	= 0,
			UserReportColumnID	= 1,
			StandardReportColumnID	= 2
		}

		/// <summary>
		/// The tblStandardReportColumn ids as seeded by the database update (vs1231.InsertStatements.cs).
		/// </summary>
		public enum StandardReportColumnType
		{
			/// <summary>
			/// The values have gaps, so a StandardReportColumnID read from the table may have no
			/// name here. Casting such an ID to this enum still succeeds but gives an unnamed
			/// value.
			/// </summary>
			EmployeeName	= 2,
			Description	= 4,
			ClockIn	= 5,
			ClockOut	= 6,
			Lunch	= 7,
			Breaks	= 8,
			SiteIn	= 9,
			SiteOut	= 10,
			HoursTotal	= 11,
			AllLeaveTypes	= 12,
			Bonus	= 16,
			OriginalClockIn	= 17,
			OriginalClockOut	= 18
		}
		#region " Variables "
		// Fields in the associated database table
		private int m_intUserReportColumnID;
		private int m_intStandardReportColumnID;
		// Associated entities in the database which this is dependant on (i.e. Parent)
		private CUserReportColumn m_objUserReportColumn;
		/// <summary>
		/// Cached parents; each is null until its property is read or assigned, and ClearObjects
		/// resets it to null.
		/// </summary>
		private CStandardReportColumn m_objStandardReportColumn;
		#endregion

		#region " Properties "
		public int UserReportColumnID
		{
			[DebuggerNonUserCode]
			get { return m_intUserReportColumnID; }
		}
		/// <summary>
		/// There is no setter: besides the constructor and LoadFromDataTable, only the
		/// StandardReportColumn setter and its handlers change this ID.
		/// </summary>
		public int StandardReportColumnID
		{
			[DebuggerNonUserCode]
			get { return m_intStandardReportColumnID; }
		}
		#endregion
		
		#region " Constructors / Destructors "
		/// <summary>
		/// Both IDs start at 0, so CanInsert refuses this entity until both parents carry positive
		/// IDs.
		/// </summary>
		public CUserReportStandardColumn()
		{
		}
		public CUserReportStandardColumn(int intUserReportColumnID, int intStandardReportColumnID)
		{
			m_intUserReportColumnID = intUserReportColumnID;
			m_intStandardReportColumnID = intStandardReportColumnID;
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
			// No ID is generated here: UserReportColumnID 4 with StandardReportColumnID 11 passes,
			// while a pair with either half at 0 is refused.
			return ((this.UserReportColumnID > 0) && (this.StandardReportColumnID > 0));
		}
		/// <summary>
		/// Sets the IDs directly, not through any setter, and uses 0 where GetCellValueObject
		/// returns null.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			this.m_intUserReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportColumnID") ?? 0);
			this.m_intStandardReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "StandardReportColumnID") ?? 0);
		}
		protected override string QueryForCheckExists()
		{
			return "SELECT [UserReportColumnID], [StandardReportColumnID] FROM tblUserReportStandardColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([StandardReportColumnID] = " + StandardReportColumnID + ")";
		}
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblUserReportStandardColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([StandardReportColumnID] = " + StandardReportColumnID + ")";
		}
		protected override string QueryForInsert()
		{
			// Both IDs are written as plain numbers.
			return "INSERT INTO tblUserReportStandardColumn ([UserReportColumnID], [StandardReportColumnID]) VALUES (" + m_intUserReportColumnID + ", " + m_intStandardReportColumnID + ")";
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
			return "DELETE FROM tblUserReportStandardColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([StandardReportColumnID] = " + StandardReportColumnID + ")";
		}
		#endregion

		#region " Objects "
		/// <summary>
		/// Lazily returns the parent that matches UserReportColumnID, reusing the cache while the
		/// IDs agree and otherwise unhooking it and hooking a new one. Because this ID is half of
		/// the row's key, a change made through this property or its handlers also changes which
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
		/// Uses the same lazy rule, keyed on StandardReportColumnID. For example, a stored 9
		/// against a cached parent holding 5 unhooks the old parent, loads one for 9 and hooks it.
		/// </summary>
		public CStandardReportColumn StandardReportColumn
		{
			get
			{
				if ((m_objStandardReportColumn == null) || (m_objStandardReportColumn.StandardReportColumnID != this.StandardReportColumnID))
				{
					if (m_objStandardReportColumn != null)
					{
						m_objStandardReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
						m_objStandardReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
						m_objStandardReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseDeleted);
					}
					if (this.StandardReportColumnID > 0)
					{
						m_objStandardReportColumn = new CStandardReportColumn(this.StandardReportColumnID);
					}
					else
					{
						m_objStandardReportColumn = new CStandardReportColumn();
					}
					m_objStandardReportColumn.DatabaseLoaded += new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
					m_objStandardReportColumn.DatabaseSaved += new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
					m_objStandardReportColumn.DatabaseDeleted += new EntityEventHandler(this.m_objStandardReportColumn_DatabaseDeleted);
				}
				return m_objStandardReportColumn;
			}
			set
			{
				if (m_objStandardReportColumn != null)
				{
					m_objStandardReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
					m_objStandardReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
					m_objStandardReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseDeleted);
				}
				// Copies the assigned parent's ID, or 0 for null, into this half of the key.
				m_intStandardReportColumnID = (value == null) ? 0 : value.StandardReportColumnID;
				FnValuesUpdated = true;
				m_objStandardReportColumn = value;
				if (value != null)
				{
					m_objStandardReportColumn.DatabaseLoaded += new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
					m_objStandardReportColumn.DatabaseSaved += new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
					m_objStandardReportColumn.DatabaseDeleted += new EntityEventHandler(this.m_objStandardReportColumn_DatabaseDeleted);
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
			if (m_objStandardReportColumn != null)
			{
				m_objStandardReportColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
				m_objStandardReportColumn.DatabaseSaved -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseCommit);
				m_objStandardReportColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objStandardReportColumn_DatabaseDeleted);
				m_objStandardReportColumn = null;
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
			if (m_objStandardReportColumn != null)
			{
				m_objStandardReportColumn.Save();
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
		private void m_objStandardReportColumn_DatabaseCommit(object sender, EventArgs e)
		{
			// Keeps StandardReportColumnID equal to the cached parent's ID after that parent loads
			// or saves.
			m_intStandardReportColumnID = m_objStandardReportColumn.StandardReportColumnID;
			FnValuesUpdated = true;
		}
		private void m_objStandardReportColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			// Zeroes StandardReportColumnID when its parent is deleted, which also blocks
			// CanInsert.
			m_intStandardReportColumnID = 0;
			FnValuesUpdated = true;
		}
		#endregion
	}
}
