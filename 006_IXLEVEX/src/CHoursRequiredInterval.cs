/*
 * Maps one row of tblHoursRequiredInterval onto an entity object; the overrides at the end supply
 * the row mapping and SQL that the CEntityBase machinery uses to check, load, insert, update and
 * delete it. The ID constructor stores the ID and then calls Load. Setters raise FnValuesUpdated
 * to flag changed values. The group allocations for this interval are fetched lazily by its ID and
 * dropped again by ClearObjects.
 */
using System;
using System.Data;

namespace IXLEVEX
{
  public class CHoursRequiredInterval : CEntityBase
  {
    public enum Fields
    {
      None,
      HoursRequiredIntervalID,
      Description,
      LastDateModified,
      LastDateSynchronised
    }

    private CGroupAllocationList m_objGroupAllocations = null;
    public CGroupAllocationList GroupAllocations
    {
      get
      {
        // Built on first access, filtered by whatever the ID is at that moment, then cached until
        // ClearObjects or the setter replaces it.
        if (m_objGroupAllocations == null)
        {
          m_objGroupAllocations = new CGroupAllocationList(CGroupAllocationList.FilterBy.HoursRequiredInterval, this.HoursRequiredIntervalID);
        }
        return m_objGroupAllocations;
      }
      set
      {
        m_objGroupAllocations = value;
      }
    }
    public override void ClearObjects()
    {
      // Clearing the cache makes the next read of GroupAllocations query again with the current
      // ID.
      m_objGroupAllocations = null;
      base.ClearObjects();
    }

    private int m_intHoursRequiredIntervalID;
    public int HoursRequiredIntervalID
    {
      get
      {
        return m_intHoursRequiredIntervalID;
      }
    }

    private string m_strDescription;
    public string Description
    {
      get
      {
        // The getter decodes with ENCD, and the insert and update queries encode the same field
        // with ENCD.
        return ENCD.Decode(m_strDescription);
      }
      set
      {
        m_strDescription = value; FnValuesUpdated = true;
      }
    }

    private DateTime m_dtLastDateModified;
    public DateTime LastDateModified
    {
      get
      {
        // Dates pass through GetValidDateTime both when read and when written.
        return m_objAccess.GetValidDateTime(m_dtLastDateModified);
      }
      set
      {
        m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;
      }
    }

    private DateTime m_dtLastDateSynchronised;
    public DateTime LastDateSynchronised
    {
      get
      {
        return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);
      }
      set
      {
        m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;
      }
    }

    public CHoursRequiredInterval()
      : base()
    {

    }

    public CHoursRequiredInterval(int intHoursRequiredIntervalID)
      : base()
    {
      m_intHoursRequiredIntervalID = intHoursRequiredIntervalID;

      Load();
    }

    #region Abstract Methods

    protected override void InitializeValues()
		{
			m_strDescription = "";
			m_dtLastDateModified = default(DateTime);
			m_dtLastDateSynchronised = default(DateTime);
      // The ID is left as it is; only the data fields are reset, and any cached allocation list is
      // dropped.
      FnValuesUpdated = true; ClearObjects();
		}

    protected override bool CanInsert()
    {
      // An ID of 0 counts as unassigned and takes the next free ID for the table, so 0 becomes
      // that new ID while 7 stays 7; the insert is allowed only if the result is positive.
      m_intHoursRequiredIntervalID = (HoursRequiredIntervalID == 0 ? m_objAccess.GetNextAvailableID("tblHoursRequiredInterval") : HoursRequiredIntervalID);
			return (HoursRequiredIntervalID > 0);
		}

    protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
    {
      // A null cell falls back to 0, "" or default(DateTime), and each cast expects the column to
      // hold that type.
      m_intHoursRequiredIntervalID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HoursRequiredIntervalID") ?? (object)0);
		  m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
		  m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(DateTime));
		  m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(DateTime));
    }

    protected override string QueryForCheckExists()
    {
      return "SELECT [HoursRequiredIntervalID] FROM tblHoursRequiredInterval WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")";
		}
    protected override string QueryForLoad()
		{
      return "SELECT * FROM tblHoursRequiredInterval WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")";
    }

    protected override string QueryForInsert()
		{
			// The ID is written as a bare number, while text and dates are quoted; it uses the ID
			// that CanInsert assigned.
			return "INSERT INTO tblHoursRequiredInterval ([HoursRequiredIntervalID], [Description], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intHoursRequiredIntervalID + ", '" + ENCD.Encode(m_strDescription) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
    }

    protected override string QueryForUpdate()
		{
			// The ID is never changed here; it only selects the row to overwrite.
			return "UPDATE tblHoursRequiredInterval SET [Description] = '" + ENCD.Encode(m_strDescription) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")";
    }

    protected override string QueryForDelete()
    {
      return "DELETE FROM tblHoursRequiredInterval WHERE ([HoursRequiredIntervalID] = " + HoursRequiredIntervalID + ")";
    }


    #endregion //Abstract Methods

  }
}
