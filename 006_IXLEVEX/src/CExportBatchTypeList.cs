/*
 * Loads rows of tblExportBatchType into a list of CExportBatchType objects with an index from id
 * to list position. SetSelectSQL turns the filters and order settings into the SELECT statement
 * kept on CAccess, and Reload runs it and refills list and index through Add. Setting OrderBy,
 * OrderByDescending or a filter only rewrites the statement; Reload must follow for the list to
 * change. Removing an item rebuilds the index and calls the item's Delete.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
namespace IXLEVEX
{
	public class CExportBatchTypeList : List<CExportBatchType>
	{
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CExportBatchType.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// Maps ExportBatchTypeID to the position of the first item with that id; Add, Clear and
		/// Remove keep it matching the list.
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
				// Rebuilds only the SQL text; the loaded items change on the next Reload.
				SetSelectSQL();
			}
		}
		[DebuggerNonUserCode]
		public CExportBatchType.Fields OrderBy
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

		public CExportBatchTypeList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}
		public CExportBatchTypeList(bool blnReload)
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
		/// The statement is used unchanged, without SetSelectSQL, until OrderBy, OrderByDescending
		/// or AddFilter rebuilds it from the fields.
		/// </summary>
		public CExportBatchTypeList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}

		/// <summary>
		/// Uses a separate CAccess, loads row 0 only, and returns null for an empty result;
		/// FirstOrNew swaps that null for a blank instance.
		/// </summary>
		public static CExportBatchType FirstOrNull(string selectQuery)
		{
			CAccess access = new CAccess();
			access.ExecuteSelect(selectQuery);
			if (access.RowCount > 0)
			{
				CExportBatchType item = new CExportBatchType();
				item.Load(access.GetDataTable(), 0);
				return item;
			}
			return null;
		}
		public static CExportBatchType FirstOrNew(string selectQuery)
		{
			CExportBatchType item = FirstOrNull(selectQuery);
			if (item != null)
			{
				return item;
			}
			return new CExportBatchType();
		}

		private void SetSelectSQL()
		{
            // Filters A = 1 and B > 2 with OrderBy C give SELECT * FROM [tblExportBatchType] WHERE
            // A = 1 AND B > 2 ORDER BY [C]; with no filters the WHERE clause is left out.
            if (m_strFilters.Count > 0)
            {
                string[] filters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(filters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchType] WHERE " + string.Join(" AND ", filters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchType]";
            }
			if (m_eOrderBy != CExportBatchType.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
            // DESC needs an order field, so OrderByDescending alone has no effect on the
            // statement.
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchType.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
		}
		[DebuggerNonUserCode]
		public void AddFilter(CExportBatchType.Fields objField, FieldComparer objCompareMethod)
		{
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		[DebuggerNonUserCode]
		public void AddFilter(CExportBatchType.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strValue;
			// The exact runtime type picks the SQL form: int bare, DateTime quoted after
			// formatting by m_objAccess, bool via CAccess.GetBooleanString, anything else encoded
			// and quoted. A null value throws NullReferenceException here.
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
				// LIKE comparers get the % wildcard after, before or around the encoded text, e.g.
				// Contains gives '%<text>%'.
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
			// Appends one condition of column name, operator and value; IsNull and IsNotNull
			// ignore the value, and a comparer with no case adds nothing.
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
			// Runs the current SelectSQL, drops old items and index, then adds one object per
			// returned row through Add.
			m_objAccess.ExecuteSelect();
			Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; i++)
				{
					CExportBatchType objItem = new CExportBatchType();
					objItem.Load(m_objAccess.GetDataTable(), i);
					Add(objItem);
				}
			}
		}
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			// Loads from a caller's table with no query and no change to m_objAccess.
			Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				CExportBatchType item = new CExportBatchType();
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
		/// A missing id returns a new blank object, not null.
		/// </summary>
		public CExportBatchType Lookup(int iID)
		{
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]];
			}
			return new CExportBatchType();
		}

		public void Add(CExportBatchType objExportBatchType)
		{
			base.Add(objExportBatchType);
			// With a duplicate id the index keeps the first position, so Lookup returns the
			// earliest item.
			if (!m_dicIndex.ContainsKey(objExportBatchType.ExportBatchTypeID))
			{
				m_dicIndex.Add(objExportBatchType.ExportBatchTypeID, Count - 1);
			}
		}
		public void AddRange(IEnumerable<CExportBatchType> collection)
		{
			foreach (CExportBatchType item in collection)
			{
				Add(item);
			}
		}

		public void Delete(int intExportBatchTypeID)
		{
			Remove(intExportBatchTypeID);
		}
		public void Remove(int intExportBatchTypeID)
		{
			// Loops over a ToArray copy because Remove changes the list; all items with the
			// matching id are removed.
			foreach (CExportBatchType objExportBatchType in ToArray())
			{
				if (objExportBatchType.ExportBatchTypeID == intExportBatchTypeID)
				{
					Remove(objExportBatchType);
				}
			}
		}
		public void Remove(CExportBatchType objExportBatchType)
		{
			if (base.Remove(objExportBatchType))
			{
				// Later positions shift down after a removal, so the whole index is rebuilt.
				m_dicIndex.Clear();
				for (int i = 0; i < Count; i++)
				{
					if (!m_dicIndex.ContainsKey(this[i].ExportBatchTypeID))
					{
						m_dicIndex.Add(this[i].ExportBatchTypeID, i);
					}
				}
				// Runs only when base.Remove found the item in this list.
				objExportBatchType.Delete();
			}
		}
	}
}
