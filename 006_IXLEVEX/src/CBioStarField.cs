/*
 * Maps one row of tblBioStarField to an entity object on top of CEntityBase. The overrides give
 * the base class SQL text for the existence check, load, insert, update and delete, each keyed on
 * BioStarFieldID, and LoadFromDataTable copies a result row into the fields. Property setters
 * store the value and set FnValuesUpdated. The related CLanvatiaCustomFieldBioStarFieldList is
 * created lazily from this record's ID and is discarded by ClearObjects.
 */
namespace IXLEVEX
{
    using System;
    using System.Data;
    using System.Diagnostics;

    public class CBioStarField : CEntityBase
    {
        /// <summary>
        /// Cached related list; stays null until LanvatiaCustomFieldBioStarFields is first read or
        /// assigned.
        /// </summary>
        private CLanvatiaCustomFieldBioStarFieldList m_objLanvatiaCustomFieldBioStarFields;
        private int m_intBioStarFieldID;
        private string m_strDescription;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;

        public enum Fields
        {
            None,
            BioStarFieldID,
            Description,
            LastDateModified,
            LastDateSynchronised
        }

        public CLanvatiaCustomFieldBioStarFieldList LanvatiaCustomFieldBioStarFields
        {
            get
            {
                if (m_objLanvatiaCustomFieldBioStarFields == null)
                {
                    // The list is built from the ID held at first access. If CanInsert or
                    // LoadFromDataTable later changes the ID, the cache keeps the old filter until
                    // ClearObjects resets it.
                    m_objLanvatiaCustomFieldBioStarFields = new CLanvatiaCustomFieldBioStarFieldList(CLanvatiaCustomFieldBioStarFieldList.FilterBy.BioStarField, BioStarFieldID);
                }

                return m_objLanvatiaCustomFieldBioStarFields;
            }
            set
            {
                m_objLanvatiaCustomFieldBioStarFields = value;
            }
        }

        public override void ClearObjects()
        {
            // Dropping the cache makes the next read query the related list again.
            m_objLanvatiaCustomFieldBioStarFields = null;
            base.ClearObjects();
        }
        public override string ToString()
        {
            return this.Description;
        }

        /// <summary>
        /// Two nulls count as equal and one null as unequal. Otherwise only the IDs are compared,
        /// so two unsaved records that both have ID 0 compare equal.
        /// </summary>
        public static bool Equals(CBioStarField left, CBioStarField right)
        {
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;

            return left.BioStarFieldID == right.BioStarFieldID;
        }
        /// <summary>
        /// Read-only to callers; only the ID constructor, CanInsert and LoadFromDataTable assign
        /// it.
        /// </summary>
        public int BioStarFieldID
        {
            [DebuggerNonUserCode()]
            get
            {
                return m_intBioStarFieldID;
            }
        }
        public string Description
        {
            [DebuggerNonUserCode()]
            get
            {
                // The field keeps the text as assigned; reads pass it through ENCD.Decode, and the
                // insert and update queries pass it through ENCD.Encode.
                return ENCD.Decode(m_strDescription);
            }
            [DebuggerNonUserCode()]
            set
            {
                m_strDescription = value;
                FnValuesUpdated = true;
            }
        }
        public DateTime LastDateModified
        {
            [DebuggerNonUserCode()]
            get
            {
                // Both the getter and the setter pass the value through GetValidDateTime, so the
                // stored and returned values go through the same conversion.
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
            set {
                m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        public CBioStarField()
        {
        }
        /// <summary>
        /// Stores the key first, because QueryForLoad builds its WHERE clause from BioStarFieldID.
        /// </summary>
        public CBioStarField(int intBioStarFieldID)
        {
            m_intBioStarFieldID = intBioStarFieldID;
            Load();
        }
        /// <summary>
        /// Resets every field except the ID, marks the object changed and drops the cached related
        /// list.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strDescription = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            FnValuesUpdated = true;
            this.ClearObjects();
        }
        protected override bool CanInsert()
        {
            // An ID of 0 means none has been assigned yet, so one is taken from tblBioStarField.
            // The method reports false unless the resulting ID is positive.
            if (BioStarFieldID == 0)
            {
                m_intBioStarFieldID = m_objAccess.GetNextAvailableID("tblBioStarField");
            }
            return BioStarFieldID > 0;
        }
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Null cells fall back to defaults. Non-null cells are unboxed directly, so each
            // column must come back as exactly int, string or DateTime, or the cast throws
            // InvalidCastException.
            m_intBioStarFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BioStarFieldID") ?? 0);
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }
        protected override string QueryForCheckExists()
        {
            return "SELECT [BioStarFieldID] FROM tblBioStarField WHERE ([BioStarFieldID] = " + BioStarFieldID + ")";
        }
        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblBioStarField WHERE ([BioStarFieldID] = " + BioStarFieldID + ")";
        }
        protected override string QueryForInsert()
        {
            return "INSERT INTO tblBioStarField " +
                "([BioStarFieldID], [Description], [LastDateModified], [LastDateSynchronised]) VALUES (" +
                            m_intBioStarFieldID + ", " +
                            "'" + ENCD.Encode(m_strDescription) + "', " +
                            "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                            "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }
        protected override string QueryForUpdate()
        {
            // The key column is not updated; it appears only in the WHERE clause.
            return "UPDATE tblBioStarField SET [Description] = '" + ENCD.Encode(m_strDescription) + "', " +
                                          "[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
                                          "[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' " +
                    "WHERE ([BioStarFieldID] = " + BioStarFieldID + ")";
        }
        protected override string QueryForDelete()
        {
            return "DELETE FROM tblBioStarField WHERE ([BioStarFieldID] = " + BioStarFieldID + ")";
        }
    }
}
