using System;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// Split-lunch option entity stored in tblSplitLunch_Option. Its Description is encoded for
    /// storage and decoded when read.
    /// </summary>
    public class CSplitLunch_Option : CEntityBase
    {
        #region Private Members

        /// <summary>
        /// Primary Key
        /// </summary>
        private int m_intSplitLunch_OptionID;
        private String m_strDescription;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        
        private CShiftList m_objShifts;

        #endregion

        public enum Fields
        {
            None,
            SplitLunch_OptionID,
            Description,
            LastDateModified,
            LastDateSynchronised
        }

        #region Public Properties

        /// <summary>
        /// Primary Key
        /// </summary>
        public int SplitLunch_OptionID
        {
            get { return m_intSplitLunch_OptionID; }
        }

        public String Description
        {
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
        /// <summary>
        /// Shifts load lazily, filtered by this option's ID, on first access and stay cached until
        /// ClearObjects. Before an insert the ID is 0.
        /// </summary>
        public CShiftList Shifts
        {
            get 
            {
                if (m_objShifts == null)
                    m_objShifts = new CShiftList(CShiftList.FilterBy.SplitLunch_Option, SplitLunch_OptionID);
                return m_objShifts;
            }

            set { m_objShifts = value; }
        }


        #endregion

        #region Public Functions

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CSplitLunch_Option()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="intSplitLunch_OptionID">
        /// Primary Key
        /// </param>
        public CSplitLunch_Option(int intSplitLunch_OptionID)
        {
            // The key has to be assigned before Load, because QueryForLoad reads
            // SplitLunch_OptionID.
            m_intSplitLunch_OptionID = intSplitLunch_OptionID;
            Load();
        }

        /// <summary>
        /// assigns initial values of fields to what they are /suppose/ to be
        /// </summary>
        protected override void InitializeValues()
        {
            m_strDescription = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            // A reset marks the values as changed so a save persists them, and drops the cached
            // Shifts list.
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
            if (SplitLunch_OptionID == 0) m_intSplitLunch_OptionID = m_objAccess.GetNextAvailableID("tblSplitLunch_Option");

            return (SplitLunch_OptionID > 0);
        }

        /// <summary>
        /// Loads data from the specified DataTable Row
        /// Be sure that the DataSource has a Datatype conversion known by this Function
        /// </summary>
        /// <param name="dtDataSource">Specified DataTable</param>
        /// <param name="intIndex">Index/Row in the datatable</param>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Null cells default to 0, an empty string or DateTime's default value. A column of
            // another type makes the cast throw.
            m_intSplitLunch_OptionID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_OptionID") ?? 0);
            m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }

        /// <summary>
        /// Returns query to check if the specified record is existed
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForCheckExists()
        {
            return "SELECT [SplitLunch_OptionID] FROM tblSplitLunch_Option WHERE ([SplitLunch_OptionID] = " + SplitLunch_OptionID + ")";
        }

        /// <summary>
        /// Returns query to load data from database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForLoad()
        {
            return "SELECT * FROM tblSplitLunch_Option WHERE ([SplitLunch_OptionID] = " + SplitLunch_OptionID + ")";
        }

        /// <summary>
        /// Returns query to insert new data into database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForInsert()
        {
            return "INSERT INTO tblSplitLunch_Option ([SplitLunch_OptionID], [Description], [LastDateModified], [LastDateSynchronised]) " +
                 "VALUES (" + m_intSplitLunch_OptionID + ", '" + ENCD.Encode(m_strDescription) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        /// <summary>
        /// Returns query to update data to database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForUpdate()
        {
            // The WHERE clause uses the current ID, and the ID itself is never updated.
            return "UPDATE tblSplitLunch_Option SET [Description] = '" + ENCD.Encode(m_strDescription) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([SplitLunch_OptionID] = " + SplitLunch_OptionID + ")";
        }

        /// <summary>
        /// Returns query to delete data from database
        /// </summary>
        /// <returns>SQL query</returns>
        protected override String QueryForDelete()
        {
            return "DELETE FROM tblSplitLunch_Option WHERE ([SplitLunch_OptionID] = " + SplitLunch_OptionID + ")";
        }

        #endregion

        /// <summary>
        /// Clears the cached Shifts list before the base class clears its own state.
        /// </summary>
        public override void ClearObjects()
        {
            m_objShifts = null;
            base.ClearObjects();
        }
    }
}
