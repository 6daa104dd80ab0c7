/*
 * Represents one row of tblExportBatchRunStatus as an entity with a key, three foreign-key IDs, a
 * logged date and comments. Each foreign key appears twice: as a raw int ID, and as a related
 * object that is created on first read and rebuilt whenever its ID no longer matches the int.
 * Handlers on each related object's DatabaseLoaded, DatabaseSaved and DatabaseDeleted events copy
 * that object's ID back into the int field. The overrides give the CEntityBase base default
 * values, key allocation, a row reader and SQL text for the exists check, load, insert, update and
 * delete.
 */
namespace IXLEVEX
{
    using System;
    using System.Data;
    using System.Diagnostics;

    public class CExportBatchRunStatus : CEntityBase
    {
        /// <summary>
        /// Primary key. The public property is read-only, so it is set only by the ID constructor,
        /// LoadFromDataTable or CanInsert.
        /// </summary>
        private int m_intExportBatchRunStatusID;

        /// <summary>
        /// Foreign-key IDs. Each matching object property compares against these, and they change
        /// through the int setters, the object setters or the event handlers below.
        /// </summary>
        private int m_intExportBatchRunID;

        private int m_intBatchRunStatusID;

        /// <summary>
        /// Holds the raw value. The property passes it through GetValidDateTime on both read and
        /// write, but InitializeValues and LoadFromDataTable write it directly, so it can hold
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_dtDate_Logged;

        private int m_intLoggedByLanvatiaUserID;

        /// <summary>
        /// Stored as given by the setter or as read from the row; the getter returns ENCD.Decode of
        /// it, and insert and update write ENCD.Encode of it.
        /// </summary>
        private string m_strComments;


        /// <summary>
        /// Cached related objects, null until the matching property is read or set; ClearObjects
        /// puts them back to null.
        /// </summary>
        private CExportBatchRun m_objExportBatchRun;

        private CBatchRunStatus m_objBatchRunStatus;

        private CLanvatiaUser m_objLoggedByLanvatiaUser;

