/*
 * Holds one row of tblExportBatchRunColumnUpdate in memory and supplies the SQL text that the
 * CEntityBase overrides use to check, load, insert, update and delete it by
 * ExportBatchRunColumnUpdateID. Values come in through LoadFromDataTable or the property setters,
 * and each setter raises FnValuesUpdated. The query builders turn the fields back into SQL through
 * m_objAccess and ENCD. Two related entities are built lazily from the stored foreign key IDs.
 * Their DatabaseLoaded, DatabaseSaved and DatabaseDeleted events write their IDs back into this
 * record.
 */
using System;
using System.Data;

namespace IXLEVEX
{
	/// <summary>
	/// This class represents a data record in the ExportBatchRunColumnUpdate table.
	/// </summary>
	public class CExportBatchRunColumnUpdate : CEntityBase
	{
		#region Enumerations

		public enum	Fields
		{
			None = 0,
			ExportBatchRunColumnUpdateID = 1,
			ExportBatchRunExportBatchColumnID = 2,
			LanvatiaUserID = 3,
			DateModified = 4,
			ValuePreEdit = 5,
			ValuePostEdit = 6,
		};
		#endregion
		#region Member Variables

		/// <summary>
		/// Cached related entity built by the ExportBatchRunExportBatchColumn getter or given to
		/// its setter. It is null until then or after ClearObjects, and while it is set this record
		/// is subscribed to its three database events.
		/// </summary>
		private CExportBatchRunExportBatchColumn m_objExportBatchRunExportBatchColumn;
		private CLanvatiaUser m_objLanvatiaUser;

		/// <summary>
		/// Primary key. It has no public setter, so it changes only through the key constructor,
		/// LoadFromDataTable and CanInsert.
		/// </summary>
		private	int	m_intExportBatchRunColumnUpdateID;
		private	int	m_intExportBatchRunExportBatchColumnID;
		private	int	m_intLanvatiaUserID;
		private	DateTime	m_dtDateModified;
		private	string	m_strValuePreEdit;
		private	string	m_strValuePostEdit;
		#endregion
		#region Constructors

		/// <summary>
		///  This will initialize this CExportBatchRunColumnUpdate with the default values.
		/// </summary>
		public CExportBatchRunColumnUpdate()
		{
		}
		/// <summary>
		///  This will initalize this CExportBatchRunColumnUpdate with the values of the record with the key provided.
		/// </summary>
		public CExportBatchRunColumnUpdate(int intExportBatchRunColumnUpdateID)
		{
			// Save key
			this.m_intExportBatchRunColumnUpdateID = intExportBatchRunColumnUpdateID;

			// Now load the class
			this.Load();
		}

		#endregion

		#region Entity Management Functions

		/// <summary>
		/// Resets every stored column except the key to the same defaults LoadFromDataTable uses
		/// for null cells, so a reset record keeps its identity.
		/// </summary>
		protected override void InitializeValues()
		{
			this.m_intExportBatchRunExportBatchColumnID = 0;
			this.m_intLanvatiaUserID = 0;
			this.m_dtDateModified = DateTime.MinValue;
			this.m_strValuePreEdit = "";
			this.m_strValuePostEdit = "";

			this.FnValuesUpdated = true;

			// Drops both cached entities and their subscriptions, since their IDs no longer match
			// the zeroed foreign keys.
			this.ClearObjects();
		}

		/// <summary>
		/// Takes a key when none is held and allows the insert only for a positive key. For
		/// example, a new record with key 0 that gets 12 from GetNextAvailableID returns true and
		/// is inserted as 12, while a key still 0 or less after the call returns false.
		/// </summary>
		protected override bool CanInsert()
		{
			if (this.ExportBatchRunColumnUpdateID == 0)
				this.m_intExportBatchRunColumnUpdateID = this.m_objAccess.GetNextAvailableID("tblExportBatchRunColumnUpdate");

			// Determine if the record has a valid key to insert
			return (this.ExportBatchRunColumnUpdateID > 0);
		}

		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Each column falls back to the InitializeValues default when GetCellValueObject
			// returns null. Otherwise the casts expect the cell object to already have the
			// matching type. Text is stored as read, and the ValuePreEdit and ValuePostEdit
			// getters apply ENCD.Decode to it.
			this.m_intExportBatchRunColumnUpdateID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunColumnUpdateID") ?? 0);
			this.m_intExportBatchRunExportBatchColumnID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunExportBatchColumnID") ?? 0);
			this.m_intLanvatiaUserID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
			this.m_dtDateModified = (DateTime)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateModified") ?? DateTime.MinValue);
			this.m_strValuePreEdit = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ValuePreEdit") ?? "");
			this.m_strValuePostEdit = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ValuePostEdit") ?? "");
		}

		protected override	string QueryForCheckExists()
		{
			return "SELECT [ExportBatchRunColumnUpdateID] FROM tblExportBatchRunColumnUpdate WHERE ([ExportBatchRunColumnUpdateID] = " + this.ExportBatchRunColumnUpdateID + ")";
		}

