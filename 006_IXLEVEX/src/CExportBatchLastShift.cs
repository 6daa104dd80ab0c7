/*
 * Maps one row of tblExportBatchLastShift, which ties an export batch and one of its columns to a
 * time window given as separate from-hour, from-minute, to-hour and to-minute integers. Both links
 * are kept as an integer key plus a lazily built cached object. Event handlers on each cached
 * object copy its key back on load or save and zero it on delete, so the SQL always uses the
 * integer fields. Any property change sets FnValuesUpdated, and the base class runs Load, insert,
 * update and delete through the Query overrides.
 */
using System;
using System.Data;
namespace IXLEVEX
{
	public class CExportBatchLastShift : CEntityBase
	{
		/// <summary>
		/// Lazily built related objects. They are null until their property is read or assigned,
		/// and ClearObjects resets them to null.
		/// </summary>
		private CExportBatch m_objExportBatch;
		private CExportBatchColumn m_objExportBatchColumn;
		/// <summary>
		/// Primary key. Only the keyed constructor, CanInsert and LoadFromDataTable assign it.
		/// </summary>
		private int m_intExportBatchLastShiftID;
		private int m_intExportBatchID;
		/// <summary>
		/// The four time parts are stored as given. Nothing in this class limits them to clock
		/// ranges, so a window such as 22:00 to 06:00 is kept exactly as entered.
		/// </summary>
		private int m_intFromHour;
		private int m_intFromMinute;
		private int m_intToHour;
		private int m_intToMinute;
		private int m_intExportBatchColumnID;
		public enum Fields
		{
			None = 0, ExportBatchLastShiftID, ExportBatchID, FromHour, FromMinute, ToHour, ToMinute, ExportBatchColumnID
		}
		public CExportBatch ExportBatch
		{
			get
			{
				// A new batch object is built on first read or whenever ExportBatchID has moved
				// away from the cached batch's key, for example after ExportBatchID is set
				// directly.
				if ((this.m_objExportBatch == null) || (this.m_objExportBatch.ExportBatchID != ExportBatchID))
				{
					if (this.m_objExportBatch != null)
					{
						this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
					}
					// Only a positive key builds a keyed batch. Otherwise the getter returns a new
					// blank one.
					if (ExportBatchID > 0)
						this.m_objExportBatch = new CExportBatch(ExportBatchID);
					else
						this.m_objExportBatch = new CExportBatch();
					this.m_objExportBatch.DatabaseLoaded += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted += new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
				return this.m_objExportBatch;
			}
			set
			{
				// The old batch is unhooked first so its later events cannot change this row's
				// key.
				if (this.m_objExportBatch != null)
				{
					this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
				// Assigning null clears the reference key to 0.
				if (value == null)
					this.m_intExportBatchID = 0;
				else
					this.m_intExportBatchID = value.ExportBatchID;
				FnValuesUpdated = true;

				this.m_objExportBatch = value;
				if (value != null)
				{
					this.m_objExportBatch.DatabaseLoaded += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted += new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
			}
		}
		public CExportBatchColumn ExportBatchColumn
		{
			get
			{
				// The column object follows the same rebuild rule. If ExportBatchColumnID is 12
				// and the cached column has key 4, column 4 is unhooked and column 12 is built.
				if ((this.m_objExportBatchColumn == null) || (this.m_objExportBatchColumn.ExportBatchColumnID != ExportBatchColumnID))
				{
					if (this.m_objExportBatchColumn != null)
					{
						this.m_objExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
						this.m_objExportBatchColumn.DatabaseSaved -= new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
						this.m_objExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchColumn_DatabaseDeleted);
					}
					if (ExportBatchColumnID > 0)
						this.m_objExportBatchColumn = new CExportBatchColumn(ExportBatchColumnID);
					else
						this.m_objExportBatchColumn = new CExportBatchColumn();
					// The hooks route this column's load, save and delete back into
					// m_intExportBatchColumnID.
					this.m_objExportBatchColumn.DatabaseLoaded += new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
					this.m_objExportBatchColumn.DatabaseSaved += new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
					this.m_objExportBatchColumn.DatabaseDeleted += new EntityEventHandler(m_objExportBatchColumn_DatabaseDeleted);
				}
				return this.m_objExportBatchColumn;
			}
			set
			{
				if (this.m_objExportBatchColumn != null)
				{
					this.m_objExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
					this.m_objExportBatchColumn.DatabaseSaved -= new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
					this.m_objExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchColumn_DatabaseDeleted);
				}
				// The ID is copied from the assigned column now, and the DatabaseSaved hook
				// refreshes it if the column gets a key when it is saved later.
				if (value == null)
					this.m_intExportBatchColumnID = 0;
				else
					this.m_intExportBatchColumnID = value.ExportBatchColumnID;
				FnValuesUpdated = true;

				this.m_objExportBatchColumn = value;
				if (value != null)
				{
					this.m_objExportBatchColumn.DatabaseLoaded += new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
					this.m_objExportBatchColumn.DatabaseSaved += new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
					this.m_objExportBatchColumn.DatabaseDeleted += new EntityEventHandler(m_objExportBatchColumn_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Both objects are unhooked before being dropped, so discarded objects no longer change
		/// this row's keys.
		/// </summary>
		public override void ClearObjects()
		{
			if (this.m_objExportBatch != null)
			{
				this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
				this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
				this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				this.m_objExportBatch = null;
			}
			if (this.m_objExportBatchColumn != null)
			{
				this.m_objExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
				this.m_objExportBatchColumn.DatabaseSaved -= new EntityEventHandler(m_objExportBatchColumn_DatabaseCommit);
				this.m_objExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchColumn_DatabaseDeleted);
				this.m_objExportBatchColumn = null;
			}
			base.ClearObjects();
		}
		/// <summary>
		/// Related objects that were never read or assigned are not saved, because only the cached
		/// ones exist here.
		/// </summary>
		public override void SaveForeign()
		{
			if (this.m_objExportBatch != null)
				this.m_objExportBatch.Save();
			if (this.m_objExportBatchColumn != null)
				this.m_objExportBatchColumn.Save();
		}
		private void m_objExportBatch_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intExportBatchID = this.m_objExportBatch.ExportBatchID;
			FnValuesUpdated = true;
		}
		private void m_objExportBatch_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intExportBatchID = 0;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// The key comes from the cached column field, not from the sender.
		/// </summary>
		private void m_objExportBatchColumn_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intExportBatchColumnID = this.m_objExportBatchColumn.ExportBatchColumnID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Deleting the column leaves no column to reference, so the key drops to 0.
		/// </summary>
		private void m_objExportBatchColumn_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intExportBatchColumnID = 0;
			FnValuesUpdated = true;
		}
		public int ExportBatchLastShiftID
		{
			get
			{
				return this.m_intExportBatchLastShiftID;
			}
		}
		public int ExportBatchID
		{
			get
			{
				return this.m_intExportBatchID;
			}
			set
			{
				this.m_intExportBatchID = value;
				FnValuesUpdated = true;
			}
		}
		public int FromHour
		{
			get
			{
				return this.m_intFromHour;
			}
			set
			{
				this.m_intFromHour = value;
				FnValuesUpdated = true;
			}
		}
		public int FromMinute
		{
			get
			{
				return this.m_intFromMinute;
			}
			set
			{
				this.m_intFromMinute = value;
				FnValuesUpdated = true;
			}
		}
		public int ToHour
		{
			get
			{
				return this.m_intToHour;
			}
			set
			{
				this.m_intToHour = value;
				FnValuesUpdated = true;
			}
		}
		public int ToMinute
		{
			get
			{
				return this.m_intToMinute;
			}
			set
			{
				this.m_intToMinute = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Setting the ID leaves the cached column in place until the ExportBatchColumn getter sees
		/// the mismatch.
		/// </summary>
		public int ExportBatchColumnID
		{
			get
			{
				return this.m_intExportBatchColumnID;
			}
			set
			{
				this.m_intExportBatchColumnID = value;
				FnValuesUpdated = true;
			}
		}
		public CExportBatchLastShift()
			: base()
		{
		}
		public CExportBatchLastShift(int intExportBatchLastShiftID)
			: base()
		{
			// Load needs the key already in place so that QueryForLoad finds this row.
			this.m_intExportBatchLastShiftID = intExportBatchLastShiftID;
			this.Load();
		}
		/// <summary>
		/// All data fields return to 0, the cached objects are cleared, and the primary key is left
		/// unchanged.
		/// </summary>
		protected override void InitializeValues()
		{
			m_intExportBatchID = 0;
			m_intFromHour = 0;
			m_intFromMinute = 0;
			m_intToHour = 0;
			m_intToMinute = 0;
			m_intExportBatchColumnID = 0;

			FnValuesUpdated = true;
			ClearObjects();
		}
		protected override bool CanInsert()
		{
			// When no key is set, the next available key for tblExportBatchLastShift is fetched.
			// The row is insertable only if that key is positive.
			if (m_intExportBatchLastShiftID == 0)
				m_intExportBatchLastShiftID = m_objAccess.GetNextAvailableID("tblExportBatchLastShift");
			return m_intExportBatchLastShiftID > 0;
		}
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// A null cell becomes 0 in each integer field.
			m_intExportBatchLastShiftID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchLastShiftID") ?? 0;
			m_intExportBatchID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? 0;
			m_intFromHour = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FromHour") ?? 0;
			m_intFromMinute = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FromMinute") ?? 0;
			m_intToHour = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ToHour") ?? 0;
			m_intToMinute = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ToMinute") ?? 0;
			m_intExportBatchColumnID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnID") ?? 0;
		}
		protected override string QueryForCheckExists()
		{
			return "SELECT [ExportBatchLastShiftID] FROM tblExportBatchLastShift WHERE ([ExportBatchLastShiftID] = " + this.ExportBatchLastShiftID + ")";
		}
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblExportBatchLastShift WHERE ([ExportBatchLastShiftID] = " + this.ExportBatchLastShiftID + ")";
		}
		protected override string QueryForInsert()
		{
			// The time parts are written as bare numbers, and the two references go through
			// GetForeignKeyString.
			return "INSERT INTO tblExportBatchLastShift ([ExportBatchLastShiftID], [ExportBatchID], [FromHour], [FromMinute], [ToHour], [ToMinute], [ExportBatchColumnID]) VALUES (" + this.m_intExportBatchLastShiftID + ", " + m_objAccess.GetForeignKeyString(this.m_intExportBatchID) + ", " + this.m_intFromHour + ", " + this.m_intFromMinute + ", " + this.m_intToHour + ", " + this.m_intToMinute + ", " + m_objAccess.GetForeignKeyString(this.m_intExportBatchColumnID) + ")";
		}
		protected override string QueryForUpdate()
		{
			// The key appears only in the WHERE clause, so an update never changes the row's
			// identity.
			return "UPDATE tblExportBatchLastShift SET [ExportBatchID] = " + m_objAccess.GetForeignKeyString(this.m_intExportBatchID) + ", [FromHour] = " + this.m_intFromHour + ", [FromMinute] = " + this.m_intFromMinute + ", [ToHour] = " + this.m_intToHour + ", [ToMinute] = " + this.m_intToMinute + ", [ExportBatchColumnID] = " + m_objAccess.GetForeignKeyString(this.m_intExportBatchColumnID) + " WHERE ([ExportBatchLastShiftID] = " + this.ExportBatchLastShiftID + ")";
		}
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblExportBatchLastShift WHERE ([ExportBatchLastShiftID] = " + this.ExportBatchLastShiftID + ")";
		}
	}
}
