/*
 * Represents one row of tblShiftGroup, keyed by a shift ID and a group ID, with an enabled flag
 * and two timestamps. The two IDs are the key state; the Shift and Group properties build the
 * related objects lazily and stay subscribed to their load, save and delete events, which copy the
 * object's ID back or reset it to 0. The non-key values go through the insert and update
 * statements, while every WHERE clause uses only the ID pair. Both IDs must therefore be set
 * before a load, update or delete, and both must be positive before an insert.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CShiftGroup : CEntityBase
    {
        #region Variables

        /// <summary>
        /// Cached related shift. The Shift getter replaces it whenever its ShiftID no longer
        /// matches m_intShiftID.
        /// </summary>
        private CShift m_objShift;
        private CGroup m_objGroup;
        /// <summary>
        /// The shift key that the queries use; the cached object is derived from it.
        /// </summary>
        private int m_intShiftID;
        private int m_intGroupID;
        /// <summary>
        /// Non-key columns, written by both QueryForInsert and QueryForUpdate.
        /// </summary>
        private bool m_blnisEnabled;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;

        #endregion

        #region Attributes

        public CShift Shift
        {
            get
            {
                // Rebuild when nothing is cached or the cached shift's ID differs from the key.
                // For example, with key 8 and a cached object holding 2, the old handlers are
                // detached and CShift(8) is loaded. A key of 0 or less gives an empty CShift().
                if (m_objShift == null || m_objShift.ShiftID != ShiftID)
                {
                    // Without detaching, the stale shift's later saves would still rewrite this
                    // row's ShiftID.
                    if (m_objShift != null)
                    {
                        m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
                        m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
                        m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
                    }
                    if (ShiftID > 0)
                        m_objShift = new CShift(ShiftID);
                    else
                        m_objShift = new CShift();

                    // Load and save copy the shift's ID into the key; delete zeroes it.
                    m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
                }

                return m_objShift;
            }
            set
            {
                if (m_objShift != null)
                {
                    m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
                }

                // Null clears the key to 0. Otherwise the key copies the shift's current ID, which
                // stays 0 for an unsaved shift until its save event fires the commit handler.
                m_intShiftID = value != null ? value.ShiftID : 0;
                FnValuesUpdated = true;

                m_objShift = value;

                if (value != null)
                {
                    m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
                }
            }
        }
        /// <summary>
        /// Same lazy-build and event pattern as Shift, keyed by GroupID.
        /// </summary>
        public CGroup Group
        {
            get
            {
                // Rebuilds when the cached group is missing or belongs to a different GroupID than
                // the key.
                if (m_objGroup == null || m_objGroup.GroupID != GroupID)
                {
                    if (m_objGroup != null)
                    {
                        m_objGroup.DatabaseLoaded -= new EntityEventHandler(m_objGroup_DatabaseCommit);
                        m_objGroup.DatabaseSaved -= new EntityEventHandler(m_objGroup_DatabaseCommit);
                        m_objGroup.DatabaseDeleted -= new EntityEventHandler(m_objGroup_DatabaseDeleted);
                    }
                    if (GroupID > 0)
                        m_objGroup = new CGroup(GroupID);
                    else
                        m_objGroup = new CGroup();

                    m_objGroup.DatabaseLoaded += new EntityEventHandler(m_objGroup_DatabaseCommit);
                    m_objGroup.DatabaseSaved += new EntityEventHandler(m_objGroup_DatabaseCommit);
                    m_objGroup.DatabaseDeleted += new EntityEventHandler(m_objGroup_DatabaseDeleted);
                }

                return m_objGroup;
            }
            set
            {
                if (m_objGroup != null)
                {
                    m_objGroup.DatabaseLoaded -= new EntityEventHandler(m_objGroup_DatabaseCommit);
                    m_objGroup.DatabaseSaved -= new EntityEventHandler(m_objGroup_DatabaseCommit);
                    m_objGroup.DatabaseDeleted -= new EntityEventHandler(m_objGroup_DatabaseDeleted);
                }

                m_intGroupID = value != null ? value.GroupID : 0;
                FnValuesUpdated = true;

                m_objGroup = value;

                if (value != null)
                {
                    m_objGroup.DatabaseLoaded += new EntityEventHandler(m_objGroup_DatabaseCommit);
                    m_objGroup.DatabaseSaved += new EntityEventHandler(m_objGroup_DatabaseCommit);
                    m_objGroup.DatabaseDeleted += new EntityEventHandler(m_objGroup_DatabaseDeleted);
                }
            }
        }

        #endregion

        #region Object Methods

        /// <summary>
        /// Drops both cached objects after unhooking their events; ShiftID and GroupID are kept, so
        /// the next property read reloads from them.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objShift != null)
            {
                m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
                m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
                m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
                m_objShift = null;
            }
            if (m_objGroup != null)
            {
                m_objGroup.DatabaseLoaded -= new EntityEventHandler(m_objGroup_DatabaseCommit);
                m_objGroup.DatabaseSaved -= new EntityEventHandler(m_objGroup_DatabaseCommit);
                m_objGroup.DatabaseDeleted -= new EntityEventHandler(m_objGroup_DatabaseDeleted);
                m_objGroup = null;
            }

            base.ClearObjects();
        }
        /// <summary>
        /// Only objects already built through Shift or Group are saved. IDs set by the constructor
        /// or by loading alone cause no save.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objShift != null)
                m_objShift.Save();
            if (m_objGroup != null)
                m_objGroup.Save();
        }

        #endregion

        #region Object Events

        /// <summary>
        /// Copies the shift's ID after it loads or saves, so the link follows the shift's ID.
        /// </summary>
        private void m_objShift_DatabaseCommit(object sender, EventArgs e)
        {
            m_intShiftID = m_objShift.ShiftID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// A deleted shift leaves this link pointing at no shift (0).
        /// </summary>
        private void m_objShift_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intShiftID = 0;
            FnValuesUpdated = true;
        }

        private void m_objGroup_DatabaseCommit(object sender, EventArgs e)
        {
            m_intGroupID = m_objGroup.GroupID;
            FnValuesUpdated = true;
        }

        private void m_objGroup_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intGroupID = 0;
            FnValuesUpdated = true;
        }

        #endregion

        #region Values

        /// <summary>
        /// Read-only. It changes only through the constructor, the Shift setter, LoadFromDataTable
        /// and the shift's events.
        /// </summary>
        public int ShiftID
        {
            get { return m_intShiftID; }
        }

        public int GroupID
        {
            get { return m_intGroupID; }
        }

        /// <summary>
        /// Every setter here marks the values updated, even when the new value equals the old one.
        /// </summary>
        public bool isEnabled
        {
            get { return m_blnisEnabled; }
            set { m_blnisEnabled = value; FnValuesUpdated = true; }
        }

        /// <summary>
        /// Both reads and writes pass through GetValidDateTime, so the stored field and the
        /// returned value are both filtered by it.
        /// </summary>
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

        #endregion

        #region Constructors 

        public CShiftGroup()
            : base()
        {
        }

        /// <summary>
        /// The key pair is stored before Load is called, because the load query's WHERE clause is
        /// built from it.
        /// </summary>
        public CShiftGroup(int intShiftID, int intGroupID)
        {
            m_intShiftID = intShiftID;
            m_intGroupID = intGroupID;
            Load();
        }

        #endregion

        #region Object Functions

        /// <summary>
        /// Resets the flag and both timestamps to their defaults and drops the cached objects. The
        /// ID keys are left unchanged.
        /// </summary>
        protected override void InitializeValues()
        {
            m_blnisEnabled = false;
            m_dtLastDateModified = default(DateTime);
            m_dtLastDateSynchronised = default(DateTime);
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// For example, a row whose group has not yet been saved (GroupID 0) is refused.
        /// </summary>
        protected override bool CanInsert()
        {
            return this.ShiftID > 0 && this.GroupID > 0;
        }

        /// <summary>
        /// Null cells fall back to 0, false or default(DateTime). The int and DateTime casts unbox,
        /// so the cell must already hold exactly that type. isEnabled instead goes through
        /// Convert.ToBoolean, which accepts any convertible value.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0) ;
            m_intGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupID") ?? 0) ;
            m_blnisEnabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isEnabled") ?? false) ;
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(DateTime)) ;
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(DateTime)) ;
        }

        #region SQL Statements

        /// <summary>
        /// The ID pair is the row's identity: only these two columns are checked.
        /// </summary>
        protected override string QueryForCheckExists()
        {
            return "SELECT [ShiftID], [GroupID] FROM tblShiftGroup " +
            "WHERE ([ShiftID] = " + this.ShiftID + ") AND ([GroupID] = " + this.GroupID + ")";
        }
        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblShiftGroup " +
            "WHERE ([ShiftID] = " + this.ShiftID + ") AND ([GroupID] = " + this.GroupID + ")";
        }
        /// <summary>
        /// The date values are wrapped in quotes, while the boolean string from GetBooleanString is
        /// inserted bare.
        /// </summary>
        protected override string QueryForInsert()
        {
            return "INSERT INTO tblShiftGroup ([ShiftID], [GroupID], [isEnabled], [LastDateModified], [LastDateSynchronised]) VALUES (" +
            m_intShiftID + ", " + m_intGroupID + ", " + CAccess.GetBooleanString(m_blnisEnabled) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }
        /// <summary>
        /// Only the non-key columns are set; the ID pair selects the row and cannot be changed by
        /// an update.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "UPDATE tblShiftGroup SET [isEnabled] = " + CAccess.GetBooleanString(m_blnisEnabled) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([ShiftID] = " + this.ShiftID + ") AND ([GroupID] = " + this.GroupID + ")";
        }
        protected override string QueryForDelete()
        {
            return "DELETE FROM tblShiftGroup WHERE ([ShiftID] = " + this.ShiftID + ") AND ([GroupID] = " + this.GroupID + ")";
        }

        #endregion

        #endregion

        #region CShiftGroup.Fields *Generated*

        /// <summary>
        /// Member names match the tblShiftGroup column names; None stands for no field.
        /// </summary>
        public enum Fields
        {
            None,
            ShiftID,
            GroupID,
            isEnabled,
            LastDateModified,
            LastDateSynchronised,
        }

        #endregion
    }
}
