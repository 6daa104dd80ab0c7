/*
 * Maps one row of tblExportBatchColumnShift to an object by holding each column in a private field
 * and building SQL text from those fields in the overridden CEntityBase hooks. Four foreign key
 * columns are each paired with a parent object that is cached on demand. Each getter builds the
 * parent from the stored ID when nothing is cached or the cached parent's ID no longer matches.
 * The getters and setters also subscribe to the parent's DatabaseLoaded, DatabaseSaved and
 * DatabaseDeleted events, so the handlers copy the parent's ID back into the key field or zero it.
 * Setters, event handlers and InitializeValues set FnValuesUpdated to true. ClearObjects unhooks
 * and drops the cached parents, and SaveForeign calls Save on any that are cached.
 */
namespace IXLEVEX {
    using System;
    using System.Data;

    /// <summary>
    /// A class which represents a record within the [dbo.tblExportBatchColumnShift] table.
    /// </summary>
    public class CExportBatchColumnShift : CEntityBase {
        #region Private Variables
        /// <summary>
        /// Cached parent objects. Each is null until its property getter or setter runs, and is
        /// reset to null by ClearObjects. While one is cached, this record is subscribed to its
        /// three database events.
        /// </summary>
        private CExportBatchColumn m_objExportBatchColumn;
        private CShift m_objShift;
        private CExportBatchColumnShiftType m_objExportBatchColumnShiftType;
        private CLeaveType m_objLeaveType;
        /// <summary>
        /// Primary key. It has no public setter and is assigned only by the loading constructor,
        /// CanInsert and LoadFromDataTable. Every QueryFor method uses it in its WHERE clause or
        /// VALUES list.
        /// </summary>
        private int m_intExportBatchColumnShiftID;
        /// <summary>
        /// Foreign key values, 0 when unset. The parent getters treat only values above zero as a
        /// reference to load; zero or a negative value gives a blank parent object.
        /// </summary>
        private int m_intExportBatchColumnID;
        private int m_intShiftID;
        private bool m_blnUseNormalRate;
        private int m_intExportBatchColumnShiftTypeID;
        private int m_intLeaveTypeID;
        /// <summary>
        /// Raw dates. LoadFromDataTable stores cell values unchanged, while the property setters
        /// store them after GetValidDateTime and the getters apply it again on read.
        /// </summary>
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        #endregion

