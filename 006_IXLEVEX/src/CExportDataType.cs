/*
 * Maps one row of tblExportDataType to an entity. It holds the ID, the description and two
 * timestamps, and supplies the SQL text that the CEntityBase base uses to check, load, insert,
 * update and delete that row. Every query finds the row by ExportDataTypeID, which is set only by
 * the int constructor, CanInsert or LoadFromDataTable. Two child lists, filtered by the same ID,
 * are built on first read and cached until ClearObjects drops them.
 */
using System;
using System.Data;


namespace IXLEVEX
{
    public class CExportDataType : CEntityBase
    {
        #region " Contains "

        /// <summary>
        /// Built on first read from the current ExportDataTypeID and then cached. If it is read
        /// while the ID is still 0, the list is built for 0 and kept until ClearObjects runs or the
        /// setter replaces it.
        /// </summary>
        public CExportBatchColumnList ExportBatchColumns
        {
            get
            {
                if (m_objExportBatchColumns == null)
                {
                    m_objExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.ExportDataType, this.ExportDataTypeID);
                }

                return m_objExportBatchColumns;
            }
            set
            {
                m_objExportBatchColumns = value;
            }
        }
        private CExportBatchColumnList m_objExportBatchColumns;

        /// <summary>
        /// Cached the same way as ExportBatchColumns, keyed on the ID at the moment of first read.
        /// </summary>
        public CExportRoundingValueList ExportRoundingValues
        {
            get
            {
                if (m_objExportRoundingValues == null)
                {
                    m_objExportRoundingValues = new CExportRoundingValueList(CExportRoundingValueList.FilterBy.ExportDataType, this.ExportDataTypeID);
                }

                return m_objExportRoundingValues;
            }
            set
            {
                m_objExportRoundingValues = value;
            }
        }
        private CExportRoundingValueList m_objExportRoundingValues;

        /// <summary>
        /// Drops both cached lists so the next read queries again with the current ID, then lets
        /// the base clear its own objects.
        /// </summary>
        public override void ClearObjects()
        {
            m_objExportBatchColumns = null;
            m_objExportRoundingValues = null;

            base.ClearObjects();
        }

        #endregion

        #region " Fields "

        /// <summary>
        /// Names the table's columns; None is the value for no field.
        /// </summary>
        public enum Fields
        {
            None,
            ExportDataTypeID,
            Description,
            LastDateModified,
            LastDateSynchronised
        }		


        #endregion

        #region " Properties "


        public int ExportDataTypeID
        {
            get { return m_intExportDataTypeID; }
        }
        private int m_intExportDataTypeID;

        public string Description
        {
            // The getter passes the stored text through ENCD.Decode, while the insert and update
            // queries pass it through ENCD.Encode before quoting it.
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; FnValuesUpdated = true;  }
        }
        private string m_strDescription;

        /// <summary>
        /// Both get and set pass the value through m_objAccess.GetValidDateTime, and setting it
        /// marks the entity as changed through FnValuesUpdated.
        /// </summary>
        public DateTime LastDateModified
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;  }
        }
        private DateTime m_dtLastDateModified;

        public DateTime LastDateSynchronised
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;  }
        }
        private DateTime m_dtLastDateSynchronised;


        #endregion

        #region " Constructors "

        public CExportDataType()
            : base()
        {
            // Do Nothing
        }

        /// <summary>
        /// Sets the key first because QueryForLoad builds its WHERE clause from ExportDataTypeID,
        /// then loads at once.
        /// </summary>
        public CExportDataType(int  intExportDataTypeID)
        {
            m_intExportDataTypeID = intExportDataTypeID;
            Load();
        }

        #endregion

        #region " CEntityBase Overrides "

        /// <summary>
        /// Resets every field except the ID to its default, where new DateTime() is
        /// DateTime.MinValue. It then flags the values as updated and drops the cached child lists.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strDescription = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();

            FnValuesUpdated = true;

            ClearObjects();
        }
        
        /// <summary>
        /// An ID of 0 means none is assigned yet, so the next free ID for tblExportDataType is
        /// taken. Insertion is allowed only when the resulting ID is positive, so a negative ID is
        /// kept and refused.
        /// </summary>
        protected override bool CanInsert()
        {
            if (ExportDataTypeID == 0)
            {
                m_intExportDataTypeID = m_objAccess.GetNextAvailableID("tblExportDataType");
	        }

            return (ExportDataTypeID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to the default. Otherwise the cast unboxes, so a column whose
            // stored type is not exactly int, string or DateTime throws InvalidCastException.
            m_intExportDataTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportDataTypeID") ?? 0);
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }
        
        protected override string QueryForCheckExists()
        {
            return "SELECT [ExportDataTypeID] FROM tblExportDataType WHERE ([ExportDataTypeID] = " + ExportDataTypeID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblExportDataType WHERE ([ExportDataTypeID] = " + ExportDataTypeID + ")";
        }

        protected override string QueryForInsert()
        {
            // The ID goes in unquoted, the description is encoded and put in single quotes, and
            // both dates go in as strings from GetValidDateTimeString.
            return "INSERT INTO tblExportDataType ([ExportDataTypeID], [Description], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intExportDataTypeID + ", '" + ENCD.Encode(m_strDescription) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        protected override string QueryForUpdate()
        {
            // Matches on the ID and does not set it, so this query cannot change the key.
            return "UPDATE tblExportDataType SET [Description] = '" + ENCD.Encode(m_strDescription) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([ExportDataTypeID] = " + ExportDataTypeID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblExportDataType WHERE ([ExportDataTypeID] = " + ExportDataTypeID + ")";
        }
        #endregion
    }
}
