/*
 * Loads rows of tblErrorType into CErrorType objects and keeps them in a list, with an index from
 * ErrorTypeID to list position. SetSelectSQL writes the SELECT text onto a CAccess object from the
 * collected filters and the order settings. Reload runs that text and rebuilds the list and the
 * index from the returned rows. The WHERE clause comes only from AddFilter, since no parent ID is
 * kept. Add, Remove and Clear keep the index matching list positions so that Lookup can find items
 * by ID.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;

namespace IXLEVEX
{
	public class CErrorTypeList : List<CErrorType>
	{
		private CAccess m_objAccess;
		/// <summary>
		/// Conditions built by AddFilter, all joined with AND. Nothing here removes them once
		/// added.
		/// </summary>
		private List <string> m_strFilters;
		
		private CErrorType.Fields m_eOrderBy = CErrorType.Fields.None;
		private bool m_blnOrderDesc = false;

		/// <summary>
		/// Maps each ErrorTypeID to the position of its first occurrence in the list.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;

		#region Properties
		
		[DebuggerNonUserCode]
		public bool OrderByDescending
		{ 
			get { return m_blnOrderDesc;} 	
			// Only regenerates the query; the rows change on the next Reload. This has no effect
			// unless OrderBy is set.
			set 
			{ 
				m_blnOrderDesc = value;
                SetSelectSQL();
			} 
		}
		
		[DebuggerNonUserCode]
		public CErrorType.Fields OrderBy 
		{
			get { return m_eOrderBy; }
			// Regenerates the query through SetSelectSQL, which overwrites SQL passed to the
			// string constructor.
			set
			{
				m_eOrderBy = value;
                SetSelectSQL();
			}
		}

		[DebuggerNonUserCode]
		public DataTable GetDataTable
		{
			get { return m_objAccess.GetDataTable(); }
		}

		#endregion
		
		#region Constructors
		
		public CErrorTypeList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List <string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}
		
		public CErrorTypeList(bool blnReload)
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
		/// Takes the caller's SQL unchanged. Any later filter or order change replaces it with a
		/// query built from tblErrorType.
		/// </summary>
		public CErrorTypeList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List <string>();
			m_dicIndex = new Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}
		#endregion
		
		#region DefaultValues
		/// <summary>
		/// Uses a separate CAccess, so this list is unaffected. It loads row 0 only and returns
		/// null when no row comes back.
		/// </summary>
		public static CErrorType FirstOrNull(string selectQuery)
		{
			CAccess objAccess = new CAccess();
			
			objAccess.ExecuteSelect(selectQuery);
			
			if(objAccess.RowCount > 0)
			{
				CErrorType objDefiningErrorType = new CErrorType();
                objDefiningErrorType.Load(objAccess.GetDataTable(), 0);
				
				return objDefiningErrorType;	
			}
			return null;
		}
		
		/// <summary>
		/// Returns a new, unloaded CErrorType instead of null when the query finds nothing.
		/// </summary>
		public static CErrorType FirstOrNew(string selectQuery)
		{
			CErrorType objDefiningErrorType = FirstOrNull(selectQuery);
			
			if(objDefiningErrorType != null)
			    return objDefiningErrorType;
			else
				return new CErrorType();
		}
		
		#endregion

		#region Private Procedures
		
		private void SetSelectSQL()
		{
			// With no filters the query is the whole table. Otherwise the filters follow WHERE,
			// e.g. "WHERE A = 1 AND B IS NULL".
			if(m_strFilters.Count > 0)
			{
				string[] strFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblErrorType] WHERE " + String.Join(" AND ", strFilters);
			}
			else
			{
                m_objAccess.SelectSQL = "SELECT * FROM [tblErrorType]";
			}
			
			// Appends " ORDER BY [name]", where name is the text of the chosen enum member.
			if (m_eOrderBy != CErrorType.Fields.None)
			{
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
			}
			
			// DESC is added only after an ORDER BY has been written.
			if (m_blnOrderDesc && m_eOrderBy != CErrorType.Fields.None)
			{
			    m_objAccess.SelectSQL += " DESC";
			}
		}
		
		#endregion
		
		#region Public Procedures
		
		[DebuggerNonUserCode]
		public void AddFilter(CErrorType.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty-string value only matters to comparers that use it, such as Equal, which
			// would then compare against ''.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

        [DebuggerNonUserCode]
        public void AddFilter(CErrorType.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            #region Value
            // Only exact int, DateTime and bool types are formatted specially, and everything else
            // becomes encoded, quoted text. A null objValue throws at GetType.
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
                // The LIKE comparers wrap the encoded text in % wildcards: StartsWith puts one
                // after it, EndsWith before it, Contains on both sides.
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

            // Builds "Field op value" from the enum name, e.g. Greater with int 10 on field F
            // gives "F > 10". An unlisted comparer adds no condition.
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
			// The select runs before the list is cleared, then each row becomes a CErrorType
			// passed through Add, keeping row order and the index together.
			m_objAccess.ExecuteSelect();
			
			Clear();
			m_dicIndex.Clear();

			if(m_objAccess.RowCount > 0)
			{
				for (int intRowCounter = 0; intRowCounter < m_objAccess.RowCount; intRowCounter++)
				{
					CErrorType objErrorType = new CErrorType();
                    objErrorType.Load(m_objAccess.GetDataTable(), intRowCounter);
					Add(objErrorType);
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the list and index from a supplied table without querying, and leaves the
		/// stored SQL untouched. A null dt throws at dt.Rows.
		/// </summary>
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			Clear();
			m_dicIndex.Clear();

			for (int intRowCounter = 0; intRowCounter < dt.Rows.Count; intRowCounter++)
			{
				CErrorType objErrorType = new CErrorType();
                objErrorType.Load(dt, intRowCounter);
				Add(objErrorType);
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
        /// An ID that is not indexed gives a new, unloaded CErrorType, never null.
        /// </summary>
        public CErrorType Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CErrorType();
        }

        /// <summary>
        /// Hides rather than overrides List.Add, so only calls through this type update the index.
        /// A repeated ID is added to the list but keeps its first index entry.
        /// </summary>
        public void Add(CErrorType objErrorType)
        {
            base.Add(objErrorType);

            if (!m_dicIndex.ContainsKey(objErrorType.ErrorTypeID))
                m_dicIndex.Add(objErrorType.ErrorTypeID, (this.Count - 1));
        }

        /// <summary>
        /// Each item goes through Add so that all of them are indexed.
        /// </summary>
        public void AddRange(IEnumerable<CErrorType> collection)
        {
            foreach (CErrorType item in collection)
            {
                this.Add(item);
            }
        }
		 
		/// <summary>
		/// Simply forwards to Remove(int).
		/// </summary>
		public void Delete(int intErrorTypeID)
		{
            Remove(intErrorTypeID);
		}
		 
		public void Remove(int intErrorTypeID)
		{
			// Loops over a copy so that removing items does not break the enumeration, and removes
			// every item whose ID matches.
			foreach (CErrorType objErrorType in new List<CErrorType>(this))
			{
				if(objErrorType.ErrorTypeID == intErrorTypeID)
				{
					Remove(objErrorType);
				}
			}
		}
		 
		public void Remove(CErrorType objErrorType)
		{			
			// Removal shifts later positions, so the index is rebuilt in full; for example, IDs
			// [3, 8, 5] without 3 gives 8 at 0 and 5 at 1. Delete is called on the item only if it
			// was actually removed.
			if (base.Remove(objErrorType))
			{
				m_dicIndex.Clear();
				for (int intIndex = 0; intIndex < this.Count; intIndex++)
				{
					if (!m_dicIndex.ContainsKey(this[intIndex].ErrorTypeID))
						m_dicIndex.Add(this[intIndex].ErrorTypeID, intIndex);
				}
				objErrorType.Delete();
			}
		}
		#endregion
	}
}