        #region Public Properties
        /// <summary>
        /// Parent record referenced by [dbo.tblExportBatchColumnShift::ExportBatchColumnID]
        /// </summary>
        /// <value>CExportBatchColumn</value>
        /// <returns>CExportBatchColumn</returns>
        public CExportBatchColumn ExportBatchColumn {
            // Rebuilds the cached parent whenever its ID differs from ExportBatchColumnID, not
            // only when nothing is cached. For example, if ExportBatchColumnID is changed from 3
            // to 7 through the int property, the next read detaches the instance for 3, builds new
            // CExportBatchColumn(7) and subscribes to it.
            get {
                /* Load the parent record when requested and if it hasn't been loaded already */
                if (m_objExportBatchColumn == null || m_objExportBatchColumn.ExportBatchColumnID != ExportBatchColumnID) {
                    // Unsubscribes the instance being replaced, so that its later Loaded, Saved or
                    // Deleted events can no longer overwrite m_intExportBatchColumnID.
                    if (m_objExportBatchColumn != null) {
                        m_objExportBatchColumn.DatabaseLoaded -= m_objExportBatchColumn_DatabaseCommit;
                        m_objExportBatchColumn.DatabaseSaved -= m_objExportBatchColumn_DatabaseCommit;
                        m_objExportBatchColumn.DatabaseDeleted -= m_objExportBatchColumn_DatabaseDeleted;
                    }
                    // Only a positive ID is passed to the loading constructor; zero or a negative
                    // ID gives a parent built with default values.
                    if (ExportBatchColumnID > 0) {
                        m_objExportBatchColumn = new CExportBatchColumn(ExportBatchColumnID);
                    }
                    else {
                        m_objExportBatchColumn = new CExportBatchColumn();
                    }

                    // Subscribing ties the key field to the parent. When the parent is saved, for
                    // instance after an insert assigns its ID, the commit handler copies that ID
                    // into m_intExportBatchColumnID.
                    m_objExportBatchColumn.DatabaseLoaded += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseSaved += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseDeleted += m_objExportBatchColumn_DatabaseDeleted;
                }

                return m_objExportBatchColumn;
            }
            // Order matters: unhook the old parent, take the key from the new one, flag the
            // change, store the new parent, then hook it. Assigning null sets the key to 0 and
            // leaves nothing cached, so the next get builds a blank CExportBatchColumn.
            set {
                /* Unbind current event handlers */
                if (m_objExportBatchColumn != null) {
                    m_objExportBatchColumn.DatabaseLoaded -= m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseSaved -= m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseDeleted -= m_objExportBatchColumn_DatabaseDeleted;
                }
                // The key is copied at the moment of assignment. If the parent has not been saved
                // yet, whatever ID it holds now is used, and the DatabaseSaved handler replaces it
                // later.
                m_intExportBatchColumnID = (value != null) ? value.ExportBatchColumnID : 0;
                FnValuesUpdated = true;
                m_objExportBatchColumn = value;
                if (value != null) {
                    m_objExportBatchColumn.DatabaseLoaded += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseSaved += m_objExportBatchColumn_DatabaseCommit;
                    m_objExportBatchColumn.DatabaseDeleted += m_objExportBatchColumn_DatabaseDeleted;
                }
            }
        }
        /// <summary>
        /// Parent record referenced by [dbo.tblExportBatchColumnShift::ShiftID]
        /// </summary>
        /// <value>CShift</value>
        /// <returns>CShift</returns>
        public CShift Shift {
            // Same cache-or-rebuild rule as ExportBatchColumn, compared against ShiftID and using
            // the m_objShift handlers.
            get {
                /* Load the parent record when requested and if it hasn't been loaded already */
                if (m_objShift == null || m_objShift.ShiftID != ShiftID) {
                    if (m_objShift != null) {
                        m_objShift.DatabaseLoaded -= m_objShift_DatabaseCommit;
                        m_objShift.DatabaseSaved -= m_objShift_DatabaseCommit;
                        m_objShift.DatabaseDeleted -= m_objShift_DatabaseDeleted;
                    }
                    if (ShiftID > 0) {
                        m_objShift = new CShift(ShiftID);
                    }
                    else {
                        m_objShift = new CShift();
                    }

                    m_objShift.DatabaseLoaded += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseSaved += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseDeleted += m_objShift_DatabaseDeleted;
                }

                return m_objShift;
            }
            // Same unhook, copy key, store and hook sequence as the ExportBatchColumn setter; a
            // null value sets ShiftID to 0.
            set {
                /* Unbind current event handlers */
                if (m_objShift != null) {
                    m_objShift.DatabaseLoaded -= m_objShift_DatabaseCommit;
                    m_objShift.DatabaseSaved -= m_objShift_DatabaseCommit;
                    m_objShift.DatabaseDeleted -= m_objShift_DatabaseDeleted;
                }
                m_intShiftID = (value != null) ? value.ShiftID : 0;
                FnValuesUpdated = true;
                m_objShift = value;
                if (value != null) {
                    m_objShift.DatabaseLoaded += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseSaved += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseDeleted += m_objShift_DatabaseDeleted;
                }
            }
        }
        /// <summary>
        /// Parent record referenced by [dbo.tblExportBatchColumnShift::ExportBatchColumnShiftTypeID]
        /// </summary>
        /// <value>CExportBatchColumnShiftType</value>
        /// <returns>CExportBatchColumnShiftType</returns>
        public CExportBatchColumnShiftType ExportBatchColumnShiftType {
            // Same cache-or-rebuild rule, keyed on ExportBatchColumnShiftTypeID; a non-positive ID
            // yields a parent built with default values.
            get {
                /* Load the parent record when requested and if it hasn't been loaded already */
                if (m_objExportBatchColumnShiftType == null || m_objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID != ExportBatchColumnShiftTypeID) {
                    if (m_objExportBatchColumnShiftType != null) {
                        m_objExportBatchColumnShiftType.DatabaseLoaded -= m_objExportBatchColumnShiftType_DatabaseCommit;
                        m_objExportBatchColumnShiftType.DatabaseSaved -= m_objExportBatchColumnShiftType_DatabaseCommit;
                        m_objExportBatchColumnShiftType.DatabaseDeleted -= m_objExportBatchColumnShiftType_DatabaseDeleted;
                    }
                    if (ExportBatchColumnShiftTypeID > 0) {
                        m_objExportBatchColumnShiftType = new CExportBatchColumnShiftType(ExportBatchColumnShiftTypeID);
                    }
                    else {
                        m_objExportBatchColumnShiftType = new CExportBatchColumnShiftType();
                    }

                    m_objExportBatchColumnShiftType.DatabaseLoaded += m_objExportBatchColumnShiftType_DatabaseCommit;
                    m_objExportBatchColumnShiftType.DatabaseSaved += m_objExportBatchColumnShiftType_DatabaseCommit;
                    m_objExportBatchColumnShiftType.DatabaseDeleted += m_objExportBatchColumnShiftType_DatabaseDeleted;
                }

                return m_objExportBatchColumnShiftType;
            }
            // A null value sets ExportBatchColumnShiftTypeID to 0; otherwise the key is taken from
            // the assigned object and its events are hooked.
            set {
                /* Unbind current event handlers */
                if (m_objExportBatchColumnShiftType != null) {
                    m_objExportBatchColumnShiftType.DatabaseLoaded -= m_objExportBatchColumnShiftType_DatabaseCommit;
                    m_objExportBatchColumnShiftType.DatabaseSaved -= m_objExportBatchColumnShiftType_DatabaseCommit;
                    m_objExportBatchColumnShiftType.DatabaseDeleted -= m_objExportBatchColumnShiftType_DatabaseDeleted;
                }
                m_intExportBatchColumnShiftTypeID = (value != null) ? value.ExportBatchColumnShiftTypeID : 0;
                FnValuesUpdated = true;
                m_objExportBatchColumnShiftType = value;
                if (value != null) {
                    m_objExportBatchColumnShiftType.DatabaseLoaded += m_objExportBatchColumnShiftType_DatabaseCommit;
                    m_objExportBatchColumnShiftType.DatabaseSaved += m_objExportBatchColumnShiftType_DatabaseCommit;
                    m_objExportBatchColumnShiftType.DatabaseDeleted += m_objExportBatchColumnShiftType_DatabaseDeleted;
                }
            }
        }
        /// <summary>
        /// Parent record referenced by [dbo.tblExportBatchColumnShift::LeaveTypeID]
        /// </summary>
        /// <value>CLeaveType</value>
        /// <returns>CLeaveType</returns>
        public CLeaveType LeaveType {
            // Same cache-or-rebuild rule, keyed on LeaveTypeID; the cached parent is replaced
            // whenever its LeaveTypeID differs from the stored key.
            get {
                /* Load the parent record when requested and if it hasn't been loaded already */
                if (m_objLeaveType == null || m_objLeaveType.LeaveTypeID != LeaveTypeID) {
                    if (m_objLeaveType != null) {
                        m_objLeaveType.DatabaseLoaded -= m_objLeaveType_DatabaseCommit;
                        m_objLeaveType.DatabaseSaved -= m_objLeaveType_DatabaseCommit;
                        m_objLeaveType.DatabaseDeleted -= m_objLeaveType_DatabaseDeleted;
                    }
                    if (LeaveTypeID > 0) {
                        m_objLeaveType = new CLeaveType(LeaveTypeID);
                    }
                    else {
                        m_objLeaveType = new CLeaveType();
                    }

                    m_objLeaveType.DatabaseLoaded += m_objLeaveType_DatabaseCommit;
                    m_objLeaveType.DatabaseSaved += m_objLeaveType_DatabaseCommit;
                    m_objLeaveType.DatabaseDeleted += m_objLeaveType_DatabaseDeleted;
                }

                return m_objLeaveType;
            }
            // Same setter sequence for the leave type; a null value sets LeaveTypeID to 0 and
            // leaves no cached parent.
            set {
                /* Unbind current event handlers */
                if (m_objLeaveType != null) {
                    m_objLeaveType.DatabaseLoaded -= m_objLeaveType_DatabaseCommit;
                    m_objLeaveType.DatabaseSaved -= m_objLeaveType_DatabaseCommit;
                    m_objLeaveType.DatabaseDeleted -= m_objLeaveType_DatabaseDeleted;
                }
                m_intLeaveTypeID = (value != null) ? value.LeaveTypeID : 0;
                FnValuesUpdated = true;
                m_objLeaveType = value;
                if (value != null) {
                    m_objLeaveType.DatabaseLoaded += m_objLeaveType_DatabaseCommit;
                    m_objLeaveType.DatabaseSaved += m_objLeaveType_DatabaseCommit;
                    m_objLeaveType.DatabaseDeleted += m_objLeaveType_DatabaseDeleted;
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Releases all loaded parent records and their event bindings.
        /// </summary>
        public override void ClearObjects() {
            // Each cached parent is unhooked before it is dropped, so it no longer writes into
            // this record. The key fields stay unchanged, so the next getter call reloads the
            // parent from the current ID.
            if (m_objExportBatchColumn != null) {
                m_objExportBatchColumn.DatabaseLoaded -= m_objExportBatchColumn_DatabaseCommit;
                m_objExportBatchColumn.DatabaseSaved -= m_objExportBatchColumn_DatabaseCommit;
                m_objExportBatchColumn.DatabaseDeleted -= m_objExportBatchColumn_DatabaseDeleted;
                m_objExportBatchColumn = null;
            }
            if (m_objShift != null) {
                m_objShift.DatabaseLoaded -= m_objShift_DatabaseCommit;
                m_objShift.DatabaseSaved -= m_objShift_DatabaseCommit;
                m_objShift.DatabaseDeleted -= m_objShift_DatabaseDeleted;
                m_objShift = null;
            }
            if (m_objExportBatchColumnShiftType != null) {
                m_objExportBatchColumnShiftType.DatabaseLoaded -= m_objExportBatchColumnShiftType_DatabaseCommit;
                m_objExportBatchColumnShiftType.DatabaseSaved -= m_objExportBatchColumnShiftType_DatabaseCommit;
                m_objExportBatchColumnShiftType.DatabaseDeleted -= m_objExportBatchColumnShiftType_DatabaseDeleted;
                m_objExportBatchColumnShiftType = null;
            }
            if (m_objLeaveType != null) {
                m_objLeaveType.DatabaseLoaded -= m_objLeaveType_DatabaseCommit;
                m_objLeaveType.DatabaseSaved -= m_objLeaveType_DatabaseCommit;
                m_objLeaveType.DatabaseDeleted -= m_objLeaveType_DatabaseDeleted;
                m_objLeaveType = null;
            }
            // The base implementation runs after this class has released its own parents.
            base.ClearObjects();
        }

        /// <summary>
        /// Saves all loaded parent records.
        /// </summary>
        public override void SaveForeign() {
            // Saves only parents that are currently cached, in the order column, shift, shift
            // type, leave type. Each Save can raise DatabaseSaved, whose handler copies the
            // parent's ID into the matching key field. If this runs before QueryForInsert or
            // QueryForUpdate, those statements carry the saved parents' IDs.
            if (m_objExportBatchColumn != null) {
                m_objExportBatchColumn.Save();
            }
            if (m_objShift != null) {
                m_objShift.Save();
            }
            if (m_objExportBatchColumnShiftType != null) {
                m_objExportBatchColumnShiftType.Save();
            }
            if (m_objLeaveType != null) {
                m_objLeaveType.Save();
            }
        }
        #endregion

        #region Private Events
        /// <summary>
        /// Bound to both DatabaseLoaded and DatabaseSaved. It reads the ID from the cached field
        /// rather than from sender, which works because only the cached instance is subscribed.
        /// </summary>
        private void m_objExportBatchColumn_DatabaseCommit(object sender, EventArgs e) {
            m_intExportBatchColumnID = m_objExportBatchColumn.ExportBatchColumnID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// When the parent is deleted, the reference is cleared by setting the key to 0. The cached
        /// object itself stays until the next getter call or ClearObjects.
        /// </summary>
        private void m_objExportBatchColumn_DatabaseDeleted(object sender, EventArgs e) {
            m_intExportBatchColumnID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Copies the shift's ID after it is loaded or saved, keeping ShiftID in step with the
        /// cached shift.
        /// </summary>
        private void m_objShift_DatabaseCommit(object sender, EventArgs e) {
            m_intShiftID = m_objShift.ShiftID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// A deleted shift leaves this record with ShiftID 0.
        /// </summary>
        private void m_objShift_DatabaseDeleted(object sender, EventArgs e) {
            m_intShiftID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Keeps ExportBatchColumnShiftTypeID in step with the cached parent after it is loaded or
        /// saved.
        /// </summary>
        private void m_objExportBatchColumnShiftType_DatabaseCommit(object sender, EventArgs e) {
            m_intExportBatchColumnShiftTypeID = m_objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// A deleted shift type resets the key to 0.
        /// </summary>
        private void m_objExportBatchColumnShiftType_DatabaseDeleted(object sender, EventArgs e) {
            m_intExportBatchColumnShiftTypeID = 0;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// Keeps LeaveTypeID in step with the cached leave type after it is loaded or saved.
        /// </summary>
        private void m_objLeaveType_DatabaseCommit(object sender, EventArgs e) {
            m_intLeaveTypeID = m_objLeaveType.LeaveTypeID;
            FnValuesUpdated = true;
        }
        /// <summary>
        /// A deleted leave type resets LeaveTypeID to 0.
        /// </summary>
        private void m_objLeaveType_DatabaseDeleted(object sender, EventArgs e) {
            m_intLeaveTypeID = 0;
            FnValuesUpdated = true;
        }
        #endregion

        #region Public Properties
        public bool ToDelete { get; set; }

        /// <summary>
        /// [dbo.tblExportBatchColumnShift::ExportBatchColumnShiftID]
        /// </summary>
        /// <returns>Int32</returns>
        public int ExportBatchColumnShiftID {
            // Read-only from outside; it is 0 for a record not yet inserted until CanInsert
            // allocates a value.
            get { return m_intExportBatchColumnShiftID; }
        }
        /// <summary>
        /// [dbo.tblExportBatchColumnShift::ExportBatchColumnID]
        /// </summary>
        /// <returns>Int32</returns>
        public Int32 ExportBatchColumnID {
            // Setting the key directly does not touch the cached parent. The ExportBatchColumn
            // getter detects the mismatch on its next read and rebuilds the parent.
            get { return m_intExportBatchColumnID; }
            set {
                m_intExportBatchColumnID = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// [dbo.tblExportBatchColumnShift::ShiftID]
        /// </summary>
        /// <returns>Int32</returns>
        public Int32 ShiftID {
            // Changing ShiftID makes the next Shift read load the matching shift.
            get { return m_intShiftID; }
            set {
                m_intShiftID = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// [dbo.tblExportBatchColumnShift::UseNormalRate]
        /// </summary>
        /// <returns>Boolean</returns>
        public Boolean UseNormalRate {
            // Written to SQL through CAccess.GetBooleanString; it defaults to false and is read
            // with Convert.ToBoolean.
            get { return m_blnUseNormalRate; }
            set {
                m_blnUseNormalRate = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// [dbo.tblExportBatchColumnShift::ExportBatchColumnShiftTypeID]
        /// </summary>
        /// <returns>Int32</returns>
        public Int32 ExportBatchColumnShiftTypeID {
            // Changing this key makes the next ExportBatchColumnShiftType read rebuild the parent.
            get { return m_intExportBatchColumnShiftTypeID; }
            set {
                m_intExportBatchColumnShiftTypeID = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// [dbo.tblExportBatchColumnShift::LeaveTypeID]
        /// </summary>
        /// <returns>Int32</returns>
        public Int32 LeaveTypeID {
            // Changing this key makes the next LeaveType read rebuild the parent.
            get { return m_intLeaveTypeID; }
            set {
                m_intLeaveTypeID = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// [dbo.tblExportBatchColumnShift::LastDateModified]
        /// </summary>
        /// <returns>DateTime</returns>
        public DateTime LastDateModified {
            // Normalised through GetValidDateTime on both read and write, because a value loaded
            // from a row is stored raw.
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            set {
                m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// [dbo.tblExportBatchColumnShift::LastDateSynchronised]
        /// </summary>
        /// <returns>DateTime</returns>
        public DateTime LastDateSynchronised {
            // Same normalisation as LastDateModified; QueryForInsert and QueryForUpdate format the
            // raw field with GetValidDateTimeString.
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set {
                m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new CExportBatchColumnShift object with all default values.
        /// This constructor can be used to create a new instance of the object.
        /// </summary>
        public CExportBatchColumnShift() {
        }

        /// <summary>
        /// Loads the CExportBatchColumnShift object using the specified expression.
        /// </summary>
        /// <param name="intExportBatchColumnShiftID">An expression of type Int32, which must be unique, represents the data to load.</param>
        public CExportBatchColumnShift(int intExportBatchColumnShiftID) {
            // The ID must be set before Load, because QueryForLoad builds its WHERE clause from
            // ExportBatchColumnShiftID.
            m_intExportBatchColumnShiftID = intExportBatchColumnShiftID;
            Load();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Resets every column except the primary key to its default and flags the values as
        /// updated.
        /// </summary>
        protected override void InitializeValues() {
            /* Initialize default values */
            m_intExportBatchColumnID = 0;
            m_intShiftID = 0;
            m_blnUseNormalRate = false;
            m_intExportBatchColumnShiftTypeID = 0;
            m_intLeaveTypeID = 0;
            m_dtLastDateModified = default(DateTime);
            m_dtLastDateSynchronised = default(DateTime);
            FnValuesUpdated = true;
            // Drops cached parents so none from the previous values remain attached after the
            // reset.
            ClearObjects();
        }

        /// <summary>
        /// A key of 0 is replaced by the next ID that GetNextAvailableID gives for the table; any
        /// other value is kept. For example, if a new record has ID 0 and 42 is returned, the ID
        /// becomes 42 and the method returns true. A preset 15 returns true unchanged, and a preset
        /// −1 returns false without allocating.
        /// </summary>
        protected override bool CanInsert() {
            /* determine Auto-Generation method, Seed-Based */
            if (ExportBatchColumnShiftID == 0) {
                m_intExportBatchColumnShiftID = m_objAccess.GetNextAvailableID("tblExportBatchColumnShift");
            }
            return (ExportBatchColumnShiftID > 0);
        }

        /// <summary>
        /// Reads row intIndex of the given table. A null cell falls back to 0, false or
        /// default(DateTime). The (int) and (DateTime) casts unbox, so those cells must hold
        /// exactly those types. UseNormalRate goes through Convert.ToBoolean. Cached parents are
        /// not cleared here; their getters reload on an ID mismatch.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex) {
            /* Initialize values using the DataSource */
            m_intExportBatchColumnShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnShiftID") ?? 0);
            m_intExportBatchColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnID") ?? 0);
            m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0);
            m_blnUseNormalRate = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UseNormalRate") ?? false);
            m_intExportBatchColumnShiftTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchColumnShiftTypeID") ?? 0);
            m_intLeaveTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LeaveTypeID") ?? 0);
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(DateTime));
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(DateTime));
        }
        /// <summary>
        /// Determine if the targeted object exists in the database.
        /// </summary>
        /// <returns>SQL statement</returns>
        protected override string QueryForCheckExists() {
            // Selects only the key column, so whether the record exists depends on whether any row
            // comes back.
            return "SELECT [ExportBatchColumnShiftID] FROM tblExportBatchColumnShift WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")";
        }

        /// <summary>
        /// Loads the targeted object from the database.
        /// </summary>
        /// <returns>SQL statement</returns>
        protected override string QueryForLoad() {
            // Loads all columns of the single row whose key matches ExportBatchColumnShiftID.
            return "SELECT * FROM tblExportBatchColumnShift WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")";
        }

        /// <summary>
        /// Inserts the Object into the database.
        /// </summary>
        /// <returns>SQL statement</returns>
        protected override string QueryForInsert() {
            // Inserts the key explicitly, using the value set by CanInsert. Foreign keys go
            // through GetForeignKeyString, the flag through GetBooleanString, and dates are quoted
            // after GetValidDateTimeString. The column order matches the VALUES order.
            return "INSERT INTO tblExportBatchColumnShift ([ExportBatchColumnShiftID], [ExportBatchColumnID], [ShiftID], [UseNormalRate], [ExportBatchColumnShiftTypeID], [LeaveTypeID], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intExportBatchColumnShiftID + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnID) + ", " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", " + CAccess.GetBooleanString(m_blnUseNormalRate) + ", " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnShiftTypeID) + ", " + m_objAccess.GetForeignKeyString(m_intLeaveTypeID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        /// <summary>
        /// Updates the Object within the database.
        /// </summary>
        /// <returns>SQL statement</returns>
        protected override string QueryForUpdate() {
            // Writes every column except the key, selecting the row by ExportBatchColumnShiftID;
            // the values are formatted the same way as in QueryForInsert.
            return "UPDATE tblExportBatchColumnShift SET [ExportBatchColumnID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnID) + ", [ShiftID] = " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", [UseNormalRate] = " + CAccess.GetBooleanString(m_blnUseNormalRate) + ", [ExportBatchColumnShiftTypeID] = " + m_objAccess.GetForeignKeyString(m_intExportBatchColumnShiftTypeID) + ", [LeaveTypeID] = " + m_objAccess.GetForeignKeyString(m_intLeaveTypeID) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")";
        }

        /// <summary>
        /// Deletes the Object from the database.
        /// </summary>
        /// <returns>SQL statement</returns>
        protected override string QueryForDelete() {
            // Removes only the row whose key matches; the parent records are left alone.
            return "DELETE FROM tblExportBatchColumnShift WHERE ([ExportBatchColumnShiftID] = " + ExportBatchColumnShiftID + ")";
        }
        #endregion

        #region Data
        /// <summary>
        /// Used with the OrderBy property, represents the columns within the
        /// table.
        /// </summary>
        public enum Fields {
            /// <summary>
            /// No Sorting
            /// </summary>
            None = 0,
            /// <summary>
            /// ExportBatchColumnShiftID
            /// </summary>
            ExportBatchColumnShiftID = 1,
            /// <summary>
            /// ExportBatchColumnID
            /// </summary>
            ExportBatchColumnID = 2,
            /// <summary>
            /// ShiftID
            /// </summary>
            ShiftID = 3,
            /// <summary>
            /// UseNormalRate
            /// </summary>
            UseNormalRate = 4,
            /// <summary>
            /// ExportBatchColumnShiftTypeID
            /// </summary>
            ExportBatchColumnShiftTypeID = 5,
            /// <summary>
            /// LeaveTypeID
            /// </summary>
            LeaveTypeID = 6,
            /// <summary>
            /// LastDateModified
            /// </summary>
            LastDateModified = 7,
            /// <summary>
            /// LastDateSynchronised
            /// </summary>
            LastDateSynchronised = 8
        }
        #endregion
    }
}
