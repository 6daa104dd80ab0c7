/*
 * Maps one row of tblLanvatiaDepartmentLanvatiaEmployee onto the CEntityBase persistence cycle: a
 * department ID, an employee ID, a from/to date range, a terminated flag and two timestamps. The
 * QueryFor* overrides supply the base class with SQL text, LoadFromDataTable supplies the row
 * values, and CanInsert assigns a key when none is set. The department and employee objects are
 * loaded lazily from their IDs and subscribed to, so loading, saving or deleting either one
 * rewrites the matching foreign key here and marks the record as changed through FnValuesUpdated.
 * ClearObjects detaches those subscriptions and runs whenever values are reinitialised.
 */
using System;
using System.Data.OleDb;

namespace IXLEVEX
{
	public class CLanvatiaDepartmentLanvatiaEmployee : CEntityBase
	{
		/// <summary>
		/// Cached department behind LanvatiaDepartment. It is null until first read or assignment,
		/// and while it is set this entity is subscribed to its load, save and delete events.
		/// </summary>
		private CLanvatiaDepartment m_objLanvatiaDepartment;
		/// <summary>
		/// Cached employee behind LanvatiaEmployee, held under the same rules as the department
		/// cache.
		/// </summary>
		private CLanvatiaEmployee m_objLanvatiaEmployee;
		#region Constructors
		public CLanvatiaDepartmentLanvatiaEmployee()
		{
		}
		/// <summary>
		/// The key is stored before Load runs, since QueryForLoad and QueryForCheckExists build
		/// their WHERE clause from it.
		/// </summary>
		public CLanvatiaDepartmentLanvatiaEmployee(int intLanvatiaDepartmentLanvatiaEmployeeID)
		{
			m_intLanvatiaDepartmentLanvatiaEmployeeID = intLanvatiaDepartmentLanvatiaEmployeeID;
			Load();
		}
		#endregion


		#region Overridden Functions
		/// <summary>
		/// Resets every column except the key to its default: 0, false, or new DateTime(), which
		/// equals DateTime.MinValue. It then flags the record as changed and detaches any cached
		/// related objects.
		/// </summary>
		protected override void InitializeValues()
		{
			m_intLanvatiaDepartmentID = 0;
			m_intLanvatiaEmployeeID = 0;
			m_dtDate_From = new DateTime();
			m_dtDate_To = new DateTime();
			m_blnIsTerminated = false;
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();

			FnValuesUpdated = true;
			ClearObjects();
		}

		/// <summary>
		/// A record made with the parameterless constructor has key 0, so it takes whatever
		/// GetNextAvailableID returns for the table; a key that is already set is kept. Insertion
		/// is allowed only if the resulting key is positive, so a returned 0 blocks it.
		/// </summary>
		protected override bool CanInsert()
		{
			if (LanvatiaDepartmentLanvatiaEmployeeID == 0)
			{
				m_intLanvatiaDepartmentLanvatiaEmployeeID = m_objAccess.GetNextAvailableID("tblLanvatiaDepartmentLanvatiaEmployee");
			}
			return LanvatiaDepartmentLanvatiaEmployeeID > 0;
		}

		/// <summary>
		/// Each cell falls back to a default when GetCellValueObject yields null. The int and
		/// DateTime casts unbox, so a cell holding any other type throws InvalidCastException.
		/// IsTerminated goes through Convert.ToBoolean instead, so it also accepts numeric or
		/// string values.
		/// </summary>
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			m_intLanvatiaDepartmentLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentLanvatiaEmployeeID") ?? 0);
			m_intLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
			m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
			m_dtDate_From = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_From") ?? new DateTime());
			m_dtDate_To = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_To") ?? new DateTime());
			m_blnIsTerminated = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsTerminated") ?? false);
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
		}

