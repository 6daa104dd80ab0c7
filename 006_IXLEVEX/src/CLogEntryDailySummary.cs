/*
 * Holds one database row of tblLogEntryDailySummary, with its foreign keys, time totals,
 * multipliers and flags, and builds the SQL text for checking, loading, inserting, updating and
 * deleting that row by its ID. The employee and shift are cached objects fetched on demand and
 * kept in step with the stored foreign key IDs through their DatabaseLoaded, DatabaseSaved and
 * DatabaseDeleted events. The child lists of instances, leaves and export batch columns are
 * created lazily, filtered by this summary's ID. Every property setter raises FnValuesUpdated.
 * InitializeValues and ClearObjects reset the cached objects and lists so that the next read
 * rebuilds them from the current IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    public class CLogEntryDailySummary : CEntityBase
    {
        /// <summary>
        /// Apart from None, the members carry the same names and come in the same order as the
        /// columns in QueryForInsert. None takes the value 0, so LogEntryDailySummaryID is 1 and
        /// ToBeDeleted is 17.
        /// </summary>
        public enum Fields
        {
            None, LogEntryDailySummaryID, LanvatiaEmployeeID, ShiftID, RegistryDate, TotalTime, NormalTime, Overtime, LunchTime, BreakTime, Multiplier_NormalTime, Multiplier_Overtime, IncludeAsNormalTime, ShiftRequiredHours, IsLocked, LostTime, BreakTimeForNormalTime, ToBeDeleted
        }


        #region Extra Attributes

        /// <summary>
        /// This list is held in memory only. None of the queries in this class reads or writes it.
        /// </summary>
        private List<CLogEntryInstance> m_ListLogEntryInstances;

        /// <summary>
        /// Use for temporary storage and iteration
        /// </summary>
        public List<CLogEntryInstance> ListLogEntryInstances
        {
            get
            {
                // The list is created on first read, so reads never return null. Assigning null
                // makes the next read hand back a new empty list.
                if (m_ListLogEntryInstances == null) m_ListLogEntryInstances = new List<CLogEntryInstance>();
                return m_ListLogEntryInstances;
            }
            set
            {
                m_ListLogEntryInstances = value;
            }
        }

        public override bool Equals(Object obj)
        {
            // Only the IDs are compared. Two unsaved summaries that both still have ID 0 therefore
            // count as equal.
            return obj is CLogEntryDailySummary && this.LogEntryDailySummaryID == (obj as CLogEntryDailySummary).LogEntryDailySummaryID;
        }
        public static bool Equals(CLogEntryDailySummary left, CLogEntryDailySummary right)
        {
            // Two nulls count as equal and exactly one null counts as unequal, so the ID
            // comparison below only runs when both sides are present.
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;

            return left.LogEntryDailySummaryID == right.LogEntryDailySummaryID;
        }

        /// <summary>
        /// Reading this property can start a query, because LogEntryDailySummaryInstances creates
        /// its list on first access.
        /// </summary>
        public double TotalBonusTime
        {
            get
            {
                // This sums the BonusTime of the log entry behind each linked instance. For
                // example, bonuses of 0.5, 0.25 and 0 give 0.75, and an empty list gives 0.
                double dblTotalBonus = 0;
                foreach (CLogEntryDailySummaryInstance objICurrent in this.LogEntryDailySummaryInstances)
                {
                    dblTotalBonus += objICurrent.LogEntryInstnace.BonusTime;
                }
                return dblTotalBonus;
            }
        }

        #endregion


        #region References
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // The cache is refetched whenever the stored ID no longer matches the cached
                // object's ID. After LanvatiaEmployeeID is assigned directly, the next read
                // therefore returns the matching employee. A non-positive ID yields a new, unsaved
                // CLanvatiaEmployee rather than null.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != this.LanvatiaEmployeeID)
                {
                    // The handlers are detached from the outgoing object first. Otherwise a later
                    // load, save or delete of that object would still overwrite this summary's
                    // LanvatiaEmployeeID.
                    if (m_objLanvatiaEmployee != null)
                    {
                        m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                        m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                    }
                    if (this.LanvatiaEmployeeID > 0)
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(this.LanvatiaEmployeeID);
                    }
                    else
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }
                    // While an object is cached, these handlers copy its ID into
                    // LanvatiaEmployeeID whenever it is loaded or saved, and reset the ID to 0
                    // when it is deleted.
                    m_objLanvatiaEmployee.DatabaseLoaded += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted += m_objLanvatiaEmployee_DatabaseDeleted;
                }
                return m_objLanvatiaEmployee;
            }

            set
            {
                if (m_objLanvatiaEmployee != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                }
                // The foreign key follows the assigned object, so assigning null leaves
                // LanvatiaEmployeeID at 0. On the next read, the getter then builds a fresh empty
                // employee.
                m_intLanvatiaEmployeeID = value != null ? value.LanvatiaEmployeeID : 0;
                // Assigning an object changes the stored foreign key, so the row is marked as
                // changed even when the same ID is assigned again.
                this.FnValuesUpdated = true;
                m_objLanvatiaEmployee = value;
                // A null assignment leaves nothing subscribed. The getter then creates and
                // subscribes a fresh object on its next read.
                if (value != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseSaved += m_objLanvatiaEmployee_DatabaseCommit;
                    m_objLanvatiaEmployee.DatabaseDeleted += m_objLanvatiaEmployee_DatabaseDeleted;
                }
            }
        }

        private CShift m_objShift;
        public CShift Shift
        {
            get
            {
                // This works the same way as LanvatiaEmployee. A cached shift whose ID differs
                // from ShiftID is replaced, and an ID of 0 or less gives an empty CShift.
                if (m_objShift == null || m_objShift.ShiftID != this.ShiftID)
                {
                    if (m_objShift != null)
                    {
                        // The handlers come off the old shift before it is replaced, for the same
                        // reason as with the employee.
                        m_objShift.DatabaseLoaded -= m_objShift_DatabaseCommit;
                        m_objShift.DatabaseSaved -= m_objShift_DatabaseCommit;
                        m_objShift.DatabaseDeleted -= m_objShift_DatabaseDeleted;
                    }
                    if (this.ShiftID > 0)
                    {
                        m_objShift = new CShift(this.ShiftID);
                    }
                    else
                    {
                        m_objShift = new CShift();
                    }
                    m_objShift.DatabaseLoaded += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseSaved += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseDeleted += m_objShift_DatabaseDeleted;
                }
                return m_objShift;
            }

            set
            {
                if (m_objShift != null)
                {
                    m_objShift.DatabaseLoaded -= m_objShift_DatabaseCommit;
                    m_objShift.DatabaseSaved -= m_objShift_DatabaseCommit;
                    m_objShift.DatabaseDeleted -= m_objShift_DatabaseDeleted;
                }
                // The foreign key follows the assigned shift, and assigning null sets ShiftID to
                // 0.
                m_intShiftID = value != null ? value.ShiftID : 0;
                this.FnValuesUpdated = true;
                m_objShift = value;
                if (value != null)
                {
                    m_objShift.DatabaseLoaded += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseSaved += m_objShift_DatabaseCommit;
                    m_objShift.DatabaseDeleted += m_objShift_DatabaseDeleted;
                }
            }
        }
        #endregion


        #region Collections
        private CExportBatchRunColumnLogEntryDailySummaryList m_objExportBatchRunColumnLogEntryDailySummaries;
        public CExportBatchRunColumnLogEntryDailySummaryList ExportBatchRunColumnLogEntryDailySummaries
        {
            get
            {
                // The list is built once, using the ID that holds at first access. If CanInsert
                // assigns a new ID later, the list is only rebuilt after ClearObjects or a direct
                // assignment.
                if (m_objExportBatchRunColumnLogEntryDailySummaries == null)
                {
                    m_objExportBatchRunColumnLogEntryDailySummaries = new CExportBatchRunColumnLogEntryDailySummaryList(CExportBatchRunColumnLogEntryDailySummaryList.FilterBy.LogEntryDailySummary, this.LogEntryDailySummaryID);
                }
                return m_objExportBatchRunColumnLogEntryDailySummaries;
            }

            set
            {
                m_objExportBatchRunColumnLogEntryDailySummaries = value;
            }
        }

        private CLogEntryDailySummaryInstanceList m_objLogEntryDailySummaryInstances;
        public CLogEntryDailySummaryInstanceList LogEntryDailySummaryInstances
        {
            get
            {
                if (m_objLogEntryDailySummaryInstances == null)
                {
                    // The filter uses the current LogEntryDailySummaryID. This list feeds
                    // TotalBonusTime.
                    m_objLogEntryDailySummaryInstances = new CLogEntryDailySummaryInstanceList(
                        CLogEntryDailySummaryInstanceList.FilterBy.LogEntryDailySummary, this.LogEntryDailySummaryID);
                }
                return m_objLogEntryDailySummaryInstances;
            }

            set
            {
                m_objLogEntryDailySummaryInstances = value;
            }
        }

        private CLogEntryDailySummaryLeaveList m_objLogEntryDailySummaryLeaves;
        public CLogEntryDailySummaryLeaveList LogEntryDailySummaryLeaves
        {
            get
            {
                if (m_objLogEntryDailySummaryLeaves == null)
                {
                    // This list is built on first access, like the other collections, and filtered
                    // by this summary's ID.
                    m_objLogEntryDailySummaryLeaves = new CLogEntryDailySummaryLeaveList(
                        CLogEntryDailySummaryLeaveList.FilterBy.LogEntryDailySummary, this.LogEntryDailySummaryID);
                }
                return m_objLogEntryDailySummaryLeaves;
            }

            set
            {
                m_objLogEntryDailySummaryLeaves = value;
            }
        }
        #endregion


        #region Database Values
        /// <summary>
        /// The primary key has no public setter. Only the ID constructor, CanInsert and
        /// LoadFromDataTable change it.
        /// </summary>
        private int m_intLogEntryDailySummaryID;
        private int m_intLanvatiaEmployeeID;
        private int m_intShiftID;
        private DateTime m_dtRegistryDate;
        private double m_dblTotalTime;
        private double m_dblNormalTime;
        private double m_dblOvertime;
        private double m_dblLunchTime;
        private double m_dblBreakTime;
        private double m_dblMultiplier_NormalTime;
        private double m_dblMultiplier_Overtime;
        private bool m_blnIncludeAsNormalTime;
        private double m_dblShiftRequiredHours;
        private bool m_blnIsLocked;
        private double m_dblLostTime;
        private double m_dblBreakTimeForNormalTime;
        private bool m_blnToBeDeleted;

        public int LogEntryDailySummaryID { get { return m_intLogEntryDailySummaryID; } }
        /// <summary>
        /// Setting the foreign key IDs directly does not touch the cached LanvatiaEmployee or
        /// Shift. Their getters notice the mismatch on the next read and refetch.
        /// </summary>
        public int LanvatiaEmployeeID { get { return m_intLanvatiaEmployeeID; } set { m_intLanvatiaEmployeeID = value; this.FnValuesUpdated = true; } }
        public int ShiftID { get { return m_intShiftID; } set { m_intShiftID = value; this.FnValuesUpdated = true; } }
        /// <summary>
        /// Both the stored and the returned value pass through m_objAccess.GetValidDateTime, so
        /// reading back may not give exactly the value that was assigned.
        /// </summary>
        public DateTime RegistryDate { get { return m_objAccess.GetValidDateTime(m_dtRegistryDate); } set { m_dtRegistryDate = m_objAccess.GetValidDateTime(value); this.FnValuesUpdated = true; } }
        public double TotalTime { get { return m_dblTotalTime; } set { m_dblTotalTime = value; this.FnValuesUpdated = true; } }
        public double NormalTime { get { return m_dblNormalTime; } set { m_dblNormalTime = value; this.FnValuesUpdated = true; } }
        public double Overtime { get { return m_dblOvertime; } set { m_dblOvertime = value; this.FnValuesUpdated = true; } }
        public double LunchTime { get { return m_dblLunchTime; } set { m_dblLunchTime = value; this.FnValuesUpdated = true; } }
        public double BreakTime { get { return m_dblBreakTime; } set { m_dblBreakTime = value; this.FnValuesUpdated = true; } }
        public double Multiplier_NormalTime { get { return m_dblMultiplier_NormalTime; } set { m_dblMultiplier_NormalTime = value; this.FnValuesUpdated = true; } }
        public double Multiplier_Overtime { get { return m_dblMultiplier_Overtime; } set { m_dblMultiplier_Overtime = value; this.FnValuesUpdated = true; } }
        public bool IncludeAsNormalTime { get { return m_blnIncludeAsNormalTime; } set { m_blnIncludeAsNormalTime = value; this.FnValuesUpdated = true; } }
        public double ShiftRequiredHours { get { return m_dblShiftRequiredHours; } set { m_dblShiftRequiredHours = value; this.FnValuesUpdated = true; } }
        public bool IsLocked { get { return m_blnIsLocked; } set { m_blnIsLocked = value; this.FnValuesUpdated = true; } }
        public double LostTime { get { return m_dblLostTime; } set { m_dblLostTime = value; this.FnValuesUpdated = true; } }
        public double BreakTimeForNormalTime { get { return m_dblBreakTimeForNormalTime; } set { m_dblBreakTimeForNormalTime = value; this.FnValuesUpdated = true; } }
        public bool ToBeDeleted { get { return m_blnToBeDeleted; } set { m_blnToBeDeleted = value; this.FnValuesUpdated = true; } }
        #endregion


        #region Constructors
        /// <summary>
        /// The fields keep their C# defaults here, and nothing is loaded.
        /// </summary>
        public CLogEntryDailySummary() { }

        public CLogEntryDailySummary(int intLogEntryDailySummaryID)
        {
            // The ID has to be stored before Load runs, because the load and exists queries build
            // their WHERE clause from LogEntryDailySummaryID.
            m_intLogEntryDailySummaryID = intLogEntryDailySummaryID;
            this.Load();
        }

        /// <summary>
        /// Every column except the primary key is reset. The ID survives, so the object still
        /// points at the same row.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intLanvatiaEmployeeID = 0;
            m_intShiftID = 0;
            m_dtRegistryDate = new DateTime();
            m_dblTotalTime = 0;
            m_dblNormalTime = 0;
            m_dblOvertime = 0;
            m_dblLunchTime = 0;
            m_dblBreakTime = 0;
            m_dblMultiplier_NormalTime = 0;
            m_dblMultiplier_Overtime = 0;
            m_blnIncludeAsNormalTime = false;
            m_dblShiftRequiredHours = 0;
            m_blnIsLocked = false;
            m_dblLostTime = 0;
            m_dblBreakTimeForNormalTime = 0;
            m_blnToBeDeleted = false;
            this.FnValuesUpdated = true;

            // Dropping the cached references detaches their event handlers and forces the lists to
            // requery on their next read.
            this.ClearObjects();
        }
        #endregion


        #region Load
        protected override bool CanInsert()
        {
            // A new row gets its key here, before QueryForInsert runs, because the insert writes
            // the ID explicitly. For example, ID 0 with next available 42 becomes 42 and returns
            // true. A negative ID is left unchanged and returns false.
            if (this.LogEntryDailySummaryID == 0) m_intLogEntryDailySummaryID = (int)m_objAccess.GetNextAvailableID("tblLogEntryDailySummary");
            return this.LogEntryDailySummaryID > 0;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Each cell that comes back null falls back to the default value. The int, double and
            // DateTime casts are unboxing conversions, so a cell must hold exactly that CLR type.
            // A boxed long or decimal, for example, throws InvalidCastException.
            m_intLogEntryDailySummaryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryDailySummaryID") ?? 0);
            m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
            m_intShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftID") ?? 0);
            m_dtRegistryDate = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "RegistryDate") ?? new DateTime());
            m_dblTotalTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TotalTime") ?? 0d);
            m_dblNormalTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NormalTime") ?? 0d);
            m_dblOvertime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Overtime") ?? 0d);
            m_dblLunchTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LunchTime") ?? 0d);
            m_dblBreakTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BreakTime") ?? 0d);
            m_dblMultiplier_NormalTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Multiplier_NormalTime") ?? 0d);
            m_dblMultiplier_Overtime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Multiplier_Overtime") ?? 0d);
            // The booleans go through Convert.ToBoolean rather than a cast, so a numeric cell such
            // as 0 or 1 is also accepted.
            m_blnIncludeAsNormalTime = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IncludeAsNormalTime") ?? false);
            m_dblShiftRequiredHours = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ShiftRequiredHours") ?? 0d);
            m_blnIsLocked = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsLocked") ?? false);
            m_dblLostTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LostTime") ?? 0d);
            m_dblBreakTimeForNormalTime = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BreakTimeForNormalTime") ?? 0d);
            m_blnToBeDeleted = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ToBeDeleted") ?? false);
            
        }

        protected override string QueryForCheckExists()
        {
            // The ID is an int, and it is concatenated straight into the WHERE clause.
            return "SELECT [LogEntryDailySummaryID] FROM tblLogEntryDailySummary WHERE ([LogEntryDailySummaryID] = " + this.LogEntryDailySummaryID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLogEntryDailySummary WHERE ([LogEntryDailySummaryID] = " + this.LogEntryDailySummaryID + ")";
        }

        protected override string QueryForInsert()
        {
            // The doubles are written with InvariantCulture so that 7.5 always appears as 7.5. A
            // culture that uses a comma separator would write 7,5, and the comma would split the
            // value into two entries in the VALUES list.
            return "INSERT INTO tblLogEntryDailySummary (" +
                   "[LogEntryDailySummaryID], [LanvatiaEmployeeID], [ShiftID], [RegistryDate], [TotalTime], [NormalTime], [Overtime], [LunchTime], [BreakTime], [Multiplier_NormalTime], [Multiplier_Overtime], [IncludeAsNormalTime], [ShiftRequiredHours], [IsLocked], [LostTime], [BreakTimeForNormalTime], [ToBeDeleted]" +
                   ") VALUES (" +
                   "" + m_intLogEntryDailySummaryID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtRegistryDate) + "', " + m_dblTotalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblNormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblOvertime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblLunchTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblBreakTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblMultiplier_NormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnIncludeAsNormalTime) + ", " + m_dblShiftRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnIsLocked) + ", " + m_dblLostTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_dblBreakTimeForNormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + CAccess.GetBooleanString(m_blnToBeDeleted) + "" +
                   ")";
        }

        protected override string QueryForUpdate()
        {
            // The primary key is not in the SET list. It identifies the row only through the WHERE
            // clause, so the key stored in the table never changes here.
            return "UPDATE tblLogEntryDailySummary SET " +
                   "[LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", [ShiftID] = " + m_objAccess.GetForeignKeyString(m_intShiftID) + ", [RegistryDate] = '" + m_objAccess.GetValidDateTimeString(m_dtRegistryDate) + "', [TotalTime] = " + m_dblTotalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [NormalTime] = " + m_dblNormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [Overtime] = " + m_dblOvertime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [LunchTime] = " + m_dblLunchTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [BreakTime] = " + m_dblBreakTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [Multiplier_NormalTime] = " + m_dblMultiplier_NormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [Multiplier_Overtime] = " + m_dblMultiplier_Overtime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [IncludeAsNormalTime] = " + CAccess.GetBooleanString(m_blnIncludeAsNormalTime) + ", [ShiftRequiredHours] = " + m_dblShiftRequiredHours.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [IsLocked] = " + CAccess.GetBooleanString(m_blnIsLocked) + ", [LostTime] = " + m_dblLostTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [BreakTimeForNormalTime] = " + m_dblBreakTimeForNormalTime.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [ToBeDeleted] = " + CAccess.GetBooleanString(m_blnToBeDeleted) + "" +
                   " WHERE ([LogEntryDailySummaryID] = " + this.LogEntryDailySummaryID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblLogEntryDailySummary WHERE ([LogEntryDailySummaryID] = " + this.LogEntryDailySummaryID + ")";
        }
        #endregion


        #region Save and Clear
        public override void ClearObjects()
        {
            // The handlers are detached before the reference is dropped, so the discarded employee
            // can no longer write into this summary's foreign key.
            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.DatabaseLoaded -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseSaved -= m_objLanvatiaEmployee_DatabaseCommit;
                m_objLanvatiaEmployee.DatabaseDeleted -= m_objLanvatiaEmployee_DatabaseDeleted;
                m_objLanvatiaEmployee = null;
            }
            if (m_objShift != null)
            {
                m_objShift.DatabaseLoaded -= m_objShift_DatabaseCommit;
                m_objShift.DatabaseSaved -= m_objShift_DatabaseCommit;
                m_objShift.DatabaseDeleted -= m_objShift_DatabaseDeleted;
                m_objShift = null;
            }
            // Setting the lists to null makes each getter rebuild its list with the current ID on
            // its next read.
            m_objExportBatchRunColumnLogEntryDailySummaries = null;
            m_objLogEntryDailySummaryInstances = null;
            m_objLogEntryDailySummaryLeaves = null;

            // The base class runs last, after this class's own cached objects and lists are
            // cleared.
            base.ClearObjects();
        }

        public override void SaveForeign()
        {
            // Only references that were actually read or assigned get saved. Objects that were
            // never built are skipped. If the save raises DatabaseSaved, the handler below copies
            // the saved ID back into the foreign key.
            if (m_objLanvatiaEmployee != null) m_objLanvatiaEmployee.Save();
            if (m_objShift != null) m_objShift.Save();
        }

        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            // The ID is taken from the cached field, not from sender. This works because the
            // handlers are only attached to the object currently held in that field.
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            this.FnValuesUpdated = true;
        }
        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            // The cached object stays in place. The next read of LanvatiaEmployee sees the
            // mismatch and builds an empty employee, unless the deleted object's own ID is also 0.
            m_intLanvatiaEmployeeID = 0;
            this.FnValuesUpdated = true;
        }
        private void m_objShift_DatabaseCommit(object sender, EventArgs e)
        {
            // Loading or saving the cached shift copies its ID into the foreign key and marks this
            // row as changed.
            m_intShiftID = m_objShift.ShiftID;
            this.FnValuesUpdated = true;
        }
        private void m_objShift_DatabaseDeleted(object sender, EventArgs e)
        {
            // The foreign key is cleared when the shift is deleted. The next Shift read then
            // builds an empty CShift unless the deleted object's ID is also 0.
            m_intShiftID = 0;
            this.FnValuesUpdated = true;
        }
        #endregion
    }
}
