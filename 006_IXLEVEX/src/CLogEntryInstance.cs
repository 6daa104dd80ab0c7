/*
 * Represents one row of tblLogEntryInstance as an entity object derived from CEntityBase, holding
 * every column in a private field behind a property that marks the record changed. Overrides
 * supply the SQL text to check, load, insert, update and delete the row by its LogEntryInstanceID,
 * and LoadFromDataTable maps a result row back into the fields. Related rows (employee, start and
 * end log entries, shift, split instance, error type) are cached lazily and kept in step with
 * their key fields through database events. Dependent daily-summary links and split instances come
 * from lazily built lists. RemoveFromLogs uses those links to subtract this instance's time from
 * its daily summaries before deleting the row.
 */
namespace IXLEVEX
{
  /// <summary>
  /// Each key column is stored twice: as an int field that is written to SQL, and as an optional
  /// cached object, and the handlers near the end keep the int in step with the object.
  /// </summary>
  public class CLogEntryInstance : CEntityBase
  {
    #region Enum of properties
    /// <summary>
    /// Holds one member per persisted column, in the same order as the column list in
    /// QueryForInsert, with None ahead of them.
    /// </summary>
    public enum Fields
    {
      None,
      LogEntryInstanceID,
      LanvatiaEmployeeID,
      StartLogEntryID,
      EndLogEntryID,
      ShiftID,
      InstanceDate,
      StartTime,
      EndTime,
      ShiftRequiredHours,
      TotalDuration,
      NormalTime,
      Overtime,
      LunchTime,
      BreakTime,
      Multiplier_NormalTime,
      Multiplier_Overtime,
      IncludeAsNormalTime,
      SplitLogEntryInstanceID,
      IsLocked,
      IsCustomRecord,
      ErrorTypeID,
      BonusTime
    }
    #endregion
    #region Private variables
    /// <summary>
    /// Primary key. It has no public setter and is assigned only by the ID constructor, by
    /// CanInsert when it is still 0, and by LoadFromDataTable.
    /// </summary>
    private int m_intLogEntryInstanceID;
    private int m_intLanvatiaEmployeeID;
    private int m_intStartLogEntryID;
    private int m_intEndLogEntryID;
    private int m_intShiftID;
    /// <summary>
    /// A default DateTime here stands for an unset value. It is what InitializeValues and
    /// LoadFromDataTable store when there is no data.
    /// </summary>
    private System.DateTime m_dtInstanceDate;
    private System.DateTime m_dtStartTime;
    private System.DateTime m_dtEndTime;
    private double m_dblShiftRequiredHours;
    /// <summary>
    /// The hour properties at the end of the class divide TotalDuration, NormalTime, Overtime,
    /// LunchTime and BreakTime by 60, so those properties treat these fields as minutes.
    /// </summary>
    private double m_dblTotalDuration;
    private double m_dblNormalTime;
    private double m_dblOvertime;
    private double m_dblLunchTime;
    private double m_dblBreakTime;
    private double m_dblMultiplier_NormalTime;
    private double m_dblMultiplier_Overtime;
    private bool m_blnIncludeAsNormalTime;
    /// <summary>
    /// Points at another row of this same table. The SplitLogEntryInstance property below loads
    /// that row as a second CLogEntryInstance.
    /// </summary>
    private int m_intSplitLogEntryInstanceID;
    private bool m_blnIsLocked;
    private bool m_blnIsCustomRecord;
    private int m_intErrorTypeID;
    private double m_dblBonusTime;
    #endregion

    #region Public properties
    /// <summary>
    /// This property is read-only, so a caller sets the key only through the constructor or leaves
    /// it at 0 for CanInsert to fill in.
    /// </summary>
    public int LogEntryInstanceID
    {
      get { return m_intLogEntryInstanceID; }
    }

    /// <summary>
    /// Each setter in this region sets FnValuesUpdated without comparing values, so assigning the
    /// value already held still marks the record as changed.
    /// </summary>
    public int LanvatiaEmployeeID
    {
      get { return m_intLanvatiaEmployeeID; }
      set 
      { 
        m_intLanvatiaEmployeeID = value;
        FnValuesUpdated = true;
      }
    }

    public int StartLogEntryID
    {
      get { return m_intStartLogEntryID; }
      set 
      { 
        m_intStartLogEntryID = value;
        FnValuesUpdated = true;
      }
    }

    public int EndLogEntryID
    {
      get { return m_intEndLogEntryID; }
      set 
      { 
        m_intEndLogEntryID = value;
        FnValuesUpdated = true;
      }
    }

    public int ShiftID
    {
      get { return m_intShiftID; }
      set 
      { 
        m_intShiftID = value;
        FnValuesUpdated = true;
      }
    }

    public System.DateTime InstanceDate
    {
      // The value passes through m_objAccess.GetValidDateTime both when it is stored and when it
      // is read. Whatever limits that call applies hold for the field and for the returned value
      // alike.
      get { return m_objAccess.GetValidDateTime(m_dtInstanceDate); }
      set 
      { 
        m_dtInstanceDate = m_objAccess.GetValidDateTime(value);
        FnValuesUpdated = true;
      }
    }

