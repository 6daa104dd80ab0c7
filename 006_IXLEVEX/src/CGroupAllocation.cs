/*
 * CGroupAllocation maps one row of tblGroupAllocation onto typed fields, and loads, inserts,
 * updates and deletes that row through SQL strings it builds from those fields. The hours-required
 * interval and the department are cached as objects. Their events are subscribed so that the
 * stored foreign-key IDs follow those objects when they are loaded, saved or deleted. Three child
 * lists are loaded lazily, filtered by this allocation's ID. Each column setter raises
 * FnValuesUpdated. The LanvatiaEmployee reference is kept only in memory and never reaches the
 * database.
 */
using System;

namespace IXLEVEX {
    
    /// <summary>
    /// m_objAccess and FnValuesUpdated are used throughout but not declared here, so they come from
    /// CEntityBase, whose overridable hooks (InitializeValues, CanInsert, LoadFromDataTable, the
    /// Query methods, ClearObjects, SaveForeign) this class fills in for tblGroupAllocation.
    /// </summary>
    public class CGroupAllocation : CEntityBase {
        #region Constructors and Destructors
        /// <summary>
        /// Leaves GroupAllocationID at its default of 0 and loads nothing, so a later CanInsert
        /// will request a fresh ID for this object.
        /// </summary>
        public CGroupAllocation() {
        }

        public CGroupAllocation(int intGroupAllocationID) {
            // The ID must be stored before Load, because QueryForLoad builds its WHERE clause from
            // GroupAllocationID.
            this.m_intGroupAllocationID = intGroupAllocationID;
            this.Load();
        }
        #endregion
        #region Public Enumerations

        /// <summary>
        /// The values 1 to 20 follow the column order of QueryForInsert, with None as 0. Keep them
        /// aligned if a column is added. Nothing in this class reads the enum itself.
        /// </summary>
        public enum Fields {
            None = 0,
            GroupAllocationID = 1,
            HoursRequiredIntervalID = 2,
            HoursRequired = 3,
            IgnoreMissingHours = 4,
            TakeHoursFromOvertime = 5,
            TakeFromSmallest = 6,
            TakeFromLargest = 7,
            SubtractShortTimeFromNormalHours = 8,
            AddNormalTimeToOvertime = 9,
            LanvatiaDepartmentID = 10,
            MultiplyOvertimeByMultiplierFirst = 11,
            NoOvertime = 12,
            MaximumNormalHours = 13,
            LastDateModified = 14,
            LastDateSynchronised = 15,
            TotalClockTimeToCalenderTime = 16,
            TotalFixedHours = 17,
            HoursPerDayForShortTime = 18,
            AddNormalTimeToShiftOvertime = 19,
            DoNotCalculateProRata = 20
        }
        #endregion
        #region Public Properties

