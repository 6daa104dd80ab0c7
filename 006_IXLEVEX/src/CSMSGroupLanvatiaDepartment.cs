/*
 * Represents one row of tblSMSGroupLanvatiaDepartment, a link row whose only columns are an SMS
 * group ID and a department ID. The two integer IDs are the stored state. The SMSGroup and
 * LanvatiaDepartment properties build the related objects from those IDs on demand and subscribe
 * to their load, save and delete events. Those events copy the related object's ID back into the
 * link, or reset it to 0. Every SQL builder reads only the two IDs, so both must be set, through
 * the constructor or the object setters, before a load, insert or delete can target the right row.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CSMSGroupLanvatiaDepartment : CEntityBase
    {
        #region Variables

        /// <summary>
        /// Cached related object. It can fall out of step with m_intSMSGroupID, so the SMSGroup
        /// getter checks it against the key before returning it.
        /// </summary>
        private CSMSGroup m_objSMSGroup;
        private CLanvatiaDepartment m_objLanvatiaDepartment;
        /// <summary>
        /// The key that is stored and queried; the cached object is derived from it, not the other
        /// way round.
        /// </summary>
        private int m_intSMSGroupID;
        private int m_intLanvatiaDepartmentID;

        #endregion

        #region Attributes

        public CSMSGroup SMSGroup
        {
            get
            {
                // Rebuild when nothing is cached or the cached object's ID differs from the key.
                // For example, with key 5 and a cached object holding 3, the old handlers are
                // detached and CSMSGroup(5) is created. A key of 0 or below yields an empty
                // CSMSGroup().
                if (m_objSMSGroup == null || m_objSMSGroup.SMSGroupID != SMSGroupID)
                {
                    // Detach first, so a discarded object's later events can no longer overwrite
                    // this link's key.
                    if (m_objSMSGroup != null)
                    {
                        m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                        m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                        m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                    }
                    if (SMSGroupID > 0)
                        m_objSMSGroup = new CSMSGroup(SMSGroupID);
                    else
                        m_objSMSGroup = new CSMSGroup();

                    // These subscriptions keep the key tied to the object: a load or save copies
                    // its ID in, and a delete sets the key to 0.
                    m_objSMSGroup.DatabaseLoaded += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseSaved += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseDeleted += new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                }

                return m_objSMSGroup;
            }
            set
            {
                if (m_objSMSGroup != null)
                {
                    m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                }

                // A null assignment clears the key to 0. Otherwise the key takes the object's
                // current ID, which is 0 for an unsaved object until its save event updates it.
                m_intSMSGroupID = value != null ? value.SMSGroupID : 0;
                FnValuesUpdated = true;

                m_objSMSGroup = value;

                if (value != null)
                {
                    m_objSMSGroup.DatabaseLoaded += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseSaved += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                    m_objSMSGroup.DatabaseDeleted += new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                }
            }
        }
        /// <summary>
        /// Same lazy-build and event-wiring pattern as SMSGroup, keyed by LanvatiaDepartmentID.
        /// </summary>
        public CLanvatiaDepartment LanvatiaDepartment
        {
            get
            {
                if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != LanvatiaDepartmentID)
                {
                    if (m_objLanvatiaDepartment != null)
                    {
                        m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                        m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                        m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                    }
                    if (LanvatiaDepartmentID > 0)
                        m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
                    else
                        m_objLanvatiaDepartment = new CLanvatiaDepartment();

                    m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }

                return m_objLanvatiaDepartment;
            }
            set
            {
                if (m_objLanvatiaDepartment != null)
                {
                    m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }

                m_intLanvatiaDepartmentID = value != null ? value.LanvatiaDepartmentID : 0;
                FnValuesUpdated = true;

                m_objLanvatiaDepartment = value;

                if (value != null)
                {
                    m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }
            }
        }

        #endregion

        #region Object Methods

        /// <summary>
        /// Unsubscribes and drops both cached objects but leaves the integer keys alone, so the
        /// next property read rebuilds each object from its key.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objSMSGroup != null)
            {
                m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
                m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
                m_objSMSGroup = null;
            }
            if (m_objLanvatiaDepartment != null)
            {
                m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                m_objLanvatiaDepartment = null;
            }

            base.ClearObjects();
        }
        /// <summary>
        /// Saves only related objects that have been materialised through a property. A key set by
        /// the constructor or by loading, without reading the property, causes no save.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objSMSGroup != null)
                m_objSMSGroup.Save();
            if (m_objLanvatiaDepartment != null)
                m_objLanvatiaDepartment.Save();
        }

        #endregion

        #region Object Events

        /// <summary>
        /// Runs after the related group loads or saves, so the link picks up whatever ID the group
        /// holds at that moment.
        /// </summary>
        private void m_objSMSGroup_DatabaseCommit(object sender, EventArgs e)
        {
            m_intSMSGroupID = m_objSMSGroup.SMSGroupID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Once the related group is deleted, the link no longer points at it.
        /// </summary>
        private void m_objSMSGroup_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intSMSGroupID = 0;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaDepartmentID = 0;
            FnValuesUpdated = true;
        }

        #endregion

        #region Values

        /// <summary>
        /// Read-only. It changes only through the constructor, the SMSGroup setter,
        /// LoadFromDataTable and the group's events.
        /// </summary>
        public int SMSGroupID
        {
            get { return m_intSMSGroupID; }
        }

        public int LanvatiaDepartmentID
        {
            get { return m_intLanvatiaDepartmentID; }
        }

        #endregion

        #region Constructors 

        public CSMSGroupLanvatiaDepartment()
            : base()
        {
        }

        /// <summary>
        /// The keys are assigned before Load is called, because they are the only values the query
        /// builders use to find the row.
        /// </summary>
        public CSMSGroupLanvatiaDepartment(int intSMSGroupID, int intLanvatiaDepartmentID)
        {
            m_intSMSGroupID = intSMSGroupID;
            m_intLanvatiaDepartmentID = intLanvatiaDepartmentID;
            Load();
        }

        #endregion

        #region Object Functions

        /// <summary>
        /// The link has no non-key values to reset, so this only marks the values updated and drops
        /// the cached objects; the keys survive.
        /// </summary>
        protected override void InitializeValues()
        {
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Both sides must be positive. For example, a link whose group has not yet been saved (ID
        /// 0) cannot be inserted.
        /// </summary>
        protected override bool CanInsert()
        {
            return this.SMSGroupID > 0 && this.LanvatiaDepartmentID > 0;
        }

        /// <summary>
        /// A null cell becomes 0 through ??. The unboxing cast needs a boxed int, so a cell of any
        /// other numeric type throws InvalidCastException.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intSMSGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSGroupID") ?? 0) ;
            m_intLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0) ;
        }

        #region SQL Statements

        /// <summary>
        /// The pair of IDs acts as the row's key; no other column identifies it.
        /// </summary>
        protected override string QueryForCheckExists()
        {
            return "SELECT [SMSGroupID], [LanvatiaDepartmentID] FROM tblSMSGroupLanvatiaDepartment " +
            "WHERE ([SMSGroupID] = " + this.SMSGroupID + ") AND ([LanvatiaDepartmentID] = " + this.LanvatiaDepartmentID + ")";
        }
        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblSMSGroupLanvatiaDepartment " +
            "WHERE ([SMSGroupID] = " + this.SMSGroupID + ") AND ([LanvatiaDepartmentID] = " + this.LanvatiaDepartmentID + ")";
        }
        protected override string QueryForInsert()
        {
            return "INSERT INTO tblSMSGroupLanvatiaDepartment ([SMSGroupID], [LanvatiaDepartmentID]) VALUES (" +
            m_intSMSGroupID + ", " + m_intLanvatiaDepartmentID + ")";
        }
        /// <summary>
        /// This class holds no column besides the two keys, so there is nothing to set and the
        /// update statement is empty.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "";
        }
        protected override string QueryForDelete()
        {
            return "DELETE FROM tblSMSGroupLanvatiaDepartment WHERE ([SMSGroupID] = " + this.SMSGroupID + ") AND ([LanvatiaDepartmentID] = " + this.LanvatiaDepartmentID + ")";
        }

        #endregion

        #endregion

        #region CSMSGroupLanvatiaDepartment.Fields *Generated*

        /// <summary>
        /// Member names match the column names used in the SQL above; None stands for no field.
        /// </summary>
        public enum Fields
        {
            None,
            SMSGroupID,
            LanvatiaDepartmentID,
        }

        #endregion
    }
}
