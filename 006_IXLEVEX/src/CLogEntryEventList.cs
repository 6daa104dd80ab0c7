/*
 * Loads rows of tblLogEntryEvent into CLogEntryEvent objects, kept in list order with an index
 * from LogEntryEventID to position. AddFilter, OrderBy and OrderByDescending each rebuild the
 * SELECT text stored in one shared CAccess object, and only Reload runs it. Reload empties the
 * list and index, then adds one loaded object per returned row through Add, which keeps the index
 * in step. Removing by item or by ID rebuilds the index and calls Delete on each removed item.
 * FirstOrNull and FirstOrNew use their own CAccess for one-off queries.
 */
namespace IXLEVEX
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    public class CLogEntryEventList : List<CLogEntryEvent>
    {
        /// <summary>
        /// Holds the query text that SetSelectSQL writes. Reload executes it and GetDataTable reads
        /// its table.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// AND-joined conditions such as "F = 5" in insertion order. Nothing in this class removes
        /// an entry.
        /// </summary>
        private List<string> m_strFilters;
        private CLogEntryEvent.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Add, Reload and Remove keep this map current.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        public bool OrderByDescending
        {
            [DebuggerNonUserCode]
            get
            {
                return this.m_blnOrderDesc;
            }
            [DebuggerNonUserCode]
            set
            {
                // Changing the direction rebuilds the query but does not refetch. DESC has no
                // effect while OrderBy is None.
                this.m_blnOrderDesc = value;
                this.SetSelectSQL();
            }
        }

        public CLogEntryEvent.Fields OrderBy
        {
            [DebuggerNonUserCode]
            get
            {
                return this.m_eOrderBy;
            }
            [DebuggerNonUserCode]
            set
            {
                // Rebuilding the query here also overwrites SQL given to the string constructor.
                this.m_eOrderBy = value;
                this.SetSelectSQL();
            }
        }

        public System.Data.DataTable GetDataTable
        {
            [DebuggerNonUserCode]
            get
            {
                // Comes from the CAccess object, not from the list's items, so items added through
                // Add or Reload(DataTable) are not in it.
                return this.m_objAccess.GetDataTable();
            }
        }

        /// <summary>
        /// Same setup as the bool constructor with true. The whole table is queried before the
        /// constructor returns.
        /// </summary>
        public CLogEntryEventList() : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.SetSelectSQL();
            this.Reload();
        }

        public CLogEntryEventList(bool blnReload) : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            // The query is always prepared, so a list created with false can take filters first
            // and then call Reload.
            this.SetSelectSQL();
            if (blnReload)
            {
                this.Reload();
            }
        }

        public CLogEntryEventList(string strSelectSQL) : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            // The caller's SQL is kept until AddFilter or an order property calls SetSelectSQL,
            // which builds the table query from scratch.
            this.m_objAccess.SelectSQL = strSelectSQL;
            this.Reload();
        }

        /// <summary>
        /// Uses a CAccess of its own and loads only the first row of the result. Returns null if
        /// the query yields no rows.
        /// </summary>
        public static CLogEntryEvent FirstOrNull(string selectQuery)
        {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                CLogEntryEvent logEvent = new CLogEntryEvent();
                logEvent.Load(access.GetDataTable(), 0);
                return logEvent;
            }
            return null;
        }

        /// <summary>
        /// Falls back to a new CLogEntryEvent when FirstOrNull finds no row, so the result is never
        /// null.
        /// </summary>
        public static CLogEntryEvent FirstOrNew(string selectQuery)
        {
            CLogEntryEvent logEvent = FirstOrNull(selectQuery);
            if (logEvent != null)
            {
                return logEvent;
            }
            return new CLogEntryEvent();
        }

        /// <summary>
        /// Rebuilds the query from the filters each time, joining them with AND. The None field
        /// adds no ORDER BY and then no DESC.
        /// </summary>
        private void SetSelectSQL()
        {
            if (this.m_strFilters.Count > 0)
            {
                string[] array = new string[this.m_strFilters.Count];
                this.m_strFilters.CopyTo(array);
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryEvent] WHERE " + string.Join(" AND ", array);
            }
            else
            {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryEvent]";
            }
            if (this.m_eOrderBy != CLogEntryEvent.Fields.None)
            {
                // The Fields member name becomes the bracketed column name, so it must match a
                // column of tblLogEntryEvent.
                this.m_objAccess.SelectSQL = this.m_objAccess.SelectSQL + " ORDER BY [" + this.m_eOrderBy + "]";
            }
            if (this.m_blnOrderDesc && this.m_eOrderBy != CLogEntryEvent.Fields.None)
            {
                this.m_objAccess.SelectSQL += " DESC";
            }
        }

        [DebuggerNonUserCode]
        public void AddFilter(CLogEntryEvent.Fields objField, FieldComparer objCompareMethod)
        {
            // For the value-free comparers IsNull and IsNotNull, the condition does not include
            // the value passed here.
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }

        [DebuggerNonUserCode]
        public void AddFilter(CLogEntryEvent.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            // An exact type match means only int is written bare. Other numeric types fall to the
            // text branch and are quoted. A null objValue fails at GetType.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = $"'{this.m_objAccess.GetValidDateTimeString((DateTime) objValue)}'";
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // CAccess supplies the boolean text, which is written without quotes.
                strValue = $"{CAccess.GetBooleanString((bool) objValue)}";
            }
            else
            {
                // Any other type is turned into text, encoded, and quoted. StartsWith, EndsWith
                // and Contains add % on the proper side of the encoded text, for example Contains
                // with t gives '%t%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = $"'{new CEncoder().Encode(objValue.ToString())}%'";
                        break;

                    case FieldComparer.EndsWith:
                        strValue = $"'%{new CEncoder().Encode(objValue.ToString())}'";
                        break;

                    case FieldComparer.Contains:
                        strValue = $"'%{new CEncoder().Encode(objValue.ToString())}%'";
                        break;

                    default:
                        strValue = $"'{new CEncoder().Encode(objValue.ToString())}'";
                        break;
                }
            }
            // Each case appends one condition of the form "<member name> <operator> <value>". For
            // example, GreaterOrEqual with int 3 on field F adds "F >= 3".
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    this.m_strFilters.Add(objField + " = " + strValue);
                    break;

                case FieldComparer.NotEqual:
                    this.m_strFilters.Add(objField + " != " + strValue);
                    break;

                case FieldComparer.Greater:
                    this.m_strFilters.Add(objField + " > " + strValue);
                    break;

                case FieldComparer.GreaterOrEqual:
                    this.m_strFilters.Add(objField + " >= " + strValue);
                    break;

                case FieldComparer.Smaller:
                    this.m_strFilters.Add(objField + " < " + strValue);
                    break;

                case FieldComparer.SmallerOrEqual:
                    this.m_strFilters.Add(objField + " <= " + strValue);
                    break;

                // No value is written for the null checks.
                case FieldComparer.IsNull:
                    this.m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    this.m_strFilters.Add(objField + " IS NOT NULL");
                    break;

                // All three LIKE cases append the same shape. Their wildcards were already placed
                // when strValue was built.
                case FieldComparer.StartsWith:
                    this.m_strFilters.Add(objField + " LIKE " + strValue);
                    break;

                case FieldComparer.EndsWith:
                    this.m_strFilters.Add(objField + " LIKE " + strValue);
                    break;

                case FieldComparer.Contains:
                    this.m_strFilters.Add(objField + " LIKE " + strValue);
                    break;
            }
            // The list still holds the old rows after this. Call Reload to apply the new
            // condition.
            this.SetSelectSQL();
        }

        [DebuggerNonUserCode]
        public void Reload()
        {
            // Clearing happens after the query, so an exception from ExecuteSelect leaves the
            // current items and index intact.
            this.m_objAccess.ExecuteSelect();
            this.Clear();
            this.m_dicIndex.Clear();
            if (this.m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < this.m_objAccess.RowCount; i++)
                {
                    CLogEntryEvent objLogEntryEvent = new CLogEntryEvent();
                    objLogEntryEvent.Load(this.m_objAccess.GetDataTable(), i);
                    // Rows are added in result order. If an ID repeats, the index points to its
                    // first occurrence.
                    this.Add(objLogEntryEvent);
                }
            }
        }

        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Fills the list from a supplied table without running a query. The stored SQL and the
            // CAccess table stay as they were.
            this.Clear();
            this.m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLogEntryEvent objLogEntryEvent = new CLogEntryEvent();
                objLogEntryEvent.Load(dt, i);
                this.Add(objLogEntryEvent);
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
        /// A miss returns a new, empty CLogEntryEvent instead of null. Compare the returned
        /// LogEntryEventID with iID to detect a miss.
        /// </summary>
        public CLogEntryEvent Lookup(int iID)
        {
            if (this.m_dicIndex.ContainsKey(iID))
            {
                return this[this.m_dicIndex[iID]];
            }
            return new CLogEntryEvent();
        }

        /// <summary>
        /// This method hides the base Add, so adding through a List&lt;CLogEntryEvent&gt; reference
        /// skips the index. An ID already present keeps its earlier position.
        /// </summary>
        public void Add(CLogEntryEvent objLogEntryEvent)
        {
            base.Add(objLogEntryEvent);
            if (!this.m_dicIndex.ContainsKey(objLogEntryEvent.LogEntryEventID))
            {
                this.m_dicIndex.Add(objLogEntryEvent.LogEntryEventID, this.Count - 1);
            }
        }

        /// <summary>
        /// Routes each item through Add so the index covers it.
        /// </summary>
        public void AddRange(IEnumerable<CLogEntryEvent> collection)
        {
            foreach (CLogEntryEvent logEvent in collection)
            {
                this.Add(logEvent);
            }
        }

        /// <summary>
        /// Same as Remove by ID. The removed items are deleted as part of removal.
        /// </summary>
        public void Delete(int intLogEntryEventID)
        {
            this.Remove(intLogEntryEventID);
        }

        public void Remove(int intLogEntryEventID)
        {
            // A snapshot copy is iterated because removal changes the live list. All items with
            // the ID are removed, each followed by its own Delete call.
            foreach (CLogEntryEvent logEvent in this.ToArray())
            {
                if (logEvent.LogEntryEventID == intLogEntryEventID)
                {
                    this.Remove(logEvent);
                }
            }
        }

        /// <summary>
        /// Deletes only items that were in the list. The index is rebuilt after the item is
        /// removed.
        /// </summary>
        public void Remove(CLogEntryEvent objLogEntryEvent)
        {
            if (base.Remove(objLogEntryEvent))
            {
                this.m_dicIndex.Clear();
                // The positions after the removed item shift down by one, so the index is rebuilt
                // in full. For example, IDs 4, 8, 9 become 4, 9 with index {4:0, 9:1}.
                for (int i = 0; i < this.Count; i++)
                {
                    if (!this.m_dicIndex.ContainsKey(this[i].LogEntryEventID))
                    {
                        this.m_dicIndex.Add(this[i].LogEntryEventID, i);
                    }
                }
                // Called only when the item was found in the list and taken out of it.
                objLogEntryEvent.Delete();
            }
        }
    }
}
