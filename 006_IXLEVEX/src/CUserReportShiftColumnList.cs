using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// List of CUserReportShiftColumn objects.
    /// </summary>
	public class CUserReportShiftColumnList:List<CUserReportShiftColumn>
	{
		/// <summary>
		/// Each member name is used as a column prefix in SetSelectSQL, so it must match a column
		/// named with "ID" appended, for example UserReportColumn and 7 give "UserReportColumnID =
		/// 7".
		/// </summary>
		public enum FilterBy
		{
			UserReportColumn,
			Shift
		}
	
		/// <summary>
		/// Holds the SELECT statement and the result table of the last Reload.
		/// </summary>
		private CAccess m_objAccess;
		/// <summary>
		/// Filter clauses, joined with AND, also to the ID filter when one is set.
		/// </summary>
		private List<string> m_strFilters;
		private CUserReportShiftColumn.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// Maps a record ID to its position in the list; Lookup relies on it.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;
		/// <summary>
		/// -1 means no ID filter; the constructor that takes an ID is the only one that sets
		/// another value.
		/// </summary>
		private int m_intID;
		private FilterBy m_eFilterBy;
		
		/// <summary>
		/// OrderByDescending
		/// </summary>
		[DebuggerNonUserCode]
		public bool OrderByDescending 
		{ 
			get
			{
				return m_blnOrderDesc;
			}
			
			set
			{
				// This only rebuilds SelectSQL; Reload must be called to apply the new order.
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}
		
		/// <summary>
		/// OrderBy
		/// </summary>
		[DebuggerNonUserCode]
		public CUserReportShiftColumn.Fields OrderBy 
		{ 
			get
			{
				return m_eOrderBy;
			}
			
			set
			{
				// This only rebuilds SelectSQL; Reload must be called to apply the new order. The
				// value 0 means no ORDER BY clause.
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		
		/// <summary>Get ID.</summary>
		[DebuggerNonUserCode]
		public int GetID
		{
			get{return m_intID;}
		}
		
		/// <summary>Get FilterBy.</summary>
		[DebuggerNonUserCode]
		public FilterBy GetFilterBy
		{
			get{return m_eFilterBy;}
		}


        /// <summary>Get Data Table.</summary>
		[DebuggerNonUserCode]
		public DataTable GetDataTable
		{
			// Returns the table from the last ExecuteSelect, not the list contents, so items added
			// or removed since then do not appear in it.
			get{return m_objAccess.GetDataTable();}
		}


        /// <summary>Constructor, loads all records.</summary>
         public CUserReportShiftColumnList() 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_intID = -1;
			// The query is built before Reload because Reload runs whatever SelectSQL holds.
			SetSelectSQL();
			Reload();
		}
         
         /// <summary>Constructor, loads all records if blnReload is set.</summary>
         public CUserReportShiftColumnList(bool blnReload) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_intID = -1;
			SetSelectSQL();
			// With false, the list stays empty until Reload is called, so filters and order can be
			// set first without a wasted query.
			if (blnReload)
			{
				Reload();
			}
		}


        /// <summary>Constructor passing SQL query.  Take complete control over loading list.</summary>
         public CUserReportShiftColumnList(string strSelectSQL) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			// The given SQL is used as is, but setting OrderBy, OrderByDescending or a filter
			// afterwards calls SetSelectSQL and replaces it.
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();
		}

        /// <summary>
        /// Constructor passing a field name and value.
        /// </summary>
		public CUserReportShiftColumnList(CUserReportShiftColumnList.FilterBy eFilterBy, int intID) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			// Only values above -1 produce a WHERE clause, so an ID of -1 or below loads every
			// record.
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			SetSelectSQL();
			Reload();
		}
		
		/// <summary>
        /// Gets the first CUserReportShiftColumn record found or NULL if
        /// no records are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CUserReportShiftColumn FirstOrNull(string selectQuery) 
		{
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			// Only the first row is used; any further rows returned by the query are ignored.
			if (objAccess.RowCount > 0)
			{
			    CUserReportShiftColumn objUserReportShiftColumn = new CUserReportShiftColumn();
				objUserReportShiftColumn.Load(objAccess.GetDataTable(), 0);
				return objUserReportShiftColumn;
			}
			return null;
		}
		
		/// <summary>
        /// Gets the first CUserReportShiftColumn record found or creates an empty 
		/// CUserReportShiftColumn record if none are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CUserReportShiftColumn FirstOrNew(string selectQuery) 
		{
			// Callers of this method never get null; an empty record stands for "not found".
			CUserReportShiftColumn objUserReportShiftColumn = CUserReportShiftColumnList.FirstOrNull(selectQuery);
			if (objUserReportShiftColumn != null)
			{
				return objUserReportShiftColumn;
			}
			
			return new CUserReportShiftColumn();
		}
		
		/// <summary>
		/// Build SelectSQL from the filters, ID and order settings.
		/// </summary>
		private void SetSelectSQL()
		{
			// Precedence: filters first, then the ID from the constructor, then the whole table.
			// An ID filter is joined with AND to any added filters.
			if (m_strFilters.Count > 0)
			{
				string[] str = new string[m_strFilters.Count];
				m_strFilters.CopyTo(str);
				m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportShiftColumn] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") +
                    string.Join(" AND ", str);
			}
			else if (m_intID > -1)
			{
				// Example: FilterBy.Shift and 12 give "SELECT * FROM [tblUserReportShiftColumn]
				// WHERE ShiftID = 12".
				m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportShiftColumn] WHERE " + 
				                         m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
			m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportShiftColumn]";
			}
			
			// The Fields member with value 0 means "no ordering"; any other member's name is put
			// in brackets as the column name.
			if (m_eOrderBy != CUserReportShiftColumn.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
			
			if (m_eOrderBy != CUserReportShiftColumn.Fields.None && m_blnOrderDesc)
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>
		/// <param name="objField">The CUserReportShiftColumn.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CUserReportShiftColumn.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty string only reaches the text branch; for IsNull and IsNotNull the value is
			// not used in the clause.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>		
		/// <param name="objField">The CUserReportShiftColumn.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		/// <param name="objValue">The value to use in the filter expression.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CUserReportShiftColumn.Fields objField,
			FieldComparer objCompareMethod, object objValue)
		{
			string str;
			// A null objValue throws a NullReferenceException here. Only an exact int, DateTime or
			// bool gets special formatting; other numeric types such as long or decimal fall
			// through and are quoted as text.
			if (objValue.GetType() == typeof(int))
			{
				str = objValue.ToString();
			}
			else if(objValue.GetType() == typeof(DateTime))
			{
				// The date is quoted in the format CAccess produces for this database.
				str = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			}
            else if (objValue.GetType() == typeof(bool))
            {
                str = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
			else
			{
                // Text values are passed through CEncoder and quoted. The LIKE comparers add %
                // wildcards, so Contains with "ab" gives '%ab%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        str = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        str = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        str = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));		
                        break;
                    default:
					    str = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));		
					    break;
                }
			}
			
			// A FieldComparer not listed here adds no clause, but SelectSQL is still rebuilt. The
			// field name goes into the clause unbracketed, unlike in ORDER BY.
			switch (objCompareMethod)
			{
				case FieldComparer.Equal:
					m_strFilters.Add(objField + " = " + str);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add(objField + " != " + str);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add(objField + " > " + str);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add(objField + " >= " + str);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add(objField + " < " + str);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add(objField + " <= " + str);
					break;
				case FieldComparer.IsNull:
					m_strFilters.Add(objField + " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add(objField + " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add(objField + " LIKE " + str);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add(objField + " LIKE " + str);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add(objField + " LIKE " + str);
					break;
			}
			
			// Each filter adds to the existing ones; there is no way to remove a single filter, so
			// a new list object is needed to start over.
			SetSelectSQL();
		}
		
		/// <summary>Reloads the list with records from the database.</summary>
		[DebuggerNonUserCode]
		public void Reload()
		{
			// The query runs before the list is cleared, so if it throws, the previous contents
			// are kept.
			m_objAccess.ExecuteSelect();
			Clear();
			// The index holds list positions, so it must be emptied together with the list, or
			// Lookup would return the wrong items.
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; ++i)
				{
					CUserReportShiftColumn objUserReportShiftColumn = new CUserReportShiftColumn();
				 	objUserReportShiftColumn.Load(m_objAccess.GetDataTable(), i);
					Add(objUserReportShiftColumn);
				}
			}
		}

        /// <summary>Reloads the list with records from the given table.</summary>
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			Clear();
			m_dicIndex.Clear();
			// An empty table leaves an empty list. The DataTable of m_objAccess is not replaced,
			// so GetDataTable still returns the last queried table.
			for (int i = 0; i < dt.Rows.Count; ++i)
			{
				CUserReportShiftColumn objUserReportShiftColumn = new CUserReportShiftColumn();
				objUserReportShiftColumn.Load(dt, i);
				Add(objUserReportShiftColumn);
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
		/// Searches the collection and returns the CUserReportShiftColumn with the given ID,
		/// or a CUserReportShiftColumn with no data if not found.
		/// </summary>
		public CUserReportShiftColumn Lookup(int iID)
		{
			// A miss returns a new, unsaved record, never null, so callers must check its ID
			// instead of testing for null.
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]];
			}
			return new CUserReportShiftColumn();
		}
		
		/// <summary>Add the given CUserReportShiftColumn to the list and index its ID if not already indexed.</summary>
		public void Add(CUserReportShiftColumn objUserReportShiftColumn)
		{
			base.Add(objUserReportShiftColumn);
			// When IDs repeat, the first item keeps the index entry. Count - 1 is the position of
			// the item just added.
			if (!m_dicIndex.ContainsKey(objUserReportShiftColumn.UserReportShiftColumnID))
			{
			    m_dicIndex.Add(objUserReportShiftColumn.UserReportShiftColumnID, Count - 1);
			}
		}
		

        /// <summary>
        /// Add the given CUserReportShiftColumnList to the list.
        /// </summary>
        public void AddRange(IEnumerable<CUserReportShiftColumn> collection)
		{
			foreach (CUserReportShiftColumn objUserReportShiftColumn in collection)
			{
				// Each item goes through Add so its ID is indexed; base List.AddRange would skip
				// the index.
				Add(objUserReportShiftColumn);
			}
		}
		
		/// <summary>Delete objUserReportShiftColumn from the database and the current list.</summary>
        /// <param name="intUserReportShiftColumnID">The ID of the CUserReportShiftColumn to delete.</param>
		public void Delete(int intUserReportShiftColumnID)
		{
			Remove(intUserReportShiftColumnID);
		}
		
		/// <summary>
		/// Removes and deletes the objUserReportShiftColumn element.
		/// </summary>
		public void Remove(int intUserReportShiftColumnID)
		{
			// The loop runs over a snapshot copy because removing items changes the list while it
			// is being walked. Every entry with a matching ID is removed and deleted, not just the
			// first.
			foreach(CUserReportShiftColumn objUserReportShiftColumn in ToArray())
			{
				if (objUserReportShiftColumn.UserReportShiftColumnID == intUserReportShiftColumnID)
				{
					Remove(objUserReportShiftColumn);
				}
			}
		}
        /// <summary>Remove objUserReportShiftColumn from the database and the current list.</summary>		
        /// <param name="objUserReportShiftColumn">The CUserReportShiftColumn to remove from the list and delete.</param>
        public void Remove(CUserReportShiftColumn objUserReportShiftColumn)
		{
			// The database delete runs only if the item was in this list, so passing an object
			// from elsewhere does nothing. Matching uses the record type's Equals.
			if (base.Remove(objUserReportShiftColumn))
			{
				m_dicIndex.Clear();
				for (int i = 0; i < Count; ++i)
				{
					if (!m_dicIndex.ContainsKey(this[i].UserReportShiftColumnID))
					{
						m_dicIndex.Add(this[i].UserReportShiftColumnID, i);
					}
				}
				objUserReportShiftColumn.Delete();
			}
		}
	}
}
