/*
 * Represents one row of tblExportBatchRunColumnLogEntryDailySummary, a link row whose only stored
 * values here are an export batch run column ID and a log entry daily summary ID. Together those
 * two IDs are the WHERE key of the load, check-exists and delete queries. Each ID has a related
 * object that its property getter builds on demand, and rebuilds whenever that object's own ID no
 * longer matches the stored ID. Handlers hooked on the current related object copy its ID back
 * into this row after it loads or saves, and set the ID to 0 when it is deleted. Handlers are
 * always removed from an object before it is replaced or dropped, so a replaced object's events no
 * longer change this row.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CExportBatchRunColumnLogEntryDailySummary : CEntityBase
    {
        /// <summary>
        /// Cached related object; null until ExportBatchRunExportBatchColumn is first read or set,
        /// and reset to null by ClearObjects.
        /// </summary>
        private CExportBatchRunExportBatchColumn m_objExportBatchRunExportBatchColumn;
        private CLogEntryDailySummary m_objLogEntryDailySummary;
        /// <summary>
        /// Stored key value, set to 0 when the related object is set to null or deleted. It is
        /// changed only by the two-ID constructor, LoadFromDataTable, the property setter and the
        /// two event handlers.
        /// </summary>
        private Int32 m_intExportBatchRunExportBatchColumnID;
        private Int32 m_intLogEntryDailySummaryID;

        public CExportBatchRunExportBatchColumn ExportBatchRunExportBatchColumn
        {
            get
            {
                // Rebuild check: with 7 stored and a cached object whose ID is 3, the old object
                // is unhooked and replaced by one built from ID 7. A stored ID of 0 or less builds
                // an object with the parameterless constructor instead.
                if ((m_objExportBatchRunExportBatchColumn == null || m_objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID != this.ExportBatchRunExportBatchColumnID))
                {
                    if ((this.m_objExportBatchRunExportBatchColumn != null))
                    {
                        // Unhooking first means events from the discarded object no longer reach
                        // this row's handlers.
                        this.m_objExportBatchRunExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                        this.m_objExportBatchRunExportBatchColumn.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                        this.m_objExportBatchRunExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
                    }
                    if ((this.ExportBatchRunExportBatchColumnID > 0))
                    {
                        this.m_objExportBatchRunExportBatchColumn = new CExportBatchRunExportBatchColumn(this.ExportBatchRunExportBatchColumnID);
                    }
                    else
                    {
                        this.m_objExportBatchRunExportBatchColumn = new CExportBatchRunExportBatchColumn();
                    }
                    // Hooking the new object lets a later load or save copy its ID into this row,
                    // and lets a delete reset that ID to 0.
                    this.m_objExportBatchRunExportBatchColumn.DatabaseLoaded += new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                    this.m_objExportBatchRunExportBatchColumn.DatabaseSaved += new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                    this.m_objExportBatchRunExportBatchColumn.DatabaseDeleted += new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
                }
                return m_objExportBatchRunExportBatchColumn;
            }
            // The ID is taken from the new object, or is 0 for null, and the row is marked through
            // FnValuesUpdated even if the same object is set again.
            set
            {
                if ((this.m_objExportBatchRunExportBatchColumn != null))
                {
                    this.m_objExportBatchRunExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                    this.m_objExportBatchRunExportBatchColumn.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                    this.m_objExportBatchRunExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
                }
                if ((value == null))
                {
                    this.m_intExportBatchRunExportBatchColumnID = 0;
                }
                else
                {
                    // The ID is read at assignment time. If value's ID changes later, for example
                    // after a save that raises DatabaseSaved, the hooked handler copies the new
                    // ID.
                    this.m_intExportBatchRunExportBatchColumnID = value.ExportBatchRunExportBatchColumnID;
                }
                FnValuesUpdated = true;
                this.m_objExportBatchRunExportBatchColumn = value;
                if ((value != null))
                {
                    value.DatabaseLoaded += new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                    value.DatabaseSaved += new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                    value.DatabaseDeleted += new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Same pattern as ExportBatchRunExportBatchColumn: the object is rebuilt when the cached
        /// LogEntryDailySummaryID differs from the stored one, and it is built by ID only when that
        /// ID is positive.
        /// </summary>
        public CLogEntryDailySummary LogEntryDailySummary
        {
            get
            {
                if ((m_objLogEntryDailySummary == null || m_objLogEntryDailySummary.LogEntryDailySummaryID != this.LogEntryDailySummaryID))
                {
                    if ((this.m_objLogEntryDailySummary != null))
                    {
                        this.m_objLogEntryDailySummary.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                        this.m_objLogEntryDailySummary.DatabaseSaved -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                        this.m_objLogEntryDailySummary.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                    }
                    if ((this.LogEntryDailySummaryID > 0))
                    {
                        this.m_objLogEntryDailySummary = new CLogEntryDailySummary(this.LogEntryDailySummaryID);
                    }
                    else
                    {
                        this.m_objLogEntryDailySummary = new CLogEntryDailySummary();
                    }
                    this.m_objLogEntryDailySummary.DatabaseLoaded += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    this.m_objLogEntryDailySummary.DatabaseSaved += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    this.m_objLogEntryDailySummary.DatabaseDeleted += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                }
                return m_objLogEntryDailySummary;
            }
            // Setting null stores ID 0, which makes CanInsert return false.
            set
            {
                if ((this.m_objLogEntryDailySummary != null))
                {
                    this.m_objLogEntryDailySummary.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    this.m_objLogEntryDailySummary.DatabaseSaved -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    this.m_objLogEntryDailySummary.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                }
                if ((value == null))
                {
                    this.m_intLogEntryDailySummaryID = 0;
                }
                else
                {
                    this.m_intLogEntryDailySummaryID = value.LogEntryDailySummaryID;
                }
                FnValuesUpdated = true;
                this.m_objLogEntryDailySummary = value;
                if ((value != null))
                {
                    value.DatabaseLoaded += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    value.DatabaseSaved += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                    value.DatabaseDeleted += new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Unhooks and drops both cached objects before base.ClearObjects runs. The ID fields stay
        /// as they are, so the next property read rebuilds the objects from them.
        /// </summary>
        public override void ClearObjects()
        {
            if ((m_objExportBatchRunExportBatchColumn != null))
            {
                this.m_objExportBatchRunExportBatchColumn.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                this.m_objExportBatchRunExportBatchColumn.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseCommit);
                this.m_objExportBatchRunExportBatchColumn.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRunExportBatchColumn_DatabaseDeleted);
                this.m_objExportBatchRunExportBatchColumn = null;
            }
            if ((m_objLogEntryDailySummary != null))
            {
                this.m_objLogEntryDailySummary.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                this.m_objLogEntryDailySummary.DatabaseSaved -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseCommit);
                this.m_objLogEntryDailySummary.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryDailySummary_DatabaseDeleted);
                this.m_objLogEntryDailySummary = null;
            }
            base.ClearObjects();
        }

        /// <summary>
        /// Saves only related objects already built by a getter or setter; objects never touched
        /// are not created here. Through the hooked DatabaseSaved handlers, a save can change this
        /// row's IDs, so the IDs read after this call can differ from those read before it.
        /// </summary>
        public override void SaveForeign()
        {
            if ((this.m_objExportBatchRunExportBatchColumn != null))
            {
                this.m_objExportBatchRunExportBatchColumn.Save();
            }
            if ((this.m_objLogEntryDailySummary != null))
            {
                this.m_objLogEntryDailySummary.Save();
            }
        }

        /// <summary>
        /// Reads the ID from the cached field, not from sender. The two match only because handlers
        /// are hooked on the cached object alone.
        /// </summary>
        private void m_objExportBatchRunExportBatchColumn_DatabaseCommit(object sender, System.EventArgs e)
        {
            this.m_intExportBatchRunExportBatchColumnID = this.m_objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID;
            this.FnValuesUpdated = true;
        }

        /// <summary>
        /// Deleting the related object breaks the link: the ID goes to 0, so CanInsert returns
        /// false until another object is set.
        /// </summary>
        private void m_objExportBatchRunExportBatchColumn_DatabaseDeleted(object sender, System.EventArgs e)
        {
            this.m_intExportBatchRunExportBatchColumnID = 0;
            this.FnValuesUpdated = true;
        }

        private void m_objLogEntryDailySummary_DatabaseCommit(object sender, System.EventArgs e)
        {
            this.m_intLogEntryDailySummaryID = this.m_objLogEntryDailySummary.LogEntryDailySummaryID;
            this.FnValuesUpdated = true;
        }

        private void m_objLogEntryDailySummary_DatabaseDeleted(object sender, System.EventArgs e)
        {
            this.m_intLogEntryDailySummaryID = 0;
            this.FnValuesUpdated = true;
        }

        /// <summary>
        /// Read-only; to change this ID, set ExportBatchRunExportBatchColumn.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public Int32 ExportBatchRunExportBatchColumnID
        {
            get
            {
                return m_intExportBatchRunExportBatchColumnID;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public Int32 LogEntryDailySummaryID
        {
            get
            {
                return m_intLogEntryDailySummaryID;
            }
        }

        /// <summary>
        /// Column names of this entity, with None listed first.
        /// </summary>
        public enum Fields
        {
            None,
            ExportBatchRunExportBatchColumnID,
            LogEntryDailySummaryID
        }

        public CExportBatchRunColumnLogEntryDailySummary() : base()
        {
        }

        /// <summary>
        /// Both IDs form the key that QueryForLoad uses, so they must be set before Load runs.
        /// </summary>
        public CExportBatchRunColumnLogEntryDailySummary(Int32 intExportBatchRunExportBatchColumnID, Int32 intLogEntryDailySummaryID) : base()
        {
            this.m_intExportBatchRunExportBatchColumnID = intExportBatchRunExportBatchColumnID;
            this.m_intLogEntryDailySummaryID = intLogEntryDailySummaryID;
            Load();
        }

        /// <summary>
        /// Marks the row updated and drops the cached related objects; the ID fields are not reset
        /// here.
        /// </summary>
        protected override void InitializeValues()
        {
            this.FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Example: IDs 7 and 0 return false; IDs 7 and 12 return true.
        /// </summary>
        protected override bool CanInsert()
        {
            return (this.ExportBatchRunExportBatchColumnID > 0 && this.LogEntryDailySummaryID > 0);
        }

        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
        {
            // A null result from GetCellValueObject becomes 0. A non-null result must be a boxed
            // Int32, because this unboxing cast throws InvalidCastException for any other type.
            this.m_intExportBatchRunExportBatchColumnID = (System.Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunExportBatchColumnID") ?? (object)0);
            this.m_intLogEntryDailySummaryID = (System.Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryDailySummaryID") ?? (object)0);
        }

        protected override string QueryForCheckExists()
        {
            // Selects only the two key columns, matching the row by both IDs.
            return "SELECT [ExportBatchRunExportBatchColumnID], [LogEntryDailySummaryID] FROM tblExportBatchRunColumnLogEntryDailySummary WHERE ([ExportBatchRunExportBatchColumnID] = " + this.ExportBatchRunExportBatchColumnID + ") AND ([LogEntryDailySummaryID] = " + this.LogEntryDailySummaryID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblExportBatchRunColumnLogEntryDailySummary WHERE ([ExportBatchRunExportBatchColumnID] = " + this.ExportBatchRunExportBatchColumnID + ") AND ([LogEntryDailySummaryID] = " + this.LogEntryDailySummaryID + ")";
        }

        protected override string QueryForInsert()
        {
            // Uses the fields directly; they hold the same values that the ID properties return.
            return "INSERT INTO tblExportBatchRunColumnLogEntryDailySummary ([ExportBatchRunExportBatchColumnID], [LogEntryDailySummaryID]) VALUES (" + this.m_intExportBatchRunExportBatchColumnID + ", " + this.m_intLogEntryDailySummaryID + ")";
        }

        protected override string QueryForUpdate()
        {
            return "";
        }

        protected override string QueryForDelete()
        {
            // Deletes by both IDs, so only rows matching this exact pair are removed.
            return "DELETE FROM tblExportBatchRunColumnLogEntryDailySummary WHERE ([ExportBatchRunExportBatchColumnID] = " + this.ExportBatchRunExportBatchColumnID + ") AND ([LogEntryDailySummaryID] = " + this.LogEntryDailySummaryID + ")";
        }
    }
}
