/*
 * Loads rows of tblLanvatiaReportField into CLanvatiaReportField objects and keeps them in a list,
 * next to an index from ID to list position that Lookup uses. AddFilter and the two order
 * properties store their settings, and every change rebuilds the SELECT text held by one CAccess
 * object. Reload then runs that text, clears the list and index, and adds one loaded object per
 * row through Add. Remove takes items out, rebuilds the index and calls Delete on each removed
 * item. FirstOrNull and FirstOrNew run a caller's query on their own CAccess and touch no list.
 */
namespace IXLEVEX
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    /// <summary>
    /// Typed list over tblLanvatiaReportField rows. Besides the list itself it keeps a map from row
    /// ID to list position, which Lookup relies on. Filters and ordering only change the stored
    /// query; nothing is fetched until Reload runs.
    /// </summary>
    public class CLanvatiaReportFieldList : List<CLanvatiaReportField>
    {
        /// <summary>
        /// SetSelectSQL writes this object's SelectSQL. Reload and GetDataTable read from it.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Condition strings built by AddFilter, such as "F = 5", kept in the order they were added
        /// and joined by SetSelectSQL.
        /// </summary>
        private List<string> m_strFilters;
        private CLanvatiaReportField.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps each LanvatiaReportFieldID to its index in this list. Add writes it, Reload clears
        /// it and Remove rebuilds it.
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
                // Only the query text changes here. The items stay as they are until Reload is
                // called.
                this.m_blnOrderDesc = value;
                this.SetSelectSQL();
            }
        }

        public CLanvatiaReportField.Fields OrderBy
        {
            [DebuggerNonUserCode]
            get
            {
                return this.m_eOrderBy;
            }
            [DebuggerNonUserCode]
            set
            {
                this.m_eOrderBy = value;
                // Setting an order rebuilds the whole query, which also replaces any SQL passed to
                // the string constructor.
                this.SetSelectSQL();
            }
        }

        public System.Data.DataTable GetDataTable
        {
            [DebuggerNonUserCode]
            get
            {
                // Read from the shared CAccess object, not built from the items in this list, so
                // Reload(DataTable) and Add do not change what it returns.
                return this.m_objAccess.GetDataTable();
            }
        }

        /// <summary>
        /// Chains to the bool constructor with true, so a list built this way has already queried
        /// the whole table, unfiltered and unordered, when it is returned.
        /// </summary>
        public CLanvatiaReportFieldList() : this(true)
        {
        }

        public CLanvatiaReportFieldList(bool blnReload) : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            // The query is set even when blnReload is false, so AddFilter or OrderBy can narrow it
            // before the first Reload.
            this.SetSelectSQL();
            if (blnReload)
            {
                this.Reload();
            }
        }

        public CLanvatiaReportFieldList(string strSelectSQL) : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            // The caller's SQL is used as given. A later AddFilter, OrderBy or OrderByDescending
            // call runs SetSelectSQL and replaces it with the table query built from this list's
            // own filters.
            this.m_objAccess.SelectSQL = strSelectSQL;
            this.Reload();
        }

        /// <summary>
        /// Runs the query on a separate CAccess and loads only row 0 of the result. Returns null
        /// when no row comes back.
        /// </summary>
        public static CLanvatiaReportField FirstOrNull(string selectQuery)
        {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                CLanvatiaReportField field = new CLanvatiaReportField();
                field.Load(access.GetDataTable(), 0);
                return field;
            }
            return null;
        }

        /// <summary>
        /// Unlike FirstOrNull, this never returns null: when no row comes back it returns a new
        /// CLanvatiaReportField that was never loaded.
        /// </summary>
        public static CLanvatiaReportField FirstOrNew(string selectQuery)
        {
            CLanvatiaReportField field = FirstOrNull(selectQuery);
            if (field != null)
            {
                return field;
            }
            return new CLanvatiaReportField();
        }

        /// <summary>
        /// Builds the query again from the current state on every call. Filters are joined with
        /// AND, so two filters give "WHERE a AND b". The None field adds no ORDER BY clause and
        /// then no DESC either.
        /// </summary>
        private void SetSelectSQL()
        {
            if (this.m_strFilters.Count > 0)
            {
                string[] array = new string[this.m_strFilters.Count];
                this.m_strFilters.CopyTo(array);
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaReportField] WHERE " + string.Join(" AND ", array);
            }
            else
            {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaReportField]";
            }
            // The None field, the default, is treated as "no explicit order", so DESC is added only
            // after an ORDER BY.
            if (this.m_eOrderBy != CLanvatiaReportField.Fields.None)
            {
                // The enum prints as its member name, so that name must match a column of the
                // table.
                this.m_objAccess.SelectSQL = this.m_objAccess.SelectSQL + " ORDER BY [" + this.m_eOrderBy + "]";
            }
            if (this.m_blnOrderDesc && this.m_eOrderBy != CLanvatiaReportField.Fields.None)
            {
                this.m_objAccess.SelectSQL += " DESC";
            }
        }

        [DebuggerNonUserCode]
        public void AddFilter(CLanvatiaReportField.Fields objField, FieldComparer objCompareMethod)
        {
            // Used for comparers whose conditions take no value, IsNull and IsNotNull. For those,
            // the value passed here is not written into the condition.
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }

        [DebuggerNonUserCode]
        public void AddFilter(CLanvatiaReportField.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            // Types are matched exactly, so only int goes in unquoted. Long, decimal and other
            // numbers fall through to the quoted text branch. objValue must not be null, because
            // GetType is called on it.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // CAccess formats the date, and the result is wrapped in single quotes.
                strValue = $"'{this.m_objAccess.GetValidDateTimeString((DateTime) objValue)}'";
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = $"{CAccess.GetBooleanString((bool) objValue)}";
            }
            else
            {
                // For text, the LIKE comparers get % wildcards around the encoded value. With text
                // t, StartsWith gives 't%', EndsWith '%t' and Contains '%t%'. The % signs sit
                // outside the Encode call.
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
            // The field prints as its enum member name without brackets, so Equal with int 5 on a
            // field F adds "F = 5". Each call appends one condition, and nothing here removes one.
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

                // IsNull and IsNotNull ignore strValue.
                case FieldComparer.IsNull:
                    this.m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    this.m_strFilters.Add(objField + " IS NOT NULL");
                    break;

                // The three LIKE comparers share one form. They differ only in where the wildcards
                // were placed above.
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
            // The new condition goes into the query, but the items still reflect the old query
            // until Reload.
            this.SetSelectSQL();
        }

        [DebuggerNonUserCode]
        public void Reload()
        {
            // The query runs before the list is emptied, so if ExecuteSelect throws, the list and
            // index keep their old content.
            this.m_objAccess.ExecuteSelect();
            this.Clear();
            this.m_dicIndex.Clear();
            if (this.m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < this.m_objAccess.RowCount; i++)
                {
                    CLanvatiaReportField objLanvatiaReportField = new CLanvatiaReportField();
                    objLanvatiaReportField.Load(this.m_objAccess.GetDataTable(), i);
                    // Going through Add keeps the index filled. When two rows share an ID, the
                    // index keeps the first row's position.
                    this.Add(objLanvatiaReportField);
                }
            }
        }

        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Replaces the items from a caller's table without running a query. m_objAccess and
            // the stored SQL are left unchanged.
            this.Clear();
            this.m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaReportField objLanvatiaReportField = new CLanvatiaReportField();
                objLanvatiaReportField.Load(dt, i);
                this.Add(objLanvatiaReportField);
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
        /// Finds an item by ID through the index instead of scanning the list. A missing ID gives a
        /// new, empty CLanvatiaReportField rather than null, so check the returned ID to detect a
        /// miss.
        /// </summary>
        public CLanvatiaReportField Lookup(int iID)
        {
            if (this.m_dicIndex.ContainsKey(iID))
            {
                return this[this.m_dicIndex[iID]];
            }
            return new CLanvatiaReportField();
        }

        /// <summary>
        /// This hides List.Add, so calls through a List&lt;CLanvatiaReportField&gt; reference reach
        /// the base method and leave the index unchanged. The new item's position is Count - 1
        /// after the base add. If the ID is already indexed, the earlier position stays.
        /// </summary>
        public void Add(CLanvatiaReportField objLanvatiaReportField)
        {
            base.Add(objLanvatiaReportField);
            if (!this.m_dicIndex.ContainsKey(objLanvatiaReportField.LanvatiaReportFieldID))
            {
                this.m_dicIndex.Add(objLanvatiaReportField.LanvatiaReportFieldID, this.Count - 1);
            }
        }

        /// <summary>
        /// Adds items one at a time through Add so each gets an index entry, which the base
        /// AddRange would not create.
        /// </summary>
        public void AddRange(IEnumerable<CLanvatiaReportField> collection)
        {
            foreach (CLanvatiaReportField column in collection)
            {
                this.Add(column);
            }
        }

        /// <summary>
        /// Deleting by ID is the same as removing by ID: each matching item is also deleted through
        /// its own Delete.
        /// </summary>
        public void Delete(int intLanvatiaReportFieldID)
        {
            this.Remove(intLanvatiaReportFieldID);
        }

        public void Remove(int intLanvatiaReportFieldID)
        {
            // Iterates over a ToArray copy because Remove changes the list during the loop. Every
            // item with a matching ID is removed and deleted, not only the first.
            foreach (CLanvatiaReportField objLanvatiaReportField in this.ToArray())
            {
                if (objLanvatiaReportField.LanvatiaReportFieldID == intLanvatiaReportFieldID)
                {
                    this.Remove(objLanvatiaReportField);
                }
            }
        }

        /// <summary>
        /// Deletes only items that really were in this list. Removing an item shifts the positions
        /// of those after it, so the index is rebuilt.
        /// </summary>
        public void Remove(CLanvatiaReportField objLanvatiaReportField)
        {
            if (base.Remove(objLanvatiaReportField))
            {
                this.m_dicIndex.Clear();
                // Example: items with IDs 10, 20 and 30 sit at positions 0, 1 and 2. Removing 20
                // moves 30 to position 1, and the rebuilt index is {10:0, 30:1}. Duplicate IDs
                // keep their first position, as in Add.
                for (int i = 0; i < this.Count; i++)
                {
                    if (!this.m_dicIndex.ContainsKey(this[i].LanvatiaReportFieldID))
                    {
                        this.m_dicIndex.Add(this[i].LanvatiaReportFieldID, i);
                    }
                }
                // Runs only when base.Remove found the item, after it has left both the list and
                // the index.
                objLanvatiaReportField.Delete();
            }
        }
    }
}