        /// <summary>
        /// The getter replaces the cache when it is null or its ExportBatchRunID differs from the
        /// int field. For example, if ExportBatchRunID is set from 5 to 7, the next read builds new
        /// CExportBatchRun(7).
        /// </summary>
        public CExportBatchRun ExportBatchRun
        {
            get
            {
                if ((m_objExportBatchRun == null) || (m_objExportBatchRun.ExportBatchRunID != ExportBatchRunID))
                {
                    // Detaches the handlers from the object being replaced, so that its later
                    // events no longer overwrite this entity's ID.
                    if (m_objExportBatchRun != null)
                    {
                        m_objExportBatchRun.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                        m_objExportBatchRun.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                        m_objExportBatchRun.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                    }
                    // Only a positive ID is passed to the loading constructor; zero or a negative
                    // ID gives a blank unsaved run.
                    if (ExportBatchRunID > 0)
                    {
                        m_objExportBatchRun = new CExportBatchRun(ExportBatchRunID);
                    }
                    else
                    {
                        m_objExportBatchRun = new CExportBatchRun();
                    }
                    // Once this object is saved or loaded, the commit handler copies its ID into
                    // m_intExportBatchRunID; for a blank run, this is how the foreign key gets
                    // filled.
                    m_objExportBatchRun.DatabaseLoaded += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseSaved += new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseDeleted += new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                }
                return m_objExportBatchRun;
            }
            set
            {
                // The old object is unsubscribed even when the same object is assigned again, and
                // the handlers are then attached once more, so each object carries one set of
                // handlers.
                if (m_objExportBatchRun != null)
                {
                    m_objExportBatchRun.DatabaseLoaded -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseSaved -= new EntityEventHandler(m_objExportBatchRun_DatabaseCommit);
                    m_objExportBatchRun.DatabaseDeleted -= new EntityEventHandler(m_objExportBatchRun_DatabaseDeleted);
                }
                // Null clears the foreign key to 0. A non-null object's current ID is copied even
                // if it is 0 for an unsaved object, and the DatabaseSaved handler later supplies
                // the real ID.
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
        /// Follows the same pattern as ExportBatchRun, keyed on BatchRunStatusID: rebuilt on a
        /// mismatch, loaded when the ID is positive, and blank otherwise.
        /// </summary>
        public CBatchRunStatus BatchRunStatus
        {
            get
            {
                if ((m_objBatchRunStatus == null) || (m_objBatchRunStatus.BatchRunStatusID != BatchRunStatusID))
                {
                    if (m_objBatchRunStatus != null)
                    {
                        m_objBatchRunStatus.DatabaseLoaded -= new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                        m_objBatchRunStatus.DatabaseSaved -= new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                        m_objBatchRunStatus.DatabaseDeleted -= new EntityEventHandler(m_objBatchRunStatus_DatabaseDeleted);
                    }
                    if (BatchRunStatusID > 0)
                    {
                        m_objBatchRunStatus = new CBatchRunStatus(BatchRunStatusID);
                    }
                    else
                    {
                        m_objBatchRunStatus = new CBatchRunStatus();
                    }
                    m_objBatchRunStatus.DatabaseLoaded += new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                    m_objBatchRunStatus.DatabaseSaved += new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                    m_objBatchRunStatus.DatabaseDeleted += new EntityEventHandler(m_objBatchRunStatus_DatabaseDeleted);
                }
                return m_objBatchRunStatus;
            }
            set
            {
                if (m_objBatchRunStatus != null)
                {
                    m_objBatchRunStatus.DatabaseLoaded -= new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                    m_objBatchRunStatus.DatabaseSaved -= new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                    m_objBatchRunStatus.DatabaseDeleted -= new EntityEventHandler(m_objBatchRunStatus_DatabaseDeleted);
                }
                // Null sets BatchRunStatusID to 0; otherwise the object's current ID is copied,
                // which may still be 0 before it is saved.
                m_intBatchRunStatusID = (value != null ? value.BatchRunStatusID : 0);
                FnValuesUpdated = true;
                m_objBatchRunStatus = value;
                if (value != null)
                {
                    m_objBatchRunStatus.DatabaseLoaded += new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                    m_objBatchRunStatus.DatabaseSaved += new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                    m_objBatchRunStatus.DatabaseDeleted += new EntityEventHandler(m_objBatchRunStatus_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// The setter mirrors the other two object properties: it unsubscribes the old user, copies
        /// the new user's LanvatiaUserID (or 0 for null), and subscribes to the new one.
        /// </summary>
        public CLanvatiaUser LoggedByLanvatiaUser
        {
            get
            {
                // A cached user whose ID differs from LoggedByLanvatiaUserID is replaced. An ID of
                // zero or less gives a blank unsaved user.
                if ((m_objLoggedByLanvatiaUser == null) || (m_objLoggedByLanvatiaUser.LanvatiaUserID != LoggedByLanvatiaUserID))
                {
                    if (m_objLoggedByLanvatiaUser != null)
                    {
                        m_objLoggedByLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                        m_objLoggedByLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                        m_objLoggedByLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseDeleted);
                    }
                    if (LoggedByLanvatiaUserID > 0)
                    {
                        m_objLoggedByLanvatiaUser = new CLanvatiaUser(LoggedByLanvatiaUserID);
                    }
                    else
                    {
                        m_objLoggedByLanvatiaUser = new CLanvatiaUser();
                    }
                    // Keeps LoggedByLanvatiaUserID in step with the user object after it loads,
                    // saves or is deleted.
                    m_objLoggedByLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                    m_objLoggedByLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                    m_objLoggedByLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseDeleted);
                }
                return m_objLoggedByLanvatiaUser;
            }
            set
            {
                if (m_objLoggedByLanvatiaUser != null)
                {
                    m_objLoggedByLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                    m_objLoggedByLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                    m_objLoggedByLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseDeleted);
                }
                m_intLoggedByLanvatiaUserID = (value != null ? value.LanvatiaUserID : 0);
                FnValuesUpdated = true;
                m_objLoggedByLanvatiaUser = value;
                if (value != null)
                {
                    m_objLoggedByLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                    m_objLoggedByLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                    m_objLoggedByLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from all three cached objects and drops them, so that the next property
        /// read rebuilds them from the int IDs. The int IDs themselves are left as they are.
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

            if (m_objBatchRunStatus != null)
            {
                m_objBatchRunStatus.DatabaseLoaded -= new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                m_objBatchRunStatus.DatabaseSaved -= new EntityEventHandler(m_objBatchRunStatus_DatabaseCommit);
                m_objBatchRunStatus.DatabaseDeleted -= new EntityEventHandler(m_objBatchRunStatus_DatabaseDeleted);
                m_objBatchRunStatus = null;
            }

            if (m_objLoggedByLanvatiaUser != null)
            {
                m_objLoggedByLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                m_objLoggedByLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseCommit);
                m_objLoggedByLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLoggedByLanvatiaUser_DatabaseDeleted);
                m_objLoggedByLanvatiaUser = null;
            }

            base.ClearObjects();
        }

        /// <summary>
        /// Saves only the related objects that have already been created, in the order run, status,
        /// user. An ID set only through an int property causes no save. Each save raises
        /// DatabaseSaved, which copies the new ID into this entity's foreign-key field.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objExportBatchRun != null)
            {
                m_objExportBatchRun.Save();
            }
            if (m_objBatchRunStatus != null)
            {
                m_objBatchRunStatus.Save();
            }
            if (m_objLoggedByLanvatiaUser != null)
            {
                m_objLoggedByLanvatiaUser.Save();
            }

        }

        /// <summary>
        /// Shared by DatabaseLoaded and DatabaseSaved. It reads the ID from the cached field rather
        /// than from sender.
        /// </summary>
        private void m_objExportBatchRun_DatabaseCommit(object sender, EventArgs e)
        {
            m_intExportBatchRunID = m_objExportBatchRun.ExportBatchRunID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Sets the foreign key to 0. The cached object stays referenced until the next property
        /// read compares IDs or ClearObjects runs.
        /// </summary>
        private void m_objExportBatchRun_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intExportBatchRunID = 0;
            FnValuesUpdated = true;
        }

        private void m_objBatchRunStatus_DatabaseCommit(object sender, EventArgs e)
        {
            m_intBatchRunStatusID = m_objBatchRunStatus.BatchRunStatusID;
            FnValuesUpdated = true;
        }

        private void m_objBatchRunStatus_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intBatchRunStatusID = 0;
            FnValuesUpdated = true;
        }

        private void m_objLoggedByLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLoggedByLanvatiaUserID = m_objLoggedByLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        private void m_objLoggedByLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLoggedByLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }


