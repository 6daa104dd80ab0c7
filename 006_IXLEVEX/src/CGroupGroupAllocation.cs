using System;
using System.Data;

namespace IXLEVEX
{
	#region :. Class Definition .:

	/// <summary>
	/// A class representing the data held in the tblGroupGroupAllocation table.
	/// </summary>
	/// <remarks>Inherits from <see cref="CEntityBase"/></remarks>
	public class CGroupGroupAllocation : CEntityBase
	{
		#region :. Enumerators .:

		/// <summary>
		/// Enumeration representing column names for use in a <see cref="CGroupGroupAllocation"/>
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// return value for no field
			/// </summary>
			None = 0,
			/// <summary>
			/// Group Allocation Id.
			/// </summary>
			GroupAllocationID,
			/// <summary>
			/// Group Id.
			/// </summary>
			GroupID,
			/// <summary>
			/// Is Active.
			/// </summary>
			isActive,
			/// <summary>
			/// Recorded date of most recent modification of the relationship.
			/// </summary>
			LastDateModified,
			/// <summary>
			/// Recorded date of most recent synchronisation of the relationship.
			/// </summary>
			LastDateSynchronised
		}

		#endregion

		#region  :. Private Variables .:

		// The raw field values which the class represents.
		private int m_intGroupAllocationID;					// [GroupAllocationID]
		private int m_intGroupID;							// [GroupID]
		private bool m_blnisActive;                         // [isActive]
		private DateTime m_dtLastDateModified;				// [LastDateModified]
		private DateTime m_dtLastDateSynchronised;			// [LastDateSynchronised]

		// Objects which the class holds which allow navigation around the class structure.
		private CGroupAllocation m_objGroupAllocation;		// GroupAllocation - primary class which this class is dependent on
		private CGroup m_objGroup;							// Group - primary class which this class is dependent on

		#endregion

		#region  :. Public Properties .:

		/// <summary>
		/// Readonly property for Group Allocation Id.
		/// </summary>
		/// <value>Returns an <see cref="Integer"/>.</value>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int GroupAllocationID
		{
		get
		{
			return m_intGroupAllocationID;
		}
		}

