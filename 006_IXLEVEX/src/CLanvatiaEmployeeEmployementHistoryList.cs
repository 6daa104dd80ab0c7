/*
 * Loads employment history records into a list from a SQL select that is rebuilt whenever filters
 * or ordering change. It also keeps a dictionary from record ID to list position so Lookup avoids
 * a scan. Constructors and the OrderBy, OrderByDescending and AddFilter members all go through
 * SetSelectSQL, which writes the query into the shared CAccess object. Reload then executes that
 * query and refills the list through Add, which maintains the index. Changing the query does not
 * reload, so callers must call Reload afterwards to see the new rows. Removal goes through
 * Remove(record), which also calls Delete on that record and rebuilds the index.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace IXLEVEX
{
	/// <summary>
	/// List of employment history records from tblLanvatiaEmployeeEmployementHistory, optionally
	/// restricted to one parent record, with an ID-to-position index for Lookup.
	/// </summary>
	public class CLanvatiaEmployeeEmployementHistoryList : List<CLanvatiaEmployeeEmployementHistory>
	{
	/// <summary>
	/// Each member name plus "ID" forms the parent key column, e.g. LanvatiaEmployee gives
	/// LanvatiaEmployeeID.
	/// </summary>
	public enum FilterBy
	{
		LanvatiaEmployee,
	}
	/// <summary>
	/// Holds the current SelectSQL and the last result table, and is shared by SetSelectSQL, Reload
	/// and GetDataTable.
	/// </summary>
	private CAccess m_objAccess;
	/// <summary>
	/// Conditions built by AddFilter are kept as SQL fragments and joined with AND on each rebuild.
	/// </summary>
	private List<string> m_strFilters;
	private CLanvatiaEmployeeEmployementHistory.Fields m_eOrderBy;
	private bool m_blnOrderDesc;
	/// <summary>
	/// Maps a record ID to its position in the list; when IDs repeat, only the first position is
	/// kept.
	/// </summary>
	private Dictionary<int,int> m_dicIndex;
	/// <summary>
	/// Parent key value: -1, set by the unfiltered constructors, or any other negative value leaves
	/// out the parent condition, while 0 or more adds it.
	/// </summary>
	private int m_intID;
	private FilterBy m_eFilterBy;
	[System.Diagnostics.DebuggerNonUserCode()]
	public bool OrderByDescending
	{
		get{return m_blnOrderDesc;}
		// Setting this rebuilds the SQL but does not reload, and DESC takes effect only when
		// OrderBy is not None.
		set{
			m_blnOrderDesc = value;
			this.SetSelectSQL();
		}
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public CLanvatiaEmployeeEmployementHistory.Fields OrderBy
	{
		get{return m_eOrderBy;}
		set{
			m_eOrderBy = value;
			this.SetSelectSQL();
		}
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public int GetID
	{
		get{return m_intID;}
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public FilterBy GetFilterBy
	{
		get{return m_eFilterBy;}
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public DataTable GetDataTable
	{
		get
		{
			return m_objAccess.GetDataTable();
		}
	}
	public CLanvatiaEmployeeEmployementHistoryList()
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		// -1 tells SetSelectSQL to add no parent condition.
		m_intID = -1;
		this.SetSelectSQL();
		this.Reload();
	}
	/// <summary>
	/// Builds the query but loads only when blnReload is true, so filters and ordering can be set
	/// before the first Reload.
	/// </summary>
	public CLanvatiaEmployeeEmployementHistoryList(bool blnReload)
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		m_intID = -1;
		this.SetSelectSQL();
		if(blnReload) this.Reload();
	}
	public CLanvatiaEmployeeEmployementHistoryList(string strSelectSQL)
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		// The given SQL is used as is; a later OrderBy, OrderByDescending or AddFilter call
		// rebuilds SelectSQL from the table name and replaces this text.
		m_objAccess.SelectSQL = strSelectSQL;
		m_intID = -1;
		Reload();
	}
	/// <summary>
	/// Loads only records whose parent key equals intID, e.g. (LanvatiaEmployee, 7) gives WHERE
	/// LanvatiaEmployeeID = 7.
	/// </summary>
	public CLanvatiaEmployeeEmployementHistoryList(FilterBy eFilterBy, int intID)
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		m_intID = intID;
		m_eFilterBy = eFilterBy;
		this.SetSelectSQL();
		this.Reload();
	}
	/// <summary>
	/// Runs selectQuery on a separate CAccess, leaving any list's own query and results untouched,
	/// and loads only row 0; returns null when there are no rows.
	/// </summary>
	public static CLanvatiaEmployeeEmployementHistory FirstOrNull(string selectQuery){
		var p=new CAccess();
		p.ExecuteSelect(selectQuery);
		if (p.RowCount > 0)
		{
			var c = new CLanvatiaEmployeeEmployementHistory();
			c.Load (p.GetDataTable(), 0);
			return c;
		}
		else 
		{
			return null;
		}
	}
	/// <summary>
	/// Returns a new, unloaded record when the query has no rows, so the result is never null.
	/// </summary>
	public static CLanvatiaEmployeeEmployementHistory FirstOrNew(string selectQuery){
		var objCLanvatiaEmployeeEmployementHistory = CLanvatiaEmployeeEmployementHistoryList.FirstOrNull (selectQuery);
		if (objCLanvatiaEmployeeEmployementHistory!=null){
		return objCLanvatiaEmployeeEmployementHistory;
		}else{
		return new CLanvatiaEmployeeEmployementHistory();
		}
	}
	/// <summary>
	/// Explicit filters are joined with AND, together with the parent condition when one is
	/// set.
	/// </summary>
	private void SetSelectSQL()
	{
		if(m_strFilters.Count > 0)
		{
			string[] strFilters = new string[m_strFilters.Count];
			m_strFilters.CopyTo(strFilters);
			// Example: parent 7 with one filter gives "... WHERE LanvatiaEmployeeID = 7 AND "
			// followed by that filter, where the prefix is the enum member's string form.
			m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeEmployementHistory] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ",strFilters);
		}
		else if(m_intID > -1)
		{
			m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeEmployementHistory] WHERE " + m_eFilterBy + "ID = " + m_intID;
		}
		else
		{
			m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeEmployementHistory]";
		}
		// Enum member names become bracketed column names; with None the query stays unordered and
		// OrderByDescending has no effect.
		if(m_eOrderBy != CLanvatiaEmployeeEmployementHistory.Fields.None) {
			m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
		}
		if(m_blnOrderDesc && m_eOrderBy != CLanvatiaEmployeeEmployementHistory.Fields.None) m_objAccess.SelectSQL += " DESC";
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void AddFilter(CLanvatiaEmployeeEmployementHistory.Fields objField,FieldComparer objCompareMethod)
	{
		// Passes String.Empty, which is not an int, DateTime or bool, so it takes the
		// quoted-string path; only IsNull and IsNotNull ignore that value, and other comparers
		// compare against ''.
		this.AddFilter(objField,objCompareMethod,String.Empty);
		SetSelectSQL();
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void AddFilter(CLanvatiaEmployeeEmployementHistory.Fields objField,FieldComparer objCompareMethod,object objValue)
	{
		string strValue;
		// Types are matched exactly, so a long or decimal falls through to the quoted-string
		// branch, and a null objValue throws NullReferenceException here.
		if (objValue.GetType() == typeof(int))
		{
			strValue = objValue.ToString();
		}
		else if (objValue.GetType() == typeof(DateTime))
		{
			strValue = string.Format("'{0}'",m_objAccess.GetValidDateTimeString((DateTime) objValue));
		}
		else if (objValue.GetType() == typeof(bool))
		{
			strValue = string.Format("{0}",CAccess.GetBooleanString((bool) objValue));
		}
		else
		{
			// Text is passed through CEncoder before quoting, and the LIKE comparers get %
			// wildcards; for example, Contains with a value that encodes to ab gives '%ab%'.
			switch (objCompareMethod)
			{
				case FieldComparer.StartsWith:
					strValue = string.Format("'{0}%'",new CEncoder().Encode(objValue.ToString()));
					break;
				case FieldComparer.EndsWith:
					strValue = string.Format("'%{0}'",new CEncoder().Encode(objValue.ToString()));
					break;
				case FieldComparer.Contains:
					strValue = string.Format("'%{0}%'",new CEncoder().Encode(objValue.ToString()));
					break;
				default:
					strValue = string.Format("'{0}'",new CEncoder().Encode(objValue.ToString()));
					break;
			}
		}
		// Each call appends one condition, so repeated calls narrow the results with AND; a
		// comparer not listed here adds nothing, though the SQL is still rebuilt.
		switch (objCompareMethod)
		{
			case FieldComparer.Equal:
				m_strFilters.Add(objField + " = " + strValue);
				break;
			case FieldComparer.NotEqual:
				m_strFilters.Add(objField + " != " + strValue);
				break;
			case FieldComparer.Greater:
				m_strFilters.Add(objField + " > " + strValue);
				break;
			case FieldComparer.GreaterOrEqual:
				m_strFilters.Add(objField + " >= " + strValue);
				break;
			case FieldComparer.Smaller:
				m_strFilters.Add(objField + " < " + strValue);
				break;
			case FieldComparer.SmallerOrEqual:
				m_strFilters.Add(objField + " <= " + strValue);
				break;
			case FieldComparer.IsNull:
				m_strFilters.Add(objField + " IS NULL");
				break;
			case FieldComparer.IsNotNull:
				m_strFilters.Add(objField + " IS NOT NULL");
				break;
			case FieldComparer.StartsWith:
				m_strFilters.Add(objField + " LIKE " + strValue);
				break;
			case FieldComparer.EndsWith:
				m_strFilters.Add(objField + " LIKE " + strValue);
				break;
			case FieldComparer.Contains:
				m_strFilters.Add(objField + " LIKE " + strValue);
				break;
		}
		// This only rebuilds the SQL; call Reload to fetch the matching rows.
		SetSelectSQL();
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void Reload()
	{
		// Executes the select held in m_objAccess, then replaces the contents, loading every row
		// through Add so the index is rebuilt in row order.
		m_objAccess.ExecuteSelect();
		this.Clear();
		m_dicIndex.Clear();
		if(m_objAccess.RowCount > 0)
		{
			for(int i=0; i<m_objAccess.RowCount; i++)
			{
				var objLanvatiaEmployeeEmployementHistory = new CLanvatiaEmployeeEmployementHistory();
				objLanvatiaEmployeeEmployementHistory.Load(m_objAccess.GetDataTable(), i);
				this.Add(objLanvatiaEmployeeEmployementHistory);
			}
		}
	}
	/// <summary>
	/// Refills from a table supplied by the caller without running a query, leaving m_objAccess and
	/// its SelectSQL as they were.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public void Reload(DataTable dt)
	{
		this.Clear();
		m_dicIndex.Clear();
		for(int i=0; i<dt.Rows.Count; i++)
		{
			var objLanvatiaEmployeeEmployementHistory = new CLanvatiaEmployeeEmployementHistory();
			objLanvatiaEmployeeEmployementHistory.Load(dt, i);
			this.Add(objLanvatiaEmployeeEmployementHistory);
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

	/// <summary>
	/// Returns a new empty record, not null, when the ID is not in the index, so a miss shows as a
	/// fresh record.
	/// </summary>
	public CLanvatiaEmployeeEmployementHistory Lookup(int iID)
	{
		if(m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
		return new CLanvatiaEmployeeEmployementHistory();
	}
	public new void Add(CLanvatiaEmployeeEmployementHistory objLanvatiaEmployeeEmployementHistory)
	{
		base.Add(objLanvatiaEmployeeEmployementHistory);
		// The position is Count-1 after the base add, and a duplicate ID keeps pointing at the
		// earlier record.
		if(!m_dicIndex.ContainsKey(objLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeEmployementHistoryID)) m_dicIndex.Add(objLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeEmployementHistoryID,base.Count-1);
	}
	/// <summary>
	/// Goes through this class's Add for each item so every one is indexed, which the base AddRange
	/// would not do.
	/// </summary>
	public new void AddRange(IEnumerable<CLanvatiaEmployeeEmployementHistory> collection)
	{
		foreach(CLanvatiaEmployeeEmployementHistory objItem in collection)
		{
			this.Add(objItem);
		}
	}
	/// <summary>
	/// Same effect as Remove(int): matching records leave the list and have Delete called on them.
	/// </summary>
	public void Delete(int intLanvatiaEmployeeEmployementHistoryID)
	{
		this.Remove(intLanvatiaEmployeeEmployementHistoryID);
	}
	public void Remove(int intLanvatiaEmployeeEmployementHistoryID)
	{
		// Iterates a snapshot because Remove changes the list during the loop, so every record
		// with a matching ID is removed and deleted.
		foreach(CLanvatiaEmployeeEmployementHistory objItem in this.ToArray())
		{
			if(objItem.LanvatiaEmployeeEmployementHistoryID == intLanvatiaEmployeeEmployementHistoryID)
			{
				this.Remove(objItem);
			}
		}
	}
	public new void Remove(CLanvatiaEmployeeEmployementHistory objLanvatiaEmployeeEmployementHistory)
	{
		if(base.Remove(objLanvatiaEmployeeEmployementHistory))
		{
			// Delete runs only after the record has actually left the list; a record not in the
			// list is neither deleted nor reindexed.
			objLanvatiaEmployeeEmployementHistory.Delete();
			// Positions after the removed item shift down by one, so the index is rebuilt; for
			// example, with IDs 10, 20 and 30 at positions 0, 1 and 2, removing 20 leaves 30 at
			// position 1.
			m_dicIndex.Clear();
			for(int i=0; i<base.Count; i++)
			{
				if(!m_dicIndex.ContainsKey(this[i].LanvatiaEmployeeEmployementHistoryID)) m_dicIndex.Add(this[i].LanvatiaEmployeeEmployementHistoryID,i);
			}
		}
	}
}
}