        public CHoursRequiredInterval HoursRequiredInterval {
            get {
                // The cached interval is rebuilt when none exists yet or when its ID no longer
                // matches HoursRequiredIntervalID. For example, if HoursRequiredIntervalID is
                // changed to 7 while the cached interval has ID 3, the next read drops the old
                // object and constructs CHoursRequiredInterval(7).
                if (this.m_objHoursRequiredInterval == null || this.m_objHoursRequiredInterval.HoursRequiredIntervalID != this.HoursRequiredIntervalID) {
                    // Detaching from the discarded interval stops its later events from
                    // overwriting this allocation's foreign key with an ID that no longer belongs
                    // to it.
                    if (this.m_objHoursRequiredInterval != null) {
                        this.m_objHoursRequiredInterval.DatabaseLoaded -= this.m_objHoursRequiredInterval_DatabaseCommit;
                        this.m_objHoursRequiredInterval.DatabaseSaved -= this.m_objHoursRequiredInterval_DatabaseCommit;
                        this.m_objHoursRequiredInterval.DatabaseDeleted -= this.m_objHoursRequiredInterval_DatabaseDeleted;

                    }
                    // Only a positive ID is loaded. An ID of 0 or a negative one gives a new,
                    // empty interval instead.
                    if (this.HoursRequiredIntervalID > 0) {
                        this.m_objHoursRequiredInterval = new CHoursRequiredInterval(this.HoursRequiredIntervalID);
                    }
                    else {
                        this.m_objHoursRequiredInterval = new CHoursRequiredInterval();
                    }
                    // Loaded and Saved copy the interval's ID into m_intHoursRequiredIntervalID,
                    // and Deleted resets it to 0, so the ID written by QueryForInsert and
                    // QueryForUpdate follows the object.
                    this.m_objHoursRequiredInterval.DatabaseLoaded += this.m_objHoursRequiredInterval_DatabaseCommit;
                    this.m_objHoursRequiredInterval.DatabaseSaved += this.m_objHoursRequiredInterval_DatabaseCommit;
                    this.m_objHoursRequiredInterval.DatabaseDeleted += this.m_objHoursRequiredInterval_DatabaseDeleted;
                }
                return this.m_objHoursRequiredInterval;
            }
            // Assigning null clears both the cache and the ID. The next read of the getter then
            // sees ID 0 and builds a new, empty interval.
            set {
                if (this.m_objHoursRequiredInterval != null) {
                    this.m_objHoursRequiredInterval.DatabaseLoaded -= this.m_objHoursRequiredInterval_DatabaseCommit;
                    this.m_objHoursRequiredInterval.DatabaseSaved -= this.m_objHoursRequiredInterval_DatabaseCommit;
                    this.m_objHoursRequiredInterval.DatabaseDeleted -= this.m_objHoursRequiredInterval_DatabaseDeleted;

                }
                // The ID is set from the new object before it is cached, so the getter's ID
                // comparison matches on the next read and does not reload it from the database.
                this.m_intHoursRequiredIntervalID = value == null ? 0 : value.HoursRequiredIntervalID;
                this.FnValuesUpdated = true;
                this.m_objHoursRequiredInterval = value;
                if (value != null) {
                    this.m_objHoursRequiredInterval.DatabaseLoaded += this.m_objHoursRequiredInterval_DatabaseCommit;
                    this.m_objHoursRequiredInterval.DatabaseSaved += this.m_objHoursRequiredInterval_DatabaseCommit;
                    this.m_objHoursRequiredInterval.DatabaseDeleted += this.m_objHoursRequiredInterval_DatabaseDeleted;

                }
            }
        }

        public CLanvatiaDepartment LanvatiaDepartment {
            get {
                // This works the same way as HoursRequiredInterval. The department is reloaded
                // when LanvatiaDepartmentID has changed since it was cached, and an ID of 0 or
                // below yields a new, empty department.
                if (this.m_objLanvatiaDepartment == null || this.m_objLanvatiaDepartment.LanvatiaDepartmentID != this.LanvatiaDepartmentID) {
                    if (this.m_objLanvatiaDepartment != null) {
                        this.m_objLanvatiaDepartment.DatabaseLoaded -= this.m_objLanvatiaDepartment_DatabaseCommit;
                        this.m_objLanvatiaDepartment.DatabaseSaved -= this.m_objLanvatiaDepartment_DatabaseCommit;
                        this.m_objLanvatiaDepartment.DatabaseDeleted -= this.m_objLanvatiaDepartment_DatabaseDeleted;

                    }
                    if (this.LanvatiaDepartmentID > 0) {
                        this.m_objLanvatiaDepartment = new CLanvatiaDepartment(this.LanvatiaDepartmentID);
                    }
                    else {
                        this.m_objLanvatiaDepartment = new CLanvatiaDepartment();
                    }
                    // Keeps m_intLanvatiaDepartmentID matched to the department's ID after it is
                    // loaded, saved or deleted.
                    this.m_objLanvatiaDepartment.DatabaseLoaded += this.m_objLanvatiaDepartment_DatabaseCommit;
                    this.m_objLanvatiaDepartment.DatabaseSaved += this.m_objLanvatiaDepartment_DatabaseCommit;
                    this.m_objLanvatiaDepartment.DatabaseDeleted += this.m_objLanvatiaDepartment_DatabaseDeleted;
                }
                return this.m_objLanvatiaDepartment;
            }
            // Mirrors the HoursRequiredInterval setter: the old department is detached, the
            // foreign key comes from the new value or becomes 0 for null, and the new value is
            // subscribed.
            set {
                if (this.m_objLanvatiaDepartment != null) {
                    this.m_objLanvatiaDepartment.DatabaseLoaded -= this.m_objLanvatiaDepartment_DatabaseCommit;
                    this.m_objLanvatiaDepartment.DatabaseSaved -= this.m_objLanvatiaDepartment_DatabaseCommit;
                    this.m_objLanvatiaDepartment.DatabaseDeleted -= this.m_objLanvatiaDepartment_DatabaseDeleted;

                }
                this.m_intLanvatiaDepartmentID = value == null ? 0 : value.LanvatiaDepartmentID;
                this.FnValuesUpdated = true;
                this.m_objLanvatiaDepartment = value;
                if (value != null) {
                    this.m_objLanvatiaDepartment.DatabaseLoaded += this.m_objLanvatiaDepartment_DatabaseCommit;
                    this.m_objLanvatiaDepartment.DatabaseSaved += this.m_objLanvatiaDepartment_DatabaseCommit;
                    this.m_objLanvatiaDepartment.DatabaseDeleted += this.m_objLanvatiaDepartment_DatabaseDeleted;

                }
            }
        }

