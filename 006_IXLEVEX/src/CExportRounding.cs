/*
 * Maps one row of tblExportRounding to an entity. The constructor that takes an ID loads that row,
 * and LoadFromDataTable copies the cells into the backing fields. The QueryFor methods build SQL
 * text from those fields for the check, load, insert, update and delete steps. Every setter also
 * sets FnValuesUpdated. The related batch columns are fetched lazily, and ClearObjects drops them
 * so that the next read fetches them again.
 */
using System;
using System.Data;

namespace IXLEVEX
{
	public class CExportRounding : CEntityBase
	{
		/// <summary>
		/// None (0) is the no-field value, and the other members carry the table's column names.
		/// </summary>
		public enum Fields
		{ 
			None = 0
			, ExportRoundingID = 1
			, Description = 2
			, LastDateModified = 3
			, LastDateSynchronised = 4
		};

		/// <summary>
		/// Stays null until ExportBatchColumns is first read, and then holds the columns filtered
		/// by this rounding's ID as it was at that moment.
		/// </summary>
		private CExportBatchColumnList m_objExportBatchColumns;
		public CExportBatchColumnList ExportBatchColumns
		{
			get 
			{ 
				// The list is built once and then cached. If ExportRoundingID changes later, for
				// example when CanInsert assigns one, the list still reflects the old ID until
				// ClearObjects resets it.
				if (m_objExportBatchColumns == null)
				{
					m_objExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportRounding, this.ExportRoundingID);
				}
				return m_objExportBatchColumns; 
			}
			set { m_objExportBatchColumns = value; }
		}



		public override void ClearObjects()
		{
			// Drops the cached column list before the base clears its own objects, so the next
			// read rebuilds the list.
			m_objExportBatchColumns = null;
			base.ClearObjects();
		}

		private int m_intExportRoundingID;
		[System.Diagnostics.DebuggerNonUserCode()]
		public int ExportRoundingID
		{ 
			get { return m_intExportRoundingID; }
		}

		private string m_strDescription;
		[System.Diagnostics.DebuggerNonUserCode()]
		public string Description
		{ 
			// The text is stored as set or as read, and it is decoded on every read. The insert
			// and update queries encode it.
			get { return this.ENCD.Decode(m_strDescription); }
			set { m_strDescription = value; FnValuesUpdated = true; }
		}

		private DateTime m_dtLastDateModified;
		[System.Diagnostics.DebuggerNonUserCode()]
		public DateTime LastDateModified
		{ 
			// Both get and set go through GetValidDateTime, so the stored value and the returned
			// value are both normalised by it.
			get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
			set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}

		private DateTime m_dtLastDateSynchronised;
		[System.Diagnostics.DebuggerNonUserCode()]
		public DateTime LastDateSynchronised
		{ 
			get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
			set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}

		public CExportRounding() : base()
		{
		}

		public CExportRounding(int intExportRoundingID) : base()
		{
			// The ID must be set before Load, because the query methods build their WHERE clause
			// from ExportRoundingID.
			m_intExportRoundingID = intExportRoundingID;
			Load();
		}

		/// <summary>
		/// Resets the description and both dates to empty defaults, marks the values as changed and
		/// clears cached objects. The ID is left as it is.
		/// </summary>
		protected override void InitializeValues()
		{
			m_strDescription = "";
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();

			FnValuesUpdated = true;
			ClearObjects();
		}

		protected override bool CanInsert()
		{
			// An ID of 0 means there is no row yet, so the next free ID from tblExportRounding is
			// taken. Insert is allowed only when the resulting ID is positive.
			if (this.ExportRoundingID == 0) m_intExportRoundingID = m_objAccess.GetNextAvailableID("tblExportRounding");
			return this.ExportRoundingID > 0;
		}

		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Null cells fall back to 0, "" or the default DateTime through ??. The casts require
			// the cells to hold an int, a string and DateTime values.
			m_intExportRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportRoundingID") ?? (object) 0);
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? (object)"");
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? (object) new DateTime());
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? (object) new DateTime());

		}

		protected override string QueryForCheckExists()
		{
			return @"SELECT [ExportRoundingID] FROM tblExportRounding WHERE ([ExportRoundingID] = " + this.ExportRoundingID + ")";
		}

		protected override string QueryForLoad()
		{
			return @"SELECT * FROM tblExportRounding WHERE ([ExportRoundingID] = " + this.ExportRoundingID + ")";
		}

		protected override string QueryForInsert()
		{
			// The insert writes the stored ID explicitly. That ID comes from the constructor,
			// LoadFromDataTable or CanInsert.
			return @"INSERT INTO tblExportRounding ([ExportRoundingID], [Description], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intExportRoundingID + ", '" + this.ENCD.Encode(m_strDescription) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
		}

		protected override string QueryForUpdate()
		{
			return @"UPDATE tblExportRounding SET [Description] = '" + this.ENCD.Encode(m_strDescription) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([ExportRoundingID] = " + this.ExportRoundingID + ")";
		}

		protected override string QueryForDelete()
		{
			return @"DELETE FROM tblExportRounding WHERE ([ExportRoundingID] = " + this.ExportRoundingID + ")";
		}
	}
}
