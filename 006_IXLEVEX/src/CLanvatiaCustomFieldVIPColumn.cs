/*
 * Maps one row of tblLanvatiaCustomFieldVIPColumn, which ties a VIP payroll company, a VIP column
 * and a custom field together by integer keys and carries two timestamps. CEntityBase drives
 * persistence through the overrides here: InitializeValues, CanInsert, LoadFromDataTable and the
 * Query methods, which build plain SQL text from the current field values. For each foreign key, a
 * related entity object is created on first access and cached. This class subscribes to that
 * object's loaded, saved and deleted events so the integer key follows the object's ID. Every
 * setter and event handler sets FnValuesUpdated to true.
 */
using System;
using System.Data;
using System.Management;
using System.Diagnostics;
using System.Windows.Forms;


using IXLEVEX_FTP;
using System.Timers;
using DevExpress.XtraEditors;

namespace IXLEVEX
{
	/// <summary>
	/// Summary description for CLanvatiaCustomFieldVIPColumn.
	/// </summary>
	public class CLanvatiaCustomFieldVIPColumn : CEntityBase
	{
		#region Members

		/// <summary>
		/// Primary key. It has no public setter and is assigned only by the keyed constructor,
		/// CanInsert or LoadFromDataTable.
		/// </summary>
		private int					m_intLanvatiaCustomFieldVIPColumnID;
		/// <summary>
		/// Foreign keys, where 0 means no related row. The foreign object properties and their
		/// event handlers rewrite these, so a change made through either path is seen by the other.
		/// </summary>
		private int					m_intVIPPayrolCompanyID;
		private int					m_intVIPColumnID;
		private int					m_intLanvatiaCustomFieldID;
		/// <summary>
		/// Both default to DateTime.MinValue and pass through m_objAccess.GetValidDateTime on every
		/// get and set.
		/// </summary>
		private DateTime			m_dtLastDateModified;
		private DateTime			m_dtLastDateSynchronised;

