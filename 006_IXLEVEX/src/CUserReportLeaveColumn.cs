/*
 * Maps one row of tblUserReportLeaveColumn, which pairs a user report column ID with a leave type
 * ID, onto the CEntityBase persistence cycle. The two IDs together are the key: the load, exists
 * and delete queries filter on both. No key is generated, so CanInsert only accepts rows where
 * both IDs are already positive. The related CUserReportColumn and CLeaveType objects are loaded
 * lazily and subscribed to, so a load, save or delete of either rewrites its ID here and flags the
 * record through FnValuesUpdated. ClearObjects detaches them and runs on every InitializeValues.
 */
using System;
using System.Data.OleDb;

namespace IXLEVEX
{
	public class CUserReportLeaveColumn : CEntityBase
	{
		private CUserReportColumn m_objUserReportColumn;
		private CLeaveType m_objLeaveType;
		#region Constructors
		public CUserReportLeaveColumn()
		{
		}
		/// <summary>
		/// Both parts of the key are set before Load, since its query filters on the pair.
		/// </summary>
		public CUserReportLeaveColumn(int intUserReportColumnID, int intLeaveTypeID)
		{
			m_intUserReportColumnID = intUserReportColumnID;
			m_intLeaveTypeID = intLeaveTypeID;
			Load();
		}
		#endregion


		#region Overridden Functions
		/// <summary>
		/// There are no non-key columns to reset, so initialising only flags the record and
		/// detaches cached related objects.
		/// </summary>
		protected override void InitializeValues()
		{
			FnValuesUpdated = true;
			ClearObjects();
		}

		/// <summary>
		/// Example: column 4 with leave type 0 is refused. The IDs come only from the constructor,
		/// the object setters, the commit handlers or a loaded row.
		/// </summary>
		protected override bool CanInsert()
		{
			return ((UserReportColumnID > 0) && (LeaveTypeID > 0));
		}

		/// <summary>
		/// A null cell falls back to 0; any value that is not a boxed int fails the unboxing cast.
		/// </summary>
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			m_intUserReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportColumnID") ?? 0);
			m_intLeaveTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveTypeID") ?? 0);
		}

		protected override string QueryForCheckExists()
		{
			return "SELECT [UserReportColumnID], [LeaveTypeID] FROM tblUserReportLeaveColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([LeaveTypeID] = " + LeaveTypeID + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblUserReportLeaveColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([LeaveTypeID] = " + LeaveTypeID + ")";
		}

		protected override string QueryForInsert()
		{
			return "INSERT INTO tblUserReportLeaveColumn ([UserReportColumnID], [LeaveTypeID])" +
				" VALUES " +
				"(" + m_intUserReportColumnID + ", " + m_intLeaveTypeID + ")";
		}

		/// <summary>
		/// Every column of the row is part of its key, so there are no columns left to set.
		/// </summary>
		protected override string QueryForUpdate()
		{
			return "";
		}

