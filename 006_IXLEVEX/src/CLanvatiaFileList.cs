/*
 * Loads rows of tblLanvatiaFile into a list of CLanvatiaFile objects and keeps a dictionary from
 * LanvatiaFileID to list position for Lookup. SetSelectSQL rebuilds the SELECT text whenever a
 * filter, the sort column or the sort direction changes. Rows are fetched again only when Reload
 * is called, so set those first and reload afterwards. Add, Remove and Clear are hidden with new
 * so each one keeps the index in step with the list, and Remove also calls Delete on the item it
 * removes. Two static helpers run a separate query and return only its first row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace IXLEVEX
{
    /// <summary>
    /// List of stored files read from tblLanvatiaFile, with optional filters, one sort column and a
    /// lookup index by LanvatiaFileID.
    /// </summary>
    public class CLanvatiaFileList : List<CLanvatiaFile>
    {
        /// <summary>
        /// Each member names a parent column: SetSelectSQL appends "ID" to the member name, so
        /// LanvatiaFileType filters on LanvatiaFileTypeID.
        /// </summary>
        public enum FilterBy { LanvatiaFileType }

        /// <summary>
        /// Holds the SELECT text and the result table of the last ExecuteSelect; Reload and
        /// GetDataTable both read from it.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// WHERE conditions already rendered to SQL by AddFilter; this class only appends to the
        /// list and never removes from it.
        /// </summary>
        private List<string> m_strFilters;

        private CLanvatiaFile.Fields m_eOrderBy;
        /// <summary>
        /// Takes effect only while m_eOrderBy is not None; see SetSelectSQL.
        /// </summary>
        private bool m_blnOrderDesc;

        /// <summary>
        /// Maps LanvatiaFileID to its position in the list, so Lookup avoids a linear search.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        /// <summary>
        /// Parent ID for the m_eFilterBy condition. Every constructor except the filtered one sets
        /// -1, which means no parent filter; any value from 0 up adds the condition.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        #region Properties

        /// <summary>
        /// Setting this rebuilds the SQL but does not fetch rows; call Reload to apply it.
        /// </summary>
        public bool OrderByDescending
        {
            get
            {
                return m_blnOrderDesc;
            }
            set
            {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        /// <summary>
        /// As with OrderByDescending, the new sort column only reaches the items after Reload.
        /// </summary>
        public CLanvatiaFile.Fields OrderBy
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

        public int GetID
        {
            get
            {
                return m_intID;
            }
        }

        public FilterBy GetFilterBy
        {
            get
            {
                return m_eFilterBy;
            }
        }

        /// <summary>
        /// Returns the access object's table from the last select, so it does not reflect items
        /// added or removed through this list afterwards.
        /// </summary>
        public DataTable GetDataTable
        {
            get
            {
                return m_objAccess.GetDataTable();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Fetches every row at once, with no filter and no sort.
        /// </summary>
        public CLanvatiaFileList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false lets a caller add filters or set the sort before the first Reload, so no
        /// unfiltered query runs first.
        /// </summary>
        public CLanvatiaFileList(bool blnReload)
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
        /// Uses the given SQL as it is and skips SetSelectSQL. A later OrderBy, OrderByDescending
        /// or AddFilter call replaces this text with the generated SELECT.
        /// </summary>
        public CLanvatiaFileList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Example: (FilterBy.LanvatiaFileType, 5) loads the rows where LanvatiaFileTypeID = 5.
        /// </summary>
        public CLanvatiaFileList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the query on its own CAccess, so the state of any list is untouched. Only row 0 is
        /// loaded, and null is returned when no row matches.
        /// </summary>
        public static CLanvatiaFile FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                CLanvatiaFile obj = new CLanvatiaFile();
                obj.Load(objAccess.GetDataTable(), 0);
                return obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a fresh, unloaded CLanvatiaFile instead of null when the query finds nothing.
        /// </summary>
        public static CLanvatiaFile FirstOrNew(string selectQuery)
        {
            CLanvatiaFile obj = FirstOrNull(selectQuery);
            return obj ?? new CLanvatiaFile();
        }

        /// <summary>
        /// Added filters are joined with AND, together with the parent ID filter when one is set.
        /// Example: filters "A = 1" and "B &gt; 2" give "WHERE A = 1 AND B &gt; 2".
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strArray);
                // Example with a parent filter: FilterBy.LanvatiaFileType, ID 5 and the single
                // filter "A = 1" give "... WHERE LanvatiaFileTypeID = 5 AND A = 1".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFile] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strArray);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFile] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFile]";
            }

            // The enum member name is bracketed as a column name; for example, a field X gives "
            // ORDER BY [X]".
            if (m_eOrderBy != CLanvatiaFile.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is added only after an ORDER BY, so descending only takes effect once OrderBy
            // is set.
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaFile.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// The empty string takes the text branch of the three-argument overload. That suits IsNull
        /// and IsNotNull, which ignore the value; with other comparers the column is compared
        /// against '' (or '%' for the LIKE comparers).
        /// </summary>
        public void AddFilter(CLanvatiaFile.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CLanvatiaFile.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strQuotedValue;
            CEncoder enc = new CEncoder();
            // The exact runtime type of the value picks its SQL form. An int stays unquoted, a
            // DateTime is quoted in the access object's date format, and a bool becomes
            // CAccess.GetBooleanString. Anything else, including long or double, is encoded and
            // quoted as text. A null objValue throws on GetType.
            if (objValue.GetType() == typeof(int))
            {
                strQuotedValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strQuotedValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strQuotedValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Only text values get LIKE wildcards: StartsWith appends %, EndsWith prepends %,
                // and Contains wraps the encoded text as '%text%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strQuotedValue = String.Format("'{0}%'", enc.Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strQuotedValue = String.Format("'%{0}'", enc.Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strQuotedValue = String.Format("'%{0}%'", enc.Encode(objValue.ToString()));
                        break;
                    default:
                        strQuotedValue = String.Format("'{0}'", enc.Encode(objValue.ToString()));
                        break;
                }
            }

            // Builds "Field operator value" from the enum name. A comparer not listed here adds no
            // condition, but the SQL is still rebuilt.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strQuotedValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strQuotedValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strQuotedValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strQuotedValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strQuotedValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strQuotedValue);
                    break;
                // IS NULL and IS NOT NULL leave out the rendered value.
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                case FieldComparer.EndsWith:
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strQuotedValue);
                    break;
            }
            
            SetSelectSQL();
        }

        public void Reload()
        {
            // The query runs before the list is cleared. Each result row i then becomes a new item
            // loaded from row i, added through Add so the index is filled again.
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaFile objLanvatiaFile = new CLanvatiaFile();
                    objLanvatiaFile.Load(m_objAccess.GetDataTable(), i);
                    Add(objLanvatiaFile);
                }
            }
        }

        /// <summary>
        /// Fills the list from a table the caller supplies, without querying. The SELECT text and
        /// the access object's table stay as they were, so GetDataTable does not return dt.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaFile objLanvatiaFile = new CLanvatiaFile();
                objLanvatiaFile.Load(dt, i);
                this.Add(objLanvatiaFile);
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
        /// A missing ID yields a new empty CLanvatiaFile rather than null, so a null check cannot
        /// detect absence.
        /// </summary>
        public CLanvatiaFile Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                // Returns the item at the stored index, so the index stays correct only while
                // items are added through Add and removed through Remove.
                return this[m_dicIndex[iID]];
            }
            return new CLanvatiaFile();
        }

        /// <summary>
        /// With duplicate IDs only the first position is indexed, so Lookup returns the earliest
        /// copy. Example: adding IDs 4, 9, 4 indexes 4→0 and 9→1.
        /// </summary>
        public new void Add(CLanvatiaFile objLanvatiaFile)
        {
            base.Add(objLanvatiaFile);

            if (!m_dicIndex.ContainsKey(objLanvatiaFile.LanvatiaFileID))
            {
                m_dicIndex.Add(objLanvatiaFile.LanvatiaFileID, Count - 1);
            }
        }

        /// <summary>
        /// Items go through Add one at a time so each one is indexed; the base AddRange would
        /// bypass the index.
        /// </summary>
        public new void AddRange(IEnumerable<CLanvatiaFile> collection)
        {
            foreach (CLanvatiaFile obj in collection)
            {
                this.Add(obj);
            }
        }

        /// <summary>
        /// Removing an item also deletes its database record; see Remove(CLanvatiaFile).
        /// </summary>
        public void Delete(int intLanvatiaFileID)
        {
            Remove(intLanvatiaFileID);
        }

        /// <summary>
        /// Iterates over a ToArray snapshot because Remove changes the list. Every item with the ID
        /// is removed, and Delete is called on each one.
        /// </summary>
        public void Remove(int intLanvatiaFileID)
        {
            foreach (CLanvatiaFile objLanvatiaFile in ToArray())
            {
                if (objLanvatiaFile.LanvatiaFileID == intLanvatiaFileID)
                {
                    Remove(objLanvatiaFile);
                }
            }
        }

        public new void Remove(CLanvatiaFile objLanvatiaFile)
        {
            // Only when the base Remove found the item is the index rebuilt from scratch, because
            // the later items shift down one position. Example: removing 8 from IDs 3, 8, 5
            // rebuilds the index as 3→0, 5→1. Delete is then called on the removed item; if the
            // item was not found, nothing is deleted.
            if (base.Remove(objLanvatiaFile) == true)
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaFileID))
                    {
                        m_dicIndex.Add(this[i].LanvatiaFileID, i);
                    }
                }
                objLanvatiaFile.Delete();
            }
        }

        #endregion
    }
}
