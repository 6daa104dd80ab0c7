/*
 * Holds a list of user report share records read from the tblUserReportShare table, and builds the
 * SELECT statement used to read them. The statement comes from an optional ID filter, whose column
 * is picked by the FilterBy value, plus any accumulated filter clauses and an optional order
 * field. Each order setter and each filter addition rebuilds the statement but does not query.
 * Reload runs the current statement through the shared CAccess object and replaces the list
 * contents. Removing an item through this class also calls Delete on it, so removal from the list
 * and deletion go together.
 */
using System;
using System.Collections.Generic;

namespace IXLEVEX
{
    public class CUserReportShareList : List<CUserReportShare>
    {
        /// <summary>
        /// One CAccess instance per list. It holds the SELECT text that SetSelectSQL writes and the
        /// table that Reload and GetDataTable read.
        /// </summary>
        private CAccess m_objAccess = null;
        /// <summary>
        /// Filter clauses, each already formatted as SQL text. They only accumulate: no shown code
        /// removes one, so every AddFilter call narrows all later queries.
        /// </summary>
        private List<string> m_strFilters = null;
        private CUserReportShare.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// A value of -1 means no ID filter. Any value of 0 or more adds a "&lt;FilterBy&gt;ID = n"
        /// condition, so 0 is a real filter.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Used only when m_intID is 0 or more. Its enum name becomes the column prefix in the
        /// WHERE clause.
        /// </summary>
        private FilterBy m_eFilterBy;
        /// <summary>
        /// Gets or sets whether to order descending
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public bool OrderByDescending
        {
            get
            {
                return m_blnOrderDesc;
            }
            set
            {
                // The new order only rebuilds SelectSQL. The list contents keep the old order
                // until Reload is called.
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }
        /// <summary>
        /// Gets or sets the field to order by
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public CUserReportShare.Fields OrderBy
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
        /// <summary>
        /// Gets the ID
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public int GetID
        {
            get { return m_intID; }
        }
        /// <summary>
        /// Gets the FilterBy enum
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        /// <summary>
        /// Gets the datatable
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public System.Data.DataTable GetDataTable
        {
            // Returns whatever table the shared CAccess object last produced, so it reflects the
            // most recent Reload and not necessarily the current SelectSQL.
            get { return m_objAccess.GetDataTable(); }
        }
        /// <summary>
        /// FilterBy enumerator
        /// </summary>
        public enum FilterBy
        {
            /// <summary>
            /// Filter by the UserReportShare's UserReportSetup 
            /// </summary>
            UserReportSetup,
            /// <summary>
            /// Filter by the UserReportShare's LanvatiaUser 
            /// </summary>
            LanvatiaUser
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public CUserReportShareList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;

            SetSelectSQL();
            // Queries the whole table right away, because no ID or filter is set yet.
            Reload();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="blnReload"></param>
        public CUserReportShareList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;

            SetSelectSQL();

            // Passing false builds the statement without querying. Filters and order can then be
            // added before a single explicit Reload.
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strSelectSQL"></param>
        public CUserReportShareList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            // SetSelectSQL is not called, so this raw statement is what Reload runs. Any later
            // OrderBy, OrderByDescending or AddFilter call rebuilds SelectSQL and overwrites the
            // raw text.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eFilterBy"></param>
        /// <param name="intID"></param>
        public CUserReportShareList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            // For example, FilterBy.UserReportSetup with 12 produces "WHERE UserReportSetupID =
            // 12".
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// First or null implementation
        /// </summary>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public static CUserReportShare FirstOrNull(string selectQuery)
        {
            // Uses a separate CAccess object, so running the query here leaves the SelectSQL of
            // any list instance unchanged.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            if (objAccess.RowCount > 0)
            {
                CUserReportShare objUserReportShare = new CUserReportShare();
                // Only row 0 is loaded; any further rows returned by the query are ignored.
                objUserReportShare.Load(objAccess.GetDataTable(), 0);
                return objUserReportShare;
            }

            return null;
        }

        /// <summary>
        /// First or new implementation
        /// </summary>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public static CUserReportShare FirstOrNew(string selectQuery)
        {
            CUserReportShare objUserReportShare = CUserReportShareList.FirstOrNull(selectQuery);
            if (objUserReportShare != null)
            {
                return objUserReportShare;
            }
            else
            {
                // The returned object is newly constructed and not loaded from any row, so callers
                // get a blank record instead of null.
                return new CUserReportShare();
            }
        }

        private void SetSelectSQL()
        {
            // Explicit filters are joined with AND, together with the ID filter when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] result = new string[m_strFilters.Count];
                m_strFilters.CopyTo(result);
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportShare] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", result);
            }
            else if (m_intID > -1)
            {
                // The enum name is joined with "ID" to form the column, e.g. LanvatiaUser and 7
                // give "LanvatiaUserID = 7".
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportShare] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportShare]";
            }

