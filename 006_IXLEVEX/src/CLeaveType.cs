/*
 * Represents one row of tblLeaveType as a CEntityBase entity, supplying the column mapping and the
 * SQL texts its overrides return. LoadFromDataTable reads a row into the private fields.
 * QueryForInsert, QueryForUpdate and QueryForDelete write those fields back, encoding text with
 * ENCD and formatting booleans and dates through CAccess. CanInsert obtains the next free
 * LeaveTypeID before an insert, because the insert query supplies the key itself. Three related
 * lists are fetched lazily by LeaveTypeID and cached until ClearObjects drops them.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// Identity is LeaveTypeID alone: both Equals methods compare only that key, and ToString shows
    /// the decoded Name.
    /// </summary>
    public class CLeaveType : CEntityBase
    {
        #region Private Members

        /// <summary>
        /// Primary Key
        /// </summary>
        private int m_intLeaveTypeID;
        /// <summary>
        /// CONSTRAINT[UC_Name] UNIQUE([Name])
        /// </summary>
        private String m_strName;
        /// <summary>
        /// The text fields hold the value as read from the table or as assigned; getters pass it
        /// through ENCD.Decode and the insert and update queries through ENCD.Encode.
        /// </summary>
        private String m_strDescription;
        private Boolean m_blnIsDisabled;
        private String m_strMethodNr;
        private int m_intLeaveLineNr;
        private String m_strLeaveType;
        private int m_intEarning;
        private Boolean m_blnUnpaidLeave;
        private Boolean m_blnIsIncludeForNormalHourCalculation;
        /// <summary>
        /// Both dates start as default(DateTime) and are passed through
        /// m_objAccess.GetValidDateTime on each get and set.
        /// </summary>
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        
        /// <summary>
        /// These three lists stay null until first read, and ClearObjects sets them back to null so
        /// the next read queries again.
        /// </summary>
        private CExportBatchColumnShiftList m_objExportBatchColumnShifts;
        private CLeaveList m_objLeaves;
        private CUserReportLeaveColumnList m_objUserReportLeaveColumns;

        #endregion

        /// <summary>
        /// None is the first member, so default(Fields) is None; the other members are spelled like
        /// the table columns used in the queries below.
        /// </summary>
        public enum Fields
        {
            None,
            LeaveTypeID,
            Name,
            Description,
            IsDisabled,
            MethodNr,
            LeaveLineNr,
            LeaveType,
            Earning,
            UnpaidLeave,
            IsIncludeForNormalHourCalculation,
            LastDateModified,
            LastDateSynchronised
        }

        #region Public Properties

        /// <summary>
        /// Primary Key
        /// </summary>
        public int LeaveTypeID
        {
            // There is no setter; the key is set only by the ID constructor, by CanInsert and by
            // LoadFromDataTable.
            get { return m_intLeaveTypeID; }
        }

        /// <summary>
        /// CONSTRAINT[UC_Name] UNIQUE([Name])
        /// </summary>
        public String Name
        {
            get { return ENCD.Decode(m_strName); }
            // The setter stores the text as given and raises FnValuesUpdated, as every setter here
            // does.
            set { m_strName = value; FnValuesUpdated = true; }
        }

        public String Description
        {
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; FnValuesUpdated = true; }
        }

        public Boolean IsDisabled
        {
            get { return m_blnIsDisabled; }
            set { m_blnIsDisabled = value; FnValuesUpdated = true; }
        }

        public String MethodNr
        {
            get { return ENCD.Decode(m_strMethodNr); }
            set { m_strMethodNr = value; FnValuesUpdated = true; }
        }

        public int LeaveLineNr
        {
            get { return m_intLeaveLineNr; }
            set { m_intLeaveLineNr = value; FnValuesUpdated = true; }
        }

        public String LeaveType
        {
            get { return ENCD.Decode(m_strLeaveType); }
            set { m_strLeaveType = value; FnValuesUpdated = true; }
        }

        public int Earning
        {
            get { return m_intEarning; }
            set { m_intEarning = value; FnValuesUpdated = true; }
        }

        public Boolean UnpaidLeave
        {
            get { return m_blnUnpaidLeave; }
            set { m_blnUnpaidLeave = value; FnValuesUpdated = true; }
        }

        public Boolean IsIncludeForNormalHourCalculation
        {
            get { return m_blnIsIncludeForNormalHourCalculation; }
            set { m_blnIsIncludeForNormalHourCalculation = value; FnValuesUpdated = true; }
        }

        public DateTime LastDateModified
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            // The value passes through GetValidDateTime before it is stored, and again on every
            // get.
            set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

        public DateTime LastDateSynchronised
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }
        public CExportBatchColumnShiftList ExportBatchColumnShifts
        {
            get 
            {
                // Built on first read from the LeaveTypeID at that moment and then cached. If the
                // key changes later, for example when CanInsert assigns one, the cached list keeps
                // the old filter until ClearObjects or the setter replaces it.
                if (m_objExportBatchColumnShifts == null)
                    m_objExportBatchColumnShifts = new CExportBatchColumnShiftList(CExportBatchColumnShiftList.FilterBy.LeaveType, LeaveTypeID);
                return m_objExportBatchColumnShifts;
            }

            // Assigning replaces the cached list without running any query.
            set { m_objExportBatchColumnShifts = value; }
        }


        #endregion

        #region Public Functions

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CLeaveType()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="intLeaveTypeID">
        /// Primary Key
        /// </param>
        public CLeaveType(int intLeaveTypeID)
        {
            // QueryForLoad builds its WHERE clause from LeaveTypeID, so the key is stored before
            // Load is called.
            m_intLeaveTypeID = intLeaveTypeID;
            Load();
        }

        /// <summary>
        /// assigns initial values of fields to what they are /suppose/ to be
        /// </summary>
        protected override void InitializeValues()
        {
            // Resets every column field except m_intLeaveTypeID, so the key is kept; the cached
            // lists are dropped by ClearObjects.
            m_strName = "";
            m_strDescription = "";
            m_blnIsDisabled = false;
            m_strMethodNr = "";
            m_intLeaveLineNr = 0;
            m_strLeaveType = "";
            m_intEarning = 0;
            m_blnUnpaidLeave = false;
            m_blnIsIncludeForNormalHourCalculation = false;
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            FnValuesUpdated = true;
            ClearObjects();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// checks before insert data
        /// </summary>
        /// <returns>Indicates that this object can proceed to insert method or not.</returns>
        protected override Boolean CanInsert()
        {
            /// trick to get the record id before insert
            if (LeaveTypeID == 0) m_intLeaveTypeID = m_objAccess.GetNextAvailableID("tblLeaveType");

            // A nonzero key is kept as it is, while a key of 0 is replaced by the next ID for
            // tblLeaveType, for example 12, which QueryForInsert then writes explicitly. Insertion
            // proceeds only for a positive key, so a result of 0 or less from GetNextAvailableID,
            // or a negative preset key, returns false.
            return (LeaveTypeID > 0);
        }

        /// <summary>
        /// Loads data from the specified DataTable Row
        /// Be sure that the DataSource has a Datatype conversion known by this Function
        /// </summary>
        /// <param name="dtDataSource">Specified DataTable</param>
        /// <param name="intIndex">Index/Row in the datatable</param>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to the value after ??. The (Int32), (String) and (DateTime)
            // casts unbox directly and throw InvalidCastException if the column holds another
            // type. The three booleans go through Convert.ToBoolean, so numeric 0 and 1 are also
            // accepted.
            m_intLeaveTypeID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveTypeID") ?? 0);
            m_strName = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_blnIsDisabled = (Boolean)(Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false));
            m_strMethodNr = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MethodNr") ?? "");
            m_intLeaveLineNr = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveLineNr") ?? 0);
            m_strLeaveType = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveType") ?? "");
            m_intEarning = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Earning") ?? 0);
            m_blnUnpaidLeave = (Boolean)(Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UnpaidLeave") ?? false));
            m_blnIsIncludeForNormalHourCalculation = (Boolean)(Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsIncludeForNormalHourCalculation") ?? false));
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }

        /// <summary>
        /// Returns query to check if the specified record is existed
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForCheckExists()
        {
            // Example: LeaveTypeID 7 gives SELECT [LeaveTypeID] FROM tblLeaveType WHERE
            // ([LeaveTypeID] = 7).
            return "SELECT [LeaveTypeID] FROM tblLeaveType WHERE ([LeaveTypeID] = " + LeaveTypeID + ")";
        }

        /// <summary>
        /// Returns query to load data from database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForLoad()
        {
            return "SELECT * FROM tblLeaveType WHERE ([LeaveTypeID] = " + LeaveTypeID + ")";
        }

        /// <summary>
        /// Returns query to insert new data into database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForInsert()
        {
            // The key is inserted explicitly, which is why CanInsert fills it first. Text values
            // are encoded and quoted, booleans are unquoted GetBooleanString literals, and dates
            // are GetValidDateTimeString text in quotes, all in the order of the column list.
            return "INSERT INTO tblLeaveType ([LeaveTypeID], [Name], [Description], [IsDisabled], [MethodNr], [LeaveLineNr], [LeaveType], [Earning], [UnpaidLeave], [IsIncludeForNormalHourCalculation], [LastDateModified], [LastDateSynchronised]) " +
                 "VALUES (" + m_intLeaveTypeID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ", '" + ENCD.Encode(m_strMethodNr) + "', " + m_intLeaveLineNr + ", '" + ENCD.Encode(m_strLeaveType) + "', " + m_intEarning + ", " + CAccess.GetBooleanString(m_blnUnpaidLeave) + ", " + CAccess.GetBooleanString(m_blnIsIncludeForNormalHourCalculation) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        /// <summary>
        /// Returns query to update data to database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForUpdate()
        {
            // Writes every column except the key, which only selects the row; each value is
            // formatted as in QueryForInsert.
            return "UPDATE tblLeaveType SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + ", [MethodNr] = '" + ENCD.Encode(m_strMethodNr) + "', [LeaveLineNr] = " + m_intLeaveLineNr + ", [LeaveType] = '" + ENCD.Encode(m_strLeaveType) + "', [Earning] = " + m_intEarning + ", [UnpaidLeave] = " + CAccess.GetBooleanString(m_blnUnpaidLeave) + ", [IsIncludeForNormalHourCalculation] = " + CAccess.GetBooleanString(m_blnIsIncludeForNormalHourCalculation) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([LeaveTypeID] = " + LeaveTypeID + ")";
        }

        /// <summary>
        /// Returns query to delete data from database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForDelete()
        {
            // Removes only the row whose key equals the current LeaveTypeID.
            return "DELETE FROM tblLeaveType WHERE ([LeaveTypeID] = " + LeaveTypeID + ")";
        }

        #endregion
        public CLeaveList Leaves
        {
            get 
            {
                // Same lazy, cached pattern as ExportBatchColumnShifts, filtered by LeaveType and
                // the key at first read.
                if (m_objLeaves == null)
                    m_objLeaves = new CLeaveList(CLeaveList.FilterBy.LeaveType, LeaveTypeID);
                return m_objLeaves;
            }

            set { m_objLeaves = value; }
        }
        public CUserReportLeaveColumnList UserReportLeaveColumns
        {
            get 
            {
                // Same lazy, cached pattern, filtered by LeaveType and the key at first read.
                if (m_objUserReportLeaveColumns == null)
                    m_objUserReportLeaveColumns = new CUserReportLeaveColumnList(CUserReportLeaveColumnList.FilterBy.LeaveType, LeaveTypeID);
                return m_objUserReportLeaveColumns;
            }

            set { m_objUserReportLeaveColumns = value; }
        }

        public override string ToString()
        {
            // Shows the decoded Name.
            return Name;
        }

        public override bool Equals(object obj)
        {
            // Only the key is compared, so two unsaved objects that both still have LeaveTypeID 0
            // are equal, and an instance of a class derived from CLeaveType matches through the is
            // test.
            return (obj is CLeaveType) && LeaveTypeID == (obj as CLeaveType).LeaveTypeID;
        }

        /// <summary>
        /// Two nulls are equal and a single null is unequal; otherwise only LeaveTypeID is
        /// compared, as in the instance Equals.
        /// </summary>
        public static bool Equals(CLeaveType left, CLeaveType right)
        {
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;
            return (left.LeaveTypeID == right.LeaveTypeID);
        }

        public override void ClearObjects()
        {
            // Dropping the caches makes each related list query again with the current LeaveTypeID
            // on its next read.
            m_objExportBatchColumnShifts = null;
            m_objLeaves = null;
            m_objUserReportLeaveColumns = null;
            // base.ClearObjects runs last, after this class's caches are released.
            base.ClearObjects();
        }
    }
}
