/*
 * Loads rows of the [tblStandardReportColumn] table into a typed list of CStandardReportColumn
 * objects, with an ID-to-position index kept beside the list. Filters from AddFilter and the
 * OrderBy and OrderByDescending settings are turned into SELECT text on a shared CAccess object by
 * SetSelectSQL each time one of them changes. Reload then runs that text and rebuilds the list
 * item by item through Add. The hidden Add, Clear and Remove members keep m_dicIndex in step with
 * the list, so Lookup finds an item by StandardReportColumnID without a scan. Changing a filter or
 * the order only rewrites the query, so Reload must be called afterwards to see the new rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace IXLEVEX
{
    //*****************************************************************************
    //*  Data class of table [tblStandardReportColumn]                                    *
    //*****************************************************************************
    public class CStandardReportColumnList : List<CStandardReportColumn>
    {

        #region Properties

        // Other properties and methods
        [DebuggerNonUserCode()]
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Only the query text is rebuilt here; the loaded items stay as they are until
                // Reload runs.
                this.SetSelectSQL();
            }
        }
        [DebuggerNonUserCode()]
        public CStandardReportColumn.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // Setting None drops the ORDER BY clause, and with it any DESC, when the query is
                // rebuilt.
                this.SetSelectSQL();
            }
        }
        [DebuggerNonUserCode()]
        public DataTable GetDataTable
        {
            // Comes from the CAccess object, which Reload(DataTable) does not touch, so after that
            // overload this table need not match the items in the list.
            get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Holds the SELECT text and the result of the last ExecuteSelect; SetSelectSQL, Reload and
        /// GetDataTable all share it.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// WHERE conditions in the order they were added; nothing in this class removes one, so
        /// they only accumulate.
        /// </summary>
        private List<String> m_strFilters;
        private CStandardReportColumn.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps StandardReportColumnID to the list position of the first item with that ID; a later
        /// item with the same ID stays in the list but is not indexed.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        

        #endregion

        #region Constructors & Destructors
        public CStandardReportColumnList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            // The query must be built before Reload, because Reload runs whatever SelectSQL holds
            // at that moment.
            this.SetSelectSQL();
            this.Reload();
        }
        /// <summary>
        /// With false the list starts empty, so filters or an order can be set before the first
        /// Reload queries the table.
        /// </summary>
        public CStandardReportColumnList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            this.SetSelectSQL();
            if (blnReload) this.Reload();
        }
        public CStandardReportColumnList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            // The given text is used as is; a later AddFilter or order change calls SetSelectSQL
            // and replaces it with the generated table query.
            m_objAccess.SelectSQL = strSelectSQL;
            this.Reload();
        }

        /// <summary>
        /// Returns the first result of the selectQuery, 
        /// or returns null if 0 rows are returned.
        /// </summary>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public static CStandardReportColumn FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess, so the query runs apart from any list instance, and only row 0
            // is loaded even when more rows come back.
            CAccess dboDB = new CAccess();
            dboDB.ExecuteSelect(selectQuery);
            if (dboDB.RowCount > 0)
            {
                CStandardReportColumn temp = new CStandardReportColumn();
                temp.Load(dboDB.GetDataTable(), 0);
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Returns the first result of the selectQuery, 
        /// or returns a new instance if 0 rows are returned.
        /// </summary>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public static CStandardReportColumn FirstOrNew(string selectQuery)
        {
            CStandardReportColumn single = FirstOrNull(selectQuery);
            if (single != null)
                return single;
            // A new instance stands in for a missing row, so callers get an object in both cases.
            return new CStandardReportColumn();
        }

        #endregion

        /// <summary>
        /// Set select query after filter and sort query added.
        /// </summary>
        private void SetSelectSQL()
        {
            // For example, with the conditions A = 5 and B IS NULL, OrderBy set to a field F and
            // OrderByDescending true, the text becomes SELECT * FROM [tblStandardReportColumn]
            // WHERE A = 5 AND B IS NULL ORDER BY [F] DESC.
            if (m_strFilters.Count > 0)
            {
                string[] strItems = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strItems);

                m_objAccess.SelectSQL = "SELECT * FROM [tblStandardReportColumn] WHERE " + String.Join(" AND ",strItems);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblStandardReportColumn]";
            }

            if (m_eOrderBy != CStandardReportColumn.Fields.None)
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";

            // DESC is added only when an order field is set; OrderByDescending alone has no effect
            // while OrderBy is None.
            if (m_eOrderBy != CStandardReportColumn.Fields.None && m_blnOrderDesc)
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
        }
        /// <summary>
        /// Add filter object
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        [DebuggerNonUserCode()]
        public void AddFilter(CStandardReportColumn.Fields objField, FieldComparer objCompareMethod)
        {
            // An empty string is passed as the value, so it goes through the quoted-text branch;
            // this overload suits IsNull and IsNotNull, whose conditions ignore the value.
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }
        /// <summary>
        /// Add filter object
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        /// <param name="objValue"></param>
        [DebuggerNonUserCode()]
        public void AddFilter(CStandardReportColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strFilter;

            // The value's runtime type picks the format: Int32 is written unquoted, DateTime is
            // quoted after CAccess formats it, bool becomes CAccess's boolean text unquoted, and
            // anything else, including other numeric types such as long or decimal, is encoded and
            // quoted as text. A null value throws here, because GetType is called on it.
            if (objValue.GetType() == typeof(Int32))
            {
                strFilter = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strFilter = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strFilter = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // For the LIKE comparers the % wildcard sits outside the encoded text X:
                // StartsWith gives 'X%', EndsWith gives '%X', Contains gives '%X%'.
                switch (objCompareMethod)
                {               
                    case FieldComparer.StartsWith:
                        strFilter = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strFilter = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strFilter = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strFilter = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }
            // The field name is written without brackets, unlike in ORDER BY; a comparer not
            // listed here adds no condition, though the query is still rebuilt.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strFilter);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strFilter);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strFilter);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strFilter);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strFilter);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strFilter);
                    break;
                // IsNull and IsNotNull ignore the formatted value.
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strFilter);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strFilter);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strFilter);
                    break;
            }


            this.SetSelectSQL();
        }

        /// <summary>
        /// Reload the objects in current list
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload()
        {
            // The query runs before the list is cleared, so if ExecuteSelect throws, the lines
            // below don't run and the old items stay.
            m_objAccess.ExecuteSelect();

            this.Clear();

            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CStandardReportColumn objStandardReportColumn = new CStandardReportColumn();
                    // Each item reads row i of the same result table; Add also records its
                    // position in m_dicIndex.
                    objStandardReportColumn.Load(m_objAccess.GetDataTable(),i);
                    Add(objStandardReportColumn);
                }
            }
        }

        /// <summary>
        /// Reload the objects in current list
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {
            // Fills the list from the caller's table without querying, leaving SelectSQL and the
            // CAccess result unchanged.
            this.Clear();

            m_dicIndex.Clear();
            

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CStandardReportColumn objStandardReportColumn = new CStandardReportColumn();
                objStandardReportColumn.Load(dt, i);
                Add(objStandardReportColumn);
            }
        }
        // Lookup function with ID filtering
        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // This hides List.Clear rather than overriding it, so a call through a
            // List<CStandardReportColumn> reference clears only the items and leaves old positions
            // in m_dicIndex; the same holds for the hidden Add, AddRange and Remove below.
            base.Clear();
            m_dicIndex.Clear();
        }

        public CStandardReportColumn Lookup(int iID)
        {
            // An unknown ID gives a new empty CStandardReportColumn, not null.
            if (m_dicIndex.ContainsKey(iID))
                return (CStandardReportColumn)this[m_dicIndex[iID]];
            else
                return new CStandardReportColumn();
        }

        // Others functions
        new public void Add(CStandardReportColumn objStandardReportColumn)
        {
            // After the base add the new item sits at Count - 1, which is the position stored for
            // its ID.
            base.Add(objStandardReportColumn);

            if (!m_dicIndex.ContainsKey(objStandardReportColumn.StandardReportColumnID))
                m_dicIndex.Add(objStandardReportColumn.StandardReportColumnID, (Count - 1));
        }
        new public void AddRange(IEnumerable<CStandardReportColumn> collection)
        {
            foreach (CStandardReportColumn objStandardReportColumn in collection)
                Add(objStandardReportColumn);
        }
        new public void Remove(CStandardReportColumn objStandardReportColumn)
        {
            // Removing shifts every later item down one place, so the index is rebuilt from
            // scratch, again keeping the first position for each ID. The item's own Delete runs
            // only when it was actually found in the list.
            if (base.Remove(objStandardReportColumn))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++)
                    if (!m_dicIndex.ContainsKey(this[i].StandardReportColumnID))
                        m_dicIndex.Add(this[i].StandardReportColumnID, i);
                objStandardReportColumn.Delete();
            }
        }

        public void Delete(int intStandardReportColumnID)
        {
            // Deleting by ID is the same as removing by ID, which also calls Delete on each
            // matching item.
            Remove(intStandardReportColumnID);
        }
        public void Remove(int intStandardReportColumnID)
        {
            // Walks from the end so a removal doesn't shift items still to be checked, and every
            // item with the ID goes, not just the indexed one. For example, with IDs [4, 7, 4] and
            // 4 requested, position 2 is removed first, then position 0, leaving [7].
            for (int i = Count - 1; i >= 0; i--)
            {
                CStandardReportColumn objStandardReportColumn = this[i];
                if (objStandardReportColumn.StandardReportColumnID == intStandardReportColumnID)
                    this.Remove(objStandardReportColumn);
            }
        }
    }
}