            // The order field is wrapped in square brackets here, while filter clauses use the
            // bare field name.
            if (m_eOrderBy != CUserReportShare.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is added only together with an ORDER BY, so setting OrderByDescending has no
            // effect while OrderBy is Fields.None.
            if (m_blnOrderDesc && m_eOrderBy != CUserReportShare.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Adds a filter using no comparer offset
        /// </summary>
        /// <param name="objField">Field</param>
        /// <param name="objCompareMethod">Compare method</param>
        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CUserReportShare.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string is a string, so it takes the quoted text path in the other
            // overload. This is harmless for IsNull and IsNotNull, which ignore the value.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adds a filter
        /// </summary>
        /// <param name="objField">Field</param>
        /// <param name="objCompareMethod"></param>
        /// <param name="objValue"></param>
        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CUserReportShare.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            // The value is formatted by its runtime type, so objValue must not be null: calling
            // GetType on null throws. Only int is written unquoted; long, decimal and other
            // numbers fall through to the quoted text path.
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
                // Booleans are written without quotes, using whatever text
                // CAccess.GetBooleanString returns.
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // For text, the comparer chooses where the % wildcards go. For example, Contains
                // with a value gives '%<encoded value>%', and Equal gives '<encoded value>'.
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

            // The field is written by its enum name. A comparer with no matching case adds no
            // clause, but SelectSQL is still rebuilt.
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
                // IsNull and IsNotNull ignore the formatted value completely.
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

            // Rebuilding here keeps SelectSQL in step with m_strFilters. No query runs until
            // Reload.
            SetSelectSQL();
        }

        /// <summary>
        /// Reload the data
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload()
        {
            // Runs the current SelectSQL, so call Reload after changing filters or order to see
            // the effect.
            m_objAccess.ExecuteSelect();

            // The list is cleared only after the query has run, so a query that returns zero rows
            // leaves the list empty.
            Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CUserReportShare objUserReportShare = new CUserReportShare();
                    // Each record reads its own row index i from the same table that was just
                    // selected.
                    objUserReportShare.Load(m_objAccess.GetDataTable(), i);
                    Add(objUserReportShare);
                }
            }
        }

        /// <summary>
        /// Reload the data using a datatable
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(System.Data.DataTable dt)
        {
            // Reads from the given table only: no query runs and SelectSQL is not consulted. dt
            // must not be null.
            Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CUserReportShare objUserReportShare = new CUserReportShare();
                objUserReportShare.Load(dt, i);
                Add(objUserReportShare);
            }
        }

        /// <summary>
        /// Wrapper for remove 
        /// </summary>
        /// <param name="intUserReportSetupID">Gets or sets the UserReportSetupID</param>
        /// <param name="intLanvatiaUserID">Gets or sets the LanvatiaUserID</param>
        public void Delete(int intUserReportSetupID, int intLanvatiaUserID)
        {
            Remove(intUserReportSetupID, intLanvatiaUserID);
        }

        /// <summary>
        /// Removes a UserReportShare from the collection
        /// </summary>
        /// <param name="intUserReportSetupID">Gets or sets the UserReportSetupID</param>
        /// <param name="intLanvatiaUserID">Gets or sets the LanvatiaUserID</param>
        public void Remove(int intUserReportSetupID, int intLanvatiaUserID)
        {
            // Iterates over a copy because Remove changes this list. Every item matching both IDs
            // is removed and deleted, including duplicates.
            foreach (CUserReportShare item in new List<CUserReportShare>(this))
            {
                if (item.UserReportSetupID == intUserReportSetupID && item.LanvatiaUserID == intLanvatiaUserID)
                {
                    Remove(item);
                }
            }
        }

        /// <summary>
        /// Removes a UserReportShare from the collection and deletes it
        /// </summary>
        /// <param name="objUserReportShare">UserReportShare</param>
        public void Remove(CUserReportShare objUserReportShare)
        {
            // Delete is called only when the object was actually in this list. An object that is
            // not in the list is neither removed nor deleted.
            if (base.Remove(objUserReportShare))
            {
                objUserReportShare.Delete();
            }
        }
    }
}
