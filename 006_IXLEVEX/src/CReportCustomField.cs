/*
 * Maps one row of tblReportCustomField, keyed by ReportCustomFieldID, onto an entity derived from
 * CEntityBase. Its protected overrides supply the table's SQL text, the mapping from a row to the
 * fields, and an ID for a new row at insert time. Public setters write the private fields and set
 * FnValuesUpdated. The two parents, CLanvatiaReportField and CLanvatiaCustomField, are built
 * lazily from the stored foreign IDs. Handlers on their DatabaseLoaded, DatabaseSaved and
 * DatabaseDeleted events keep those IDs in step, and ClearObjects removes the handlers.
 * SaveForeign saves whichever parents are cached.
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
	/// Summary description for CReportCustomField.
	/// </summary>
	public class CReportCustomField : CEntityBase
	{
		/// <summary>
		/// Numbers the columns of tblReportCustomField from 1 in the order QueryForInsert lists
		/// them, with None as 0.
		/// </summary>
		public enum Fields
		{
			None	= 0,
			ReportCustomFieldID	= 1,
			FieldNumber	= 2,
			Title	= 3,
			LanvatiaReportFieldID	= 4,
			LanvatiaCustomFieldID	= 5,
			LastDateModified	= 6,
			LastDateSynchronised	= 7
		}
		#region " Variables "
		// Fields in the associated database table
		private int m_intReportCustomFieldID;
		private int m_intFieldNumber;
		private string m_strTitle;
		private int m_intLanvatiaReportFieldID;
		private int m_intLanvatiaCustomFieldID;
		/// <summary>
		/// Both dates pass through m_objAccess.GetValidDateTime in the property getter and setter,
		/// but InitializeValues and LoadFromDataTable assign these fields directly and skip that
		/// step.
		/// </summary>
		private DateTime m_dtLastDateModified;
		private DateTime m_dtLastDateSynchronised;
		// Associated entities in the database which this is dependant on (i.e. Parent)
		private CLanvatiaReportField m_objLanvatiaReportField;
		/// <summary>
		/// Cached parent objects; each stays null until its property is read or assigned, and
		/// ClearObjects sets it back to null.
		/// </summary>
		private CLanvatiaCustomField m_objLanvatiaCustomField;
		#endregion

		#region " Properties "
		/// <summary>
		/// There is no setter: this ID changes only in the ID constructor, in CanInsert when it is
		/// 0, and in LoadFromDataTable.
		/// </summary>
		public int ReportCustomFieldID
		{
			[DebuggerNonUserCode]
			get { return m_intReportCustomFieldID; }
		}
		public int FieldNumber
		{
			[DebuggerNonUserCode]
			get { return m_intFieldNumber; }
			[DebuggerNonUserCode]
			set { m_intFieldNumber = value; FnValuesUpdated = true; }
		}
		public string Title
		{
			[DebuggerNonUserCode]
			get { return ENCD.Decode(m_strTitle); }
			[DebuggerNonUserCode]
			set { m_strTitle = value; FnValuesUpdated = true; }
		}
		// Property for foreign field
		public int LanvatiaReportFieldID
		{
			[DebuggerNonUserCode]
			get { return m_intLanvatiaReportFieldID; }
			// Setting only the ID leaves a cached LanvatiaReportField in place; the
			// LanvatiaReportField getter sees the mismatch on its next read and replaces the
			// cached object.
			[DebuggerNonUserCode]
			set { m_intLanvatiaReportFieldID = value; FnValuesUpdated = true; }
		}
		// Property for foreign field
		public int LanvatiaCustomFieldID
		{
			[DebuggerNonUserCode]
			get { return m_intLanvatiaCustomFieldID; }
			[DebuggerNonUserCode]
			set { m_intLanvatiaCustomFieldID = value; FnValuesUpdated = true; }
		}
		public DateTime LastDateModified
		{
			[DebuggerNonUserCode]
			get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
			[DebuggerNonUserCode]
			set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		public DateTime LastDateSynchronised
		{
			[DebuggerNonUserCode]
			get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
			[DebuggerNonUserCode]
			set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		#endregion
		
		#region " Constructors / Destructors "
		/// <summary>
		/// Leaves ReportCustomFieldID at 0, so the first insert makes CanInsert draw a new ID.
		/// </summary>
		public CReportCustomField()
		{
		}
		public CReportCustomField(int intReportCustomFieldID)
		{
			// The ID must be stored before Load runs, because QueryForLoad builds its WHERE clause
			// from ReportCustomFieldID.
			m_intReportCustomFieldID = intReportCustomFieldID;
			Load();
		}
		#endregion
		#region " Standard Procedures "
		/// <summary>
		/// Resets every column except ReportCustomFieldID to 0, an empty string or a default
		/// DateTime and marks the entity changed. It then unhooks and drops both cached parents
		/// through ClearObjects.
		/// </summary>
		protected override void InitializeValues()
		{
			m_intFieldNumber = 0;
			m_strTitle = "";
			m_intLanvatiaReportFieldID = 0;
			m_intLanvatiaCustomFieldID = 0;
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();
			FnValuesUpdated = true;
			ClearObjects();
		}
		protected override bool CanInsert()
		{
			// Check if we need to generate an ID for this type of database object, since its not auto-generated (i.e. replicated)
			if ((ReportCustomFieldID == 0))
			{
				// Generate new unique identifier for tblReportCustomField
				m_intReportCustomFieldID = m_objAccess.GetNextAvailableID("tblReportCustomField");
			}
			// For example, a new entity with ID 0 takes whatever GetNextAvailableID returns and
			// may be inserted only if that value is above 0, while an entity built with ID 12
			// keeps 12 and passes.
			return (ReportCustomFieldID > 0);
		}
		/// <summary>
		/// Assigns the fields directly rather than through the setters, so FnValuesUpdated is left
		/// untouched. Where GetCellValueObject returns null, 0, an empty string or a default
		/// DateTime is used before the cast.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			this.m_intReportCustomFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ReportCustomFieldID") ?? 0);
			this.m_intFieldNumber = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FieldNumber") ?? 0);
			this.m_strTitle = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Title") ?? "");
			this.m_intLanvatiaReportFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaReportFieldID") ?? 0);
			this.m_intLanvatiaCustomFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
			this.m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
			this.m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
		}
		protected override string QueryForCheckExists()
		{
			// Selects just the key column, which is enough to test whether a row with this ID
			// exists.
			return "SELECT [ReportCustomFieldID] FROM tblReportCustomField WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")";
		}
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblReportCustomField WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")";
		}
		protected override string QueryForInsert()
		{
			// Built from the private fields. Title is encoded from its raw value, both foreign IDs
			// go through GetForeignKeyString instead of being written as plain numbers, and both
			// dates go through GetValidDateTimeString inside quotes.
			return "INSERT INTO tblReportCustomField ([ReportCustomFieldID], [FieldNumber], [Title], [LanvatiaReportFieldID], [LanvatiaCustomFieldID], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intReportCustomFieldID + ", " + m_intFieldNumber + ", '" + ENCD.Encode(m_strTitle) + "', " + m_objAccess.GetForeignKeyString(m_intLanvatiaReportFieldID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaCustomFieldID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
		}
		protected override string QueryForUpdate()
		{
			// Rewrites every non-key column of the row whose ID matches, using the same
			// conversions as QueryForInsert.
			return "UPDATE tblReportCustomField SET [FieldNumber] = " + m_intFieldNumber + ", [Title] = '" + ENCD.Encode(m_strTitle) + "', [LanvatiaReportFieldID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaReportFieldID) + ", [LanvatiaCustomFieldID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaCustomFieldID) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")";
		}
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblReportCustomField WHERE ([ReportCustomFieldID] = " + ReportCustomFieldID + ")";
		}
		#endregion

		#region " Objects "
		/// <summary>
		/// Lazily returns the parent that matches LanvatiaReportFieldID. The cached object is
		/// reused while its own ID equals the stored one; otherwise a new parent is built and
		/// hooked. For example, with LanvatiaReportFieldID 7 and a cached parent holding 5, the
		/// getter unhooks the parent for 5, loads one for 7 and returns it.
		/// </summary>
		public CLanvatiaReportField LanvatiaReportField
		{
			get
			{
				if ((m_objLanvatiaReportField == null) || (m_objLanvatiaReportField.LanvatiaReportFieldID != this.LanvatiaReportFieldID))
				{
					// Unhooking first stops a discarded parent from writing its ID back into this
					// entity through the handlers.
					if (m_objLanvatiaReportField != null)
					{
						m_objLanvatiaReportField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
						m_objLanvatiaReportField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
						m_objLanvatiaReportField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseDeleted);
					}
					// An ID of 0 or below gives a blank parent instead of one loaded by ID.
					if (this.LanvatiaReportFieldID > 0)
					{
						m_objLanvatiaReportField = new CLanvatiaReportField(this.LanvatiaReportFieldID);
					}
					else
					{
						m_objLanvatiaReportField = new CLanvatiaReportField();
					}
					// Loaded and Saved both copy the parent's ID into LanvatiaReportFieldID, so
					// saving a new parent fills in the link.
					m_objLanvatiaReportField.DatabaseLoaded += new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
					m_objLanvatiaReportField.DatabaseSaved += new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
					m_objLanvatiaReportField.DatabaseDeleted += new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseDeleted);
				}
				return m_objLanvatiaReportField;
			}
			set
			{
				if (m_objLanvatiaReportField != null)
				{
					m_objLanvatiaReportField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
					m_objLanvatiaReportField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
					m_objLanvatiaReportField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseDeleted);
				}
				// The ID is copied from the assigned object, so null clears the link to 0, and a
				// parent with no ID yet copies whatever ID it holds at this moment.
				m_intLanvatiaReportFieldID = (value == null) ? 0 : value.LanvatiaReportFieldID;
				FnValuesUpdated = true;
				// The old parent is unhooked above before this field is replaced, and the new one
				// is hooked only when it is not null.
				m_objLanvatiaReportField = value;
				if (value != null)
				{
					m_objLanvatiaReportField.DatabaseLoaded += new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
					m_objLanvatiaReportField.DatabaseSaved += new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
					m_objLanvatiaReportField.DatabaseDeleted += new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseDeleted);
				}
			}
		}				
		/// <summary>
		/// Works like LanvatiaReportField, keyed on LanvatiaCustomFieldID.
		/// </summary>
		public CLanvatiaCustomField LanvatiaCustomField
		{
			get
			{
				if ((m_objLanvatiaCustomField == null) || (m_objLanvatiaCustomField.LanvatiaCustomFieldID != this.LanvatiaCustomFieldID))
				{
					if (m_objLanvatiaCustomField != null)
					{
						m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
						m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
						m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
					}
					if (this.LanvatiaCustomFieldID > 0)
					{
						m_objLanvatiaCustomField = new CLanvatiaCustomField(this.LanvatiaCustomFieldID);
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
			set
			{
				if (m_objLanvatiaCustomField != null)
				{
					m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
					m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
				}
				m_intLanvatiaCustomFieldID = (value == null) ? 0 : value.LanvatiaCustomFieldID;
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
		#endregion

        #region " Dependant Objects "
        #endregion
		
        #region " Functions "
		/// <summary>
		/// Each cached parent is unhooked before it is dropped so that neither can keep calling
		/// back into this entity; the base version runs last.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objLanvatiaReportField != null)
			{
				m_objLanvatiaReportField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
				m_objLanvatiaReportField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseCommit);
				m_objLanvatiaReportField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaReportField_DatabaseDeleted);
				m_objLanvatiaReportField = null;
			}
			if (m_objLanvatiaCustomField != null)
			{
				m_objLanvatiaCustomField.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
				m_objLanvatiaCustomField.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseCommit);
				m_objLanvatiaCustomField.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaCustomField_DatabaseDeleted);
				m_objLanvatiaCustomField = null;
			}
			base.ClearObjects ();
		}
		/// <summary>
		/// Saves only the parents cached here, the report field first; a parent that was never read
		/// or assigned is not touched.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objLanvatiaReportField != null)
			{
				m_objLanvatiaReportField.Save();
			}
			if (m_objLanvatiaCustomField != null)
			{
				m_objLanvatiaCustomField.Save();
			}
		}
		#endregion
		#region " Object Events "
		/// <summary>
		/// Attached to both DatabaseLoaded and DatabaseSaved, so after either event the foreign ID
		/// matches the ID the cached parent then holds, and the entity is marked changed.
		/// </summary>
		private void m_objLanvatiaReportField_DatabaseCommit(object sender, EventArgs e)
		{
			m_intLanvatiaReportFieldID = m_objLanvatiaReportField.LanvatiaReportFieldID;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaReportField_DatabaseDeleted(object sender, EventArgs e)
		{
			// Clears the link to 0 so that the next insert or update does not carry the deleted
			// parent's ID.
			m_intLanvatiaReportFieldID = 0;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaCustomField_DatabaseCommit(object sender, EventArgs e)
		{
			// After the custom field parent loads or saves, its ID is copied into
			// LanvatiaCustomFieldID and the entity is marked changed.
			m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaCustomField_DatabaseDeleted(object sender, EventArgs e)
		{
			// Drops the link to a deleted custom field parent by storing 0.
			m_intLanvatiaCustomFieldID = 0;
			FnValuesUpdated = true;
		}
		#endregion
	}
}
