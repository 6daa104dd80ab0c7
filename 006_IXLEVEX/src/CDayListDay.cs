/*
 * Maps one row of tblDayListDay: its own ID, the ID of a parent day list, and a date kept as
 * separate year, month and day integers. It overrides CEntityBase hooks that reset values, assign
 * a new key, read a DataTable row and build the SQL text for exists, load, insert, update and
 * delete. A cached CDayList object is kept in step with the foreign key through its events. When
 * the list loads or saves, its ID is copied into DayListID; when it is deleted, the key drops to
 * 0. Every setter raises FnValuesUpdated, and Date reads or writes the three date parts together.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CDayListDay : CEntityBase
    {
        #region Private Global Variables

        /// <summary>
        /// Cached parent object. It may be null until the DayList getter runs, and it can hold a
        /// different ID from m_intDayListID until the next read of DayList.
        /// </summary>
        private CDayList m_objDayList;
        private int m_intDayListDayID;
		private int m_intDayListID;
		private int m_intYear;
		private int m_intMonth;
		private int m_intDay;
	
        #endregion

        #region Public Global Variables

        public enum Fields
		{
			None,
			DayListDayID,
			DayListID,
			Year,
			Month,
			Day
		}
	
        #endregion

        #region Objects

        /// <summary>
        /// Lazily loads the parent list and reloads it whenever DayListID has changed. An ID of 0
        /// or less gives a new, unsaved list. Handlers are moved from the old instance to the new
        /// one.
        /// </summary>
        public CDayList DayList
        {
            get
            {
                // A cached list whose ID no longer matches the key is replaced. For example, if
                // DayListID is changed from 3 to 7 while the cached list has ID 3, the next read
                // builds new CDayList(7).
                if (m_objDayList == null || m_objDayList.DayListID != this.DayListID)
                {
                    // Handlers come off the discarded instance first, so events it raises later
                    // can no longer overwrite this entity's DayListID.
                    if (m_objDayList != null)
                    {
                        m_objDayList.DatabaseLoaded -= new EntityEventHandler(m_objDayList_DatabaseCommit);
                        m_objDayList.DatabaseSaved -= new EntityEventHandler(m_objDayList_DatabaseCommit);
                        m_objDayList.DatabaseDeleted -= new EntityEventHandler(m_objDayList_DatabaseDeleted);
                    }
                    if (this.DayListID > 0)
                    {
                        m_objDayList = new CDayList(this.DayListID);
                    }
                    else
                    {
                        m_objDayList = new CDayList();
                    }

                    m_objDayList.DatabaseLoaded += new EntityEventHandler(m_objDayList_DatabaseCommit);
                    m_objDayList.DatabaseSaved += new EntityEventHandler(m_objDayList_DatabaseCommit);
                    m_objDayList.DatabaseDeleted += new EntityEventHandler(m_objDayList_DatabaseDeleted);
                }

                return m_objDayList;
            }
            set
            {
                if (m_objDayList != null)
                {
                    m_objDayList.DatabaseLoaded -= new EntityEventHandler(m_objDayList_DatabaseCommit);
                    m_objDayList.DatabaseSaved -= new EntityEventHandler(m_objDayList_DatabaseCommit);
                    m_objDayList.DatabaseDeleted -= new EntityEventHandler(m_objDayList_DatabaseDeleted);
                }

                // The key follows the assigned object. Assigning null clears both the object and
                // the key to 0.
                m_intDayListID = (value != null ? value.DayListID : 0);
                FnValuesUpdated = true;

                m_objDayList = value;

                if (value != null)
                {
                    m_objDayList.DatabaseLoaded += new EntityEventHandler(m_objDayList_DatabaseCommit);
                    m_objDayList.DatabaseSaved += new EntityEventHandler(m_objDayList_DatabaseCommit);
                    m_objDayList.DatabaseDeleted += new EntityEventHandler(m_objDayList_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Unhooks and drops the cached list, so the next read of DayList builds a fresh one from
        /// the current DayListID.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objDayList != null)
            {
                m_objDayList.DatabaseLoaded -= new EntityEventHandler(m_objDayList_DatabaseCommit);
                m_objDayList.DatabaseSaved -= new EntityEventHandler(m_objDayList_DatabaseCommit);
                m_objDayList.DatabaseDeleted -= new EntityEventHandler(m_objDayList_DatabaseDeleted);
                m_objDayList = null;
            }

            base.ClearObjects();
        }

        /// <summary>
        /// Only a list that has been read through DayList or assigned is saved. If that save raises
        /// DatabaseSaved, the handler below copies the list's ID into DayListID.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objDayList != null) { m_objDayList.Save(); }
        }

        #endregion

        #region Object Events

        /// <summary>
        /// Shared by the load and save events. It copies the list's current ID into the foreign key
        /// and marks this row changed.
        /// </summary>
        private void m_objDayList_DatabaseCommit(object sender, System.EventArgs e)
        {
            m_intDayListID = m_objDayList.DayListID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// The cached object is kept. If its ID is non-zero it no longer matches the key of 0, so
        /// the next DayList read replaces it with a new, unsaved CDayList.
        /// </summary>
        private void m_objDayList_DatabaseDeleted(object sender, System.EventArgs e)
        {
            m_intDayListID = 0;
            FnValuesUpdated = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only. It is set only by the constructor, LoadFromDataTable and CanInsert.
        /// </summary>
        public int DayListDayID
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intDayListDayID; }
		}

        /// <summary>
        /// Setting the key directly leaves the cached list alone; the DayList getter picks up the
        /// mismatch on its next read.
        /// </summary>
        public int DayListID
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intDayListID; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set 
			{
				m_intDayListID = value;
				FnValuesUpdated = true;
			}
		}

        /// <summary>
        /// Year, Month and Day are stored with no range checks. Only the Date getter enforces that
        /// they form a real date.
        /// </summary>
        public int Year
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intYear; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set 
			{
				m_intYear = value;
				FnValuesUpdated = true;
			}
		}

        public int Month
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intMonth; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set 
			{
				m_intMonth = value;
				FnValuesUpdated = true;
			}
		}

        public int Day
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intDay; }
			[System.Diagnostics.DebuggerNonUserCode()]
			set 
			{
				m_intDay = value;
				FnValuesUpdated = true;
			}
		}
	
        #endregion

        #region Constructor

        public CDayListDay()
        {

        }

        /// <summary>
        /// Loads at once, so the base Load runs QueryForLoad with this ID.
        /// </summary>
        public CDayListDay(int intDayListDayID)
        {
            m_intDayListDayID = intDayListDayID;
            Load();
        }
	
        #endregion

        #region Private Functions

        /// <summary>
        /// Resets every column except DayListDayID and drops the cached parent list.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intDayListID = 0;
            m_intYear = 0;
            m_intMonth = 0;
            m_intDay = 0;
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// An ID of 0 means the row is new, so the next free ID of tblDayListDay is requested. For
        /// example, 0 becomes 15 and the method returns true. A result of 0 or less, or a preset
        /// negative ID, returns false.
        /// </summary>
        protected override bool CanInsert()
        {
            if (this.DayListDayID == 0)
            {
                m_intDayListDayID = m_objAccess.GetNextAvailableID("tblDayListDay");
            }
            return (this.DayListDayID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell becomes 0 through ??. Any other value must be a boxed Int32, or the cast
            // throws InvalidCastException.
            m_intDayListDayID = (System.Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DayListDayID") ?? 0);
            m_intDayListID = (System.Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DayListID") ?? 0);
            m_intYear = (System.Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Year") ?? 0);
            m_intMonth = (System.Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Month") ?? 0);
            m_intDay = (System.Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day") ?? 0);
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [DayListDayID] FROM tblDayListDay WHERE ([DayListDayID] = " + this.DayListDayID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblDayListDay WHERE ([DayListDayID] = " + this.DayListDayID + ")";
        }

        protected override string QueryForInsert()
        {
            // The foreign key goes through GetForeignKeyString, while the date parts are written
            // as plain numbers.
            return "INSERT INTO tblDayListDay ([DayListDayID], [DayListID], [Year], [Month], [Day]) VALUES (" + m_intDayListDayID + ", " + m_objAccess.GetForeignKeyString(m_intDayListID) + ", " + m_intYear + ", " + m_intMonth + ", " + m_intDay + ")";
        }

        protected override string QueryForUpdate()
        {
            // The primary key is used only in WHERE and is never changed by an update.
            return "UPDATE tblDayListDay SET [DayListID] = " + m_objAccess.GetForeignKeyString(m_intDayListID)+ ", [Year] = " + m_intYear + ", [Month] = " + m_intMonth + ", [Day] = " + m_intDay + " WHERE ([DayListDayID] = " + this.DayListDayID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblDayListDay WHERE ([DayListDayID] = " + this.DayListDayID + ")";
        }
	
        #endregion

        #region Public Functions

        /// <summary>
        /// The getter gives midnight on the stored date. It throws ArgumentOutOfRangeException for
        /// an impossible date, including the 0/0/0 of a new instance. The setter drops the time of
        /// day, and each part's setter marks the row changed.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return new DateTime(this.Year, this.Month, this.Day, 0, 0, 0);
            }
            set
            {
                this.Year = value.Year;
                this.Month = value.Month;
                this.Day = value.Day;
            }
        }

        #endregion
    }
}
