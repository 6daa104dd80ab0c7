/*
 * Maps one row of tblLeave to an object: it loads the row by LeaveID, writes it back as an INSERT,
 * UPDATE or DELETE statement, and links the record to its leave type, reason code, employee and
 * three child lists. CEntityBase drives the cycle through the overridden query, load, insert-check
 * and clear methods. The typed setters and the related-object setters and event handlers all raise
 * FnValuesUpdated. They also keep each foreign-key ID in step with its cached related object.
 * Static helpers make the next four-digit line number and count working days or hours over a date
 * range from the shift data in g_GlobalData.
 */
using System;
using System.Data;

namespace IXLEVEX
{
	/// <summary>
	/// Only LeaveID is read-only. The other columns are settable properties, and the related
	/// records are created on first access and cached until ClearObjects.
	/// </summary>
	public class CLeave : CEntityBase
	{
        #region Objects
		/// <summary>
		/// The numbers 1 to 21 follow the order of the columns in QueryForInsert. None (0) stands
		/// for no field.
		/// </summary>
		public enum Fields
		{
			None			                         =  0, 
			LeaveID											=  1,
			LeaveLineNr                      =  2,
			LeaveTypeID                      =  3,
			LeaveTakenFrom                   =  4,
			LeaveTakenTo                     =  5,
			DaysTaken                        =  6,
			ReasonCodeID                     =  7,
			LeaveReason                      =  8,
			DoctorName                       =  9,
			DoctorPracticeNr                 = 10,
			NoteRecieved                     = 11,
			LeaveRefNr                       = 12,
			Comments                         = 13,
			AutoCalculateDays                = 14,
			LanvatiaEmployeeID                   = 15,
			HoursTaken                       = 16,
			LastDateModified                 = 17,
			LastDateSynchronised             = 18,
			IsIncludePublicHolidays          = 19,
			AutoCalculateHours               = 20,
			NoteRequired                     = 21,
		}

		/// <summary>
		/// The key is set only by the ID constructor, LoadFromDataTable or CanInsert, because the
		/// LeaveID property has no setter.
		/// </summary>
		private int				m_intLeaveID;
		/// <summary>
		/// String columns stay in the form they were read or set in. Their getters pass them
		/// through ENCD.Decode, and the insert and update queries pass them through ENCD.Encode.
		/// </summary>
		private string				m_strLeaveLineNr;
		private int				m_intLeaveTypeID;
		/// <summary>
		/// DateTime.MinValue is both the reset value and the value used when the column comes back
		/// null.
		/// </summary>
		private DateTime				m_dtLeaveTakenFrom;
		private DateTime				m_dtLeaveTakenTo;
		private double				m_dblDaysTaken;
		private int				m_intReasonCodeID;
		private string				m_strLeaveReason;
		private string				m_strDoctorName;
		private string				m_strDoctorPracticeNr;
		private bool				m_blnNoteRecieved;
		private string				m_strLeaveRefNr;
		private string				m_strComments;
		private bool				m_blnAutoCalculateDays;
		private int				m_intLanvatiaEmployeeID;
		private double				m_dblHoursTaken;
		private DateTime				m_dtLastDateModified;
		private DateTime				m_dtLastDateSynchronised;
		private bool				m_blnIsIncludePublicHolidays;
		private bool				m_blnAutoCalculateHours;
		private bool				m_blnNoteRequired;
		
		/// <summary>
		/// Cached related records. The Related Tables region keeps these in step with the matching
		/// ID fields through event handlers.
		/// </summary>
		private CLeaveType			m_objLeaveType;
		private CReasonCode			m_objReasonCode;
		private CLanvatiaEmployee			m_objLanvatiaEmployee;
        /// <summary>
        /// Child lists filtered by LeaveID. They are built on first access and stay cached until
        /// ClearObjects or a setter replaces them.
        /// </summary>
        private CAbsenteeismList        m_objAbsenteeisms;
        private CLeaveLanvatiaFileList      m_objLeaveLanvatiaFiles;
        private CLogEntryDailySummaryLeaveList m_objLogEntryDailySummaryLeaves;
		#endregion
		#region Properties
		public int LeaveID
		{
			get { return m_intLeaveID; }
		}

		public string LeaveLineNr
		{
			// The decoded text is returned on read, but the setter below stores the value as
			// given, with no encoding.
			get { return ENCD.Decode(m_strLeaveLineNr); }
			set 
			{ 
                m_strLeaveLineNr = value; 
                // Every setter raises FnValuesUpdated, even when the new value equals the old one.
                FnValuesUpdated = true;
			}
		}
		
