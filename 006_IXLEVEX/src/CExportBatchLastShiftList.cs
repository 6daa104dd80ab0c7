/*
 * Holds rows of tblExportBatchLastShift as CExportBatchLastShift objects and builds the SELECT
 * that loads them. The constructors, the OrderBy and OrderByDescending setters and AddFilter all
 * feed SetSelectSQL, which rewrites the query stored in m_objAccess. Of these, only the
 * constructors also run the query, so Reload must be called afterwards to see a change. Reload
 * clears the list and creates one entity per returned row through Add, which also records each
 * ID's position in m_dicIndex so Lookup can find an item without a scan. Removing an item deletes
 * its record and rebuilds that index.
 */
namespace IXLEVEX
{
  using System.Data;
  using System.Collections.Generic;
  using System.Diagnostics;

  /// <summary>
  /// Add, AddRange, Clear and Remove are declared with new, so calls made through a
  /// List&lt;CExportBatchLastShift&gt; or interface reference reach the base methods and leave
  /// m_dicIndex unchanged.
  /// </summary>
  public class CExportBatchLastShiftList : List<CExportBatchLastShift>
  {
    /// <summary>
    /// Runs the SELECT and keeps its result table, which GetDataTable returns and Reload reads row
    /// by row.
    /// </summary>
    private CAccess m_objAccess;
    /// <summary>
    /// Each entry is a finished condition built by AddFilter from a field name, an operator and a
    /// formatted value; entries are only ever added, never removed.
    /// </summary>
    private List<string> m_strFilters;
    /// <summary>
    /// While this is Fields.None, SetSelectSQL adds no ORDER BY clause.
    /// </summary>
    private CExportBatchLastShift.Fields m_eOrderBy;
    private bool m_blnOrderDesc;
    /// <summary>
    /// Maps ExportBatchLastShiftID to its position in the list; it is filled through Add, rebuilt
    /// after a removal and cleared on every reload.
    /// </summary>
    private Dictionary<int, int> m_dicIndex;
    /// <summary>
    /// -1 means no parent filter; only the FilterBy constructor sets another value, and
    /// SetSelectSQL tests it with &gt; -1, so an ID of 0 still filters.
    /// </summary>
    private int m_intID;
    private FilterBy m_eFilterBy;

    [DebuggerNonUserCode()]
    public bool OrderByDescending
    {
      get { return m_blnOrderDesc; }
      set
      {
        m_blnOrderDesc = value;
        // Rebuilds the SQL but does not run it; the list keeps its current order until Reload is
        // called.
        SetSelectSQL();
      }
    }

    [DebuggerNonUserCode()]
    public CExportBatchLastShift.Fields OrderBy
    {
      get { return m_eOrderBy; }
      set
      {
        m_eOrderBy = value;
        SetSelectSQL();
      }
    }

    [DebuggerNonUserCode()]
    public int GetID
    {
      get { return m_intID; }
    }

    [DebuggerNonUserCode()]
    public FilterBy GetFilterBy
    {
      get { return m_eFilterBy; }
    }

    [DebuggerNonUserCode()]
    public DataTable GetDataTable
    {
      // Returns the table from the last query CAccess ran, not the current list contents;
      // Reload(DataTable) does not change it.
      get { return m_objAccess.GetDataTable(); }
    }

    /// <summary>
    /// Loads the whole table at once, since no filter, ID or order is set yet.
    /// </summary>
    public CExportBatchLastShiftList()
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      m_intID = -1;
      SetSelectSQL();
      Reload();
    }

