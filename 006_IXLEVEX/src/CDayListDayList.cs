/*
 * Loads rows of tblDayListDay into CDayListDay objects and keeps them as a list, with an index
 * from DayListDayID to list position. The constructors and the filter and order members build the
 * SELECT text on a CAccess object through SetSelectSQL. Reload runs that text and rebuilds the
 * list row by row. Add, Remove and Clear keep the index in step with the list, and Lookup reads
 * it. Changing a filter or the order only rewrites the query, so Reload must follow before the
 * list shows the change.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;

namespace IXLEVEX
{
	public class CDayListDayList : List<CDayListDay>
	{ 
		/// <summary>
		/// The member name is joined to "ID" to form the parent column, so DayList filters on
		/// DayListID.
		/// </summary>
		public enum FilterBy: int 
		{
			DayList
		}

		private CAccess m_objAccess;
		/// <summary>
		/// Conditions built by AddFilter, each like "Field = value". Nothing here removes them, and
		/// all of them are joined with AND.
		/// </summary>
		private List <string> m_strFilters;

		private CDayListDay.Fields m_eOrderBy = CDayListDay.Fields.None;
		private bool m_blnOrderDesc = false;

		/// <summary>
		/// Maps each DayListDayID to the position of its first occurrence in the list. A later item
		/// with the same ID is in the list but not in the index.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;

		/// <summary>
		/// -1 means no parent filter. Any value from 0 up adds "&lt;FilterBy&gt;ID = value" to the
		/// WHERE clause, so ID 0 still filters.
		/// </summary>
		private int m_intID = -1;
		private FilterBy m_eFilterBy;

		#region Properties
		
		[DebuggerNonUserCode]
		public bool OrderByDescending
		{ 
			get { return m_blnOrderDesc;} 	
			// Rebuilds the query text at once but does not reload, so call Reload afterwards.
			set 
			{ 
				m_blnOrderDesc = value;
                SetSelectSQL();
			} 
		}
		
		[DebuggerNonUserCode]
		public CDayListDay.Fields OrderBy 
		{
			get { return m_eOrderBy; }
			// Setting this regenerates the query through SetSelectSQL, which replaces any SQL
			// passed to the string constructor.
			set
			{
				m_eOrderBy = value;
                SetSelectSQL();
			}
		}
		
		[DebuggerNonUserCode]
		public int GetID { get { return m_intID; } }
		
		[DebuggerNonUserCode]
		public FilterBy GetFilterBy { get { return m_eFilterBy; } }

		[DebuggerNonUserCode]
		public DataTable GetDataTable
		{
			get { return m_objAccess.GetDataTable(); }
		}

		#endregion
		
		#region Constructors
		
		public CDayListDayList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List <string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}
		
		public CDayListDayList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List <string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			if (blnReload)
			{
				Reload();
			}
		}
		
		/// <summary>
		/// Uses the caller's SQL as given. A later AddFilter, OrderBy or OrderByDescending call
		/// regenerates the query from the table and discards this text.
		/// </summary>
		public CDayListDayList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List <string>();
			m_dicIndex = new Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}

		/// <summary>
		/// Restricts the load to one parent. For example, FilterBy.DayList with 12 gives "SELECT *
		/// FROM [tblDayListDay] WHERE DayListID = 12".
		/// </summary>
		public CDayListDayList(FilterBy eFilterBy, int intID)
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
        /// Runs the query on its own CAccess, leaving this list's query and rows alone. Only row 0
        /// is loaded, so extra rows are ignored, and zero rows gives null.
        /// </summary>
        public static CDayListDay FirstOrNull(string selectQuery)
		{
			CAccess objAccess = new CAccess();
			
			objAccess.ExecuteSelect(selectQuery);
			
			if(objAccess.RowCount > 0)
			{
				CDayListDay objDefiningDayListDay = new CDayListDay();
                objDefiningDayListDay.Load(objAccess.GetDataTable(), 0);
				
				return objDefiningDayListDay;	
			}
			return null;
		}
		
        /// <summary>
        /// Never returns null: a new, unloaded CDayListDay is returned when the query finds no row.
        /// </summary>
        public static CDayListDay FirstOrNew(string selectQuery)
		{
			CDayListDay objDefiningDayListDay = FirstOrNull(selectQuery);
			
			if(objDefiningDayListDay != null)
			    return objDefiningDayListDay;
			else
				return new CDayListDay();
		}
		
		#endregion

		#region Private Procedures
		
		private void SetSelectSQL()
		{
			// Added filters are joined with AND, together with the ID filter when one is set.
			if(m_strFilters.Count > 0)
			{
				string[] strFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblDayListDay] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
			}
			else if (m_intID > -1)
			{
                m_objAccess.SelectSQL = "SELECT * FROM [tblDayListDay] WHERE " + m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
                m_objAccess.SelectSQL = "SELECT * FROM [tblDayListDay]";
			}
			
			// The order column is the enum member's text in square brackets, so the query ends in
			// " ORDER BY [FieldName]".
			if (m_eOrderBy != CDayListDay.Fields.None)
			{
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
			}
			
			// DESC is appended only after an ORDER BY, so OrderByDescending on its own leaves the
			// query unchanged.
			if (m_blnOrderDesc && m_eOrderBy != CDayListDay.Fields.None)
			{
			    m_objAccess.SelectSQL += " DESC";
			}
		}

		#endregion

		#region Public Procedures
		
        [DebuggerNonUserCode]
        public void AddFilter(CDayListDay.Fields objField, FieldComparer objCompareMethod)
		{
			// Passes an empty string as the value. This suits IsNull and IsNotNull, which ignore
			// it, while other comparers would compare against ''.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

        [DebuggerNonUserCode]
        public void AddFilter(CDayListDay.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            #region Value
            // The type checks are exact, so only int, DateTime and bool get special formatting,
            // and long, decimal or an enum become quoted text. A null objValue throws here because
            // GetType is called on it.
            if (objValue.GetType() == typeof(int))
            {
                strValue  = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'",m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Other values are passed through CEncoder and quoted, and the LIKE comparers also
                // add % wildcards. For example, Contains with text t gives '%' + encoded t + '%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = string.Format("'{0}%'",new CEncoder().Encode(objValue.ToString()));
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
            #endregion

            // The column name comes from the enum's ToString, so Equal with int 3 on a field F
            // adds "F = 3". A comparer not listed adds no condition, yet the query is still
            // rebuilt.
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
			// Runs the current SelectSQL before clearing, then creates one CDayListDay per
			// returned row in row order. Each item goes through Add, so the index is rebuilt too.
			m_objAccess.ExecuteSelect();
			
			Clear();
			m_dicIndex.Clear();

			if(m_objAccess.RowCount > 0)
			{
				for (int intRowCounter = 0; intRowCounter < m_objAccess.RowCount; intRowCounter++)
				{
					CDayListDay objDayListDay = new CDayListDay();
                    objDayListDay.Load(m_objAccess.GetDataTable(), intRowCounter);
					Add(objDayListDay);
				}
			}
		}
		
		/// <summary>
		/// Fills the list from a table the caller already has, without running a query, and leaves
		/// SelectSQL as it was. A null dt throws at dt.Rows.
		/// </summary>
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			Clear();
			m_dicIndex.Clear();

			for (int intRowCounter = 0; intRowCounter < dt.Rows.Count; intRowCounter++)
			{
				CDayListDay objDayListDay = new CDayListDay();
                objDayListDay.Load(dt, intRowCounter);
				Add(objDayListDay);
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
        /// An ID that is not indexed returns a new, unloaded CDayListDay rather than null.
        /// </summary>
        public CDayListDay Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CDayListDay();
        }

        /// <summary>
        /// Hides List.Add rather than overriding it, so the index is updated only when Add is
        /// called through this type. A duplicate ID is stored, but Lookup keeps returning the first
        /// item with that ID.
        /// </summary>
        public void Add(CDayListDay objDayListDay)
        {
            base.Add(objDayListDay);

            if (!m_dicIndex.ContainsKey(objDayListDay.DayListDayID))
                m_dicIndex.Add(objDayListDay.DayListDayID, (this.Count - 1));
        }

        /// <summary>
        /// Sends each item through Add so that every one is indexed, which List.AddRange would not
        /// do.
        /// </summary>
        public void AddRange(IEnumerable<CDayListDay> collection)
        {
            foreach (CDayListDay item in collection)
            {
                this.Add(item);
            }
        }
		 
		/// <summary>
		/// Behaves exactly like Remove(int): every item with this ID is taken out and has its
		/// Delete called.
		/// </summary>
		public void Delete(int intDayListDayID)
		{
            Remove(intDayListDayID);
		}

		public void Remove(int intDayListDayID)
		{
			// Iterates over a copy because Remove changes the list, and enumerating the list
			// itself while it changes throws.
			foreach (CDayListDay objDayListDay in new List<CDayListDay>(this))
			{
				if(objDayListDay.DayListDayID == intDayListDayID)
				{
					Remove(objDayListDay);
				}
			}
		}
		 
		public void Remove(CDayListDay objDayListDay)
		{			
			// Runs only if the item was in the list. Removing it shifts later positions down by
			// one, so the index is rebuilt from scratch; for example, IDs [7, 9, 4] losing 9 puts
			// 4 at position 1. The item's Delete runs last, and never for an item that was not in
			// the list.
			if(base.Remove(objDayListDay))
			{
			    m_dicIndex.Clear();
			    for (int intIndex = 0; intIndex < this.Count; intIndex++)
			    {
			        if (!m_dicIndex.ContainsKey(this[intIndex].DayListDayID))
			            m_dicIndex.Add(this[intIndex].DayListDayID, intIndex);
			    }
			    objDayListDay.Delete();
			}
		}
		#endregion
	}
}