		public int LeaveTypeID
		{
			get { return m_intLeaveTypeID; }
			set 
			{ 
                m_intLeaveTypeID = value; 
                FnValuesUpdated = true;
			}
		}
		
		public DateTime LeaveTakenFrom
		{
			// The date is passed through GetValidDateTime both when it is stored and when it is
			// read, so a value set here and a value loaded from the table come out through the
			// same rule.
			get { return m_objAccess.GetValidDateTime( m_dtLeaveTakenFrom ); }
			set 
			{ 
                m_dtLeaveTakenFrom = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
			}
		}
		
		public DateTime LeaveTakenTo
		{
			get { return m_objAccess.GetValidDateTime( m_dtLeaveTakenTo ); }
			set 
			{ 
                m_dtLeaveTakenTo = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
			}
		}
		
		public double DaysTaken
		{
			get { return m_dblDaysTaken; } 
			set 
			{
                m_dblDaysTaken = value;
                FnValuesUpdated = true;
			}
		}
		
		public int ReasonCodeID
		{
			get { return m_intReasonCodeID; }
			set 
			{ 
                m_intReasonCodeID = value;
                FnValuesUpdated = true;
			}
		}
		
		public string LeaveReason
		{
			get { return ENCD.Decode(m_strLeaveReason); }
			set 
			{
                m_strLeaveReason = value; 
                FnValuesUpdated = true;
			}
		}
		
		public string DoctorName
		{
			get { return ENCD.Decode(m_strDoctorName ); }
			set 
			{
                m_strDoctorName = value; 
                FnValuesUpdated = true;
			}
		}
		
		public string DoctorPracticeNr
		{
			get { return ENCD.Decode(m_strDoctorPracticeNr); }
			set 
			{ 
                m_strDoctorPracticeNr = value;
                FnValuesUpdated = true;
			}
		}
		
		public bool NoteRecieved
		{
			get { return m_blnNoteRecieved; }
			set 
			{ 
                m_blnNoteRecieved = value;
                FnValuesUpdated = true;
			}
		}
		
		public string LeaveRefNr
		{
			get { return ENCD.Decode(m_strLeaveRefNr); }
			set 
			{ 
                m_strLeaveRefNr = value;
                FnValuesUpdated = true;
			}
		}
		
		public string Comments
		{
			get { return ENCD.Decode(m_strComments); }
			set 
			{ 
                m_strComments = value;
                FnValuesUpdated = true;
			}
		}
		
		public bool AutoCalculateDays
		{
			get { return m_blnAutoCalculateDays; }
			set 
			{ 
                m_blnAutoCalculateDays = value;
                FnValuesUpdated = true;
			}
		}
		
		public int LanvatiaEmployeeID
		{
			get { return m_intLanvatiaEmployeeID; } 
			set 
			{
                m_intLanvatiaEmployeeID = value;
                FnValuesUpdated = true;
			}
		}
		
		public double HoursTaken
		{
			get { return m_dblHoursTaken; }
			set 
			{ 
                m_dblHoursTaken = value;
                FnValuesUpdated = true;
			}
		}
		
		public DateTime LastDateModified
		{
			get { return m_objAccess.GetValidDateTime( m_dtLastDateModified ); } 
			set 
			{ 
                m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
			}
		}
		
		public DateTime LastDateSynchronised
		{
			get { return m_objAccess.GetValidDateTime( m_dtLastDateSynchronised ); }
			set 
			{
                m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
			}
		}
		
		public bool IsIncludePublicHolidays
		{
			get { return m_blnIsIncludePublicHolidays; }
			set 
			{ 
                m_blnIsIncludePublicHolidays = value;
                FnValuesUpdated = true;
			}
		}
		
		public bool AutoCalculateHours
		{
			get { return m_blnAutoCalculateHours; } 
			set 
			{
                m_blnAutoCalculateHours = value;
                FnValuesUpdated = true;
			}
		}
		
		public bool NoteRequired
		{
			get { return m_blnNoteRequired; } 
			set 
			{
                m_blnNoteRequired = value;
                FnValuesUpdated = true;
			}
		}
		
		#endregion
		#region Constructors
		public CLeave()
		{}
		