        public CGroupAllocationNoOvertimeRateList GroupAllocationNoOvertimeRates {
            get {
                // Built once, filtered by the GroupAllocationID current at the first read. Unlike
                // the interval and the department, the list is not checked against the ID again;
                // only ClearObjects or the setter replaces it.
                if (this.m_objGroupAllocationNoOvertimeRates == null) {
                    this.m_objGroupAllocationNoOvertimeRates = new CGroupAllocationNoOvertimeRateList(CGroupAllocationNoOvertimeRateList.FilterBy.GroupAllocation, this.GroupAllocationID);
                }
                return this.m_objGroupAllocationNoOvertimeRates;
            }
            set {
                // Does not raise FnValuesUpdated, since the list is not part of this row's SQL.
                this.m_objGroupAllocationNoOvertimeRates = value;
            }
        }

        public CGroupAllocationSubtractRateList GroupAllocationSubtractRates {
            get {
                // Lazily loaded the same way as GroupAllocationNoOvertimeRates, by the ID current
                // at first read.
                if (this.m_objGroupAllocationSubtractRates == null) {
                    this.m_objGroupAllocationSubtractRates = new CGroupAllocationSubtractRateList(CGroupAllocationSubtractRateList.FilterBy.GroupAllocation, this.GroupAllocationID);
                }
                return this.m_objGroupAllocationSubtractRates;
            }
            set {
                this.m_objGroupAllocationSubtractRates = value;
            }
        }

