/*
 * Loads rows of tblLogEntryDailySummaryInstance into a list of entities. A CAccess holds the
 * current SELECT text. SetSelectSQL rebuilds that text from an optional parent-ID condition, the
 * accumulated filter strings and the order settings, and each order setter or AddFilter call
 * rebuilds it at once. Reload runs the query and replaces the list contents with one loaded item
 * per row. Removing an item from the list also calls that item's Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    public class CLogEntryDailySummaryInstanceList : List<CLogEntryDailySummaryInstance>
    {
        private CAccess m_objAccess;
        /// <summary>
        /// Each entry is one condition string, such as a field compared with a value. The entries
        /// are joined with AND and are never removed.
        /// </summary>
        List<string> m_strFilters;
        private CLogEntryDailySummaryInstance.Fields m_eOrderBy;
        private bool m_blnOrderDesc;

        /// <summary>
        /// A value of -1 means there is no parent condition. Only the FilterBy constructor sets a
        /// real ID.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;
        /// <summary>
        /// The member names become column-name prefixes in the SQL. For example,
        /// FilterBy.LogEntryDailySummary with ID 5 gives "LogEntryDailySummaryID = 5".
        /// </summary>
        public enum FilterBy
        {
            LogEntryDailySummary,
            LogEntryInstnace
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Setting either order property rewrites the SELECT at once, but the list changes only
            // on the next Reload.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public CLogEntryDailySummaryInstance.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public int GetID
        {
            get { return m_intID; }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        public CLogEntryDailySummaryInstanceList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false builds the query without loading anything, so filters and order can be set
        /// before the first Reload.
        /// </summary>
        public CLogEntryDailySummaryInstanceList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload) Reload();
        }

        /// <summary>
        /// The given SQL is used as it is, and SetSelectSQL is not run. Any later OrderBy,
        /// OrderByDescending or AddFilter call replaces it with the generated query.
        /// </summary>
        public CLogEntryDailySummaryInstanceList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        public CLogEntryDailySummaryInstanceList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Runs the query on a fresh CAccess and loads only row 0. Any further rows are ignored,
        /// and no rows gives null.
        /// </summary>
        public static CLogEntryDailySummaryInstance FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            if (objAccess.RowCount > 0)
            {
                CLogEntryDailySummaryInstance objItem = new CLogEntryDailySummaryInstance();
                objItem.Load(objAccess.GetDataTable(), 0);
                return objItem;
            }

            return null;
        }

        /// <summary>
        /// Returns a new, unloaded instance instead of null when the query finds nothing.
        /// </summary>
        public static CLogEntryDailySummaryInstance FirstOrNew(string selectQuery)
        {
            CLogEntryDailySummaryInstance objItem = FirstOrNull(selectQuery);

            if (objItem != null)
            {
                return objItem;
            }

            return new CLogEntryDailySummaryInstance();
        }

        private void SetSelectSQL()
        {
            // Example: ID 5 with LogEntryDailySummary, one filter "A = 1", OrderBy F and
            // descending on gives "SELECT * FROM [tblLogEntryDailySummaryInstance] WHERE
            // LogEntryDailySummaryID = 5 AND A = 1 ORDER BY [F] DESC".
            if (m_strFilters.Count > 0)
            {
                string[] x = new string[m_strFilters.Count];
                m_strFilters.CopyTo(x);

                // Added filters are combined with the parent ID condition when one is set.
                m_objAccess.SelectSQL = @"SELECT * FROM [tblLogEntryDailySummaryInstance] WHERE " + (m_intID > -1 ? this.m_eFilterBy.ToString() + "ID = " + this.m_intID + " AND " : "") + String.Join(" AND ", x);
            }
            else if (m_intID > -1) m_objAccess.SelectSQL = @"SELECT * FROM [tblLogEntryDailySummaryInstance] WHERE " + this.m_eFilterBy.ToString() + "ID = " + this.m_intID;
            else m_objAccess.SelectSQL = @"SELECT * FROM [tblLogEntryDailySummaryInstance]";

            // Fields.None (0) means no ORDER BY clause is added.
            if (m_eOrderBy != CLogEntryDailySummaryInstance.Fields.None) m_objAccess.SelectSQL += @" ORDER BY [" + m_eOrderBy + "]";
            // DESC is appended only when an ORDER BY was added.
            if (m_blnOrderDesc && m_eOrderBy != CLogEntryDailySummaryInstance.Fields.None) m_objAccess.SelectSQL += @" DESC";
        }

        /// <summary>
        /// Delegates with an empty string as the value. IS NULL and IS NOT NULL ignore it, and the
        /// other comparers compare against a quoted empty string or a bare wildcard.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public void AddFilter(CLogEntryDailySummaryInstance.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void AddFilter(CLogEntryDailySummaryInstance.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // objValue must not be null, since GetType is called on it first. The type test is
            // exact: an int is inlined bare, but a long or decimal falls through to the encoded,
            // quoted string branch.
            if (objValue.GetType() == typeof(int)) strValue = objValue.ToString();
            else if (objValue.GetType() == typeof(DateTime)) strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            else if (objValue.GetType() == typeof(Boolean)) strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
                // Non-int, non-date, non-bool values are encoded with CEncoder and quoted.
                // StartsWith, EndsWith and Contains add the % wildcard after, before or around the
                // text for LIKE.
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
            // The field's enum name is written bare, without brackets, as the column. A comparer
            // not listed here adds no condition, although SetSelectSQL still runs.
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

        [System.Diagnostics.DebuggerNonUserCode()]
        public void Reload()
        {
            // Runs the current SelectSQL before clearing the list. It then adds one new item per
            // returned row, each loaded by index from the same DataTable.
            m_objAccess.ExecuteSelect();
            this.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    CLogEntryDailySummaryInstance objItem = new CLogEntryDailySummaryInstance();
                    objItem.Load(m_objAccess.GetDataTable(), intIndex);
                    this.Add(objItem);
                }
            }
        }

        /// <summary>
        /// Fills the list from a table supplied by the caller without running a query. CAccess's
        /// own table and SelectSQL stay unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {

            this.Clear();

            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                CLogEntryDailySummaryInstance objItem = new CLogEntryDailySummaryInstance();
                objItem.Load(dt, intIndex);
                this.Add(objItem);
            }
        }


        public void Delete(int intLogEntryDailySummaryID, int intLogEntryInstnaceID)
        {
            this.Remove(intLogEntryDailySummaryID, intLogEntryInstnaceID);
        }

        public void Remove(int intLogEntryDailySummaryID, int intLogEntryInstnaceID)
        {
            // Iterates a snapshot taken by ToArray, because removing items while enumerating the
            // list itself would throw. Every item matching both IDs is removed.
            foreach (CLogEntryDailySummaryInstance objLogEntryDailySummaryInstance in this.ToArray())
            {
                if (objLogEntryDailySummaryInstance.LogEntryDailySummaryID == intLogEntryDailySummaryID && objLogEntryDailySummaryInstance.LogEntryInstnaceID == intLogEntryInstnaceID) this.Remove(objLogEntryDailySummaryInstance);
            }
        }

        /// <summary>
        /// This hides List.Remove. The item's Delete runs only when the item was actually in this
        /// list. Calls made through a List&lt;T&gt; reference bypass this method.
        /// </summary>
        public new void Remove(CLogEntryDailySummaryInstance objLogEntryDailySummaryInstance)
        {
            if (base.Remove(objLogEntryDailySummaryInstance))
            {
                objLogEntryDailySummaryInstance.Delete();
            }
        }
    }
}
