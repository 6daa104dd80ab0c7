/*
 * Loads rows of tblAbsenteeismReason into a list of CAbsenteeismReason objects and keeps an index
 * from id to list position beside them. Ordering and filter settings are turned into a SELECT
 * statement by SetSelectSQL and stored on a CAccess object. Reload runs that statement and refills
 * the list through Add, which also fills the index. Changing OrderBy, OrderByDescending or the
 * filters only rewrites the statement, so Reload must be called afterwards. Removing an item
 * rebuilds the index and calls that item's own Delete.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
namespace IXLEVEX
{
	public class CAbsenteeismReasonList : List<CAbsenteeismReason>
	{
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CAbsenteeismReason.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// Maps AbsenteeismReasonid to the list position of the first item with that id; Add, Clear
		/// and Remove keep it in step with the list.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;

		[DebuggerNonUserCode]
		public bool OrderByDescending
		{
			get
			{
				return m_blnOrderDesc;
			}
			set
			{
				m_blnOrderDesc = value;
				// Only the SQL text changes here; the loaded items stay as they are until Reload
				// runs.
				SetSelectSQL();
			}
		}
		[DebuggerNonUserCode]
		public CAbsenteeismReason.Fields OrderBy
		{
			get
			{
				return m_eOrderBy;
			}
			set
			{
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		[DebuggerNonUserCode]
		public DataTable GetDataTable
		{
			get
			{
				return m_objAccess.GetDataTable();
			}
		}

		public CAbsenteeismReasonList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}
		public CAbsenteeismReasonList(bool blnReload)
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
		/// The given statement is used as is, without SetSelectSQL; a later OrderBy,
		/// OrderByDescending or AddFilter call rebuilds the statement from the fields and replaces
		/// it.
		/// </summary>
		public CAbsenteeismReasonList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}

		/// <summary>
		/// Runs the query on its own CAccess, so the list is not touched, and turns only row 0 into
		/// an object; with no rows it returns null, where FirstOrNew returns a blank instance.
		/// </summary>
		public static CAbsenteeismReason FirstOrNull(string selectQuery)
		{
			CAccess access = new CAccess();
			access.ExecuteSelect(selectQuery);
			if (access.RowCount > 0)
			{
				CAbsenteeismReason item = new CAbsenteeismReason();
				item.Load(access.GetDataTable(), 0);
				return item;
			}
			return null;
		}
		public static CAbsenteeismReason FirstOrNew(string selectQuery)
		{
			CAbsenteeismReason item = FirstOrNull(selectQuery);
			if (item != null)
			{
				return item;
			}
			return new CAbsenteeismReason();
		}

		/// <summary>
		/// For filters A = 1 and B &gt; 2 with OrderBy C and OrderByDescending true this gives
		/// SELECT * FROM [tblAbsenteeismReason] WHERE A = 1 AND B &gt; 2 ORDER BY [C] DESC; with no
		/// filters the WHERE clause is left out.
		/// </summary>
		private void SetSelectSQL()
		{
            if (m_strFilters.Count > 0)
            {
                string[] filters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(filters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblAbsenteeismReason] WHERE " + string.Join(" AND ", filters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblAbsenteeismReason]";
            }
			if (m_eOrderBy != CAbsenteeismReason.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
            // DESC is added only when an order field is set, so OrderByDescending on its own
            // leaves the statement unordered.
            if (m_blnOrderDesc && m_eOrderBy != CAbsenteeismReason.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
		}
		[DebuggerNonUserCode]
		public void AddFilter(CAbsenteeismReason.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty string stands as the value, which IsNull and IsNotNull do not use.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		[DebuggerNonUserCode]
		public void AddFilter(CAbsenteeismReason.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strValue;
			// The exact runtime type picks the SQL form: int bare, DateTime quoted after
			// formatting by m_objAccess, bool as the text from CAccess.GetBooleanString, anything
			// else as encoded, quoted text. A long or short therefore takes the text branch, and a
			// null value throws NullReferenceException here.
			if (objValue.GetType() == typeof(int))
			{
				strValue = objValue.ToString();
			}
			else if (objValue.GetType() == typeof(DateTime))
			{
				strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString(((DateTime)objValue)));
			}
			else if (objValue.GetType() == typeof(bool))
			{
				strValue = string.Format("{0}", CAccess.GetBooleanString(((bool)objValue)));
			}
			else
			{
				// For the LIKE comparers the % wildcard goes after, before or around the encoded
				// text: StartsWith gives '<text>%', EndsWith '%<text>', Contains '%<text>%'.
				switch (objCompareMethod)
				{
					case FieldComparer.StartsWith:
						strValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
						break;
					case FieldComparer.EndsWith:
						strValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
						break;
					case FieldComparer.Contains:
						strValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
						break;
					default:
						strValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
						break;
				}
			}
			// Each case appends one condition, column name (the enum member's name, not bracketed)
			// then operator then value; a comparer with no case here adds no condition.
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

		[DebuggerNonUserCode]
		public void Reload()
		{
			// Runs the current SelectSQL, drops the old items and index, then loads one object per
			// returned row through Add so the index is refilled.
			m_objAccess.ExecuteSelect();
			Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; i++)
				{
					CAbsenteeismReason objItem = new CAbsenteeismReason();
					objItem.Load(m_objAccess.GetDataTable(), i);
					Add(objItem);
				}
			}
		}
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			// Fills the list from a caller's table without running a query or changing
			// m_objAccess.
			Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				CAbsenteeismReason item = new CAbsenteeismReason();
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

		/// <summary>
		/// An id not in the index yields a new blank object, not null, so a null check cannot
		/// detect a miss.
		/// </summary>
		public CAbsenteeismReason Lookup(int iID)
		{
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]];
			}
			return new CAbsenteeismReason();
		}

		public void Add(CAbsenteeismReason objAbsenteeismReason)
		{
			base.Add(objAbsenteeismReason);
			// With a duplicate id the item is still added to the list, but the index keeps the
			// first position, so Lookup returns the earliest one.
			if (!m_dicIndex.ContainsKey(objAbsenteeismReason.AbsenteeismReasonid))
			{
				m_dicIndex.Add(objAbsenteeismReason.AbsenteeismReasonid, Count - 1);
			}
		}
		public void AddRange(IEnumerable<CAbsenteeismReason> collection)
		{
			foreach (CAbsenteeismReason item in collection)
			{
				Add(item);
			}
		}

		public void Delete(int intAbsenteeismReasonid)
		{
			Remove(intAbsenteeismReasonid);
		}
		public void Remove(int intAbsenteeismReasonid)
		{
			// Iterates over a ToArray copy because Remove changes the list while looping; every
			// item with the matching id is removed.
			foreach (CAbsenteeismReason objAbsenteeismReason in ToArray())
			{
				if (objAbsenteeismReason.AbsenteeismReasonid == intAbsenteeismReasonid)
				{
					Remove(objAbsenteeismReason);
				}
			}
		}
		public void Remove(CAbsenteeismReason objAbsenteeismReason)
		{
			if (base.Remove(objAbsenteeismReason))
			{
				// Positions after the removed item shift down by one, so the index is rebuilt from
				// scratch, again keeping the first position of each id.
				m_dicIndex.Clear();
				for (int i = 0; i < Count; i++)
				{
					if (!m_dicIndex.ContainsKey(this[i].AbsenteeismReasonid))
					{
						m_dicIndex.Add(this[i].AbsenteeismReasonid, i);
					}
				}
				// Reached only when the item was found in this list.
				objAbsenteeismReason.Delete();
			}
		}
	}
}