		/// <summary>
		/// Readonly property for Group Id.
		/// </summary>
		/// <value>Returns an <see cref="Integer"/>.</value>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int GroupID
		{
		get
		{
			return m_intGroupID;
		}
		}
		/// <summary>
		/// Property for Is Active.
		/// </summary>
		/// <value>Returns an <see cref="Boolean"/>.</value>
		/// <remarks>Will raise FieldsUpdated event when set.</remarks>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isActive
		{
			get
			{
				return m_blnisActive;
			}
			set
			{
				m_blnisActive = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Property for Recorded date of most recent modification of the relationship.
		/// </summary>
		/// <value>Returns a <see cref="DateTime"/>.</value>
		/// <remarks>Will raise FieldsUpdated event when set.</remarks>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public DateTime LastDateModified
		{
			get
			{
				return m_objAccess.GetValidDateTime(m_dtLastDateModified);
			}
			set
			{
				m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Property for Recorded date of most recent synchronisation of the relationship.
		/// </summary>
		/// <value>Returns a <see cref="DateTime"/>.</value>
		/// <remarks>Will raise FieldsUpdated event when set.</remarks>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public DateTime LastDateSynchronised
		{
			get
			{
				return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);
			}
			set
			{
				m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		#endregion

		#region  :. Constructors and Initalizers .:

		/// <summary>
		/// New instance of the class. - this creates a new instance of the class.
		/// </summary>
		/// <remarks>Call <see cref="CEntityBase.Save()"/> to commit the object to the database. </remarks>
		public CGroupGroupAllocation()
			: base()
		{
		}

		/// <summary>
		/// New instance of the class - this loads an instance from the database.
		/// </summary>        
		/// <param name="intGroupAllocationID">The <see cref="Integer"/> forming part of the primary key and uniquely identifies the database record to load the class with.</param>
		/// <param name="intGroupID">The <see cref="Integer"/> forming part of the primary key and uniquely identifies the database record to load the class with.</param>
		/// <remarks>If the specified primary key does not exist, a new instance is created but not saved to the database.</remarks>
		public CGroupGroupAllocation(int intGroupAllocationID, int intGroupID)
		{
			// The key fields are set before Load so the lookup queries can select this row; an
			// unmatched key leaves a new unsaved instance holding these IDs.
			m_intGroupAllocationID = intGroupAllocationID;
			m_intGroupID = intGroupID;

			Load();
		}

		/// <summary>
		/// Sets all fields to their default values.
		/// </summary>
		protected override void InitializeValues()
		{
			m_blnisActive = false;
			m_dtLastDateModified = default(DateTime);
			m_dtLastDateSynchronised = default(DateTime);

			// Marking the record changed after a reset means the defaults, including isActive
			// false, are written on the next save.
			FnValuesUpdated = true;

			ClearObjects();
		}

		#endregion

		#region  :. Load Methods .:

		/// <summary>
		/// Checks whether the properties of the instance have a valid primary or natural key which can be used to identify the record to insert in the database.
		/// </summary>
		/// <returns><see langword="true"/> if the fields contain a valid key else <see langword="false"/>.</returns>
		protected override bool CanInsert()
		{
			// Both IDs must be positive; 0 marks a parent that is missing, cleared or deleted.
			return (GroupAllocationID > 0 && GroupID > 0);
		}

		/// <summary>
		/// Loads the data into the current instance of the class from a <see cref="System.Data.DataTable"/> instance. Will not update the database.
		/// </summary>
		/// <param name="dtDataSource">The datatable through which to load the entity.</param>
		/// <param name="intIndex">The datarow index within the datatable through which to load the entity.</param>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			m_intGroupAllocationID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupAllocationID") ?? 0);
			m_intGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupID") ?? 0);

			// Convert.ToBoolean accepts the stored value in any form it can convert; a null cell
			// reads as inactive.
			m_blnisActive = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isActive") ?? false);
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(DateTime));
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(DateTime));
		}

		#endregion

		#region  :. Queries .:

		/// <summary>
		/// Gets an SQL fragment to check for the existence of a record in the database for the local instance of this class
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForCheckExists()
		{
			return "SELECT [GroupAllocationID], [GroupID] FROM tblGroupGroupAllocation WHERE " + "([GroupAllocationID] = " + GroupAllocationID + ")" + " AND " + "([GroupID] = " + GroupID + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to load this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblGroupGroupAllocation WHERE " + "([GroupAllocationID] = " + GroupAllocationID + ")" + " AND " + "([GroupID] = " + GroupID + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to insert the data for this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForInsert()
		{
			// isActive is written through CAccess.GetBooleanString, so it is given the same
			// literal form the update uses.
			return "INSERT INTO tblGroupGroupAllocation (" + "[GroupAllocationID], [GroupID], [isActive], [LastDateModified], [LastDateSynchronised]" + ") VALUES (" + m_intGroupAllocationID + ", " + m_intGroupID + ", " + CAccess.GetBooleanString(m_blnisActive) + ", " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "'" + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to update this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForUpdate()
		{
			// The key columns are used only to find the row; after a parent is reassigned this
			// updates the row for the new pair, not the old one.
			return "UPDATE tblGroupGroupAllocation SET " + "[isActive] = " + CAccess.GetBooleanString(m_blnisActive) + ", " + "[LastDateModified] = " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "'" + ", " + "[LastDateSynchronised] = " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "'" + " WHERE " + "([GroupAllocationID] = " + GroupAllocationID + ")" + " AND " + "([GroupID] = " + GroupID + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to delete this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblGroupGroupAllocation WHERE " + "([GroupAllocationID] = " + GroupAllocationID + ")" + " AND " + "([GroupID] = " + GroupID + ")";
		}
		#endregion

		#region  :. Navigation Properties .:

		/// <value>Records the object pointed to by the relationship represented by the field group_allocation_ID.</value>
		/// <returns>A <see cref="CGroupAllocation"/> representing the group_allocation_ID record.</returns>
		public CGroupAllocation GroupAllocation
		{
			get
			{
				// The cached parent is reloaded whenever its ID has drifted from
				// GroupAllocationID.
				if (m_objGroupAllocation == null || m_objGroupAllocation.GroupAllocationID != GroupAllocationID)
				{
					if ((m_objGroupAllocation != null))
					{
						m_objGroupAllocation.DatabaseLoaded -= m_objGroupAllocation_DatabaseCommit;

						m_objGroupAllocation.DatabaseSaved -= m_objGroupAllocation_DatabaseCommit;

						m_objGroupAllocation.DatabaseDeleted -= m_objGroupAllocation_DatabaseDeleted;
					}
					// A non-positive ID yields a fresh unsaved parent rather than null.
					if (GroupAllocationID > 0)
					{
						m_objGroupAllocation = new CGroupAllocation(GroupAllocationID);
					}
					else
					{
						m_objGroupAllocation = new CGroupAllocation();
					}

					m_objGroupAllocation.DatabaseLoaded += m_objGroupAllocation_DatabaseCommit;

					m_objGroupAllocation.DatabaseSaved += m_objGroupAllocation_DatabaseCommit;

					m_objGroupAllocation.DatabaseDeleted += m_objGroupAllocation_DatabaseDeleted;
				}

				return m_objGroupAllocation;
			}
			set
			{
				// The old parent loses its handlers so its events stop changing this record's key.
				if ((m_objGroupAllocation != null))
				{
					m_objGroupAllocation.DatabaseLoaded -= m_objGroupAllocation_DatabaseCommit;

					m_objGroupAllocation.DatabaseSaved -= m_objGroupAllocation_DatabaseCommit;

					m_objGroupAllocation.DatabaseDeleted -= m_objGroupAllocation_DatabaseDeleted;
				}

				// A null parent sets the key to 0, blocking insert until a parent is set again.
				m_intGroupAllocationID = value != null ? value.GroupAllocationID : 0;
				FnValuesUpdated = true;

				m_objGroupAllocation = value;

				if ((value != null))
				{
					m_objGroupAllocation.DatabaseLoaded += m_objGroupAllocation_DatabaseCommit;

					m_objGroupAllocation.DatabaseSaved += m_objGroupAllocation_DatabaseCommit;

					m_objGroupAllocation.DatabaseDeleted += m_objGroupAllocation_DatabaseDeleted;
				}
			}
		}

		/// <value>Records the object pointed to by the relationship represented by the field Group_ID.</value>
		/// <returns>A <see cref="CGroup"/> representing the Group_ID record.</returns>
		public CGroup Group
		{
			get
			{
				// The Group cache follows the same rule: rebuilt whenever GroupID changes.
				if (m_objGroup == null || m_objGroup.GroupID != GroupID)
				{
					if ((m_objGroup != null))
					{
						m_objGroup.DatabaseLoaded -= m_objGroup_DatabaseCommit;

						m_objGroup.DatabaseSaved -= m_objGroup_DatabaseCommit;

						m_objGroup.DatabaseDeleted -= m_objGroup_DatabaseDeleted;
					}
					if (GroupID > 0)
					{
						m_objGroup = new CGroup(GroupID);
					}
					else
					{
						m_objGroup = new CGroup();
					}

					m_objGroup.DatabaseLoaded += m_objGroup_DatabaseCommit;

					m_objGroup.DatabaseSaved += m_objGroup_DatabaseCommit;

					m_objGroup.DatabaseDeleted += m_objGroup_DatabaseDeleted;
				}

				return m_objGroup;
			}
			set
			{
				if ((m_objGroup != null))
				{
					m_objGroup.DatabaseLoaded -= m_objGroup_DatabaseCommit;

					m_objGroup.DatabaseSaved -= m_objGroup_DatabaseCommit;

					m_objGroup.DatabaseDeleted -= m_objGroup_DatabaseDeleted;
				}

				m_intGroupID = value != null ? value.GroupID : 0;
				FnValuesUpdated = true;

				m_objGroup = value;

				if ((value != null))
				{
					m_objGroup.DatabaseLoaded += m_objGroup_DatabaseCommit;

					m_objGroup.DatabaseSaved += m_objGroup_DatabaseCommit;

					m_objGroup.DatabaseDeleted += m_objGroup_DatabaseDeleted;
				}
			}
		}

		/// <summary>
		/// Removes the internal pointers to navigable objects.
		/// </summary>
		/// <remarks>Useful for forcing navigable objets to get reloaded, e.g. a parent object has changed</remarks>
		public override void ClearObjects()
		{
			// Parents are unsubscribed before release so stale parents cannot alter the keys.
			if ((m_objGroupAllocation != null))
			{
				m_objGroupAllocation.DatabaseLoaded -= m_objGroupAllocation_DatabaseCommit;

				m_objGroupAllocation.DatabaseSaved -= m_objGroupAllocation_DatabaseCommit;

				m_objGroupAllocation.DatabaseDeleted -= m_objGroupAllocation_DatabaseDeleted;
				m_objGroupAllocation = null;
			}

			if ((m_objGroup != null))
			{
				m_objGroup.DatabaseLoaded -= m_objGroup_DatabaseCommit;

				m_objGroup.DatabaseSaved -= m_objGroup_DatabaseCommit;

				m_objGroup.DatabaseDeleted -= m_objGroup_DatabaseDeleted;
				m_objGroup = null;
			}

			base.ClearObjects();
		}

		/// <summary>
		/// For any parent objects, ensures that the underlying database record is written.
		/// </summary>
		/// <remarks>If a parent object is not already committed to the database (has a primary key of -1), it will be committed and the relevant fields in the current object updated to reflect this change.</remarks>
		public override void SaveForeign()
		{
			// Parents are saved first; their Saved event copies any newly assigned ID into this
			// record's key before it is written.
			if (m_objGroupAllocation != null)
			{
				m_objGroupAllocation.Save();
			}

			if (m_objGroup != null)
			{
				m_objGroup.Save();
			}
		}

		private void m_objGroupAllocation_DatabaseCommit(object sender, EventArgs e)
		{
			m_intGroupAllocationID =  m_objGroupAllocation.GroupAllocationID;
			FnValuesUpdated = true;
		}

		private void m_objGroupAllocation_DatabaseDeleted(object sender, EventArgs e)
		{
			// Deleting the parent sets the key to 0, so this link can no longer be inserted.
			m_intGroupAllocationID = 0;
			FnValuesUpdated = true;
		}

		private void m_objGroup_DatabaseCommit(object sender, EventArgs e)
		{
			m_intGroupID =  m_objGroup.GroupID;
			FnValuesUpdated = true;
		}

		private void m_objGroup_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intGroupID = 0;
			FnValuesUpdated = true;
		}
		#endregion

	}

	#endregion
}