		/// <summary>
		/// The ID must be assigned before Load, because QueryForLoad builds its WHERE clause from
		/// LeaveID.
		/// </summary>
		public CLeave( int intLeaveID )
		{
			m_intLeaveID = intLeaveID;
			Load();
		}
		#endregion
		#region Initialization, loading and deletion
		/// <summary>
		/// Resets every column field except m_intLeaveID, so a reset object keeps its key.
		/// ClearObjects then drops the cached related records and lists.
		/// </summary>
		protected override void InitializeValues()
		{
			m_strLeaveLineNr                 			= "";
			m_intLeaveTypeID                 			= 0;
			m_dtLeaveTakenFrom               			= DateTime.MinValue;
			m_dtLeaveTakenTo                 			= DateTime.MinValue;
			m_dblDaysTaken                   			= 0;
			m_intReasonCodeID                			= 0;
			m_strLeaveReason                 			= "";
			m_strDoctorName                  			= "";
			m_strDoctorPracticeNr            			= "";
			m_blnNoteRecieved                			= false;
			m_strLeaveRefNr                  			= "";
			m_strComments                    			= "";
			m_blnAutoCalculateDays           			= false;
			m_intLanvatiaEmployeeID              			= 0;
			m_dblHoursTaken                  			= 0;
			m_dtLastDateModified             			= DateTime.MinValue;
			m_dtLastDateSynchronised         			= DateTime.MinValue;
			m_blnIsIncludePublicHolidays     			= false;
			m_blnAutoCalculateHours          			= false;
			m_blnNoteRequired                			= false;
			// Marked as updated even though only defaults were written.
			FnValuesUpdated                  			= true;

			ClearObjects();
		}
		
		protected override bool CanInsert()
		{
			// A new record gets its key only here, just before insert. A key that is already set
			// is kept.
			if ( LeaveID == 0 )
			{
				m_intLeaveID = m_objAccess.GetNextAvailableID( "tblLeave" );
			}

			// Insertion is refused when GetNextAvailableID returns zero or a negative number.
			return LeaveID > 0;
		}