        /// <summary>
        /// Has one member per table column, in the column order used by QueryForInsert, with None
        /// first.
        /// </summary>
        public enum Fields
        {               
            None,
            ExportBatchRunStatusID,    
            ExportBatchRunID,    
            BatchRunStatusID,    
            Date_Logged,    
            LoggedByLanvatiaUserID,    
            Comments,    
        }

        /// <summary>
        /// Read-only; the key is assigned by the constructor, by LoadFromDataTable, or by CanInsert
        /// when it is still 0.
        /// </summary>
        [DebuggerNonUserCode()]
        public int ExportBatchRunStatusID { get { return m_intExportBatchRunStatusID; } }

        [DebuggerNonUserCode()]
        public int ExportBatchRunID
        {
            get { return m_intExportBatchRunID; }
            set { m_intExportBatchRunID = value; FnValuesUpdated = true; }
        }

        [DebuggerNonUserCode()]
        public int BatchRunStatusID
        {
            get { return m_intBatchRunStatusID; }
            set { m_intBatchRunStatusID = value; FnValuesUpdated = true; }
        }

        [DebuggerNonUserCode()]
        public DateTime Date_Logged
        {
            // Both directions go through GetValidDateTime, so the value read back may differ from
            // the value assigned.
            get { return m_objAccess.GetValidDateTime(m_dtDate_Logged); }
            set { m_dtDate_Logged = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

        [DebuggerNonUserCode()]
        public int LoggedByLanvatiaUserID
        {
            get { return m_intLoggedByLanvatiaUserID; }
            set { m_intLoggedByLanvatiaUserID = value; FnValuesUpdated = true; }
        }

        [DebuggerNonUserCode()]
        public string Comments
        {
            // The setter stores the value without encoding; the encoding happens in the insert and
            // update SQL.
            get { return ENCD.Decode(m_strComments); }
            set { m_strComments = value; FnValuesUpdated = true; }
        }

        /// <summary>
        /// Creates an unsaved entity whose key stays 0 until CanInsert allocates one.
        /// </summary>
        public CExportBatchRunStatus() : base()
        {
        }

        /// <summary>
        /// The key must be set before Load, because QueryForLoad builds its WHERE clause from
        /// ExportBatchRunStatusID.
        /// </summary>
        public CExportBatchRunStatus(int intExportBatchRunStatusID)
        {
            m_intExportBatchRunStatusID = intExportBatchRunStatusID;

            Load();
        }

        /// <summary>
        /// Resets every column except the key and raises FnValuesUpdated. It then calls
        /// ClearObjects, so cached related objects from earlier values are dropped along with their
        /// handlers.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intExportBatchRunID = 0;
            m_intBatchRunStatusID = 0;
            m_dtDate_Logged = DateTime.MinValue;
            m_intLoggedByLanvatiaUserID = 0;
            m_strComments = "";
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// A key of 0 is replaced by GetNextAvailableID for this table, while a key that is already
        /// set is kept. Insert is allowed only for a positive result, so a returned 0 or a preset
        /// negative key gives false.
        /// </summary>
        protected override bool CanInsert()
        {
            if (ExportBatchRunStatusID == 0)
            {
                m_intExportBatchRunStatusID = m_objAccess.GetNextAvailableID("tblExportBatchRunStatus");
            }
            return ExportBatchRunStatusID > 0;
        }

        /// <summary>
        /// Reads row intIndex. When GetCellValueObject returns null, the fields fall back to 0,
        /// DateTime.MinValue or an empty string. Cached related objects are not touched here, so
        /// the getters rebuild them only when the loaded IDs differ.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intExportBatchRunStatusID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunStatusID") ?? 0);
            m_intExportBatchRunID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchRunID") ?? 0);
            m_intBatchRunStatusID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchRunStatusID") ?? 0);
            m_dtDate_Logged = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_Logged") ?? DateTime.MinValue);
            m_intLoggedByLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LoggedByLanvatiaUserID") ?? 0);
            m_strComments = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Comments") ?? "");
        }

        /// <summary>
        /// Selects only the key column, filtered on the current ExportBatchRunStatusID.
        /// </summary>
        protected override string QueryForCheckExists()
        {
            return "SELECT [ExportBatchRunStatusID] FROM tblExportBatchRunStatus WHERE ([ExportBatchRunStatusID] = " + ExportBatchRunStatusID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblExportBatchRunStatus WHERE ([ExportBatchRunStatusID] = " + ExportBatchRunStatusID + ")";
        }

        /// <summary>
        /// The key is written explicitly, using the value chosen in CanInsert. Foreign keys go
        /// through GetForeignKeyString, the date and the encoded comments are wrapped in single
        /// quotes, and the column and value lists must stay in the same order.
        /// </summary>
        protected override string QueryForInsert()
        {
            return "INSERT INTO tblExportBatchRunStatus" +
                " ([ExportBatchRunStatusID], " +
                "[ExportBatchRunID], " +
                "[BatchRunStatusID], " +
                "[Date_Logged], " +
                "[LoggedByLanvatiaUserID], " +
                "[Comments])" +
                " VALUES (" +
                m_intExportBatchRunStatusID + ", " +
                m_objAccess.GetForeignKeyString(m_intExportBatchRunID) + ", " +
                m_objAccess.GetForeignKeyString(m_intBatchRunStatusID) + ", " +
                "'" + m_objAccess.GetValidDateTimeString(m_dtDate_Logged) + "', " +
                m_objAccess.GetForeignKeyString(m_intLoggedByLanvatiaUserID) + ", " +
                "'" + ENCD.Encode(m_strComments) + "')";
        }

        /// <summary>
        /// Writes every column except the key, and matches the row by the current
        /// ExportBatchRunStatusID.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "UPDATE tblExportBatchRunStatus SET" +
                " [ExportBatchRunID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchRunID) + ", " +
                "[BatchRunStatusID] = " + m_objAccess.GetForeignKeyString(m_intBatchRunStatusID) + ", " +
                "[Date_Logged] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_Logged) + "', " +
                "[LoggedByLanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLoggedByLanvatiaUserID) + ", " +
                "[Comments] = '" + ENCD.Encode(m_strComments) + "'" +
                " WHERE ([ExportBatchRunStatusID] = " + ExportBatchRunStatusID + ")";
        }

        /// <summary>
        /// Deletes by key only; the related rows are not touched here.
        /// </summary>
        protected override string QueryForDelete()
        {
            return "DELETE FROM tblExportBatchRunStatus WHERE ([ExportBatchRunStatusID] = " + ExportBatchRunStatusID + ")";
        }
    }
}
