namespace IXLEVEX {
    /// <summary>
    /// Represents the database table tblLanvatiaEmployeeCustomField, used to stored information on LanvatiaEmployee custom field details.
    /// </summary>
    public class CLanvatiaEmployeeCustomField : CEntityBase {
        /// <summary>
        /// Fields are used to determine which fields have changed since the entity was last loaded.
        /// </summary>
        public enum Fields {
            None = 0,
            /// <summary>
            /// LanvatiaEmployeeID in tblLanvatiaEmployeeCustomField, References the tblLanvatiaEmployee.LanvatiaEmployeeID
            /// </summary>
            LanvatiaEmployeeID = 1,
            /// <summary>
            /// LanvatiaCustomFieldID in tblLanvatiaEmployeeCustomField, References the LanvatiaCustomField.LanvatiaCustomFieldID
            /// </summary>
            LanvatiaCustomFieldID = 2,
            /// <summary>
            /// Value in tblLanvatiaEmployeeCustomField
            /// </summary>
            Value = 3,
            /// <summary>
            /// LastDateModified in tblLanvatiaEmployeeCustomField
            /// </summary>
            LastDateModified = 4,
            /// <summary>
            /// LastDateSynchronised in tblLanvatiaEmployeeCustomField
            /// </summary>
            LastDateSynchronised = 5
        }
        private int m_intLanvatiaEmployeeID;
        /// <summary>
        /// LanvatiaEmployeeID in tblLanvatiaEmployeeCustomField
        /// </summary>
        public int LanvatiaEmployeeID {
            get { return this.m_intLanvatiaEmployeeID; }
        }
        private int m_intLanvatiaCustomFieldID;
        /// <summary>
        /// LanvatiaCustomFieldID in tblLanvatiaEmployeeCustomField
        /// </summary>
        public int LanvatiaCustomFieldID {
            get { return this.m_intLanvatiaCustomFieldID; }
        }
        private string m_strValue;
        /// <summary>
        /// Value in tblLanvatiaEmployeeCustomField
        /// </summary>
        public string Value {
            // The field holds the encoded form as read from the database, so the getter decodes on
            // read; the setter stores the assigned text unencoded, and Value returns ENCD.Decode
            // of that raw text rather than the text itself until the row is reloaded.
            get { return ENCD.Decode(this.m_strValue); }
            set {
                this.m_strValue = value;
                FnValuesUpdated = true;
            }
        }
        private System.DateTime m_dtLastDateModified;
        /// <summary>
        /// LastDateModified in tblLanvatiaEmployeeCustomField
        /// </summary>
        public System.DateTime LastDateModified {
            get { return m_objAccess.GetValidDateTime(this.m_dtLastDateModified); }
            set {
                this.m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        private System.DateTime m_dtLastDateSynchronised;
        /// <summary>
        /// LastDateSynchronised in tblLanvatiaEmployeeCustomField
        /// </summary>
        public System.DateTime LastDateSynchronised {
            get { return m_objAccess.GetValidDateTime(this.m_dtLastDateSynchronised); }
            set {
                this.m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// Instantiates a new object from database table tblLanvatiaEmployeeCustomField with default values.
        /// </summary>
        public CLanvatiaEmployeeCustomField() : base() { }
        /// <summary>
        /// Instantiates a new object from database table tblLanvatiaEmployeeCustomField, and loads all the field values from the database using intLanvatiaEmployeeID and intLanvatiaCustomFieldID as a composite primary key (if both of intLanvatiaEmployeeID and intLanvatiaCustomFieldID equals 0 then it does nothing).
        /// </summary>
        /// <param name="intLanvatiaEmployeeID">Value used for composite primary key: LanvatiaEmployeeID</param>
        /// <param name="intLanvatiaCustomFieldID">Value used for composite primary key: LanvatiaCustomFieldID</param>
        public CLanvatiaEmployeeCustomField(int intLanvatiaEmployeeID, int intLanvatiaCustomFieldID) {
            this.m_intLanvatiaEmployeeID = intLanvatiaEmployeeID;
            this.m_intLanvatiaCustomFieldID = intLanvatiaCustomFieldID;
            this.Load();
        }
        /// <summary>
        /// Sets all the field values in the object to their default values (useful for clearing an object for the addition of new data).
        /// </summary>
        protected override void InitializeValues() {
            // Keys are deliberately left unchanged here; only the value, the dates and the cached
            // related objects are reset.
            this.m_strValue = "";
            // A default DateTime stands for "not set"; the date getters and the insert and update
            // statements pass it through GetValidDateTime or GetValidDateTimeString.
            this.m_dtLastDateModified = new System.DateTime();
            this.m_dtLastDateSynchronised = new System.DateTime();
            this.FnValuesUpdated = true;
            // Dropping the cached related objects also detaches their event handlers, so a cleared
            // entity no longer reacts to their saves or deletes.
            this.ClearObjects();
        }
        /// <summary>
        /// Returns a value indicating whether this entity is permitted to be inserted into the database.
        /// </summary>
        protected override bool CanInsert() {
            // Both halves of the composite key must be positive; a row missing either link is
            // never inserted.
            return LanvatiaEmployeeID > 0 && LanvatiaCustomFieldID > 0;
        }
        /// <summary>
        /// Loads all the field values from a System.Data.DataTable into the entity's fields.
        /// </summary>
        /// <param name="dtDataSource">The origin System.Data.DataTable to load data from.</param>
        /// <param name="intIndex">The System.Data.DataTable index to load data from.</param>
        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex) {
            // Missing or null cells fall back to 0, an empty string or a default DateTime, so a
            // partial row still loads without a null cast failure.
            this.m_intLanvatiaEmployeeID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
            this.m_intLanvatiaCustomFieldID = (int)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
            this.m_strValue = (string)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Value") ?? "");
            this.m_dtLastDateModified = (System.DateTime)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new System.DateTime());
            this.m_dtLastDateSynchronised = (System.DateTime)(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new System.DateTime());
        }
        /// <summary>
        /// Creates a query that is used to determine whether an entity's primary keys exist in the database.
        /// </summary>
        /// <returns>A Structured Query Language (SQL) query.</returns>
        protected override string QueryForCheckExists() {
            // The keys are integers concatenated directly, so the query string always holds two
            // numeric literals.
            return "SELECT [LanvatiaEmployeeID], [LanvatiaCustomFieldID] FROM tblLanvatiaEmployeeCustomField WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")";
        }
        /// <summary>
        /// Creates a query that is used to load an entity's field values (and primary keys) from the database.
        /// </summary>
        /// <returns>A Structured Query Language (SQL) query.</returns>
        protected override string QueryForLoad() {
            return "SELECT * FROM tblLanvatiaEmployeeCustomField WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")";
        }
        /// <summary>
        /// Creates a query that is used to insert an entity's field values into a new row in database.
        /// </summary>
        /// <returns>A Structured Query Language (SQL) query.</returns>
        protected override string QueryForInsert() {
            // Value is passed through ENCD.Encode before being placed between single quotes, and
            // both dates go through GetValidDateTimeString so that an unset DateTime is written in
            // the form the data access layer accepts.
            return "INSERT INTO tblLanvatiaEmployeeCustomField ([LanvatiaEmployeeID], [LanvatiaCustomFieldID], [Value], [LastDateModified], " +
                   "[LastDateSynchronised]) VALUES (" + m_intLanvatiaEmployeeID + ", " + m_intLanvatiaCustomFieldID + ", '" + ENCD.Encode(m_strValue) + 
                   "', '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateModified) + 
                   "', '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateSynchronised) + 
                   "')";
        }
        /// <summary>
        /// Creates a query that is used to update an entity's field values in the database.
        /// </summary>
        /// <returns>A Structured Query Language (SQL) query.</returns>
        protected override string QueryForUpdate() {
            // Only Value and the two dates are updated; the composite key appears only in the
            // WHERE clause, so changing LanvatiaEmployeeID or LanvatiaCustomFieldID through the
            // foreign key setters makes this statement target the row with the new keys, not the
            // row that was loaded.
            return "UPDATE tblLanvatiaEmployeeCustomField SET [Value] = '" + ENCD.Encode(m_strValue) + 
                "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateModified) + 
                "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(this.m_dtLastDateSynchronised) + 
                "' WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")";
        }
        /// <summary>
        /// Creates a query that is used to delete the entity entity's row from the database.
        /// </summary>
        /// <returns>A Structured Query Language (SQL) query.</returns>
        protected override string QueryForDelete() {
            return "DELETE FROM tblLanvatiaEmployeeCustomField WHERE ([LanvatiaEmployeeID] = " + this.LanvatiaEmployeeID + ") AND ([LanvatiaCustomFieldID] = " + this.LanvatiaCustomFieldID + ")";
        }
        #region "Foreign Key Objects"
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        /// <summary>
        /// Foreign key object to table tblLanvatiaEmployee using primary LanvatiaEmployeeID (this is dynamically loaded, and remains in memory until the entity is disposed).
        /// </summary>
        public CLanvatiaEmployee LanvatiaEmployee {
            get {
                // The cached employee is replaced whenever its ID no longer matches this row's
                // key, so a key changed by a commit or delete handler causes a fresh load on the
                // next read.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != this.LanvatiaEmployeeID) {
                    if (m_objLanvatiaEmployee != null) {
                        m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                    }
                    // A key of 0 or less yields an unloaded default employee rather than a
                    // database lookup, so this getter never returns null.
                    if (this.LanvatiaEmployeeID > 0) {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(this.LanvatiaEmployeeID);
                    }
                    else {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }

                    // Each newly created employee is subscribed here so that later saves, loads or
                    // deletes on it flow its key back into this row.
                    m_objLanvatiaEmployee.DatabaseLoaded += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted += m_objLanvatiaEmployee_DatabaseDeleted;
                }
                return m_objLanvatiaEmployee;
            }
            set {
                //Unbind events from old entity.
                if (m_objLanvatiaEmployee != null) {
                    // The old employee is unsubscribed first so that its later events can no
                    // longer overwrite this row's key after it has been replaced.
                    m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                }
                //Load up the new entity's primary keys into the class and bind events.
                this.m_intLanvatiaEmployeeID = value != null ? value.LanvatiaEmployeeID : 0;
                // Assigning null sets the key to 0, which makes CanInsert return false until a new
                // employee is assigned.
                FnValuesUpdated = true;
                m_objLanvatiaEmployee = value;
                if (value != null) {
                    m_objLanvatiaEmployee.DatabaseLoaded += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted += m_objLanvatiaEmployee_DatabaseDeleted;
                }
            }
        }
        private CLanvatiaCustomField m_objLanvatiaCustomField;
        /// <summary>
        /// Foreign key object to table LanvatiaCustomField using primary LanvatiaCustomFieldID (this is dynamically loaded, and remains in memory until the entity is disposed).
        /// </summary>
        public CLanvatiaCustomField LanvatiaCustomField {
            get {
                // The same rule as for the employee applies: a mismatched or missing cached field
                // definition is reloaded by its current key, or replaced by a default instance
                // when the key is 0 or less.
                if (m_objLanvatiaCustomField == null || m_objLanvatiaCustomField.LanvatiaCustomFieldID != this.LanvatiaCustomFieldID) {
                    if (m_objLanvatiaCustomField != null) {
                        m_objLanvatiaCustomField.DatabaseLoaded -= m_objLanvatiaCustomField_DatabaseCommit;
                        m_objLanvatiaCustomField.DatabaseSaved -= m_objLanvatiaCustomField_DatabaseCommit;
                        m_objLanvatiaCustomField.DatabaseDeleted -= m_objLanvatiaCustomField_DatabaseDeleted;
                    }
                    if (this.LanvatiaCustomFieldID > 0) {
                        m_objLanvatiaCustomField = new CLanvatiaCustomField(this.LanvatiaCustomFieldID);
                    }
                    else {
                        m_objLanvatiaCustomField = new CLanvatiaCustomField();
                    }

                    // Subscribing here lets a later commit of the field definition copy its key
                    // into this row.
                    m_objLanvatiaCustomField.DatabaseLoaded += m_objLanvatiaCustomField_DatabaseCommit;
                    m_objLanvatiaCustomField.DatabaseSaved += m_objLanvatiaCustomField_DatabaseCommit;
                    m_objLanvatiaCustomField.DatabaseDeleted += m_objLanvatiaCustomField_DatabaseDeleted;
                }
                return m_objLanvatiaCustomField;
            }
            set {
                //Unbind events from old entity.
                if (m_objLanvatiaCustomField != null) {
                    // Handlers are removed from the previous field definition before it is
                    // replaced, so it cannot change this row's key afterwards.
                    m_objLanvatiaCustomField.DatabaseLoaded -= m_objLanvatiaCustomField_DatabaseCommit;
                    m_objLanvatiaCustomField.DatabaseSaved -= m_objLanvatiaCustomField_DatabaseCommit;
                    m_objLanvatiaCustomField.DatabaseDeleted -= m_objLanvatiaCustomField_DatabaseDeleted;
                }
                //Load up the new entity's primary keys into the class and bind events.
                this.m_intLanvatiaCustomFieldID = value != null ? value.LanvatiaCustomFieldID : 0;
                // Assigning null clears the key to 0, leaving the row ineligible for insert.
                FnValuesUpdated = true;
                m_objLanvatiaCustomField = value;
                if (value != null) {
                    m_objLanvatiaCustomField.DatabaseLoaded += m_objLanvatiaCustomField_DatabaseCommit;
                    m_objLanvatiaCustomField.DatabaseSaved += m_objLanvatiaCustomField_DatabaseCommit;
                    m_objLanvatiaCustomField.DatabaseDeleted += m_objLanvatiaCustomField_DatabaseDeleted;
                }
            }
        }
        /// <summary>
        /// Clears every object in this instance, disposing them if they are bindable to the object's IDisposable interface, and clears all the data (useful for clearing the entity before disposal).
        /// </summary>
        public override void ClearObjects() {
            // Handlers are removed before the reference is dropped so the related employee no
            // longer holds a delegate back to this entity.
            if (m_objLanvatiaEmployee != null) {
                m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                m_objLanvatiaEmployee = null;
            }

            if (m_objLanvatiaCustomField != null) {
                m_objLanvatiaCustomField.DatabaseLoaded -= m_objLanvatiaCustomField_DatabaseCommit;
                m_objLanvatiaCustomField.DatabaseSaved -= m_objLanvatiaCustomField_DatabaseCommit;
                m_objLanvatiaCustomField.DatabaseDeleted -= m_objLanvatiaCustomField_DatabaseDeleted;
                m_objLanvatiaCustomField = null;
            }

            // The base class clearing runs last, after both related objects have been detached.
            base.ClearObjects();
        }
        /// <summary>
        /// Attempts to commit any queued modifications to the database in bound foreign key entity objects.
        /// </summary>
        public override void SaveForeign() {
            // Only related objects that have actually been read or assigned are saved; an unloaded
            // link is never created by this call.
            if (m_objLanvatiaEmployee != null) {
                m_objLanvatiaEmployee.Save();
            }

            if (m_objLanvatiaCustomField != null) {
                m_objLanvatiaCustomField.Save();
            }
        }
        /// <summary>
        /// Local event handler for the LanvatiaEmployee. Updates the key fields on the data newly submitted to the database.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, System.EventArgs e) {
            // After the employee loads or saves, its key is copied in, so saving a new employee
            // first gives this row a valid key before it is itself inserted.
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Local event handler for the LanvatiaEmployee. Clears the primary keys on the data from the local database.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, System.EventArgs e) {
            // When the employee is deleted the key drops to 0, so this row can no longer be
            // inserted, and the next read of LanvatiaEmployee yields a default instance.
            m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Local event handler for the LanvatiaCustomField. Updates the key fields on the data newly submitted to the database.
        /// </summary>
        private void m_objLanvatiaCustomField_DatabaseCommit(object sender, System.EventArgs e) {
            // Keeps this row's key in line with the field definition after it loads or saves.
            m_intLanvatiaCustomFieldID = m_objLanvatiaCustomField.LanvatiaCustomFieldID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Local event handler for the LanvatiaCustomField. Clears the primary keys on the data from the local database.
        /// </summary>
        private void m_objLanvatiaCustomField_DatabaseDeleted(object sender, System.EventArgs e) {
            // A deleted field definition zeroes the key, which blocks insertion until a new one is
            // assigned.
            m_intLanvatiaCustomFieldID = 0;
            FnValuesUpdated = true;
        }
        #endregion
    }
}