		protected override	string QueryForLoad()
		{
			return "SELECT * FROM tblExportBatchRunColumnUpdate WHERE ([ExportBatchRunColumnUpdateID] = " + this.ExportBatchRunColumnUpdateID + ")";
		}

		/// <summary>
		/// Unlike the update, the key is written as a column, so it must already be set. Foreign
		/// keys go through GetForeignKeyString, the date through GetValidDateTimeString in quotes,
		/// and both text values through ENCD.Encode in quotes.
		/// </summary>
		protected override	string QueryForInsert()
		{
			return 	"INSERT INTO tblExportBatchRunColumnUpdate ([ExportBatchRunColumnUpdateID], [ExportBatchRunExportBatchColumnID], [LanvatiaUserID], [DateModified], [ValuePreEdit], [ValuePostEdit]) " +
					"VALUES (" + this.m_intExportBatchRunColumnUpdateID + ", " + this.m_objAccess.GetForeignKeyString(this.m_intExportBatchRunExportBatchColumnID) + ", " + this.m_objAccess.GetForeignKeyString(this.m_intLanvatiaUserID) + ", '" + this.m_objAccess.GetValidDateTimeString(this.m_dtDateModified) + "', '" + ENCD.Encode(this.m_strValuePreEdit) + "', '" + ENCD.Encode(this.m_strValuePostEdit) + "')";
		}

		/// <summary>
		/// Rewrites every column except the key with the same conversions as QueryForInsert; the
		/// key only picks the row.
		/// </summary>
		protected override	string QueryForUpdate()
		{
			return 	"UPDATE tblExportBatchRunColumnUpdate SET " +
					"[ExportBatchRunExportBatchColumnID] = " + this.m_objAccess.GetForeignKeyString(this.m_intExportBatchRunExportBatchColumnID) + ", " +
					"[LanvatiaUserID] = " + this.m_objAccess.GetForeignKeyString(this.m_intLanvatiaUserID) + ", " +
					"[DateModified] = '" + this.m_objAccess.GetValidDateTimeString(this.m_dtDateModified) + "', " +
					"[ValuePreEdit] = '" + ENCD.Encode(this.m_strValuePreEdit) + "', " +
					"[ValuePostEdit] = '" + ENCD.Encode(this.m_strValuePostEdit) + "' WHERE ([ExportBatchRunColumnUpdateID] = " + this.ExportBatchRunColumnUpdateID +")";
		}

		protected override	string QueryForDelete()
		{
			return "DELETE FROM tblExportBatchRunColumnUpdate WHERE ([ExportBatchRunColumnUpdateID] = " + this.ExportBatchRunColumnUpdateID +")";
		}

		#endregion

		#region Class Properties