		#endregion Members
        /// <summary>
        /// Read-only, so the key cannot change once an instance has been loaded or inserted.
        /// </summary>
        public int LanvatiaCustomFieldVIPColumnID { [System.Diagnostics.DebuggerNonUserCode()] get { return m_intLanvatiaCustomFieldVIPColumnID; } }
        public int VIPPayrolCompanyID { [System.Diagnostics.DebuggerNonUserCode()] get { return m_intVIPPayrolCompanyID; } [System.Diagnostics.DebuggerNonUserCode()] set { m_intVIPPayrolCompanyID = value; FnValuesUpdated = true; } }
        public int VIPColumnID { [System.Diagnostics.DebuggerNonUserCode()] get { return m_intVIPColumnID; } [System.Diagnostics.DebuggerNonUserCode()] set { m_intVIPColumnID = value; FnValuesUpdated = true; } }
        public int LanvatiaCustomFieldID { [System.Diagnostics.DebuggerNonUserCode()] get { return m_intLanvatiaCustomFieldID; } [System.Diagnostics.DebuggerNonUserCode()] set { m_intLanvatiaCustomFieldID = value; FnValuesUpdated = true; } }
        /// <summary>
        /// The value is run through GetValidDateTime both when stored and when read, so what a
        /// caller gets back may differ from what it assigned.
        /// </summary>
        public DateTime LastDateModified { [System.Diagnostics.DebuggerNonUserCode()] get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); } [System.Diagnostics.DebuggerNonUserCode()] set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }
        public DateTime LastDateSynchronised { [System.Diagnostics.DebuggerNonUserCode()] get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); } [System.Diagnostics.DebuggerNonUserCode()] set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }

		#region Constructors

        /// <summary>
        /// Leaves every field at its language default, with the key at 0, so CanInsert will request
        /// a new ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
		public CLanvatiaCustomFieldVIPColumn()
		{
			// Empty, may call another constructor with default values
		}

        /// <summary>
        /// Loads an existing row by key.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
		public CLanvatiaCustomFieldVIPColumn(int intLanvatiaCustomFieldVIPColumnID)
		{
			// Set current values for key column
			m_intLanvatiaCustomFieldVIPColumnID = intLanvatiaCustomFieldVIPColumnID;
            // The key is assigned before Load so that QueryForLoad and QueryForCheckExists, which
            // read LanvatiaCustomFieldVIPColumnID, see the requested ID.
            this.Load();
		}

		#endregion Constructors

		#region Initialize Values

		/// <summary>
		/// Resets every column except the key. ClearObjects drops the cached related objects and
		/// their event subscriptions, so the next property access rebuilds them from the reset
		/// keys.
		/// </summary>
		protected override void InitializeValues()
		{
			// Set default values
			m_intVIPPayrolCompanyID = 0;
			m_intVIPColumnID = 0;
			m_intLanvatiaCustomFieldID = 0;
			m_dtLastDateModified = DateTime.MinValue;
			m_dtLastDateSynchronised = DateTime.MinValue;
			FnValuesUpdated = true;
			ClearObjects();
		}

		#endregion Initialize Values

		#region Data Access

		/// <summary>
		/// Assigns a key if none is set and reports whether insertion may proceed. For example,
		/// with ID 0, GetNextAvailableID might return 15, which is stored and gives true. A
		/// negative ID is kept as it is and gives false.
		/// </summary>
		protected override bool CanInsert()
		{
            if (LanvatiaCustomFieldVIPColumnID == 0)
            {
                m_intLanvatiaCustomFieldVIPColumnID = m_objAccess.GetNextAvailableID("tblLanvatiaCustomFieldVIPColumn");
            }

            return (LanvatiaCustomFieldVIPColumnID > 0);
		}

		/// <summary>
		/// Each null cell falls back to 0 or DateTime.MinValue through ??. A non-null cell is
		/// unboxed with a direct cast, so it must hold exactly an Int32 or a DateTime, or the cast
		/// throws InvalidCastException.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Load from row, assumes that row has columns with identical name to properties
			m_intLanvatiaCustomFieldVIPColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldVIPColumnID") ?? 0);
			m_intVIPPayrolCompanyID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPPayrolCompanyID") ?? 0);
			m_intVIPColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnID") ?? 0);
			m_intLanvatiaCustomFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? DateTime.MinValue);
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? DateTime.MinValue);
		}

		protected override string QueryForCheckExists()
		{
			// Selects only the key column.
			return "SELECT [LanvatiaCustomFieldVIPColumnID] FROM tblLanvatiaCustomFieldVIPColumn WHERE ([LanvatiaCustomFieldVIPColumnID] = " + LanvatiaCustomFieldVIPColumnID + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaCustomFieldVIPColumn WHERE ([LanvatiaCustomFieldVIPColumnID] = " + LanvatiaCustomFieldVIPColumnID + ")";
		}

		protected override string QueryForInsert()
		{
			// The key is written explicitly, using the value CanInsert assigned, so CanInsert must
			// succeed before this text is used. Foreign keys go through GetForeignKeyString, and
			// dates are formatted and wrapped in single quotes.
			return "INSERT INTO tblLanvatiaCustomFieldVIPColumn ([LanvatiaCustomFieldVIPColumnID], [VIPPayrolCompanyID], [VIPColumnID], [LanvatiaCustomFieldID], [LastDateModified], [LastDateSynchronised]) VALUES (" + 
				m_intLanvatiaCustomFieldVIPColumnID + ", " + 
				m_objAccess.GetForeignKeyString(m_intVIPPayrolCompanyID) + ", " + 
				m_objAccess.GetForeignKeyString(m_intVIPColumnID) + ", " + 
				m_objAccess.GetForeignKeyString(m_intLanvatiaCustomFieldID) + ", " + 
				"'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " + 
				"'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
		}

		protected override string QueryForUpdate()
		{
			// Rewrites every non-key column from the current field values, matched by key.
			return "UPDATE tblLanvatiaCustomFieldVIPColumn SET " + 
				"[VIPPayrolCompanyID] = " + m_objAccess.GetForeignKeyString(m_intVIPPayrolCompanyID) + ", " + 
				"[VIPColumnID] = " + m_objAccess.GetForeignKeyString(m_intVIPColumnID) + ", " + 
				"[LanvatiaCustomFieldID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaCustomFieldID) + ", " + 
				"[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " + 
				"[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' " + 
				"WHERE ([LanvatiaCustomFieldVIPColumnID] = " + LanvatiaCustomFieldVIPColumnID + ")";
		}

		protected override string QueryForDelete()
		{
            // Removes the row matching the current key.
            return "DELETE FROM tblLanvatiaCustomFieldVIPColumn WHERE ([LanvatiaCustomFieldVIPColumnID] = " + LanvatiaCustomFieldVIPColumnID + ")";
		}

		#endregion Data Access
		#region Foreign Objects

		private CVIPPayrolCompany m_objVIPPayrolCompany;

		/// <summary>
		/// Creates the related company on demand, and again whenever the cached object's ID no
		/// longer matches VIPPayrolCompanyID. For example, if the key changes from 4 to 9, the old
		/// object is unsubscribed and CVIPPayrolCompany(9) is created. With a key of 0 or less, a
		/// fresh unloaded instance is created instead, so this never returns null.
		/// </summary>
		public CVIPPayrolCompany VIPPayrolCompany
		{
			get
			{
				if (m_objVIPPayrolCompany == null || m_objVIPPayrolCompany.VIPPayrolCompanyID != VIPPayrolCompanyID)
				{
					if (m_objVIPPayrolCompany != null)
					{
						// Removing a newly created delegate works because delegates compare equal
						// when their target and method match. This detaches the old object so its
						// events no longer rewrite this entity's key.
						m_objVIPPayrolCompany.DatabaseLoaded -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
						m_objVIPPayrolCompany.DatabaseSaved -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
						m_objVIPPayrolCompany.DatabaseDeleted -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseDeleted);
					}
					if (VIPPayrolCompanyID > 0)
					{
						m_objVIPPayrolCompany = new CVIPPayrolCompany(VIPPayrolCompanyID);
					}
					else
					{
						m_objVIPPayrolCompany = new CVIPPayrolCompany();
					}
					m_objVIPPayrolCompany.DatabaseLoaded += new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
					m_objVIPPayrolCompany.DatabaseSaved += new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
					m_objVIPPayrolCompany.DatabaseDeleted += new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseDeleted);
				}
				return m_objVIPPayrolCompany;
			}
			// Takes the object's current ID as the key, or 0 for null, and moves the event
			// subscriptions to the new object.
			set
			{
				if (m_objVIPPayrolCompany != null)
				{
					// Remove any old links
					m_objVIPPayrolCompany.DatabaseLoaded -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
					m_objVIPPayrolCompany.DatabaseSaved -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
					m_objVIPPayrolCompany.DatabaseDeleted -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseDeleted);
				}
				m_intVIPPayrolCompanyID = (value != null) ? value.VIPPayrolCompanyID : 0;
				FnValuesUpdated = true;
				// The field is assigned after the ID is copied, so the getter's ID comparison
				// matches and it does not replace this object.
				m_objVIPPayrolCompany = value;
				if (value != null)
				{
					m_objVIPPayrolCompany.DatabaseLoaded += new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
					m_objVIPPayrolCompany.DatabaseSaved += new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
					m_objVIPPayrolCompany.DatabaseDeleted += new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseDeleted);
				}
			}
		}

		private CVIPColumn m_objVIPColumn;

		/// <summary>
		/// Same lazy pattern as VIPPayrolCompany: it is rebuilt when VIPColumnID differs from the
		/// cached object's ID, and an empty instance is created for keys of 0 or less.
		/// </summary>
		public CVIPColumn VIPColumn
		{
			get
			{
				if (m_objVIPColumn == null || m_objVIPColumn.VIPColumnID != VIPColumnID)
				{
					if (m_objVIPColumn != null)
					{
						m_objVIPColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
						m_objVIPColumn.DatabaseSaved -= new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
						m_objVIPColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objVIPColumn_DatabaseDeleted);
					}
					if (VIPColumnID > 0)
					{
						m_objVIPColumn = new CVIPColumn(VIPColumnID);
					}
					else
					{
						m_objVIPColumn = new CVIPColumn();
					}
					m_objVIPColumn.DatabaseLoaded += new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
					m_objVIPColumn.DatabaseSaved += new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
					m_objVIPColumn.DatabaseDeleted += new EntityEventHandler(this.m_objVIPColumn_DatabaseDeleted);
				}
				return m_objVIPColumn;
			}
			// Copies the object's ID into VIPColumnID, or 0 for null, and moves the event
			// subscriptions from the old object to the new one.
			set
			{
				if (m_objVIPColumn != null)
				{
					// Remove any old links
					m_objVIPColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
					m_objVIPColumn.DatabaseSaved -= new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
					m_objVIPColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objVIPColumn_DatabaseDeleted);
				}
				m_intVIPColumnID = (value != null) ? value.VIPColumnID : 0;
				FnValuesUpdated = true;
				m_objVIPColumn = value;
				if (value != null)
				{
					m_objVIPColumn.DatabaseLoaded += new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
					m_objVIPColumn.DatabaseSaved += new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
					m_objVIPColumn.DatabaseDeleted += new EntityEventHandler(this.m_objVIPColumn_DatabaseDeleted);
				}
			}
		}

		private CLanvatiaCustomField m_objLanvatiaCustomField;

		/// <summary>
		/// Same lazy pattern for the custom field: it is rebuilt on a key mismatch and is never
		/// null on return.
		/// </summary>
		public CLanvatiaCustomField LanvatiaCustomField
		{
			get
			{
				if (m_objLanvatiaCustomField == null || m_objLanvatiaCustomField.LanvatiaCustomFieldID != LanvatiaCustomFieldID)
				{
					if (m_objLanvatiaCustomField != null)
					{
						m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
						m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
						m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
					}
					if (LanvatiaCustomFieldID > 0)
					{
						m_objLanvatiaCustomField = new CLanvatiaCustomField(LanvatiaCustomFieldID);
					}
					else
					{
						m_objLanvatiaCustomField = new CLanvatiaCustomField();
					}
					m_objLanvatiaCustomField.DatabaseLoaded += new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseSaved += new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseDeleted += new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
				}
				return m_objLanvatiaCustomField;
			}
			// Copies the object's ID into LanvatiaCustomFieldID, or 0 for null, and re-targets the
			// event subscriptions.
			set
			{
				if (m_objLanvatiaCustomField != null)
				{
					// Remove any old links
					m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
				}
				m_intLanvatiaCustomFieldID = (value != null) ? value.LanvatiaCustomFieldID : 0;
				FnValuesUpdated = true;
				m_objLanvatiaCustomField = value;
				if (value != null)
				{
					m_objLanvatiaCustomField.DatabaseLoaded += new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseSaved += new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseDeleted += new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Detaches and discards each cached related object while leaving the integer keys
		/// untouched, so the next getter call creates a fresh object from the key. Afterwards the
		/// base class runs its own clearing.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objVIPPayrolCompany != null)
			{
				m_objVIPPayrolCompany.DatabaseLoaded -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
				m_objVIPPayrolCompany.DatabaseSaved -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseCommit);
				m_objVIPPayrolCompany.DatabaseDeleted -= new EntityEventHandler(this.m_objVIPPayrolCompany_DatabaseDeleted);
				m_objVIPPayrolCompany = null;
			}
			if (m_objVIPColumn != null)
			{
				m_objVIPColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
				m_objVIPColumn.DatabaseSaved -= new EntityEventHandler(this.m_objVIPColumn_DatabaseCommit);
				m_objVIPColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objVIPColumn_DatabaseDeleted);
				m_objVIPColumn = null;
			}
			if (m_objLanvatiaCustomField != null)
			{
				m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
				m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
				m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
				m_objLanvatiaCustomField = null;
			}
			base.ClearObjects();
		}

		/// <summary>
		/// Saves only related objects that have already been created through a getter or setter.
		/// Nothing is created here, so untouched relations are skipped.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objVIPPayrolCompany != null)
			{
				m_objVIPPayrolCompany.Save();
			}
			if (m_objVIPColumn != null)
			{
				m_objVIPColumn.Save();
			}
			if (m_objLanvatiaCustomField != null)
			{
				m_objLanvatiaCustomField.Save();
			}
		}

		/// <summary>
		/// Runs when the related company loads or saves and copies its ID into the key. For
		/// example, a new company that receives ID 12 on save makes VIPPayrolCompanyID 12.
		/// </summary>
		private void m_objVIPPayrolCompany_DatabaseCommit(object sender, EventArgs e)
		{
			m_intVIPPayrolCompanyID = m_objVIPPayrolCompany.VIPPayrolCompanyID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// A deleted company leaves no valid key, so the reference becomes 0. The cached object
		/// stays in place until the getter sees the mismatch.
		/// </summary>
		private void m_objVIPPayrolCompany_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intVIPPayrolCompanyID = 0;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Copies the column's ID into VIPColumnID after it loads or saves.
		/// </summary>
		private void m_objVIPColumn_DatabaseCommit(object sender, EventArgs e)
		{
			m_intVIPColumnID = m_objVIPColumn.VIPColumnID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Sets VIPColumnID to 0 when the related column is deleted.
		/// </summary>
		private void m_objVIPColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intVIPColumnID = 0;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Copies the custom field's ID into LanvatiaCustomFieldID after it loads or saves.
		/// </summary>
		private void m_objLanvatiaCustomField_DatabaseCommit(object sender, EventArgs e)
		{
			m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Sets LanvatiaCustomFieldID to 0 when the related custom field is deleted.
		/// </summary>
		private void m_objLanvatiaCustomField_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intLanvatiaCustomFieldID = 0;
			FnValuesUpdated = true;
		}
		#endregion Foreign Objects

		#region Fields Enumerator

		/// <summary>
		/// One member per table column, in the same order as the insert statement, preceded by
		/// None.
		/// </summary>
		public enum Fields
		{
			None,
			LanvatiaCustomFieldVIPColumnID,
			VIPPayrolCompanyID,
			VIPColumnID,
			LanvatiaCustomFieldID,
			LastDateModified,
			LastDateSynchronised
		}

		#endregion Fields Enumerator

	}//CLanvatiaCustomFieldVIPColumn

}
