/*
 * Loads rows of tblLanvatiaFileLog into a list of CLanvatiaFileLog records through a CAccess
 * object, which holds the SELECT text and its result table. The constructors, AddFilter and the
 * OrderBy properties all rebuild that text through SetSelectSQL, and Reload runs it and refills
 * the list. An index from record ID to list position is kept by Add, rebuilt by Remove and used by
 * Lookup. Removing a record from the list also calls Delete on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using IXLEVEX;


namespace IXLEVEX
{
	/// <summary>
	/// Keeps the loaded records plus an index from LanvatiaFileLogID to list position. Only Add and
	/// AddRange fill the index; Remove rebuilds it.
	/// </summary>
	public class CLanvatiaFileLogList : List<CLanvatiaFileLog>
	{
   	public enum FilterBy { LanvatiaFile, LanvatiaUser }
   
    private CAccess m_objAccess;
    private List<string> m_strFilters;
    private CLanvatiaFileLog.Fields m_eOrderBy;
    private bool m_blnOrderDesc = false;
    private Dictionary<int, int> m_dicIndex; //key is LanvatiaFileLogID index is list index
    /// <summary>
    /// -1 means no ID filter, since SetSelectSQL adds the ID clause only when this value is above
    /// -1.
    /// </summary>
    private int m_intID = -1;
    private FilterBy m_eFilterBy;

    public bool OrderByDescending { get { return m_blnOrderDesc; } set { m_blnOrderDesc = value; SetSelectSQL(); } }
    public CLanvatiaFileLog.Fields OrderBy { get { return m_eOrderBy; } set { m_eOrderBy = value; SetSelectSQL(); } }
    public int GetID { get { return m_intID; } }
    public FilterBy GetFilterBy { get { return m_eFilterBy; } }
    public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); }  }

    public CLanvatiaFileLogList()
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      SetSelectSQL();
      Reload();
    }
    public CLanvatiaFileLogList(bool blnReload)
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      SetSelectSQL();
      if (blnReload)
      {
        Reload();
      }
    }
    /// <summary>
    /// SetSelectSQL is not called here, so the given query runs as it is. Setting OrderBy or
    /// OrderByDescending, or adding a filter later, replaces it with a generated query on
    /// tblLanvatiaFileLog.
    /// </summary>
    public CLanvatiaFileLogList(string strSelectSQL)
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      m_objAccess.SelectSQL = strSelectSQL;
    	Reload();
    }
    /// <summary>
    /// Selects and loads right away. For example, FilterBy.LanvatiaFile with 12 loads the rows
    /// where LanvatiaFileID = 12.
    /// </summary>
    public CLanvatiaFileLogList(FilterBy eFilterBy, int intID)
    {
      m_objAccess = new CAccess();
      m_strFilters = new List<string>();
      m_dicIndex = new Dictionary<int, int>();
      m_intID = intID;
      m_eFilterBy = eFilterBy;
      SetSelectSQL();
    	Reload();
    }
    /// <summary>
    /// Loads only the first row of the result, and returns null when the query returns no rows.
    /// </summary>
    public static CLanvatiaFileLog FirstOrNull(string selectQuery)
    {
      CAccess objAccess = new CAccess();
      objAccess.ExecuteSelect(selectQuery);
      if (objAccess.RowCount > 0)
      {
        CLanvatiaFileLog objLanvatiaFileLog = new CLanvatiaFileLog();
        objLanvatiaFileLog.Load(objAccess.GetDataTable(), 0);
        return objLanvatiaFileLog;
      }
      return null;
    }
    public static CLanvatiaFileLog FirstOrNew(string selectQuery)
    {
      CLanvatiaFileLog objLanvatiaFileLog = FirstOrNull(selectQuery);
      if (objLanvatiaFileLog != null)
      {
        return objLanvatiaFileLog;
      }
      return new CLanvatiaFileLog();
    }
    /// <summary>
    /// Added filters are joined with AND, together with the ID filter when m_intID is set.
    /// </summary>
    private void SetSelectSQL()
    {
      if (m_strFilters.Count > 0)
      {
        string[] strSQLClause = new string[m_strFilters.Count];
        m_strFilters.CopyTo(strSQLClause);
        // The ID clause comes first. For example, LanvatiaUser 7 plus one filter gives WHERE
        // LanvatiaUserID = 7 AND followed by that filter.
        m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileLog] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strSQLClause);
      }
      else
      {
        // Builds the column name from the enum name plus "ID". For example, LanvatiaUser with ID 7
        // gives "LanvatiaUserID = 7".
        if (m_intID > -1)
        {
          m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileLog] WHERE " + m_eFilterBy + "ID = " + m_intID;
        }
        else
        {
          m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileLog]";
        }
      }
      // The default enum value stands for no ordering, so that field cannot be used as a sort
      // column here.
      if (m_eOrderBy != default(CLanvatiaFileLog.Fields))
      {
        m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
      }
      // DESC is only valid after ORDER BY, so with the default OrderBy it is left out.
      if (m_blnOrderDesc == true && m_eOrderBy != default(CLanvatiaFileLog.Fields))
      {
        m_objAccess.SelectSQL += " DESC";
      }
    }
    public void AddFilter(CLanvatiaFileLog.Fields objField, FieldComparer objCompareMethod)
    {
      // Passes an empty string as the value, which suits IsNull and IsNotNull because they ignore
      // the value.
      AddFilter(objField, objCompareMethod, "");
      SetSelectSQL();
    }
    /// <summary>
    /// Formats the value by its runtime type and then appends one condition to the filter list.
    /// objValue must not be null, since its type is read first. Ints go in unquoted, and DateTime
    /// values and other text go in quotes. For StartsWith, EndsWith and Contains the encoded text
    /// gets % wildcards, so Contains gives '%text%'.
    /// </summary>
    public void AddFilter(CLanvatiaFileLog.Fields objField, FieldComparer objCompareMethod, object objValue)
    {
      string strField;
      if (objValue.GetType() == typeof(int))
      {
        strField = objValue.ToString();
      }
      else if (objValue.GetType() == typeof(DateTime))
      {
        strField = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
      }
      else if (objValue.GetType() == typeof(bool))
      {
        strField = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
      }
      else
      {
        switch (objCompareMethod)
        {
          case FieldComparer.StartsWith:
            strField = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
            break;
          case FieldComparer.EndsWith:
            strField = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
            break;
          case FieldComparer.Contains:
            strField = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
            break;
          default:
            strField = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
            break;
        }
      }
      // IsNull and IsNotNull ignore strField. A comparer not listed here adds no condition, but
      // the SQL is still rebuilt.
      switch (objCompareMethod)
      {
        case FieldComparer.Equal:
          m_strFilters.Add(objField + " = " + strField);
          break;
        case FieldComparer.NotEqual:
          m_strFilters.Add(objField + " != " + strField);
          break;
        case FieldComparer.Greater:
          m_strFilters.Add(objField + " > " + strField);
          break;
        case FieldComparer.GreaterOrEqual:
          m_strFilters.Add(objField + " >= " + strField);
          break;
        case FieldComparer.Smaller:
          m_strFilters.Add(objField + " < " + strField);
          break;
        case FieldComparer.SmallerOrEqual:
          m_strFilters.Add(objField + " <= " + strField);
          break;
        case FieldComparer.IsNull:
          m_strFilters.Add(objField + " IS NULL");
          break;
        case FieldComparer.IsNotNull:
          m_strFilters.Add(objField + " IS NOT NULL");
          break;
        case FieldComparer.StartsWith:
          m_strFilters.Add(objField + " LIKE " + strField);
          break;
        case FieldComparer.EndsWith:
          m_strFilters.Add(objField + " LIKE " + strField);
          break;
        case FieldComparer.Contains:
          m_strFilters.Add(objField + " LIKE " + strField);
          break;
      }
      SetSelectSQL();
    }
   
    public void Reload()
    {
    	// Runs the current SelectSQL before clearing, so the list keeps the row order of the query
    	// result.
    	m_objAccess.ExecuteSelect();
      Clear();
      m_dicIndex.Clear();
      if (m_objAccess.RowCount > 0)
      {
        for (int intX = 0; intX < m_objAccess.RowCount; intX++)
        {
        	CLanvatiaFileLog objLanvatiaFileLog = new CLanvatiaFileLog();
      		objLanvatiaFileLog.Load(m_objAccess.GetDataTable(), intX);
       		this.Add(objLanvatiaFileLog);
      	}
      }
    }
    /// <summary>
    /// Fills the list from the given table without running a query, and leaves the stored SelectSQL
    /// unchanged.
    /// </summary>
    public void Reload(DataTable dt)
    {
      Clear();
      m_dicIndex.Clear();
      for (int intX = 0; intX < dt.Rows.Count; intX++)
      {
        CLanvatiaFileLog objLanvatiaFileLog = new CLanvatiaFileLog();
        objLanvatiaFileLog.Load(dt, intX);
        this.Add(objLanvatiaFileLog);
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

    public CLanvatiaFileLog Lookup(int iID)
    {
      // An unknown ID gives a new empty record rather than null.
      return m_dicIndex.ContainsKey(iID) ? this[m_dicIndex[iID]] : new CLanvatiaFileLog();
    }
    /// <summary>
    /// Hides List.Add without override. Calls made through a List&lt;CLanvatiaFileLog&gt; reference
    /// skip the index.
    /// </summary>
    public void Add(CLanvatiaFileLog objLanvatiaFileLog)
    {
      base.Add(objLanvatiaFileLog);
      // With duplicate IDs, the index keeps the position of the first one added.
      if (!m_dicIndex.ContainsKey(objLanvatiaFileLog.LanvatiaFileLogID))
      {
        m_dicIndex.Add(objLanvatiaFileLog.LanvatiaFileLogID, this.Count - 1);
      }
    }
    public new void AddRange(IEnumerable<CLanvatiaFileLog> collection)
    {
      foreach (CLanvatiaFileLog objLanvatiaFileLog in collection)
      {
        this.Add(objLanvatiaFileLog);
      }
    }
    public void Delete(int intLanvatiaFileLogID)
    {
      this.Remove(intLanvatiaFileLogID);
    }
    public void Remove(int intLanvatiaFileLogID)
    {
      // Iterates over a copy because changing a List while enumerating it throws. Every record
      // with the matching ID is removed and deleted.
      foreach (CLanvatiaFileLog objLanvatiaFileLog in new List<CLanvatiaFileLog>(this))
      {
        if (objLanvatiaFileLog.LanvatiaFileLogID == intLanvatiaFileLogID)
        {
          this.Remove(objLanvatiaFileLog);
        }
      }
    }
    /// <summary>
    /// Deletes the record only when it was actually in this list. The index is rebuilt from the
    /// remaining records.
    /// </summary>
    public void Remove(CLanvatiaFileLog objLanvatiaFileLog)
    {
      if (base.Remove(objLanvatiaFileLog))
      {
        m_dicIndex.Clear();
        // Positions after the removed item shift down by one, so every entry is rebuilt rather
        // than patched.
        for (int intX = 0; intX < this.Count; intX++)
        {
          if (!m_dicIndex.ContainsKey(this[intX].LanvatiaFileLogID))
          {
            m_dicIndex.Add(this[intX].LanvatiaFileLogID, intX);
          }
        }
       	objLanvatiaFileLog.Delete(); 
     	}
    }
 }
}
