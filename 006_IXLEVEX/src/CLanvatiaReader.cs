/*
 * Holds one tblLanvatiaReader row in fields and supplies the record-specific parts that
 * CEntityBase works with. These are default values, loading from a DataTable row, ID allocation
 * before insert, and the SQL text for the exists check, load, insert, update and delete, each
 * keyed on LanvatiaReaderID. Dates pass through GetValidDateTime on both read and write, and the
 * name goes through ENCD. Constructing with an ID stores it and calls Load at once.
 */
using System;
using IXLEVEX;
using System.Data;
using System.Globalization;

namespace IXLEVEX
{
    /// <summary>
    /// One clock reader row in tblLanvatiaReader; every setter except the ID marks the entity as
    /// changed.
    /// </summary>
    public class CLanvatiaReader : CEntityBase
    {
        /// <summary>
        /// Matches the columns named in the queries below, with None first.
        /// </summary>
        public enum Fields
        {
            None,
            LanvatiaReaderID,
            ClockSystemID,
            Name,
            Synchronize255Fields,
            Disabled,
            LastDateModified,
            LastDateSynchronised,
            IsDisabled,
            AutoSetMinuteLimit
        }

        #region Setable Properties
        /// <summary>
        /// Has no setter. It changes only when a row is loaded or when CanInsert assigns the next
        /// free ID.
        /// </summary>
        private int m_intLanvatiaReaderID;
        [System.Diagnostics.DebuggerNonUserCode]
        public int LanvatiaReaderID
        {
            get { return m_intLanvatiaReaderID; }
        }

        private int m_intClockSystemID;
        [System.Diagnostics.DebuggerNonUserCode]
        public int ClockSystemID
        {
            get { return m_intClockSystemID; }
            set { m_intClockSystemID = value; this.FnValuesUpdated = true; }
        }

        /// <summary>
        /// Stored as it was set. The getter passes it through ENCD.Decode, and the SQL builders
        /// pass it through ENCD.Encode.
        /// </summary>
        private string m_strName;
        [System.Diagnostics.DebuggerNonUserCode]
        public string Name
        {
            get { return ENCD.Decode(m_strName); }
            set { m_strName = value; this.FnValuesUpdated = true; }
        }

        private bool m_blnSynchronize255Fields;
        [System.Diagnostics.DebuggerNonUserCode]
        public bool Synchronize255Fields
        {
            get { return m_blnSynchronize255Fields; }
            set { m_blnSynchronize255Fields = value; this.FnValuesUpdated = true; }
        }

        private bool m_blnDisabled;
        [System.Diagnostics.DebuggerNonUserCode]
        public bool Disabled
        {
            get { return m_blnDisabled; }
            set { m_blnDisabled = value; this.FnValuesUpdated = true; }
        }

