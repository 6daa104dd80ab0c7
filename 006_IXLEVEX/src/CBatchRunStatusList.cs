// Description: This class inherits the List object and allows sorting and filtering on BatchRunStatus

using System;
using System.Collections.Generic;
using System.Linq;

namespace IXLEVEX
{
    /// <summary>
    /// Holds every row of [tblBatchRunStatus] that the current select string returns, and keeps a
    /// map from BatchRunStatusID to list position next to the items.
    /// </summary>
    public class CBatchRunStatusList : List<CBatchRunStatus>
    {
        // private member variables used by public properties
        private CAccess m_objAccess;
        /// <summary>
        /// Only AddFilter appends to this list and nothing here removes entries, so conditions pile
        /// up for the life of the object and are always combined with AND.
        /// </summary>
        private List<string> m_strFilters;
        /// <summary>
        /// None leaves the query unordered; any other member is written into ORDER BY by its enum
        /// name.
        /// </summary>
        private CBatchRunStatus.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps BatchRunStatusID to its position in this list; when two items share an ID, the
        /// earlier position is kept.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        #region Public Properties
        [System.Diagnostics.DebuggerNonUserCode]
        public bool OrderByDescending
        {
            set
            {
                m_blnOrderDesc = value;
                // Only the SQL text is rebuilt here; the loaded items keep their old order until
                // Reload runs the new query.
                SetSelectSQL();
            }
            get
            {
                return m_blnOrderDesc;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public CBatchRunStatus.Fields OrderBy
        {
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
            get
            {
                return m_eOrderBy;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public System.Data.DataTable GetDataTable
        {
            get
            {
                // Gives back the table from the last ExecuteSelect on m_objAccess, so after
                // Reload(DataTable) it still reflects the previous query, not the list contents.
                return m_objAccess.GetDataTable();
            }
        }
        #endregion


        public CBatchRunStatusList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // The select string must exist before Reload, because Reload runs whatever SelectSQL
            // holds; with no filters and no order this is all rows.
            SetSelectSQL();
            Reload();
        }

        public CBatchRunStatusList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();

            // Passing false leaves the list empty, so filters and ordering can be set before the
            // first query runs.
            if (blnReload)
            {
                Reload();
            }
        }

        public CBatchRunStatusList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // The caller's SQL is stored as is, but the first later call to OrderBy,
            // OrderByDescending or AddFilter runs SetSelectSQL and replaces it with generated SQL.
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        public static CBatchRunStatus FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess, so no list instance's query or table is touched.
            var dbAccess = new CAccess();
            dbAccess.ExecuteSelect(selectQuery);
            if (dbAccess.RowCount > 0)
            {
                CBatchRunStatus obj = new CBatchRunStatus();
                // Only row 0 is read; any further rows the query returns are ignored.
                obj.Load(dbAccess.GetDataTable(), 0);
                return obj;
            }

            return null;
        }

        public static CBatchRunStatus FirstOrNew(string selectQuery)
        {
            var obj = FirstOrNull(selectQuery);
            // Never returns null: on no rows the caller gets a freshly constructed, unloaded
            // object.
            return obj == null ? new CBatchRunStatus() : obj;
        }


        private void SetSelectSQL()
        {
            // With filters "A = 1" and "B IS NULL" this yields "SELECT * FROM [tblBatchRunStatus]
            // WHERE A = 1 AND B IS NULL".
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];

                m_strFilters.CopyTo(strFilters);

                m_objAccess.SelectSQL = "SELECT * FROM [tblBatchRunStatus] WHERE " + string.Join(" AND ", strFilters);
            }
            else
            {
                // set the SQL to return all the tblBatchRunStatus records
                m_objAccess.SelectSQL = "SELECT * FROM [tblBatchRunStatus]";
            }