        public CGroupGroupAllocationList GroupGroupAllocations {
            get {
                // Lazily loaded by the GroupAllocationID current at first read, and kept until
                // ClearObjects or the setter replaces it.
                if (this.m_objGroupGroupAllocations == null) {
                    this.m_objGroupGroupAllocations = new CGroupGroupAllocationList(CGroupGroupAllocationList.FilterBy.GroupAllocation, this.GroupAllocationID);
                }
                return this.m_objGroupGroupAllocations;
            }
            set {
                this.m_objGroupGroupAllocations = value;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Handlers are detached before each cached object is dropped, so released objects can no
        /// longer change this allocation's foreign keys. Nulling the lists makes their next read
        /// query the database again. LanvatiaEmployee is not touched here.
        /// </summary>
        public override void ClearObjects() {
            if (this.m_objHoursRequiredInterval != null) {
                this.m_objHoursRequiredInterval.DatabaseLoaded -= this.m_objHoursRequiredInterval_DatabaseCommit;
                this.m_objHoursRequiredInterval.DatabaseSaved -= this.m_objHoursRequiredInterval_DatabaseCommit;
                this.m_objHoursRequiredInterval.DatabaseDeleted -= this.m_objHoursRequiredInterval_DatabaseDeleted;
                this.m_objHoursRequiredInterval = null;

            }
            if (this.m_objLanvatiaDepartment != null) {
                this.m_objLanvatiaDepartment.DatabaseLoaded -= this.m_objLanvatiaDepartment_DatabaseCommit;
                this.m_objLanvatiaDepartment.DatabaseSaved -= this.m_objLanvatiaDepartment_DatabaseCommit;
                this.m_objLanvatiaDepartment.DatabaseDeleted -= this.m_objLanvatiaDepartment_DatabaseDeleted;
                this.m_objLanvatiaDepartment = null;

            }
            this.m_objGroupAllocationNoOvertimeRates = null;
            this.m_objGroupAllocationSubtractRates = null;
            this.m_objGroupGroupAllocations = null;
            // The base class's own clearing runs after this class's references are released.
            base.ClearObjects();
        }

        /// <summary>
        /// Saves only related objects that have been created through a read or an assignment; an
        /// interval or department never touched is skipped. If Save raises DatabaseSaved, the
        /// handlers below copy the resulting ID into the foreign-key field that QueryForInsert and
        /// QueryForUpdate write. The child lists are not saved here.
        /// </summary>
        public override void SaveForeign() {
            if (this.m_objHoursRequiredInterval != null) {
                this.m_objHoursRequiredInterval.Save();

            }
            if (this.m_objLanvatiaDepartment != null) {
                this.m_objLanvatiaDepartment.Save();

            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Reads the ID from the cached field rather than from sender. That is the same object,
        /// because handlers are only attached to whichever interval the field holds and are
        /// detached whenever it is replaced.
        /// </summary>
        void m_objHoursRequiredInterval_DatabaseCommit(object sender, EventArgs e) {
            this.m_intHoursRequiredIntervalID = this.m_objHoursRequiredInterval.HoursRequiredIntervalID;
            this.FnValuesUpdated = true;
        }

        void m_objHoursRequiredInterval_DatabaseDeleted(object sender, EventArgs e) {
            // A deleted interval's ID is dropped, so later inserts and updates do not point at a
            // row that was removed.
            this.m_intHoursRequiredIntervalID = 0;
            this.FnValuesUpdated = true;
        }

        /// <summary>
        /// Keeps m_intLanvatiaDepartmentID equal to the cached department's ID after it is loaded
        /// or saved.
        /// </summary>
        void m_objLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e) {
            this.m_intLanvatiaDepartmentID = this.m_objLanvatiaDepartment.LanvatiaDepartmentID;
            this.FnValuesUpdated = true;
        }

        void m_objLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e) {
            // Resets the department foreign key to 0 once the department row is deleted.
            this.m_intLanvatiaDepartmentID = 0;
            this.FnValuesUpdated = true;
        }
        #endregion

        #region Declaration
        /// <summary>
        /// A null in any of these cached references means that object has not been created yet, and
        /// the matching property getter will build or load it.
        /// </summary>
        private CHoursRequiredInterval m_objHoursRequiredInterval;
        private CLanvatiaDepartment m_objLanvatiaDepartment;
        private CGroupAllocationNoOvertimeRateList m_objGroupAllocationNoOvertimeRates;
        private CGroupAllocationSubtractRateList m_objGroupAllocationSubtractRates;
        private CGroupGroupAllocationList m_objGroupGroupAllocations;

        /// <summary>
        /// The primary key. It has no public setter and is assigned only by the constructor,
        /// CanInsert and LoadFromDataTable.
        /// </summary>
        private int m_intGroupAllocationID;
        private int m_intHoursRequiredIntervalID;
        private decimal m_dHoursRequired;
        private bool m_blnIgnoreMissingHours;
        private bool m_blnTakeHoursFromOvertime;
        private bool m_blnTakeFromSmallest;
        private bool m_blnTakeFromLargest;
        private bool m_blnSubtractShortTimeFromNormalHours;
        private bool m_blnAddNormalTimeToOvertime;
        private int m_intLanvatiaDepartmentID;
        private bool m_blnMultiplyOvertimeByMultiplierFirst;
        private bool m_blnNoOvertime;
        private decimal m_dMaximumNormalHours;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        private bool m_blnTotalClockTimeToCalenderTime;
        /// <summary>
        /// TotalFixedHours and HoursPerDayForShortTime are double while HoursRequired and
        /// MaximumNormalHours are decimal. The casts in LoadFromDataTable depend on each database
        /// column having the matching type.
        /// </summary>
        private double m_dblTotalFixedHours;
        private double m_dblHoursPerDayForShortTime;
        private bool m_blnAddNormalTimeToShiftOvertime;
        private bool m_blnDoNotCalculateProRata;
        #endregion

        #region Private Methods
        /// <summary>
        /// Resets every column field except GroupAllocationID to its default and raises
        /// FnValuesUpdated. ClearObjects then detaches and drops the cached related objects and
        /// lists. LanvatiaEmployee survives this reset.
        /// </summary>
        protected override void InitializeValues() {
            this.m_intHoursRequiredIntervalID = 0;
            this.m_dHoursRequired = 0;
            this.m_blnIgnoreMissingHours = false;
            this.m_blnTakeHoursFromOvertime = false;
            this.m_blnTakeFromSmallest = false;
            this.m_blnTakeFromLargest = false;
            this.m_blnSubtractShortTimeFromNormalHours = false;
            this.m_blnAddNormalTimeToOvertime = false;
            this.m_intLanvatiaDepartmentID = 0;
            this.m_blnMultiplyOvertimeByMultiplierFirst = false;
            this.m_blnNoOvertime = false;
            this.m_dMaximumNormalHours = 0;
            this.m_dtLastDateModified = default(DateTime);
            this.m_dtLastDateSynchronised = default(DateTime);
            this.m_blnTotalClockTimeToCalenderTime = false;
            this.m_dblTotalFixedHours = 0;
            this.m_dblHoursPerDayForShortTime = 0;
            this.m_blnAddNormalTimeToShiftOvertime = false;
            this.m_blnDoNotCalculateProRata = false;

            this.FnValuesUpdated = true;
            this.ClearObjects();
        }

        protected override bool CanInsert() {
            // Only an ID of exactly 0 triggers a request. For example, an ID of 0 becomes whatever
            // GetNextAvailableID returns for tblGroupAllocation, and a preset ID of 42 is kept
            // unchanged.
            if (this.GroupAllocationID == 0) {
                this.m_intGroupAllocationID = this.m_objAccess.GetNextAvailableID("tblGroupAllocation");
            }
            // Insertion is allowed only for a positive ID. A preset negative ID, such as -1, skips
            // the request and returns false.
            return this.GroupAllocationID > 0;
        }

        /// <summary>
        /// Fills every column field from row intIndex. When GetCellValueObject returns null, the ??
        /// operator supplies a default. The direct casts unbox, so each default is typed to match
        /// its cast: (decimal)(object)0 would throw because the 0 is boxed as an int, hence 0m and
        /// 0.0d. For the same reason, an int column arriving as a boxed long would throw
        /// InvalidCastException. Booleans go through Convert.ToBoolean, so numeric 0 or 1 cells
        /// also work. Cached objects are not cleared here.
        /// </summary>
        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex) {
            // The key is read back from the row too, so loading a row at another index retargets
            // this object to that row's ID.
            this.m_intGroupAllocationID = (int) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupAllocationID") ?? 0);
            this.m_intHoursRequiredIntervalID = (int) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HoursRequiredIntervalID") ?? 0);
            this.m_dHoursRequired = (decimal) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HoursRequired") ?? 0m);
            this.m_blnIgnoreMissingHours = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IgnoreMissingHours") ?? false);
            this.m_blnTakeHoursFromOvertime = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TakeHoursFromOvertime") ?? false);
            this.m_blnTakeFromSmallest = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TakeFromSmallest") ?? false);
            this.m_blnTakeFromLargest = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TakeFromLargest") ?? false);
            this.m_blnSubtractShortTimeFromNormalHours = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SubtractShortTimeFromNormalHours") ?? false);
            this.m_blnAddNormalTimeToOvertime = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AddNormalTimeToOvertime") ?? false);
            this.m_intLanvatiaDepartmentID = (int) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
            this.m_blnMultiplyOvertimeByMultiplierFirst = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MultiplyOvertimeByMultiplierFirst") ?? false);
            this.m_blnNoOvertime = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NoOvertime") ?? false);
            this.m_dMaximumNormalHours = (decimal) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MaximumNormalHours") ?? 0m);
            this.m_dtLastDateModified = (DateTime) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(DateTime));
            this.m_dtLastDateSynchronised = (DateTime) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(DateTime));
            this.m_blnTotalClockTimeToCalenderTime = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalClockTimeToCalenderTime") ?? false);
            this.m_dblTotalFixedHours = (double) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalFixedHours") ?? 0.0d);
            this.m_dblHoursPerDayForShortTime = (double) (this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HoursPerDayForShortTime") ?? 0.0d);
            this.m_blnAddNormalTimeToShiftOvertime = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AddNormalTimeToShiftOvertime") ?? false);
            this.m_blnDoNotCalculateProRata = Convert.ToBoolean(this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DoNotCalculateProRata") ?? false);

        }

        protected override string QueryForCheckExists() {
            // Selects only the key column, which is enough to tell whether a row with this ID is
            // present.
            return "SELECT [GroupAllocationID] FROM tblGroupAllocation WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ")";
        }

