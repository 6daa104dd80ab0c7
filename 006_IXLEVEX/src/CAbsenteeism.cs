/*
 * Maps one row of tblAbsenteeism to an object. Scalar fields hold the row's columns, and every
 * setter raises FnValuesUpdated. The CEntityBase overrides supply the row mapping and the SELECT,
 * INSERT, UPDATE and DELETE text, all built from those fields. Six object properties lazily wrap
 * the foreign keys in related entity objects and subscribe to each object's DatabaseLoaded,
 * DatabaseSaved and DatabaseDeleted events, so a related object's ID or deletion flows back into
 * the matching key field. ClearObjects drops that cache, and SaveForeign saves whichever related
 * objects have been built.
 */
using System;
using System.Data;
namespace IXLEVEX
{
	/// <summary>
	/// This object represents the properties and methods of a Absenteeism.
	/// </summary>
	public class CAbsenteeism:CEntityBase
	{
		#region Declarations
		/// <summary>
		/// Primary key with no public setter; in this class it changes only through the ID
		/// constructor, CanInsert and LoadFromDataTable.
		/// </summary>
		private int m_intAbsenteeismID;
		/// <summary>
		/// The foreign-key IDs below use 0 for no link. The object properties build a blank related
		/// object for 0 or less, and a key is cleared to 0 when its related object raises
		/// DatabaseDeleted.
		/// </summary>
		private int m_intLanvatiaEmployeeID;
		private DateTime m_dtDate_Absent;
		private int m_intAbsenteeismReasonID;
		private int m_intShiftID;
		private int m_intLeaveID;
		/// <summary>
		/// Holds the text as assigned or as read from the row. The Comments getter passes it
		/// through ENCD.Decode, and the insert and update queries pass it through ENCD.Encode.
		/// </summary>
		private String m_strComments;
		private int m_intStartLogEntryID;
		private int m_intEndLogEntryID;
		/// <summary>
		/// Cached related objects, built on demand by the object properties and matched against the
		/// ID fields above. Each one that is non-null has this instance's handlers attached to its
		/// three database events.
		/// </summary>
		private CLanvatiaEmployee m_objLanvatiaEmployee;
		private CAbsenteeismReason m_objAbsenteeismReason;
		private CShift m_objShift;
		private CLeave m_objLeave;
		private CLogEntry m_objStartLogEntry;
		private CLogEntry m_objEndLogEntry;
		