    public CExportBatchLastShiftList(bool blnReload)
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      m_intID = -1;
      SetSelectSQL();
      // With false the list stays empty, so filters and order can be set first and loaded with a
      // single Reload.
      if (blnReload) Reload();
    }

    public CExportBatchLastShiftList(string strSelectSQL)
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      // The given SQL is used as is, but any later AddFilter, OrderBy or OrderByDescending call
      // runs SetSelectSQL and replaces it with the generated table query.
      m_objAccess.SelectSQL = strSelectSQL;
      m_intID = -1;
      Reload();
    }

    public CExportBatchLastShiftList(FilterBy eFilterBy, int intID)
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      // For example FilterBy.ExportBatch with 7 selects rows WHERE ExportBatchID = 7.
      m_intID = intID;
      m_eFilterBy = eFilterBy;
      SetSelectSQL();
      Reload();
    }

    /// <summary>
    /// Runs the query on a fresh CAccess and builds an entity from row 0 only; other rows are
    /// ignored, and no rows gives null.
    /// </summary>
    public static CExportBatchLastShift FirstOrNull(string selectQuery)
    {
      CAccess access = new CAccess();
      access.ExecuteSelect(selectQuery);
      if (access.RowCount > 0)
      {
        CExportBatchLastShift item = new CExportBatchLastShift();
        item.Load(access.GetDataTable(), 0);
        return item;
      }
      else
      {
        return null;
      }
    }

    public static CExportBatchLastShift FirstOrNew(string selectQuery)
    {
      CExportBatchLastShift item = FirstOrNull(selectQuery);
      if (item != null)
      {
        return item;
      }
      else
      {
        return new CExportBatchLastShift();
      }
    }

    /// <summary>
    /// AddFilter conditions are joined with AND, together with the FilterBy/ID pair when one is
    /// set; with neither, the whole table is selected.
    /// </summary>
    private void SetSelectSQL()
    {
      if (m_strFilters.Count > 0)
      {
        string[] strArray = new string[m_strFilters.Count];
        m_strFilters.CopyTo(strArray);
        // With ID 4 under FilterBy.ExportBatch and two filters F1 and F2, this gives WHERE
        // ExportBatchID = 4 AND F1 AND F2.
        m_objAccess.SelectSQL = ("SELECT * FROM [tblExportBatchLastShift] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strArray));
      }
      else if (m_intID > -1)
      {
        m_objAccess.SelectSQL = ("SELECT * FROM [tblExportBatchLastShift] WHERE " + m_eFilterBy + "ID = " + m_intID);
      }
      else
      {
        m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchLastShift]";
      }
      // Both the ORDER BY step and the DESC step test for Fields.None, so DESC is never added
      // without an ORDER BY.
      if (m_eOrderBy != CExportBatchLastShift.Fields.None)
      {
        m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
      }
      if (m_blnOrderDesc && m_eOrderBy != CExportBatchLastShift.Fields.None)
      {
        m_objAccess.SelectSQL += " DESC";
      }
    }

    [DebuggerNonUserCode()]
    public void AddFilter(CExportBatchLastShift.Fields objField, FieldComparer objCompareMethod)
    {
      // Passing "" sends the value through the string branch as ''; the IsNull and IsNotNull
      // conditions do not use it.
      AddFilter(objField, objCompareMethod, "");
      SetSelectSQL();
    }

    [DebuggerNonUserCode()]
    public void AddFilter(CExportBatchLastShift.Fields objField, FieldComparer objCompareMethod, object objValue)
    {
      string text;
      // These are exact type checks, so a long, decimal or other non-int number falls to the
      // string branch and is quoted; a null value throws at GetType.
      if (objValue.GetType() == typeof(int))
      {
        text = objValue.ToString();
      }
      else if (objValue.GetType() == typeof(System.DateTime))
      {
        text = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
      }
      else if (objValue.GetType() == typeof(bool))
      {
        text = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
      }
      else
      {
        CEncoder objEncoder = new CEncoder();
        // Other values are encoded by CEncoder and quoted; for the LIKE comparers the % signs are
        // added outside the encoded text.
        switch (objCompareMethod)
        {
          case FieldComparer.StartsWith:
            text = string.Format("'{0}%'", objEncoder.Encode(objValue.ToString()));
            break;
          case FieldComparer.EndsWith:
            text = string.Format("'%{0}'", objEncoder.Encode(objValue.ToString()));
            break;
          case FieldComparer.Contains:
            text = string.Format("'%{0}%'", objEncoder.Encode(objValue.ToString()));
            break;
          default:
            text = string.Format("'{0}'", objEncoder.Encode(objValue.ToString()));
            break;
        }
      }
      // The field goes in by its enum name without brackets, and a comparer not listed here adds
      // no condition. Each call appends, so several conditions on one field all apply together
      // with AND.
      switch (objCompareMethod)
      {
        case FieldComparer.Equal:
          m_strFilters.Add(objField + " = " + text);
          break;
        case FieldComparer.NotEqual:
          m_strFilters.Add(objField + " != " + text);
          break;
        case FieldComparer.Greater:
          m_strFilters.Add(objField + " > " + text);
          break;
        case FieldComparer.GreaterOrEqual:
          m_strFilters.Add(objField + " >= " + text);
          break;
        case FieldComparer.Smaller:
          m_strFilters.Add(objField + " < " + text);
          break;
        case FieldComparer.SmallerOrEqual:
          m_strFilters.Add(objField + " <= " + text);
          break;
        case FieldComparer.IsNull:
          m_strFilters.Add(objField + " IS NULL");
          break;
        case FieldComparer.IsNotNull:
          m_strFilters.Add(objField + " IS NOT NULL");
          break;
        case FieldComparer.StartsWith:
          m_strFilters.Add(objField + " LIKE " + text);
          break;
        case FieldComparer.EndsWith:
          m_strFilters.Add(objField + " LIKE " + text);
          break;
        case FieldComparer.Contains:
          m_strFilters.Add(objField + " LIKE " + text);
          break;
      }
      SetSelectSQL();
    }

    [DebuggerNonUserCode()]
    public void Reload()
    {
      // The stored SQL runs before the list is cleared, so the new rows replace every old item and
      // index entry.
      m_objAccess.ExecuteSelect();
      Clear();
      m_dicIndex.Clear();
      if (m_objAccess.RowCount > 0)
      {
        for (int i = 0; i < m_objAccess.RowCount; i++)
        {
          CExportBatchLastShift item = new CExportBatchLastShift();
          item.Load(m_objAccess.GetDataTable(), i);
          Add(item);
        }
      }
    }

    [DebuggerNonUserCode()]
    public void Reload(DataTable dt)
    {
      // Fills the list from a caller-supplied table; the stored SQL and GetDataTable are left as
      // they were.
      Clear();
      m_dicIndex.Clear();
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        CExportBatchLastShift item = new CExportBatchLastShift();
        item.Load(dt, i);
        Add(item);
      }
    }

    /// <summary>
    /// Clears the index with the list, so no old position is looked up.
    /// </summary>
    public new void Clear()
    {
        base.Clear();
        m_dicIndex.Clear();
    }

    public CExportBatchLastShift Lookup(int iID)
    {
      // An unknown ID gives a new blank entity, never null.
      if (m_dicIndex.ContainsKey(iID))
      {
        return this[m_dicIndex[iID]];
      }
      else
      {
        return new CExportBatchLastShift();
      }
    }

    public new void Add(CExportBatchLastShift objExportBatchLastShift)
    {
      base.Add(objExportBatchLastShift);
      // When two items share an ID, the index keeps the first one's position, so Lookup returns
      // the earlier item.
      if (!m_dicIndex.ContainsKey(objExportBatchLastShift.ExportBatchLastShiftID))
      {
        m_dicIndex.Add(objExportBatchLastShift.ExportBatchLastShiftID, base.Count - 1);
      }
    }

    public new void AddRange(IEnumerable<CExportBatchLastShift> collection)
    {
      foreach (CExportBatchLastShift clsItem in collection)
      {
        Add(clsItem);
      }
    }

    public void Delete(int intExportBatchLastShiftID)
    {
      Remove(intExportBatchLastShiftID);
    }

    public void Remove(int intExportBatchLastShiftID)
    {
      // Iterates over a copy from ToArray because Remove changes the list; every item with the ID
      // is removed and each one is deleted.
      foreach (CExportBatchLastShift item in ToArray())
      {
        if (item.ExportBatchLastShiftID == intExportBatchLastShiftID)
        {
          Remove(item);
        }
      }
    }

    /// <summary>
    /// The record is deleted in the database only if it was in this list. Positions held in the
    /// index are rebuilt after a removal.
    /// </summary>
    public new void Remove(CExportBatchLastShift objExportBatchLastShift)
    {
      if (base.Remove(objExportBatchLastShift))
      {
        m_dicIndex.Clear();
        // Items after the removed one move down by one position: with IDs 10, 20 and 30 at 0, 1
        // and 2, removing 20 leaves 30 at position 1.
        for (int i = 0; i < base.Count; i++)
        {
          if (!m_dicIndex.ContainsKey(this[i].ExportBatchLastShiftID))
          {
            m_dicIndex.Add(this[i].ExportBatchLastShiftID, i);
          }
        }
        objExportBatchLastShift.Delete();
      }
    }

    /// <summary>
    /// The chosen value's name plus "ID" is used as the filter column, so ExportBatchColumn gives
    /// ExportBatchColumnID.
    /// </summary>
    public enum FilterBy : int
    {
      ExportBatch = 0,
      ExportBatchColumn = 1,
    }
  }
}
