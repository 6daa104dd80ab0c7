/*
 * Loads rows of tblExportBatchRunExportBatchColumn into a list of CExportBatchRunExportBatchColumn
 * objects and keeps an index from id to list position. An optional parent condition, set through
 * the constructor taking FilterBy and an id, narrows the query to rows whose parent-id column
 * matches. SetSelectSQL combines that condition with AddFilter conditions and the order settings
 * into the SELECT statement held by CAccess. Reload runs the statement and refills the list and
 * index through Add, so every setting change needs a Reload to take effect. Removing an item
 * rebuilds the index and calls the item's Delete.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
namespace IXLEVEX
{
	public class CExportBatchRunExportBatchColumnList : List<CExportBatchRunExportBatchColumn>
	{
		/// <summary>
		/// Picks the column of the parent condition: the member name followed by ID, e.g.
		/// ExportBatchColumn gives ExportBatchColumnID.
		/// </summary>
		public enum FilterBy
		{
			ExportBatchRun,
			LanvatiaEmployee,
			ExportBatchColumn
		}
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CExportBatchRunExportBatchColumn.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// Maps ExportBatchRunExportBatchColumnID to the position of the first item with that id;
		/// Add, Clear and Remove keep it in step with the list.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;
		/// <summary>
		/// Parent id for the parent condition; -1, set by every constructor except the FilterBy
		/// one, means no parent condition, and any value from 0 upward turns it on.
		/// </summary>
		private int m_intID;
		/// <summary>
		/// Under the unfiltered constructors this keeps its default, the first member
		/// ExportBatchRun; it only affects the SQL while m_intID is above -1.
		/// </summary>
		private CExportBatchRunExportBatchColumnList.FilterBy m_eFilterBy;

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
				// Only the SQL text is rebuilt; the items already loaded stay until Reload runs.
				SetSelectSQL();
			}
		}
		[DebuggerNonUserCode]
		public CExportBatchRunExportBatchColumn.Fields OrderBy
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

		/// <summary>
		/// Returns the parent id from the constructor, or -1 when none was given.
		/// </summary>
		[DebuggerNonUserCode]
		public int GetID
		{
			get
			{
				return m_intID;
			}
		}
		[DebuggerNonUserCode]
		public CExportBatchRunExportBatchColumnList.FilterBy GetFilterBy
		{
			get
			{
				return m_eFilterBy;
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

		public CExportBatchRunExportBatchColumnList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}
		public CExportBatchRunExportBatchColumnList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_intID = -1;
			SetSelectSQL();
			if (blnReload)
			{
				Reload();
			}
		}
		/// <summary>
		/// The given statement is used as is and the parent condition is off; a later OrderBy,
		/// OrderByDescending or AddFilter call rebuilds the statement from the fields and replaces
		/// it.
		/// </summary>
		public CExportBatchRunExportBatchColumnList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();
		}
		/// <summary>
		/// For example (FilterBy.LanvatiaEmployee, 7) sets SelectSQL to SELECT * FROM
		/// [tblExportBatchRunExportBatchColumn] WHERE LanvatiaEmployeeID = 7 and loads those rows
		/// at once.
		/// </summary>
		public CExportBatchRunExportBatchColumnList(CExportBatchRunExportBatchColumnList.FilterBy eFilterBy, int intID)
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
		/// Runs the query on its own CAccess, leaving this list alone, and turns only row 0 into an
		/// object; with no rows it returns null, where FirstOrNew returns a blank instance.
		/// </summary>
		public static CExportBatchRunExportBatchColumn FirstOrNull(string selectQuery)
		{
			CAccess access = new CAccess();
			access.ExecuteSelect(selectQuery);
			if (access.RowCount > 0)
			{
				CExportBatchRunExportBatchColumn item = new CExportBatchRunExportBatchColumn();
				item.Load(access.GetDataTable(), 0);
				return item;
			}
			return null;
		}
		public static CExportBatchRunExportBatchColumn FirstOrNew(string selectQuery)
		{
			CExportBatchRunExportBatchColumn item = FirstOrNull(selectQuery);
			if (item != null)
			{
				return item;
			}
			return new CExportBatchRunExportBatchColumn();
		}

		/// <summary>
		/// Filters added through AddFilter are joined with AND, together with the parent-id
		/// condition from the constructor when one is set.
		/// </summary>
		private void SetSelectSQL()
		{
            if (m_strFilters.Count > 0)
            {
                string[] filters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(filters);
                // The parent condition comes first: filters A = 1 and B > 2 under ExportBatchRun 3
                // give WHERE ExportBatchRunID = 3 AND A = 1 AND B > 2.
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunExportBatchColumn] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", filters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunExportBatchColumn] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunExportBatchColumn]";
            }
			if (m_eOrderBy != CExportBatchRunExportBatchColumn.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
            // DESC is added only when an order field is set, so OrderByDescending alone leaves the
            // statement unordered.
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchRunExportBatchColumn.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
		}
		[DebuggerNonUserCode]
		public void AddFilter(CExportBatchRunExportBatchColumn.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty string stands as the value, which IsNull and IsNotNull do not use.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		[DebuggerNonUserCode]
		public void AddFilter(CExportBatchRunExportBatchColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strValue;
			// The exact runtime type picks the SQL form: int bare, DateTime quoted after
			// formatting by m_objAccess, bool as the text from CAccess.GetBooleanString, anything
			// else as encoded, quoted text. A long falls to the text branch, and a null value
			// throws NullReferenceException here.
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
				// For LIKE comparers the % wildcard goes after, before or around the encoded text:
				// StartsWith gives '<text>%', EndsWith '%<text>', Contains '%<text>%'.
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
			// Each case appends one condition, column name (the enum member's name, not
			// bracketed), operator and value; a comparer with no case here adds nothing.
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
			// Runs the current SelectSQL, parent condition included, drops the old items and
			// index, and loads one object per row through Add so the index is refilled.
			m_objAccess.ExecuteSelect();
			Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; i++)
				{
					CExportBatchRunExportBatchColumn objItem = new CExportBatchRunExportBatchColumn();
					objItem.Load(m_objAccess.GetDataTable(), i);
					Add(objItem);
				}
			}
		}
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			// Fills the list from a caller's table; no query runs, so the parent condition and
			// filters play no part.
			Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				CExportBatchRunExportBatchColumn item = new CExportBatchRunExportBatchColumn();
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
		/// An id not in the index yields a new blank object rather than null.
		/// </summary>
		public CExportBatchRunExportBatchColumn Lookup(int iID)
		{
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]];
			}
			return new CExportBatchRunExportBatchColumn();
		}

		public void Add(CExportBatchRunExportBatchColumn objExportBatchRunExportBatchColumn)
		{
			base.Add(objExportBatchRunExportBatchColumn);
			// A duplicate id still goes into the list, but the index keeps the first position, so
			// Lookup returns the earliest item.
			if (!m_dicIndex.ContainsKey(objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID))
			{
				m_dicIndex.Add(objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID, Count - 1);
			}
		}
		public void AddRange(IEnumerable<CExportBatchRunExportBatchColumn> collection)
		{
			foreach (CExportBatchRunExportBatchColumn item in collection)
			{
				Add(item);
			}
		}

		public void Delete(int intExportBatchRunExportBatchColumnID)
		{
			Remove(intExportBatchRunExportBatchColumnID);
		}
		public void Remove(int intExportBatchRunExportBatchColumnID)
		{
			// Iterates over a ToArray copy because Remove changes the list during the loop; every
			// item with the matching id is removed.
			foreach (CExportBatchRunExportBatchColumn objExportBatchRunExportBatchColumn in ToArray())
			{
				if (objExportBatchRunExportBatchColumn.ExportBatchRunExportBatchColumnID == intExportBatchRunExportBatchColumnID)
				{
					Remove(objExportBatchRunExportBatchColumn);
				}
			}
		}
		public void Remove(CExportBatchRunExportBatchColumn objExportBatchRunExportBatchColumn)
		{
			if (base.Remove(objExportBatchRunExportBatchColumn))
			{
				// Items after the removed one move down a position, so the index is rebuilt from
				// scratch, keeping the first position of each id.
				m_dicIndex.Clear();
				for (int i = 0; i < Count; i++)
				{
					if (!m_dicIndex.ContainsKey(this[i].ExportBatchRunExportBatchColumnID))
					{
						m_dicIndex.Add(this[i].ExportBatchRunExportBatchColumnID, i);
					}
				}
				// Called only when the item was actually in this list.
				objExportBatchRunExportBatchColumn.Delete();
			}
		}
	}
}
