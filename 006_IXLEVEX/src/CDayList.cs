/*
 * Maps one row of tblDayList to an object. The ID constructor sets the key and calls Load,
 * LoadFromDataTable copies a row's columns into fields, and the Query* overrides build the SQL
 * text that the CEntityBase base class is given for exists, load, insert, update and delete. The
 * scalar setters and the LanvatiaUser setter set FnValuesUpdated to true. The owning user is held
 * both as the LanvatiaUserID key and as a lazily built CLanvatiaUser whose load, save and delete
 * events write back into that key. Five child lists are built on first read, filtered by
 * DayListID, and dropped again by ClearObjects.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CDayList : CEntityBase
    {
        /// <summary>
        /// None is 0, and the other members number the tblDayList columns 1 to 6 in the order
        /// QueryForInsert lists them.
        /// </summary>
        public enum Fields
        {
            None = 0,DayListID = 1, Name = 2, Description = 3, DateCreated = 4, IsSystemList = 5, LanvatiaUserID = 6
        }
        /// <summary>
        /// Cached related user. It is null until LanvatiaUser is first read or set, and null again
        /// after ClearObjects.
        /// </summary>
        private CLanvatiaUser m_objLanvatiaUser; 
        /// <summary>
        /// A read builds the user on demand. A write replaces it and takes the key from it, so
        /// assigning null sets LanvatiaUserID to 0.
        /// </summary>
        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // Rebuilt when LanvatiaUserID no longer matches the cached user, for example after
                // the LanvatiaUserID setter runs. An ID of 0 gives a new unsaved user.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
                {
                    // Handlers come off the outgoing user first, so its later load, save or delete
                    // events can no longer rewrite this list's key.
                    if (m_objLanvatiaUser != null)
                    {
                        m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                    }
                    // A positive key goes to the ID constructor, while 0 or a negative key gives
                    // an empty CLanvatiaUser.
                    if (LanvatiaUserID > 0)
                    {
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
                    }
                    else
                    {
                        m_objLanvatiaUser = new CLanvatiaUser();
                    }
                    // The new user's load and save events copy its ID into m_intLanvatiaUserID,
                    // and its delete event sets the key to 0.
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
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
                // The key follows the assigned object: a user with ID 12 sets LanvatiaUserID to
                // 12. Null sets it to 0, and the next read then builds an empty user.
                m_intLanvatiaUserID = value != null ? value.LanvatiaUserID : 0;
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
        /// Child list filtered by CDayListDayList.FilterBy.DayList and DayListID. It is built on
        /// first read and kept, even if DayListID later changes, until ClearObjects runs or the
        /// setter replaces it.
        /// </summary>
        private CDayListDayList m_objDayListDaies; 
        public CDayListDayList DayListDaies
        {
            get
            {
                if (m_objDayListDaies == null)
                {
                    m_objDayListDaies = new CDayListDayList(CDayListDayList.FilterBy.DayList, DayListID);
                }
                return m_objDayListDaies;
            }
            set { m_objDayListDaies = value; }
        }
        /// <summary>
        /// Same caching as DayListDaies, but filtered by BonusTimeDayList. A list read while
        /// DayListID is still 0 stays filtered by 0.
        /// </summary>
        private CExportBatchColumnList m_objBonusTimeExportBatchColumns; 
        public CExportBatchColumnList BonusTimeExportBatchColumns
        {
            get
            {
                if (m_objBonusTimeExportBatchColumns == null)
                {
                    m_objBonusTimeExportBatchColumns = new CExportBatchColumnList(CExportBatchColumnList.FilterBy.BonusTimeDayList, DayListID);
                }
                return m_objBonusTimeExportBatchColumns;
            }
            set { m_objBonusTimeExportBatchColumns = value; }
        }
        /// <summary>
        /// ExceptionGroups and SpecialGroups both hold CGroupList objects over the same DayListID
        /// and differ only in the filter, ExceptionDayList or SpecialDayList.
        /// </summary>
        private CGroupList m_objExceptionGroups; 
        public CGroupList ExceptionGroups
        {
            get
            {
                if (m_objExceptionGroups == null)
                {
                    m_objExceptionGroups = new CGroupList(CGroupList.FilterBy.ExceptionDayList, DayListID);
                }
                return m_objExceptionGroups;
            }
            set { m_objExceptionGroups = value; }
        }
        private CGroupList m_objSpecialGroups; 
        public CGroupList SpecialGroups
        {
            get
            {
                if (m_objSpecialGroups == null)
                {
                    m_objSpecialGroups = new CGroupList(CGroupList.FilterBy.SpecialDayList, DayListID);
                }
                return m_objSpecialGroups;
            }
            set { m_objSpecialGroups = value; }
        }
        /// <summary>
        /// Shifts filtered by SplitHolidayDayList. Like the other child-list setters, this setter
        /// does not set FnValuesUpdated.
        /// </summary>
        private CShiftList m_objSplitHolidayShifts; 
        public CShiftList SplitHolidayShifts
        {
            get
            {
                if (m_objSplitHolidayShifts == null)
                {
                    m_objSplitHolidayShifts = new CShiftList(CShiftList.FilterBy.SplitHolidayDayList, DayListID);
                }
                return m_objSplitHolidayShifts;
            }
            set { m_objSplitHolidayShifts = value; }
        }

        /// <summary>
        /// Detaches the user's handlers before dropping it, then nulls every cached child list so
        /// each property rebuilds from the current DayListID on its next read. Scalar fields are
        /// left alone.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }
            m_objDayListDaies = null;
            m_objBonusTimeExportBatchColumns = null;
            m_objExceptionGroups = null;
            m_objSpecialGroups = null;
            m_objSplitHolidayShifts = null;
            base.ClearObjects();
        }

        /// <summary>
        /// Saves the related user only if it has already been built or assigned, so an unread user
        /// is never created just to save it. Child lists are not saved here.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }
        }
        /// <summary>
        /// Runs when the user raises its load or save event. It copies the user's current ID into
        /// the key and sets FnValuesUpdated.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID; FnValuesUpdated = true;
        }
        /// <summary>
        /// Deleting the user sets the key to 0 but keeps the cached object. The next LanvatiaUser
        /// read compares the user's ID with 0 and rebuilds unless that ID is also 0.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaUserID = 0; FnValuesUpdated = true;
        }

        /// <summary>
        /// Primary key of tblDayList. It is read-only outside the class and is set only by the ID
        /// constructor, LoadFromDataTable and CanInsert.
        /// </summary>
        private int m_intDayListID; 
        public int DayListID
        {
            get { return m_intDayListID; }
        }

        /// <summary>
        /// Holds the text as the setter or the loaded row gave it. The getter returns ENCD.Decode
        /// of it, and both write queries use ENCD.Encode of it.
        /// </summary>
        private string m_strName; 
        public string Name
        {
            get { return ENCD.Decode(m_strName); }
            set { m_strName = value; FnValuesUpdated = true; }
        }

        private string m_strDescription; 
        public string Description
        {
            get { return ENCD.Decode(m_strDescription); }
            set { m_strDescription = value; FnValuesUpdated = true; }
        }

        private DateTime m_dtDateCreated; 
        public DateTime DateCreated
        {
            // The getter and setter both pass values through m_objAccess.GetValidDateTime, while
            // LoadFromDataTable and InitializeValues write the field directly.
            get { return m_objAccess.GetValidDateTime(m_dtDateCreated); }
            set { m_dtDateCreated = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
        }

        private bool m_blnIsSystemList; 
        public bool IsSystemList
        {
            get { return m_blnIsSystemList; }
            set { m_blnIsSystemList = value; FnValuesUpdated = true; }
        }

        private int m_intLanvatiaUserID; 
        public int LanvatiaUserID
        {
            get { return m_intLanvatiaUserID; }
            // This setter leaves m_objLanvatiaUser in place. The next LanvatiaUser read sees the
            // mismatched ID and reloads.
            set { m_intLanvatiaUserID = value; FnValuesUpdated = true; }
        }

        /// <summary>
        /// Leaves DayListID at 0, so CanInsert later requests the next available ID.
        /// </summary>
        public CDayList()
		{

		}
        /// <summary>
        /// The key is set before Load so the load query selects that row.
        /// </summary>
        public CDayList(int intDayListID)
		{
			m_intDayListID = intDayListID; 

			Load();
		}
		/// <summary>
		/// Resets every field except DayListID to its empty value, then drops cached related
		/// objects through ClearObjects.
		/// </summary>
		protected override void InitializeValues()
		{
            m_strName = ""; m_strDescription = ""; m_dtDateCreated = new DateTime(); m_blnIsSystemList = false; m_intLanvatiaUserID = 0; 
			FnValuesUpdated = true; ClearObjects();
		}
        protected override bool CanInsert()
        {
            // A zero key is replaced by m_objAccess.GetNextAvailableID for tblDayList; for
            // example, a result of 17 makes the insert use DayListID 17. A key that is already set
            // is kept.
            if (DayListID == 0) { m_intDayListID = m_objAccess.GetNextAvailableID("tblDayList"); }
            // An insert is allowed only when the key ends up positive.
            return (DayListID > 0);
        }
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// A null cell gives a default: 0, an empty string, a default DateTime or false.
			// Otherwise the casts unbox, so the ID and DateCreated cells must already hold int and
			// DateTime values, while IsSystemList goes through Convert.ToBoolean.
			m_intDayListID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DayListID") == null ? 0 : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DayListID"));
			m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") == null ? "" : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name"));
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") == null ? "" : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description"));
			m_dtDateCreated = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateCreated") == null ? new DateTime() : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateCreated"));
			m_blnIsSystemList = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsSystemList") == null ? false : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsSystemList"));
			m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") == null ? 0 : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID"));

		}
		protected override string QueryForCheckExists()
		{
            return "SELECT [DayListID] FROM tblDayList WHERE ([DayListID] = " + DayListID + ")";
		}
		protected override string QueryForLoad()
		{
            return "SELECT * FROM tblDayList WHERE ([DayListID] = " + DayListID + ")";
		}
		protected override string QueryForInsert()
		{
            // DayListID is written explicitly, taken from CanInsert or the constructor. Text goes
            // through ENCD.Encode, the date through GetValidDateTimeString and the user key
            // through GetForeignKeyString.
            return "INSERT INTO tblDayList ([DayListID], [Name], [Description], [DateCreated], [IsSystemList], [LanvatiaUserID]) VALUES (" + m_intDayListID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDateCreated) + "', " + CAccess.GetBooleanString(m_blnIsSystemList) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ")";
		}
		protected override string QueryForUpdate()
		{
            // Rewrites every column except the DayListID key, which only selects the row.
            return "UPDATE tblDayList SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [DateCreated] = '" + m_objAccess.GetValidDateTimeString(m_dtDateCreated) + "', [IsSystemList] = " + CAccess.GetBooleanString(m_blnIsSystemList) + ", [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + " WHERE ([DayListID] = " + DayListID + ")";
		}
		protected override string QueryForDelete()
		{
            return "DELETE FROM tblDayList WHERE ([DayListID] = " + DayListID + ")";
		}
    }

}
