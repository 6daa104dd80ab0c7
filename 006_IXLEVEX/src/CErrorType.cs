/*
 * Maps one row of tblErrorType to an object. The constructor that takes an ID sets it and calls
 * the inherited Load. LoadFromDataTable copies the columns into fields, and the QueryFor methods
 * build the SQL text to check, load, insert, update and delete the row, each keyed on ErrorTypeID.
 * Description is read through ENCD.Decode and written into SQL through ENCD.Encode, while the
 * field keeps whatever was loaded or set. Three lists of rows filtered by this error type are
 * built on first read from ErrorTypeID and cached until ClearObjects drops them.
 */
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// An object representing the tblErrorType table in the data model..
    /// </summary>
    public class CErrorType : CEntityBase
    {
        #region Enums
        /// <summary>
        /// None = 0 is the "no field" value; the list classes in this document test their own
        /// Fields enum against None to decide whether to write an ORDER BY.
        /// </summary>
        public enum Fields
        {
            None = 0,
            ErrorTypeID,
            Description
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// No setter exists for this ID, so it changes only through the ID constructor,
        /// LoadFromDataTable or CanInsert.
        /// </summary>
        private int m_intErrorTypeID;
        private string m_strDescription;

        #endregion

        #region Related Table Variables

        private CLogEntryList m_objLogEntries;
        private CLogEntryInstanceList m_objLogEntryInstances;
        private CLanvatiaEmployeeErrorList m_objLanvatiaEmployeeErrors;
        #endregion

        #region Properties
        
        /// <summary>
        /// [Primary Key]
        /// </summary>
        public int ErrorTypeID
        {
            get { return m_intErrorTypeID; }
        }

        /// <summary>
        /// The getter decodes on every read; the setter stores the value as given and marks the
        /// object changed through FnValuesUpdated.
        /// </summary>
        public string Description
        {
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; FnValuesUpdated = true; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for new objects.
        /// </summary>
        public CErrorType() 
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CErrorType(int intErrorTypeID)
        {
            // The ID must be set before Load, because QueryForLoad builds its WHERE clause from
            // ErrorTypeID.
            m_intErrorTypeID = intErrorTypeID;
            Load();
        }

        /// <summary>
        /// Resets Description to an empty string, marks the object changed and drops the cached
        /// related lists, so none of them is left over from earlier data.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strDescription = "";


            FnValuesUpdated = true;
            ClearObjects();
        }

        #endregion

        #region Methods

        protected override bool CanInsert()
        {
            // Example: a new object with ID 0 takes the next free ID of tblErrorType, while an ID
            // already set, such as 7, is kept and the insert may go ahead because it is above
            // zero.
            if (ErrorTypeID == 0)
            {
                m_intErrorTypeID = m_objAccess.GetNextAvailableID("tblErrorType");
            }

            return ErrorTypeID > 0;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to 0 or an empty string; a non-null cell is unboxed or cast
            // directly, so it must already hold an int or a string.
            m_intErrorTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ErrorTypeID") ?? (int)0);
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [ErrorTypeID] FROM tblErrorType WHERE ([ErrorTypeID] = " + ErrorTypeID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblErrorType WHERE ([ErrorTypeID] = " + ErrorTypeID + ")";
        }

        protected override string QueryForInsert()
        {
            return "INSERT INTO tblErrorType ([ErrorTypeID], [Description]) " +
            "VALUES (" + m_intErrorTypeID + ", '" + ENCD.Encode(m_strDescription) + "')";
        }

        protected override string QueryForUpdate()
        {
            return "UPDATE tblErrorType SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE " + 
            "([ErrorTypeID] = " + ErrorTypeID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblErrorType WHERE ([ErrorTypeID] = " + ErrorTypeID + ")";
        }

        #endregion

        #region Related Tables Properties
        public CLogEntryList LogEntries
        {
            get
            {
                // Built on first read with the ErrorTypeID of that moment and then reused; if the
                // ID changes later, for example when CanInsert assigns one, the list still holds
                // the old ID's rows until ClearObjects runs.
                if (m_objLogEntries == null)
                {
                    m_objLogEntries = new CLogEntryList(CLogEntryList.FilterBy.ErrorType, this.ErrorTypeID);
                }

                return m_objLogEntries;
            }
            set { m_objLogEntries = value; }
        }

        public CLogEntryInstanceList LogEntryInstances
        {
            get
            {
                if (m_objLogEntryInstances == null)
                {
                    m_objLogEntryInstances = new CLogEntryInstanceList(CLogEntryInstanceList.FilterBy.ErrorType, this.ErrorTypeID);
                }

                return m_objLogEntryInstances;
            }
            set { m_objLogEntryInstances = value; }
        }

        public CLanvatiaEmployeeErrorList LanvatiaEmployeeErrors
        {
            get
            {
                if (m_objLanvatiaEmployeeErrors == null)
                {
                    m_objLanvatiaEmployeeErrors = new CLanvatiaEmployeeErrorList(CLanvatiaEmployeeErrorList.FilterBy.ErrorType, this.ErrorTypeID);
                }

                return m_objLanvatiaEmployeeErrors;
            }
            set { m_objLanvatiaEmployeeErrors = value; }
        }

        #endregion

        public override void ClearObjects()
        {
            // Nulling each cache makes the next read of that related property query the database
            // again.
            m_objLogEntries = null;
            m_objLogEntryInstances = null;
            m_objLanvatiaEmployeeErrors = null;
            base.ClearObjects();
        }

    }
}
