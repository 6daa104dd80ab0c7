/*
 * Stores one row that pairs a user ID with a department ID, keyed by its own integer ID. The two
 * foreign keys are kept as plain ints, and the matching user and department objects are loaded on
 * first read. Handlers on those objects copy their ID back into this record after a load or save,
 * and zero it after a delete. Every change to a key sets FnValuesUpdated. The base class drives
 * loading and saving through the query builders and LoadFromDataTable near the end.
 */
using System;
using System.Data;
namespace IXLEVEX {
	public class CLanvatiaUserLanvatiaDepartmentApprove : CEntityBase {
		#region Fields
		/// <summary>
		/// Cached related user, null until read or assigned. While it is held, this record's
		/// handlers stay attached to its database events.
		/// </summary>
		private CLanvatiaUser m_objLanvatiaUser;
		private CLanvatiaDepartment m_objLanvatiaDepartment;
		/// <summary>
		/// Primary key. It has no public setter and is written only by the ID constructor,
		/// CanInsert and LoadFromDataTable.
		/// </summary>
		private int m_intLanvatiaUserLanvatiaDepartmentApproveID;
		private int m_intLanvatiaUserID;
		private int m_intLanvatiaDepartmentID;
		#endregion //Fields
		#region Properties
		public CLanvatiaUser LanvatiaUser {
			get {
				// Cached user is rebuilt whenever its ID no longer matches LanvatiaUserID, so
				// setting the ID property swaps the loaded object on next read. The previous
				// object loses its handlers, so its later events no longer reach this record.
				if(m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != this.LanvatiaUserID) {
					if(m_objLanvatiaUser != null) {
						m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
					}
					// An ID above zero loads that user by ID. Zero or a negative ID gives a blank
					// user instead.
					if (LanvatiaUserID > 0) {
						m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
					} else {
						m_objLanvatiaUser = new CLanvatiaUser();
					}
					m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
				return m_objLanvatiaUser;
			}
			set {
				if(m_objLanvatiaUser != null) {
					m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
				// The foreign key is taken from the assigned object, and assigning null clears it
				// to 0. If the object has not been saved yet, its later DatabaseSaved event
				// updates the key again.
				m_intLanvatiaUserID = (value == null) ? 0 : value.LanvatiaUserID;
				FnValuesUpdated = true;
				m_objLanvatiaUser = value;
				if(value != null) {
					m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
			}
		}
		public CLanvatiaDepartment LanvatiaDepartment {
			get {
				// Same rule as LanvatiaUser: a mismatched or missing cached department is replaced
				// on read, and an ID of zero or less gives a blank one.
				if(m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != this.LanvatiaDepartmentID) {
					if(m_objLanvatiaDepartment != null) {
						m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
					}
					if (LanvatiaDepartmentID > 0) {
						m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
					} else {
						m_objLanvatiaDepartment = new CLanvatiaDepartment();
					}
					m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
				return m_objLanvatiaDepartment;
			}
			set {
				// Detach from the old department before replacing it, as in the LanvatiaUser
				// setter.
				if(m_objLanvatiaDepartment != null) {
					m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
				m_intLanvatiaDepartmentID = (value == null) ? 0 : value.LanvatiaDepartmentID;
				FnValuesUpdated = true;
				m_objLanvatiaDepartment = value;
				if(value != null) {
					m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// One member per table column, in column order, after a leading None.
		/// </summary>
		public enum Fields {
			None, 
			LanvatiaUserLanvatiaDepartmentApproveID, 
			LanvatiaUserID, 
			LanvatiaDepartmentID, 
		}
		#endregion //Properties
		#region Methods
		/// <summary>
		/// Detaches every handler and drops both cached objects, but leaves the ID fields alone.
		/// The next read of LanvatiaUser or LanvatiaDepartment then rebuilds the object from the
		/// stored ID.
		/// </summary>
		public override void ClearObjects() {
			if(m_objLanvatiaUser != null) {
				m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				m_objLanvatiaUser = null;
			}
			if(m_objLanvatiaDepartment != null) {
				m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				m_objLanvatiaDepartment = null;
			}
			base.ClearObjects();
		}
		/// <summary>
		/// Saves only the related objects that have been read or assigned. Each Save raises
		/// DatabaseSaved, and the handlers below copy the resulting ID into this record's foreign
		/// key.
		/// </summary>
		public override void SaveForeign() {
			if(m_objLanvatiaUser != null) {
				m_objLanvatiaUser.Save();
			}
			if(m_objLanvatiaDepartment != null) {
				m_objLanvatiaDepartment.Save();
			}
		}
		/// <summary>
		/// Picks up the user's current ID after it loads or saves. For example, a new user saved as
		/// ID 42 sets m_intLanvatiaUserID to 42 and marks the record dirty.
		/// </summary>
		private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e) {
			m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Once the user is deleted, the key drops to 0, so the next insert or update writes the
		/// key that GetForeignKeyString gives for 0.
		/// </summary>
		private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e) {
			m_intLanvatiaUserID = 0;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Department counterpart of the user commit handler above.
		/// </summary>
		private void m_objLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e) {
			m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e) {
			m_intLanvatiaDepartmentID = 0;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Read-only. To get a key, a new record goes through CanInsert and an existing one through
		/// the ID constructor or LoadFromDataTable.
		/// </summary>
		public int LanvatiaUserLanvatiaDepartmentApproveID {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_intLanvatiaUserLanvatiaDepartmentApproveID;
			}
		}
		/// <summary>
		/// Accepts any int without checks. A value of zero or less makes LanvatiaUser return a
		/// blank user.
		/// </summary>
		public int LanvatiaUserID {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_intLanvatiaUserID;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_intLanvatiaUserID = value;
				FnValuesUpdated = true;
			}
		}
		public int LanvatiaDepartmentID {
			[System.Diagnostics.DebuggerNonUserCode()]
			get {
				return m_intLanvatiaDepartmentID;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set {
				m_intLanvatiaDepartmentID = value;
				FnValuesUpdated = true;
			}
		}
		public CLanvatiaUserLanvatiaDepartmentApprove() : base() {
		}
		/// <summary>
		/// Sets the key before calling Load, so QueryForLoad filters on this ID.
		/// </summary>
		public CLanvatiaUserLanvatiaDepartmentApprove(int intLanvatiaUserLanvatiaDepartmentApproveID) : base() {
			m_intLanvatiaUserLanvatiaDepartmentApproveID = intLanvatiaUserLanvatiaDepartmentApproveID;
			this.Load();
		}
		/// <summary>
		/// Resets both foreign keys to 0 and releases the cached objects. The primary key is not
		/// touched.
		/// </summary>
		protected override void InitializeValues() {
			m_intLanvatiaUserID = 0;
			m_intLanvatiaDepartmentID = 0;
			FnValuesUpdated = true;
			ClearObjects();
		}
		/// <summary>
		/// A key of 0 is replaced with the table's next available ID; any other key is kept. For
		/// example, key 0 with next ID 7 becomes 7 and returns true. A negative key returns false.
		/// </summary>
		protected override bool CanInsert() {
			if(this.LanvatiaUserLanvatiaDepartmentApproveID == 0) {
				m_intLanvatiaUserLanvatiaDepartmentApproveID = this.m_objAccess.GetNextAvailableID("tblLanvatiaUserLanvatiaDepartmentApprove");
			}
			return this.LanvatiaUserLanvatiaDepartmentApproveID > 0;
		}
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex) {
			// A null cell falls back to 0 through ??. The cast expects a boxed int. This path does
			// not set FnValuesUpdated.
			m_intLanvatiaUserLanvatiaDepartmentApproveID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserLanvatiaDepartmentApproveID") ?? 0);
			m_intLanvatiaUserID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
			m_intLanvatiaDepartmentID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
		}
		/// <summary>
		/// Selects only the key column, since it is used just to test whether a row with this ID
		/// exists.
		/// </summary>
		protected override string QueryForCheckExists() {
			return "SELECT [LanvatiaUserLanvatiaDepartmentApproveID] FROM tblLanvatiaUserLanvatiaDepartmentApprove WHERE ([LanvatiaUserLanvatiaDepartmentApproveID] = " + this.LanvatiaUserLanvatiaDepartmentApproveID + ")";
		}
		protected override string QueryForLoad() {
			return "SELECT * FROM tblLanvatiaUserLanvatiaDepartmentApprove WHERE ([LanvatiaUserLanvatiaDepartmentApproveID] = " + this.LanvatiaUserLanvatiaDepartmentApproveID + ")";
		}
		protected override string QueryForInsert() {
			// The primary key goes in as a literal number. Both foreign keys go through
			// GetForeignKeyString, so their SQL form is decided by the access object.
			return "INSERT INTO tblLanvatiaUserLanvatiaDepartmentApprove ([LanvatiaUserLanvatiaDepartmentApproveID], [LanvatiaUserID], [LanvatiaDepartmentID]) VALUES (" + m_intLanvatiaUserLanvatiaDepartmentApproveID + ", " + this.m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", " + this.m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ")";
		}
		protected override string QueryForUpdate() {
			// Rewrites only the two foreign-key columns. The row is found by the current primary
			// key, which itself is never changed.
			return "UPDATE tblLanvatiaUserLanvatiaDepartmentApprove SET [LanvatiaUserID] = " + this.m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [LanvatiaDepartmentID] = " + this.m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + " WHERE ([LanvatiaUserLanvatiaDepartmentApproveID] = " + this.LanvatiaUserLanvatiaDepartmentApproveID + ")";
		}
		protected override string QueryForDelete() {
			// Removes the single row that matches the current primary key.
			return "DELETE FROM tblLanvatiaUserLanvatiaDepartmentApprove WHERE ([LanvatiaUserLanvatiaDepartmentApproveID] = " + this.LanvatiaUserLanvatiaDepartmentApproveID + ")";
		}
		#endregion
	}
}
