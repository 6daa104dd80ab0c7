/*
 * Stores one pair of UserReportSetupID and LanvatiaUserID as a row of tblUserReportShare, and both
 * columns together form the key in every WHERE clause. The UserReportSetup and LanvatiaUser
 * properties load the related objects on demand and subscribe to their load, save and delete
 * events. Each ID on this row then tracks its object: a commit copies the object's ID in, and a
 * delete sets the ID to 0. ClearObjects removes the handlers and the cached objects, and
 * SaveForeign saves only those objects that are held.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CUserReportShare : CEntityBase
    {
        public enum Fields
        {
            None,
            UserReportSetupID,
            LanvatiaUserID,
        }

        /// <summary>
        /// 0 means unset; CanInsert requires both IDs to be positive before the row can be
        /// inserted.
        /// </summary>
        private int m_intUserReportSetupID;
        private int m_intLanvatiaUserID;

        #region Foreign objects

        private CUserReportSetup m_objUserReportSetup;
        private CLanvatiaUser m_objLanvatiaUser;

        #endregion

        #region Properties

        public int UserReportSetupID
        {
            get { return m_intUserReportSetupID; }
        }

        public int LanvatiaUserID
        {
            get { return m_intLanvatiaUserID; }
        }

        #endregion

        #region Constructor

        public CUserReportShare()
        {
        }

        /// <summary>
        /// Both IDs are assigned before Load because the load query needs the full key.
        /// </summary>
        public CUserReportShare(int intUserReportSetupID, int intLanvatiaUserID)
        {
            m_intUserReportSetupID = intUserReportSetupID;
            m_intLanvatiaUserID = intLanvatiaUserID;
            Load();
        }

        #endregion

        #region Procedures Section

        /// <summary>
        /// Leaves the key untouched; only the change flag is set and the cached related objects are
        /// released.
        /// </summary>
        protected override void InitializeValues()
        {
            FnValuesUpdated = true;
            ClearObjects();
        }

        // Checks to see whether this record can be inserted
        protected override bool CanInsert()
        {
            // Rejects the row if either ID is 0 or negative, for example after a related object
            // was deleted.
            return (UserReportSetupID > 0 && LanvatiaUserID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intUserReportSetupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportSetupID") ?? 0);
            m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [UserReportSetupID], [LanvatiaUserID] FROM tblUserReportShare WHERE ([UserReportSetupID] = " + UserReportSetupID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblUserReportShare WHERE ([UserReportSetupID] = " + UserReportSetupID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        protected override string QueryForInsert()
        {
            return "INSERT INTO tblUserReportShare ([UserReportSetupID], [LanvatiaUserID]) VALUES (" + m_intUserReportSetupID + ", " + m_intLanvatiaUserID + ")";
        }

        /// <summary>
        /// Returns empty text because both columns belong to the key, so there is nothing to
        /// update.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblUserReportShare WHERE ([UserReportSetupID] = " + UserReportSetupID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        #endregion

        #region Foreign Objects Section

        public CUserReportSetup UserReportSetup
        {
            get
            {
                // Loads again when nothing is cached or the cached setup's ID no longer matches
                // UserReportSetupID. Example: a cached setup 2 while the ID is now 6 causes setup
                // 6 to be fetched.
                if (m_objUserReportSetup == null || m_objUserReportSetup.UserReportSetupID != UserReportSetupID)
                {
                    // The old object is detached first, so its events stop writing into this row.
                    if (m_objUserReportSetup != null)
                    {
                        m_objUserReportSetup.DatabaseLoaded -= m_objUserReportSetup_DatabaseCommit;
                        m_objUserReportSetup.DatabaseSaved -= m_objUserReportSetup_DatabaseCommit;
                        m_objUserReportSetup.DatabaseDeleted -= m_objUserReportSetup_DatabaseDeleted;
                    }
                    // A non-positive ID gives an empty CUserReportSetup instead of a database
                    // load.
                    if (UserReportSetupID > 0)
                    {
                        m_objUserReportSetup = new CUserReportSetup(UserReportSetupID);
                    }
                    else
                    {
                        m_objUserReportSetup = new CUserReportSetup();
                    }

                    m_objUserReportSetup.DatabaseLoaded += m_objUserReportSetup_DatabaseCommit;
                    m_objUserReportSetup.DatabaseSaved += m_objUserReportSetup_DatabaseCommit;
                    m_objUserReportSetup.DatabaseDeleted += m_objUserReportSetup_DatabaseDeleted;
                }
                return m_objUserReportSetup;
            }
            set
            {
                if (m_objUserReportSetup != null)
                {
                    m_objUserReportSetup.DatabaseLoaded -= m_objUserReportSetup_DatabaseCommit;
                    m_objUserReportSetup.DatabaseSaved -= m_objUserReportSetup_DatabaseCommit;
                    m_objUserReportSetup.DatabaseDeleted -= m_objUserReportSetup_DatabaseDeleted;
                }
                // Null clears the ID to 0. An unsaved setup passes its current ID, which the
                // commit handler updates when that setup raises DatabaseSaved.
                m_intUserReportSetupID = (value != null) ? value.UserReportSetupID : 0;
                FnValuesUpdated = true;
                m_objUserReportSetup = value;
                if (value != null)
                {
                    m_objUserReportSetup.DatabaseLoaded += m_objUserReportSetup_DatabaseCommit;
                    m_objUserReportSetup.DatabaseSaved += m_objUserReportSetup_DatabaseCommit;
                    m_objUserReportSetup.DatabaseDeleted += m_objUserReportSetup_DatabaseDeleted;
                }
            }
        }

        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // Applies the same reload rule as UserReportSetup, keyed on LanvatiaUserID.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
                {
                    if (m_objLanvatiaUser != null)
                    {
                        m_objLanvatiaUser.DatabaseLoaded -= m_objLanvatiaUser_DatabaseCommit;
                        m_objLanvatiaUser.DatabaseSaved -= m_objLanvatiaUser_DatabaseCommit;
                        m_objLanvatiaUser.DatabaseDeleted -= m_objLanvatiaUser_DatabaseDeleted;
                    }
                    // An ID of 0 or less creates an empty CLanvatiaUser rather than loading one.
                    if (LanvatiaUserID > 0)
                    {
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
                    }
                    else
                    {
                        m_objLanvatiaUser = new CLanvatiaUser();
                    }

                    m_objLanvatiaUser.DatabaseLoaded += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseSaved += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseDeleted += m_objLanvatiaUser_DatabaseDeleted;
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
                // Null sets LanvatiaUserID to 0, so CanInsert returns false until a user with a
                // positive ID is assigned.
                m_intLanvatiaUserID = (value != null) ? value.LanvatiaUserID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaUser = value;
                if (value != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseSaved += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseDeleted += m_objLanvatiaUser_DatabaseDeleted;
                }
            }
        }

        public override void ClearObjects()
        {
            // The handlers are removed before each reference is nulled, so a dropped object cannot
            // alter this row's IDs later.
            if (m_objUserReportSetup != null)
            {
                m_objUserReportSetup.DatabaseLoaded -= m_objUserReportSetup_DatabaseCommit;
                m_objUserReportSetup.DatabaseSaved -= m_objUserReportSetup_DatabaseCommit;
                m_objUserReportSetup.DatabaseDeleted -= m_objUserReportSetup_DatabaseDeleted;
                m_objUserReportSetup = null;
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
        /// Skips related objects that were never accessed or assigned, so saving a share does not
        /// force them to load.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objUserReportSetup != null)
            {
                m_objUserReportSetup.Save();
            }

            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }
        }

        /// <summary>
        /// Runs after the setup loads or saves, taking over its possibly new ID and flagging this
        /// row as changed.
        /// </summary>
        private void m_objUserReportSetup_DatabaseCommit(object sender, EventArgs e)
        {
            m_intUserReportSetupID = m_objUserReportSetup.UserReportSetupID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// A deleted setup resets UserReportSetupID to 0, after which this row can no longer be
        /// inserted.
        /// </summary>
        private void m_objUserReportSetup_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intUserReportSetupID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Copies the user's ID after that user loads or saves, and marks this row changed.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// A deleted user resets LanvatiaUserID to 0, which blocks CanInsert.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }

        #endregion
    }
}
