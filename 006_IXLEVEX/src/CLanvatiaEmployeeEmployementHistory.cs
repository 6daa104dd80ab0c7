/*
 * Maps one row of tblLanvatiaEmployeeEmployementHistory onto a CEntityBase entity. Private fields
 * hold the column values, and every property setter raises FnValuesUpdated. LoadFromDataTable
 * copies one DataTable row into those fields, and the Query* overrides build SQL text keyed on the
 * history ID. The linked employee is a lazily built CLanvatiaEmployee, and its load, save and
 * delete events keep LanvatiaEmployeeID in step with it. The ID constructor stores the key before
 * calling Load.
 */
using System.Data;

namespace IXLEVEX
{
	#region "class"
	public class CLanvatiaEmployeeEmployementHistory : CEntityBase
	{
		
		#region "variables"
		
		/// <summary>
		/// Cached linked employee. It is null until the LanvatiaEmployee getter or setter runs, and
		/// again after ClearObjects.
		/// </summary>
		private CLanvatiaEmployee m_objLanvatiaEmployee;
		/// <summary>
		/// Primary key with no public setter. Only the ID constructor, CanInsert and
		/// LoadFromDataTable assign it.
		/// </summary>
		private int m_intLanvatiaEmployeeEmployementHistoryID;
		private int m_intLanvatiaEmployeeID;
		private System.DateTime m_dtDate_FromEmployed;
		private System.DateTime m_dtDate_ToEmployed;
		/// <summary>
		/// The setter stores text as given. The getter returns ENCD.Decode of this field, and the
		/// insert and update queries write ENCD.Encode of it.
		/// </summary>
		private string m_strCancelReason;
		private bool m_blnIsTerminated;
		private System.DateTime m_dtLastDateModified;
		private System.DateTime m_dtLastDateSynchronised;
		#endregion
		
		#region "Foreign Objects" 
		public CLanvatiaEmployee LanvatiaEmployee
		{
			get
			{
				// The cached employee is rebuilt whenever its ID no longer matches
				// LanvatiaEmployeeID, so setting LanvatiaEmployeeID directly makes the next read
				// return a different object, and handlers on the old one are detached.
				if (this.m_objLanvatiaEmployee == null || this.m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID) {
					if ((m_objLanvatiaEmployee != null)) {
						// Handlers are removed before replacing the cached object, so the old
						// employee's later events no longer overwrite this row's foreign key.
						this.m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
						this.m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
						this.m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
					}
					// An ID of zero or less means no linked employee yet, so a blank
					// CLanvatiaEmployee is returned instead of loading from the database.
					if (LanvatiaEmployeeID > 0) {
						m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
					} else {
						m_objLanvatiaEmployee = new CLanvatiaEmployee();
					}
					this.m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					this.m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					this.m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
				return m_objLanvatiaEmployee;
			}
			set
			{
				// Unhooks the previous object for the same reason as the getter, so only the newly
				// assigned employee can change the foreign key.
				if ((m_objLanvatiaEmployee != null)) {
					this.m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					this.m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					this.m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
				// The foreign key follows the assigned object: an employee with ID 42 sets it to
				// 42, and null sets 0. The getter's ID check therefore matches, and it keeps
				// returning this same instance instead of rebuilding.
				m_intLanvatiaEmployeeID = (value != null ? value.LanvatiaEmployeeID : 0);
				FnValuesUpdated = true;
				m_objLanvatiaEmployee = value;
				if (value != null) {
					this.m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					this.m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					this.m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
			}
		}
	
		/// <summary>
		/// Detaches and drops the cached employee. The next LanvatiaEmployee read builds a fresh
		/// one from the current LanvatiaEmployeeID.
		/// </summary>
		public override void ClearObjects()
		{
			if ((m_objLanvatiaEmployee != null)) {
				this.m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				this.m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				this.m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				m_objLanvatiaEmployee = null;
			}
			base.ClearObjects();
		}
	
		/// <summary>
		/// Saves only an employee that was already read or assigned through LanvatiaEmployee. If
		/// none is cached, nothing is saved.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objLanvatiaEmployee != null) {
				this.m_objLanvatiaEmployee.Save();
			}
		}
	
	
		/// <summary>
		/// Runs after the cached employee loads or saves and copies its ID into the foreign key.
		/// For example, a new employee assigned with ID 0 that is then saved and gets ID 7 leaves
		/// this row pointing at 7.
		/// </summary>
		private void m_objLanvatiaEmployee_DatabaseCommit(object sender, System.EventArgs e)
		{
			m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// After the employee is deleted, the foreign key becomes 0. A later getter read then sees
		/// an ID mismatch (unless the deleted object's ID was also 0) and returns a blank employee.
		/// </summary>
		private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, System.EventArgs e)
		{
			m_intLanvatiaEmployeeID = 0;
			FnValuesUpdated = true;
		}
		#endregion
		
		#region "Properties"
		/// <summary>
		/// Read-only, because the key comes from loading or from CanInsert.
		/// </summary>
		public int LanvatiaEmployeeEmployementHistoryID {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_intLanvatiaEmployeeEmployementHistoryID;
			}
		}
		
