/*
 * Represents one tblUserReportShiftColumn row, tying a report column to a shift with a normal-rate
 * flag, and produces the SQL text to check, load, insert, update and delete it by its single
 * integer ID. The ID has no setter: it comes from the constructor, from LoadFromDataTable, or from
 * CanInsert, which asks the access object for the next free ID while it is still 0. The
 * UserReportColumn and Shift properties lazily build related objects from the two foreign-key
 * fields and subscribe to their events, so loading, saving or deleting those objects rewrites the
 * matching key and sets FnValuesUpdated.
 */
using System;

namespace IXLEVEX {
	#region CUserReportShiftColumn Declaration
	
	//////////////////////////////////////////////////////////////////////
	// This object provides basic access to records in the tblUserReportShiftColumn table.
	//////////////////////////////////////////////////////////////////////
	public class CUserReportShiftColumn : CEntityBase
	{
		#region Constructors
		
        public CUserReportShiftColumn()
            : base()
		{
		}
		
		/// <summary>
		/// The ID is stored before Load so queries built from UserReportShiftColumnID refer to this
		/// row; e.g. 42 gives "WHERE ([UserReportShiftColumnID] = 42)".
		/// </summary>
		public CUserReportShiftColumn(int intUserReportShiftColumnID)
		{
			m_intUserReportShiftColumnID = intUserReportShiftColumnID;			
			Load();
		}
	
		#endregion
	
		#region Variables

		/// <summary>
		/// Primary key; 0 means not yet assigned, and CanInsert fills it in.
		/// </summary>
		private int m_intUserReportShiftColumnID;
		/// <summary>
		/// Foreign keys kept as plain integers; the UserReportColumn and Shift properties and the
		/// event handlers keep them in step with the cached objects.
		/// </summary>
		private int m_intUserReportColumnID;
		private int m_intShiftID;
		private bool m_blnIsNormalRate;
	

		#endregion

		#region Properties
	
