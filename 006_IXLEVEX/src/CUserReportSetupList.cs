using System;
using System.Collections.Generic;        // Used for easy searching etc
using System.Text;                      // Used for string builders
using System.Data;                      // Used to manage db operations

namespace IXLEVEX
{
    /// <summary>
    /// This class manages a collection of CUserReportSetup objects.
    /// </summary>
    public class CUserReportSetupList : List<CUserReportSetup>
    {
        /// <summary>
        /// Index maps a record ID to its position in the list; only the first occurrence of an ID
        /// is indexed.
        /// </summary>
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CUserReportSetup.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;
        private int m_intID;
        /// <summary>
        /// Enum names are joined with "ID" to form a column name, so LanvatiaUser filters on
        /// LanvatiaUserID.
        /// </summary>
        public enum FilterBy
        {
            LanvatiaUser,
        };
        private FilterBy m_eFilterBy;
        /// <summary>
        /// This will order the results (when all have been filtered) in descending order.
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        /// <summary>
        /// This will order the results (when all have been filtered) by the field selected.
        /// </summary>
        public CUserReportSetup.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        /// <summary>
        /// This will get the initial filter Id provided (if supplied).
        /// </summary>
        public int GetID
        {
            get { return m_intID; }
        }
        /// <summary>
        /// This will get the filtering method used if supplied.
        /// </summary>
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        /// <summary>
        /// This will get the data table which stores the records retrieved.
        /// </summary>
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        public CUserReportSetupList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // -1 means no ID filter; an ID of 0 still filters.
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }
        public CUserReportSetupList(bool blnReload)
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
        /// Uses the given SQL as is; changing OrderBy or adding a filter later replaces it with
        /// generated SQL.
        /// </summary>
        public CUserReportSetupList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }
        public CUserReportSetupList(FilterBy eFilterBy, int intID)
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
        /// This will get the first matching entity or null otherwise.
        /// </summary>
        public static CUserReportSetup FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                CUserReportSetup objValue = new CUserReportSetup();
                objValue.Load(objAccess.GetDataTable(), 0);
                return objValue;
            }
            return null;
        }
        /// <summary>
        /// This will get the first matching entity or a new one otherwise.
        /// </summary>
        public static CUserReportSetup FirstOrNew(string selectQuery)
        {
            CUserReportSetup objValue = FirstOrNull(selectQuery);
            if (objValue != null)
            {
                return objValue;
            }
            return new CUserReportSetup();
        }
        /// <summary>
        /// This will set the select SQL statement used within the access object.
        /// </summary>
        private void SetSelectSQL()
        {
            // Explicit filters are joined with AND, together with the ID filter from the
            // constructor when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportSetup] WHERE " + (m_intID > -1 ? m_eFilterBy.ToString() + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // Example: FilterBy.LanvatiaUser with ID 5 gives "WHERE LanvatiaUserID = 5".
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportSetup] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportSetup]";
            }
            if (m_eOrderBy != CUserReportSetup.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
            }
            // DESC is appended only after an ORDER BY; with OrderBy left at None it is left out.
            if (m_blnOrderDesc == true && m_eOrderBy != CUserReportSetup.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }
        /// <summary>
        /// This will add a given filter to the select SQL statement.
        /// </summary>
        public void AddFilter(CUserReportSetup.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string value makes the text branch run, which IsNull and IsNotNull ignore.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        /// <summary>
        /// This will add a given filter to the select SQL statement.
        /// </summary>
        public void AddFilter(CUserReportSetup.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            // Only exact int, DateTime and bool types get special formatting; any other type,
            // including long or decimal, is quoted and encoded as text.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        // Wildcards are placed outside the encoded text, so a pattern is "'abc%'"
                        // for StartsWith "abc".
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
            // An unrecognized comparer adds no filter but still rebuilds the SQL.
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
                default:
                    break;
            }
            SetSelectSQL();
        }


        /// <summary>
        /// This will reload the collection with latest data in table.
        /// </summary>
        public void Reload()
        {
            // The query runs before the list is cleared, so a failed query leaves the previous
            // contents in place.
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intLoopIndex = 0; intLoopIndex < m_objAccess.RowCount; intLoopIndex++)
                {
                    CUserReportSetup objUserReportSetup = new CUserReportSetup();
                    objUserReportSetup.Load(m_objAccess.GetDataTable(), intLoopIndex);
                    this.Add(objUserReportSetup);
                }
            }
        }
        /// <summary>
        /// This will reload the collection with a previously retrieved data table.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
            for (int intLoopIndex = 0; intLoopIndex < dt.Rows.Count; intLoopIndex++)
            {
                CUserReportSetup objUserReportSetup = new CUserReportSetup();
                objUserReportSetup.Load(dt, intLoopIndex);
                this.Add(objUserReportSetup);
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
        /// Returns an empty new record rather than null when the ID is not indexed.
        /// </summary>
        public CUserReportSetup Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CUserReportSetup();
            }
        }
        /// <summary>
        /// Hides List.Add, so calls through a List&lt;CUserReportSetup&gt; reference do not update
        /// the index.
        /// </summary>
        public void Add(CUserReportSetup objUserReportSetup)
        {
            base.Add(objUserReportSetup);
            if (!m_dicIndex.ContainsKey(objUserReportSetup.UserReportSetupID))
            {
                // Stores the position at the time of adding; removals rebuild the index.
                m_dicIndex.Add(objUserReportSetup.UserReportSetupID, this.Count - 1);
            }
        }
        public void AddRange(IEnumerable<CUserReportSetup> collection)
        {
            foreach (CUserReportSetup item in collection)
            {
                Add(item);
            }
        }
        public void Delete(int intUserReportSetupID)
        {
            Remove(intUserReportSetupID);
        }
        /// <summary>
        /// Walks backwards so removals do not shift items not yet visited; every item with a
        /// matching ID is removed.
        /// </summary>
        public void Remove(int intUserReportSetupID)
        {
            for (int intLoopIndex = this.Count - 1; intLoopIndex >= 0; intLoopIndex--)
            {
                CUserReportSetup objUserReportSetup = this[intLoopIndex];
                if (objUserReportSetup.UserReportSetupID == intUserReportSetupID)
                {
                    Remove(objUserReportSetup);
                }
            }
        }
        /// <summary>
        /// Removing an item from the list also deletes its row from the database, and only if it
        /// was in the list.
        /// </summary>
        public new void Remove(CUserReportSetup objUserReportSetup)
        {
            if (base.Remove(objUserReportSetup))
            {
                m_dicIndex.Clear();
                for (int intLoopIndex = 0; intLoopIndex < this.Count; intLoopIndex++)
                {
                    if (!m_dicIndex.ContainsKey(this[intLoopIndex].UserReportSetupID))
                    {
                        m_dicIndex.Add(this[intLoopIndex].UserReportSetupID, intLoopIndex);
                    }
                }
                objUserReportSetup.Delete();
            }
        }
    }
}