    public System.DateTime StartTime
    {
      get { return m_objAccess.GetValidDateTime(m_dtStartTime); }
      set 
      { 
        m_dtStartTime = m_objAccess.GetValidDateTime(value);
        FnValuesUpdated = true;
      }
    }

    public System.DateTime EndTime
    {
      get { return m_objAccess.GetValidDateTime(m_dtEndTime); }
      set 
      { 
        m_dtEndTime = m_objAccess.GetValidDateTime(value);
        FnValuesUpdated = true;
      }
    }

    /// <summary>
    /// Unlike the duration fields, this value is not divided by 60 anywhere in the class.
    /// </summary>
    public double ShiftRequiredHours
    {
      get { return m_dblShiftRequiredHours; }
      set 
      { 
        m_dblShiftRequiredHours = value;
        FnValuesUpdated = true;
      }
    }

    public double TotalDuration
    {
      get { return m_dblTotalDuration; }
      set 
      { 
        m_dblTotalDuration = value;
        FnValuesUpdated = true;
      }
    }

    public double NormalTime
    {
      get { return m_dblNormalTime; }
      set 
      { 
        m_dblNormalTime = value;
        FnValuesUpdated = true;
      }
    }

    public double Overtime
    {
      get { return m_dblOvertime; }
      set 
      { 
        m_dblOvertime = value;
        FnValuesUpdated = true;
      }
    }

    public double LunchTime
    {
      get { return m_dblLunchTime; }
      set 
      { 
        m_dblLunchTime = value;
        FnValuesUpdated = true;
      }
    }

    public double BreakTime
    {
      get { return m_dblBreakTime; }
      set 
      { 
        m_dblBreakTime = value;
        FnValuesUpdated = true;
      }
    }

    public double Multiplier_NormalTime
    {
      get { return m_dblMultiplier_NormalTime; }
      set 
      { 
        m_dblMultiplier_NormalTime = value;
        FnValuesUpdated = true;
      }
    }

    public double Multiplier_Overtime
    {
      get { return m_dblMultiplier_Overtime; }
      set 
      { 
        m_dblMultiplier_Overtime = value;
        FnValuesUpdated = true;
      }
    }

    public bool IncludeAsNormalTime
    {
      get { return m_blnIncludeAsNormalTime; }
      set 
      { 
        m_blnIncludeAsNormalTime = value;
        FnValuesUpdated = true;
      }
    }

    public int SplitLogEntryInstanceID
    {
      get { return m_intSplitLogEntryInstanceID; }
      set 
      { 
        m_intSplitLogEntryInstanceID = value;
        FnValuesUpdated = true;
      }
    }

    public bool IsLocked
    {
      get { return m_blnIsLocked; }
      set 
      { 
        m_blnIsLocked = value;
        FnValuesUpdated = true;
      }
    }

    public bool IsCustomRecord
    {
      get { return m_blnIsCustomRecord; }
      set 
      { 
        m_blnIsCustomRecord = value;
        FnValuesUpdated = true;
      }
    }

    public int ErrorTypeID
    {
      get { return m_intErrorTypeID; }
      set 
      { 
        m_intErrorTypeID = value;
        FnValuesUpdated = true;
      }
    }

    public double BonusTime
    {
      get { return m_dblBonusTime; }
      set 
      { 
        m_dblBonusTime = value;
        FnValuesUpdated = true;
      }
    }

    #endregion

    #region Constructors
    /// <summary>
    /// Leaves every field at its C# default and does not call Load. The key stays 0, so CanInsert
    /// will request a new ID on the first insert.
    /// </summary>
    public CLogEntryInstance()
    {
    }

    /// <summary>
    /// The key must be assigned before the inherited Load runs, because QueryForLoad builds its
    /// WHERE clause from LogEntryInstanceID.
    /// </summary>
    public CLogEntryInstance(int intLogEntryInstanceID)
    {
      m_intLogEntryInstanceID = intLogEntryInstanceID;
      Load();
    }
    #endregion

    #region Private functions
    /// <summary>
    /// Resets every data field except the primary key m_intLogEntryInstanceID. A reset record
    /// therefore still points at the same row.
    /// </summary>
    protected override void InitializeValues()
    {
      m_intLanvatiaEmployeeID = 0;
      m_intStartLogEntryID = 0;
      m_intEndLogEntryID = 0;
      m_intShiftID = 0;
      m_dtInstanceDate = new System.DateTime();
      m_dtStartTime = new System.DateTime();
      m_dtEndTime = new System.DateTime();
      m_dblShiftRequiredHours = 0;
      m_dblTotalDuration = 0;
      m_dblNormalTime = 0;
      m_dblOvertime = 0;
      m_dblLunchTime = 0;
      m_dblBreakTime = 0;
      m_dblMultiplier_NormalTime = 0;
      m_dblMultiplier_Overtime = 0;
      m_blnIncludeAsNormalTime = default(bool);
      m_intSplitLogEntryInstanceID = 0;
      m_blnIsLocked = default(bool);
      m_blnIsCustomRecord = default(bool);
      m_intErrorTypeID = 0;
      m_dblBonusTime = 0;

      // Marks the reset values as changed. ClearObjects then unhooks and drops the cached related
      // objects, so none of them can write old IDs back into the cleared key fields.
      FnValuesUpdated = true;
      ClearObjects();
    }

