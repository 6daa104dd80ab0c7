/*
 * Represents one row of tblExportRoundingValue, holding a key, an export data type foreign key, a
 * decimal stored in the Description column, and two timestamps. ExportDataType is a cached related
 * object that is rebuilt when its ID differs from ExportDataTypeID; load, save and delete events
 * copy its ID back. ExportBatchColumns is a list, built on first read and filtered by this
 * record's key, and SaveForeign does not save it. The SQL overrides build their text from the
 * fields, writing the decimal in invariant-culture form.
 */
namespace IXLEVEX
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;

    public class CExportRoundingValue : CEntityBase
    {
        private int m_intExportRoundingValueID;

        private int m_intExportDataTypeID;

        /// <summary>
        /// Despite the Description name, this is a decimal. It is written with
        /// CultureInfo.InvariantCulture, so 0.05 becomes "0.05" in SQL under any current culture.
        /// </summary>
        private decimal m_dDescription;

        private DateTime m_dtLastDateModified;

        private DateTime m_dtLastDateSynchronised;


        /// <summary>
        /// Cached related object, null until ExportDataType is read or set; ClearObjects detaches
        /// it and drops it.
        /// </summary>
        private CExportDataType m_objExportDataType;

        /// <summary>
        /// Cached list of export batch columns, created on first read of ExportBatchColumns.
        /// </summary>
        private CExportBatchColumnList m_objExportBatchColumns;

        /// <summary>
        /// The getter rebuilds the cache when it is null or its ExportDataTypeID differs from the
        /// int field. A positive ID loads that type, while 0 or less gives a blank one, whose ID is
        /// copied back after it is saved.
        /// </summary>
        public CExportDataType ExportDataType
        {
            get
            {
                if ((m_objExportDataType == null) || (m_objExportDataType.ExportDataTypeID != ExportDataTypeID))
                {
                    if (m_objExportDataType != null)
                    {
                        m_objExportDataType.DatabaseLoaded -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                        m_objExportDataType.DatabaseSaved -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                        m_objExportDataType.DatabaseDeleted -= new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
                    }
                    if (ExportDataTypeID > 0)
                    {
                        m_objExportDataType = new CExportDataType(ExportDataTypeID);
                    }
                    else
                    {
                        m_objExportDataType = new CExportDataType();
                    }
                    m_objExportDataType.DatabaseLoaded += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                    m_objExportDataType.DatabaseSaved += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                    m_objExportDataType.DatabaseDeleted += new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
                }
                return m_objExportDataType;
            }
            set
            {
                if (m_objExportDataType != null)
                {
                    m_objExportDataType.DatabaseLoaded -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                    m_objExportDataType.DatabaseSaved -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                    m_objExportDataType.DatabaseDeleted -= new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
                }
                // Null sets the foreign key to 0; otherwise the object's current ID is copied,
                // which may still be 0 before it is saved.
                m_intExportDataTypeID = (value != null ? value.ExportDataTypeID : 0);
                FnValuesUpdated = true;
                m_objExportDataType = value;
                if (value != null)
                {
                    m_objExportDataType.DatabaseLoaded += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                    m_objExportDataType.DatabaseSaved += new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                    m_objExportDataType.DatabaseDeleted += new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// The list is built once, using the key value at the time of that read. It is not rebuilt
        /// when the key changes later, for example when CanInsert allocates one; only the setter or
        /// ClearObjects replaces it.
        /// </summary>
        public CExportBatchColumnList ExportBatchColumns
        {
            get
            {
                if (m_objExportBatchColumns == null)
                {
                    m_objExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportRoundingValue, ExportRoundingValueID);
                }
                return m_objExportBatchColumns;
            }
            set
            {
                m_objExportBatchColumns = value;
            }
        }

        public override void ClearObjects()
        {
            if (m_objExportDataType != null)
            {
                m_objExportDataType.DatabaseLoaded -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                m_objExportDataType.DatabaseSaved -= new EntityEventHandler(m_objExportDataType_DatabaseCommit);
                m_objExportDataType.DatabaseDeleted -= new EntityEventHandler(m_objExportDataType_DatabaseDeleted);
                m_objExportDataType = null;
            }

            // The list has no event handlers attached, so clearing the reference is enough; it is
            // rebuilt on the next read.
            m_objExportBatchColumns = null;

            base.ClearObjects();
        }

        /// <summary>
        /// Only the data type object is saved, and only if it was created; the column list is not
        /// saved here.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objExportDataType != null)
            {
                m_objExportDataType.Save();
            }

        }

        /// <summary>
        /// Used for both DatabaseLoaded and DatabaseSaved. It reads the ID from the cached field
        /// rather than from sender.
        /// </summary>
        private void m_objExportDataType_DatabaseCommit(object sender, EventArgs e)
        {
            m_intExportDataTypeID = m_objExportDataType.ExportDataTypeID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Sets the foreign key to 0, while the cached object stays until the next read or
        /// ClearObjects.
        /// </summary>
        private void m_objExportDataType_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intExportDataTypeID = 0;
            FnValuesUpdated = true;
        }


        public enum Fields
        {               
            None,
            ExportRoundingValueID,    
            ExportDataTypeID,    
            Description,    
            LastDateModified,    
            LastDateSynchronised,    
        }

        [DebuggerNonUserCode()]
        public int ExportRoundingValueID { get { return m_intExportRoundingValueID; } }

        [DebuggerNonUserCode()]
        public int ExportDataTypeID
        {
            get { return m_intExportDataTypeID; }
            set { m_intExportDataTypeID = value; FnValuesUpdated = true; }
        }

        [DebuggerNonUserCode()]
        public decimal Description
        {
            // Unlike the date properties, this value is stored and returned as is, with no
            // validation.
            get { return m_dDescription; }
            set { m_dDescription = value; FnValuesUpdated = true; }
        }

        [DebuggerNonUserCode()]
        public DateTime LastDateModified
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

        [DebuggerNonUserCode()]
        public DateTime LastDateSynchronised
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

        public CExportRoundingValue() : base()
        {
        }

        public CExportRoundingValue(int intExportRoundingValueID)
        {
            m_intExportRoundingValueID = intExportRoundingValueID;

            Load();
        }

        /// <summary>
        /// Resets every column except the key. Through ClearObjects it also drops both the data
        /// type object and the column list.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intExportDataTypeID = 0;
            m_dDescription = 0;
            m_dtLastDateModified = DateTime.MinValue;
            m_dtLastDateSynchronised = DateTime.MinValue;
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// A key of 0 is replaced by GetNextAvailableID for tblExportRoundingValue. Insert proceeds
        /// only if the key ends up positive.
        /// </summary>
        protected override bool CanInsert()
        {
            if (ExportRoundingValueID == 0)
            {
                m_intExportRoundingValueID = m_objAccess.GetNextAvailableID("tblExportRoundingValue");
            }
            return ExportRoundingValueID > 0;
        }

        /// <summary>
        /// When a cell value is null, the fields fall back to 0, 0m or DateTime.MinValue.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intExportRoundingValueID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportRoundingValueID") ?? 0);
            m_intExportDataTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportDataTypeID") ?? 0);
            m_dDescription = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? 0m);
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? DateTime.MinValue);
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? DateTime.MinValue);
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [ExportRoundingValueID] FROM tblExportRoundingValue WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblExportRoundingValue WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")";
        }

        /// <summary>
        /// Description is written unquoted as a number, while both dates are quoted strings from
        /// GetValidDateTimeString. The column and value lists must stay in the same order.
        /// </summary>
        protected override string QueryForInsert()
        {
            return "INSERT INTO tblExportRoundingValue" +
                " ([ExportRoundingValueID], " +
                "[ExportDataTypeID], " +
                "[Description], " +
                "[LastDateModified], " +
                "[LastDateSynchronised])" +
                " VALUES (" +
                m_intExportRoundingValueID + ", " +
                m_objAccess.GetForeignKeyString(m_intExportDataTypeID) + ", " +
                m_dDescription.ToString(CultureInfo.InvariantCulture) + ", " +
                "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        /// <summary>
        /// Updates all columns except the key, matching the row by the current
        /// ExportRoundingValueID.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "UPDATE tblExportRoundingValue SET" +
                " [ExportDataTypeID] = " + m_objAccess.GetForeignKeyString(m_intExportDataTypeID) + ", " +
                "[Description] = " + m_dDescription.ToString(CultureInfo.InvariantCulture) + ", " +
                "[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                "[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "'" +
                " WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")";
        }

        /// <summary>
        /// Deletes by key only; the export batch columns that filter on this ID are not touched.
        /// </summary>
        protected override string QueryForDelete()
        {
            return "DELETE FROM tblExportRoundingValue WHERE ([ExportRoundingValueID] = " + ExportRoundingValueID + ")";
        }
    }
}