		public int UserReportShiftColumnID
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intUserReportShiftColumnID; }
		}
		
		/// <summary>
		/// Writing the raw ID leaves the cached UserReportColumn alone; its getter sees the
		/// mismatch on the next read and reloads.
		/// </summary>
		public int UserReportColumnID
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intUserReportColumnID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set 
			{
				m_intUserReportColumnID = value;
				FnValuesUpdated = true;
			}
		}
		
		public int ShiftID
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intShiftID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set 
			{
				m_intShiftID = value;
				FnValuesUpdated = true;
			}
		}
		
		public bool IsNormalRate
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_blnIsNormalRate; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set 
			{
				m_blnIsNormalRate = value;
				FnValuesUpdated = true;
			}
		}
		
		
		
		#endregion
	
		#region Load/Update/Delete/Initialize Database Values
		
		/// <summary>
		/// Resets only the non-key columns; the row ID is kept, so the object still refers to the
		/// same record.
		/// </summary>
		protected override void InitializeValues()
		{
			m_intUserReportColumnID = 0;
			m_intShiftID = 0;
			m_blnIsNormalRate = false;
			
			FnValuesUpdated = true;
			ClearObjects();
		}
		
		protected override bool CanInsert()
		{
            // Only an exact 0 triggers ID allocation; a negative ID is neither replaced nor
            // accepted. E.g. ID 0 with next available 57 becomes 57 and returns true, while ID -1
            // returns false.
            if (UserReportShiftColumnID == 0)
            {
                m_intUserReportShiftColumnID = m_objAccess.GetNextAvailableID("tblUserReportShiftColumn");               
            }

            return UserReportShiftColumnID > 0;
		}
		
		/// <summary>
		/// Null ID cells become 0 and non-null ones must be boxed ints; IsNormalRate goes through
		/// Convert.ToBoolean, so a numeric cell such as 1 becomes true and 0 becomes false.
		/// </summary>
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			m_intUserReportShiftColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportShiftColumnID") ?? (int)0);
			m_intUserReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportColumnID") ?? (int)0);
			m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? (int)0);
			m_blnIsNormalRate = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsNormalRate") ?? (bool)false);
		}
		
			
		#endregion
	
		#region SQL Queries
		
		protected override string QueryForCheckExists()
		{
			return "SELECT [UserReportShiftColumnID] FROM tblUserReportShiftColumn WHERE ([UserReportShiftColumnID] = " + UserReportShiftColumnID + ")";
		}
		
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblUserReportShiftColumn WHERE ([UserReportShiftColumnID] = " + UserReportShiftColumnID + ")";
		}
		
		/// <summary>
		/// The ID written is whatever the field holds, so for a new row CanInsert's allocation must
		/// have run before this text is built.
		/// </summary>
		protected override string QueryForInsert()
		{
			return "INSERT INTO tblUserReportShiftColumn ([UserReportShiftColumnID], [UserReportColumnID], [ShiftID], [IsNormalRate]) VALUES (" + m_intUserReportShiftColumnID + ", " + m_objAccess.GetForeignKeyString(m_intUserReportColumnID) + ", " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", " + CAccess.GetBooleanString(m_blnIsNormalRate) + ")";
		}
		
		/// <summary>
		/// Writes every non-key column at once, matched by the row ID; the ID itself is never
		/// changed.
		/// </summary>
		protected override string QueryForUpdate()
		{
			return "UPDATE tblUserReportShiftColumn SET [UserReportColumnID] = " + m_objAccess.GetForeignKeyString(m_intUserReportColumnID) + ", [ShiftID] = " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", [IsNormalRate] = " + CAccess.GetBooleanString(m_blnIsNormalRate) + " WHERE ([UserReportShiftColumnID] = " + UserReportShiftColumnID + ")";
		}
		
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblUserReportShiftColumn WHERE ([UserReportShiftColumnID] = " + UserReportShiftColumnID + ")";
		}
		
		#endregion
	
		#region Table/Field Name Constants
		
		/// <summary>
		/// One value per column in the order of QueryForInsert, with None = 0 as the unset value.
		/// </summary>
		public enum Fields : int 
		{
			None = 0,
			UserReportShiftColumnID = 1,
			UserReportColumnID = 2,
			ShiftID = 3,
			IsNormalRate = 4
		}
		
		#endregion

		#region Foreign Objects
		
		/// <summary>
		/// Cached related objects, each subscribed to its DatabaseLoaded, DatabaseSaved and
		/// DatabaseDeleted events through this instance's handlers.
		/// </summary>
		private CUserReportColumn	m_objUserReportColumn;		
		private CShift	m_objShift;		

		public CUserReportColumn UserReportColumn
		{
			get
			{
				// Rebuild when nothing is cached or the cached column's ID differs from the key;
				// e.g. key 9 with cached column 4 detaches from 4 and loads column 9.
				if ((m_objUserReportColumn == null )
					|| (m_objUserReportColumn.UserReportColumnID != UserReportColumnID))
				{
					// Detach first so the replaced object's events can no longer rewrite
					// m_intUserReportColumnID.
					if (m_objUserReportColumn != null)
					{
						m_objUserReportColumn.DatabaseLoaded -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
						m_objUserReportColumn.DatabaseSaved -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
						m_objUserReportColumn.DatabaseDeleted -= new EntityEventHandler(m_objUserReportColumn_DatabaseDeleted);
					}
					// A key of 0 or less gives an unloaded column instead of null.
					if (UserReportColumnID > 0)
					{
						m_objUserReportColumn = new CUserReportColumn(UserReportColumnID);					
					}
					else
					{
						m_objUserReportColumn = new CUserReportColumn();
					}
					m_objUserReportColumn.DatabaseLoaded += new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseSaved += new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseDeleted += new EntityEventHandler(m_objUserReportColumn_DatabaseDeleted);
				}
				return m_objUserReportColumn;
			}
			set 
			{
				if (m_objUserReportColumn != null)
				{
					m_objUserReportColumn.DatabaseLoaded -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseSaved -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseDeleted -= new EntityEventHandler(m_objUserReportColumn_DatabaseDeleted);
				}
				// Setting null clears the key to 0; a non-null value's current ID becomes the key.
				m_intUserReportColumnID = value != null ? value.UserReportColumnID : 0;
				FnValuesUpdated = true;
				m_objUserReportColumn = value;
				if (value != null)
				{	
					m_objUserReportColumn.DatabaseLoaded += new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseSaved += new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
					m_objUserReportColumn.DatabaseDeleted += new EntityEventHandler(m_objUserReportColumn_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Same lazy rebuild and event wiring as UserReportColumn, keyed on ShiftID.
		/// </summary>
		public CShift Shift
		{
			get
			{
				if ((m_objShift == null )
					|| (m_objShift.ShiftID != ShiftID))
				{
					if (m_objShift != null)
					{
						m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
						m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
						m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
					}
					if (ShiftID > 0)
					{
						m_objShift = new CShift(ShiftID);					
					}
					else
					{
						m_objShift = new CShift();
					}
					m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
					m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
					m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
				}
				return m_objShift;
			}
			set 
			{
				if (m_objShift != null)
				{
					m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
					m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
					m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
				}
				m_intShiftID = value != null ? value.ShiftID : 0;
				FnValuesUpdated = true;
				m_objShift = value;
				if (value != null)
				{	
					m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
					m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
					m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
				}
			}
		}
		
		/// <summary>
		/// Detaches and drops both cached objects; the key integers stay, so later getter calls
		/// rebuild from them.
		/// </summary>
		public override void ClearObjects()
		{
		
			if (m_objUserReportColumn != null)
			{
				m_objUserReportColumn.DatabaseLoaded -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
				m_objUserReportColumn.DatabaseSaved -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
				m_objUserReportColumn.DatabaseDeleted -= new EntityEventHandler(m_objUserReportColumn_DatabaseDeleted);
				m_objUserReportColumn = null;
			}
			if (m_objShift != null)
			{
				m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
				m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
				m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
				m_objShift = null;
			}
			base.ClearObjects();
		}
		
		/// <summary>
		/// Saves only related objects that were built or assigned; a DatabaseSaved event from
		/// either copies its ID back through the commit handlers.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objUserReportColumn != null)
			{
				m_objUserReportColumn.Save();
			}
			if (m_objShift != null)
			{
				m_objShift.Save();
			}
		}
		
		/// <summary>
		/// Shared by load and save events, so the key tracks the cached column's current ID; e.g. a
		/// new column saved as 30 sets the key to 30.
		/// </summary>
		private void m_objUserReportColumn_DatabaseCommit(object sender, EventArgs e)
		{
			m_intUserReportColumnID = m_objUserReportColumn.UserReportColumnID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// A deleted column leaves the foreign key at 0 and marks the row changed.
		/// </summary>
		private void m_objUserReportColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intUserReportColumnID = 0;
			FnValuesUpdated = true;
		}
		
		/// <summary>
		/// Load or save of the cached shift copies its ID into m_intShiftID.
		/// </summary>
		private void m_objShift_DatabaseCommit(object sender, EventArgs e)
		{
			m_intShiftID = m_objShift.ShiftID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// A deleted shift resets the key to 0 and marks the row changed.
		/// </summary>
		private void m_objShift_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intShiftID = 0;
			FnValuesUpdated = true;
		}
	
		#endregion


	}
	
	#endregion
	
}
