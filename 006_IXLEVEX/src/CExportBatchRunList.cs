/*
 * Loads rows of tblExportBatchRun into an in-memory list of CExportBatchRun objects and keeps a
 * dictionary from ExportBatchRunID to list position for Lookup. SetSelectSQL builds the query from
 * three parts: an optional parent-ID filter chosen in the constructor, conditions added with
 * AddFilter, and an optional ORDER BY. The query is held in the shared CAccess object and runs
 * only when Reload is called. Add, AddRange, Remove and Clear are redeclared so changes made
 * through them also update the index. Static FirstOrNull and FirstOrNew run a one-off query and
 * return its first row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// Add, AddRange, Clear and Remove hide the List members rather than override them, so the
    /// index stays in step only when calls go through a CExportBatchRunList reference; a caller
    /// holding it as List&lt;CExportBatchRun&gt; reaches the base members and the index is not
    /// touched.
    /// </summary>
    public class CExportBatchRunList : List<CExportBatchRun>
    {
        /// <summary>
        /// CAccess object
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// where clause
        /// </summary>
        private List<String> m_strFilters;
        /// <summary>
        /// Order By
        /// </summary>
        private CExportBatchRun.Fields m_eOrderBy = CExportBatchRun.Fields.None;
        /// <summary>
        /// enable Order By descending
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Only the stored SQL is rebuilt; the rows change after the next Reload. DESC is
            // appended only while OrderBy is not None, so this may be set before or after OrderBy.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }
        /// <summary>
        /// Order By descending
        /// </summary>
        private bool m_blnOrderDesc = false;
        /// <summary>
        /// Order By
        /// </summary>
        public CExportBatchRun.Fields OrderBy
        {
            get { return m_eOrderBy; }
            // Setting this rebuilds the query from the current filters, which also replaces any
            // SQL given to the string constructor.
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        /// <summary>
        /// contains ExportBatchRunID and item index for faster lookup
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// Getter for the filter ID
        /// </summary>
        public int GetID { get { return m_intID; } }
        /// <summary>
        /// Together with GetID this reports the parent filter chosen in the constructor; GetID is
        /// -1 when none was given.
        /// </summary>
        public FilterBy GetFilterBy { get { return m_eFilterBy; } }
        /// <summary>
        /// Comes from the shared CAccess object, not from a table passed to Reload(DataTable).
        /// </summary>
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }
        /// <summary>
        /// SetSelectSQL appends "ID" to the member name to form the column, so ExportBatch filters
        /// on ExportBatchID and BatchRunStatus on BatchRunStatusID.
        /// </summary>
        public enum FilterBy
        {
            ExportBatch,
            BatchRunStatus
        }

        /// <summary>
        /// constructor        
        /// </summary>
        public CExportBatchRunList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            // -1 marks no parent filter; SetSelectSQL tests m_intID > -1, so an ID of 0 would
            // still filter.
            m_intID = -1;
            // The query must be stored before Reload, which runs whatever SQL m_objAccess holds.
            SetSelectSQL();
            Reload();
        }

        public CExportBatchRunList(Boolean blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            // With false the list starts empty, so filters and ordering can be set before the
            // first query is run by an explicit Reload.
            if (blnReload) Reload();
        }

        /// <summary>
        /// constructor based on a specific SQL Query
        /// </summary>
        /// <param name="strSelectSQL">SQL Query</param>
        public CExportBatchRunList(String strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            // The given SQL is stored without SetSelectSQL and runs as is; a later AddFilter or a
            // change to OrderBy or OrderByDescending calls SetSelectSQL and replaces it with the
            // generated query.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1; Reload();
        }

        private FilterBy m_eFilterBy;

        private int m_intID;

        public CExportBatchRunList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            // Example: FilterBy.ExportBatch with intID 5 gives SELECT * FROM [tblExportBatchRun]
            // WHERE ExportBatchID = 5, which Reload then runs.
            SetSelectSQL(); Reload();
        }

        public static CExportBatchRun FirstOrNull(String selectQuery)
        {
            CAccess access = new CAccess();
            // Uses its own CAccess, so no list's query or data is read or changed.
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                CExportBatchRun exportBatchRun = new CExportBatchRun();
                // Only row 0 is loaded; further rows the query returns are ignored.
                exportBatchRun.Load(access.GetDataTable(), 0);
                return exportBatchRun;
            }
            else return null;
        }

        public static CExportBatchRun FirstOrNew(String selectQuery)
        {
            CExportBatchRun exportBatchRun = FirstOrNull(selectQuery);
            // Unlike FirstOrNull this never returns null: when no row matches, a new unloaded
            // CExportBatchRun is returned instead.
            if (exportBatchRun != null) return exportBatchRun;
            else return new CExportBatchRun();
        }

        /// <summary>
        /// sets select query
        /// </summary>
        private void SetSelectSQL()
        {
            // Filters added with AddFilter are joined with AND, e.g. "A = 1 AND B > 2", together
            // with the constructor's ID filter when one is set.
            if (m_strFilters.Count > 0)
            {
                String[] strFilters = new String[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);

                // Example: with the ExportBatch filter on 5 and one added filter A = 1, the query
                // ends WHERE ExportBatchID = 5 AND A = 1.
                m_objAccess.SelectSQL = 
                    "SELECT * FROM [tblExportBatchRun] WHERE " + (m_intID > -1 ? m_eFilterBy.ToString() + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // Without added filters only the parent condition is used; with neither, every row
                // of the table is selected.
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRun] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
            }
            else m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRun]";

            // Order By field
            if (m_eOrderBy != CExportBatchRun.Fields.None)
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";

            // Order By descending
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchRun.Fields.None) m_objAccess.SelectSQL += " DESC";
        }

        /// <summary>
        /// filters result
        /// </summary>
        /// <param name="objField">field</param>
        /// <param name="objCompareMethod">CompareMethod</param>
        public void AddFilter(CExportBatchRun.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string takes the text branch of the three-argument overload. For IsNull
            // and IsNotNull the value is ignored, while Equal, for example, yields Field = ''.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// filters result
        /// </summary>
        /// <param name="objField">field</param>
        /// <param name="objCompareMethod">method</param>
        /// <param name="objValue">value</param>
        public void AddFilter(CExportBatchRun.Fields objField, FieldComparer objCompareMethod, Object objValue)
        {
            // objValue must not be null, because GetType is called on it. Only Int32 is written
            // bare; other numeric types such as Int64 or Decimal fall to the text branch and are
            // quoted and encoded.
            String strValue = "";
            // Set Value
            if (objValue.GetType() == typeof(Int32))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(System.DateTime))
            {
                // Dates are formatted by the shared CAccess object and wrapped in single quotes.
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(Boolean))
            {
                // Booleans use the literal from CAccess.GetBooleanString, without quotes.
                strValue = String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
            }
            else
            {
                // For text the comparer decides where the % wildcards go; for example, Contains
                // with text v gives '%' + encoded v + '%'. Wildcards are added only here, so an
                // Int32, date or boolean used with StartsWith, EndsWith or Contains is compared by
                // LIKE without them.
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

            // Set Method to compare
            switch (objCompareMethod)
            {
                // The enum member name is used as the column name without brackets; for example,
                // Equal on field X with 3 adds X = 3. A comparer not listed here adds no filter,
                // but the query is still rebuilt.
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
                // IsNull and IsNotNull ignore the formatted value.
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
            // The new filter affects the rows only after the next Reload.
            SetSelectSQL();
        }

        /// <summary>
        /// Fetches data from database and load into memory
        /// </summary>
        public void Reload()
        {
            // The stored query runs before the list is emptied. The Clear called next is this
            // class's Clear, which also empties the index.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    // Each row becomes one CExportBatchRun loaded by position from the access
                    // table and added through this.Add, which records its ID in the index.
                    CExportBatchRun exportBatchRun = new CExportBatchRun();
                    exportBatchRun.Load(m_objAccess.GetDataTable(), i);
                    this.Add(exportBatchRun);
                }
            }
        }

        /// <summary>
        /// Fetches data from specified data table
        /// </summary>
        /// <param name="dt">data source</param>
        public void Reload(DataTable dt)
        {
            // Fills the list from a caller's table without running a query; the stored SQL and the
            // CAccess table are left unchanged, and an empty table leaves the list empty.
            this.Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CExportBatchRun exportBatchRun = new CExportBatchRun();
                exportBatchRun.Load(dt, i);
                this.Add(exportBatchRun);
            }
        }

        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // List and index must be cleared together; a stale entry would make Lookup return
            // whatever now sits at that position, or throw for a position past the end.
            base.Clear();
            m_dicIndex.Clear();
        }

        /// <summary>
        /// Get CExportBatchRun By ID
        /// </summary>
        /// <param name="iID">id</param>
        /// <returns>CExportBatchRun, with all fields populated</returns>
        public CExportBatchRun Lookup(int iID)
        {
            // A missing ID gives a new CExportBatchRun rather than null. With duplicate IDs the
            // index holds the first position, so that item is returned.
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CExportBatchRun();
        }

        /// <summary>
        /// Add specific ExportBatchRun to this collection
        /// </summary>
        /// <param name="objExportBatchRun">ExportBatchRun</param>
        public new void Add(CExportBatchRun objExportBatchRun)
        {
            // Only the first position for an ID is kept; for example, adding IDs 4, 9, 4 gives
            // {4:0, 9:1}, and the second 4 is reachable only by iterating.
            base.Add(objExportBatchRun);

            // add to dictionary for faster lookup
            if (!m_dicIndex.ContainsKey(objExportBatchRun.ExportBatchRunID))
                m_dicIndex.Add(objExportBatchRun.ExportBatchRunID, this.Count - 1);
        }

        /// <summary>
        /// Add specific ExportBatchRuns to this collection
        /// </summary>
        /// <param name="collection">ExportBatchRuns</param>
        public new void AddRange(IEnumerable<CExportBatchRun> collection)
        {
            // Routes each item through Add so every one is indexed.
            foreach (CExportBatchRun objExportBatchRun in collection)
                this.Add(objExportBatchRun);
        }

        /// <summary>
        /// alias of Remove
        /// </summary>
        /// <param name="intExportBatchRunID">id</param>
        public void Delete(Int32 intExportBatchRunID)
        {
            // Same effect as Remove(Int32), including the Delete call on each removed item.
            this.Remove(intExportBatchRunID);
        }

        /// <summary>
        /// Delete ExportBatchRun By ID From this collection
        /// </summary>
        /// <param name="intExportBatchRunID">ID Registered record</param>
        public void Remove(Int32 intExportBatchRunID)
        {
            // Iterates over a copy because items are removed from this list inside the loop; every
            // item with a matching ID is removed, not just the first.
            foreach (CExportBatchRun objExportBatchRun in new List<CExportBatchRun>(this))
            {
                if (objExportBatchRun.ExportBatchRunID == intExportBatchRunID)
                    this.Remove(objExportBatchRun);
            }
        }

        /// <summary>
        /// Delete specific ExportBatchRun from this collection
        /// </summary>
        /// <param name="objExportBatchRun">ExportBatchRun</param>
        public new void Remove(CExportBatchRun objExportBatchRun)
        {
            // When base.Remove finds no matching item, nothing else happens and Delete is not
            // called.
            if (base.Remove(objExportBatchRun))
            {
                // Positions after the removed item shift down by one, so the index is rebuilt from
                // scratch, again keeping the first position per ID; for example, removing position
                // 0 from IDs 4, 9 gives {9:0}.
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                    if (!m_dicIndex.ContainsKey(this[i].ExportBatchRunID))
                        m_dicIndex.Add(this[i].ExportBatchRunID, i);
                // Delete is called on the item only after it has left the list and the index has
                // been rebuilt.
                objExportBatchRun.Delete();
            }
        }
    }
}
