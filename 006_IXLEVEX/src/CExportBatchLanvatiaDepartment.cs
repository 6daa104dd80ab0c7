/*
 * Maps one row of tblExportBatchLanvatiaDepartment, which links an export batch to a department
 * and records when the link was last modified and last synchronised. Each link is held twice: as
 * an integer key that the SQL uses, and as a cached object built on demand. Handlers on each
 * cached object's load, save and delete events copy that object's key back into the integer field,
 * so saving a new related object fills in this row's reference. Every change sets FnValuesUpdated,
 * and the base class drives Load and saves through the Query overrides below.
 */
using System;
using System.Data;
namespace IXLEVEX
{
	public class CExportBatchLanvatiaDepartment : CEntityBase
	{
		/// <summary>
		/// Cached related objects. They are built lazily by the property getters, and they are null
		/// until the property is first read or set.
		/// </summary>
		private CExportBatch m_objExportBatch;
		private CLanvatiaDepartment m_objLanvatiaDepartment;
		/// <summary>
		/// Primary key. It is read-only to callers and is set only by the keyed constructor,
		/// CanInsert or LoadFromDataTable.
		/// </summary>
		private int m_intExportBatchLanvatiaDepartmentID;
		private int m_intExportBatchID;
		private int m_intLanvatiaDepartmentID;
		private DateTime m_dtLastDateModified;
		private DateTime m_dtLastDateSynchronised;
		public enum Fields
		{
			None = 0, ExportBatchLanvatiaDepartmentID, ExportBatchID, LanvatiaDepartmentID, LastDateModified, LastDateSynchronised
		}
		public CExportBatch ExportBatch
		{
			get
			{
				// The cached object is rebuilt when none exists or when its key no longer matches
				// ExportBatchID. For example, if ExportBatchID was set to 7 while the cached batch
				// has key 3, the next read detaches batch 3 and builds batch 7.
				if ((this.m_objExportBatch == null) || (this.m_objExportBatch.ExportBatchID != ExportBatchID))
				{
					if (this.m_objExportBatch != null)
					{
						this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
						this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
					}
					// A key of 0 or less yields a blank batch instead of a keyed one.
					if (ExportBatchID > 0)
						this.m_objExportBatch = new CExportBatch(ExportBatchID);
					else
						this.m_objExportBatch = new CExportBatch();
					// Subscribing here lets the batch's later load, save or delete update
					// m_intExportBatchID through the handlers below.
					this.m_objExportBatch.DatabaseLoaded += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved += new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted += new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
				return this.m_objExportBatch;
			}
			set
			{
				// Unhooking the old batch first stops its events from overwriting the key after
				// the switch.
				if (this.m_objExportBatch != null)
				{
					this.m_objExportBatch.DatabaseLoaded -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseSaved -= new EntityEventHandler(m_objExportBatch_DatabaseCommit);
					this.m_objExportBatch.DatabaseDeleted -= new EntityEventHandler(m_objExportBatch_DatabaseDeleted);
				}
				// The key is taken from the value as it is now. If the value is unsaved, the
				// DatabaseSaved handler hooked below updates the key later.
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
		public CLanvatiaDepartment LanvatiaDepartment
		{
			get
			{
				// Same rule as ExportBatch: a mismatch between the cached department and
				// LanvatiaDepartmentID forces a fresh object.
				if ((this.m_objLanvatiaDepartment == null) || (this.m_objLanvatiaDepartment.LanvatiaDepartmentID != LanvatiaDepartmentID))
				{
					if (this.m_objLanvatiaDepartment != null)
					{
						this.m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						this.m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						this.m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
					}
					if (LanvatiaDepartmentID > 0)
						this.m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
					else
						this.m_objLanvatiaDepartment = new CLanvatiaDepartment();
					this.m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					this.m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					this.m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
				return this.m_objLanvatiaDepartment;
			}
			set
			{
				// Detach from the previous department before switching so only the current one can
				// change LanvatiaDepartmentID.
				if (this.m_objLanvatiaDepartment != null)
				{
					this.m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					this.m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					this.m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
				if (value == null)
					this.m_intLanvatiaDepartmentID = 0;
				else
					this.m_intLanvatiaDepartmentID = value.LanvatiaDepartmentID;
				FnValuesUpdated = true;

				this.m_objLanvatiaDepartment = value;
				if (value != null)
				{
					this.m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					this.m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					this.m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Unhooks and drops both cached objects, so later reads rebuild them from the integer
		/// keys. InitializeValues calls this.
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
			if (this.m_objLanvatiaDepartment != null)
			{
				this.m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				this.m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				this.m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				this.m_objLanvatiaDepartment = null;
			}
			base.ClearObjects();
		}
		/// <summary>
		/// Only objects already cached are saved. A reference held only as an ID is left alone, and
		/// any DatabaseSaved raised by these saves reaches the commit handlers, which refresh this
		/// row's keys.
		/// </summary>
		public override void SaveForeign()
		{
			if (this.m_objExportBatch != null)
				this.m_objExportBatch.Save();
			if (this.m_objLanvatiaDepartment != null)
				this.m_objLanvatiaDepartment.Save();
		}
		/// <summary>
		/// The sender is ignored. The key is read from the cached field, which is always the object
		/// this handler was attached to.
		/// </summary>
		private void m_objExportBatch_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intExportBatchID = this.m_objExportBatch.ExportBatchID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// A deleted batch leaves this row pointing at nothing, so the key drops to 0.
		/// </summary>
		private void m_objExportBatch_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intExportBatchID = 0;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e)
		{
			this.m_intLanvatiaDepartmentID = this.m_objLanvatiaDepartment.LanvatiaDepartmentID;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e)
		{
			this.m_intLanvatiaDepartmentID = 0;
			FnValuesUpdated = true;
		}
		public int ExportBatchLanvatiaDepartmentID
		{
			get
			{
				return this.m_intExportBatchLanvatiaDepartmentID;
			}
		}
		/// <summary>
		/// Changing the ID does not touch the cached object. The ExportBatch getter notices the
		/// mismatch on its next read.
		/// </summary>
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
		public int LanvatiaDepartmentID
		{
			get
			{
				return this.m_intLanvatiaDepartmentID;
			}
			set
			{
				this.m_intLanvatiaDepartmentID = value;
				FnValuesUpdated = true;
			}
		}
		public DateTime LastDateModified
		{
			get
			{
				// The date is passed through GetValidDateTime on both read and write, so callers
				// see the normalised value even if the field was filled by LoadFromDataTable.
				return m_objAccess.GetValidDateTime(this.m_dtLastDateModified);
			}
			set
			{
				this.m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public DateTime LastDateSynchronised
		{
			get
			{
				return m_objAccess.GetValidDateTime(this.m_dtLastDateSynchronised);
			}
			set
			{
				this.m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public CExportBatchLanvatiaDepartment()
			: base()
		{
		}
		/// <summary>
		/// The key is stored before Load so that QueryForLoad selects this row.
		/// </summary>
		public CExportBatchLanvatiaDepartment(int intExportBatchLanvatiaDepartmentID)
			: base()
		{
			this.m_intExportBatchLanvatiaDepartmentID = intExportBatchLanvatiaDepartmentID;
			this.Load();
		}
		/// <summary>
		/// The primary key is left as it is, so a keyed entity keeps its identity while its other
		/// values return to their defaults.
		/// </summary>
		protected override void InitializeValues()
		{
			m_intExportBatchID = 0;
			m_intLanvatiaDepartmentID = 0;
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();

			FnValuesUpdated = true;
			ClearObjects();
		}
		protected override bool CanInsert()
		{
			// A zero key is replaced by the next free key for the table, for example 0 becoming
			// 15. Insert is allowed only if the resulting key is positive, so a lookup returning 0
			// blocks it, and a key given to the constructor is kept.
			if (m_intExportBatchLanvatiaDepartmentID == 0)
				m_intExportBatchLanvatiaDepartmentID = m_objAccess.GetNextAvailableID("tblExportBatchLanvatiaDepartment");
			return m_intExportBatchLanvatiaDepartmentID > 0;
		}
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// A null cell falls back to 0, or to the default DateTime for the date columns.
			m_intExportBatchLanvatiaDepartmentID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchLanvatiaDepartmentID") ?? 0;
			m_intExportBatchID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchID") ?? 0;
			m_intLanvatiaDepartmentID = (int?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0;
			m_dtLastDateModified = (DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime();
			m_dtLastDateSynchronised = (DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime();
		}
		protected override string QueryForCheckExists()
		{
			return "SELECT [ExportBatchLanvatiaDepartmentID] FROM tblExportBatchLanvatiaDepartment WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")";
		}
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblExportBatchLanvatiaDepartment WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")";
		}
		protected override string QueryForInsert()
		{
			// The key is written as a plain number, the foreign keys go through
			// GetForeignKeyString, and the dates are quoted strings from GetValidDateTimeString.
			return "INSERT INTO tblExportBatchLanvatiaDepartment ([ExportBatchLanvatiaDepartmentID], [ExportBatchID], [LanvatiaDepartmentID], [LastDateModified], [LastDateSynchronised]) VALUES (" + this.m_intExportBatchLanvatiaDepartmentID + ", " + m_objAccess.GetForeignKeyString(this.m_intExportBatchID) + ", " + m_objAccess.GetForeignKeyString(this.m_intLanvatiaDepartmentID) + ", '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateSynchronised) + "')";
		}
		protected override string QueryForUpdate()
		{
			// Every column except the key is rewritten, and the key only selects the row.
			return "UPDATE tblExportBatchLanvatiaDepartment SET [ExportBatchID] = " + m_objAccess.GetForeignKeyString(this.m_intExportBatchID) + ", [LanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(this.m_intLanvatiaDepartmentID) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateSynchronised) + "' WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")";
		}
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblExportBatchLanvatiaDepartment WHERE ([ExportBatchLanvatiaDepartmentID] = " + this.ExportBatchLanvatiaDepartmentID + ")";
		}
	}
}