		protected override string QueryForDelete()
		{
			return "DELETE FROM tblUserReportLeaveColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ") AND ([LeaveTypeID] = " + LeaveTypeID + ")";
		}
		#endregion

		// Fields Enumeration for Quick Field-Name only Search
		public enum Fields { None, UserReportColumnID, LeaveTypeID }

		#region Variables
		private int m_intUserReportColumnID;
		private int m_intLeaveTypeID;
		#endregion

		#region DataBaseCommit events
		/// <summary>
		/// Reloads whenever UserReportColumnID no longer matches the cached column. An ID above 0
		/// loads that column; otherwise an empty one is created, and the handlers move from the old
		/// object to the new one.
		/// </summary>
		public CUserReportColumn UserReportColumn
		{
			get
			{
				if (m_objUserReportColumn == null || m_objUserReportColumn.UserReportColumnID != UserReportColumnID)
				{
					if (m_objUserReportColumn != null)
					{
						m_objUserReportColumn.DatabaseLoaded -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
						m_objUserReportColumn.DatabaseSaved -= new EntityEventHandler(m_objUserReportColumn_DatabaseCommit);
						m_objUserReportColumn.DatabaseDeleted -= new EntityEventHandler(m_objUserReportColumn_DatabaseDeleted);
					}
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
				// UserReportColumnID has no setter, so assigning this property is how the first
				// half of the key changes after construction. Assigning null gives 0.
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
		/// Same cache rules as UserReportColumn, keyed on LeaveTypeID.
		/// </summary>
		public CLeaveType LeaveType
		{
			get
			{
				if (m_objLeaveType == null || m_objLeaveType.LeaveTypeID != LeaveTypeID)
				{
					if (m_objLeaveType != null)
					{
						m_objLeaveType.DatabaseLoaded -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
						m_objLeaveType.DatabaseSaved -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
						m_objLeaveType.DatabaseDeleted -= new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
					}
					if (LeaveTypeID > 0)
					{
						m_objLeaveType = new CLeaveType(LeaveTypeID);
					}
					else
					{
						m_objLeaveType = new CLeaveType();
					}
					m_objLeaveType.DatabaseLoaded += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
					m_objLeaveType.DatabaseSaved += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
					m_objLeaveType.DatabaseDeleted += new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
				}
				return m_objLeaveType;
			}
			set
			{
				if (m_objLeaveType != null)
				{
					m_objLeaveType.DatabaseLoaded -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
					m_objLeaveType.DatabaseSaved -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
					m_objLeaveType.DatabaseDeleted -= new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
				}
				// Null gives 0, after which CanInsert refuses the row.
				m_intLeaveTypeID = value != null ? value.LeaveTypeID : 0;
				FnValuesUpdated = true;

				m_objLeaveType = value;
				if (value != null)
				{
					m_objLeaveType.DatabaseLoaded += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
					m_objLeaveType.DatabaseSaved += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
					m_objLeaveType.DatabaseDeleted += new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Detaching first stops discarded related objects from still rewriting this row's key
		/// through their events.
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
			if (m_objLeaveType != null)
			{
				m_objLeaveType.DatabaseLoaded -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
				m_objLeaveType.DatabaseSaved -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
				m_objLeaveType.DatabaseDeleted -= new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
				m_objLeaveType = null;
			}
			base.ClearObjects();
		}

		/// <summary>
		/// Saves only the related objects that have already been read or assigned; unread ones are
		/// never created here.
		/// </summary>
		public override void SaveForeign()
		{
			if(m_objUserReportColumn != null)
			{
				m_objUserReportColumn.Save();
			}
			if(m_objLeaveType != null)
			{
				m_objLeaveType.Save();
			}
		}

		/// <summary>
		/// After the column raises its load or save event, its ID replaces the first part of this
		/// row's key.
		/// </summary>
		private void m_objUserReportColumn_DatabaseCommit(object sender, EventArgs e)
		{
			m_intUserReportColumnID = m_objUserReportColumn.UserReportColumnID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Deleting the column zeroes its part of the key, so the row can no longer pass CanInsert.
		/// </summary>
		private void m_objUserReportColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intUserReportColumnID = 0;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Leave type counterpart of the column commit handler.
		/// </summary>
		private void m_objLeaveType_DatabaseCommit(object sender, EventArgs e)
		{
			m_intLeaveTypeID = m_objLeaveType.LeaveTypeID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Deleting the leave type zeroes the second part of the key.
		/// </summary>
		private void m_objLeaveType_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intLeaveTypeID = 0;
			FnValuesUpdated = true;
		}
		#endregion
		/// <summary>
		/// Read-only; the UserReportColumn setter and the handlers above are the ways it changes
		/// after construction.
		/// </summary>
		public int UserReportColumnID
		{
			get
			{
				return m_intUserReportColumnID;
			}
		}
		public int LeaveTypeID
		{
			get
			{
				return m_intLeaveTypeID;
			}
		}
	}
}
