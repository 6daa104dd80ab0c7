/*
 * Represents one row of tblExportBatchColumnShiftType, loaded, inserted, updated and deleted
 * through SQL strings that the CEntityBase overrides build from the ID field. Constructing with an
 * ID sets that ID before Load(), so QueryForLoad selects the right row and LoadFromDataTable then
 * fills the fields. Description is encoded when written into insert and update SQL and decoded by
 * its getter. The dates pass through m_objAccess.GetValidDateTime both when set and when read. The
 * related CExportBatchColumnShiftList is built lazily on first access and dropped by ClearObjects.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CExportBatchColumnShiftType : CEntityBase
    {
        private int m_intExportBatchColumnShiftTypeID;
        private string m_strDescription;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;

        /// <summary>
        /// Cached child list. It stays null until ExportBatchColumnShifts is first read, and
        /// ClearObjects sets it back to null.
        /// </summary>
        private CExportBatchColumnShiftList m_objExportBatchColumnShifts;

        // Define Enum
        public enum Fields
        {
            /// <summary>
            /// None takes 0, so the other members follow in order as 1 to 4.
            /// </summary>
            None = 0,
            ExportBatchColumnShiftTypeID,
            Description,
            LastDateModified,
            LastDateSynchronised
        }

        /// <summary>
        /// The IDs of the seed rows of tblExportBatchColumnShiftType (General/Updates/vs1231.InsertStatements.cs).
        /// </summary>
        public enum ExportBatchColumnShiftTypeEnum
        {
            /// <summary>
            /// The numbering skips 4 to 6, so these values can't be used as contiguous indexes.
            /// </summary>
            NormalTime = 1,
            Company = 2,
            Employee = 3,
            ShortTime = 7,
            BonusTime = 8,
            TotalTime = 9,
            LeavePayTime = 10,
            LeaveUnpaidTime = 11
        }

 // Define Properties
        public int ExportBatchColumnShiftTypeID
        {
            get { return m_intExportBatchColumnShiftTypeID; }
        }
        public string Description
        {
            // Decoding happens on every read, so the field holds the encoded text that
            // LoadFromDataTable copies from the table.
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; FnValuesUpdated = true; }
        }
        public DateTime LastDateModified
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }
        public DateTime LastDateSynchronised
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

 // Load and New Functions
        public CExportBatchColumnShiftType()
            : base()
        { }
        /// <summary>
        /// The ID must be stored before Load() runs, because the load query's WHERE clause reads
        /// ExportBatchColumnShiftTypeID.
        /// </summary>
        public CExportBatchColumnShiftType(int intExportBatchColumnShiftTypeID)
        {
            // Record Variables
            m_intExportBatchColumnShiftTypeID = intExportBatchColumnShiftTypeID;

 // Initialise Variables
            Load();
        }

 // Parent Handling Overrides
        protected override void InitializeValues()
        {
            // The ID is not reset here, so the row identity survives a reset.
            m_strDescription = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();

 // Clear Parent Entries
            FnValuesUpdated = true;
            // Dropping the cached child list forces it to be rebuilt for the current ID on the
            // next access.
            ClearObjects();
        }
        protected override bool CanInsert()
        {
            // An ID of 0 means none has been assigned yet, so the next free ID is fetched from the
            // table. For example, a fetched 12 becomes the key, and the check below returns true.
            if (this.ExportBatchColumnShiftTypeID == 0)
                this.m_intExportBatchColumnShiftTypeID = 
                    m_objAccess.GetNextAvailableID("tblExportBatchColumnShiftType");

            // Insertion is allowed only when the ID is positive, so a lookup that yields 0 or less
            // blocks the insert.
            return this.ExportBatchColumnShiftTypeID > 0;
        }
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Each null cell falls back to a default: 0, an empty string or new DateTime(), which
            // is DateTime.MinValue.
            this.m_intExportBatchColumnShiftTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnShiftTypeID") ?? 0);
            this.m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            this.m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            this.m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }

 // Query Overrides for Entity Data Layer
        protected override string QueryForCheckExists()
        { return "SELECT [ExportBatchColumnShiftTypeID] FROM tblExportBatchColumnShiftType WHERE ([ExportBatchColumnShiftTypeID] = " + this.ExportBatchColumnShiftTypeID + ")"; }
        protected override string QueryForLoad()
        { return "SELECT * FROM tblExportBatchColumnShiftType WHERE ([ExportBatchColumnShiftTypeID] = " + this.ExportBatchColumnShiftTypeID + ")"; }
        protected override string QueryForInsert()
        {
            // The ID is written explicitly, so CanInsert must have run first to assign it.
            // Description goes in encoded, matching the decode in its getter.
            return "INSERT INTO tblExportBatchColumnShiftType " +
                   "([ExportBatchColumnShiftTypeID], [Description], [LastDateModified], [LastDateSynchronised]) " +
                   "VALUES (" + m_intExportBatchColumnShiftTypeID + ", " +
                   "'" + ENCD.Encode(m_strDescription) + "', " +
                   "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                   "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }
        /// <summary>
        /// Only the three data columns are changed. The ID serves solely as the WHERE key.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "UPDATE tblExportBatchColumnShiftType SET " +
                   "[Description] = '" + ENCD.Encode(m_strDescription) + "', " +
                   "[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                   "[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' " +
                   "WHERE ([ExportBatchColumnShiftTypeID] = " + this.ExportBatchColumnShiftTypeID + ")";
        }
        protected override string QueryForDelete()
        { return "DELETE FROM tblExportBatchColumnShiftType WHERE ([ExportBatchColumnShiftTypeID] = " + this.ExportBatchColumnShiftTypeID + ")"; }
 
 // Child Handling Functions
        public CExportBatchColumnShiftList ExportBatchColumnShifts
        {
            get
            {
                // The list is filtered by the ID held at first access and then reused until
                // ClearObjects or the setter replaces it.
                if (m_objExportBatchColumnShifts == null)
                    m_objExportBatchColumnShifts = new CExportBatchColumnShiftList(CExportBatchColumnShiftList.FilterBy.ExportBatchColumnShiftType, ExportBatchColumnShiftTypeID);

                return m_objExportBatchColumnShifts;
            }
            set { m_objExportBatchColumnShifts = value; }
        }
        public override void ClearObjects()
        {
            // This clears this class's child before the base clears its own objects.
            m_objExportBatchColumnShifts = null;
            base.ClearObjects();
        }

 // General Functions
        public override bool Equals(object obj)
        {
            // Two instances are equal when their IDs match. This means two unsaved objects, both
            // with ID 0, compare equal.
            return obj is CExportBatchColumnShiftType && ExportBatchColumnShiftTypeID == (obj as CExportBatchColumnShiftType).ExportBatchColumnShiftTypeID;
        }
        public static bool Equals(CExportBatchColumnShiftType left, CExportBatchColumnShiftType right)
        {
            // Both null gives true, one null gives false, and otherwise the IDs are compared as in
            // the instance Equals.
            if (left == null && right == null) return true;
            else if (left == null || right == null) return false;
            return left.ExportBatchColumnShiftTypeID == right.ExportBatchColumnShiftTypeID;
        }
    }
}
