/*
 * Loads reason codes from tblReasonCode into a list whose select is built from AddFilter
 * conditions and an optional ORDER BY, with no parent-key filter. SetSelectSQL stores the query in
 * a shared CAccess object, and Reload executes it and refills the list through Add. Add keeps a
 * dictionary from ReasonCodeID to list position, which Lookup reads and Remove rebuilds. Ordering
 * and filter changes only rewrite the SQL, so Reload must follow them.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace IXLEVEX
{
	public class CReasonCodeList : List<CReasonCode>
	{
	/// <summary>
	/// Owns SelectSQL and the result table that Reload and GetDataTable read.
	/// </summary>
	private CAccess m_objAccess;
	private List<string> m_strFilters;
	private CReasonCode.Fields m_eOrderBy;
	private bool m_blnOrderDesc;
	/// <summary>
	/// Maps ReasonCodeID to list position; Add fills it, Remove rebuilds it and Clear empties it.
	/// </summary>
	private Dictionary<int,int> m_dicIndex;
	[System.Diagnostics.DebuggerNonUserCode()]
	public bool OrderByDescending
	{
		get{return m_blnOrderDesc;}
		// Setting the ordering only rewrites the SQL, and DESC is appended only while OrderBy is
		// not None.
		set{
			m_blnOrderDesc = value;
			this.SetSelectSQL();
		}
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public CReasonCode.Fields OrderBy
	{
		get{return m_eOrderBy;}
		set{
			m_eOrderBy = value;
			this.SetSelectSQL();
		}
	}
	/// <summary>
	/// Reads the table from m_objAccess; Reload(DataTable) leaves that object alone, so afterwards
	/// the table and the list can differ.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public DataTable GetDataTable
	{
		get
		{
			return m_objAccess.GetDataTable();
		}
	}
	public CReasonCodeList()
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		this.SetSelectSQL();
		this.Reload();
	}
	/// <summary>
	/// Passing false defers loading until Reload is called.
	/// </summary>
	public CReasonCodeList(bool blnReload)
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		this.SetSelectSQL();
		if(blnReload) this.Reload();
	}
	public CReasonCodeList(string strSelectSQL)
	{
		m_objAccess = new CAccess();
		m_strFilters = new List<string>();
		m_dicIndex = new Dictionary<int,int>();
		// Used as given until a filter or ordering change rebuilds the SQL from tblReasonCode.
		m_objAccess.SelectSQL = strSelectSQL;
		Reload();
	}
	/// <summary>
	/// Independent of any list instance: returns the first row as a CReasonCode, or null when the
	/// query returns nothing.
	/// </summary>
	public static CReasonCode FirstOrNull(string selectQuery){
		var p=new CAccess();
		p.ExecuteSelect(selectQuery);
		if (p.RowCount > 0)
		{
			var c = new CReasonCode();
			c.Load (p.GetDataTable(), 0);
			return c;
		}
		else 
		{
			return null;
		}
	}
	/// <summary>
	/// Never returns null, because an empty result gives a default CReasonCode.
	/// </summary>
	public static CReasonCode FirstOrNew(string selectQuery){
		var objCReasonCode = CReasonCodeList.FirstOrNull (selectQuery);
		if (objCReasonCode!=null){
		return objCReasonCode;
		}else{
		return new CReasonCode();
		}
	}
	private void SetSelectSQL()
	{
		if(m_strFilters.Count > 0)
		{
			string[] strFilters = new string[m_strFilters.Count];
			m_strFilters.CopyTo(strFilters);
			// For example, two filters A and B give "SELECT * FROM [tblReasonCode] WHERE A AND B".
			m_objAccess.SelectSQL = "SELECT * FROM [tblReasonCode] WHERE " + string.Join(" AND ",strFilters);
		}
		else
		{
			m_objAccess.SelectSQL = "SELECT * FROM [tblReasonCode]";
		}
		if(m_eOrderBy != CReasonCode.Fields.None) {
			m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
		}
		if(m_blnOrderDesc && m_eOrderBy != CReasonCode.Fields.None) m_objAccess.SelectSQL += " DESC";
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void AddFilter(CReasonCode.Fields objField,FieldComparer objCompareMethod)
	{
		// The empty-string value is quoted, so only IsNull and IsNotNull produce a condition that
		// does not depend on it.
		this.AddFilter(objField,objCompareMethod,String.Empty);
		SetSelectSQL();
	}
	[System.Diagnostics.DebuggerNonUserCode()]
	public void AddFilter(CReasonCode.Fields objField,FieldComparer objCompareMethod,object objValue)
	{
		string strValue;
		// A null objValue throws here, and types other than int, DateTime and bool, including
		// long, are treated as text.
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
			// Text is encoded by CEncoder, then wrapped in quotes, with % added for the LIKE
			// comparers.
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
		// Every call adds one condition joined with AND, and comparers not listed add none.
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
		// Runs the current select, then replaces the items, adding each row through Add so the
		// index is rebuilt.
		m_objAccess.ExecuteSelect();
		this.Clear();
		m_dicIndex.Clear();
		if(m_objAccess.RowCount > 0)
		{
			for(int i=0; i<m_objAccess.RowCount; i++)
			{
				var objReasonCode = new CReasonCode();
				objReasonCode.Load(m_objAccess.GetDataTable(), i);
				this.Add(objReasonCode);
			}
		}
	}
	/// <summary>
	/// Fills from the supplied table without running a query.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public void Reload(DataTable dt)
	{
		this.Clear();
		m_dicIndex.Clear();
		for(int i=0; i<dt.Rows.Count; i++)
		{
			var objReasonCode = new CReasonCode();
			objReasonCode.Load(dt, i);
			this.Add(objReasonCode);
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
	/// A missing ID returns a new CReasonCode instead of null.
	/// </summary>
	public CReasonCode Lookup(int iID)
	{
		if(m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
		return new CReasonCode();
	}
	public new void Add(CReasonCode objReasonCode)
	{
		base.Add(objReasonCode);
		// The index entry is the position just appended, and a repeated ReasonCodeID keeps the
		// first one.
		if(!m_dicIndex.ContainsKey(objReasonCode.ReasonCodeID)) m_dicIndex.Add(objReasonCode.ReasonCodeID,base.Count-1);
	}
	public new void AddRange(IEnumerable<CReasonCode> collection)
	{
		foreach(CReasonCode objItem in collection)
		{
			this.Add(objItem);
		}
	}
	public void Delete(int intReasonCodeID)
	{
		this.Remove(intReasonCodeID);
	}
	/// <summary>
	/// Removes and deletes every item with the ID, iterating a copy because the list changes during
	/// the loop.
	/// </summary>
	public void Remove(int intReasonCodeID)
	{
		foreach(CReasonCode objItem in this.ToArray())
		{
			if(objItem.ReasonCodeID == intReasonCodeID)
			{
				this.Remove(objItem);
			}
		}
	}
	public new void Remove(CReasonCode objReasonCode)
	{
		if(base.Remove(objReasonCode))
		{
			// Delete is called only for a record that was found and removed.
			objReasonCode.Delete();
			// Later items shifted down by one, so all positions are recomputed from scratch.
			m_dicIndex.Clear();
			for(int i=0; i<base.Count; i++)
			{
				if(!m_dicIndex.ContainsKey(this[i].ReasonCodeID)) m_dicIndex.Add(this[i].ReasonCodeID,i);
			}
		}
	}
}
}