        /// <summary>
        /// This enumerator lists all fields in table tblAbsenteeism, for easy reference.
        /// To reference a field, pass it a field <i>number</i>, e.g. m_objAbsenteeism.GetFieldValueString((int)Absenteeism.Fields.AbsenteeismID);
        /// </summary>
		public enum Fields 
		{
			/// <summary>
			/// None takes number 0, so the real columns are numbered from 1:
			/// (int)Fields.AbsenteeismID is 1 and (int)Fields.EndLogEntryID is 9. The order matches
			/// the column list in QueryForInsert.
			/// </summary>
			None,
			AbsenteeismID,
			LanvatiaEmployeeID,
			Date_Absent,
			AbsenteeismReasonID,
			ShiftID,
			LeaveID,
			Comments,
			StartLogEntryID,
			EndLogEntryID
		}
		#endregion
		#region Properties
		/// <summary>
		/// The unique ID of this Absenteeism.
		/// </summary>
		public Int32 AbsenteeismID{get{return m_intAbsenteeismID;}}
		/// <summary>
		/// Value of LanvatiaEmployeeID in table for this instance.
		/// </summary>
		public Int32 LanvatiaEmployeeID
		{
			get{return m_intLanvatiaEmployeeID;}
			// Setting the ID does not touch m_objLanvatiaEmployee; the LanvatiaEmployee getter
			// sees the mismatch on its next read and rebuilds. The flag is raised on every set,
			// even when the value is unchanged.
			set{m_intLanvatiaEmployeeID = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Value of Date_Absent in table for this instance.
		/// </summary>
		public DateTime Date_Absent
		{
			// Reads and writes both pass through m_objAccess.GetValidDateTime, and the insert and
			// update queries use GetValidDateTimeString on the stored field.
			get{ return m_objAccess.GetValidDateTime(m_dtDate_Absent);}
			set{ m_dtDate_Absent = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;}
		}
		/// <summary>
		/// Value of AbsenteeismReasonID in table for this instance.
		/// </summary>
		public Int32 AbsenteeismReasonID
		{
			get{return m_intAbsenteeismReasonID;}
			set{m_intAbsenteeismReasonID = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Value of ShiftID in table for this instance.
		/// </summary>
		public Int32 ShiftID
		{
			get{return m_intShiftID;}
			set{m_intShiftID = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Value of LeaveID in table for this instance.
		/// </summary>
		public Int32 LeaveID
		{
			get{return m_intLeaveID;}
			set{m_intLeaveID = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Value of Comments in table for this instance.
		/// </summary>
		public String Comments
		{
			// Decoded on every read, while the setter stores the text unchanged; only the queries
			// encode it.
			get{ return (ENCD.Decode(m_strComments));}
			set{ m_strComments = value;
				FnValuesUpdated = true;}
		}
		/// <summary>
		/// Value of StartLogEntryID in table for this instance.
		/// </summary>
		public Int32 StartLogEntryID
		{
			get{return m_intStartLogEntryID;}
			set{m_intStartLogEntryID = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Value of EndLogEntryID in table for this instance.
		/// </summary>
		public Int32 EndLogEntryID
		{
			get{return m_intEndLogEntryID;}
			set{m_intEndLogEntryID = value;
				FnValuesUpdated = true;
			}
		}
        #region Suggested Codes
        /// <summary>
        /// These two values live only in memory: no query and no LoadFromDataTable line uses them,
        /// and setting them does not raise FnValuesUpdated.
        /// </summary>
        public int ReasonCodeID { get; set; }
        public int LeaveTypeID { get; set; }
        #endregion
        #region Object Properties
        /// <summary>
        /// Reference to the object identified by member LanvatiaEmployeeID.
        /// The object is re-instanced when LanvatiaEmployeeID no longer matches it.
        /// </summary>
		public CLanvatiaEmployee LanvatiaEmployee
		{
			get
			{
                // Rebuilds when nothing is cached or the cached ID no longer equals
                // LanvatiaEmployeeID. For example, with the cache on employee 5 and
                // LanvatiaEmployeeID changed to 7, the next read detaches from 5 and builds
                // CLanvatiaEmployee(7).
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
				{
                    // Handlers come off the outgoing object first, so its later load, save or
                    // delete events cannot overwrite this instance's key.
                    if (m_objLanvatiaEmployee != null)
                    {
                            m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                            m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                            m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                    }
                    // An ID above 0 builds the object from that key; 0 or less gives a blank
                    // object, which still gets the handlers.
                    if (LanvatiaEmployeeID > 0) m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                    else m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    // Loaded and Saved both route to the commit handler, which copies the related
                    // object's ID back into the key field.
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
                return m_objLanvatiaEmployee;
            }
            set
            { 
            // The setter replaces the cache directly: it removes the old handlers, takes the key
            // from the new object (0 for null) and attaches handlers to the new object.
            if (m_objLanvatiaEmployee != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
// assign new values
                m_intLanvatiaEmployeeID = (value==null)?0:value.LanvatiaEmployeeID;
                // Raised even when the new object carries the same ID as before.
                FnValuesUpdated = true;

                // A null value leaves the cache empty, so the next read builds a blank object for
                // key 0.
                m_objLanvatiaEmployee = value;
                if (value != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
            }
		}
        /// <summary>
        /// Reference to the object identified by member AbsenteeismReasonID.
        /// The object is re-instanced when AbsenteeismReasonID no longer matches it.
        /// </summary>
		public CAbsenteeismReason AbsenteeismReason
		{
			get
			{
                // Same rule as LanvatiaEmployee: rebuild when the ID differs, and use a blank
                // object for an ID of 0 or less.
                if (m_objAbsenteeismReason == null || m_objAbsenteeismReason.AbsenteeismReasonid != AbsenteeismReasonID)
				{
                    if (m_objAbsenteeismReason != null)
                    {
                            m_objAbsenteeismReason.DatabaseLoaded -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                            m_objAbsenteeismReason.DatabaseSaved -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                            m_objAbsenteeismReason.DatabaseDeleted -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseDeleted);
                    }
                    // The comparison above, the setter and the commit handler all read the key
                    // through CAbsenteeismReason.AbsenteeismReasonid.
                    if (AbsenteeismReasonID > 0) m_objAbsenteeismReason = new CAbsenteeismReason(AbsenteeismReasonID);
                    else m_objAbsenteeismReason = new CAbsenteeismReason();
                    m_objAbsenteeismReason.DatabaseLoaded += new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                    m_objAbsenteeismReason.DatabaseSaved += new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                    m_objAbsenteeismReason.DatabaseDeleted += new EntityEventHandler(m_objAbsenteeismReason_DatabaseDeleted);
                }
                return m_objAbsenteeismReason;
            }
            // Same sequence as the LanvatiaEmployee setter; a null value stores 0 in
            // AbsenteeismReasonID.
            set
            { 
            if (m_objAbsenteeismReason != null)
                {
                    m_objAbsenteeismReason.DatabaseLoaded -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                    m_objAbsenteeismReason.DatabaseSaved -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                    m_objAbsenteeismReason.DatabaseDeleted -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseDeleted);
                }
// assign new values
                m_intAbsenteeismReasonID = (value==null)?0:value.AbsenteeismReasonid;
                FnValuesUpdated = true;

                m_objAbsenteeismReason = value;
                if (value != null)
                {
                    m_objAbsenteeismReason.DatabaseLoaded += new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                    m_objAbsenteeismReason.DatabaseSaved += new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                    m_objAbsenteeismReason.DatabaseDeleted += new EntityEventHandler(m_objAbsenteeismReason_DatabaseDeleted);
                }
            }
		}
        /// <summary>
        /// Reference to the object identified by member ShiftID.
        /// The object is re-instanced when ShiftID no longer matches it.
        /// </summary>
		public CShift Shift
		{
			get
			{
                // Same rule as LanvatiaEmployee: rebuild when the ID differs, and use a blank
                // object for an ID of 0 or less.
                if (m_objShift == null || m_objShift.ShiftID != ShiftID)
				{
                    if (m_objShift != null)
                    {
                            m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
                            m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
                            m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
                    }
                    if (ShiftID > 0) m_objShift = new CShift(ShiftID);
                    else m_objShift = new CShift();
                    m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
                }
                return m_objShift;
            }
            // Same sequence as the LanvatiaEmployee setter; a null value stores 0 in ShiftID.
            set
            { 
            if (m_objShift != null)
                {
                    m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
                }
// assign new values
                m_intShiftID = (value==null)?0:value.ShiftID;
                FnValuesUpdated = true;

                m_objShift = value;
                if (value != null)
                {
                    m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
                    m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
                }
            }
		}
        /// <summary>
        /// Reference to the object identified by member LeaveID.
        /// The object is re-instanced when LeaveID no longer matches it.
        /// </summary>
		public CLeave Leave
		{
			get
			{
                // Same rule as LanvatiaEmployee: rebuild when the ID differs, and use a blank
                // object for an ID of 0 or less.
                if (m_objLeave == null || m_objLeave.LeaveID != LeaveID)
				{
                    if (m_objLeave != null)
                    {
                            m_objLeave.DatabaseLoaded -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                            m_objLeave.DatabaseSaved -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                            m_objLeave.DatabaseDeleted -= new EntityEventHandler(m_objLeave_DatabaseDeleted);
                    }
                    if (LeaveID > 0) m_objLeave = new CLeave(LeaveID);
                    else m_objLeave = new CLeave();
                    m_objLeave.DatabaseLoaded += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseSaved += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseDeleted += new EntityEventHandler(m_objLeave_DatabaseDeleted);
                }
                return m_objLeave;
            }
            // Same sequence as the LanvatiaEmployee setter; a null value stores 0 in LeaveID.
            set
            { 
            if (m_objLeave != null)
                {
                    m_objLeave.DatabaseLoaded -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseSaved -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseDeleted -= new EntityEventHandler(m_objLeave_DatabaseDeleted);
                }
// assign new values
                m_intLeaveID = (value==null)?0:value.LeaveID;
                FnValuesUpdated = true;

                m_objLeave = value;
                if (value != null)
                {
                    m_objLeave.DatabaseLoaded += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseSaved += new EntityEventHandler(m_objLeave_DatabaseCommit);
                    m_objLeave.DatabaseDeleted += new EntityEventHandler(m_objLeave_DatabaseDeleted);
                }
            }
		}
        /// <summary>
        /// Reference to the object identified by member StartLogEntryID.
        /// The object is re-instanced when StartLogEntryID no longer matches it.
        /// </summary>
		public CLogEntry StartLogEntry
		{
			get
			{
                // Start and end entries are both CLogEntry objects matched on LogEntryID. Each has
                // its own field, cache and handlers, so either can be rebuilt without affecting
                // the other.
                if (m_objStartLogEntry == null || m_objStartLogEntry.LogEntryID != StartLogEntryID)
				{
                    if (m_objStartLogEntry != null)
                    {
                            m_objStartLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                            m_objStartLogEntry.DatabaseSaved -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                            m_objStartLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
                    }
                    if (StartLogEntryID > 0) m_objStartLogEntry = new CLogEntry(StartLogEntryID);
                    else m_objStartLogEntry = new CLogEntry();
                    m_objStartLogEntry.DatabaseLoaded += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                    m_objStartLogEntry.DatabaseSaved += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                    m_objStartLogEntry.DatabaseDeleted += new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
                }
                return m_objStartLogEntry;
            }
            set
            { 
            if (m_objStartLogEntry != null)
                {
                    m_objStartLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                    m_objStartLogEntry.DatabaseSaved -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                    m_objStartLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
                }
// assign new values
                m_intStartLogEntryID = (value==null)?0:value.LogEntryID;
                FnValuesUpdated = true;

                m_objStartLogEntry = value;
                if (value != null)
                {
                    m_objStartLogEntry.DatabaseLoaded += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                    m_objStartLogEntry.DatabaseSaved += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                    m_objStartLogEntry.DatabaseDeleted += new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
                }
            }
		}
        /// <summary>
        /// Reference to the object identified by member EndLogEntryID.
        /// The object is re-instanced when EndLogEntryID no longer matches it.
        /// </summary>
		public CLogEntry EndLogEntry
		{
			get
			{
                // Mirrors StartLogEntry, but against EndLogEntryID and m_objEndLogEntry.
                if (m_objEndLogEntry == null || m_objEndLogEntry.LogEntryID != EndLogEntryID)
				{
                    if (m_objEndLogEntry != null)
                    {
                            m_objEndLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                            m_objEndLogEntry.DatabaseSaved -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                            m_objEndLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
                    }
                    if (EndLogEntryID > 0) m_objEndLogEntry = new CLogEntry(EndLogEntryID);
                    else m_objEndLogEntry = new CLogEntry();
                    m_objEndLogEntry.DatabaseLoaded += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                    m_objEndLogEntry.DatabaseSaved += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                    m_objEndLogEntry.DatabaseDeleted += new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
                }
                return m_objEndLogEntry;
            }
            set
            { 
            // A null value stores 0 in EndLogEntryID; otherwise the key comes from the new entry's
            // LogEntryID.
            if (m_objEndLogEntry != null)
                {
                    m_objEndLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                    m_objEndLogEntry.DatabaseSaved -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                    m_objEndLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
                }
// assign new values
                m_intEndLogEntryID = (value==null)?0:value.LogEntryID;
                FnValuesUpdated = true;

                m_objEndLogEntry = value;
                if (value != null)
                {
                    m_objEndLogEntry.DatabaseLoaded += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                    m_objEndLogEntry.DatabaseSaved += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                    m_objEndLogEntry.DatabaseDeleted += new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
                }
            }
		}
		#endregion
		#endregion
        #region Constructors

        /// <summary>
        /// This constructor will instanciate a new instance of a blank object.
        /// </summary>
        public CAbsenteeism()
        {
        }
        /// <summary>
        /// This constructor will instanciate a new instance of an aObject based on the primary key AbsenteeismID.
        /// </summary>
        public CAbsenteeism(int intAbsenteeismID)
        {
            // The key is set before Load(); QueryForLoad and the other key-based queries take
            // their WHERE clause from AbsenteeismID.
            m_intAbsenteeismID = intAbsenteeismID;
            Load();
        }
        #endregion
        #region Initialization of values
        /// <summary>
        /// Resets every column field except AbsenteeismID to its empty value and marks the object
        /// changed. It then drops the related-object cache, so the getters rebuild blank objects
        /// from the zeroed keys.
        /// </summary>
        protected override void InitializeValues()
		{
			m_intLanvatiaEmployeeID = 0;
			// new DateTime() is DateTime.MinValue, the same default LoadFromDataTable uses when
			// the date cell is null.
			m_dtDate_Absent = new DateTime();
			m_intAbsenteeismReasonID = 0;
			m_intShiftID = 0;
			m_intLeaveID = 0;
			m_strComments = "";
			m_intStartLogEntryID = 0;
			m_intEndLogEntryID = 0;
            FnValuesUpdated = true;
            ClearObjects();
		}
        #endregion
        #region Database Operations
        #region Validation
        /// <summary>
        /// Assigns a key only when AbsenteeismID is 0, asking m_objAccess for the next free ID in
        /// tblAbsenteeism. The insert is allowed only if the key ends up above 0, so a negative
        /// preset key, or a result of 0 or less, refuses it.
        /// </summary>
        protected override bool CanInsert()
        {
            if (AbsenteeismID == 0)
                m_intAbsenteeismID = m_objAccess.GetNextAvailableID("tblAbsenteeism");
            return (AbsenteeismID > 0);
        }
        #endregion
        /// <summary>
        /// Each cell falls back to a default when GetCellValueObject returns null: 0 for IDs, new
        /// DateTime() for the date and "" for Comments. The casts unbox directly, so a cell holding
        /// another boxed type, such as a long, throws InvalidCastException. Cached related objects
        /// are left alone; the getters rebuild any whose ID no longer matches.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
		    //Loads the object from the given table. Override LoadFromDataTable when you extend the class.
			m_intAbsenteeismID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AbsenteeismID") ?? 0);
			m_intLanvatiaEmployeeID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
			m_dtDate_Absent = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_Absent") ?? new DateTime());
			m_intAbsenteeismReasonID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AbsenteeismReasonID") ?? 0);
			m_intShiftID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0);
			m_intLeaveID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveID") ?? 0);
			// Stored as read, without decoding; the Comments getter does the decoding.
			m_strComments = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Comments") ?? "");
			m_intStartLogEntryID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "StartLogEntryID") ?? 0);
			m_intEndLogEntryID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EndLogEntryID") ?? 0);
		}
	    /// <summary>
	    /// Each key-based query splices the integer AbsenteeismID straight into the WHERE clause.
	    /// </summary>
	    protected override String QueryForCheckExists()
		{
			return ("SELECT [AbsenteeismID] FROM tblAbsenteeism WHERE ([AbsenteeismID] = " + AbsenteeismID + ")");
        }
		protected override String QueryForLoad()
		{
			return ("SELECT * FROM tblAbsenteeism WHERE ([AbsenteeismID] = " + AbsenteeismID + ")");
		}
		/// <summary>
		/// The key written is m_intAbsenteeismID, which CanInsert fills when it was 0. Foreign keys
		/// go through GetForeignKeyString, the date is quoted after GetValidDateTimeString, and
		/// Comments is encoded with ENCD.Encode inside single quotes.
		/// </summary>
		protected override String QueryForInsert()
		{
            return ("INSERT INTO tblAbsenteeism " +
				"([AbsenteeismID], [LanvatiaEmployeeID], [Date_Absent], [AbsenteeismReasonID], [ShiftID], [LeaveID], [Comments], [StartLogEntryID], [EndLogEntryID]) " +
				"VALUES (" + m_intAbsenteeismID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_Absent) + "', " + m_objAccess.GetForeignKeyString(m_intAbsenteeismReasonID) + ", " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", " + m_objAccess.GetForeignKeyString(m_intLeaveID) + ", '" + ENCD.Encode(m_strComments) + "', " + m_objAccess.GetForeignKeyString(m_intStartLogEntryID) + ", " + m_objAccess.GetForeignKeyString(m_intEndLogEntryID) + ")");
		}
		/// <summary>
		/// Writes every column except the key. A new column has to be added here, in
		/// QueryForInsert, LoadFromDataTable, InitializeValues and the Fields enum.
		/// </summary>
		protected override String QueryForUpdate()
		{
            return("UPDATE tblAbsenteeism SET [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", [Date_Absent] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_Absent) + "', [AbsenteeismReasonID] = " + m_objAccess.GetForeignKeyString(m_intAbsenteeismReasonID) + ", [ShiftID] = " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", [LeaveID] = " + m_objAccess.GetForeignKeyString(m_intLeaveID) + ", [Comments] = '" + ENCD.Encode(m_strComments) + "', [StartLogEntryID] = " + m_objAccess.GetForeignKeyString(m_intStartLogEntryID) + ", [EndLogEntryID] = " + m_objAccess.GetForeignKeyString(m_intEndLogEntryID) + " WHERE ([AbsenteeismID] = " + AbsenteeismID + ")");
		}
		protected override String QueryForDelete()
		{
			return ("DELETE FROM tblAbsenteeism WHERE ([AbsenteeismID] = " + AbsenteeismID + ")");
		}
		#endregion
        #region Base Overrides
 
        /// <summary>
        /// Clears the local object cache. This should be done automatically when needed, but if you are experiencing issues, calling this should fix it.
        /// </summary>
        public override void ClearObjects()
        {
            // Each cached object is detached from all three events before being dropped, so it
            // stops writing into this instance's keys. The ID fields keep their values, and the
            // next getter read rebuilds from them.
            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                m_objLanvatiaEmployee = null;
            }
            if (m_objAbsenteeismReason != null)
            {
                m_objAbsenteeismReason.DatabaseLoaded -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                m_objAbsenteeismReason.DatabaseSaved -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseCommit);
                m_objAbsenteeismReason.DatabaseDeleted -= new EntityEventHandler(m_objAbsenteeismReason_DatabaseDeleted);
                m_objAbsenteeismReason = null;
            }
            if (m_objShift != null)
            {
                m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
                m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
                m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
                m_objShift = null;
            }
            if (m_objLeave != null)
            {
                m_objLeave.DatabaseLoaded -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                m_objLeave.DatabaseSaved -= new EntityEventHandler(m_objLeave_DatabaseCommit);
                m_objLeave.DatabaseDeleted -= new EntityEventHandler(m_objLeave_DatabaseDeleted);
                m_objLeave = null;
            }
            if (m_objStartLogEntry != null)
            {
                m_objStartLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                m_objStartLogEntry.DatabaseSaved -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
                m_objStartLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
                m_objStartLogEntry = null;
            }
            if (m_objEndLogEntry != null)
            {
                m_objEndLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                m_objEndLogEntry.DatabaseSaved -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
                m_objEndLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
                m_objEndLogEntry = null;
            }
            base.ClearObjects();
        }
        /// <summary>
        /// Saves only related objects already built through the getters or setters and skips null
        /// caches, in a fixed order: employee, reason, shift, leave, start entry, end entry.
        /// Because DatabaseSaved is wired to the commit handlers, a related object that raises it
        /// updates the matching key here.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaEmployee != null) m_objLanvatiaEmployee.Save();
            if (m_objAbsenteeismReason != null) m_objAbsenteeismReason.Save();
            if (m_objShift != null) m_objShift.Save();
            if (m_objLeave != null) m_objLeave.Save();
            if (m_objStartLogEntry != null) m_objStartLogEntry.Save();
            if (m_objEndLogEntry != null) m_objEndLogEntry.Save();
        }
        #endregion
        #region Objects
        /// <summary>
        /// Reads the ID from the cached field rather than from sender. This relies on the cache
        /// still being the object that raised the event, which the detach-before-replace steps keep
        /// true.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// A deleted employee leaves this row pointing nowhere, so the key becomes 0.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Same pair for the absence reason: commit copies its AbsenteeismReasonid, and delete sets
        /// the key to 0.
        /// </summary>
        private void m_objAbsenteeismReason_DatabaseCommit(object sender, EventArgs e)
        {
            m_intAbsenteeismReasonID = m_objAbsenteeismReason.AbsenteeismReasonid;
            FnValuesUpdated = true;
        }
        private void m_objAbsenteeismReason_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intAbsenteeismReasonID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Same pair for the shift, keyed on ShiftID.
        /// </summary>
        private void m_objShift_DatabaseCommit(object sender, EventArgs e)
        {
            m_intShiftID = m_objShift.ShiftID;
            FnValuesUpdated = true;
        }
        private void m_objShift_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intShiftID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Same pair for the leave, keyed on LeaveID.
        /// </summary>
        private void m_objLeave_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLeaveID = m_objLeave.LeaveID;
            FnValuesUpdated = true;
        }
        private void m_objLeave_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLeaveID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Start and end log entries each have their own pair, copying LogEntryID into their own
        /// key field.
        /// </summary>
        private void m_objStartLogEntry_DatabaseCommit(object sender, EventArgs e)
        {
            m_intStartLogEntryID = m_objStartLogEntry.LogEntryID;
            FnValuesUpdated = true;
        }
        private void m_objStartLogEntry_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intStartLogEntryID = 0;
            FnValuesUpdated = true;
        }
        private void m_objEndLogEntry_DatabaseCommit(object sender, EventArgs e)
        {
            m_intEndLogEntryID = m_objEndLogEntry.LogEntryID;
            FnValuesUpdated = true;
        }
        private void m_objEndLogEntry_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intEndLogEntryID = 0;
            FnValuesUpdated = true;
        }
        #endregion
    }
   
}