		protected override string QueryForCheckExists()
		{
			return "SELECT [LanvatiaDepartmentLanvatiaEmployeeID] FROM tblLanvatiaDepartmentLanvatiaEmployee WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaDepartmentLanvatiaEmployee WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")";
		}

		/// <summary>
		/// Foreign keys go through GetForeignKeyString and the flag through the static
		/// CAccess.GetBooleanString. Each date is GetValidDateTimeString output wrapped in single
		/// quotes. The key is written explicitly, which is why CanInsert must have assigned it
		/// first.
		/// </summary>
		protected override string QueryForInsert()
		{
			return "INSERT INTO tblLanvatiaDepartmentLanvatiaEmployee ([LanvatiaDepartmentLanvatiaEmployeeID], [LanvatiaDepartmentID], [LanvatiaEmployeeID], [Date_From], [Date_To], [IsTerminated], [LastDateModified], [LastDateSynchronised])" +
				" VALUES " +
				"(" + m_intLanvatiaDepartmentLanvatiaEmployeeID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_From) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDate_To) + "', " + CAccess.GetBooleanString(m_blnIsTerminated) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
		}

		/// <summary>
		/// Rewrites every non-key column. The key appears only in the WHERE clause, so an update
		/// never changes it.
		/// </summary>
		protected override string QueryForUpdate()
		{
			return "UPDATE tblLanvatiaDepartmentLanvatiaEmployee SET [LanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", [Date_From] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_From) + "', [Date_To] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_To) + "', [IsTerminated] = " + CAccess.GetBooleanString(m_blnIsTerminated) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")";
		}

		protected override string QueryForDelete()
		{
			return "DELETE FROM tblLanvatiaDepartmentLanvatiaEmployee WHERE ([LanvatiaDepartmentLanvatiaEmployeeID] = " + LanvatiaDepartmentLanvatiaEmployeeID + ")";
		}
		#endregion

		// Fields Enumeration for Quick Field-Name only Search
		public enum Fields { None, LanvatiaDepartmentLanvatiaEmployeeID, LanvatiaDepartmentID, LanvatiaEmployeeID, Date_From, Date_To, IsTerminated, LastDateModified, LastDateSynchronised }

		#region Variables
		private int m_intLanvatiaDepartmentLanvatiaEmployeeID;
		private int m_intLanvatiaDepartmentID;
		private int m_intLanvatiaEmployeeID;
		private DateTime m_dtDate_From;
		private DateTime m_dtDate_To;
		private bool m_blnIsTerminated;
		private DateTime m_dtLastDateModified;
		private DateTime m_dtLastDateSynchronised;
		#endregion

		#region DataBaseCommit events
		/// <summary>
		/// Keeps the cached department and LanvatiaDepartmentID in step in both directions: reading
		/// follows the ID, and assigning sets the ID.
		/// </summary>
		public CLanvatiaDepartment LanvatiaDepartment
		{
			get
			{
				// The cached department is reloaded whenever LanvatiaDepartmentID no longer
				// matches it.
				if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != LanvatiaDepartmentID)
				{
					// Handlers are removed from the outgoing object so its later saves or deletes
					// cannot rewrite this record's foreign key. Removing with a new delegate
					// instance works because delegates compare equal on target and method.
					if (m_objLanvatiaDepartment != null)
					{
						m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
					}
					// Example: with LanvatiaDepartmentID 7 and a cached department whose ID is 5,
					// the old object is detached and CLanvatiaDepartment(7) is constructed. An ID
					// of 0 or less yields an empty department instead.
					if (LanvatiaDepartmentID > 0)
					{
						m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
					}
					else
					{
						m_objLanvatiaDepartment = new CLanvatiaDepartment();
					}
					m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
				return m_objLanvatiaDepartment;
			}
			set
			{
				if (m_objLanvatiaDepartment != null)
				{
					m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
				// Assigning null clears the foreign key to 0. Otherwise the key takes the object's
				// current ID, which may itself be 0 for a department that has no ID yet.
				m_intLanvatiaDepartmentID = value != null ? value.LanvatiaDepartmentID : 0;
				FnValuesUpdated = true;

				m_objLanvatiaDepartment = value;
				if (value != null)
				{
					m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Same lazy, self-correcting cache as LanvatiaDepartment, keyed on LanvatiaEmployeeID.
		/// </summary>
		public CLanvatiaEmployee LanvatiaEmployee
		{
			get
			{
				if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
				{
					if (m_objLanvatiaEmployee != null)
					{
						m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
						m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
						m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
					}
					if (LanvatiaEmployeeID > 0)
					{
						m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
					}
					else
					{
						m_objLanvatiaEmployee = new CLanvatiaEmployee();
					}
					m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
				return m_objLanvatiaEmployee;
			}
			set
			{
				if (m_objLanvatiaEmployee != null)
				{
					m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
				// Null clears the foreign key to 0, mirroring the department setter.
				m_intLanvatiaEmployeeID = value != null ? value.LanvatiaEmployeeID : 0;
				FnValuesUpdated = true;

				m_objLanvatiaEmployee = value;
				if (value != null)
				{
					m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Detaching before nulling the references stops discarded related objects from still
		/// updating this record's foreign keys through their events.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objLanvatiaDepartment != null)
			{
				m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				m_objLanvatiaDepartment = null;
			}
			if (m_objLanvatiaEmployee != null)
			{
				m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				m_objLanvatiaEmployee = null;
			}
			base.ClearObjects();
		}

		/// <summary>
		/// Only related objects that have already been read or assigned are saved; this method
		/// never creates one. If a saved child raises DatabaseSaved, the handler below copies the
		/// child's ID into this record's foreign key.
		/// </summary>
		public override void SaveForeign()
		{
			if(m_objLanvatiaDepartment != null)
			{
				m_objLanvatiaDepartment.Save();
			}
			if(m_objLanvatiaEmployee != null)
			{
				m_objLanvatiaEmployee.Save();
			}
		}

		/// <summary>
		/// Runs when the cached department raises its load or save event. A department that only
		/// gets its ID when saved thereby passes that ID into LanvatiaDepartmentID.
		/// </summary>
		private void m_objLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e)
		{
			m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// A deleted department leaves this record with foreign key 0, which GetForeignKeyString
		/// then receives on the next insert or update.
		/// </summary>
		private void m_objLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intLanvatiaDepartmentID = 0;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Employee counterpart of the department commit handler.
		/// </summary>
		private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
		{
			m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Employee counterpart of the department delete handler: LanvatiaEmployeeID is reset to 0.
		/// </summary>
		private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intLanvatiaEmployeeID = 0;
			FnValuesUpdated = true;
		}
		#endregion

		/// <summary>
		/// Read-only. The key is set only by the ID constructor, CanInsert and LoadFromDataTable.
		/// </summary>
		public int LanvatiaDepartmentLanvatiaEmployeeID
		{
			get
			{
				return m_intLanvatiaDepartmentLanvatiaEmployeeID;
			}
		}
		/// <summary>
		/// Setting the ID leaves the cached department untouched. The LanvatiaDepartment getter
		/// sees the mismatch and reloads on its next read.
		/// </summary>
		public int LanvatiaDepartmentID
		{
			get
			{
				return m_intLanvatiaDepartmentID;
			}
			set
			{
				m_intLanvatiaDepartmentID = value;
				FnValuesUpdated = true;
			}
		}
		public int LanvatiaEmployeeID
		{
			get
			{
				return m_intLanvatiaEmployeeID;
			}
			set
			{
				m_intLanvatiaEmployeeID = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Both directions pass through GetValidDateTime. Values written straight into the field by
		/// LoadFromDataTable or InitializeValues are therefore still run through it when read.
		/// </summary>
		public DateTime Date_From
		{
			get
			{
				return m_objAccess.GetValidDateTime(m_dtDate_From);
			}
			set
			{
				m_dtDate_From = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public DateTime Date_To
		{
			get
			{
				return m_objAccess.GetValidDateTime(m_dtDate_To);
			}
			set
			{
				m_dtDate_To = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// This setter, like every other one here, marks FnValuesUpdated even when the new value
		/// equals the old one.
		/// </summary>
		public bool IsTerminated
		{
			get
			{
				return m_blnIsTerminated;
			}
			set
			{
				m_blnIsTerminated = value;
				FnValuesUpdated = true;
			}
		}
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
	}
}
