using System;
using System.Data;

namespace IXLEVEX
{
	#region :. Class Definition .:

	/// <summary>
	/// A class representing the data held in the tblLanvatiaCustomFieldBioStarField table.
	/// </summary>
	/// <remarks>Inherits from <see cref="CEntityBase"/></remarks>
	public class CLanvatiaCustomFieldBioStarField : CEntityBase
	{
		#region :. Enumerators .:

		/// <summary>
		/// Enumeration representing column names for use in a <see cref="CLanvatiaCustomFieldBioStarField"/>
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// return value for no field
			/// </summary>
			None = 0,
			/// <summary>
			/// Lanvatia Custom Field ID.
			/// </summary>
			LanvatiaCustomFieldID,
			/// <summary>
			/// BioStar Field ID.
			/// </summary>
			BioStarFieldID,
			/// <summary>
			/// Last_date_modified.
			/// </summary>
			LastDateModified,
			/// <summary>
			/// Last_date_synchronised.
			/// </summary>
			LastDateSynchronised
		}

		#endregion

		#region  :. Private Variables .:

		// The raw field values which the class represents.
		private int m_intLanvatiaCustomFieldID;             // [LanvatiaCustomFieldID]
		private int m_intBioStarFieldID;                // [BioStarFieldID]
		private DateTime m_dtLastDateModified;          // [LastDateModified]
		private DateTime m_dtLastDateSynchronised;      // [LastDateSynchronised]

		// Objects which the class holds which allow navigation around the class structure.
		private CLanvatiaCustomField m_objLanvatiaCustomField;  // LanvatiaCustomField - primary class which this class is dependent on
		private CBioStarField m_objBioStarField;        // BioStarField - primary class which this class is dependent on

		#endregion

		#region  :. Public Properties .:

		/// <summary>
		/// Readonly property for Lanvatia Custom Field ID.
		/// </summary>
		/// <value>Returns an <see cref="Integer"/>.</value>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int LanvatiaCustomFieldID
		{
		get
		{
			return m_intLanvatiaCustomFieldID;
		}
		}

		/// <summary>
		/// Readonly property for BioStar Field ID.
		/// </summary>
		/// <value>Returns an <see cref="Integer"/>.</value>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int BioStarFieldID
		{
		get
		{
			return m_intBioStarFieldID;
		}
		}
		/// <summary>
		/// Property for Last_date_modified.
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
		/// Property for Last_date_synchronised.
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
		public CLanvatiaCustomFieldBioStarField()
			: base()
		{
		}

		/// <summary>
		/// New instance of the class - this loads an instance from the database.
		/// </summary>        
		/// <param name="intLanvatiaCustomFieldID">The <see cref="Integer"/> forming part of the primary key and uniquely identifies the database record to load the class with.</param>
		/// <param name="intBioStarFieldID">The <see cref="Integer"/> forming part of the primary key and uniquely identifies the database record to load the class with.</param>
		/// <remarks>If the specified primary key does not exist, a new instance is created but not saved to the database.</remarks>
		public CLanvatiaCustomFieldBioStarField(int intLanvatiaCustomFieldID, int intBioStarFieldID)
		{
			// The key fields are set before Load so that QueryForLoad and QueryForCheckExists
			// build their WHERE clause from these values; if no row matches, the keys are kept and
			// the instance can still be inserted later.
			m_intLanvatiaCustomFieldID = intLanvatiaCustomFieldID;
			m_intBioStarFieldID = intBioStarFieldID;

			// Load rests with the base class; InitializeValues here resets only the two dates and
			// the cached parents, never the key fields.
			Load();
		}

		/// <summary>
		/// Sets all fields to their default values.
		/// </summary>
		protected override void InitializeValues()
		{
			m_dtLastDateModified = default(DateTime);
			m_dtLastDateSynchronised = default(DateTime);

			// The instance is marked changed even after a reset, so a later save writes the
			// default dates rather than skipping the row.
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
			// Both halves of the composite key must be positive; zero is the value given to a key
			// when a parent is cleared, deleted or missing from the loaded row, so such an
			// instance is never inserted.
			return (LanvatiaCustomFieldID > 0 && BioStarFieldID > 0);
		}

		/// <summary>
		/// Loads the data into the current instance of the class from a <see cref="System.Data.DataTable"/> instance. Will not update the database.
		/// </summary>
		/// <param name="dtDataSource">The datatable through which to load the entity.</param>
		/// <param name="intIndex">The datarow index within the datatable through which to load the entity.</param>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// A missing or null cell falls back to 0, which CanInsert then rejects; a non-null
			// value must already be boxed as an int or the cast throws.
			m_intLanvatiaCustomFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
			m_intBioStarFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BioStarFieldID") ?? 0);

