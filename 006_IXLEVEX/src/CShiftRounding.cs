/*
 * Maps one row of tblShiftRounding, a description and two timestamps keyed by ShiftRoundingID,
 * onto an entity that overrides CEntityBase hooks to supply its check, load, insert, update and
 * delete SQL. Setters record changes through FnValuesUpdated, and LoadFromDataTable copies one
 * DataTable row into the fields. Description is kept as set, encoded with CEncoder only while
 * building INSERT or UPDATE text, and decoded on every read. Eight lazily created CShiftList
 * collections list the shifts that refer to this rounding through different columns. ClearObjects
 * drops them so the next access queries again.
 */
using System;
using System.Data;
using System.Diagnostics;
using ENCD = IXLEVEX.CEncoder;


namespace IXLEVEX
{
    public class CShiftRounding : CEntityBase
    {
        /// <summary>
        /// Has no public setter; it is set only by the ID constructor, CanInsert and
        /// LoadFromDataTable.
        /// </summary>
        private int m_intShiftRoundingID;
        private string m_strDescription;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;

        public int ShiftRoundingID
        {
            [DebuggerNonUserCode()]
            get { return m_intShiftRoundingID; }
        }
        public string Description
        {
            // Decode runs on every read while the setter stores the value untouched, so a value
            // read back is the decoded form of what was stored.
            [DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strDescription); }
            [DebuggerNonUserCode()]
            set { m_strDescription = value;
                FnValuesUpdated = true;
            }
        }
        public DateTime LastDateModified
        {
            // Both getter and setter pass the value through GetValidDateTime, so it is normalised
            // on write and again on read.
            [DebuggerNonUserCode()]
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            [DebuggerNonUserCode()]
            set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        public DateTime LastDateSynchronised
        {
            [DebuggerNonUserCode()]
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            [DebuggerNonUserCode()]
            set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }

        #region CShiftRounding Functions
        // CONSTRUCTORS
        public CShiftRounding()
            : base()
        { }
        public CShiftRounding(int intShiftRoundingID)
            : base()
        {
            // The key is set before Load so that the ID-based load query selects this row.
            m_intShiftRoundingID = intShiftRoundingID; Load();
        }
        #endregion CShiftRounding Functions

        #region Data Access Methods
        // DATA ACCESS METHODS
        protected override void InitializeValues()
        {
            // Resets every field except the ID, marks the reset as a change through
            // FnValuesUpdated and drops the cached shift lists.
            m_strDescription = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            FnValuesUpdated = true;
            ClearObjects();
        }
        protected override bool CanInsert()
        {
            // An ID of 0 means none is assigned yet, so the next free ID for the table is fetched.
            // Insertion is allowed only when the result is positive.
            if (ShiftRoundingID == 0)
                m_intShiftRoundingID = m_objAccess.GetNextAvailableID("tblShiftRounding");

            return (ShiftRoundingID > 0);
        }
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to a default through ??; otherwise the cast unboxes, so the
            // cell must hold exactly an int, string or DateTime.
            m_intShiftRoundingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftRoundingID") ?? (int)0);
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }
        /// <summary>
        /// The int ID is concatenated directly; ID 12 gives WHERE ([ShiftRoundingID] = 12).
        /// </summary>
        protected override String QueryForCheckExists()
        { return "SELECT [ShiftRoundingID] FROM tblShiftRounding WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")"; }
        protected override String QueryForLoad()
        { return "SELECT * FROM tblShiftRounding WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")"; }
        protected override String QueryForInsert()
        {
            // Writes the ID held in the field, so a new entity relies on CanInsert having assigned
            // a nonzero ID first; both dates are quoted strings from GetValidDateTimeString.
            return "INSERT INTO tblShiftRounding " +
                  "([ShiftRoundingID], [Description], [LastDateModified], [LastDateSynchronised]) " +
                  "VALUES (" 
                    + m_intShiftRoundingID + ", "
                    + "'" + ENCD.Encode(m_strDescription) + "'" + ", "
                    + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "'" + ", "
                    + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "'" + ")";
        }
        protected override String QueryForUpdate()
        {
            // Rewrites every non-key column whether or not it changed; the key appears only in the
            // WHERE clause.
            return "UPDATE tblShiftRounding SET "
                  + "[Description] = '" + ENCD.Encode(m_strDescription) + "'" + ", "
                  + "[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "'" + ", "
                  + "[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "'"
                  + " WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")";
        }
        protected override String QueryForDelete()
        { return "DELETE FROM tblShiftRounding WHERE ([ShiftRoundingID] = " + ShiftRoundingID + ")"; }

        /// <summary>
        /// None comes first; the members after it match the table's column names one for one.
        /// </summary>
        public enum Fields
        { None,
          ShiftRoundingID, Description, LastDateModified, LastDateSynchronised }
        #endregion Data Access Methods

        /// <summary>
        /// Each cached list comes from a CShiftList filtered by one FilterBy member and this ID. It
        /// is not refreshed on its own, so it keeps the rows found at first access until
        /// ClearObjects or the setter replaces it.
        /// </summary>
        private CShiftList m_objShiftNormalTotalRoundings;
        public CShiftList ShiftNormalTotalRoundings
        {
            get
            {
                // The ID is read only when the list is created. A list built while the ID was 0
                // stays tied to 0 after CanInsert assigns a new ID, unless it is cleared.
                if (m_objShiftNormalTotalRoundings == null)
                    m_objShiftNormalTotalRoundings =
                        new CShiftList(CShiftList.FilterBy.NormalTotalRounding, ShiftRoundingID);

                return m_objShiftNormalTotalRoundings;
            }
            // Assigning null makes the next get run a fresh query.
            set { m_objShiftNormalTotalRoundings = value; }
        }

        private CShiftList m_objShiftOvertimeTotalRoundings;
        public CShiftList ShiftOvertimeTotalRoundings
        {
            get
            {
                if (m_objShiftOvertimeTotalRoundings == null)
                    m_objShiftOvertimeTotalRoundings =
                        new CShiftList(CShiftList.FilterBy.OvertimeTotalRounding, ShiftRoundingID);

                return m_objShiftOvertimeTotalRoundings;
            }
            set { m_objShiftOvertimeTotalRoundings = value; }
        }

        private CShiftList m_objFrom_Late_Shifts;
        /// <summary>
        /// This property and the other From_ and To_ lists follow the same lazy pattern, each with
        /// its own FilterBy member.
        /// </summary>
        public CShiftList From_Late_Shifts
        {
            get
            {
                if (m_objFrom_Late_Shifts == null)
                    m_objFrom_Late_Shifts =
                        new CShiftList(CShiftList.FilterBy.From_Late_ShiftRounding, ShiftRoundingID);

                return m_objFrom_Late_Shifts;
            }
            set { m_objFrom_Late_Shifts = value; }
        }

        private CShiftList m_objShiftFrom_LunchRoundings;
        public CShiftList ShiftFrom_LunchRoundings
        {
            get
            {
                if (m_objShiftFrom_LunchRoundings == null)
                    m_objShiftFrom_LunchRoundings =
                        new CShiftList(CShiftList.FilterBy.From_LunchRounding, ShiftRoundingID);

                return m_objShiftFrom_LunchRoundings;
            }
            set { m_objShiftFrom_LunchRoundings = value; }
        }

        private CShiftList m_objFrom_Shifts;
        public CShiftList From_Shifts
        {
            get
            {
                if (m_objFrom_Shifts == null)
                    m_objFrom_Shifts =
                        new CShiftList(CShiftList.FilterBy.From_ShiftRounding, ShiftRoundingID);

                return m_objFrom_Shifts;
            }
            set { m_objFrom_Shifts = value; }
        }

        private CShiftList m_objTo_Late_Shifts;
        public CShiftList To_Late_Shifts
        {
            get
            {
                if (m_objTo_Late_Shifts == null)
                    m_objTo_Late_Shifts =
                        new CShiftList(CShiftList.FilterBy.To_Late_ShiftRounding, ShiftRoundingID);

                return m_objTo_Late_Shifts;
            }
            set { m_objTo_Late_Shifts = value; }
        }

        private CShiftList m_objShiftTo_LunchRoundings;
        public CShiftList ShiftTo_LunchRoundings
        {
            get
            {
                if (m_objShiftTo_LunchRoundings == null)
                    m_objShiftTo_LunchRoundings =
                        new CShiftList(CShiftList.FilterBy.To_LunchRounding, ShiftRoundingID);

                return m_objShiftTo_LunchRoundings;
            }
            set { m_objShiftTo_LunchRoundings = value; }
        }

        private CShiftList m_objTo_Shifts;
        public CShiftList To_Shifts
        {
            get
            {
                if (m_objTo_Shifts == null)
                    m_objTo_Shifts =
                        new CShiftList(CShiftList.FilterBy.To_ShiftRounding, ShiftRoundingID);

                return m_objTo_Shifts;
            }
            set { m_objTo_Shifts = value; }
        }

        /// <summary>
        /// Nulls all eight cached lists, then lets the base class clear its own state;
        /// InitializeValues calls this, so a reset also drops the caches.
        /// </summary>
        public override void ClearObjects()
        {
            m_objShiftNormalTotalRoundings = null;
            m_objShiftOvertimeTotalRoundings = null;
            m_objFrom_Late_Shifts = null;
            m_objShiftFrom_LunchRoundings = null;
            m_objFrom_Shifts = null;
            m_objTo_Late_Shifts = null;
            m_objShiftTo_LunchRoundings = null;
            m_objTo_Shifts = null;

            base.ClearObjects();
        }
    }
}
