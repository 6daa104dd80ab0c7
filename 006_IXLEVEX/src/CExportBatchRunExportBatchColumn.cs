/*
 * Stores one row of tblExportBatchRunExportBatchColumn in memory, with its SQL text for existence
 * check, load, insert, update and delete, and the column reader that fills the fields from a
 * DataTable row. Each foreign key is kept two ways: as an integer ID field and as a cached related
 * object. The object getters reload when the two disagree, and event handlers copy IDs back when
 * the related object is loaded, saved or deleted. Two child lists are loaded lazily, filtered by
 * this row's ID. Lock pushes one locked flag down through linked daily summaries, their instances
 * and start/end log entries, then saves this row last.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CExportBatchRunExportBatchColumn : CEntityBase
    {
        /// <summary>
        /// None takes 0, so the column members are numbered from 1 upward in the same order as the
        /// columns listed in QueryForInsert.
        /// </summary>
        public enum Fields
        {
            None = 0,
            ExportBatchRunExportBatchColumnID,
            ExportBatchRunID,
            LanvatiaEmployeeID,
            ExportBatchColumnID,
            Date_LastCalculated,
            Total,
            IsLocked,
            DateStart,
            DateEnd,
            TextValue
        }

        /// <summary>
        /// Primary key. It has no public setter; only the ID constructor, CanInsert and
        /// LoadFromDataTable write it, so it stays 0 on a new entity until CanInsert assigns one.
        /// </summary>
        private int m_intExportBatchRunExportBatchColumnID;
        private int m_intExportBatchRunID;
        private int m_intLanvatiaEmployeeID;
        private int m_intExportBatchColumnID;
        /// <summary>
        /// The three DateTime fields hold whatever GetValidDateTime returned in the setters, or the
        /// raw cell value after LoadFromDataTable.
        /// </summary>
        private DateTime m_dtDate_LastCalculated;
        private double m_dblTotal;
        private bool m_blnIsLocked;
        private DateTime m_dtDateStart;
        private DateTime m_dtDateEnd;
        private string m_strTextValue;
        /// <summary>
        /// These cached related objects mirror the three ID fields. The getters below rebuild them
        /// when their ID no longer matches, and ClearObjects detaches and drops them.
        /// </summary>
        private CExportBatchRun m_objExportBatchRun;
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        private CExportBatchColumn m_objExportBatchColumn;
        /// <summary>
        /// These child lists are created on first access and are set back to null by ClearObjects.
        /// </summary>
        private CExportBatchRunColumnLogEntryDailySummaryList m_objExportBatchRunColumnLogEntryDailySummaries;
        private CExportBatchRunColumnUpdateList m_objExportBatchRunColumnUpdates;

        public int ExportBatchRunExportBatchColumnID
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_intExportBatchRunExportBatchColumnID;
            }
        }

        /// <summary>
        /// Setting an ID here does not replace the cached related object at once. The
        /// ExportBatchRun getter notices the mismatch on its next access and reloads.
        /// </summary>
        public int ExportBatchRunID
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_intExportBatchRunID;
            }
            [DebuggerNonUserCode()]
            set
            {
                m_intExportBatchRunID = value;
                FnValuesUpdated = true;
            }
        }

        public int LanvatiaEmployeeID
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_intLanvatiaEmployeeID;
            }
            [DebuggerNonUserCode()]
            set
            {
                m_intLanvatiaEmployeeID = value;
                FnValuesUpdated = true;
            }
        }

        public int ExportBatchColumnID
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_intExportBatchColumnID;
            }
            [DebuggerNonUserCode()]
            set
            {
                m_intExportBatchColumnID = value;
                FnValuesUpdated = true;
            }
        }

        public DateTime Date_LastCalculated
        {
            [DebuggerNonUserCode()]
            get
            {
                // Both the getter and the setter pass the value through
                // m_objAccess.GetValidDateTime, so the same treatment applies on the way in and on
                // the way out.
                return m_objAccess.GetValidDateTime(m_dtDate_LastCalculated);
            }
            [DebuggerNonUserCode()]
            set
            {
                m_dtDate_LastCalculated = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }

        public double Total
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_dblTotal;
            }
            [DebuggerNonUserCode()]
            set
            {
                m_dblTotal = value;
                FnValuesUpdated = true;
            }
        }

        public bool IsLocked
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_blnIsLocked;
            }
            [DebuggerNonUserCode()]
            set
            {
                m_blnIsLocked = value;
                FnValuesUpdated = true;
            }
        }

        public DateTime DateStart
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_objAccess.GetValidDateTime(m_dtDateStart);
            }
            [DebuggerNonUserCode()]
            set
            {
                m_dtDateStart = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }

        public DateTime DateEnd
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_objAccess.GetValidDateTime(m_dtDateEnd);
            }
            [DebuggerNonUserCode()]
            set
            {
                m_dtDateEnd = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }

        public string TextValue
        {
            [DebuggerNonUserCode()]
            get
            {
                // The getter returns ENCD.Decode of the stored string, and the setter stores the
                // value as given. QueryForInsert and QueryForUpdate write ENCD.Encode of the
                // field, not the field itself.
                return ENCD.Decode(m_strTextValue);
            }
            [DebuggerNonUserCode()]
            set
            {
                m_strTextValue = value;
                FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// The key stays 0 here, so a later insert depends on CanInsert to obtain one.
        /// </summary>
        public CExportBatchRunExportBatchColumn()
        {
            // Nothing to do
        }

        public CExportBatchRunExportBatchColumn(int intExportBatchRunExportBatchColumnID)
        {
            // The ID must be set before Load, because QueryForLoad and QueryForCheckExists build
            // their WHERE clause from it.
            m_intExportBatchRunExportBatchColumnID = intExportBatchRunExportBatchColumnID;
            Load();
        }

        /// <summary>
        /// Resets every column except the primary key and marks the values as updated. ClearObjects
        /// then drops the cached related objects and child lists, so the next access rebuilds them
        /// from the reset IDs.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intExportBatchRunID = 0;
            m_intLanvatiaEmployeeID = 0;
            m_intExportBatchColumnID = 0;
            m_dtDate_LastCalculated = default(DateTime);
            m_dblTotal = 0;
            m_blnIsLocked = false;
            m_dtDateStart = default(DateTime);
            m_dtDateEnd = default(DateTime);
            m_strTextValue = "";

            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// A new entity with ID 0 asks GetNextAvailableID for a key, while an existing non-zero ID
        /// is kept unchanged. Insert is allowed only when the result is positive, so a returned 0
        /// or negative number refuses the insert.
        /// </summary>
        protected override bool CanInsert()
        {
            if (ExportBatchRunExportBatchColumnID == 0)
            {
                m_intExportBatchRunExportBatchColumnID = m_objAccess.GetNextAvailableID("tblExportBatchRunExportBatchColumn");
            }

            return ExportBatchRunExportBatchColumnID > 0;
        }

        /// <summary>
        /// Reads row intIndex, and a null cell falls back to the typed default through ??. The
        /// casts unbox directly, so each cell must already hold exactly int, DateTime, double or
        /// string; for example, a boxed long in an int column throws InvalidCastException. The
        /// fallbacks are boxed with the matching type (0, 0d, default(DateTime)) so the cast
        /// succeeds.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intExportBatchRunExportBatchColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunExportBatchColumnID") ?? (object)0);
            m_intExportBatchRunID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunID") ?? (object)0);
            m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? (object)0);
            m_intExportBatchColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnID") ?? (object)0);
            m_dtDate_LastCalculated = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_LastCalculated") ?? (object)default(DateTime));
            m_dblTotal = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Total") ?? (object)0d);
            // Convert.ToBoolean is used here instead of a direct cast, so the cell may hold a bool
            // or a number: 0 gives false and any non-zero value gives true.
            m_blnIsLocked = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsLocked") ?? (object)false);
            m_dtDateStart = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateStart") ?? (object)default(DateTime));
            m_dtDateEnd = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateEnd") ?? (object)default(DateTime));
            m_strTextValue = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TextValue") ?? "");
        }

        protected override string QueryForCheckExists()
        {
            // The key is concatenated as an integer, and the query returns the key column only,
            // for an existence test.
            return "SELECT [ExportBatchRunExportBatchColumnID] FROM tblExportBatchRunExportBatchColumn WHERE " +
                   "([ExportBatchRunExportBatchColumnID] = " + ExportBatchRunExportBatchColumnID + ")"   
;
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblExportBatchRunExportBatchColumn WHERE " +
                   "([ExportBatchRunExportBatchColumnID] = " + ExportBatchRunExportBatchColumnID + ")"   
;
        }

        protected override string QueryForInsert()
        {
            // The column list and the VALUES list must stay in the same order. Foreign keys go
            // through GetForeignKeyString, and dates and text are wrapped in single quotes.
            return "INSERT INTO tblExportBatchRunExportBatchColumn " +
                   "([ExportBatchRunExportBatchColumnID], [ExportBatchRunID], [LanvatiaEmployeeID], " +
                   "[ExportBatchColumnID], [Date_LastCalculated], [Total], [IsLocked], " +
                   "[DateStart], [DateEnd], [TextValue]) VALUES (" +
                    m_intExportBatchRunExportBatchColumnID + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchRunID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", " + 
                    m_objAccess.GetForeignKeyString(m_intExportBatchColumnID) + ", " + "'" + m_objAccess.GetValidDateTimeString(m_dtDate_LastCalculated) + "', " + m_dblTotal.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnIsLocked) + ", " + 
                    "'" + m_objAccess.GetValidDateTimeString(m_dtDateStart) + "', " + "'" + m_objAccess.GetValidDateTimeString(m_dtDateEnd) + "', " + "'" + ENCD.Encode(m_strTextValue) + "')"
;
        }

        protected override string QueryForUpdate()
        {
            // Rewrites every non-key column from the fields and locates the row by primary key. It
            // uses the same formatting rules as QueryForInsert, so the two must be changed
            // together.
            return "UPDATE tblExportBatchRunExportBatchColumn " +
                   "SET [ExportBatchRunID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchRunID) + ", " + "[LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", " + 
                   "[ExportBatchColumnID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnID) + ", " + "[Date_LastCalculated] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_LastCalculated) + "', " + "[Total] = " + m_dblTotal.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + "[IsLocked] = " + CAccess.GetBooleanString(m_blnIsLocked) + ", " + 
                   "[DateStart] = '" + m_objAccess.GetValidDateTimeString(m_dtDateStart) + "', " + "[DateEnd] = '" + m_objAccess.GetValidDateTimeString(m_dtDateEnd) + "', " + "[TextValue] = '" + ENCD.Encode(m_strTextValue) + "' " + 
                   "WHERE ([ExportBatchRunExportBatchColumnID] = " + ExportBatchRunExportBatchColumnID + ")"   
;
        }

        protected override string QueryForDelete()
        {
            // Removes the single row matching the current primary key.
            return "DELETE FROM tblExportBatchRunExportBatchColumn WHERE " +
                   "([ExportBatchRunExportBatchColumnID] = " + ExportBatchRunExportBatchColumnID + ")"   
;
        }

        /// <summary>
        /// The getter reloads when nothing is cached or when the cached object's ExportBatchRunID
        /// differs from the field. For example, after ExportBatchRunID changes from 5 to 7, the
        /// next get sees 5 ≠ 7, detaches from the old object and loads run 7.
        /// </summary>
        public CExportBatchRun ExportBatchRun
        {
            get
            {
                if (m_objExportBatchRun == null || m_objExportBatchRun.ExportBatchRunID != ExportBatchRunID)
                {
                    // The handlers are detached first, so the discarded object's Loaded, Saved or
                    // Deleted events can no longer overwrite this entity's ID.
                    if (m_objExportBatchRun != null)
                    {
                        m_objExportBatchRun.DatabaseLoaded -= m_objExportBatchRun_DatabaseCommit;
                        m_objExportBatchRun.DatabaseSaved -= m_objExportBatchRun_DatabaseCommit;
                        m_objExportBatchRun.DatabaseDeleted -= m_objExportBatchRun_DatabaseDeleted;
                    }
                    // A key of 0 or less gives an empty new CExportBatchRun instead of a load by
                    // ID.
                    if (ExportBatchRunID > 0)
                    {
                        m_objExportBatchRun = new CExportBatchRun(ExportBatchRunID);
                    }
                    else
                    {
                        m_objExportBatchRun = new CExportBatchRun();
                    }
                    // While this object is cached, its load and save copy its ID back into
                    // m_intExportBatchRunID, so a run that gets its key only when saved still ends
                    // up linked here. Its deletion sets the ID back to 0.
                    m_objExportBatchRun.DatabaseLoaded += m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseSaved += m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseDeleted += m_objExportBatchRun_DatabaseDeleted;
                }
                return m_objExportBatchRun;
            }
            // Assigning null clears the foreign key to 0. Assigning an unsaved object copies its
            // current ID, possibly 0, and the Saved handler fills in the real one later.
            set
            {
                if (m_objExportBatchRun != null)
                {
                    m_objExportBatchRun.DatabaseLoaded -= m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseSaved -= m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseDeleted -= m_objExportBatchRun_DatabaseDeleted;
                }
                m_intExportBatchRunID = (value != null) ? value.ExportBatchRunID : 0;
                FnValuesUpdated = true;
                m_objExportBatchRun = value;
                if (value != null)
                {
                    m_objExportBatchRun.DatabaseLoaded += m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseSaved += m_objExportBatchRun_DatabaseCommit;
                    m_objExportBatchRun.DatabaseDeleted += m_objExportBatchRun_DatabaseDeleted;
                }
            }
        }

        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // Same reload rule as ExportBatchRun, keyed on LanvatiaEmployeeID: a mismatch or
                // an empty cache causes a detach and then a load, or an empty object when the ID
                // is not positive.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
                {
                    if (m_objLanvatiaEmployee != null)
                    {
                        m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                    }
                    if (LanvatiaEmployeeID > 0)
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                    }
                    else
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }
                    m_objLanvatiaEmployee.DatabaseLoaded += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted += m_objLanvatiaEmployee_DatabaseDeleted;
                }
                return m_objLanvatiaEmployee;
            }
            set
            {
                // Detaches from the previous object before replacing it, then takes the ID from
                // the new value, or 0 for null.
                if (m_objLanvatiaEmployee != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                }
                m_intLanvatiaEmployeeID = (value != null) ? value.LanvatiaEmployeeID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaEmployee = value;
                if (value != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted += m_objLanvatiaEmployee_DatabaseDeleted;
                }
            }
        }

        public CExportBatchColumn ExportBatchColumn
        {
            get
            {
                // Same reload rule again, keyed on ExportBatchColumnID.
                if (m_objExportBatchColumn == null || m_objExportBatchColumn.ExportBatchColumnID != ExportBatchColumnID)
                {
                    if (m_objExportBatchColumn != null)
                    {
                        m_objExportBatchColumn.DatabaseLoaded -= m_objExportBatchColumn_DatabaseCommit;
                        m_objExportBatchColumn.DatabaseSaved -= m_objExportBatchColumn_DatabaseCommit;
                        m_objExportBatchColumn.DatabaseDeleted -= m_objExportBatchColumn_DatabaseDeleted;
                    }
                    if (ExportBatchColumnID > 0)
                    {
                        m_objExportBatchColumn = new CExportBatchColumn(ExportBatchColumnID);
                    }
                    else
                    {
                        m_objExportBatchColumn = new CExportBatchColumn();
                    }
                    m_objExportBatchColumn.DatabaseLoaded += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseSaved += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseDeleted += m_objExportBatchColumn_DatabaseDeleted;
                }
                return m_objExportBatchColumn;
            }
            set
            {
                // Same replacement steps as the other two related-object setters.
                if (m_objExportBatchColumn != null)
                {
                    m_objExportBatchColumn.DatabaseLoaded -= m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseSaved -= m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseDeleted -= m_objExportBatchColumn_DatabaseDeleted;
                }
                m_intExportBatchColumnID = (value != null) ? value.ExportBatchColumnID : 0;
                FnValuesUpdated = true;
                m_objExportBatchColumn = value;
                if (value != null)
                {
                    m_objExportBatchColumn.DatabaseLoaded += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseSaved += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseDeleted += m_objExportBatchColumn_DatabaseDeleted;
                }
            }
        }

        /// <summary>
        /// The list is filtered by this row's ID as it is at first access. If the ID changes later,
        /// for example when CanInsert assigns one, the cached list keeps the old filter until
        /// ClearObjects runs or null is assigned.
        /// </summary>
        public CExportBatchRunColumnLogEntryDailySummaryList ExportBatchRunColumnLogEntryDailySummaries
        {
            get
            {
                if (m_objExportBatchRunColumnLogEntryDailySummaries == null)
                {
                    m_objExportBatchRunColumnLogEntryDailySummaries = new CExportBatchRunColumnLogEntryDailySummaryList(CExportBatchRunColumnLogEntryDailySummaryList.FilterBy.ExportBatchRunExportBatchColumn, ExportBatchRunExportBatchColumnID);
                }
                return m_objExportBatchRunColumnLogEntryDailySummaries;
            }
            set
            {
                m_objExportBatchRunColumnLogEntryDailySummaries = value;
            }
        }

        /// <summary>
        /// Uses the same lazy loading and the same filter timing as
        /// ExportBatchRunColumnLogEntryDailySummaries.
        /// </summary>
        public CExportBatchRunColumnUpdateList ExportBatchRunColumnUpdates
        {
            get
            {
                if (m_objExportBatchRunColumnUpdates == null)
                {
                    m_objExportBatchRunColumnUpdates = new CExportBatchRunColumnUpdateList(CExportBatchRunColumnUpdateList.FilterBy.ExportBatchRunExportBatchColumn, ExportBatchRunExportBatchColumnID);
                }
                return m_objExportBatchRunColumnUpdates;
            }
            set
            {
                m_objExportBatchRunColumnUpdates = value;
            }
        }

        /// <summary>
        /// Each cached object is detached before its reference is dropped, so no handler of this
        /// entity stays attached to objects it no longer holds. base.ClearObjects runs last.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.DatabaseLoaded -= m_objExportBatchRun_DatabaseCommit;
                m_objExportBatchRun.DatabaseSaved -= m_objExportBatchRun_DatabaseCommit;
                m_objExportBatchRun.DatabaseDeleted -= m_objExportBatchRun_DatabaseDeleted;
                m_objExportBatchRun = null;
            }
            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                m_objLanvatiaEmployee = null;
            }
            if (m_objExportBatchColumn != null)
            {
                m_objExportBatchColumn.DatabaseLoaded -= m_objExportBatchColumn_DatabaseCommit;
                m_objExportBatchColumn.DatabaseSaved -= m_objExportBatchColumn_DatabaseCommit;
                m_objExportBatchColumn.DatabaseDeleted -= m_objExportBatchColumn_DatabaseDeleted;
                m_objExportBatchColumn = null;
            }
            m_objExportBatchRunColumnLogEntryDailySummaries = null;
            m_objExportBatchRunColumnUpdates = null;
            base.ClearObjects();
        }

        /// <summary>
        /// Saves only related objects that are already cached, in the order run, employee, column;
        /// an uncached relation is not loaded just to be saved. Each save raises DatabaseSaved,
        /// which copies the resulting ID into this entity's foreign key field.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.Save();
            }
            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.Save();
            }
            if (m_objExportBatchColumn != null)
            {
                m_objExportBatchColumn.Save();
            }
        }

        /// <summary>
        /// Runs on load or save of the cached run. It reads the ID from the cached field, not from
        /// sender.
        /// </summary>
        private void m_objExportBatchRun_DatabaseCommit(object sender, EventArgs e)
        {
            m_intExportBatchRunID = m_objExportBatchRun.ExportBatchRunID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Deletion of the related run leaves the foreign key at 0. The row's queries then pass 0
        /// to GetForeignKeyString.
        /// </summary>
        private void m_objExportBatchRun_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intExportBatchRunID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Same as the run handler, for the employee relation.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Same as the run handler, for the column relation.
        /// </summary>
        private void m_objExportBatchColumn_DatabaseCommit(object sender, EventArgs e)
        {
            m_intExportBatchColumnID = m_objExportBatchColumn.ExportBatchColumnID;
            FnValuesUpdated = true;
        }

        private void m_objExportBatchColumn_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intExportBatchColumnID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// A non-empty decoded TextValue wins. Otherwise Total is formatted by
        /// CExportBatch.FormatShiftNumber, which receives the run, the employee and the column's
        /// ExportDataTypeID. Reading these properties may load the related objects.
        /// </summary>
        public string GetDisplayValue
        {
            get
            {
                if (this.TextValue != "")
                    return this.TextValue;
                else
                    return CExportBatch.FormatShiftNumber(this.ExportBatchRun, this.LanvatiaEmployee, this.ExportBatchColumn.ExportDataTypeID, this.Total);
            }
        }

        /// <summary>
        /// Sets isLock on every daily summary linked to this row, on every instance of those
        /// summaries, on each LogEntryInstnace and on its start and end log entries, and calls Save
        /// on each one separately. If any Save throws, the loop stops there: items already handled
        /// have been through Save while this row's IsLocked is left unchanged.
        /// </summary>
        public void Lock(bool isLock)
        {
            foreach (CExportBatchRunColumnLogEntryDailySummary ExportBatchRunColumnLogEntryDailySummary in ExportBatchRunColumnLogEntryDailySummaries)
            {
                CLogEntryDailySummary LogEntryDailySummary = ExportBatchRunColumnLogEntryDailySummary.LogEntryDailySummary;

                //UPDATE LOG ENTRY DAILY SUMMARY LOCKED
                LogEntryDailySummary.IsLocked = isLock;
                // Each summary is saved before its instances are visited.
                LogEntryDailySummary.Save();

                foreach (CLogEntryDailySummaryInstance LogEntryDailySummaryInstance in LogEntryDailySummary.LogEntryDailySummaryInstances)
                {
                    CLogEntryInstance LogEntryInstance = LogEntryDailySummaryInstance.LogEntryInstnace;

                    //UPDATE LOG ENTRY INSTANCE LOCKED
                    LogEntryInstance.IsLocked = isLock;
                    LogEntryInstance.Save();

                    // Only a start or end log entry with a positive ID is changed and saved; a
                    // missing one is skipped.
                    if (LogEntryInstance.StartLogEntryID > 0)
                    {
                        CLogEntry StartLogEntry = LogEntryInstance.StartLogEntry;

                        //UPDATE START LOG ENTRY LOCKED
                        StartLogEntry.IsLocked = isLock;
                        StartLogEntry.Save();
                    }

                    if (LogEntryInstance.EndLogEntryID > 0)
                    {
                        CLogEntry EndLogEntry = LogEntryInstance.EndLogEntry;

                        //UPDATE END LOG ENTRY LOCKED
                        EndLogEntry.IsLocked = isLock;
                        EndLogEntry.Save();
                    }
                }
            }

            // This row is locked and saved last, after every linked record has been processed.
            this.IsLocked = isLock;
            this.Save();
        }
    }
}
