/*
 * Maps one row of tblGroupAllocationSubtractRate to a decimal Rate, two timestamps and a
 * GroupAllocationID foreign key, and returns the SELECT, INSERT, UPDATE and DELETE text that the
 * CEntityBase overrides hand back, each keyed on GroupAllocationSubtractRateID. The related
 * CGroupAllocation is cached in m_objGroupAllocation and hooked to its load, save and delete
 * events, so the foreign key follows whatever happens to that object. Every setter and handler
 * raises FnValuesUpdated. SaveForeign saves the cached allocation, and ClearObjects, which
 * InitializeValues also runs, unhooks and drops it.
 */
namespace IXLEVEX
{
    using System;
    using System.Data;
    using System.Diagnostics;

    /// <summary>
    /// Entity for one row of tblGroupAllocationSubtractRate; it keeps a lazily created
    /// CGroupAllocation in step with the GroupAllocationID foreign key.
    /// </summary>
    public class CGroupAllocationSubtractRate : CEntityBase
    {
        /// <summary>
        /// Cached related row; it stays null until GroupAllocation is read or set, and ClearObjects
        /// sets it back to null.
        /// </summary>
        private CGroupAllocation m_objGroupAllocation;
        /// <summary>
        /// Primary key; the property has no setter, so only the ID constructor, LoadFromDataTable
        /// and CanInsert change it.
        /// </summary>
        private int m_intGroupAllocationSubtractRateID;
        private int m_intGroupAllocationID;
        private decimal m_decRate;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;

        public enum Fields
        {
            None,
            GroupAllocationSubtractRateID,
            GroupAllocationID,
            Rate,
            LastDateModified,
            LastDateSynchronised
        }
        public CGroupAllocation GroupAllocation
        {
            get
            {
                // The cache is rebuilt when none exists or when GroupAllocationID was changed
                // directly after the cache was built. For example, if the key went from 3 to 7,
                // the next read creates CGroupAllocation(7).
                if (m_objGroupAllocation == null || m_objGroupAllocation.GroupAllocationID != GroupAllocationID)
                {
                    // The discarded object is unhooked first, so its later loads, saves or deletes
                    // no longer rewrite this entity's key.
                    if (m_objGroupAllocation != null)
                    {
                        m_objGroupAllocation.DatabaseLoaded -= this.m_objGroupAllocation_DatabaseCommit;
                        m_objGroupAllocation.DatabaseSaved -= this.m_objGroupAllocation_DatabaseCommit;
                        m_objGroupAllocation.DatabaseDeleted -= this.m_objGroupAllocation_DatabaseDeleted;
                    }
                    // A key of 0 or below gives a blank CGroupAllocation instead of one built from
                    // an ID.
                    if (GroupAllocationID > 0)
                    {
                        m_objGroupAllocation = new CGroupAllocation(GroupAllocationID);
                    }
                    else
                    {
                        m_objGroupAllocation = new CGroupAllocation();
                    }

                    // Hooks the new object so that a load or save copies its ID into the key and a
                    // delete resets the key to 0.
                    m_objGroupAllocation.DatabaseLoaded += this.m_objGroupAllocation_DatabaseCommit;
                    m_objGroupAllocation.DatabaseSaved += this.m_objGroupAllocation_DatabaseCommit;
                    m_objGroupAllocation.DatabaseDeleted += this.m_objGroupAllocation_DatabaseDeleted;
                }

                return m_objGroupAllocation;
            }
            set
            {
                if (m_objGroupAllocation != null)
                {
                    m_objGroupAllocation.DatabaseLoaded -= this.m_objGroupAllocation_DatabaseCommit;
                    m_objGroupAllocation.DatabaseSaved -= this.m_objGroupAllocation_DatabaseCommit;
                    m_objGroupAllocation.DatabaseDeleted -= this.m_objGroupAllocation_DatabaseDeleted;
                }

                // The key follows the assigned object: it takes that object's GroupAllocationID,
                // or 0 when the value is null.
                m_intGroupAllocationID = (value != null ? value.GroupAllocationID : 0);
                FnValuesUpdated = true;
                m_objGroupAllocation = value;

                if (value != null)
                {
                    m_objGroupAllocation.DatabaseLoaded += this.m_objGroupAllocation_DatabaseCommit;
                    m_objGroupAllocation.DatabaseSaved += this.m_objGroupAllocation_DatabaseCommit;
                    m_objGroupAllocation.DatabaseDeleted += this.m_objGroupAllocation_DatabaseDeleted;
                }
            }
        }