        /// <summary>
        /// Both get and set go through GetValidDateTime, so the stored value and the returned value
        /// are both what that method makes of them.
        /// </summary>
        private DateTime m_dtLastDateModified;
        [System.Diagnostics.DebuggerNonUserCode]
        public DateTime LastDateModified
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); this.FnValuesUpdated = true; }
        }

        private DateTime m_dtLastDateSynchronised;
        [System.Diagnostics.DebuggerNonUserCode]
        public DateTime LastDateSynchronised
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); this.FnValuesUpdated = true; }
        }

        private bool m_blnIsDisabled;
        [System.Diagnostics.DebuggerNonUserCode]
        public bool IsDisabled
        {
            get { return m_blnIsDisabled; }
            set { m_blnIsDisabled = value; this.FnValuesUpdated = true; }
        }

        private double m_dblAutoSetMinuteLimit;
        [System.Diagnostics.DebuggerNonUserCode]
        public double AutoSetMinuteLimit
        {
            get { return m_dblAutoSetMinuteLimit; }
            set { m_dblAutoSetMinuteLimit = value; this.FnValuesUpdated = true; }
        }

        #endregion
        
        #region Constructors
        /// <summary>
        /// Leaves every field at its language default (0, false, a null name, DateTime.MinValue)
        /// and does not call InitializeValues.
        /// </summary>
        public CLanvatiaReader()
        {
            //do nothing
        }

        /// <summary>
        /// The ID is stored before Load because every query builder below reads it.
        /// </summary>
        public CLanvatiaReader(int intLanvatiaReaderID)
        {
            m_intLanvatiaReaderID = intLanvatiaReaderID;
            Load();
        }
        #endregion

        #region Implemented Methods

        /// <summary>
        /// Resets every field except the ID, marks the values as changed, and clears related
        /// objects through ClearObjects.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intClockSystemID = 0;
            m_strName = "";
            m_blnSynchronize255Fields = false;
            m_blnDisabled = false;
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            m_blnIsDisabled = false;
            m_dblAutoSetMinuteLimit = 0;
            this.FnValuesUpdated = true;
            this.ClearObjects();
        }

        /// <summary>
        /// With ID 0, GetNextAvailableID for tblLanvatiaReader supplies one, while a nonzero ID set
        /// earlier is kept. Insert is allowed only if the resulting ID is above 0, so a negative
        /// ID, or an allocated ID that is not positive, blocks it.
        /// </summary>
        protected override bool CanInsert()
        {
 	        if (this.LanvatiaReaderID == 0)
            {
                m_intLanvatiaReaderID = m_objAccess.GetNextAvailableID("tblLanvatiaReader");
            }
            return this.LanvatiaReaderID > 0;
        }

        /// <summary>
        /// A null from GetCellValueObject falls back to the default after ??. The int, string,
        /// DateTime and double fields use unboxing casts, which throw InvalidCastException if the
        /// cell holds any other type. The three flags use Convert.ToBoolean, which also accepts
        /// numbers, where nonzero gives true.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intLanvatiaReaderID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaReaderID") ?? 0);
            m_intClockSystemID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemID") ?? 0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_blnSynchronize255Fields = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Synchronize255Fields") ?? false);
            m_blnDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Disabled") ?? false);
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
            m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false);
            m_dblAutoSetMinuteLimit = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AutoSetMinuteLimit") ?? 0d);
        }

        /// <summary>
        /// Only the ID column is selected, which is enough to tell whether the row is present.
        /// </summary>
        protected override string QueryForCheckExists()
        {
            return "SELECT [LanvatiaReaderID] FROM tblLanvatiaReader WHERE ([LanvatiaReaderID] = " + this.LanvatiaReaderID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLanvatiaReader WHERE ([LanvatiaReaderID] = " + this.LanvatiaReaderID + ")";
        }

        protected override string QueryForInsert()
        {
            // The double is formatted with the invariant culture, so the decimal separator is always
            // a point.
            return "INSERT INTO tblLanvatiaReader ([LanvatiaReaderID], [ClockSystemID], [Name], [Synchronize255Fields], [Disabled], [LastDateModified], [LastDateSynchronised], [IsDisabled], [AutoSetMinuteLimit]) " +
                "VALUES (" + m_intLanvatiaReaderID + ", " + m_intClockSystemID + ", '" + ENCD.Encode(m_strName) + "', " + CAccess.GetBooleanString(m_blnSynchronize255Fields) + ", " + CAccess.GetBooleanString(m_blnDisabled) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ", " + m_dblAutoSetMinuteLimit.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// The ID is not in the SET list; it only picks the row in WHERE. Dates are quoted, while
        /// flags and numbers are not, and the double uses the invariant culture as in the insert.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "UPDATE tblLanvatiaReader SET [ClockSystemID] = " + m_intClockSystemID + ", [Name] = '" + ENCD.Encode(m_strName) + "', [Synchronize255Fields] = " + CAccess.GetBooleanString(m_blnSynchronize255Fields) + ", [Disabled] = " + CAccess.GetBooleanString(m_blnDisabled) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', [IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + ", [AutoSetMinuteLimit] = " + m_dblAutoSetMinuteLimit.ToString(CultureInfo.InvariantCulture) + " WHERE ([LanvatiaReaderID] = " + this.LanvatiaReaderID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblLanvatiaReader WHERE ([LanvatiaReaderID] = " + this.LanvatiaReaderID + ")";
        }
 
        #endregion

        /// <summary>
        /// Adds nothing to the base behaviour. InitializeValues calls it as part of a reset.
        /// </summary>
        public override void ClearObjects()
        {
            base.ClearObjects();
        }
    }
}
