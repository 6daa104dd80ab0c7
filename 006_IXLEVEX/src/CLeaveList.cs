/*
 * Loads leave records from tblLeave into a list, optionally limited to one parent key chosen from
 * three FilterBy kinds. SetSelectSQL folds the parent key, AddFilter conditions and ordering into
 * one SQL select. The query text lives in a CAccess instance and is rebuilt on every filter or
 * ordering change. Reload runs it and refills the list through Add, which keeps a
 * leave-ID-to-position dictionary for Lookup. Remove(CLeave) both calls Delete on the record and
 * reindexes the remaining items.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace IXLEVEX
{
	public class CLeaveList : List<CLeave>
	{
	/// <summary>
	/// The chosen member name plus "ID" becomes the parent key column; for example, ReasonCode
	/// gives ReasonCodeID.
	/// </summary>
	public enum FilterBy
	{
		LeaveType,
		ReasonCode,
		LanvatiaEmployee,
	}
	private CAccess m_objAccess;
	private List<string> m_strFilters;
	private CLeave.Fields m_eOrderBy;
	private bool m_blnOrderDesc;
	private Dictionary<int,int> m_dicIndex;
	/// <summary>
	/// Parent key value used with m_eFilterBy, where any value below 0 drops the parent condition.
	/// </summary>
	private int m_intID;
	private FilterBy m_eFilterBy;
	[System.Diagnostics.DebuggerNonUserCode()]
	public bool OrderByDescending
	{
		get{return m_blnOrderDesc;}
		set{
			m_blnOrderDesc = value;
			this.SetSelectSQL();
		}
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public CLeave.Fields OrderBy
	{
		get{return m_eOrderBy;}
		set{
			m_eOrderBy = value;
			// Only rebuilds the SQL, so the list still holds the rows from the last Reload.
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
	public CLeaveList()
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		m_intID = -1;
		this.SetSelectSQL();
		this.Reload();
	}
	/// <summary>
	/// Lets callers add filters or ordering before the first query runs.
	/// </summary>
	public CLeaveList(bool blnReload)
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		m_intID = -1;
		this.SetSelectSQL();
		if(blnReload) this.Reload();
	}
	public CLeaveList(string strSelectSQL)
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		// Custom SQL is kept until OrderBy, OrderByDescending or AddFilter rebuilds it from
		// tblLeave.
		m_objAccess.SelectSQL = strSelectSQL;
		m_intID = -1;
		Reload();
	}
	/// <summary>
	/// For example, (LeaveType, 3) gives "... WHERE LeaveTypeID = 3"; an intID of 0 is accepted,
	/// and only negative values drop the condition.
	/// </summary>
	public CLeaveList(FilterBy eFilterBy, int intID)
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
	/// Uses its own CAccess and loads only the first row of selectQuery's result, returning null
	/// when the result is empty.
	/// </summary>
	public static CLeave FirstOrNull(string selectQuery){
		var p=new CAccess();
		p.ExecuteSelect(selectQuery);
		if (p.RowCount > 0)
		{
			var c = new CLeave();
			c.Load (p.GetDataTable(), 0);
			return c;
		}
		else 
		{
			return null;
		}
	}
	/// <summary>
	/// A query with no rows yields a new, unloaded CLeave rather than null.
	/// </summary>
	public static CLeave FirstOrNew(string selectQuery){
		var objCLeave = CLeaveList.FirstOrNull (selectQuery);
		if (objCLeave!=null){
		return objCLeave;
		}else{
		return new CLeave();
		}
	}
	/// <summary>
	/// AddFilter conditions are joined with AND, together with the parent condition when one is set.
	/// </summary>
	private void SetSelectSQL()
	{
		if(m_strFilters.Count > 0)
		{
			string[] strFilters = new string[m_strFilters.Count];
			m_strFilters.CopyTo(strFilters);
			// The parent condition comes first, followed by the AddFilter conditions in the order
			// they were added.
			m_objAccess.SelectSQL = "SELECT * FROM [tblLeave] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ",strFilters);
		}
		else if(m_intID > -1)
		{
			m_objAccess.SelectSQL = "SELECT * FROM [tblLeave] WHERE " + m_eFilterBy + "ID = " + m_intID;
		}
		else
		{
			m_objAccess.SelectSQL = "SELECT * FROM [tblLeave]";
		}
		// Enum names double as column names; DESC is appended only after an ORDER BY.
		if(m_eOrderBy != CLeave.Fields.None) {
			m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
		}
		if(m_blnOrderDesc && m_eOrderBy != CLeave.Fields.None) m_objAccess.SelectSQL += " DESC";
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void AddFilter(CLeave.Fields objField,FieldComparer objCompareMethod)
	{
		// String.Empty goes down the quoted-string path, so comparers other than IsNull and
		// IsNotNull compare against ''.
		this.AddFilter(objField,objCompareMethod,String.Empty);
		SetSelectSQL();
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void AddFilter(CLeave.Fields objField,FieldComparer objCompareMethod,object objValue)
	{
		string strValue;
		// Exact type checks: an int stays unquoted, a DateTime is quoted after
		// GetValidDateTimeString, a bool is written through GetBooleanString, and anything else is
		// encoded and quoted.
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
			// % is added only for StartsWith, EndsWith and Contains, which map to LIKE below.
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
		// Conditions accumulate across calls and are joined with AND.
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
		SetSelectSQL();
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void Reload()
	{
		// The list is emptied only after the select executes, and then each row is loaded and
		// indexed through Add.
		m_objAccess.ExecuteSelect();
		this.Clear();
		m_dicIndex.Clear();
		if(m_objAccess.RowCount > 0)
		{
			for(int i=0; i<m_objAccess.RowCount; i++)
			{
				var objLeave = new CLeave();
				objLeave.Load(m_objAccess.GetDataTable(), i);
				this.Add(objLeave);
			}
		}
	}
	/// <summary>
	/// Loads from the caller's table without running any query.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public void Reload(DataTable dt)
	{
		this.Clear();
		m_dicIndex.Clear();
		for(int i=0; i<dt.Rows.Count; i++)
		{
			var objLeave = new CLeave();
			objLeave.Load(dt, i);
			this.Add(objLeave);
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
	/// An unknown ID gives a new CLeave, not null.
	/// </summary>
	public CLeave Lookup(int iID)
	{
		if(m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
		return new CLeave();
	}
	public new void Add(CLeave objLeave)
	{
		base.Add(objLeave);
		// The first record with a given LeaveID keeps the index entry.
		if(!m_dicIndex.ContainsKey(objLeave.LeaveID)) m_dicIndex.Add(objLeave.LeaveID,base.Count-1);
	}
	/// <summary>
	/// Each item goes through Add so the index stays in step with the list.
	/// </summary>
	public new void AddRange(IEnumerable<CLeave> collection)
	{
		foreach(CLeave objItem in collection)
		{
			this.Add(objItem);
		}
	}
	public void Delete(int intLeaveID)
	{
		this.Remove(intLeaveID);
	}
	public void Remove(int intLeaveID)
	{
		// Loops over a ToArray snapshot so items can be removed inside the loop, and each match is
		// removed and deleted.
		foreach(CLeave objItem in this.ToArray())
		{
			if(objItem.LeaveID == intLeaveID)
			{
				this.Remove(objItem);
			}
		}
	}
	public new void Remove(CLeave objLeave)
	{
		if(base.Remove(objLeave))
		{
			// Delete runs only when the record was actually in the list.
			objLeave.Delete();
			// Later items moved down one position, so the index is rebuilt.
			m_dicIndex.Clear();
			for(int i=0; i<base.Count; i++)
			{
				if(!m_dicIndex.ContainsKey(this[i].LeaveID)) m_dicIndex.Add(this[i].LeaveID,i);
			}
		}
	}
}
}
