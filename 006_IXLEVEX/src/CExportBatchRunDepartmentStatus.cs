/*
 * Represents one row of tblExportBatchRunDepartmentStatus, which ties an export batch run, a
 * department and a user to an approval flag and an approval date. The class overrides CEntityBase
 * hooks: it builds the SQL text for check, load, insert, update and delete, maps a DataTable row
 * into its fields, and assigns a new key before insert. Its three foreign-key properties create
 * the related entity on demand and cache it. They subscribe to that entity's load, save and delete
 * events so the integer key stays in step with it. SaveForeign saves only the related entities
 * that have already been built.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

#pragma warning disable 0168

namespace IXLEVEX
{
    public class CExportBatchRunDepartmentStatus : CEntityBase
    {
        #region Class Members

        /// <summary>
        /// Primary key; it can change only through the ID constructor, CanInsert or
        /// LoadFromDataTable, because the public property has no setter.
        /// </summary>
        private int m_intExportBatchRunDepartmentStatusID;
        private int m_intExportBatchRunID;
        private int m_intLanvatiaDepartmentID;
        private int m_intLanvatiaUserID;
        private bool m_blnIsApproved;
        /// <summary>
        /// Starts as default(DateTime) and is read and written through GetValidDateTime in the
        /// DateApproved property.
        /// </summary>
        private DateTime m_dtDateApproved;

        /// <summary>
        /// Cached related entities, null until a foreign property is first read or set, or after
        /// ClearObjects runs.
        /// </summary>
        private CExportBatchRun m_objExportBatchRun;
        private CLanvatiaDepartment m_objLanvatiaDepartment;
        private CLanvatiaUser m_objLanvatiaUser;

        #endregion Class Members

        #region Fields
        /// <summary>
        /// Numbers each persisted column, with None = 0 meaning no column.
        /// </summary>
        public enum Fields
        {
            None = 0,
            ExportBatchRunDepartmentStatusID = 1,
            ExportBatchRunID = 2,
            LanvatiaDepartmentID = 3,
            LanvatiaUserID = 4,
            IsApproved = 5,
            DateApproved = 6,
        }

        #endregion Fields

        #region Get Properties

        /// <summary>
        /// Read-only, so callers cannot re-key a loaded row; the query builders all filter on this
        /// value.
        /// </summary>
        public Int32 ExportBatchRunDepartmentStatusID
        {
            [DebuggerNonUserCode()] get { return m_intExportBatchRunDepartmentStatusID; }
        }

        public Int32 ExportBatchRunID
        {
            [DebuggerNonUserCode()] get { return m_intExportBatchRunID; }
            // Every setter raises FnValuesUpdated, even when the new value equals the old one.
            [DebuggerNonUserCode()] set { m_intExportBatchRunID = value; FnValuesUpdated = true; }
        }

        public Int32 LanvatiaDepartmentID
        {
            [DebuggerNonUserCode()] get { return m_intLanvatiaDepartmentID; }
            [DebuggerNonUserCode()] set { m_intLanvatiaDepartmentID = value; FnValuesUpdated = true; }
        }

        public Int32 LanvatiaUserID
        {
            [DebuggerNonUserCode()] get { return m_intLanvatiaUserID; }
            [DebuggerNonUserCode()] set { m_intLanvatiaUserID = value; FnValuesUpdated = true; }
        }

        public Boolean IsApproved
        {
            [DebuggerNonUserCode()] get { return m_blnIsApproved; }
            [DebuggerNonUserCode()] set { m_blnIsApproved = value; FnValuesUpdated = true; }
        }

        public DateTime DateApproved
        {
            // Both the getter and the setter pass the value through m_objAccess.GetValidDateTime,
            // so callers never see the raw stored field.
            [DebuggerNonUserCode()] get { return m_objAccess.GetValidDateTime(m_dtDateApproved); }
            [DebuggerNonUserCode()] set { m_dtDateApproved = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

        #endregion Get Properties

        #region Constructor

        /// <summary>
        /// Leaves the key at 0, so CanInsert will fetch a new key when the object is first
        /// inserted.
        /// </summary>
        public CExportBatchRunDepartmentStatus() : base()
        {
            // Left Empty
        }

        public CExportBatchRunDepartmentStatus(Int32 intExportBatchRunDepartmentStatusID)
            : base()
        {
            // The key must be stored before Load runs, because QueryForLoad builds its WHERE
            // clause from it.
            m_intExportBatchRunDepartmentStatusID = intExportBatchRunDepartmentStatusID;
            Load();
        }

        /// <summary>
        /// Resets every column except the key, marks the object as changed, and then drops any
        /// cached related entities along with their event handlers.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intExportBatchRunID = 0;
            m_intLanvatiaDepartmentID = 0;
            m_intLanvatiaUserID = 0;
            m_blnIsApproved = false;
            m_dtDateApproved = new DateTime();
            FnValuesUpdated = true;

            ClearObjects();
        }

        /// <summary>
        /// Fetches a key only when none is set, and reports success only for a positive key. For
        /// example, a new object with key 0 that receives 17 from GetNextAvailableID returns true,
        /// while an object already holding 5 keeps 5.
        /// </summary>
        protected override Boolean CanInsert()
        {
            if (this.ExportBatchRunDepartmentStatusID == 0)
            {
                m_intExportBatchRunDepartmentStatusID = m_objAccess.GetNextAvailableID("tblExportBatchRunDepartmentStatus");
            }
            return this.ExportBatchRunDepartmentStatusID > 0;
        }

        #endregion Constructor

        #region Load Methods

        /// <summary>
        /// Reads row intIndex of the table, and each ?? supplies 0, false or default(DateTime) when
        /// a cell comes back null. The unboxing casts need the cell to hold exactly an Int32 or a
        /// DateTime, while Convert.ToBoolean also accepts numeric values.
        /// </summary>
        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
        {
            m_intExportBatchRunDepartmentStatusID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunDepartmentStatusID") ?? 0);
            m_intExportBatchRunID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunID") ?? 0);
            m_intLanvatiaDepartmentID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
            m_intLanvatiaUserID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
            m_blnIsApproved = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsApproved") ?? false);
            m_dtDateApproved = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateApproved") ?? new System.DateTime());
        }

        #endregion Load Methods

        #region Database Methods
        /// <summary>
        /// Selects only the key column, which is enough to test whether a row with this key exists.
        /// </summary>
        protected override String QueryForCheckExists()
        {
            return "SELECT [ExportBatchRunDepartmentStatusID] FROM tblExportBatchRunDepartmentStatus WHERE ([ExportBatchRunDepartmentStatusID] = " + this.ExportBatchRunDepartmentStatusID + ")";
        }

        protected override String QueryForLoad()
        {
            return "SELECT * FROM tblExportBatchRunDepartmentStatus WHERE ([ExportBatchRunDepartmentStatusID] = " + this.ExportBatchRunDepartmentStatusID + ")";
        }

        /// <summary>
        /// Writes the key explicitly, so it has to be assigned first, which CanInsert does. Foreign
        /// keys go through GetForeignKeyString, and the date is wrapped in single quotes as a
        /// string literal.
        /// </summary>
        protected override String QueryForInsert()
        {
            return "INSERT INTO tblExportBatchRunDepartmentStatus ([ExportBatchRunDepartmentStatusID], [ExportBatchRunID], [LanvatiaDepartmentID], [LanvatiaUserID], [IsApproved], [DateApproved]) VALUES (" + m_intExportBatchRunDepartmentStatusID + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchRunID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", " + CAccess.GetBooleanString(m_blnIsApproved) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDateApproved) + "')";
        }

        /// <summary>
        /// Rewrites every column except the key, matching the row by its current key.
        /// </summary>
        protected override String QueryForUpdate()
        {
            return "UPDATE tblExportBatchRunDepartmentStatus SET [ExportBatchRunID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchRunID) + ", [LanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [IsApproved] = " + CAccess.GetBooleanString(m_blnIsApproved) + ", [DateApproved] = '" + m_objAccess.GetValidDateTimeString(m_dtDateApproved) + "' WHERE ([ExportBatchRunDepartmentStatusID] = " + this.ExportBatchRunDepartmentStatusID + ")";
        }

        protected override String QueryForDelete()
        {
            return "DELETE FROM tblExportBatchRunDepartmentStatus WHERE ([ExportBatchRunDepartmentStatusID] = " + this.ExportBatchRunDepartmentStatusID + ")";
        }

        #endregion Database Methods

        #region Foreign Properties

        /// <summary>
        /// Returns the cached batch run, rebuilding it whenever the cached object's ID no longer
        /// matches the stored key.
        /// </summary>
        public CExportBatchRun ExportBatchRun
        {
            get
            {
                // For example, if ExportBatchRunID is changed from 3 to 8, the cached run still
                // reports 3, so the next read replaces it with run 8.
                if (m_objExportBatchRun == null || m_objExportBatchRun.ExportBatchRunID != this.ExportBatchRunID)
                {
                    // Detaches the old object first so that its later load, save or delete events
                    // no longer rewrite this row's key.
                    if (m_objExportBatchRun != null)
                    {
                        m_objExportBatchRun.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                        m_objExportBatchRun.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                        m_objExportBatchRun.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                    }
                    // A positive key loads that run; a key of 0 or less produces a blank, unsaved
                    // run instead of null.
                    if (this.ExportBatchRunID > 0)
                    {
                        m_objExportBatchRun = new CExportBatchRun(this.ExportBatchRunID);
                    }
                    else
                    {
                        m_objExportBatchRun = new CExportBatchRun();
                    }

                    m_objExportBatchRun.DatabaseLoaded += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseSaved += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseDeleted += new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                }

                return m_objExportBatchRun;
            }
            // Replaces the cached run and copies its ID into the key, so the key and the object
            // agree right away.
            set
            {
                if (m_objExportBatchRun != null)
                {
                    m_objExportBatchRun.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                }

                // Assigning null clears the key to 0.
                m_intExportBatchRunID = (value != null ? value.ExportBatchRunID : 0);
                FnValuesUpdated = true;
                m_objExportBatchRun = value;

                if (value != null)
                {
                    m_objExportBatchRun.DatabaseLoaded += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseSaved += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseDeleted += new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Uses the same lazy load, cache and event wiring as ExportBatchRun, keyed on
        /// LanvatiaDepartmentID.
        /// </summary>
        public CLanvatiaDepartment LanvatiaDepartment
        {
            get
            {
                if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != this.LanvatiaDepartmentID)
                {
                    if (m_objLanvatiaDepartment != null)
                    {
                        m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                        m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                        m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                    }
                    // When the department key is 0, this returns a blank department rather than
                    // null.
                    if (this.LanvatiaDepartmentID > 0)
                    {
                        m_objLanvatiaDepartment = new CLanvatiaDepartment(this.LanvatiaDepartmentID);
                    }
                    else
                    {
                        m_objLanvatiaDepartment = new CLanvatiaDepartment();
                    }

                    m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }

                return m_objLanvatiaDepartment;
            }
            set
            {
                // Detaches the previous department before its ID replaces the stored key; a null
                // value sets the key to 0.
                if (m_objLanvatiaDepartment != null)
                {
                    m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }

                m_intLanvatiaDepartmentID = (value != null ? value.LanvatiaDepartmentID : 0);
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

        /// <summary>
        /// Uses the same lazy load, cache and event wiring as ExportBatchRun, keyed on
        /// LanvatiaUserID.
        /// </summary>
        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != this.LanvatiaUserID)
                {
                    if (m_objLanvatiaUser != null)
                    {
                        m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                    }
                    // When the user key is 0, this returns a blank user rather than null.
                    if (this.LanvatiaUserID > 0)
                    {
                        m_objLanvatiaUser = new CLanvatiaUser(this.LanvatiaUserID);
                    }
                    else
                    {
                        m_objLanvatiaUser = new CLanvatiaUser();
                    }

                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }

                return m_objLanvatiaUser;
            }
            set
            {
                // Detaches the previous user before its ID replaces the stored key; a null value
                // sets the key to 0.
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }

                m_intLanvatiaUserID = (value != null ? value.LanvatiaUserID : 0);
                FnValuesUpdated = true;
                m_objLanvatiaUser = value;

                if (value != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Unhooks and forgets each cached related entity while leaving the integer keys untouched,
        /// so the next property read rebuilds it from the key.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                m_objExportBatchRun.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                m_objExportBatchRun.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                m_objExportBatchRun = null;
            }

            if (m_objLanvatiaDepartment != null)
            {
                m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                m_objLanvatiaDepartment = null;
            }

            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }

            // Runs last so the base class sees this class's references already cleared.
            base.ClearObjects();
        }

        /// <summary>
        /// Saves only the related entities that have been read or assigned; ones never touched are
        /// not loaded or saved here.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.Save();
            }

            if (m_objLanvatiaDepartment != null)
            {
                m_objLanvatiaDepartment.Save();
            }

            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }

        }

        /// <summary>
        /// Runs after the cached run loads or saves and copies its ID into the key. For example, a
        /// new blank run saved through SaveForeign that receives ID 12 sets this row's
        /// ExportBatchRunID to 12.
        /// </summary>
        private void m_objExportBatchRun_DatabaseCommit(object sender, EventArgs e)
        {
            m_intExportBatchRunID = m_objExportBatchRun.ExportBatchRunID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// When the related run is deleted, the key drops to 0 so later writes do not point at the
        /// removed row.
        /// </summary>
        private void m_objExportBatchRun_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intExportBatchRunID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Copies the department's ID after it loads or saves, which picks up a newly assigned key.
        /// </summary>
        private void m_objLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Clears the department key when the related department is deleted.
        /// </summary>
        private void m_objLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaDepartmentID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Copies the user's ID after it loads or saves, which picks up a newly assigned key.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Clears the user key when the related user is deleted.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }

        #endregion Foreign Properties
    }
}