			// A null date cell becomes default(DateTime); the date getters pass it through
			// GetValidDateTime before anything outside sees it.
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
			return "SELECT [LanvatiaCustomFieldID], [BioStarFieldID] FROM tblLanvatiaCustomFieldBioStarField WHERE " + "([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")" + " AND " + "([BioStarFieldID] = " + BioStarFieldID + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to load this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaCustomFieldBioStarField WHERE " + "([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")" + " AND " + "([BioStarFieldID] = " + BioStarFieldID + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to insert the data for this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForInsert()
		{
			// Both dates are always written, even when never set, so the row always gets values
			// for LastDateModified and LastDateSynchronised.
			return "INSERT INTO tblLanvatiaCustomFieldBioStarField (" + "[LanvatiaCustomFieldID], [BioStarFieldID], [LastDateModified], [LastDateSynchronised]" + ") VALUES (" + m_intLanvatiaCustomFieldID + ", " + m_intBioStarFieldID + ", " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "'" + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to update this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForUpdate()
		{
			// Only the two dates are updated; the key columns sit in the WHERE clause, so changing
			// a parent through the navigation setters makes this statement target a different row
			// rather than move the old one.
			return "UPDATE tblLanvatiaCustomFieldBioStarField SET " + "[LastDateModified] = " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "'" + ", " + "[LastDateSynchronised] = " + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "'" + " WHERE " + "([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")" + " AND " + "([BioStarFieldID] = " + BioStarFieldID + ")";
		}

		/// <summary>
		/// Gets an SQL fragment to delete this instance.
		/// </summary>
		/// <returns>An SQL fragment.</returns>
		/// <remarks>An SQL fragment could be 'tblField1=2 AND tblField2='Hello''.</remarks>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblLanvatiaCustomFieldBioStarField WHERE " + "([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")" + " AND " + "([BioStarFieldID] = " + BioStarFieldID + ")";
		}
		#endregion

		#region  :. Navigation Properties .:

		/// <value>Records the object pointed to by the relationship represented by the field Lanvatia_custom_field_ID.</value>
		/// <returns>A <see cref="CLanvatiaCustomField"/> representing the Lanvatia_custom_field_ID record.</returns>
		public CLanvatiaCustomField LanvatiaCustomField
		{
			get
			{
				// The cached parent is rebuilt whenever its ID no longer matches the key field, so
				// a key changed by a commit or delete handler is picked up on the next read.
				if (m_objLanvatiaCustomField == null || m_objLanvatiaCustomField.LanvatiaCustomFieldID != LanvatiaCustomFieldID)
				{
					if ((m_objLanvatiaCustomField != null))
					{
						m_objLanvatiaCustomField.DatabaseLoaded -= m_objLanvatiaCustomField_DatabaseCommit;

						m_objLanvatiaCustomField.DatabaseSaved -= m_objLanvatiaCustomField_DatabaseCommit;

						m_objLanvatiaCustomField.DatabaseDeleted -= m_objLanvatiaCustomField_DatabaseDeleted;
					}
					// With no valid key an unsaved empty parent is returned instead of null, so
					// callers can always dereference this property.
					if (LanvatiaCustomFieldID > 0)
					{
						m_objLanvatiaCustomField = new CLanvatiaCustomField(LanvatiaCustomFieldID);
					}
					else
					{
						m_objLanvatiaCustomField = new CLanvatiaCustomField();
					}

					// Loaded and Saved share one handler, so whichever fires last copies the
					// parent's current ID into this record's key.
					m_objLanvatiaCustomField.DatabaseLoaded += m_objLanvatiaCustomField_DatabaseCommit;

					m_objLanvatiaCustomField.DatabaseSaved += m_objLanvatiaCustomField_DatabaseCommit;

					m_objLanvatiaCustomField.DatabaseDeleted += m_objLanvatiaCustomField_DatabaseDeleted;
				}

				return m_objLanvatiaCustomField;
			}
			set
			{
				// Handlers are detached from the old parent first; otherwise its later saves or
				// deletes would still rewrite this record's key.
				if ((m_objLanvatiaCustomField != null))
				{
					m_objLanvatiaCustomField.DatabaseLoaded -= m_objLanvatiaCustomField_DatabaseCommit;

					m_objLanvatiaCustomField.DatabaseSaved -= m_objLanvatiaCustomField_DatabaseCommit;

					m_objLanvatiaCustomField.DatabaseDeleted -= m_objLanvatiaCustomField_DatabaseDeleted;
				}

				// Assigning null clears the key to 0, which leaves the record not insertable until
				// a new parent is set.
				m_intLanvatiaCustomFieldID = value != null ? value.LanvatiaCustomFieldID : 0;
				FnValuesUpdated = true;

				m_objLanvatiaCustomField = value;

				if ((value != null))
				{
					m_objLanvatiaCustomField.DatabaseLoaded += m_objLanvatiaCustomField_DatabaseCommit;

					m_objLanvatiaCustomField.DatabaseSaved += m_objLanvatiaCustomField_DatabaseCommit;

					m_objLanvatiaCustomField.DatabaseDeleted += m_objLanvatiaCustomField_DatabaseDeleted;
				}
			}
		}

		/// <value>Records the object pointed to by the relationship represented by the field BioStar_Field_ID.</value>
		/// <returns>A <see cref="CBioStarField"/> representing the BioStar_Field_ID record.</returns>
		public CBioStarField BioStarField
		{
			get
			{
				// Same rule as LanvatiaCustomField: the cache is replaced whenever its ID differs
				// from BioStarFieldID.
				if (m_objBioStarField == null || m_objBioStarField.BioStarFieldID != BioStarFieldID)
				{
					if ((m_objBioStarField != null))
					{
						m_objBioStarField.DatabaseLoaded -= m_objBioStarField_DatabaseCommit;

						m_objBioStarField.DatabaseSaved -= m_objBioStarField_DatabaseCommit;

						m_objBioStarField.DatabaseDeleted -= m_objBioStarField_DatabaseDeleted;
					}
					if (BioStarFieldID > 0)
					{
						m_objBioStarField = new CBioStarField(BioStarFieldID);
					}
					else
					{
						m_objBioStarField = new CBioStarField();
					}

					m_objBioStarField.DatabaseLoaded += m_objBioStarField_DatabaseCommit;

					m_objBioStarField.DatabaseSaved += m_objBioStarField_DatabaseCommit;

					m_objBioStarField.DatabaseDeleted += m_objBioStarField_DatabaseDeleted;
				}

				return m_objBioStarField;
			}
			set
			{
				if ((m_objBioStarField != null))
				{
					m_objBioStarField.DatabaseLoaded -= m_objBioStarField_DatabaseCommit;

					m_objBioStarField.DatabaseSaved -= m_objBioStarField_DatabaseCommit;

					m_objBioStarField.DatabaseDeleted -= m_objBioStarField_DatabaseDeleted;
				}

				m_intBioStarFieldID = value != null ? value.BioStarFieldID : 0;
				FnValuesUpdated = true;

				m_objBioStarField = value;

				if ((value != null))
				{
					m_objBioStarField.DatabaseLoaded += m_objBioStarField_DatabaseCommit;

					m_objBioStarField.DatabaseSaved += m_objBioStarField_DatabaseCommit;

					m_objBioStarField.DatabaseDeleted += m_objBioStarField_DatabaseDeleted;
				}
			}
		}

		/// <summary>
		/// Removes the internal pointers to navigable objects.
		/// </summary>
		/// <remarks>Useful for forcing navigable objets to get reloaded, e.g. a parent object has changed</remarks>
		public override void ClearObjects()
		{
			// Each parent is unsubscribed before the reference is dropped, so a discarded parent
			// cannot keep updating this record's keys.
			if ((m_objLanvatiaCustomField != null))
			{
				m_objLanvatiaCustomField.DatabaseLoaded -= m_objLanvatiaCustomField_DatabaseCommit;

				m_objLanvatiaCustomField.DatabaseSaved -= m_objLanvatiaCustomField_DatabaseCommit;

				m_objLanvatiaCustomField.DatabaseDeleted -= m_objLanvatiaCustomField_DatabaseDeleted;
				m_objLanvatiaCustomField = null;
			}

			if ((m_objBioStarField != null))
			{
				m_objBioStarField.DatabaseLoaded -= m_objBioStarField_DatabaseCommit;

				m_objBioStarField.DatabaseSaved -= m_objBioStarField_DatabaseCommit;

				m_objBioStarField.DatabaseDeleted -= m_objBioStarField_DatabaseDeleted;
				m_objBioStarField = null;
			}

			base.ClearObjects();
		}

		/// <summary>
		/// For any parent objects, ensures that the underlying database record is written.
		/// </summary>
		/// <remarks>If a parent object is not already committed to the database (has a primary key of -1), it will be committed and the relevant fields in the current object updated to reflect this change.</remarks>
		public override void SaveForeign()
		{
			// Parents are saved before this record so their Saved events can set the key fields;
			// only parents already cached or assigned are saved.
			if (m_objLanvatiaCustomField != null)
			{
				m_objLanvatiaCustomField.Save();
			}

			if (m_objBioStarField != null)
			{
				m_objBioStarField.Save();
			}
		}

		private void m_objLanvatiaCustomField_DatabaseCommit(object sender, EventArgs e)
		{
			m_intLanvatiaCustomFieldID =  m_objLanvatiaCustomField.LanvatiaCustomFieldID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// A deleted parent sets the key to 0, which makes CanInsert false for this record.
		/// </summary>
		private void m_objLanvatiaCustomField_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intLanvatiaCustomFieldID = 0;
			FnValuesUpdated = true;
		}

		private void m_objBioStarField_DatabaseCommit(object sender, EventArgs e)
		{
			m_intBioStarFieldID =  m_objBioStarField.BioStarFieldID;
			FnValuesUpdated = true;
		}

		private void m_objBioStarField_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intBioStarFieldID = 0;
			FnValuesUpdated = true;
		}
		#endregion

	    /// <summary>
	    /// Two nulls count as equal; otherwise only BioStarFieldID is compared, so two unsaved
	    /// instances with the same ID are treated as equal.
	    /// </summary>
	    public static bool Equals(CBioStarField left, CBioStarField right)
        {
            if (left == null && right == null)
            {
                return true;
            }
            else if (left == null || right == null)
            {
                return false;
            }

            return left.BioStarFieldID == right.BioStarFieldID;
        }
	}

	#endregion
}
