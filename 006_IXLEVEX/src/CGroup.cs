/*
 * Maps one row of tblGroup to a CGroup entity. Typed properties sit over private fields, and every
 * setter flags FnValuesUpdated. The QueryFor overrides build the SQL text that CEntityBase calls
 * to check, load, insert, update and delete the row. The two foreign keys, SpecialDayListID and
 * ExceptionDayListID, are paired with lazily created CDayList objects whose load, save and delete
 * events write their IDs back into this group's key fields, so each key and its cached object stay
 * in step. Related allocation and shift-group lists are loaded on first access by GroupID and
 * dropped by ClearObjects, while DayFallsinGroup decides whether a date belongs to the group from
 * the weekday WorkDay_ flags and then from the special day list's dates.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
namespace IXLEVEX
{
	/// <summary>
	/// CEntityBase supplies m_objAccess, FnValuesUpdated, Load and Save; this class supplies the
	/// table-specific fields, queries and row mapping that those members call back into.
	/// </summary>
	public class CGroup : CEntityBase
	{
		#region Properties and Fields

		/// <summary>
		/// Cached list for SpecialDayListID; while non-null it carries this group's three handlers,
		/// and every place that replaces or clears it detaches them first.
		/// </summary>
		private CDayList m_objSpecialDayList;
		private CDayList m_objExceptionDayList;
		/// <summary>
		/// Loaded on first read with the GroupID current at that moment, and kept until
		/// ClearObjects runs or the setter replaces it.
		/// </summary>
		private CGroupGroupAllocationList m_objGroupGroupAllocations;
		private CShiftGroupList m_objShiftGroups;

		public CDayList SpecialDayList
		{
			get
			{
				// Rebuild when nothing is cached or the cached list no longer matches the key. For
				// example, if SpecialDayListID was set to 5 while the cached list has ID 3, the
				// old list is unhooked and a CDayList(5) is created and hooked.
				if (m_objSpecialDayList == null || m_objSpecialDayList.DayListID != this.SpecialDayListID)
				{
					// Detach from the outgoing list so that its later events can no longer
					// overwrite m_intSpecialDayListID.
					if (m_objSpecialDayList != null)
					{
						// Removing a freshly created delegate works because delegates compare
						// equal when their target and method match.
						m_objSpecialDayList.DatabaseLoaded -= new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
						m_objSpecialDayList.DatabaseSaved -= new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
						m_objSpecialDayList.DatabaseDeleted -= new EntityEventHandler(m_objSpecialDayList_DatabaseDeleted);
					}
					// A key of zero or less gets an empty, unsaved list rather than a database
					// load.
					if (SpecialDayListID > 0)
						m_objSpecialDayList = new CDayList(this.SpecialDayListID);
					else
						m_objSpecialDayList = new CDayList();
					// Hooked right after creation so that saving this new list later copies its ID
					// into the key field.
					m_objSpecialDayList.DatabaseLoaded += new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
					m_objSpecialDayList.DatabaseSaved += new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
					m_objSpecialDayList.DatabaseDeleted += new EntityEventHandler(m_objSpecialDayList_DatabaseDeleted);
				}
				return m_objSpecialDayList;
			}
			// Assigning a list takes its DayListID as the key at once. Assigning null sets the key
			// to 0 and leaves the cache empty, so the next read builds a fresh empty list.
			set
			{
				if (m_objSpecialDayList != null)
				{
					m_objSpecialDayList.DatabaseLoaded -= new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
					m_objSpecialDayList.DatabaseSaved -= new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
					m_objSpecialDayList.DatabaseDeleted -= new EntityEventHandler(m_objSpecialDayList_DatabaseDeleted);
				}
				m_intSpecialDayListID = (value == null) ? 0 : value.DayListID;
				FnValuesUpdated = true;
				m_objSpecialDayList = value;
				if (value != null)
				{
					m_objSpecialDayList.DatabaseLoaded += new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
					m_objSpecialDayList.DatabaseSaved += new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
					m_objSpecialDayList.DatabaseDeleted += new EntityEventHandler(m_objSpecialDayList_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Same pattern as SpecialDayList, applied to ExceptionDayListID and its own three
		/// handlers.
		/// </summary>
		public CDayList ExceptionDayList
		{
			get
			{
				if (m_objExceptionDayList == null || m_objExceptionDayList.DayListID != this.ExceptionDayListID)
				{
					if (m_objExceptionDayList != null)
					{
						m_objExceptionDayList.DatabaseLoaded -= new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
						m_objExceptionDayList.DatabaseSaved -= new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
						m_objExceptionDayList.DatabaseDeleted -= new EntityEventHandler(m_objExceptionDayList_DatabaseDeleted);
					}
					if (ExceptionDayListID > 0)
						m_objExceptionDayList = new CDayList(this.ExceptionDayListID);
					else
						m_objExceptionDayList = new CDayList();
					m_objExceptionDayList.DatabaseLoaded += new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
					m_objExceptionDayList.DatabaseSaved += new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
					m_objExceptionDayList.DatabaseDeleted += new EntityEventHandler(m_objExceptionDayList_DatabaseDeleted);
				}
				return m_objExceptionDayList;
			}
			set
			{
				if (m_objExceptionDayList != null)
				{
					m_objExceptionDayList.DatabaseLoaded -= new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
					m_objExceptionDayList.DatabaseSaved -= new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
					m_objExceptionDayList.DatabaseDeleted -= new EntityEventHandler(m_objExceptionDayList_DatabaseDeleted);
				}
				m_intExceptionDayListID = (value == null) ? 0 : value.DayListID;
				FnValuesUpdated = true;
				m_objExceptionDayList = value;
				if (value != null)
				{
					m_objExceptionDayList.DatabaseLoaded += new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
					m_objExceptionDayList.DatabaseSaved += new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
					m_objExceptionDayList.DatabaseDeleted += new EntityEventHandler(m_objExceptionDayList_DatabaseDeleted);
				}
			}
		}		
		public CGroupGroupAllocationList GroupGroupAllocations
		{
			get
			{
				// The filter uses GroupID as it reads now. A list read before CanInsert assigns
				// the ID keeps the old value until ClearObjects runs.
				if (m_objGroupGroupAllocations == null)
					m_objGroupGroupAllocations = new CGroupGroupAllocationList(CGroupGroupAllocationList.FilterBy.Group, this.GroupID);
				return m_objGroupGroupAllocations;
			}
			set { m_objGroupGroupAllocations = value; }
		}
		public CShiftGroupList ShiftGroups
		{
			get
			{
				// Same lazy loading as GroupGroupAllocations, filtered with
				// CShiftGroupList.FilterBy.Group on the current GroupID.
				if (m_objShiftGroups == null)
					m_objShiftGroups = new CShiftGroupList(CShiftGroupList.FilterBy.Group, this.GroupID);
				return m_objShiftGroups;
			}
			set { m_objShiftGroups = value; }
		}

		/// <summary>
		/// Drops every cached related object so the next property read reloads from the current
		/// keys. The day lists are unhooked before release so they stop writing into this group.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objSpecialDayList != null)
			{
				m_objSpecialDayList.DatabaseLoaded -= new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
				m_objSpecialDayList.DatabaseSaved -= new EntityEventHandler(m_objSpecialDayList_DatabaseCommit);
				m_objSpecialDayList.DatabaseDeleted -= new EntityEventHandler(m_objSpecialDayList_DatabaseDeleted);
				m_objSpecialDayList = null;
			}
			if (m_objExceptionDayList != null)
			{
				m_objExceptionDayList.DatabaseLoaded -= new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
				m_objExceptionDayList.DatabaseSaved -= new EntityEventHandler(m_objExceptionDayList_DatabaseCommit);
				m_objExceptionDayList.DatabaseDeleted -= new EntityEventHandler(m_objExceptionDayList_DatabaseDeleted);
				m_objExceptionDayList = null;
			}
			m_objGroupGroupAllocations = null;
			m_objShiftGroups = null;
			// Base cleanup runs only after this class has released its own objects.
			base.ClearObjects();
		}
		/// <summary>
		/// Saves only the day lists that have been read or assigned; a list never touched stays
		/// unsaved and unloaded. Any DatabaseSaved raised during these saves runs the commit
		/// handlers below, which copy the list's DayListID into the key fields.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objSpecialDayList != null)
				m_objSpecialDayList.Save();
			if (m_objExceptionDayList != null)
				m_objExceptionDayList.Save();
		}

		/// <summary>
		/// Runs after the special list loads or saves, so the key follows the list's ID. For
		/// example, if saving gives a new list ID 7, m_intSpecialDayListID becomes 7 and this group
		/// is marked changed.
		/// </summary>
		private void m_objSpecialDayList_DatabaseCommit(object sender, EventArgs e)
		{
			m_intSpecialDayListID = m_objSpecialDayList.DayListID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Deleting the list clears the key to 0 but keeps the cached object in place.
		/// </summary>
		private void m_objSpecialDayList_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intSpecialDayListID = 0;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Exception-list counterpart of the two special-list handlers above.
		/// </summary>
		private void m_objExceptionDayList_DatabaseCommit(object sender, EventArgs e)
		{
			m_intExceptionDayListID = m_objExceptionDayList.DayListID;
			FnValuesUpdated = true;
		}
		private void m_objExceptionDayList_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intExceptionDayListID = 0;
			FnValuesUpdated = true;
		}

		#endregion
		#region Data Access

		/// <summary>
		/// Read-only to callers; it changes only through the constructor, CanInsert and
		/// LoadFromDataTable.
		/// </summary>
		public int GroupID
		{
			[DebuggerNonUserCode]
			get { return m_intGroupID; }
		}
		/// <summary>
		/// The getter returns ENCD.Decode of the stored field, while the setter stores the value
		/// unchanged. The insert and update queries pass the stored field through ENCD.Encode.
		/// </summary>
		public string Name
		{
			[DebuggerNonUserCode]
			get { return ENCD.Decode(m_strName); }
			[DebuggerNonUserCode]
			set
			{
				m_strName = value;
				FnValuesUpdated = true;
			}
		}
		public string Description
		{
			[DebuggerNonUserCode]
			get { return ENCD.Decode(m_strDescription); }
			[DebuggerNonUserCode]
			set
			{
				m_strDescription = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// The Day_ flags are stored, loaded and saved, but DayFallsinGroup does not read them; it
		/// tests the WorkDay_ flags instead.
		/// </summary>
		public bool Day_Monday
		{
			[DebuggerNonUserCode]
			get { return m_blnDay_Monday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnDay_Monday = value;
				FnValuesUpdated = true;
			}
		}
		public bool Day_Tuesday
		{
			[DebuggerNonUserCode]
			get { return m_blnDay_Tuesday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnDay_Tuesday = value;
				FnValuesUpdated = true;
			}
		}
		public bool Day_Wednesday
		{
			[DebuggerNonUserCode]
			get { return m_blnDay_Wednesday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnDay_Wednesday = value;
				FnValuesUpdated = true;
			}
		}
		public bool Day_Thursday
		{
			[DebuggerNonUserCode]
			get { return m_blnDay_Thursday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnDay_Thursday = value;
				FnValuesUpdated = true;
			}
		}
		public bool Day_Friday
		{
			[DebuggerNonUserCode]
			get { return m_blnDay_Friday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnDay_Friday = value;
				FnValuesUpdated = true;
			}
		}
		public bool Day_Saturday
		{
			[DebuggerNonUserCode]
			get { return m_blnDay_Saturday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnDay_Saturday = value;
				FnValuesUpdated = true;
			}
		}
		public bool Day_Sunday
		{
			[DebuggerNonUserCode]
			get { return m_blnDay_Sunday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnDay_Sunday = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Read by DayFallsinGroup, paired with the weekday of the date being tested.
		/// </summary>
		public bool WorkDay_Monday
		{
			[DebuggerNonUserCode]
			get { return m_blnWorkDay_Monday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnWorkDay_Monday = value;
				FnValuesUpdated = true;
			}
		}
		public bool WorkDay_Tuesday
		{
			[DebuggerNonUserCode]
			get { return m_blnWorkDay_Tuesday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnWorkDay_Tuesday = value;
				FnValuesUpdated = true;
			}
		}
		public bool WorkDay_Wednesday
		{
			[DebuggerNonUserCode]
			get { return m_blnWorkDay_Wednesday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnWorkDay_Wednesday = value;
				FnValuesUpdated = true;
			}
		}
		public bool WorkDay_Thursday
		{
			[DebuggerNonUserCode]
			get { return m_blnWorkDay_Thursday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnWorkDay_Thursday = value;
				FnValuesUpdated = true;
			}
		}
		public bool WorkDay_Friday
		{
			[DebuggerNonUserCode]
			get { return m_blnWorkDay_Friday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnWorkDay_Friday = value;
				FnValuesUpdated = true;
			}
		}
		public bool WorkDay_Saturday
		{
			[DebuggerNonUserCode]
			get { return m_blnWorkDay_Saturday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnWorkDay_Saturday = value;
				FnValuesUpdated = true;
			}
		}
		public bool WorkDay_Sunday
		{
			[DebuggerNonUserCode]
			get { return m_blnWorkDay_Sunday; }
			[DebuggerNonUserCode]
			set
			{
				m_blnWorkDay_Sunday = value;
				FnValuesUpdated = true;
			}
		}
		public bool isDisabled
		{
			[DebuggerNonUserCode]
			get { return m_blnisDisabled; }
			[DebuggerNonUserCode]
			set
			{
				m_blnisDisabled = value;
				FnValuesUpdated = true;
			}
		}
		public int MinimumWorkingMinutes
		{
			[DebuggerNonUserCode]
			get { return m_intMinimumWorkingMinutes; }
			[DebuggerNonUserCode]
			set
			{
				m_intMinimumWorkingMinutes = value;
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Both directions pass through m_objAccess.GetValidDateTime, so the stored and returned
		/// values are whatever that call yields for the input.
		/// </summary>
		public DateTime LastDateModified
		{
			[DebuggerNonUserCode]
			get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
			[DebuggerNonUserCode]
			set
			{
				m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		public DateTime LastDateSynchronised
		{
			[DebuggerNonUserCode]
			get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
			[DebuggerNonUserCode]
			set
			{
				m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}
		/// <summary>
		/// Setting the key directly does not touch the cached CDayList. The SpecialDayList getter
		/// detects the mismatch and reloads on its next read.
		/// </summary>
		public int SpecialDayListID
		{
			[DebuggerNonUserCode]
			get { return m_intSpecialDayListID; }
			[DebuggerNonUserCode]
			set
			{
				m_intSpecialDayListID = value;
				FnValuesUpdated = true;
			}
		}
		public int ExceptionDayListID
		{
			[DebuggerNonUserCode]
			get { return m_intExceptionDayListID; }
			[DebuggerNonUserCode]
			set
			{
				m_intExceptionDayListID = value;
				FnValuesUpdated = true;
			}
		}
		
		/// <summary>
		/// The numbers follow the column order used by QueryForInsert and LoadFromDataTable, with
		/// None as 0.
		/// </summary>
		public enum Fields
		{
			None = 0,
			GroupID = 1,
			Name = 2,
			Description = 3,
			Day_Monday = 4,
			Day_Tuesday = 5,
			Day_Wednesday = 6,
			Day_Thursday = 7,
			Day_Friday = 8,
			Day_Saturday = 9,
			Day_Sunday = 10,
			WorkDay_Monday = 11,
			WorkDay_Tuesday = 12,
			WorkDay_Wednesday = 13,
			WorkDay_Thursday = 14,
			WorkDay_Friday = 15,
			WorkDay_Saturday = 16,
			WorkDay_Sunday = 17,
			isDisabled = 18,
			MinimumWorkingMinutes = 19,
			LastDateModified = 20,
			LastDateSynchronised = 21,
			SpecialDayListID = 22,
			ExceptionDayListID = 23,
		}

		/// <summary>
		/// Name and Description are held in the stored form that is written to the database; they
		/// are decoded only when the properties are read.
		/// </summary>
		private int m_intGroupID;
		private string m_strName;
		private string m_strDescription;
		private bool m_blnDay_Monday;
		private bool m_blnDay_Tuesday;
		private bool m_blnDay_Wednesday;
		private bool m_blnDay_Thursday;
		private bool m_blnDay_Friday;
		private bool m_blnDay_Saturday;
		private bool m_blnDay_Sunday;
		private bool m_blnWorkDay_Monday;
		private bool m_blnWorkDay_Tuesday;
		private bool m_blnWorkDay_Wednesday;
		private bool m_blnWorkDay_Thursday;
		private bool m_blnWorkDay_Friday;
		private bool m_blnWorkDay_Saturday;
		private bool m_blnWorkDay_Sunday;
		private bool m_blnisDisabled;
		private int m_intMinimumWorkingMinutes;
		private DateTime m_dtLastDateModified;
		private DateTime m_dtLastDateSynchronised;
		private int m_intSpecialDayListID;
		private int m_intExceptionDayListID;

		/// <summary>
		/// This constructor loads nothing and sets no fields itself.
		/// </summary>
		public CGroup() { }
		/// <summary>
		/// The ID must be set before Load, because QueryForLoad and QueryForCheckExists build their
		/// WHERE clause from GroupID.
		/// </summary>
		public CGroup(int intGroupID)
		{
			m_intGroupID = intGroupID;
			this.Load();
		}
		/// <summary>
		/// Resets every column except GroupID to its empty default and marks the entity changed. It
		/// then releases cached related objects, so stale day lists or allocation lists are not
		/// reused with the reset values.
		/// </summary>
		protected override void InitializeValues()
		{
			m_strName = "";
			m_strDescription = "";
			m_blnDay_Monday = false;
			m_blnDay_Tuesday = false;
			m_blnDay_Wednesday = false;
			m_blnDay_Thursday = false;
			m_blnDay_Friday = false;
			m_blnDay_Saturday = false;
			m_blnDay_Sunday = false;
			m_blnWorkDay_Monday = false;
			m_blnWorkDay_Tuesday = false;
			m_blnWorkDay_Wednesday = false;
			m_blnWorkDay_Thursday = false;
			m_blnWorkDay_Friday = false;
			m_blnWorkDay_Saturday = false;
			m_blnWorkDay_Sunday = false;
			m_blnisDisabled = false;
			m_intMinimumWorkingMinutes = 0;
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();
			m_intSpecialDayListID = 0;
			m_intExceptionDayListID = 0;
			FnValuesUpdated = true;
			this.ClearObjects();
		}
	
		/// <summary>
		/// Assigns a key only when none is set. For example, with GroupID 0 and
		/// GetNextAvailableID("tblGroup") returning 12, the ID becomes 12 and the method returns
		/// true. An existing ID is kept, and a resulting ID of 0 or less refuses the insert.
		/// </summary>
		protected override bool CanInsert()
		{
			if (this.GroupID == 0)
				m_intGroupID = m_objAccess.GetNextAvailableID("tblGroup");
			return this.GroupID > 0;
		}
		/// <summary>
		/// A null from GetCellValueObject falls back to the same defaults as InitializeValues.
		/// Ints, strings and dates are unboxed by direct cast, so a cell of another runtime type
		/// throws InvalidCastException. The flags go through Convert.ToBoolean, which also accepts
		/// numeric or string values it can convert. Cached related objects are not cleared here.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			m_intGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupID") ?? 0);
			m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
			m_blnDay_Monday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Monday") ?? false);
			m_blnDay_Tuesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Tuesday") ?? false);
			m_blnDay_Wednesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Wednesday") ?? false);
			m_blnDay_Thursday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Thursday") ?? false);
			m_blnDay_Friday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Friday") ?? false);
			m_blnDay_Saturday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Saturday") ?? false);
			m_blnDay_Sunday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Day_Sunday") ?? false);
			m_blnWorkDay_Monday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Monday") ?? false);
			m_blnWorkDay_Tuesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Tuesday") ?? false);
			m_blnWorkDay_Wednesday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Wednesday") ?? false);
			m_blnWorkDay_Thursday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Thursday") ?? false);
			m_blnWorkDay_Friday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Friday") ?? false);
			m_blnWorkDay_Saturday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Saturday") ?? false);
			m_blnWorkDay_Sunday = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "WorkDay_Sunday") ?? false);
			m_blnisDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "isDisabled") ?? false);
			m_intMinimumWorkingMinutes = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "MinimumWorkingMinutes") ?? 0);
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
			m_intSpecialDayListID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SpecialDayListID") ?? 0);
			m_intExceptionDayListID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExceptionDayListID") ?? 0);
		}
		protected override string QueryForCheckExists()
		{
			return "SELECT [GroupID] FROM tblGroup WHERE ([GroupID] = " + this.GroupID + ")";
		}
		/// <summary>
		/// SELECT * feeds LoadFromDataTable, which reads columns by name, so the column order in
		/// the table does not matter.
		/// </summary>
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblGroup WHERE ([GroupID] = " + this.GroupID + ")";
		}
		protected override string QueryForInsert()
		{
			// GroupID is written explicitly because CanInsert assigns it beforehand. Text fields
			// are quoted after ENCD.Encode, and booleans and foreign keys are formatted by the
			// CAccess and m_objAccess helpers. Dates go through GetValidDateTimeString inside
			// quotes. The column list must stay in the same order as the VALUES list.
			return "INSERT INTO tblGroup ([GroupID], [Name], [Description], [Day_Monday], [Day_Tuesday], [Day_Wednesday], [Day_Thursday], [Day_Friday], [Day_Saturday], [Day_Sunday], [WorkDay_Monday], [WorkDay_Tuesday], [WorkDay_Wednesday], [WorkDay_Thursday], [WorkDay_Friday], [WorkDay_Saturday], [WorkDay_Sunday], [isDisabled], [MinimumWorkingMinutes], [LastDateModified], [LastDateSynchronised], [SpecialDayListID], [ExceptionDayListID]) VALUES (" + m_intGroupID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', " + CAccess.GetBooleanString(m_blnDay_Monday) + ", " + CAccess.GetBooleanString(m_blnDay_Tuesday) + ", " + CAccess.GetBooleanString(m_blnDay_Wednesday) + ", " + CAccess.GetBooleanString(m_blnDay_Thursday) + ", " + CAccess.GetBooleanString(m_blnDay_Friday) + ", " + CAccess.GetBooleanString(m_blnDay_Saturday) + ", " + CAccess.GetBooleanString(m_blnDay_Sunday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Monday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Tuesday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Wednesday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Thursday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Friday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Saturday) + ", " + CAccess.GetBooleanString(m_blnWorkDay_Sunday) + ", " + CAccess.GetBooleanString(m_blnisDisabled) + ", " + m_intMinimumWorkingMinutes + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', " + m_objAccess.GetForeignKeyString(m_intSpecialDayListID) + ", " + m_objAccess.GetForeignKeyString(m_intExceptionDayListID) + ")";
		}
		protected override string QueryForUpdate()
		{
			// Writes every column except GroupID, which only selects the row in the WHERE clause.
			// A new column must be added here as well as to QueryForInsert, LoadFromDataTable,
			// InitializeValues and Fields.
			return "UPDATE tblGroup SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [Day_Monday] = " + CAccess.GetBooleanString(m_blnDay_Monday) + ", [Day_Tuesday] = " + CAccess.GetBooleanString(m_blnDay_Tuesday) + ", [Day_Wednesday] = " + CAccess.GetBooleanString(m_blnDay_Wednesday) + ", [Day_Thursday] = " + CAccess.GetBooleanString(m_blnDay_Thursday) + ", [Day_Friday] = " + CAccess.GetBooleanString(m_blnDay_Friday) + ", [Day_Saturday] = " + CAccess.GetBooleanString(m_blnDay_Saturday) + ", [Day_Sunday] = " + CAccess.GetBooleanString(m_blnDay_Sunday) + ", [WorkDay_Monday] = " + CAccess.GetBooleanString(m_blnWorkDay_Monday) + ", [WorkDay_Tuesday] = " + CAccess.GetBooleanString(m_blnWorkDay_Tuesday) + ", [WorkDay_Wednesday] = " + CAccess.GetBooleanString(m_blnWorkDay_Wednesday) + ", [WorkDay_Thursday] = " + CAccess.GetBooleanString(m_blnWorkDay_Thursday) + ", [WorkDay_Friday] = " + CAccess.GetBooleanString(m_blnWorkDay_Friday) + ", [WorkDay_Saturday] = " + CAccess.GetBooleanString(m_blnWorkDay_Saturday) + ", [WorkDay_Sunday] = " + CAccess.GetBooleanString(m_blnWorkDay_Sunday) + ", [isDisabled] = " + CAccess.GetBooleanString(m_blnisDisabled) + ", [MinimumWorkingMinutes] = " + m_intMinimumWorkingMinutes + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', [SpecialDayListID] = " + m_objAccess.GetForeignKeyString(m_intSpecialDayListID) + ", [ExceptionDayListID] = " + m_objAccess.GetForeignKeyString(m_intExceptionDayListID) + " WHERE ([GroupID] = " + this.GroupID + ")";
		}
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblGroup WHERE ([GroupID] = " + this.GroupID + ")";
		}
		/// <summary>
		/// Uses the decoded getters. For example, Name "Night" with Description "Weekend" gives
		/// "Night (Weekend)", and an empty description gives "Night ()".
		/// </summary>
		public override string ToString()
		{
			return this.Name + " (" + this.Description + ")";
		}
		#endregion
		#region Functions
		#region Special and Exception Dates


		/// <summary>
		/// Holds only the result of the latest SpecialDays read; each read replaces it with a new
		/// list.
		/// </summary>
		private List<DateTime> m_SpecialDays;

		/// <summary>
		/// Rebuilt on every read, so callers get a new list they can change without affecting the
		/// day list. Each read repeats the walk over DayListDaies.
		/// </summary>
		public List<DateTime> SpecialDays
		{
			get
			{
				m_SpecialDays = new List<DateTime>();

				// With no key, the SpecialDayList getter is never touched, so no empty CDayList is
				// created. Otherwise, reading it may load the list from the database.
				if (SpecialDayListID > 0)
				{
					foreach (CDayListDay objSpecialDayListDay in SpecialDayList.DayListDaies)
					{
						m_SpecialDays.Add(objSpecialDayListDay.Date);
					}
				}
				return m_SpecialDays;
			}
		}
		private List<DateTime> m_ExceptionDays;
		/// <summary>
		/// Built the same way as SpecialDays, but over ExceptionDayList; DayFallsinGroup does not
		/// read it.
		/// </summary>
		public List<DateTime> ExceptionDays
		{
			get
			{
				m_ExceptionDays = new List<DateTime>();

				if (ExceptionDayListID > 0)
				{
					foreach (CDayListDay objDayListDay in ExceptionDayList.DayListDaies)
					{
						m_ExceptionDays.Add(objDayListDay.Date);
					}
				}
				return m_ExceptionDays;
			}
		}
		#endregion
		/// <summary>
		/// Checks whether this day falls within this group of employees
		/// </summary>
		public bool DayFallsinGroup(DateTime dtDate)
		{
			// && binds tighter than ||, so each line pairs the date's weekday with its WorkDay_
			// flag. For example, a Saturday with WorkDay_Saturday false matches no pair and falls
			// through to the special days.
			if (dtDate.DayOfWeek == DayOfWeek.Monday && this.WorkDay_Monday
			|| dtDate.DayOfWeek == DayOfWeek.Tuesday && this.WorkDay_Tuesday
			|| dtDate.DayOfWeek == DayOfWeek.Wednesday && this.WorkDay_Wednesday
			|| dtDate.DayOfWeek == DayOfWeek.Thursday && this.WorkDay_Thursday
			|| dtDate.DayOfWeek == DayOfWeek.Friday && this.WorkDay_Friday
			|| dtDate.DayOfWeek == DayOfWeek.Saturday && this.WorkDay_Saturday
			|| dtDate.DayOfWeek == DayOfWeek.Sunday && this.WorkDay_Sunday)
			{
				return true;
			}
			// Contains uses DateTime equality, so dtDate must equal a stored date to the tick,
			// time of day included. The special day list is also rebuilt on every call.
			if (SpecialDays.Contains(dtDate))
			{
				return true;	//Conside it as in this group as it's a special working day
			}
		
			return false;
		}
		#endregion
	}
}