		/// <summary>
		/// The getter rebuilds the cache whenever it is null or its ID no longer matches
		/// ExportBatchRunExportBatchColumnID, so it never returns null. For example, after the ID
		/// is set from 3 to 7, the next read unhooks the old object and constructs one with key 7.
		/// An ID of 0 or less gives a blank entity instead.
		/// </summary>
		public CExportBatchRunExportBatchColumn ExportBatchRunExportBatchColumn
		{
			get
			{
				if (m_objExportBatchRunExportBatchColumn == null || m_objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID != this.ExportBatchRunExportBatchColumnID)
				{
					if (m_objExportBatchRunExportBatchColumn != null)
					{
						m_objExportBatchRunExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
						m_objExportBatchRunExportBatchColumn.DatabaseSaved -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
						m_objExportBatchRunExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
					}
					if (this.ExportBatchRunExportBatchColumnID > 0)
						m_objExportBatchRunExportBatchColumn = new CExportBatchRunExportBatchColumn(this.ExportBatchRunExportBatchColumnID);
					else
						m_objExportBatchRunExportBatchColumn = new CExportBatchRunExportBatchColumn();
					// The subscriptions let the entity's later loads, saves and deletes rewrite
					// this record's foreign key.
					m_objExportBatchRunExportBatchColumn.DatabaseLoaded += new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
					m_objExportBatchRunExportBatchColumn.DatabaseSaved += new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
					m_objExportBatchRunExportBatchColumn.DatabaseDeleted += new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
				}

				return m_objExportBatchRunExportBatchColumn;
			}
			// Stores the object as given and copies its ID, or 0 for null. After a null, the next
			// get builds a blank entity rather than returning null.
			set
			{
				if (m_objExportBatchRunExportBatchColumn != null)
				{
					m_objExportBatchRunExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
					m_objExportBatchRunExportBatchColumn.DatabaseSaved -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
					m_objExportBatchRunExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
				}

				this.m_intExportBatchRunExportBatchColumnID = (value == null) ? 0 : value.ExportBatchRunExportBatchColumnID;
				this.FnValuesUpdated = true;

				m_objExportBatchRunExportBatchColumn = value;

				if (value != null)
				{
					m_objExportBatchRunExportBatchColumn.DatabaseLoaded += new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
					m_objExportBatchRunExportBatchColumn.DatabaseSaved += new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
					m_objExportBatchRunExportBatchColumn.DatabaseDeleted += new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Same caching rule as ExportBatchRunExportBatchColumn: rebuilt when LanvatiaUserID changes,
		/// and never null.
		/// </summary>
		public CLanvatiaUser LanvatiaUser
		{
			get
			{
				if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != this.LanvatiaUserID)
				{
					if (m_objLanvatiaUser != null)
					{
						m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseDeleted);
					}
					if (this.LanvatiaUserID > 0)
						m_objLanvatiaUser = new CLanvatiaUser(this.LanvatiaUserID);
					else
						m_objLanvatiaUser = new CLanvatiaUser();
					m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(this.m_objLanvatiaUser_DatabaseDeleted);
				}

				return m_objLanvatiaUser;
			}
			set
			{
				// Handlers come off the old user before the swap, so a replaced user can no longer
				// change LanvatiaUserID.
				if (m_objLanvatiaUser != null)
				{
					m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseDeleted);
				}

				this.m_intLanvatiaUserID = (value == null) ? 0 : value.LanvatiaUserID;
				this.FnValuesUpdated = true;

				m_objLanvatiaUser = value;

				if (value != null)
				{
					m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(this.m_objLanvatiaUser_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Unhooks the handlers before dropping each cached entity, so an entity still held
		/// elsewhere can no longer overwrite this record's foreign keys. base.ClearObjects runs
		/// last.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objExportBatchRunExportBatchColumn != null)
			{
				m_objExportBatchRunExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
				m_objExportBatchRunExportBatchColumn.DatabaseSaved -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseCommit);
				m_objExportBatchRunExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(this.m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
				m_objExportBatchRunExportBatchColumn = null;
			}
			if (m_objLanvatiaUser != null)
			{
				m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objLanvatiaUser_DatabaseDeleted);
				m_objLanvatiaUser = null;
			}

			base.ClearObjects();
		}
		/// <summary>
		/// Saves only entities already cached by a getter or setter, the column entity before the
		/// user. If a save raises DatabaseSaved, the commit handlers copy the possibly new ID into
		/// this record, so running this before writing the record lets the written foreign keys
		/// carry those IDs.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objExportBatchRunExportBatchColumn != null)
				m_objExportBatchRunExportBatchColumn.Save();
			if (m_objLanvatiaUser != null)
				m_objLanvatiaUser.Save();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Serves both DatabaseLoaded and DatabaseSaved. It reads the ID from the cached field
		/// rather than from sender, so it copies the ID of whichever entity is cached at that
		/// moment.
		/// </summary>
		private void m_objExportBatchRunExportBatchColumn_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intExportBatchRunExportBatchColumnID = this.m_objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID;
			this.FnValuesUpdated = true;
		}
		/// <summary>
		/// A deleted related row leaves a foreign key of 0, which the query builders then pass
		/// through GetForeignKeyString.
		/// </summary>
		private void m_objExportBatchRunExportBatchColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intExportBatchRunExportBatchColumnID = 0;
			this.FnValuesUpdated = true;
		}
		private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intLanvatiaUserID = this.m_objLanvatiaUser.LanvatiaUserID;
			this.FnValuesUpdated = true;
		}
		private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intLanvatiaUserID = 0;
			this.FnValuesUpdated = true;
		}

		#endregion

	   #region Field Access Methods
	   
		public int ExportBatchRunColumnUpdateID
		{
			get
			{
				return this.m_intExportBatchRunColumnUpdateID;
			}
		}

		/// <summary>
		/// Changing the ID leaves the cached entity in place; the ExportBatchRunExportBatchColumn
		/// getter sees the mismatch on its next read and replaces the entity.
		/// </summary>
		public int ExportBatchRunExportBatchColumnID
		{
			get
			{
				return this.m_intExportBatchRunExportBatchColumnID;
			}
			set
			{
				this.m_intExportBatchRunExportBatchColumnID = value;
				this.FnValuesUpdated = true;
			}
		}

		public int LanvatiaUserID
		{
			get
			{
				return this.m_intLanvatiaUserID;
			}
			set
			{
				this.m_intLanvatiaUserID = value;
				this.FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Both directions pass through GetValidDateTime, so the stored value and the returned
		/// value have both been through that conversion.
		/// </summary>
		public DateTime DateModified
		{
			get
			{
				return this.m_objAccess.GetValidDateTime(this.m_dtDateModified);
			}
			set
			{
				this.m_dtDateModified = this.m_objAccess.GetValidDateTime(value);
				this.FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// The setter stores the text as given, and the getter returns ENCD.Decode of the stored
		/// field. QueryForInsert and QueryForUpdate apply ENCD.Encode when writing, and
		/// ValuePostEdit follows the same pattern.
		/// </summary>
		public string ValuePreEdit
		{
			get
			{
				return ENCD.Decode(this.m_strValuePreEdit);
			}
			set
			{
				this.m_strValuePreEdit = value;
				this.FnValuesUpdated = true;
			}
		}

		public string ValuePostEdit
		{
			get
			{
				return ENCD.Decode(this.m_strValuePostEdit);
			}
			set
			{
				this.m_strValuePostEdit = value;
				this.FnValuesUpdated = true;
			}
		}

		#endregion
	}
}