        /// <summary>
        /// Handlers are removed before the reference is dropped, so the old allocation keeps no
        /// delegate pointing back to this entity.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objGroupAllocation != null)
            {
                m_objGroupAllocation.DatabaseLoaded -= this.m_objGroupAllocation_DatabaseCommit;
                m_objGroupAllocation.DatabaseSaved -= this.m_objGroupAllocation_DatabaseCommit;
                m_objGroupAllocation.DatabaseDeleted -= this.m_objGroupAllocation_DatabaseDeleted;
                m_objGroupAllocation = null;
            }
            base.ClearObjects();
        }
        /// <summary>
        /// Only an allocation that has been read or assigned is saved; nothing happens while the
        /// cache is null.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objGroupAllocation != null) m_objGroupAllocation.Save();
        }
        /// <summary>
        /// Serves both DatabaseLoaded and DatabaseSaved: whatever ID the allocation holds after the
        /// load or save becomes this entity's key.
        /// </summary>
        private void m_objGroupAllocation_DatabaseCommit(object sender, EventArgs e)
        {
            m_intGroupAllocationID = m_objGroupAllocation.GroupAllocationID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// After the allocation is deleted the key becomes 0, but the cached object itself is kept.
        /// </summary>
        private void m_objGroupAllocation_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intGroupAllocationID = 0;
            FnValuesUpdated = true;
        }
        public int GroupAllocationSubtractRateID
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_intGroupAllocationSubtractRateID;
            }
        }
        public int GroupAllocationID
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_intGroupAllocationID;
            }
            [DebuggerNonUserCode()]
            set
            {
                m_intGroupAllocationID = value;
                FnValuesUpdated = true;
            }
        }
        public decimal Rate
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_decRate;
            }
            [DebuggerNonUserCode()]
            set
            {
                m_decRate = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// Both get and set pass the value through m_objAccess.GetValidDateTime, so reads and
        /// writes go through the same conversion.
        /// </summary>
        public DateTime LastDateModified
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_objAccess.GetValidDateTime(m_dtLastDateModified);
            }
            [DebuggerNonUserCode()]
            set
            {
                m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        public DateTime LastDateSynchronised
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);
            }
            [DebuggerNonUserCode()]
            set
            {
                m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        public CGroupAllocationSubtractRate()
        {
        }
        /// <summary>
        /// The key must be set before Load, because QueryForLoad and QueryForCheckExists embed
        /// GroupAllocationSubtractRateID.
        /// </summary>
        public CGroupAllocationSubtractRate(int intGroupAllocationSubtractRateID)
        {
            m_intGroupAllocationSubtractRateID = intGroupAllocationSubtractRateID;
            Load();
        }
        /// <summary>
        /// Resets every column except the primary key, marks the values updated, and drops the
        /// cached allocation through ClearObjects.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intGroupAllocationID = 0;
            m_decRate = 0;
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            FnValuesUpdated = true;
            this.ClearObjects();
        }
        /// <summary>
        /// A zero key is replaced by GetNextAvailableID for this table; insertion is allowed only
        /// if the key is then above 0.
        /// </summary>
        protected override bool CanInsert()
        {
            if (GroupAllocationSubtractRateID == 0)
            {
                m_intGroupAllocationSubtractRateID = m_objAccess.GetNextAvailableID("tblGroupAllocationSubtractRate");
            }
            return GroupAllocationSubtractRateID > 0;
        }
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell value falls back through ?? to 0, 0m or DateTime.MinValue. A non-null
            // value must already be exactly the cast type, because casting object to a value type
            // unboxes it.
            m_intGroupAllocationSubtractRateID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupAllocationSubtractRateID") ?? 0);
            m_intGroupAllocationID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupAllocationID") ?? 0);
            m_decRate = (decimal)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Rate") ?? 0m);
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }
        /// <summary>
        /// Selects only the key column, so the result just shows whether a row with this ID exists.
        /// </summary>
        protected override string QueryForCheckExists()
        {
            return "SELECT [GroupAllocationSubtractRateID] FROM tblGroupAllocationSubtractRate WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")";
        }
        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblGroupAllocationSubtractRate WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")";
        }
        protected override string QueryForInsert()
        {
            // The column list and the VALUES list are in the same order; the foreign key goes
            // through GetForeignKeyString and the dates become quoted strings from
            // GetValidDateTimeString.
            return "INSERT INTO tblGroupAllocationSubtractRate " +
                "([GroupAllocationSubtractRateID], [GroupAllocationID], [Rate], [LastDateModified], [LastDateSynchronised]) VALUES " +
                            "(" + m_intGroupAllocationSubtractRateID + ", " + m_objAccess.GetForeignKeyString(m_intGroupAllocationID) + ", " +
                             m_decRate + ", " +
                            "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                            "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }
        protected override string QueryForUpdate()
        {
            // Rate is written with the invariant culture, so its decimal separator is a dot
            // whatever the thread culture is.
            return "UPDATE tblGroupAllocationSubtractRate SET [GroupAllocationID] = " + m_objAccess.GetForeignKeyString(m_intGroupAllocationID) + ", " +
                                          "[Rate] = " + m_decRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                                          "[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                                          "[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' " +
                    "WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")";
        }
        protected override string QueryForDelete()
        {
            return "DELETE FROM tblGroupAllocationSubtractRate WHERE ([GroupAllocationSubtractRateID] = " + GroupAllocationSubtractRateID + ")";
        }
    }
}