		/// <summary>
		/// Reads row intIndex column by column. A null from GetCellValueObject falls back to the
		/// same defaults that InitializeValues uses.
		/// </summary>
		protected override void LoadFromDataTable( DataTable dtDataSource, int intIndex )
		{			
			// The (int), (double) and (DateTime) casts unbox, so each cell's runtime type must
			// match exactly; a decimal or long in an int column would throw InvalidCastException.
			m_intLeaveID 								= (int)	( m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LeaveID"                              ) ?? 0 );
			m_strLeaveLineNr 							= (string)(   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LeaveLineNr"                           ) ?? "" );
			m_intLeaveTypeID 							= (int)	( m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LeaveTypeID"                          ) ?? 0 );
			m_dtLeaveTakenFrom 							= (DateTime) ( m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LeaveTakenFrom"          ) ?? DateTime.MinValue );
			m_dtLeaveTakenTo 							= (DateTime) ( m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LeaveTakenTo"                ) ?? DateTime.MinValue );
			m_dblDaysTaken 								= (double) (   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "DaysTaken"                            ) ?? 0.0 );
			m_intReasonCodeID 							= (int)	( m_objAccess.GetCellValueObject( dtDataSource, intIndex, "ReasonCodeID"                         ) ?? 0 );
			m_strLeaveReason 							= (string)(   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LeaveReason"                           ) ?? "" );
			m_strDoctorName 							= (string)(   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "DoctorName"                            ) ?? "" );
			m_strDoctorPracticeNr 						= (string)(   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "DoctorPracticeNr"                      ) ?? "" );
			// The boolean columns go through Convert.ToBoolean rather than a cast, so numeric cell
			// values are also accepted, with 0 giving false.
			m_blnNoteRecieved 							= System.Convert.ToBoolean (  m_objAccess.GetCellValueObject( dtDataSource, intIndex, "NoteRecieved"            ) ?? false );
			m_strLeaveRefNr 							= (string)(   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LeaveRefNr"                           ) ?? "" );
			m_strComments 								= (string)(   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "Comments"                             ) ?? "" );
			m_blnAutoCalculateDays 						= System.Convert.ToBoolean (  m_objAccess.GetCellValueObject( dtDataSource, intIndex, "AutoCalculateDays"       ) ?? false );
			m_intLanvatiaEmployeeID 						= (int)	( m_objAccess.GetCellValueObject( dtDataSource, intIndex, "LanvatiaEmployeeID"                       ) ?? 0 );
			m_dblHoursTaken 							= (double) (   m_objAccess.GetCellValueObject( dtDataSource, intIndex, "HoursTaken"                          ) ?? 0.0 );
            m_dtLastDateModified                        = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified"                           ) ?? DateTime.MinValue);
            m_dtLastDateSynchronised                    = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised"                       ) ?? DateTime.MinValue);
            m_blnIsIncludePublicHolidays                = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsIncludePublicHolidays"       ) ?? false);
            m_blnAutoCalculateHours                     = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AutoCalculateHours"            ) ?? false);
			m_blnNoteRequired 							= Convert.ToBoolean(  m_objAccess.GetCellValueObject( dtDataSource, intIndex, "NoteRequired"                  ) ?? false );

		}

		/// <summary>
		/// Selects only the key column, for checking whether a row with this LeaveID exists.
		/// </summary>
		protected override string QueryForCheckExists()
		{
			return  "SELECT [LeaveID] "
				  + "FROM tblLeave "
				  + "WHERE ([LeaveID] = " + LeaveID + ")"
				  ;
		}

		/// <summary>
		/// SELECT * returns every column, so LoadFromDataTable can read them by name.
		/// </summary>
		protected override string QueryForLoad()
		{
			return  "SELECT * "
				  + "FROM tblLeave "
				  + "WHERE ([LeaveID] = " +  LeaveID  + ")"
				  ;
		}

		protected override string QueryForInsert()
		{
			// The column list and the VALUES list must stay in the same order. Doubles are
			// formatted with InvariantCulture so 7.5 is written as 7.5 and not 7,5 under a comma
			// culture. The three foreign keys go through GetForeignKeyString, and the booleans
			// through CAccess.GetBooleanString.
			return  "INSERT INTO tblLeave "
				  + "("
				  + 	"[LeaveID], "
				  + 	"[LeaveLineNr], "
				  + 	"[LeaveTypeID], "
				  + 	"[LeaveTakenFrom], "
				  + 	"[LeaveTakenTo], "
				  + 	"[DaysTaken], "
				  + 	"[ReasonCodeID], "
				  + 	"[LeaveReason], "
				  + 	"[DoctorName], "
				  + 	"[DoctorPracticeNr], "
				  + 	"[NoteRecieved], "
				  + 	"[LeaveRefNr], "
				  + 	"[Comments], "
				  + 	"[AutoCalculateDays], "
				  + 	"[LanvatiaEmployeeID], "
				  + 	"[HoursTaken], "
				  + 	"[LastDateModified], "
				  + 	"[LastDateSynchronised], "
				  + 	"[IsIncludePublicHolidays], "
				  + 	"[AutoCalculateHours], "
				  + 	"[NoteRequired]"
				  + ") "
				  + "VALUES "
				  + "("
				  + 	m_intLeaveID 								+ ", "
                  + "'" + ENCD.Encode(m_strLeaveLineNr)         + "', "
				  + 	m_objAccess.GetForeignKeyString( m_intLeaveTypeID   )				+ ", "
				  + 	"'" + m_objAccess.GetValidDateTimeString(m_dtLeaveTakenFrom)         + "', "
				  + 	"'" + m_objAccess.GetValidDateTimeString(m_dtLeaveTakenTo)           + "', "
				  + 	m_dblDaysTaken.ToString(System.Globalization.CultureInfo.InvariantCulture) 								                                + ", "
				  + 	m_objAccess.GetForeignKeyString( m_intReasonCodeID   )				+ ", "
                  + "'" + ENCD.Encode(m_strLeaveReason)         + "', "
                  + "'" + ENCD.Encode(m_strDoctorName)          + "', "
                  + "'" + ENCD.Encode(m_strDoctorPracticeNr)    + "', "
				  + 	CAccess.GetBooleanString( m_blnNoteRecieved )				        + ", "
                  + "'" + ENCD.Encode(m_strLeaveRefNr)          + "', "
                  + "'" + ENCD.Encode(m_strComments)            + "', "
                  + CAccess.GetBooleanString(m_blnAutoCalculateDays)                    + ", "
				  + 	m_objAccess.GetForeignKeyString( m_intLanvatiaEmployeeID   )				+ ", "
				  + 	m_dblHoursTaken.ToString(System.Globalization.CultureInfo.InvariantCulture) 								                                    + ", "
                  + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified)      + "', "
                  + "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised)  + "', "
				  + 	CAccess.GetBooleanString( m_blnIsIncludePublicHolidays )			    + ", "
				  + 	CAccess.GetBooleanString( m_blnAutoCalculateHours )					+ ", "
				  + 	CAccess.GetBooleanString( m_blnNoteRequired )						  
                  + ")";
		}

		/// <summary>
		/// Writes every column except the key, which stays in the WHERE clause. Fields are
		/// formatted the same way as in QueryForInsert.
		/// </summary>
		protected override string QueryForUpdate()
		{
			return "UPDATE tblLeave "
				 + "SET "
				 +		"[LeaveLineNr] = '" + ENCD.Encode(m_strLeaveLineNr) + "', "
				 + 		"[LeaveTypeID] = " + m_objAccess.GetForeignKeyString( m_intLeaveTypeID ) + ", "
				 +		"[LeaveTakenFrom] = '" + m_objAccess.GetValidDateTimeString( m_dtLeaveTakenFrom ) + "', "
				 +		"[LeaveTakenTo] = '" + m_objAccess.GetValidDateTimeString( m_dtLeaveTakenTo ) + "', "
				 +		"[DaysTaken] = " + m_dblDaysTaken.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
				 + 		"[ReasonCodeID] = " + m_objAccess.GetForeignKeyString( m_intReasonCodeID ) + ", "
				 +		"[LeaveReason] = '" + ENCD.Encode(m_strLeaveReason) + "', "
				 +		"[DoctorName] = '" + ENCD.Encode(m_strDoctorName) + "', "
				 +		"[DoctorPracticeNr] = '" + ENCD.Encode(m_strDoctorPracticeNr) + "', "
				 +		"[NoteRecieved] = " + CAccess.GetBooleanString( m_blnNoteRecieved ) + ", "
                 +      "[LeaveRefNr] = '" + ENCD.Encode(m_strLeaveRefNr) + "', "
                 +      "[Comments] = '" + ENCD.Encode(m_strComments) + "', "
                 +      "[AutoCalculateDays] = " + CAccess.GetBooleanString( m_blnAutoCalculateDays ) + ", "
				 + 		"[LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString( m_intLanvatiaEmployeeID ) + ", "
				 +		"[HoursTaken] = " + m_dblHoursTaken.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
				 +		"[LastDateModified] = '" + m_objAccess.GetValidDateTimeString( m_dtLastDateModified ) + "', "
				 +		"[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString( m_dtLastDateSynchronised ) + "', "
				 +		"[IsIncludePublicHolidays] = " + CAccess.GetBooleanString( m_blnIsIncludePublicHolidays ) + ", "
				 +		"[AutoCalculateHours] = " + CAccess.GetBooleanString( m_blnAutoCalculateHours ) + ", "
				 +		"[NoteRequired] = " + CAccess.GetBooleanString( m_blnNoteRequired ) + " "
				 + "WHERE ([LeaveID] = " + LeaveID + ")";
		}

		/// <summary>
		/// Removes only this leave row. The query itself does nothing with the cached child lists.
		/// </summary>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblLeave WHERE ([LeaveID] = " + LeaveID + ")";
		}
		#endregion

        #region Static methods
        /// <summary>
        /// The line number is worked out when the object is created, not when it is saved.
        /// </summary>
        public static CLeave New() {
            return new CLeave()
            {
                LeaveLineNr = CLeave.GenerateLineNr(),
            };
        }
        /// <summary>
        /// Returns one more than the highest numeric LeaveLineNr in tblLeave, padded to four
        /// digits. Because it reads only saved rows, two calls made before either record is saved
        /// give the same number.
        /// </summary>
        public static string GenerateLineNr() {
			int intLineNr = 1;
			// Ordering by CAST(LeaveLineNr AS INT) compares numerically, so "0100" ranks above
			// "0099". The cast fails in the database if any non-empty line number is not numeric.
			CLeaveList colLeaves = new CLeaveList( "SELECT TOP 1 * FROM tblLeave WHERE LeaveLineNr != '' AND LeaveLineNr IS NOT NULL ORDER BY CAST(LeaveLineNr AS INT) DESC" );
			if ( colLeaves.Count > 0 ) {
				// Parses the decoded LeaveLineNr of the top row. For example, "0041" becomes 42.
				// int.Parse throws FormatException if the decoded text is not an integer.
				intLineNr = int.Parse( colLeaves[0].LeaveLineNr ) + 1;
			}

			// The format "0000" pads but never truncates. 42 gives "0042", and 12345 stays
			// "12345". With no numbered rows, the result is "0001".
			return intLineNr.ToString( "0000" );
		}
        
		/// <summary>
		/// Counts the days from dtFrom to dtTo, both included, on which the employee's shift lookup
		/// returns more than zero. The count is whole, even though the return type is double.
		/// </summary>
		public static double CalculateDaysFromShifts( DateTime dtFrom, DateTime dtTo, int iEmployeeID, bool blnIncludeHolidays ) {
			CLanvatiaEmployee objEmployee = new CLanvatiaEmployee( iEmployeeID );
            // The time of day is dropped, so every day is checked at midnight.
            DateTime dtPickerDate = dtFrom.Date;
            int intDays = 0;
            
            // If dtTo falls on an earlier date than dtFrom, the loop does not run and the result
            // is 0.
            for ( ; dtPickerDate.Date <= dtTo.Date; dtPickerDate = dtPickerDate.AddDays( 1 ) )
            {
                // Only the sign of the returned value matters here. Any positive amount counts the
                // day once.
                double dblHours = IXLEVEX.Class.Global.g_GlobalData.DayFallsinWorkingGroupNormal ( objEmployee, dtPickerDate, true, blnIncludeHolidays );
                if ( dblHours > 0 )
                    intDays++;
            }
            // For example, Monday to Sunday with shifts on five of the days returns 5.
            return intDays;
        }
		/// <summary>
		/// Same day count as the employee overload, but the shift lookup is done for a department.
		/// No employee is loaded.
		/// </summary>
		public static double CalculateDaysFromShifts( DateTime dtFrom, DateTime dtTo, CLanvatiaDepartment objLanvatiaDepartment, bool blnIncludeHolidays ) {
            DateTime dtPickerDate = dtFrom.Date;
            int intDays = 0;
            
            for ( ; dtPickerDate.Date <= dtTo.Date; dtPickerDate = dtPickerDate.AddDays( 1 ) )
            {
                double dblHours = IXLEVEX.Class.Global.g_GlobalData.DayFallsinWorkingGroupNormal ( objLanvatiaDepartment, dtPickerDate, true, blnIncludeHolidays );
                if ( dblHours > 0 )
                    intDays++;
            }
			
            return intDays;
		}

		/// <summary>
		/// Adds up the employee's shift amount for each day from dtFrom to dtTo, both included.
		/// Each day's value is divided by 60, so a day returning 480 adds 8.
		/// </summary>
		public static double CalculateHoursFromShifts( DateTime dtFrom, DateTime dtTo, int iEmployeeID, bool blnIncludeHolidays ) {
			CLanvatiaEmployee objEmployee = new CLanvatiaEmployee( iEmployeeID );
			// Unlike the day-count overloads, dtFrom keeps its time of day. That time is carried
			// into every date passed to the lookup, while the loop bound still compares dates
			// only.
			DateTime dtPickerDate = dtFrom;
			double intHours = 0;
			for ( ; dtPickerDate.Date <= dtTo.Date; dtPickerDate = dtPickerDate.AddDays( 1 ) ) {
				double dblHours = IXLEVEX.Class.Global.g_GlobalData.DayFallsinWorkingGroupNormal ( objEmployee, dtPickerDate, true, blnIncludeHolidays );
				// Days returning 0 add nothing. Fractions are kept, so a day returning 450 adds
				// 7.5.
				intHours += dblHours / 60;
			}
			return intHours;
		}

		/// <summary>
		/// Same hour sum as the employee overload, with the shift lookup done for a department.
		/// </summary>
		public static double CalculateHoursFromShifts( DateTime dtFrom, DateTime dtTo, CLanvatiaDepartment objLanvatiaDepartment, bool blnIncludeHolidays ) {
			DateTime dtPickerDate = dtFrom;
			double intHours = 0;
			for ( ; dtPickerDate.Date <= dtTo.Date; dtPickerDate = dtPickerDate.AddDays( 1 ) ) {
				double dblHours = IXLEVEX.Class.Global.g_GlobalData.DayFallsinWorkingGroupNormal ( objLanvatiaDepartment, dtPickerDate, true, blnIncludeHolidays );
				intHours += dblHours / 60;
			}
			return intHours;
		}
        #endregion

		#region Related Tables
        /// <summary>
        /// Returns HoursTaken as it is, with no lookup of related rows.
        /// </summary>
        public double GetTotalLeave {
            get {
                return this.HoursTaken;
            }
        }

        /// <summary>
        /// The hours of one day of the leave: HoursTaken shared over DaysTaken, or all of
        /// HoursTaken when no days are given.
        /// </summary>
        public double HoursPerDay {
            get {
                return this.DaysTaken > 0 ? this.HoursTaken / this.DaysTaken : this.HoursTaken;
            }
        }

		/// <summary>
		/// Lazily loads the leave type matching LeaveTypeID. A new object is built whenever the
		/// cached one's ID no longer matches, for example after the LeaveTypeID setter has run.
		/// </summary>
		public CLeaveType LeaveType
		{
            get
            {
                if (m_objLeaveType == null || m_objLeaveType.LeaveTypeID != this.LeaveTypeID)
                {
                    // Unhooks the handlers from the object being replaced, so a discarded object
                    // can no longer rewrite this record's LeaveTypeID.
                    if (m_objLeaveType != null)
                    {
                        m_objLeaveType.DatabaseLoaded -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                        m_objLeaveType.DatabaseSaved -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                        m_objLeaveType.DatabaseDeleted -= new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
                    }
                    // An ID of 0 or less gives an unloaded CLeaveType rather than null. That way
                    // the getter never returns null.
                    if (LeaveTypeID > 0)
                    {
                        m_objLeaveType = new CLeaveType(this.LeaveTypeID);
                    }
                    else
                    {
                        m_objLeaveType = new CLeaveType();
                    }
                    // Hooked on every new object, so a later load or save copies its ID back into
                    // LeaveTypeID, and a delete sets LeaveTypeID to 0.
                    m_objLeaveType.DatabaseLoaded += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                    m_objLeaveType.DatabaseSaved += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                    m_objLeaveType.DatabaseDeleted += new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
                }
                return m_objLeaveType;
            }
            // Assigning an object sets LeaveTypeID from it, and assigning null sets LeaveTypeID to
            // 0. The record is marked updated either way.
            set
            {
                if (m_objLeaveType != null)
                {
                    m_objLeaveType.DatabaseLoaded -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                    m_objLeaveType.DatabaseSaved -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                    m_objLeaveType.DatabaseDeleted -= new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
                }

                m_intLeaveTypeID = ((value != null) ? value.LeaveTypeID : 0);
                FnValuesUpdated = true;
                // After a null assignment the next get builds a fresh, unloaded CLeaveType,
                // because the cache is empty.
                m_objLeaveType = value;

                if (value != null)
                {
                    m_objLeaveType.DatabaseLoaded += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                    m_objLeaveType.DatabaseSaved += new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                    m_objLeaveType.DatabaseDeleted += new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
                }
            }
		}

        /// <summary>
        /// Same lazy-load, unhook and rehook pattern as LeaveType, keyed on ReasonCodeID.
        /// </summary>
        public CReasonCode ReasonCode
        {
            get
            {
                if (m_objReasonCode == null || m_objReasonCode.ReasonCodeID != this.ReasonCodeID)
                {
                    if (m_objReasonCode != null)
                    {
                        m_objReasonCode.DatabaseLoaded -= new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                        m_objReasonCode.DatabaseSaved -= new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                        m_objReasonCode.DatabaseDeleted -= new EntityEventHandler(m_objReasonCode_DatabaseDeleted);
                    }
                    if (ReasonCodeID > 0)
                    {
                        m_objReasonCode = new CReasonCode(this.ReasonCodeID);
                    }
                    else
                    {
                        m_objReasonCode = new CReasonCode();
                    }
                    m_objReasonCode.DatabaseLoaded += new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                    m_objReasonCode.DatabaseSaved += new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                    m_objReasonCode.DatabaseDeleted += new EntityEventHandler(m_objReasonCode_DatabaseDeleted);
                }
                return m_objReasonCode;
            }
            set
            {
                if (m_objReasonCode != null)
                {
                    m_objReasonCode.DatabaseLoaded -= new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                    m_objReasonCode.DatabaseSaved -= new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                    m_objReasonCode.DatabaseDeleted -= new EntityEventHandler(m_objReasonCode_DatabaseDeleted);
                }

                m_intReasonCodeID = ((value != null) ? value.ReasonCodeID : 0);
                FnValuesUpdated = true;
                m_objReasonCode = value;

                if (value != null)
                {
                    m_objReasonCode.DatabaseLoaded += new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                    m_objReasonCode.DatabaseSaved += new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                    m_objReasonCode.DatabaseDeleted += new EntityEventHandler(m_objReasonCode_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// The setter links the employee object and LanvatiaEmployeeID in the same way the
        /// LeaveType setter does.
        /// </summary>
        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // Follows the same pattern as LeaveType for the employee. An ID of 0 or less gives
                // an unloaded CLanvatiaEmployee.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != this.LanvatiaEmployeeID)
                {
                    if (m_objLanvatiaEmployee != null)
                    {
                        m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                        m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                        m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                    }
                    if (LanvatiaEmployeeID > 0)
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(this.LanvatiaEmployeeID);
                    }
                    else
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
                return m_objLanvatiaEmployee;
            }
            set
            {
                if (m_objLanvatiaEmployee != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }

                m_intLanvatiaEmployeeID = ((value != null) ? value.LanvatiaEmployeeID : 0);
                FnValuesUpdated = true;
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
        /// Loaded once by LeaveID and then cached. If LeaveID changes afterwards, for example when
        /// CanInsert assigns a key, the list keeps its earlier filter until ClearObjects runs.
        /// </summary>
        public CAbsenteeismList Absenteeisms
        {
            get
            {
                if ( m_objAbsenteeisms == null ) {
                    m_objAbsenteeisms = new CAbsenteeismList( CAbsenteeismList.FilterBy.Leave, this.LeaveID );
                }
                return m_objAbsenteeisms;
            }
            set
            {
                m_objAbsenteeisms = value;
            }
        }
        
        /// <summary>
        /// Lazily loads the file list filtered by this LeaveID, with the same caching rule as
        /// Absenteeisms.
        /// </summary>
        public CLeaveLanvatiaFileList LeaveLanvatiaFiles {
            get {
                if ( m_objLeaveLanvatiaFiles == null ) {
                    m_objLeaveLanvatiaFiles = new CLeaveLanvatiaFileList( CLeaveLanvatiaFileList.FilterBy.Leave, this.LeaveID );
                }
                return m_objLeaveLanvatiaFiles;
            }
            set {
                m_objLeaveLanvatiaFiles = value;
            }
        }

        /// <summary>
        /// Lazily loads the daily-summary list filtered by this LeaveID, with the same caching rule
        /// as Absenteeisms.
        /// </summary>
        public CLogEntryDailySummaryLeaveList LogEntryDailySummaryLeaves
        {
            get
            {
                if ( m_objLogEntryDailySummaryLeaves == null ) {
                    m_objLogEntryDailySummaryLeaves = new CLogEntryDailySummaryLeaveList( CLogEntryDailySummaryLeaveList.FilterBy.Leave, this.LeaveID );
                }
                return m_objLogEntryDailySummaryLeaves;
            }
            set
            {
                m_objLogEntryDailySummaryLeaves = value;
            }
        }

		/// <summary>
		/// Unhooks and drops each cached related record before the base class clears its own state.
		/// Without the unhooking, a dropped object's events would still update this record's IDs.
		/// </summary>
		public override void ClearObjects()
		{
			//callback free tables (isolated)
			if ( m_objLeaveType != null )
			{
                m_objLeaveType.DatabaseLoaded -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                m_objLeaveType.DatabaseSaved -= new EntityEventHandler(m_objLeaveType_DatabaseCommit);
                m_objLeaveType.DatabaseDeleted -= new EntityEventHandler(m_objLeaveType_DatabaseDeleted);
                m_objLeaveType = null;
			}
    
            //callback free tables (incoming key)
			if ( m_objReasonCode != null )
			{
                m_objReasonCode.DatabaseLoaded -= new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                m_objReasonCode.DatabaseSaved -= new EntityEventHandler(m_objReasonCode_DatabaseCommit);
                m_objReasonCode.DatabaseDeleted -= new EntityEventHandler(m_objReasonCode_DatabaseDeleted);
                m_objReasonCode = null;
			}
			if ( m_objLanvatiaEmployee != null )
			{
                m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                m_objLanvatiaEmployee = null;
			}
            
            // Setting these to null makes the next access reload each list from the database.
            m_objAbsenteeisms = null;
            m_objLeaveLanvatiaFiles = null;
            m_objLogEntryDailySummaryLeaves = null;
            
            //let base do its bit of flushing
			base.ClearObjects();
		}
        
		/// <summary>
		/// Saves only the related records that have already been created through their accessors or
		/// setters. The child lists are not saved here.
		/// </summary>
		public override void SaveForeign()
		{
			if ( m_objLeaveType != null )
			{
				m_objLeaveType.Save();
			}
			if ( m_objReasonCode != null )
			{
				m_objReasonCode.Save();
			}
			if ( m_objLanvatiaEmployee != null )
			{
				m_objLanvatiaEmployee.Save();
			}
		}
        #endregion

        #region EventHandlers
        /// <summary>
        /// Runs on load and on save, so an ID assigned to the related leave type while it is saved
        /// is copied into this record's foreign key.
        /// </summary>
        void m_objLeaveType_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLeaveTypeID = m_objLeaveType.LeaveTypeID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// When the related leave type is deleted, the key is cleared to 0, but the cached object
        /// is kept.
        /// </summary>
        void m_objLeaveType_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLeaveTypeID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Keeps ReasonCodeID equal to the reason code's ID after that record is loaded or saved.
        /// The handler below clears it on delete.
        /// </summary>
        void m_objReasonCode_DatabaseCommit(object sender, EventArgs e)
        {
            m_intReasonCodeID = m_objReasonCode.ReasonCodeID;
            FnValuesUpdated = true;
        }
        void m_objReasonCode_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intReasonCodeID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Keeps LanvatiaEmployeeID equal to the employee's ID after that record is loaded or
        /// saved. The handler below clears it on delete.
        /// </summary>
        void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }
        void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }
		#endregion
	}
}
