/*
 * Loads rows of tblVIPColumnType into a list of CVIPColumnType and keeps a dictionary from each
 * VIPColumnTypeID to its first position, so Lookup does not scan the list. Filters and sort order
 * are kept as state and turned into SelectSQL by SetSelectSQL whenever one changes. Rows are
 * fetched only by Reload, so the usual order is: construct without reloading, add filters or set
 * OrderBy, then call Reload. The hiding versions of Add, Clear and Remove keep the dictionary in
 * step with the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


namespace IXLEVEX
{
    public class CVIPColumnTypeList : List<CVIPColumnType>
    {
        #region " Fields "

        /// <summary>
        /// Holds the current SelectSQL and the table from the last select run through this list.
        /// </summary>
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CVIPColumnType.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps a VIPColumnTypeID to the index of the first item with that ID.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        #endregion

        #region " Properties "

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Rebuilds the SQL at once but does not reload, so the list keeps its old rows until
            // Reload is called.
            set { m_blnOrderDesc = value; this.SetSelectSQL(); }
        }


        public CVIPColumnType.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; this.SetSelectSQL(); }
        }


        /// <summary>
        /// Returns the raw table from the last select on this list's CAccess, not a view of the
        /// list's current items.
        /// </summary>
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }


        #endregion

        #region " Constructors "

        public CVIPColumnTypeList()
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int,int>();

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false builds the SQL without running it, so filters can be added before the
        /// first Reload.
        /// </summary>
        public CVIPColumnTypeList(bool blnReload)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int,int>();

            SetSelectSQL();
            if (blnReload) { Reload(); }
        }

        /// <summary>
        /// Uses the given SQL as it is; a later AddFilter call or OrderBy change calls SetSelectSQL
        /// and overwrites it.
        /// </summary>
        public CVIPColumnTypeList(string strSelectSQL)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int,int>();

            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }
        #endregion
        /// <summary>
        /// Runs the query on its own CAccess and builds an item from row 0 only. Further rows are
        /// ignored, and no rows gives null.
        /// </summary>
        public static CVIPColumnType FirstOrNull(string selectQuery)
        {
            CAccess obj = new CAccess();
            obj.ExecuteSelect(selectQuery);

            if (obj.RowCount > 0)
            {
                CVIPColumnType CObj = new CVIPColumnType();
                CObj.Load(obj.GetDataTable(), 0);
                return CObj;
            }
            return null;
        }
        /// <summary>
        /// Returns a new unsaved CVIPColumnType when the query finds no row, so callers never get
        /// null.
        /// </summary>
        public static CVIPColumnType FirstOrNew(string selectQuery)
        {
            CVIPColumnType CObj = FirstOrNull(selectQuery);
            if (CObj != null)
            {
                return CObj;
            }
            return new CVIPColumnType();
        }
        #region " Methods "

        /// <summary>
        /// All filters are joined with AND; DESC is added only after an ORDER BY.
        /// </summary>
        private void SetSelectSQL()
        {
            // For example, a single filter F = 5 with OrderBy set to F and OrderByDescending true
            // yields SELECT * FROM [tblVIPColumnType] WHERE F = 5 ORDER BY [F] DESC. F is the enum
            // member's name; columns are not bracketed in WHERE but are in ORDER BY.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblVIPColumnType] WHERE " + string.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblVIPColumnType]";
            }

            if (m_eOrderBy != CVIPColumnType.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CVIPColumnType.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Passes an empty string as the value. Only IsNull and IsNotNull ignore it; with any other
        /// comparer it becomes a quoted empty literal.
        /// </summary>
        public void AddFilter(CVIPColumnType.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CVIPColumnType.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string value;
            // The value is formatted by its exact runtime type: an int goes in as it is, a
            // DateTime is quoted via GetValidDateTimeString, and a bool goes through
            // CAccess.GetBooleanString unquoted. A null value throws at GetType, and types such as
            // long fall to the text branch and are quoted.
            if (objValue.GetType() == typeof(int))
            {
                value = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                value = string.Format(@"'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                value = string.Format(@"{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Wildcards are added only in the text branch: abc becomes 'abc%' for StartsWith,
                // '%abc' for EndsWith and '%abc%' for Contains, after encoding.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith: value = string.Format(@"'{0}%'", new CEncoder().Encode(objValue.ToString())); break;
                    case FieldComparer.EndsWith: value = string.Format(@"'%{0}'", new CEncoder().Encode(objValue.ToString())); break;
                    case FieldComparer.Contains: value = string.Format(@"'%{0}%'", new CEncoder().Encode(objValue.ToString())); break;
                    default: value = string.Format(@"'{0}'", new CEncoder().Encode(objValue.ToString())); break;
                }
            }

            // Each filter is appended and never replaces an earlier one, so repeated calls narrow
            // the query further; a comparer not listed here adds nothing.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal: m_strFilters.Add(objField + @" = " + value); break;
                case FieldComparer.NotEqual: m_strFilters.Add(objField + @" != " + value); break;
                case FieldComparer.Greater: m_strFilters.Add(objField + @" > " + value); break;
                case FieldComparer.GreaterOrEqual: m_strFilters.Add(objField + @" >= " + value); break;
                case FieldComparer.Smaller: m_strFilters.Add(objField + @" < " + value); break;
                case FieldComparer.SmallerOrEqual: m_strFilters.Add(objField + @" <= " + value); break;
                case FieldComparer.IsNull: m_strFilters.Add(objField + @" IS NULL"); break;
                case FieldComparer.IsNotNull: m_strFilters.Add(objField + @" IS NOT NULL"); break;
                case FieldComparer.StartsWith: m_strFilters.Add(objField + @" LIKE " + value); break;
                case FieldComparer.EndsWith: m_strFilters.Add(objField + @" LIKE " + value); break;
                case FieldComparer.Contains: m_strFilters.Add(objField + @" LIKE " + value); break;
            }

            SetSelectSQL();
        }

        public void Reload()
        {
            // Runs the current SelectSQL, then rebuilds the list from every returned row through
            // the index-keeping Add.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CVIPColumnType objItem = new CVIPColumnType();
                    objItem.Load(m_objAccess.GetDataTable(), i);
                    Add(objItem);
                }
            }
        }

        public void Reload(DataTable dt)
        {
            // Fills the list from a table the caller already holds, without querying; SelectSQL
            // and the CAccess table are left as they were.
            Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                CVIPColumnType objItem = new CVIPColumnType();
                objItem.Load(dt, i);
                Add(objItem);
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

         public CVIPColumnType Lookup(int iID)
        {

            // A missing ID yields a new unsaved CVIPColumnType rather than null; with duplicate
            // IDs the first one added is returned.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                
                return new CVIPColumnType();
            }

           

        }


       

        /// <summary>
        /// Hides List.Add so the index is kept up to date. For a duplicate ID the first position
        /// wins. Removals rebuild m_dicIndex so positions stay current.
        /// </summary>
        public void Add(CVIPColumnType objVIPColumnType)
        {
            // Add, Clear and Remove are hidden with new, not overridden, so calls made through a
            // List<CVIPColumnType> reference reach the base methods and skip the index.
            base.Add(objVIPColumnType);
            if (!m_dicIndex.ContainsKey(objVIPColumnType.VIPColumnTypeID))
            {
                m_dicIndex.Add(objVIPColumnType.VIPColumnTypeID, Count - 1);
            }

            
        }

        public void AddRange(IEnumerable<CVIPColumnType> collection)
        {
            // Routes each item through Add so every one is indexed, which calling the base
            // List.AddRange would not do.
            foreach (CVIPColumnType item in collection)
            {
                Add(item);
            }
        }

        public void Delete(int intVIPColumnTypeID)
        {
            // Same as Remove(int).
            Remove(intVIPColumnTypeID);
        }


        public void Remove(int intVIPColumnTypeID)
        {
            // Iterates over a copy because Remove changes the list. Every item with the ID is
            // removed and deleted, not only the first.
            foreach (CVIPColumnType item in this.ToList())
            {
                if (item.VIPColumnTypeID == intVIPColumnTypeID)
                {
                    Remove(item);
                }
            }
        }

        public void Remove(CVIPColumnType objVIPColumnType)
        {
            // base.Remove drops only the first equal item. The index is then rebuilt because later
            // items shift down one: IDs 4, 7, 9 lose 7 and the index becomes {4:0, 9:1}. The
            // record is deleted only when the item was in the list.
            if (base.Remove(objVIPColumnType))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].VIPColumnTypeID))
                    {
                        m_dicIndex.Add(this[i].VIPColumnTypeID, i);
                    }
                }
                objVIPColumnType.Delete();
            }
        }



	    #endregion
    }
}
