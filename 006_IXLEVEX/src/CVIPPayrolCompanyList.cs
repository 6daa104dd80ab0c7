/*
 * Holds a list of CVIPPayrolCompany objects loaded from tblVIPPayrolCompany, plus a dictionary
 * from VIPPayrolCompanyID to list position for quick lookup. Filters and the sort settings rebuild
 * the select statement kept in m_objAccess each time they change. Reload runs that statement and
 * refills the list row by row. The index stays correct only through the new Clear, Add, AddRange
 * and Remove members; calls made through a List<CVIPPayrolCompany> reference reach the base
 * methods and skip it. Removing an item also calls Delete on that object.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    public class CVIPPayrolCompanyList : List<CVIPPayrolCompany>
    {
        #region Variables

        private CAccess m_objAccess;
        /// <summary>
        /// WHERE fragments, joined with AND. Filters are only ever added here, never removed.
        /// </summary>
        private List<String> m_strFilters;
        private CVIPPayrolCompany.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps a company ID to its position in the list. Only the first occurrence of each ID is
        /// indexed.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        #endregion

        #region Sorter Properties

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Changing the sort rebuilds the select statement but does not reload; call Reload to
            // apply it.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        public CVIPPayrolCompany.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Returns the table held by m_objAccess from its last select, so its rows can differ from
        /// the list's contents if the list was edited afterwards.
        /// </summary>
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Constructors

        public CVIPPayrolCompanyList()
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }

        public CVIPPayrolCompanyList(bool blnReload)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            if (blnReload)
                Reload();
        }
        /// <summary>
        /// The custom statement is used as given. Any later OrderBy, OrderByDescending or AddFilter
        /// call runs SetSelectSQL and replaces it.
        /// </summary>
        public CVIPPayrolCompanyList(string strSelectSQL)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// Runs the given query and loads only its first row. Returns null when no rows come back.
        /// </summary>
        public static CVIPPayrolCompany FirstOrNull(string selectQuery)
        {
            var objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var result = new CVIPPayrolCompany();
                result.Load(objAccess.GetDataTable(), 0);
                return result;
            }
            return null;
        }
        public static CVIPPayrolCompany FirstOrNew(string selectQuery)
        {
            CVIPPayrolCompany result = FirstOrNull(selectQuery);

            if (result != null)
                return result;
            else
                return new CVIPPayrolCompany();
        }

        #endregion

        #region SQL Statement

        /// <summary>
        /// For example, filters "A = 1" and "B &gt; 2", with the sort field set to some F and
        /// descending order, produce "SELECT * FROM [tblVIPPayrolCompany] WHERE A = 1 AND B &gt; 2
        /// ORDER BY [F] DESC". DESC is added only when a sort field is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblVIPPayrolCompany] WHERE " + string.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblVIPPayrolCompany]";
            }

            if (m_eOrderBy != CVIPPayrolCompany.Fields.None)
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";

            if (m_blnOrderDesc && m_eOrderBy != CVIPPayrolCompany.Fields.None)
                m_objAccess.SelectSQL += " DESC";
        }

        #endregion

        #region List Functions

        public void AddFilter(CVIPPayrolCompany.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        /// <summary>
        /// objValue must not be null, because GetType is called on it.
        /// </summary>
        public void AddFilter(CVIPPayrolCompany.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string value;
            // Formats the value by its runtime type: ints as-is, dates quoted, booleans through
            // GetBooleanString, and everything else encoded and quoted, with % added for the LIKE
            // comparers.
            if (objValue.GetType() == typeof(int))
                value = objValue.ToString();
            else if (objValue.GetType() == typeof(DateTime))
                value = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            else if (objValue.GetType() == typeof(bool))
                value = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        value = string.Format("'{0}%'", new IXLEVEX.CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        value = string.Format("'%{0}'", new IXLEVEX.CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        value = string.Format("'%{0}%'", new IXLEVEX.CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        value = string.Format("'{0}'", new IXLEVEX.CEncoder().Encode(objValue.ToString()));
                        break;
                }

            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + value);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + value);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + value);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + value);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + value);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + value);
                    break;
                // The null checks ignore the formatted value. A comparer with no case here adds no
                // filter but still rebuilds the SQL.
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + value);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + value);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + value);
                    break;
            }
            SetSelectSQL();
        }
        /// <summary>
        /// Re-runs the current select statement and rebuilds the list and the index from every
        /// returned row.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CVIPPayrolCompany objVIPPayrolCompany = new CVIPPayrolCompany();
                    objVIPPayrolCompany.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objVIPPayrolCompany);
                }
            }
        }
        /// <summary>
        /// Fills the list from the given table without touching m_objAccess, so GetDataTable still
        /// returns the last query's result.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CVIPPayrolCompany objVIPPayrolCompany = new CVIPPayrolCompany();
                objVIPPayrolCompany.Load(dt, i);
                this.Add(objVIPPayrolCompany);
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
        /// Returns a new empty CVIPPayrolCompany, not null, when the ID is not indexed.
        /// </summary>
        public CVIPPayrolCompany Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            return new CVIPPayrolCompany();
        }
        /// <summary>
        /// A later item with an ID already in the index is added to the list, but Lookup keeps
        /// returning the first one.
        /// </summary>
        public new void Add(CVIPPayrolCompany objVIPPayrolCompany)
        {
            base.Add(objVIPPayrolCompany);
            if (!m_dicIndex.ContainsKey(objVIPPayrolCompany.VIPPayrolCompanyID))
                m_dicIndex.Add(objVIPPayrolCompany.VIPPayrolCompanyID, this.Count - 1);
        }
        public new void AddRange(IEnumerable<CVIPPayrolCompany> collection)
        {
            foreach (CVIPPayrolCompany obj in collection)
                Add(obj);
        }

        public void Delete(int intVIPPayrolCompanyID)
        {
            Remove(intVIPPayrolCompanyID);
        }
        /// <summary>
        /// Walks backwards so that removing an item does not shift the positions still to be
        /// visited. Every match is removed and deleted.
        /// </summary>
        public void Remove(int intVIPPayrolCompanyID)
        {
            for (int i = this.Count - 1; i >= 0; i--)
                if (this[i].VIPPayrolCompanyID == intVIPPayrolCompanyID)
                    this.Remove(this[i]);
        }
        /// <summary>
        /// Only an object actually present in the list is deleted. The index is then rebuilt
        /// because positions after it shift down: with IDs [7, 9, 12], removing 9 gives {7:0,
        /// 12:1}.
        /// </summary>
        public new void Remove(CVIPPayrolCompany objVIPPayrolCompany)
        {
            if (base.Remove(objVIPPayrolCompany))
            {
                objVIPPayrolCompany.Delete();
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                    if (!m_dicIndex.ContainsKey(this[i].VIPPayrolCompanyID))
                        m_dicIndex.Add(this[i].VIPPayrolCompanyID, i);
            }
        }
        #endregion
    }
}
