/*
 * Builds a SELECT on tblLanvatiaFileType from an optional parent ID, added filter conditions and
 * an order column, runs it through a CAccess object and turns each row into a CLanvatiaFileType.
 * SetSelectSQL rebuilds the query text whenever a filter or order setting changes, but the rows
 * change only when Reload runs, so the two steps must come in that order. The list's own Add,
 * Remove and Clear keep the position index matching, and removing an item also calls its Delete.
 * The static FirstOrNull and FirstOrNew run a one-off query apart from any list.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;

namespace IXLEVEX
{
	/// <summary>
	/// Collection of file types loaded from tblLanvatiaFileType, with an ID-to-position index kept
	/// in step with the list for Lookup.
	/// </summary>
	public class CLanvatiaFileTypeList : List<CLanvatiaFileType>
	{ 
		/// <summary>
		/// The chosen member's name plus "ID" becomes the column name, so LanvatiaFileTypeSection
		/// selects LanvatiaFileTypeSectionID.
		/// </summary>
		public enum FilterBy: int 
		{
			LanvatiaFileTypeSection
		}

		private CAccess m_objAccess;
		/// <summary>
		/// Condition strings from AddFilter. Nothing here removes them, and SetSelectSQL joins all
		/// of them with AND.
		/// </summary>
		private List <string> m_strFilters;

		private CLanvatiaFileType.Fields m_eOrderBy = CLanvatiaFileType.Fields.None;
		private bool m_blnOrderDesc = false;

		/// <summary>
		/// Key is LanvatiaFileTypeID, value is the list position of the first item with that ID.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;

		/// <summary>
		/// -1 disables the parent filter. Any other value, including 0, is written into the WHERE
		/// clause as the parent ID.
		/// </summary>
		private int m_intID = -1;
		private FilterBy m_eFilterBy;

		#region Properties
		
		[DebuggerNonUserCode]
		public bool OrderByDescending
		{ 
			get { return m_blnOrderDesc;} 	
			// Regenerates the query but does not reload it. This has no effect on the SQL unless
			// OrderBy is also set.
			set 
			{ 
				m_blnOrderDesc = value;
                SetSelectSQL();
			} 
		}
		
		[DebuggerNonUserCode]
		public CLanvatiaFileType.Fields OrderBy 
		{
			get { return m_eOrderBy; }
			// Regenerates the query, which replaces any SQL given to the string constructor.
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
		
		public CLanvatiaFileTypeList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List <string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}
		
		public CLanvatiaFileTypeList(bool blnReload)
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
		/// The caller's SQL is used as is, but any later AddFilter or order change discards it for
		/// a query built by SetSelectSQL.
		/// </summary>
		public CLanvatiaFileTypeList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List <string>();
			m_dicIndex = new Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}

		/// <summary>
		/// Loads only the children of one parent, e.g. LanvatiaFileTypeSection with 5 gives "WHERE
		/// LanvatiaFileTypeSectionID = 5".
		/// </summary>
		public CLanvatiaFileTypeList(FilterBy eFilterBy, int intID)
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
		/// Queries through a fresh CAccess without touching this list. Only the first row is
		/// loaded, and an empty result gives null.
		/// </summary>
		public static CLanvatiaFileType FirstOrNull(string selectQuery)
		{
			CAccess objAccess = new CAccess();
			
			objAccess.ExecuteSelect(selectQuery);
			
			if(objAccess.RowCount > 0)
			{
				CLanvatiaFileType objDefiningLanvatiaType = new CLanvatiaFileType();
                objDefiningLanvatiaType.Load(objAccess.GetDataTable(), 0);
				
				return objDefiningLanvatiaType;	
			}
			return null;
		}
		
		/// <summary>
		/// Never null: an unloaded CLanvatiaFileType is returned when nothing matches.
		/// </summary>
		public static CLanvatiaFileType FirstOrNew(string selectQuery)
		{
			CLanvatiaFileType objDefiningLanvatiaType = FirstOrNull(selectQuery);
			
			if(objDefiningLanvatiaType != null)
			    return objDefiningLanvatiaType;
			else
				return new CLanvatiaFileType();
		}

		#endregion

		#region Private Procedures
		
		private void SetSelectSQL()
		{
			// Added filters are joined with AND, together with the parent ID from the constructor
			// when one is set.
			if(m_strFilters.Count > 0)
			{
				string[] strFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileType] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
			}
			else if (m_intID > -1)
			{
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileType] WHERE " + m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileType]";
			}
			
			// The order column is written as the enum member's text inside square brackets.
			if (m_eOrderBy != CLanvatiaFileType.Fields.None)
			{
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
			}

			// DESC needs an ORDER BY before it, so OrderByDescending has no effect while OrderBy
			// is None.
			if (m_blnOrderDesc && m_eOrderBy != CLanvatiaFileType.Fields.None)
			{
			    m_objAccess.SelectSQL += " DESC";
			}
		}

		#endregion

		#region Public Procedures
		
		[DebuggerNonUserCode]
		public void AddFilter(CLanvatiaFileType.Fields objField, FieldComparer objCompareMethod)
		{
			// An empty string is passed as the value. IsNull and IsNotNull ignore it, while
			// comparers like Equal would compare with ''.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

        [DebuggerNonUserCode]
        public void AddFilter(CLanvatiaFileType.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            #region Value
            // The type tests are exact, so long, short, decimal or an enum fall through to the
            // quoted-text branch. A null objValue throws on GetType.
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
                // Text is encoded with CEncoder and quoted. For example, EndsWith on t gives '%' +
                // encoded t + "'", so LIKE matches values ending in t.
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

            // The condition reads "Field op value", e.g. SmallerOrEqual with int 4 on field F
            // gives "F <= 4". A comparer missing from this switch adds nothing.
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
			// Executes the current SelectSQL first, then replaces the list with one object per row
			// in row order, indexing each through Add.
			m_objAccess.ExecuteSelect();
			
			Clear();
			m_dicIndex.Clear();

			if(m_objAccess.RowCount > 0)
			{
				for (int intRowCounter = 0; intRowCounter < m_objAccess.RowCount; intRowCounter++)
				{
					CLanvatiaFileType objLanvatiaFileType = new CLanvatiaFileType();
                    objLanvatiaFileType.Load(m_objAccess.GetDataTable(), intRowCounter);
					Add(objLanvatiaFileType);
				}
			}
		}
		
		/// <summary>
		/// Loads from a table the caller provides, with no query run. SelectSQL and the access
		/// object are left as they were, and a null dt throws at dt.Rows.
		/// </summary>
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			Clear();
			m_dicIndex.Clear();

			for (int intRowCounter = 0; intRowCounter < dt.Rows.Count; intRowCounter++)
			{
				CLanvatiaFileType objLanvatiaFileType = new CLanvatiaFileType();
                objLanvatiaFileType.Load(dt, intRowCounter);
				Add(objLanvatiaFileType);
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
        /// A miss returns a new, unloaded CLanvatiaFileType rather than null, so callers get an
        /// object either way.
        /// </summary>
        public CLanvatiaFileType Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CLanvatiaFileType();
        }

        /// <summary>
        /// This hides List.Add, so adding through a List reference skips the index. A duplicate ID
        /// is listed, but the index keeps the first position.
        /// </summary>
        public void Add(CLanvatiaFileType objLanvatiaFileType)
        {
            base.Add(objLanvatiaFileType);

            if (!m_dicIndex.ContainsKey(objLanvatiaFileType.LanvatiaFileTypeID))
                m_dicIndex.Add(objLanvatiaFileType.LanvatiaFileTypeID, (this.Count - 1));
        }

        /// <summary>
        /// Adds one by one through Add so that the index covers every item.
        /// </summary>
        public void AddRange(IEnumerable<CLanvatiaFileType> collection)
        {
            foreach (CLanvatiaFileType item in collection)
            {
                this.Add(item);
            }
        }
		 
		/// <summary>
		/// Same effect as Remove(int): each matching item is removed and deleted.
		/// </summary>
		public void Delete(int intLanvatiaFileTypeID)
		{
            Remove(intLanvatiaFileTypeID);
		}

		public void Remove(int intLanvatiaFileTypeID)
		{
			// Works on a copy of the list because each Remove changes it, and more than one item
			// may share the ID.
			foreach (CLanvatiaFileType objLanvatiaFileType in new List<CLanvatiaFileType>(this))
			{
				if(objLanvatiaFileType.LanvatiaFileTypeID == intLanvatiaFileTypeID)
				{
					Remove(objLanvatiaFileType);
				}
			}
		}
		 
		public void Remove(CLanvatiaFileType objLanvatiaFileType)
		{			
			// A successful removal shifts every later item down one position, so the index is
			// rebuilt; for example, IDs [2, 6, 9] without 2 gives 6 at 0 and 9 at 1. The item's
			// Delete runs only after it has left the list.
			if(base.Remove(objLanvatiaFileType))
			{
			    m_dicIndex.Clear();
			    for (int intIndex = 0; intIndex < this.Count; intIndex++)
			    {
			        if (!m_dicIndex.ContainsKey(this[intIndex].LanvatiaFileTypeID))
			            m_dicIndex.Add(this[intIndex].LanvatiaFileTypeID, intIndex);
			    }
			    objLanvatiaFileType.Delete();
			}
		}
		#endregion
	}
}