    /// <summary>
    /// Obtains a key only when none is set. For example, a new object with ID 0 asks
    /// GetNextAvailableID for tblLogEntryInstance, and a returned 57 becomes the key and yields
    /// true. An ID that is already positive is kept as it is. A negative ID skips the lookup and
    /// yields false.
    /// </summary>
    protected override bool CanInsert()
    {     
      if (LogEntryInstanceID == 0)
      {
        // Setting next available ID for this primary key
        m_intLogEntryInstanceID = m_objAccess.GetNextAvailableID("tblLogEntryInstance");
      }
      return LogEntryInstanceID > 0;      
    }
    
    protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
    {
      // A null cell falls back to the default after ??. The plain casts unbox, so a non-null cell
      // must hold exactly an int, double or DateTime. Any other boxed numeric type raises
      // InvalidCastException.
      m_intLogEntryInstanceID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryInstanceID") ?? (int)(0));
      m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? (int)(0));
      m_intStartLogEntryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "StartLogEntryID") ?? (int)(0));
      m_intEndLogEntryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EndLogEntryID") ?? (int)(0));
      m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? (int)(0));
      m_dtInstanceDate = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "InstanceDate") ?? (System.DateTime)(new System.DateTime()));
      m_dtStartTime = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "StartTime") ?? (System.DateTime)(new System.DateTime()));
      m_dtEndTime = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EndTime") ?? (System.DateTime)(new System.DateTime()));
      m_dblShiftRequiredHours = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftRequiredHours") ?? (double)(0));
      m_dblTotalDuration = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalDuration") ?? (double)(0));
      m_dblNormalTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NormalTime") ?? (double)(0));
      m_dblOvertime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Overtime") ?? (double)(0));
      m_dblLunchTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LunchTime") ?? (double)(0));
      m_dblBreakTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BreakTime") ?? (double)(0));
      m_dblMultiplier_NormalTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Multiplier_NormalTime") ?? (double)(0));
      m_dblMultiplier_Overtime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Multiplier_Overtime") ?? (double)(0));
      // The boolean columns go through Convert.ToBoolean instead of a cast, so they also accept
      // other convertible values, such as a numeric 0 or 1.
      m_blnIncludeAsNormalTime = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IncludeAsNormalTime") ?? (bool)(false));
      m_intSplitLogEntryInstanceID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLogEntryInstanceID") ?? (int)(0));
      m_blnIsLocked = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsLocked") ?? (bool)(false));
      m_blnIsCustomRecord = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsCustomRecord") ?? (bool)(false));
      m_intErrorTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ErrorTypeID") ?? (int)(0));
      m_dblBonusTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BonusTime") ?? (double)(0));
    }

    protected override string QueryForCheckExists()
    {
      // The key is an int concatenated directly, so it needs no quoting. The statement selects
      // only the key column, which is enough to test whether the row exists.
      return "SELECT [LogEntryInstanceID] FROM tblLogEntryInstance WHERE ([LogEntryInstanceID] = " + LogEntryInstanceID + ")";
    }

    protected override string QueryForLoad()
    {
      // Selects every column, so LoadFromDataTable can find each name it reads.
      return "SELECT * FROM tblLogEntryInstance WHERE ([LogEntryInstanceID] = " + LogEntryInstanceID + ")";
    }
    
    /// <summary>
    /// The ID goes in as a plain number, while the other keys pass through GetForeignKeyString so
    /// that a 0 is written the way the access layer writes an empty key. Dates are quoted, and
    /// doubles are written with invariant culture formatting.
    /// </summary>
    protected override string QueryForInsert()
    {
      // The column list and the VALUES list are matched by position. A column added to one list
      // must be added at the same place in the other, or values will land in the wrong columns.
      return "INSERT INTO tblLogEntryInstance (" + 
      "[LogEntryInstanceID]" +
      ", [LanvatiaEmployeeID]" +
      ", [StartLogEntryID]" +
      ", [EndLogEntryID]" +
      ", [ShiftID]" +
      ", [InstanceDate]" +
      ", [StartTime]" +
      ", [EndTime]" +
      ", [ShiftRequiredHours]" +
      ", [TotalDuration]" +
      ", [NormalTime]" +
      ", [Overtime]" +
      ", [LunchTime]" +
      ", [BreakTime]" +
      ", [Multiplier_NormalTime]" +
      ", [Multiplier_Overtime]" +
      ", [IncludeAsNormalTime]" +
      ", [SplitLogEntryInstanceID]" +
      ", [IsLocked]" +
      ", [IsCustomRecord]" +
      ", [ErrorTypeID]" +
      ", [BonusTime]" +
      ") VALUES (" +
      m_intLogEntryInstanceID +
      ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + 
      ", " + m_objAccess.GetForeignKeyString(m_intStartLogEntryID) + 
      ", " + m_objAccess.GetForeignKeyString(m_intEndLogEntryID) + 
      ", " + m_objAccess.GetForeignKeyString(m_intShiftID) + 
      ", '" + m_objAccess.GetValidDateTimeString(m_dtInstanceDate) + "'" + 
      ", '" + m_objAccess.GetValidDateTimeString(m_dtStartTime) + "'" + 
      ", '" + m_objAccess.GetValidDateTimeString(m_dtEndTime) + "'" + 
      ", " + m_dblShiftRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + m_dblTotalDuration.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + m_dblNormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + m_dblOvertime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + m_dblLunchTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + m_dblBreakTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + m_dblMultiplier_NormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + m_dblMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", " + CAccess.GetBooleanString(m_blnIncludeAsNormalTime) + 
      ", " + m_objAccess.GetForeignKeyString(m_intSplitLogEntryInstanceID) + 
      ", " + CAccess.GetBooleanString(m_blnIsLocked) + 
      ", " + CAccess.GetBooleanString(m_blnIsCustomRecord) + 
      ", " + m_objAccess.GetForeignKeyString(m_intErrorTypeID) + 
      ", " + m_dblBonusTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ")";
    }

    protected override string QueryForUpdate()
    {
      // Writes every column except the key, and the WHERE clause limits the change to this
      // record's row. A double such as 7.5 is written as 7.5 rather than 7,5, whatever the current
      // culture.
      return "UPDATE tblLogEntryInstance SET" +
      " [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + 
      ", [StartLogEntryID] = " + m_objAccess.GetForeignKeyString(m_intStartLogEntryID) + 
      ", [EndLogEntryID] = " + m_objAccess.GetForeignKeyString(m_intEndLogEntryID) + 
      ", [ShiftID] = " + m_objAccess.GetForeignKeyString(m_intShiftID) + 
      ", [InstanceDate] = '" + m_objAccess.GetValidDateTimeString(m_dtInstanceDate) + "'" + 
      ", [StartTime] = '" + m_objAccess.GetValidDateTimeString(m_dtStartTime) + "'" + 
      ", [EndTime] = '" + m_objAccess.GetValidDateTimeString(m_dtEndTime) + "'" + 
      ", [ShiftRequiredHours] = " + m_dblShiftRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [TotalDuration] = " + m_dblTotalDuration.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [NormalTime] = " + m_dblNormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [Overtime] = " + m_dblOvertime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [LunchTime] = " + m_dblLunchTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [BreakTime] = " + m_dblBreakTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [Multiplier_NormalTime] = " + m_dblMultiplier_NormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [Multiplier_Overtime] = " + m_dblMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      ", [IncludeAsNormalTime] = " + CAccess.GetBooleanString( m_blnIncludeAsNormalTime) + 
      ", [SplitLogEntryInstanceID] = " + m_objAccess.GetForeignKeyString(m_intSplitLogEntryInstanceID) + 
      ", [IsLocked] = " + CAccess.GetBooleanString( m_blnIsLocked) + 
      ", [IsCustomRecord] = " + CAccess.GetBooleanString( m_blnIsCustomRecord) + 
      ", [ErrorTypeID] = " + m_objAccess.GetForeignKeyString(m_intErrorTypeID) + 
      ", [BonusTime] = " + m_dblBonusTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
      " WHERE ([LogEntryInstanceID] = " + LogEntryInstanceID + ")";
    }
    
    protected override string QueryForDelete()
    {
      // Removes only this row. RemoveFromLogs deletes the daily-summary links and corrects their
      // totals before it reaches this statement.
      return "DELETE FROM tblLogEntryInstance WHERE ([LogEntryInstanceID] = " + LogEntryInstanceID + ")";
    }
    #endregion

    #region Public functions

    #region Foreign key gettor/setters
    #region LanvatiaEmployee property
    /// <summary>
    /// Cached employee object. It is null until LanvatiaEmployee is first read or assigned, and
    /// ClearObjects sets it back to null.
    /// </summary>
    private CLanvatiaEmployee m_objLanvatiaEmployee;
    /// <summary>
    /// The cached employee is reloaded whenever its ID no longer matches LanvatiaEmployeeID.
    /// Changing the key alone therefore swaps in the matching object the next time this property is
    /// read.
    /// </summary>
    public CLanvatiaEmployee LanvatiaEmployee
    {
      // The old object's handlers are removed before it is replaced, so later events from the
      // discarded object can no longer overwrite m_intLanvatiaEmployeeID.
      get
      {
        // Instantiate LanvatiaEmployee object if necessary
        if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
        {
          // Removing a freshly created delegate works because delegates compare equal when their
          // target and method match.
          if (m_objLanvatiaEmployee != null)
          {
            m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
            m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
            m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
          }
          // If we have a valid key
          if (LanvatiaEmployeeID > 0)
          {
            // Instantiate object and retrieve from database
            m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
          }
          else
          {
            // Instantiate an empty object
            m_objLanvatiaEmployee = new CLanvatiaEmployee();
          }
          // Add commit event
          m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
          m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
          m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
        }
        // Return pointer to object
        return m_objLanvatiaEmployee;
      }
      // Unlike the getter, the setter takes the key from the object. Assigning an unsaved employee
      // with ID 0 stores 0, and a later DatabaseSaved event from that employee copies its new ID
      // in through m_objLanvatiaEmployee_DatabaseCommit. Assigning null stores 0 and leaves no
      // object cached.
      set
      {
        // Remove reference and events from current object
        if (m_objLanvatiaEmployee != null)
        {
          // Remove event
          m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
          m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
          m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
        }
        // Set foreign key variable
        m_intLanvatiaEmployeeID = (value != null ? value.LanvatiaEmployeeID : 0);
        FnValuesUpdated = true;
        // Set object to new variable
        m_objLanvatiaEmployee = value;
        // Set events for new object
        if (value != null)
        {
          // Add update event
          m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
          m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
          m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
        }
      }
    }
    #endregion

    #region StartLogEntry property
    private CLogEntry m_objStartLogEntry;
    /// <summary>
    /// Works the same way as LanvatiaEmployee, with the cache keyed on LogEntryID against
    /// StartLogEntryID.
    /// </summary>
    public CLogEntry StartLogEntry
    {
      get
      {
        // Instantiate StartLogEntry object if necessary
        if (m_objStartLogEntry == null || m_objStartLogEntry.LogEntryID != StartLogEntryID)
        {
          if (m_objStartLogEntry != null)
          {
            m_objStartLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
            m_objStartLogEntry.DatabaseSaved -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
            m_objStartLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
          }
          // If we have a valid key
          if (StartLogEntryID > 0)
          {
            // Instantiate object and retrieve from database
            m_objStartLogEntry = new CLogEntry(StartLogEntryID);
          }
          else
          {
            // Instantiate an empty object
            m_objStartLogEntry = new CLogEntry();
          }
          // Add commit event
          m_objStartLogEntry.DatabaseLoaded += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
          m_objStartLogEntry.DatabaseSaved += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
          m_objStartLogEntry.DatabaseDeleted += new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
        }
        // Return pointer to object
        return m_objStartLogEntry;
      }
      set
      {
        // Remove reference and events from current object
        if (m_objStartLogEntry != null)
        {
          // Remove event
          m_objStartLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
          m_objStartLogEntry.DatabaseSaved -= new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
          m_objStartLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
        }
        // Set foreign key variable
        m_intStartLogEntryID = (value != null ? value.LogEntryID : 0);
        FnValuesUpdated = true;
        // Set object to new variable
        m_objStartLogEntry = value;
        // Set events for new object
        if (value != null)
        {
          // Add update event
          m_objStartLogEntry.DatabaseLoaded += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
          m_objStartLogEntry.DatabaseSaved += new EntityEventHandler(m_objStartLogEntry_DatabaseCommit);
          m_objStartLogEntry.DatabaseDeleted += new EntityEventHandler(m_objStartLogEntry_DatabaseDeleted);
        }
      }
    }
    #endregion

    #region EndLogEntry property
    private CLogEntry m_objEndLogEntry;
    /// <summary>
    /// Follows the same caching and event pattern as StartLogEntry, keyed on EndLogEntryID. Both
    /// properties hold their own CLogEntry, even when the two IDs are equal.
    /// </summary>
    public CLogEntry EndLogEntry
    {
      get
      {
        // Instantiate EndLogEntry object if necessary
        if (m_objEndLogEntry == null || m_objEndLogEntry.LogEntryID != EndLogEntryID)
        {
          if (m_objEndLogEntry != null)
          {
            m_objEndLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
            m_objEndLogEntry.DatabaseSaved -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
            m_objEndLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
          }
          // If we have a valid key
          if (EndLogEntryID > 0)
          {
            // Instantiate object and retrieve from database
            m_objEndLogEntry = new CLogEntry(EndLogEntryID);
          }
          else
          {
            // Instantiate an empty object
            m_objEndLogEntry = new CLogEntry();
          }
          // Add commit event
          m_objEndLogEntry.DatabaseLoaded += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
          m_objEndLogEntry.DatabaseSaved += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
          m_objEndLogEntry.DatabaseDeleted += new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
        }
        // Return pointer to object
        return m_objEndLogEntry;
      }
      set
      {
        // Remove reference and events from current object
        if (m_objEndLogEntry != null)
        {
          // Remove event
          m_objEndLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
          m_objEndLogEntry.DatabaseSaved -= new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
          m_objEndLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
        }
        // Set foreign key variable
        m_intEndLogEntryID = (value != null ? value.LogEntryID : 0);
        FnValuesUpdated = true;
        // Set object to new variable
        m_objEndLogEntry = value;
        // Set events for new object
        if (value != null)
        {
          // Add update event
          m_objEndLogEntry.DatabaseLoaded += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
          m_objEndLogEntry.DatabaseSaved += new EntityEventHandler(m_objEndLogEntry_DatabaseCommit);
          m_objEndLogEntry.DatabaseDeleted += new EntityEventHandler(m_objEndLogEntry_DatabaseDeleted);
        }
      }
    }
    #endregion

    #region Shift property
    private CShift m_objShift;
    /// <summary>
    /// Follows the same pattern, with the cache compared on ShiftID. A key of 0 or less yields an
    /// empty, unloaded CShift.
    /// </summary>
    public CShift Shift
    {
      get
      {
        // Instantiate Shift object if necessary
        if (m_objShift == null || m_objShift.ShiftID != ShiftID)
        {
          if (m_objShift != null)
          {
            m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
            m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
            m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
          }
          // If we have a valid key
          if (ShiftID > 0)
          {
            // Instantiate object and retrieve from database
            m_objShift = new CShift(ShiftID);
          }
          else
          {
            // Instantiate an empty object
            m_objShift = new CShift();
          }
          // Add commit event
          m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
          m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
          m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
        }
        // Return pointer to object
        return m_objShift;
      }
      set
      {
        // Remove reference and events from current object
        if (m_objShift != null)
        {
          // Remove event
          m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
          m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
          m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
        }
        // Set foreign key variable
        m_intShiftID = (value != null ? value.ShiftID : 0);
        FnValuesUpdated = true;
        // Set object to new variable
        m_objShift = value;
        // Set events for new object
        if (value != null)
        {
          // Add update event
          m_objShift.DatabaseLoaded += new EntityEventHandler(m_objShift_DatabaseCommit);
          m_objShift.DatabaseSaved += new EntityEventHandler(m_objShift_DatabaseCommit);
          m_objShift.DatabaseDeleted += new EntityEventHandler(m_objShift_DatabaseDeleted);
        }
      }
    }
    #endregion

    #region SplitLogEntryInstance property
    private CLogEntryInstance m_objSplitLogEntryInstance;
    /// <summary>
    /// The related object has this same class, so a positive key loads another row through the ID
    /// constructor. A key equal to this record's own ID loads a separate copy of the same row.
    /// </summary>
    public CLogEntryInstance SplitLogEntryInstance
    {
      get
      {
        // Instantiate SplitLogEntryInstance object if necessary
        if (m_objSplitLogEntryInstance == null || m_objSplitLogEntryInstance.LogEntryInstanceID != SplitLogEntryInstanceID)
        {
          if (m_objSplitLogEntryInstance != null)
          {
            m_objSplitLogEntryInstance.DatabaseLoaded -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
            m_objSplitLogEntryInstance.DatabaseSaved -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
            m_objSplitLogEntryInstance.DatabaseDeleted -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseDeleted);
          }
          // If we have a valid key
          if (SplitLogEntryInstanceID > 0)
          {
            // Instantiate object and retrieve from database
            m_objSplitLogEntryInstance = new CLogEntryInstance(SplitLogEntryInstanceID);
          }
          else
          {
            // Instantiate an empty object
            m_objSplitLogEntryInstance = new CLogEntryInstance();
          }
          // Add commit event
          m_objSplitLogEntryInstance.DatabaseLoaded += new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
          m_objSplitLogEntryInstance.DatabaseSaved += new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
          m_objSplitLogEntryInstance.DatabaseDeleted += new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseDeleted);
        }
        // Return pointer to object
        return m_objSplitLogEntryInstance;
      }
      set
      {
        // Remove reference and events from current object
        if (m_objSplitLogEntryInstance != null)
        {
          // Remove event
          m_objSplitLogEntryInstance.DatabaseLoaded -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
          m_objSplitLogEntryInstance.DatabaseSaved -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
          m_objSplitLogEntryInstance.DatabaseDeleted -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseDeleted);
        }
        // Set foreign key variable
        m_intSplitLogEntryInstanceID = (value != null ? value.LogEntryInstanceID : 0);
        FnValuesUpdated = true;
        // Set object to new variable
        m_objSplitLogEntryInstance = value;
        // Set events for new object
        if (value != null)
        {
          // Add update event
          m_objSplitLogEntryInstance.DatabaseLoaded += new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
          m_objSplitLogEntryInstance.DatabaseSaved += new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
          m_objSplitLogEntryInstance.DatabaseDeleted += new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseDeleted);
        }
      }
    }
    #endregion

    #region ErrorType property
    private CErrorType m_objErrorType;
    /// <summary>
    /// Follows the same pattern, keyed on ErrorTypeID. A key of 0 or less yields an empty
    /// CErrorType instead of null.
    /// </summary>
    public CErrorType ErrorType
    {
      get
      {
        // Instantiate ErrorType object if necessary
        if (m_objErrorType == null || m_objErrorType.ErrorTypeID != ErrorTypeID)
        {
          if (m_objErrorType != null)
          {
            m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
            m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
            m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
          }
          // If we have a valid key
          if (ErrorTypeID > 0)
          {
            // Instantiate object and retrieve from database
            m_objErrorType = new CErrorType(ErrorTypeID);
          }
          else
          {
            // Instantiate an empty object
            m_objErrorType = new CErrorType();
          }
          // Add commit event
          m_objErrorType.DatabaseLoaded += new EntityEventHandler(m_objErrorType_DatabaseCommit);
          m_objErrorType.DatabaseSaved += new EntityEventHandler(m_objErrorType_DatabaseCommit);
          m_objErrorType.DatabaseDeleted += new EntityEventHandler(m_objErrorType_DatabaseDeleted);
        }
        // Return pointer to object
        return m_objErrorType;
      }
      set
      {
        // Remove reference and events from current object
        if (m_objErrorType != null)
        {
          // Remove event
          m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
          m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
          m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
        }
        // Set foreign key variable
        m_intErrorTypeID = (value != null ? value.ErrorTypeID : 0);
        FnValuesUpdated = true;
        // Set object to new variable
        m_objErrorType = value;
        // Set events for new object
        if (value != null)
        {
          // Add update event
          m_objErrorType.DatabaseLoaded += new EntityEventHandler(m_objErrorType_DatabaseCommit);
          m_objErrorType.DatabaseSaved += new EntityEventHandler(m_objErrorType_DatabaseCommit);
          m_objErrorType.DatabaseDeleted += new EntityEventHandler(m_objErrorType_DatabaseDeleted);
        }
      }
    }
    #endregion

    #endregion

    #region Records within other tables that have a reliance on this record

    /// <summary>
    /// Cached list of daily-summary link records for this instance. RemoveFromLogs walks it to undo
    /// this instance's contribution to each summary.
    /// </summary>
    private CLogEntryDailySummaryInstanceList m_objLogEntryDailySummaryInstanceLogEntryInstnaces;

    /// <summary>
    /// The list is built once, from the key as it stands at first read. If CanInsert assigns a key
    /// afterwards, the cached list keeps the old filter until ClearObjects or the setter drops it.
    /// </summary>
    public CLogEntryDailySummaryInstanceList LogEntryDailySummaryInstanceLogEntryInstnaces
    {
      get
      {
        if (m_objLogEntryDailySummaryInstanceLogEntryInstnaces == null)
        {
          m_objLogEntryDailySummaryInstanceLogEntryInstnaces = new CLogEntryDailySummaryInstanceList(CLogEntryDailySummaryInstanceList.FilterBy.LogEntryInstnace, LogEntryInstanceID);
        }
        return m_objLogEntryDailySummaryInstanceLogEntryInstnaces;
      }
      set
      {
        m_objLogEntryDailySummaryInstanceLogEntryInstnaces = value;
      }
    }




    /// <summary>
    /// Cached list of instances filtered by FilterBy.SplitLogEntryInstance on this record's ID. It
    /// is built lazily, like the list above.
    /// </summary>
    private CLogEntryInstanceList m_objSplitLogEntryInstances;

    public CLogEntryInstanceList SplitLogEntryInstances
    {
      get
      {
        if (m_objSplitLogEntryInstances == null)
        {
          m_objSplitLogEntryInstances = new CLogEntryInstanceList(CLogEntryInstanceList.FilterBy.SplitLogEntryInstance, LogEntryInstanceID);
        }
        return m_objSplitLogEntryInstances;
      }
      set
      {
        m_objSplitLogEntryInstances = value;
      }
    }
    #endregion

    /// <summary>
    /// Unhooks and drops all six cached related objects and both dependent lists before calling the
    /// base. Without the unhooking, a discarded object could still change this record's key fields
    /// through its events.
    /// </summary>
    public override void ClearObjects()
    {
     
      if (m_objLanvatiaEmployee != null)
      {
        m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
        m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
        m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
        m_objLanvatiaEmployee = null;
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
      if (m_objShift != null)
      {
        m_objShift.DatabaseLoaded -= new EntityEventHandler(m_objShift_DatabaseCommit);
        m_objShift.DatabaseSaved -= new EntityEventHandler(m_objShift_DatabaseCommit);
        m_objShift.DatabaseDeleted -= new EntityEventHandler(m_objShift_DatabaseDeleted);
        m_objShift = null;
      }
      if (m_objSplitLogEntryInstance != null)
      {
        m_objSplitLogEntryInstance.DatabaseLoaded -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
        m_objSplitLogEntryInstance.DatabaseSaved -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseCommit);
        m_objSplitLogEntryInstance.DatabaseDeleted -= new EntityEventHandler(m_objSplitLogEntryInstance_DatabaseDeleted);
        m_objSplitLogEntryInstance = null;
      }
      if (m_objErrorType != null)
      {
        m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
        m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
        m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
        m_objErrorType = null;
      }
      m_objLogEntryDailySummaryInstanceLogEntryInstnaces = null;
      m_objSplitLogEntryInstances = null;

      base.ClearObjects();
    }

    /// <summary>
    /// Saves only related objects that are currently cached, meaning ones that have been read or
    /// assigned. The dependent lists are not saved here. If a Save raises DatabaseSaved, the
    /// matching handler below copies the saved object's ID into this record's key field.
    /// </summary>
    public override void SaveForeign()
    {
      // Save attached records in tblLanvatiaEmployee
      if (m_objLanvatiaEmployee != null)
      {
        m_objLanvatiaEmployee.Save();
      }
      // Save attached records in tblLogEntry
      if (m_objStartLogEntry != null)
      {
        m_objStartLogEntry.Save();
      }
      // Save attached records in tblLogEntry
      if (m_objEndLogEntry != null)
      {
        m_objEndLogEntry.Save();
      }
      // Save attached records in tblShift
      if (m_objShift != null)
      {
        m_objShift.Save();
      }
      // Save attached records in tblLogEntryInstance
      if (m_objSplitLogEntryInstance != null)
      {
        m_objSplitLogEntryInstance.Save();
      }
      // Save attached records in tblErrorType
      if (m_objErrorType != null)
      {
        m_objErrorType.Save();
      }

    }
    #endregion

    #region Events

    #region  Foreign key events
    /// <summary>
    /// Runs when the cached employee loads or saves. It copies the employee's ID into the key
    /// field, which is how an employee that was new when assigned passes its new key to this
    /// record.
    /// </summary>
    private void m_objLanvatiaEmployee_DatabaseCommit(object sender, System.EventArgs e)
    {
      m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
      FnValuesUpdated = true;
    }

    /// <summary>
    /// Clears only the key. The deleted object stays cached until the getter sees a mismatch or
    /// ClearObjects drops it.
    /// </summary>
    private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, System.EventArgs e)
    {
      m_intLanvatiaEmployeeID = 0;
      FnValuesUpdated = true;
    }

    /// <summary>
    /// Same role as the employee handlers, for the start log entry.
    /// </summary>
    private void m_objStartLogEntry_DatabaseCommit(object sender, System.EventArgs e)
    {
      m_intStartLogEntryID = m_objStartLogEntry.LogEntryID;
      FnValuesUpdated = true;
    }

    private void m_objStartLogEntry_DatabaseDeleted(object sender, System.EventArgs e)
    {
      m_intStartLogEntryID = 0;
      FnValuesUpdated = true;
    }

    /// <summary>
    /// Same role as the employee handlers, for the end log entry. It touches only
    /// m_intEndLogEntryID, even when both entries share an ID.
    /// </summary>
    private void m_objEndLogEntry_DatabaseCommit(object sender, System.EventArgs e)
    {
      m_intEndLogEntryID = m_objEndLogEntry.LogEntryID;
      FnValuesUpdated = true;
    }

    private void m_objEndLogEntry_DatabaseDeleted(object sender, System.EventArgs e)
    {
      m_intEndLogEntryID = 0;
      FnValuesUpdated = true;
    }

    /// <summary>
    /// Same role as the employee handlers, for the shift.
    /// </summary>
    private void m_objShift_DatabaseCommit(object sender, System.EventArgs e)
    {
      m_intShiftID = m_objShift.ShiftID;
      FnValuesUpdated = true;
    }

    private void m_objShift_DatabaseDeleted(object sender, System.EventArgs e)
    {
      m_intShiftID = 0;
      FnValuesUpdated = true;
    }

    /// <summary>
    /// Same role as the employee handlers, for the split instance. The split instance's commits
    /// therefore update this record's split key.
    /// </summary>
    private void m_objSplitLogEntryInstance_DatabaseCommit(object sender, System.EventArgs e)
    {
      m_intSplitLogEntryInstanceID = m_objSplitLogEntryInstance.LogEntryInstanceID;
      FnValuesUpdated = true;
    }

    private void m_objSplitLogEntryInstance_DatabaseDeleted(object sender, System.EventArgs e)
    {
      m_intSplitLogEntryInstanceID = 0;
      FnValuesUpdated = true;
    }

    /// <summary>
    /// Same role as the employee handlers, for the error type.
    /// </summary>
    private void m_objErrorType_DatabaseCommit(object sender, System.EventArgs e)
    {
      m_intErrorTypeID = m_objErrorType.ErrorTypeID;
      FnValuesUpdated = true;
    }

    private void m_objErrorType_DatabaseDeleted(object sender, System.EventArgs e)
    {
      m_intErrorTypeID = 0;
      FnValuesUpdated = true;
    }
    #endregion
    #endregion

    #region Fake properties

    /// <summary>
    /// Converts minutes to hours by plain division, with no rounding. For example, a TotalDuration
    /// of 450 gives 7.5.
    /// </summary>
    public double TotalHours
    {
      get { return TotalDuration / 60; }
    }

    public double TotalLunchHours
    {
      get { return LunchTime / 60; }
    }

    public double TotalNormalHours
    {
      get { return NormalTime / 60; }
    }

    public double TotalOvertimeHours
    {
      get { return Overtime / 60; }
    }

    /// <summary>
    /// Returns hours like the properties above, so a BreakTime of 15 gives 0.25.
    /// </summary>
    public double TotalBreakTime
    {
      get { return BreakTime / 60; }
    }
    #endregion



    /// <summary>
    /// For each daily-summary link, subtracts this instance's amounts from the linked summary,
    /// saves the summary, and deletes the link. The instance row is deleted last. With no links,
    /// only the final Delete runs.
    /// </summary>
    public void RemoveFromLogs()
    {
      foreach (CLogEntryDailySummaryInstance objDailyLog in LogEntryDailySummaryInstanceLogEntryInstnaces)
      {
        CLogEntryDailySummary objDailyLogAttached = objDailyLog.LogEntryDailySummary;
        // Only Overtime, NormalTime, LunchTime and TotalDuration are subtracted. For example, a
        // summary NormalTime of 480 minus an instance NormalTime of 300 leaves 180.
        objDailyLogAttached.Overtime -= Overtime;
        objDailyLogAttached.NormalTime -= NormalTime;
        objDailyLogAttached.LunchTime -= LunchTime;
        objDailyLogAttached.TotalTime -= TotalDuration;
        // The corrected summary is saved before its link is deleted, so the totals are written
        // while the link record still exists.
        objDailyLogAttached.Save();
        objDailyLog.Delete();
      }

      // Runs after every link has been removed, so the row's own delete comes after the summary
      // corrections.
      Delete();
    }
  }
}
