/*
 * Loads rows of tblAbsenteeism into a list of CAbsenteeism objects and keeps a dictionary from
 * each AbsenteeismID to its list position, which Lookup uses. The SELECT text lives in
 * m_objAccess.SelectSQL. SetSelectSQL rebuilds it whenever a filter, the sort field or the sort
 * direction changes. Reload runs that text and refills the list, so new filters and ordering show
 * only after the next Reload. Constructors build the query from an optional parent key or take raw
 * SQL; every one loads at once except the bool one given false. Removing an entry reindexes the
 * list and then calls Delete on the removed object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CAbsenteeismList : List<CAbsenteeism>
    {
        /// <summary>
        /// Runs the queries and holds the last result table; its SelectSQL is the text Reload
        /// executes.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Condition strings built by AddFilter, kept in the order added and joined with AND;
        /// nothing in this class removes them.
        /// </summary>
        private List<string> m_strFilters;
        /// <summary>
        /// Sort column; SetSelectSQL adds an ORDER BY only while this differs from Fields.None.
        /// </summary>
        private CAbsenteeism.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps AbsenteeismID to its position in the list; a repeated ID keeps only its first
        /// position, and the map must be rebuilt whenever items shift.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// Parent key value; -1 means no key condition, and any value from 0 up adds a
        /// '&lt;FilterBy&gt;ID = value' condition.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Chooses the column prefix used with m_intID; it has no effect while m_intID is -1.
        /// </summary>
        private FilterBy m_eFilterBy;

        /// <summary>
        /// Each name plus "ID" forms a column in the WHERE clause, e.g. Shift with 12 gives
        /// 'ShiftID = 12'.
        /// </summary>
        public enum FilterBy
        {
            LanvatiaEmployee,
            AbsenteeismReason,
            Shift,
            Leave,
            StartLogEntry,
            EndLogEntry
        }

        public CAbsenteeismList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false the list starts empty but SelectSQL is already built, so filters or ordering
        /// can be set before the first Reload.
        /// </summary>
        public CAbsenteeismList(bool blnReload)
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
        /// Uses the given SQL as is. A later AddFilter or a change to OrderBy or OrderByDescending
        /// calls SetSelectSQL, which replaces it with a query built from tblAbsenteeism.
        /// </summary>
        public CAbsenteeismList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;

            Reload();
        }

        /// <summary>
        /// Loads only rows whose &lt;eFilterBy&gt;ID column equals intID, e.g. (Leave, 3) runs a
        /// query ending in 'WHERE LeaveID = 3'.
        /// </summary>
        public CAbsenteeismList(FilterBy eFilterBy, int intID)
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
        /// Get the first or null.
        /// </summary>
        /// <param name="selectQuery">The select query.</param>
        /// <returns>an IXLEVEX.CAbsenteeism object or null</returns>
        public static CAbsenteeism FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess, so the list's query and table are untouched; only row 0 of the
            // result is loaded.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            if (objAccess.RowCount > 0)
            {
                var obj = new CAbsenteeism();
                obj.Load(objAccess.GetDataTable(), 0);

                return obj;
            }

            return null;
        }

        /// <summary>
        /// Get the first or new. This will always return an instance of an IXLEVEX.CAbsenteeism object!
        /// </summary>
        /// <param name="selectQuery">The select query.</param>
        /// <returns>an IXLEVEX.CAbsenteeism object, this is never null</returns>
        public static CAbsenteeism FirstOrNew(string selectQuery)
        {
            // When the query gives no rows the result is an unloaded new CAbsenteeism, so callers
            // cannot tell a miss from a null.
            var obj = FirstOrNull(selectQuery);
            if (obj != null)
            {
                return obj;
            }

            return new CAbsenteeism();
        }

        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the ID filter when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // With FilterBy.Shift, ID 7 and the filters 'A = 1' and 'B IS NULL', this gives
                // '... WHERE ShiftID = 7 AND A = 1 AND B IS NULL'.
                m_objAccess.SelectSQL = "SELECT * FROM [tblAbsenteeism] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblAbsenteeism] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblAbsenteeism]";
            }

            if (m_eOrderBy != CAbsenteeism.Fields.None)
            {
                // The column is bracketed; with OrderByDescending also true the query ends in
                // 'ORDER BY [<field>] DESC'.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is appended only after an ORDER BY, so it only sorts when OrderBy is also set.
            if (m_blnOrderDesc && m_eOrderBy != CAbsenteeism.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Add a Filter to sql query.
        /// </summary>
        /// <param name="objField">The Field to compare.</param>
        /// <param name="objCompareMethod">The Compare Method.</param>
        [DebuggerNonUserCode]
        public void AddFilter(CAbsenteeism.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string only fills the value slot. IsNull and IsNotNull ignore it, and any
            // other comparer builds its condition from it like any other string.
            AddFilter(objField, objCompareMethod, "");

            SetSelectSQL();
        }

        /// <summary>
        /// Add a Filter to sql query.
        /// </summary>
        /// <param name="objField">The Field to compare.</param>
        /// <param name="objCompareMethod">The Compare Method.</param>
        /// <param name="objValue">The value to compare.</param>
        [DebuggerNonUserCode]
        public void AddFilter(CAbsenteeism.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // Exact type tests: Int32 goes in unquoted, DateTime is quoted through
            // GetValidDateTimeString, and Boolean is written as GetBooleanString returns it. Any
            // other type, such as long or decimal, falls to the quoted string branch. A null
            // objValue throws on GetType.
            if (objValue.GetType() == typeof(System.Int32))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(System.DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(System.Boolean))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((System.Boolean)objValue));
            }
            else
            {
                // LIKE comparers get their wildcards here, around the encoded text: StartsWith
                // gives 'x%', EndsWith '%x', Contains '%x%'. Only string-branch values get them.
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

            // The field's enum name is used as the column name without brackets; e.g. Greater with
            // Int32 5 adds '<field> > 5'. A comparer not listed here adds no condition, but
            // SetSelectSQL still runs.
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

        /// <summary>
        /// Reload the object with its values saved in the database.
        /// </summary>
        [DebuggerNonUserCode]
        public void Reload()
        {
            m_objAccess.ExecuteSelect();

            this.Clear();

            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    // Each result row i becomes one CAbsenteeism through Load and is added through
                    // Add, so m_dicIndex records its position.
                    var objAbsenteeism = new CAbsenteeism();
                    objAbsenteeism.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objAbsenteeism);
                }
            }
        }

        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Fills the list from the caller's table without querying; SelectSQL and the table
            // returned by GetDataTable stay as they were.
            this.Clear();

            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CAbsenteeism objAbsenteeism = new CAbsenteeism();
                objAbsenteeism.Load(dt, i);
                this.Add(objAbsenteeism);
            }
        }

        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // 'new' hides List.Clear rather than overriding it, so a call through a
            // List<CAbsenteeism> reference empties the items but leaves the index.
            base.Clear();
            m_dicIndex.Clear();
        }

        /// <summary>
        /// Gets the object based on the ID.
        /// </summary>
        /// <param name="iID">The id to search for.</param>
        public CAbsenteeism Lookup(int iID)
        {
            // An unknown ID yields a new, empty CAbsenteeism, never null; only items added through
            // this class's Add are indexed.
            if (m_dicIndex.ContainsKey(iID))
            {
                return (this[m_dicIndex[iID]]);
            }
            else
            {
                return new CAbsenteeism();
            }
        }

        public new void Add(CAbsenteeism objAbsenteeism)
        {
            base.Add(objAbsenteeism);

            // For a repeated AbsenteeismID the first position stays indexed, so Lookup returns the
            // earliest such entry.
            if (!m_dicIndex.ContainsKey(objAbsenteeism.AbsenteeismID))
            {
                m_dicIndex.Add(objAbsenteeism.AbsenteeismID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CAbsenteeism> collection)
        {
            foreach (CAbsenteeism objAbsenteeism in collection)
            {
                this.Add(objAbsenteeism);
            }
        }

        public void Delete(int intAbsenteeismID)
        {
            Remove(intAbsenteeismID);
        }

        public void Remove(int intAbsenteeismID)
        {
            // Iterates a ToArray snapshot because Remove changes the list; every entry carrying
            // the ID is removed and deleted.
            foreach (CAbsenteeism objAbsenteeism in this.ToArray())
            {
                if (objAbsenteeism.AbsenteeismID == intAbsenteeismID)
                {
                    this.Remove(objAbsenteeism);
                }
            }
        }

        public void Remove(CAbsenteeism objAbsenteeism)
        {
            // base.Remove drops the first matching reference and shifts all later items down by
            // one, so the index is rebuilt from scratch before the object's Delete is called. An
            // object that is not in the list is neither reindexed nor deleted.
            if (base.Remove(objAbsenteeism))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].AbsenteeismID))
                    {
                        m_dicIndex.Add(this[i].AbsenteeismID, i);
                    }
                }

                objAbsenteeism.Delete();
            }
        }

        [DebuggerNonUserCode]
        public bool OrderByDescending
        {
            get
            {
                return m_blnOrderDesc;
            }
            set
            {
                // Only rewrites SelectSQL; loaded items keep their order until the next Reload.
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        [DebuggerNonUserCode]
        public CAbsenteeism.Fields OrderBy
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
        public int GetID
        {
            get
            {
                return m_intID;
            }
        }

        [DebuggerNonUserCode]
        public FilterBy GetFilterBy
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
                // Returns m_objAccess's table from its last select; Reload(DataTable) does not
                // change it.
                return m_objAccess.GetDataTable();
            }
        }
    }
}
