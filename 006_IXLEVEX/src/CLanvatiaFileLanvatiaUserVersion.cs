/*
 * Represents one row of tblLanvatiaFileLanvatiaUserVersion, keyed by a file ID and a user ID and
 * holding a last download date and a latest local version number. The two key integers are the
 * stored state. The LanvatiaFile and LanvatiaUser properties build the related objects from those
 * keys on read and write the keys back on assignment. Event handlers on those objects keep the
 * keys in step with their saves and deletes. The QueryFor* methods build the SQL text that loads,
 * checks, inserts, updates and deletes the row for the current pair of keys.
 */
using System;

namespace IXLEVEX
{
    public class CLanvatiaFileLanvatiaUserVersion : CEntityBase
    {
        /// <summary>
        /// Cached related objects: null until the matching property is first read or assigned, and
        /// set back to null by ClearObjects.
        /// </summary>
        private CLanvatiaFile m_objLanvatiaFile;
        private CLanvatiaUser m_objLanvatiaUser;

        /// <summary>
        /// Lazily loads the file whenever the cached object's ID no longer matches LanvatiaFileID,
        /// and hooks its events so the key follows the file's saves and deletes.
        /// </summary>
        public CLanvatiaFile LanvatiaFile
        {
            get
            {
                // The file object is rebuilt when none is cached or when its ID no longer equals
                // the key, for example after the key changes from 3 to 9 through a load.
                if (m_objLanvatiaFile == null || m_objLanvatiaFile.LanvatiaFileID != LanvatiaFileID)
                {
                    // Handlers are removed from the outgoing object so that it cannot change this
                    // record's key after being replaced.
                    if (m_objLanvatiaFile != null)
                    {
                        m_objLanvatiaFile.DatabaseLoaded -= m_objLanvatiaFile_DatabaseCommit;
                        m_objLanvatiaFile.DatabaseSaved -= m_objLanvatiaFile_DatabaseCommit;
                        m_objLanvatiaFile.DatabaseDeleted -= m_objLanvatiaFile_DatabaseDeleted;
                    }
                    // With a key of 0 or less, a new CLanvatiaFile built with no ID is returned
                    // instead of null.
                    if (LanvatiaFileID > 0)
                    {
                        m_objLanvatiaFile = new CLanvatiaFile(LanvatiaFileID);
                    }
                    else
                    {
                        m_objLanvatiaFile = new CLanvatiaFile();
                    }

                    m_objLanvatiaFile.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }

                return m_objLanvatiaFile;
            }
            set
            {
                // The order matters: unhook the old file, take the key from the new value (0 for
                // null), cache the value and only then hook its events.
                if (m_objLanvatiaFile != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded -= m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseSaved -= m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseDeleted -= m_objLanvatiaFile_DatabaseDeleted;
                }

                m_intLanvatiaFileID = (value != null ? value.LanvatiaFileID : 0);
                FnValuesUpdated = true;

                m_objLanvatiaFile = value;
                
                if (value != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Same lazy loading and event wiring as LanvatiaFile, applied to the user side of the key.
        /// </summary>
        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // The user side follows the same rule: rebuild when nothing is cached or the
                // cached user's ID differs from LanvatiaUserID.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
                {
                    if (m_objLanvatiaUser != null)
                    {
                        m_objLanvatiaUser.DatabaseLoaded -= m_objLanvatiaUser_DatabaseCommit;
                        m_objLanvatiaUser.DatabaseSaved -= m_objLanvatiaUser_DatabaseCommit;
                        m_objLanvatiaUser.DatabaseDeleted -= m_objLanvatiaUser_DatabaseDeleted;
                    }
                    if (LanvatiaUserID > 0)
                    {
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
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
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseSaved -= m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseDeleted -= m_objLanvatiaUser_DatabaseDeleted;
                }

                // Assigning null sets the user key to 0, which makes CanInsert fail until a user
                // is set again.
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
        /// Unhooks and releases both cached objects, then calls the base version; the integer keys
        /// are not changed, so the objects are rebuilt from them on the next read.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.DatabaseLoaded -= m_objLanvatiaFile_DatabaseCommit;
                m_objLanvatiaFile.DatabaseSaved -= m_objLanvatiaFile_DatabaseCommit;
                m_objLanvatiaFile.DatabaseDeleted -= m_objLanvatiaFile_DatabaseDeleted;

                m_objLanvatiaFile = null;
            }

            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= m_objLanvatiaUser_DatabaseCommit;
                m_objLanvatiaUser.DatabaseSaved -= m_objLanvatiaUser_DatabaseCommit;
                m_objLanvatiaUser.DatabaseDeleted -= m_objLanvatiaUser_DatabaseDeleted;

                m_objLanvatiaUser = null;
            }

            base.ClearObjects();
        }

        /// <summary>
        /// Saves the file and then the user, but only if each has been read or assigned; an
        /// untouched side is skipped.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.Save();
            }

            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }

        }

        /// <summary>
        /// Called after the file loads or saves; copying its ID here lets a key that the save
        /// assigns to the file flow into this record.
        /// </summary>
        private void m_objLanvatiaFile_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = m_objLanvatiaFile.LanvatiaFileID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Deleting the file sets the file key to 0.
        /// </summary>
        private void m_objLanvatiaFile_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Same rule for the user: its current ID becomes the user key after each load or save.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }


        /// <summary>
        /// The keys have public getters only and change through the constructor, LoadFromDataTable,
        /// the object setters and the event handlers.
        /// </summary>
        private int m_intLanvatiaFileID;
        private int m_intLanvatiaUserID;
        private DateTime m_dtDateLastDownload;
        /// <summary>
        /// The version is held as a Double and written to SQL with the invariant culture.
        /// </summary>
        private Double m_dblLatestLocalVersion;

        public int LanvatiaFileID
        {
            get
            {
                return m_intLanvatiaFileID;
            }
        }

        public int LanvatiaUserID
        {
            get
            {
                return m_intLanvatiaUserID;
            }
        }

        public DateTime DateLastDownload
        {
            get
            {
                // Both the getter and the setter pass the date through
                // m_objAccess.GetValidDateTime.
                return m_objAccess.GetValidDateTime(m_dtDateLastDownload);
            }
            set
            {
                m_dtDateLastDownload = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }

        public Double LatestLocalVersion
        {
            get
            {
                return m_dblLatestLocalVersion;
            }
            set
            {
                m_dblLatestLocalVersion = value;
                FnValuesUpdated = true;
            }
        }

        public CLanvatiaFileLanvatiaUserVersion()
            : base()
        { }

        /// <summary>
        /// The keys must be set before Load because QueryForLoad reads them.
        /// </summary>
        public CLanvatiaFileLanvatiaUserVersion(int intLanvatiaFileID, int intLanvatiaUserID)
            : base()
        {
            m_intLanvatiaFileID = intLanvatiaFileID;
            m_intLanvatiaUserID = intLanvatiaUserID;

            Load();
        }

        /// <summary>
        /// Resets the download date to the default DateTime and the version to 0, then clears the
        /// related objects; the two keys stay as they were.
        /// </summary>
        protected override void InitializeValues()
        {
            m_dtDateLastDownload = new DateTime();
            m_dblLatestLocalVersion = 0;

            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Insertion needs both keys positive: a file ID of 4 with a user ID of 0 returns false.
        /// </summary>
        protected override bool CanInsert()
        {
            return (LanvatiaFileID > 0 && LanvatiaUserID > 0);
        }

        /// <summary>
        /// Null cells become 0 for the keys and the version, and the default DateTime
        /// (DateTime.MinValue) for DateLastDownload.
        /// </summary>
        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
        {
            m_intLanvatiaFileID = ((Int32?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID") ?? 0);
            m_intLanvatiaUserID = ((Int32?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
            m_dtDateLastDownload = ((DateTime?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateLastDownload") ?? new DateTime());
            m_dblLatestLocalVersion = ((Double?)m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LatestLocalVersion") ?? 0);
        }

        protected override string QueryForCheckExists()
        {
            // Selects only the key columns of the row matching both IDs.
            return string.Format("SELECT [LanvatiaFileID], [LanvatiaUserID] FROM tblLanvatiaFileLanvatiaUserVersion WHERE ([LanvatiaFileID] = {0}) AND ([LanvatiaUserID] = {1})", LanvatiaFileID, LanvatiaUserID);
        }

        protected override string QueryForLoad()
        {
            return string.Format("SELECT * FROM tblLanvatiaFileLanvatiaUserVersion WHERE ([LanvatiaFileID] = {0}) AND ([LanvatiaUserID] = {1})", LanvatiaFileID, LanvatiaUserID);
        }

        protected override string QueryForInsert()
        {
            // The version is left unquoted and formatted with InvariantCulture, so 2.5 is written
            // as 2.5 and not as 2,5 under a culture that uses a decimal comma; the date is quoted.
            return string.Format("INSERT INTO tblLanvatiaFileLanvatiaUserVersion ([LanvatiaFileID], [LanvatiaUserID], [DateLastDownload], [LatestLocalVersion]) VALUES ({0}, {1}, '{2}', {3})", m_intLanvatiaFileID, m_intLanvatiaUserID, m_objAccess.GetValidDateTimeString(m_dtDateLastDownload), m_dblLatestLocalVersion.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        protected override string QueryForUpdate()
        {
            // The SET clause writes only the two non-key columns, and the WHERE clause uses the
            // current keys.
            return string.Format("UPDATE tblLanvatiaFileLanvatiaUserVersion SET [DateLastDownload] = '{2}', [LatestLocalVersion] = {3} WHERE ([LanvatiaFileID] = {0}) AND ([LanvatiaUserID] = {1})", LanvatiaFileID, LanvatiaUserID, m_objAccess.GetValidDateTimeString(m_dtDateLastDownload), m_dblLatestLocalVersion.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        protected override string QueryForDelete()
        {
            return string.Format("DELETE FROM tblLanvatiaFileLanvatiaUserVersion WHERE ([LanvatiaFileID] = {0}) AND ([LanvatiaUserID] = {1})", LanvatiaFileID, LanvatiaUserID);
        }
        
        /// <summary>
        /// None is 0, and the later members number from 1 in table column order.
        /// </summary>
        public enum Fields
        {
            None = 0,
            LanvatiaFileID,
            LanvatiaUserID,
            DateLastDownload,
            LatestLocalVersion,
        }
    }
}