        protected override string QueryForLoad() {
            // The WHERE clause uses the ID set by the constructor or by CanInsert, so that ID must
            // be in place before this query is built.
            return "SELECT * FROM tblGroupAllocation WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ")";
        }

        protected override string QueryForInsert() {
            // The key is inserted explicitly because it comes from CanInsert, not from the
            // database. Numbers are formatted with InvariantCulture so the decimal separator is
            // always a period: for example, 7.5 stays "7.5" rather than "7,5", which would read as
            // two values. Dates are placed inside single quotes, and foreign keys pass through
            // GetForeignKeyString.
            return "INSERT INTO tblGroupAllocation ([GroupAllocationID], [HoursRequiredIntervalID], [HoursRequired], [IgnoreMissingHours], [TakeHoursFromOvertime], [TakeFromSmallest], [TakeFromLargest], [SubtractShortTimeFromNormalHours], [AddNormalTimeToOvertime], [LanvatiaDepartmentID], [MultiplyOvertimeByMultiplierFirst], [NoOvertime], [MaximumNormalHours], [LastDateModified], [LastDateSynchronised], [TotalClockTimeToCalenderTime], [TotalFixedHours], [HoursPerDayForShortTime], [AddNormalTimeToShiftOvertime], [DoNotCalculateProRata]) VALUES (" + this.m_intGroupAllocationID + ", " + this.m_objAccess.GetForeignKeyString(this.m_intHoursRequiredIntervalID) + ", " + this.m_dHoursRequired.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(this.m_blnIgnoreMissingHours) + ", " + CAccess.GetBooleanString(this.m_blnTakeHoursFromOvertime) + ", " + CAccess.GetBooleanString(this.m_blnTakeFromSmallest) + ", " + CAccess.GetBooleanString(this.m_blnTakeFromLargest) + ", " + CAccess.GetBooleanString(this.m_blnSubtractShortTimeFromNormalHours) + ", " + CAccess.GetBooleanString(this.m_blnAddNormalTimeToOvertime) + ", " + this.m_objAccess.GetForeignKeyString(this.m_intLanvatiaDepartmentID) + ", " + CAccess.GetBooleanString(this.m_blnMultiplyOvertimeByMultiplierFirst) + ", " + CAccess.GetBooleanString(this.m_blnNoOvertime) + ", " + this.m_dMaximumNormalHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" + this.m_objAccess.GetValidDateTimeString(this.m_dtLastDateModified) + "', '" + this.m_objAccess.GetValidDateTimeString(this.m_dtLastDateSynchronised) + "', " + CAccess.GetBooleanString(this.m_blnTotalClockTimeToCalenderTime) + ", " + this.m_dblTotalFixedHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + this.m_dblHoursPerDayForShortTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(this.m_blnAddNormalTimeToShiftOvertime) + ", " + CAccess.GetBooleanString(this.m_blnDoNotCalculateProRata) + ")";
        }

