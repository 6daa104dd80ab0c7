/*
 * Loads rows of tblExportRounding into CExportRounding objects and keeps them in a list with an
 * ID-to-position dictionary for lookup. Filters from AddFilter and the OrderBy and
 * OrderByDescending settings are turned into SelectSQL by SetSelectSQL each time one changes, but
 * rows are fetched only when Reload runs. Add, AddRange, Clear and the Remove overloads hide the
 * List versions so the dictionary follows every change made through this type. Removing an item
 * also calls its Delete. The static FirstOrNull and FirstOrNew run a separate query and return
 * only its first row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// List of export rounding choices (Up, Down, Don't Round) loaded from tblExportRounding, with an ID-to-position index kept
    /// alongside so Lookup avoids a linear scan.
    /// </summary>
    public class CExportRoundingList : List<CExportRounding>
    {
        #region Properties

        private CAccess m_objAccess;
        /// <summary>
        /// Conditions in "Field op value" form, joined with AND by SetSelectSQL; no method here
        /// removes one.
        /// </summary>
        private List<string> m_strFilters;

        private CExportRounding.Fields m_eOrderBy = CExportRounding.Fields.None;
        private bool m_blnOrderDesc = false;


        public bool OrderByDescending
        {
          get { return m_blnOrderDesc; }
          // Changing either ordering property rewrites SelectSQL but runs no query; the items keep
          // their order until Reload.
          set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        public CExportRounding.Fields OrderBy
        {
          get { return m_eOrderBy; }
          // Also discards SQL passed to the string constructor, since SetSelectSQL regenerates it
          // from the filters and ordering.
          set { m_eOrderBy = value; SetSelectSQL(); }
        }

        /// <summary>
        /// Maps ExportRoundingID to its position in the list; only the first item with a given ID
        /// is indexed, so duplicates after it are never returned by Lookup.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        public DataTable GetDataTable
        {
          // Returns the table held by m_objAccess, which Reload(DataTable) does not replace.
          get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// With no filters the SQL selects every row of tblExportRounding, and these are loaded
        /// immediately.
        /// </summary>
        public CExportRoundingList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<int, int>();

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false leaves the list empty so filters and ordering can be set before the first
        /// Reload.
        /// </summary>
        public CExportRoundingList(bool blnReload)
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
        /// The SQL is used unchanged and SetSelectSQL is skipped; any later OrderBy,
        /// OrderByDescending or AddFilter call overwrites it.
        /// </summary>
        public CExportRoundingList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        #endregion

        public static CExportRounding FirstOrNull(string selectQuery)
        {
            // A separate CAccess runs the query string as given, and no list state changes.
            CAccess a = new CAccess();
            a.ExecuteSelect(selectQuery);

            // Only row 0 is read; with no rows the result is null.
            if (a.RowCount > 0)
            {
                CExportRounding b = new CExportRounding();
                b.Load(a.GetDataTable(), 0);
                return b;
            }
            else
            {
                return null;
            }
        }

        public static CExportRounding FirstOrNew(string selectQuery)
        {
            CExportRounding a = FirstOrNull(selectQuery);
            // An empty result gives a new CExportRounding, so this never returns null.
            return a != null ? a : new CExportRounding();
        }

        #region Private Methods

        private void SetSelectSQL()
        {
            // Example: filters "A = 1" and "B IS NULL" give "SELECT * FROM [tblExportRounding]
            // WHERE A = 1 AND B IS NULL".
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportRounding] WHERE " + string.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportRounding]";
            }

            if (m_eOrderBy != CExportRounding.Fields.None)
            {
                // The enum name is written as the column name, so each Fields member must match a
                // column in tblExportRounding.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is appended only when an ORDER BY was written, so descending without an OrderBy
            // leaves the query unordered.
            if (m_blnOrderDesc && m_eOrderBy != CExportRounding.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        #endregion

        #region Methods

        public void AddFilter(CExportRounding.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string only fills the value slot; IsNull and IsNotNull ignore it, and
            // Equal would compare with ''.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CExportRounding.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // objValue must not be null since GetType is called on it. Only an exact int is
            // written bare; DateTime and bool use CAccess formatting, and every other type, long
            // included, is quoted as text.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Text goes through CEncoder and gets wildcards by comparer: "ab" becomes 'ab%'
                // for StartsWith, '%ab' for EndsWith, '%ab%' for Contains and 'ab' otherwise.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strValue = String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strValue = String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strValue = String.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            // Field F with SmallerOrEqual and 10 adds "F <= 10"; the three LIKE cases rely on the
            // wildcards placed above, and a comparer with no case adds nothing.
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


        public void Reload()
        {
            // Runs SelectSQL first, then rebuilds the items and the index through this.Add, one
            // CExportRounding per row.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CExportRounding temp = new CExportRounding();
                    temp.Load(m_objAccess.GetDataTable(), i);
                    this.Add(temp);
                }
            }
        }

        /// <summary>
        /// Fills the list from a table already in hand, without querying; the table needs the
        /// columns CExportRounding.Load reads.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CExportRounding temp = new CExportRounding();
                temp.Load(dt, i);
                // this.Add resolves to the hiding Add, so the index is filled as rows are added.
                this.Add(temp);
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

        public CExportRounding Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                // With duplicate IDs the first indexed item is returned.
                return this[m_dicIndex[iID]];
            }
            else
            {
                // A missing ID gives a new empty CExportRounding rather than null.
                return new CExportRounding();
            }
        }

        /// <summary>
        /// Hides List.Add so the index stays in step; calls through a List&lt;CExportRounding&gt;
        /// reference bypass it and skip the index.
        /// </summary>
        public new void Add(CExportRounding objExportRounding)
        {
            base.Add(objExportRounding);

            if (!this.m_dicIndex.ContainsKey(objExportRounding.ExportRoundingID))
            {
                m_dicIndex.Add(objExportRounding.ExportRoundingID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CExportRounding> collection)
        {
            // Each item goes through Add so the index grows with the list.
            foreach (CExportRounding type in collection)
            {
                Add(type);
            }
        }

        public void Delete(int intExportRoundingID)
        {
            // Removes every item with that ID and calls Delete on each.
            Remove(intExportRoundingID);
        }

        public void Remove(int intExportRoundingID)
        {
            // The ToArray snapshot lets items be removed during the loop; enumerating the list
            // itself while removing would throw InvalidOperationException.
            foreach (CExportRounding temp in this.ToArray())
            {
                if (temp.ExportRoundingID == intExportRoundingID)
                {
                    this.Remove(temp);
                }
            }
        }

        public new void Remove(CExportRounding objExportRounding)
        {
            // The index is rebuilt and Delete is called only when base.Remove found the item.
            if (base.Remove(objExportRounding))
            {
                // Positions after the removed item shift down by one, so the index is rebuilt;
                // removing position 0 of IDs 2, 5 maps 5 to position 0.
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].ExportRoundingID))
                    {
                        m_dicIndex.Add(this[i].ExportRoundingID, i);
                    }
                }

                // Delete runs after the item has left both the list and the index.
                objExportRounding.Delete();
            }
        }
        #endregion
    }
}