		/// <summary>
		/// Setting this leaves the cached employee untouched. The LanvatiaEmployee getter notices
		/// the mismatch on its next read.
		/// </summary>
		public int LanvatiaEmployeeID {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_intLanvatiaEmployeeID;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_intLanvatiaEmployeeID = value;
				FnValuesUpdated = true;
			}
		}
		
		/// <summary>
		/// Both directions pass through m_objAccess.GetValidDateTime, as do the other date
		/// properties below.
		/// </summary>
		public System.DateTime Date_FromEmployed {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_objAccess.GetValidDateTime(m_dtDate_FromEmployed);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_dtDate_FromEmployed = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		
		public System.DateTime Date_ToEmployed {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_objAccess.GetValidDateTime(m_dtDate_ToEmployed);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_dtDate_ToEmployed = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		
		/// <summary>
		/// Reading returns the decoded form, while writing stores the value unchanged.
		/// </summary>
		public string CancelReason {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return ENCD.Decode(m_strCancelReason);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_strCancelReason = value;
				FnValuesUpdated = true;
			}
		}
		
		public bool IsTerminated {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_blnIsTerminated;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_blnIsTerminated = value;
				FnValuesUpdated = true;
			}
		}
		
		public System.DateTime LastDateModified {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_objAccess.GetValidDateTime(m_dtLastDateModified);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		
		public System.DateTime LastDateSynchronised {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		#endregion
		
		#region "Lightweight Functions"
		#endregion
		
		#region "Constructor Functions"
		public CLanvatiaEmployeeEmployementHistory()
		{
		}
	
		public CLanvatiaEmployeeEmployementHistory(int intLanvatiaEmployeeEmployementHistoryID)
		{
			// The key must be set first, because Load runs with whatever value this field holds.
			this.m_intLanvatiaEmployeeEmployementHistoryID = intLanvatiaEmployeeEmployementHistoryID;
			Load();
		}
	
		protected override void InitializeValues()
		{
			// Resets every column except the primary key, so a reset object still refers to the
			// same row. It then flags the values as changed and drops the cached employee.
			m_intLanvatiaEmployeeID = 0;
			m_dtDate_FromEmployed = default(System.DateTime);
			m_dtDate_ToEmployed = default(System.DateTime);
			m_strCancelReason = "";
			m_blnIsTerminated = false;
			m_dtLastDateModified = default(System.DateTime);
			m_dtLastDateSynchronised = default(System.DateTime);
	
			FnValuesUpdated = true;
			ClearObjects();
		}
		#endregion
		
		#region "Database Functions" 
		/// <summary>
		/// A zero key is replaced by the next ID that m_objAccess.GetNextAvailableID gives for the
		/// table. Insertion is allowed only when the key ends up positive, so a negative key stays
		/// as is and returns false.
		/// </summary>
		protected override bool CanInsert()
		{
			if ((this.LanvatiaEmployeeEmployementHistoryID == 0)) {
				m_intLanvatiaEmployeeEmployementHistoryID = m_objAccess.GetNextAvailableID("tblLanvatiaEmployeeEmployementHistory");
			}
			return this.LanvatiaEmployeeEmployementHistoryID > 0;
		}
	
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Each cell falls back to a default when GetCellValueObject yields null. The direct
			// casts require the cells to hold int, DateTime and string values. IsTerminated goes
			// through Convert.ToBoolean, which also accepts numeric or "True"/"False" values.
			m_intLanvatiaEmployeeEmployementHistoryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeEmployementHistoryID") ?? 0);
			m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
			m_dtDate_FromEmployed = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_FromEmployed") ?? default(System.DateTime));
			m_dtDate_ToEmployed = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_ToEmployed") ?? default(System.DateTime));
			m_strCancelReason = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CancelReason") ?? "");
			m_blnIsTerminated = System.Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsTerminated") ?? false);
			m_dtLastDateModified = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(System.DateTime));
			m_dtLastDateSynchronised = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(System.DateTime));
		}
		
		protected override string QueryForCheckExists()
		{
			// Selects only the key column, enough to tell whether a row with this ID exists.
			return "SELECT [LanvatiaEmployeeEmployementHistoryID] FROM tblLanvatiaEmployeeEmployementHistory WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")";
		}
		
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaEmployeeEmployementHistory WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")";
		}
		
		protected override string QueryForInsert()
		{
			// Writes the key chosen in CanInsert explicitly. The foreign key goes through
			// GetForeignKeyString, dates become quoted GetValidDateTimeString text, and the flag
			// uses CAccess.GetBooleanString. The VALUES order must match the column list.
			return "INSERT INTO tblLanvatiaEmployeeEmployementHistory ([LanvatiaEmployeeEmployementHistoryID], [LanvatiaEmployeeID], [Date_FromEmployed], [Date_ToEmployed], [CancelReason], [IsTerminated], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intLanvatiaEmployeeEmployementHistoryID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", \'" + m_objAccess.GetValidDateTimeString(m_dtDate_FromEmployed) + "\', \'" + m_objAccess.GetValidDateTimeString(m_dtDate_ToEmployed) + "\', \'" + ENCD.Encode(m_strCancelReason) + "\', " + CAccess.GetBooleanString(m_blnIsTerminated) + ", \'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "\', \'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "\')";
		}
		
		protected override string QueryForUpdate()
		{
			// Rewrites every non-key column from the raw fields, using the same formatting as the
			// insert, for the row matching the history ID.
			return "UPDATE tblLanvatiaEmployeeEmployementHistory SET [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", [Date_FromEmployed] = \'" + m_objAccess.GetValidDateTimeString(m_dtDate_FromEmployed) + "\', [Date_ToEmployed] = \'" + m_objAccess.GetValidDateTimeString(m_dtDate_ToEmployed) + "\', [CancelReason] = \'" + ENCD.Encode(m_strCancelReason) + "\', [IsTerminated] = " + CAccess.GetBooleanString(m_blnIsTerminated) + ", [LastDateModified] = \'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "\', [LastDateSynchronised] = \'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "\' WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")";
		}
		
		protected override string QueryForDelete()
		{
			// Removes only the row with this history ID.
			return "DELETE FROM tblLanvatiaEmployeeEmployementHistory WHERE ([LanvatiaEmployeeEmployementHistoryID] = " + LanvatiaEmployeeEmployementHistoryID + ")";
		}
		#endregion
		
		#region "Fields"
		/// <summary>
		/// Numbers the columns in the insert's column order, with None as 0 for no column.
		/// </summary>
		public enum Fields : int
		{
			None = 0,
			LanvatiaEmployeeEmployementHistoryID = 1,
			LanvatiaEmployeeID = 2,
			Date_FromEmployed = 3,
			Date_ToEmployed = 4,
			CancelReason = 5,
			IsTerminated = 6,
			LastDateModified = 7,
			LastDateSynchronised = 8
		}
		#endregion
	}
	#endregion
}
