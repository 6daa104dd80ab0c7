namespace IXLEVEX{using System;using System.Data;

// Role: Table tblLanvatiaEmployeeCalculationLog
///<summary>
/// This class is used to handle data in and out of 
///	the tblLanvatiaEmployeeCalculationLog DB table.
/// 
/// For enum class representing columns use:
/// (int)CLanvatiaEmployeeCalculationLog.Fields.LanvatiaEmployeeCalculationLogID
/// (int)CLanvatiaEmployeeCalculationLog.Fields.LanvatiaEmployeeID
/// (int)CLanvatiaEmployeeCalculationLog.Fields.DateLogged
/// (int)CLanvatiaEmployeeCalculationLog.Fields.LogValue
/// 
///</summary>
public class CLanvatiaEmployeeCalculationLog : CEntityBase {
	#region "Fields"
	
	
	private CLanvatiaEmployee m_objLanvatiaEmployee;
	
	private int m_intLanvatiaEmployeeCalculationLogID;
	private int m_intLanvatiaEmployeeID;
	private DateTime m_dtDateLogged;
	private string m_strLogValue;
	public enum Fields {
		None = 0,
		LanvatiaEmployeeCalculationLogID = 1,
		LanvatiaEmployeeID = 2,
		DateLogged = 3,
		LogValue = 4
	}
	#endregion
	
	#region "Incoming Object Properties"
	
	
	public CLanvatiaEmployee LanvatiaEmployee {
		get {
			// Reloads the employee whenever the cached object no longer matches
			// LanvatiaEmployeeID, so setting the ID property alone is enough to switch employees
			// on the next read.
			if ((m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)) {
				if ((m_objLanvatiaEmployee != null)) {
					m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);

				}
				// Then
				if (LanvatiaEmployeeID > 0) {
					// An ID of zero or below gets a blank employee instead of a load, so this
					// getter never returns null.
					m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
				} else {
					m_objLanvatiaEmployee = new CLanvatiaEmployee();
				}
				// Cache Clearing
                m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				// Load and save both resynchronise the key, because saving a new employee can
				// assign its LanvatiaEmployeeID after it was attached here.
				m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				// Deleting the employee resets the key to zero rather than dropping the object.
				m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
			}
			return m_objLanvatiaEmployee;
		}
		// Handlers come off the old employee before the swap; otherwise its later loads, saves or
		// deletes would still overwrite this entry's key.
		set {
			// Remove Event Handlers
			if ((m_objLanvatiaEmployee != null)) {
				//Cache clearing events
				m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				
			}
			// Code for handling synchronised keys
			m_intLanvatiaEmployeeID = ((value == null)? 0 : value.LanvatiaEmployeeID);
			
			// Set variables
			FnValuesUpdated = true;
			m_objLanvatiaEmployee = value;
			if (((value != null))) {
				//Cache clearing events
				m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				
			}
		}
	}
	
	#endregion

	#region "Clear Objects"
	
	public override void ClearObjects() {
		if (m_objLanvatiaEmployee != null) {
			// Free Events
			m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
			m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
			m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
			m_objLanvatiaEmployee = null;
		}
		base.ClearObjects();
	}
	#endregion
	
	#region "Database Methods"
	public override void SaveForeign() {
		if (m_objLanvatiaEmployee != null) {
			// Saves the employee first so its key exists before this entry's own insert or update
			// writes LanvatiaEmployeeID.
			m_objLanvatiaEmployee.Save();
		}
	}
	#endregion
	
	#region "Events"
	// Generated Helper Functions
	
	private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e) {
		// Synchronise our local members with those of the object being watched
		m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
		// Marks the entry dirty so the changed key is written on the next save.
		FnValuesUpdated = true;
	}
	
	private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e) {
		// Set values accordingly
		m_intLanvatiaEmployeeID = 0;
		FnValuesUpdated = true;
	}
	#endregion
	
	#region "Properties"
	public int LanvatiaEmployeeCalculationLogID {
		get { return m_intLanvatiaEmployeeCalculationLogID; }
	}
	
	public int LanvatiaEmployeeID {
		get { return m_intLanvatiaEmployeeID; }
		set {
			m_intLanvatiaEmployeeID = value;
			FnValuesUpdated = true;
		}
	}
	
	public DateTime DateLogged {
		// Both read and write go through GetValidDateTime, so the stored value and the returned
		// value follow the same validity rule.
		get { return m_objAccess.GetValidDateTime(m_dtDateLogged); }
		set {
			m_dtDateLogged = m_objAccess.GetValidDateTime(value);
			FnValuesUpdated = true;
		}
	}
	
	public string LogValue {
		// Only the getter decodes; the setter keeps plain text and encoding happens in
		// QueryForInsert and QueryForUpdate, so m_strLogValue holds decoded text after a set and
		// encoded text after a load.
		get { return ENCD.Decode(m_strLogValue); }
		set {
			m_strLogValue = value;
			FnValuesUpdated = true;
		}
	}
	
	#endregion
		
	#region "Constructors"
	
	/// <summary>
	/// This is the empty constructor for "LanvatiaEmployeeCalculationLog" table
	/// </summary>
	public CLanvatiaEmployeeCalculationLog() {
		
	}
	/// <summary>
	/// This constructor is used when auto-populating from a known PK.
	/// </summary>
	/// <param name="intLanvatiaEmployeeCalculationLogID"></param>
	public CLanvatiaEmployeeCalculationLog(int intLanvatiaEmployeeCalculationLogID) {
		// The key must be set before Load, because QueryForLoad builds its WHERE clause from it.
		this.m_intLanvatiaEmployeeCalculationLogID = intLanvatiaEmployeeCalculationLogID;

		//Do the load based on above
		Load();
	}
	#endregion
    protected override void InitializeValues()
    {
        m_intLanvatiaEmployeeID = 0;
        m_dtDateLogged = default(DateTime);
        m_strLogValue = "";
        FnValuesUpdated = true;
        // Drops the cached employee and its handlers so a reset entry does not keep following the
        // old employee.
        ClearObjects();
    }
	
	#region "Database methods"
	#region "Insert"


    /// <summary>
    /// If not already populated, gets next NextAvailableID.
    /// </summary>
    /// <returns>Boolean whether can insert new record.</returns>
    /// <remarks></remarks>
    protected override bool CanInsert()
    {
        // A caller-assigned ID is kept; only zero takes the next free ID from the table.
        if (LanvatiaEmployeeCalculationLogID == 0)
        {
            m_intLanvatiaEmployeeCalculationLogID = m_objAccess.GetNextAvailableID("tblLanvatiaEmployeeCalculationLog");
        }
		// A non-positive ID from GetNextAvailableID blocks the insert.
		return LanvatiaEmployeeCalculationLogID > 0;
	}
	#endregion

	#region "Record Loading"
	
	protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex) {
		// Setup keys
		m_intLanvatiaEmployeeCalculationLogID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeCalculationLogID") ?? 0);
		// Missing cells fall back to 0, the same no-employee value the LanvatiaEmployee getter
		// uses.
		m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
		
		// Now the values
		m_dtDateLogged = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateLogged") ?? default(DateTime));
		// LogValue is loaded as stored, still encoded; the getter decodes it on read.
		m_strLogValue = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogValue") ?? "");
	}

	protected override string QueryForCheckExists() {
		return "SELECT [LanvatiaEmployeeCalculationLogID] FROM tblLanvatiaEmployeeCalculationLog WHERE ([LanvatiaEmployeeCalculationLogID] = " + LanvatiaEmployeeCalculationLogID + ")";
	}

	protected override string QueryForLoad() {
		return "SELECT * FROM tblLanvatiaEmployeeCalculationLog WHERE ([LanvatiaEmployeeCalculationLogID] = " + LanvatiaEmployeeCalculationLogID + ")";
	}
	
	protected override string QueryForInsert() {
		string strQuery;
		strQuery = "";
		// The foreign key goes through GetForeignKeyString rather than being written as a bare
		// number, and the log text is encoded before it is placed between quotes.
		strQuery = (strQuery + ("INSERT INTO tblLanvatiaEmployeeCalculationLog ([LanvatiaEmployeeCalculationLogID], [LanvatiaEmployeeID], [DateLogged], [LogValue]) " + ("VALUES (" + (m_intLanvatiaEmployeeCalculationLogID + (", " + (m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + (", " + ("\'" + (m_objAccess.GetValidDateTimeString(m_dtDateLogged) + ("\', " + ("\'" + (ENCD.Encode(m_strLogValue) + "\')"))))))))))));
		return strQuery;
	}

	protected override string QueryForUpdate() {
		string strQuery;
		strQuery = "";
		// Every non-key column is rewritten on each update; the row is matched only by
		// LanvatiaEmployeeCalculationLogID.
		strQuery = (strQuery + ("UPDATE tblLanvatiaEmployeeCalculationLog " + ("SET " + ("[LanvatiaEmployeeID] = " + (m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + (", " + ("[DateLogged] = " + ("\'" + (m_objAccess.GetValidDateTimeString(m_dtDateLogged) + ("\', " + ("[LogValue] = " + ("\'" + (ENCD.Encode(m_strLogValue) + ("\' " + ("WHERE ([LanvatiaEmployeeCalculationLogID] = " + (LanvatiaEmployeeCalculationLogID + ")"))))))))))))))));
		return strQuery;
	}

	protected override string QueryForDelete() {
		return "DELETE FROM tblLanvatiaEmployeeCalculationLog WHERE ([LanvatiaEmployeeCalculationLogID] = " + LanvatiaEmployeeCalculationLogID + ")";
	}
	#endregion
	#endregion
}
}