            if (m_eOrderBy != CBatchRunStatus.Fields.None)
            {
                // The field goes in brackets here, while AddFilter writes field names bare.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC needs a real order field; with None the flag is kept but adds nothing.
            if (m_blnOrderDesc && m_eOrderBy != CBatchRunStatus.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CBatchRunStatus.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string takes the string branch below, giving '' as the value; IsNull and
            // IsNotNull ignore it, while Equal would produce "Field = ''".
            AddFilter(objField, objCompareMethod, "");

            // update the SQL
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CBatchRunStatus.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // convert 
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // Dates are formatted by the instance's CAccess and then wrapped in single quotes.
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // Booleans are written unquoted, in whatever form CAccess.GetBooleanString
                // returns.
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // The % wildcards are added only on this string path, so an int with Contains
                // gives "Field LIKE 5" with no wildcard.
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

            // A comparer not named here adds no condition, yet the SQL is still rebuilt below with
            // the existing filters.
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
                    // The null tests use no value, so whatever strValue holds is dropped.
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

            // update the SQL
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload()
        {
            // The query runs first; the list and index are then cleared and rebuilt row by row
            // from its result.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    // Create a new CBatchRunStatus object, and pass it this rows values
                    CBatchRunStatus BatchRunStatus = new CBatchRunStatus();

                    // Row intIndex of the access object's table is loaded into the new object.
                    BatchRunStatus.Load(m_objAccess.GetDataTable(), intIndex);

                    // Going through Add keeps m_dicIndex in step with the list positions.
                    this.Add(BatchRunStatus);
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(System.Data.DataTable dt)
        {
            // The data comes only from dt; m_objAccess and its SelectSQL stay as they were.
            this.Clear();
            m_dicIndex.Clear();

            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                // Create a new CBatchRunStatus object, and pass it this rows values
                CBatchRunStatus BatchRunStatus = new CBatchRunStatus();

                BatchRunStatus.Load(dt, intIndex);


                this.Add(BatchRunStatus);
            }
        }

        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // This method hides List.Clear rather than overriding it, so a call made through a
            // List<CBatchRunStatus> reference clears the items but leaves the index with stale
            // positions.
            base.Clear();
            m_dicIndex.Clear();
        }

        public CBatchRunStatus Lookup(int iID)
        {
            // An unknown ID gives a new empty CBatchRunStatus rather than null.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CBatchRunStatus();
        }

        public new void Add(CBatchRunStatus objBatchRunStatus)
        {
            base.Add(objBatchRunStatus);

            // For a duplicate ID the first item keeps the entry; adding IDs 7 then 7 makes
            // Lookup(7) return the one at position 0.
            if (!m_dicIndex.ContainsKey(objBatchRunStatus.BatchRunStatusID))
            {
                // After base.Add, the new item sits at Count - 1.
                m_dicIndex.Add(objBatchRunStatus.BatchRunStatusID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CBatchRunStatus> collection)
        {
            // Each item goes through Add one at a time, so every ID gets indexed.
            foreach (CBatchRunStatus item in collection)
            {
                Add(item);
            }
        }

        public void Delete(int intBatchRunStatusID)
        {
            // Behaves exactly like Remove(int), including calling Delete on each matching item.
            this.Remove(intBatchRunStatusID);
        }

        public void Remove(int intBatchRunStatusID)
        {
            // Loops over a ToList copy, because Remove changes the list; every item with this ID
            // is removed, not just the first.
            foreach (CBatchRunStatus BatchRunStatus in this.ToList())
            {
                if (BatchRunStatus.BatchRunStatusID == intBatchRunStatusID)
                {
                    this.Remove(BatchRunStatus);
                }
            }
        }

        public new void Remove(CBatchRunStatus objBatchRunStatus)
        {
            // Removing an item shifts the later items down by one, so the whole index is rebuilt
            // from position 0.
            if (base.Remove(objBatchRunStatus))
            {
                m_dicIndex.Clear();
                for (int intIndex = 0; intIndex < this.Count; intIndex++)
                {
                    if (!m_dicIndex.ContainsKey(this[intIndex].BatchRunStatusID))
                    {
                        m_dicIndex.Add(this[intIndex].BatchRunStatusID, intIndex);
                    }
                }
                // Runs only when the item was found in the list; the item's own Delete is called
                // after it is gone from the list.
                objBatchRunStatus.Delete();
            }
        }
    }
}
