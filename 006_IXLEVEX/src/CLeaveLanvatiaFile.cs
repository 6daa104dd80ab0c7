/*
 * Stores one pair of LeaveID and LanvatiaFileID as a row of tblLeaveLanvatiaFile, and both columns
 * together form the key in every WHERE clause. The Leave and LanvatiaFile properties load the
 * related objects lazily and subscribe to their load, save and delete events. As a result, each ID
 * on this row follows its related object: a commit copies the object's ID in, and a delete sets
 * the ID to 0. SaveForeign saves whichever related objects are held, and ClearObjects detaches the
 * handlers before dropping those objects.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// Link row in tblLeaveLanvatiaFile tying a leave record to a stored file; LeaveID and
    /// LanvatiaFileID together form the key.
    /// </summary>
    public class CLeaveLanvatiaFile : CEntityBase
    {
        public enum Fields
        {
            None,
            LeaveID,
            LanvatiaFileID,
        }

        /// <summary>
        /// 0 means unset; CanInsert refuses the row until both IDs are positive.
        /// </summary>
        private int m_intLeaveID;
        private int m_intLanvatiaFileID;

        #region Foreign objects

        private CLeave m_objLeave;
        private CLanvatiaFile m_objLanvatiaFile;

        #endregion

        #region Properties

        public int LeaveID
        {
            get { return m_intLeaveID; }
        }

        public int LanvatiaFileID
        {
            get { return m_intLanvatiaFileID; }
        }

        #endregion

        #region Constructor

        public CLeaveLanvatiaFile()
        {
        }

        /// <summary>
        /// Both key parts are set before Load because the load query filters on both.
        /// </summary>
        public CLeaveLanvatiaFile(int intLeaveID, int intLanvatiaFileID)
        {
            m_intLeaveID = intLeaveID;
            m_intLanvatiaFileID = intLanvatiaFileID;
            Load();
        }

        #endregion

        #region Procedures Section

        /// <summary>
        /// There are no data columns to reset outside the key, so this only flags the values as
        /// changed and drops the cached related objects.
        /// </summary>
        protected override void InitializeValues()
        {
            FnValuesUpdated = true;
            ClearObjects();
        }

        // Checks to see whether this record can be inserted
        protected override bool CanInsert()
        {
            return (LeaveID > 0 && LanvatiaFileID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intLeaveID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveID") ?? 0);
            m_intLanvatiaFileID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID") ?? 0);
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [LeaveID], [LanvatiaFileID] FROM tblLeaveLanvatiaFile WHERE ([LeaveID] = " + LeaveID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLeaveLanvatiaFile WHERE ([LeaveID] = " + LeaveID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }

        protected override string QueryForInsert()
        {
            return "INSERT INTO tblLeaveLanvatiaFile ([LeaveID], [LanvatiaFileID]) VALUES (" + m_intLeaveID + ", " + m_intLanvatiaFileID + ")";
        }

        /// <summary>
        /// Returns empty text because the row has no column outside its key to update.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblLeaveLanvatiaFile WHERE ([LeaveID] = " + LeaveID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }

        #endregion

        #region Foreign Objects Section

        public CLeave Leave
        {
            get
            {
                // Reloads when nothing is cached or LeaveID has changed since the object was
                // cached. Example: a cached leave 3 while LeaveID is now 7 causes leave 7 to be
                // loaded.
                if (m_objLeave == null || m_objLeave.LeaveID != LeaveID)
                {
                    // The handlers come off the old object first, so it no longer writes into this
                    // row's LeaveID.
                    if (m_objLeave != null)
                    {
                        m_objLeave.DatabaseLoaded -= m_objLeave_DatabaseCommit;
                        m_objLeave.DatabaseSaved -= m_objLeave_DatabaseCommit;
                        m_objLeave.DatabaseDeleted -= m_objLeave_DatabaseDeleted;
                    }
                    // A non-positive ID gets an empty CLeave instead of a database load.
                    if (LeaveID > 0)
                    {
                        m_objLeave = new CLeave(LeaveID);
                    }
                    else
                    {
                        m_objLeave = new CLeave();
                    }

                    m_objLeave.DatabaseLoaded += m_objLeave_DatabaseCommit;
                    m_objLeave.DatabaseSaved += m_objLeave_DatabaseCommit;
                    m_objLeave.DatabaseDeleted += m_objLeave_DatabaseDeleted;
                }
                return m_objLeave;
            }
            set
            {
                if (m_objLeave != null)
                {
                    m_objLeave.DatabaseLoaded -= m_objLeave_DatabaseCommit;
                    m_objLeave.DatabaseSaved -= m_objLeave_DatabaseCommit;
                    m_objLeave.DatabaseDeleted -= m_objLeave_DatabaseDeleted;
                }
                // Assigning null clears LeaveID to 0. A new, unsaved leave passes its current ID,
                // which the commit handler updates when that leave raises DatabaseSaved.
                m_intLeaveID = (value != null) ? value.LeaveID : 0;
                FnValuesUpdated = true;
                m_objLeave = value;
                if (value != null)
                {
                    m_objLeave.DatabaseLoaded += m_objLeave_DatabaseCommit;
                    m_objLeave.DatabaseSaved += m_objLeave_DatabaseCommit;
                    m_objLeave.DatabaseDeleted += m_objLeave_DatabaseDeleted;
                }
            }
        }

        public CLanvatiaFile LanvatiaFile
        {
            get
            {
                // Uses the same reload rule as Leave, keyed on LanvatiaFileID.
                if (m_objLanvatiaFile == null || m_objLanvatiaFile.LanvatiaFileID != LanvatiaFileID)
                {
                    if (m_objLanvatiaFile != null)
                    {
                        m_objLanvatiaFile.DatabaseLoaded -= m_objLanvatiaFile_DatabaseCommit;
                        m_objLanvatiaFile.DatabaseSaved -= m_objLanvatiaFile_DatabaseCommit;
                        m_objLanvatiaFile.DatabaseDeleted -= m_objLanvatiaFile_DatabaseDeleted;
                    }
                    if (LanvatiaFileID > 0)
                    {
                        m_objLanvatiaFile = new CLanvatiaFile(LanvatiaFileID);
                    }
                    else
                    {
                        m_objLanvatiaFile = new CLanvatiaFile();
                    }

                    m_objLanvatiaFile.DatabaseLoaded += m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseSaved += m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseDeleted += m_objLanvatiaFile_DatabaseDeleted;
                }
                return m_objLanvatiaFile;
            }
            set
            {
                if (m_objLanvatiaFile != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded -= m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseSaved -= m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseDeleted -= m_objLanvatiaFile_DatabaseDeleted;
                }
                // Null sets LanvatiaFileID to 0, which makes CanInsert return false.
                m_intLanvatiaFileID = (value != null) ? value.LanvatiaFileID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaFile = value;
                if (value != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded += m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseSaved += m_objLanvatiaFile_DatabaseCommit;
                    m_objLanvatiaFile.DatabaseDeleted += m_objLanvatiaFile_DatabaseDeleted;
                }
            }
        }

        public override void ClearObjects()
        {
            // Unsubscribing before nulling keeps a dropped object from changing this row's IDs
            // through a later event.
            if (m_objLeave != null)
            {
                m_objLeave.DatabaseLoaded -= m_objLeave_DatabaseCommit;
                m_objLeave.DatabaseSaved -= m_objLeave_DatabaseCommit;
                m_objLeave.DatabaseDeleted -= m_objLeave_DatabaseDeleted;
                m_objLeave = null;
            }

            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.DatabaseLoaded -= m_objLanvatiaFile_DatabaseCommit;
                m_objLanvatiaFile.DatabaseSaved -= m_objLanvatiaFile_DatabaseCommit;
                m_objLanvatiaFile.DatabaseDeleted -= m_objLanvatiaFile_DatabaseDeleted;
                m_objLanvatiaFile = null;
            }

            base.ClearObjects();
        }

        /// <summary>
        /// Only related objects that have already been loaded or assigned are saved, so an
        /// untouched link does not trigger their load.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLeave != null)
            {
                m_objLeave.Save();
            }

            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.Save();
            }
        }

        /// <summary>
        /// Runs after the leave loads or saves, copying its possibly new ID and marking this row
        /// changed.
        /// </summary>
        private void m_objLeave_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLeaveID = m_objLeave.LeaveID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// A deleted leave sets LeaveID to 0, after which CanInsert refuses this row.
        /// </summary>
        private void m_objLeave_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLeaveID = 0;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaFile_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = m_objLanvatiaFile.LanvatiaFileID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Mirrors the leave delete handler: LanvatiaFileID drops to 0 and the row is flagged as
        /// changed.
        /// </summary>
        private void m_objLanvatiaFile_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = 0;
            FnValuesUpdated = true;
        }

        #endregion
    }
}