        protected override string QueryForUpdate() {
            // Writes the same columns as QueryForInsert except the key, which appears only in the
            // WHERE clause. A new column must be added here, in QueryForInsert, in
            // LoadFromDataTable, in InitializeValues and in the Fields enum.
            return "UPDATE tblGroupAllocation SET [HoursRequiredIntervalID] = " + this.m_objAccess.GetForeignKeyString(this.m_intHoursRequiredIntervalID) + ", [HoursRequired] = " + this.m_dHoursRequired.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [IgnoreMissingHours] = " + CAccess.GetBooleanString(this.m_blnIgnoreMissingHours) + ", [TakeHoursFromOvertime] = " + CAccess.GetBooleanString(this.m_blnTakeHoursFromOvertime) + ", [TakeFromSmallest] = " + CAccess.GetBooleanString(this.m_blnTakeFromSmallest) + ", [TakeFromLargest] = " + CAccess.GetBooleanString(this.m_blnTakeFromLargest) + ", [SubtractShortTimeFromNormalHours] = " + CAccess.GetBooleanString(this.m_blnSubtractShortTimeFromNormalHours) + ", [AddNormalTimeToOvertime] = " + CAccess.GetBooleanString(this.m_blnAddNormalTimeToOvertime) + ", [LanvatiaDepartmentID] = " + this.m_objAccess.GetForeignKeyString(this.m_intLanvatiaDepartmentID) + ", [MultiplyOvertimeByMultiplierFirst] = " + CAccess.GetBooleanString(this.m_blnMultiplyOvertimeByMultiplierFirst) + ", [NoOvertime] = " + CAccess.GetBooleanString(this.m_blnNoOvertime) + ", [MaximumNormalHours] = " + this.m_dMaximumNormalHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [LastDateModified] = '" + this.m_objAccess.GetValidDateTimeString(this.m_dtLastDateModified) + "', [LastDateSynchronised] = '" + this.m_objAccess.GetValidDateTimeString(this.m_dtLastDateSynchronised) + "', [TotalClockTimeToCalenderTime] = " + CAccess.GetBooleanString(this.m_blnTotalClockTimeToCalenderTime) + ", [TotalFixedHours] = " + this.m_dblTotalFixedHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [HoursPerDayForShortTime] = " + this.m_dblHoursPerDayForShortTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [AddNormalTimeToShiftOvertime] = " + CAccess.GetBooleanString(this.m_blnAddNormalTimeToShiftOvertime) + ", [DoNotCalculateProRata] = " + CAccess.GetBooleanString(this.m_blnDoNotCalculateProRata) + " WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ")";
        }

        protected override string QueryForDelete() {
            // Removes only this row. The child lists and related objects are left untouched by
            // this query.
            return "DELETE FROM tblGroupAllocation WHERE ([GroupAllocationID] = " + this.GroupAllocationID + ")";
        }
        #endregion
        #region Public Properties
        [System.Diagnostics.DebuggerNonUserCode()]
        public int GroupAllocationID {
            get {
                return this.m_intGroupAllocationID;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public int HoursRequiredIntervalID {
            get {
                return this.m_intHoursRequiredIntervalID;
            }
            // Changes only the stored ID. The cached interval is replaced on the next read of
            // HoursRequiredInterval, because its getter compares the two IDs.
            set {
                this.m_intHoursRequiredIntervalID = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public decimal HoursRequired {
            get {
                return this.m_dHoursRequired;
            }
            set {
                this.m_dHoursRequired = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool IgnoreMissingHours {
            get {
                return this.m_blnIgnoreMissingHours;
            }
            set {
                this.m_blnIgnoreMissingHours = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool TakeHoursFromOvertime {
            get {
                return this.m_blnTakeHoursFromOvertime;
            }
            set {
                this.m_blnTakeHoursFromOvertime = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool TakeFromSmallest {
            get {
                return this.m_blnTakeFromSmallest;
            }
            set {
                this.m_blnTakeFromSmallest = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool TakeFromLargest {
            get {
                return this.m_blnTakeFromLargest;
            }
            set {
                this.m_blnTakeFromLargest = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool SubtractShortTimeFromNormalHours {
            get {
                return this.m_blnSubtractShortTimeFromNormalHours;
            }
            set {
                this.m_blnSubtractShortTimeFromNormalHours = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool AddNormalTimeToOvertime {
            get {
                return this.m_blnAddNormalTimeToOvertime;
            }
            set {
                this.m_blnAddNormalTimeToOvertime = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public int LanvatiaDepartmentID {
            get {
                return this.m_intLanvatiaDepartmentID;
            }
            set {
                // As with HoursRequiredIntervalID, the cached department is replaced on the next
                // read of LanvatiaDepartment.
                this.m_intLanvatiaDepartmentID = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool MultiplyOvertimeByMultiplierFirst {
            get {
                return this.m_blnMultiplyOvertimeByMultiplierFirst;
            }
            set {
                this.m_blnMultiplyOvertimeByMultiplierFirst = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool NoOvertime {
            get {
                return this.m_blnNoOvertime;
            }
            set {
                this.m_blnNoOvertime = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public decimal MaximumNormalHours {
            get {
                return this.m_dMaximumNormalHours;
            }
            set {
                this.m_dMaximumNormalHours = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public DateTime LastDateModified {
            get {
                return this.m_objAccess.GetValidDateTime(this.m_dtLastDateModified);
            }
            set {
                this.m_dtLastDateModified = this.m_objAccess.GetValidDateTime(value);
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public DateTime LastDateSynchronised {
            get {
                return this.m_objAccess.GetValidDateTime(this.m_dtLastDateSynchronised);
            }
            set {
                this.m_dtLastDateSynchronised = this.m_objAccess.GetValidDateTime(value);
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool TotalClockTimeToCalenderTime {
            get {
                return this.m_blnTotalClockTimeToCalenderTime;
            }
            set {
                this.m_blnTotalClockTimeToCalenderTime = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public double TotalFixedHours {
            get {
                return this.m_dblTotalFixedHours;
            }
            set {
                this.m_dblTotalFixedHours = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public double HoursPerDayForShortTime {
            get {
                return this.m_dblHoursPerDayForShortTime;
            }
            set {
                this.m_dblHoursPerDayForShortTime = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool AddNormalTimeToShiftOvertime {
            get {
                return this.m_blnAddNormalTimeToShiftOvertime;
            }
            set {
                this.m_blnAddNormalTimeToShiftOvertime = value;
                this.FnValuesUpdated = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool DoNotCalculateProRata {
            get {
                return this.m_blnDoNotCalculateProRata;
            }
            set {
                this.m_blnDoNotCalculateProRata = value;
                this.FnValuesUpdated = true;
            }
        }
        #endregion

        #region LANVATIAEmployee

		/// <summary>
		/// In-memory only. No query reads or writes it, LoadFromDataTable does not set it, and
		/// neither InitializeValues nor ClearObjects resets it.
		/// </summary>
		private CLanvatiaEmployee m_LanvatiaEmployee;

		/// <summary>
		/// Its setter does not raise FnValuesUpdated, so assigning an employee does not mark the
		/// row as changed.
		/// </summary>
		public CLanvatiaEmployee LanvatiaEmployee
		{
			get
			{
				return this.m_LanvatiaEmployee;
			}
			set
			{
				this.m_LanvatiaEmployee = value;
			}
		}
		#endregion
    }
}
