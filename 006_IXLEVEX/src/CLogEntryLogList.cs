/*
 * Loads rows of tblLogEntryLog into CLogEntryLog objects, kept in list order with an index from
 * LogEntryLogID to position. Besides AddFilter conditions, a list can be fixed to one related ID
 * chosen by FilterBy. SetSelectSQL then puts that condition first in the WHERE clause, and every
 * filter or order change rebuilds the query. Reload runs the stored query, replaces the items and
 * refills the index through Add. Removing items rebuilds the index and calls Delete on each
 * removed item. FirstOrNull and FirstOrNew query on their own CAccess.
 */
namespace IXLEVEX
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    public class CLogEntryLogList : List<CLogEntryLog>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CLogEntryLog.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps LogEntryLogID to list position for Lookup. Add fills it, Clear and Reload empty it,
        /// and Remove rebuilds it.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// The related ID to filter on. -1 means no FilterBy condition, and any value of 0 or more
        /// turns the condition on.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Names the related column, used only while m_intID is above -1. Left unset, it holds the
        /// enum's first member, LogEntry.
        /// </summary>
        private FilterBy m_eFilterBy;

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
                this.m_blnOrderDesc = value;
                // Only the query text changes. Reload must run before the items follow the new
                // order.
                this.SetSelectSQL();
            }
        }

        public CLogEntryLog.Fields OrderBy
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
                // This rebuilds the query, keeping the FilterBy/ID condition but replacing any SQL
                // passed to the string constructor.
                this.SetSelectSQL();
            }
        }

        /// <summary>
        /// Returns -1 when the list has no FilterBy condition.
        /// </summary>
        public int GetID
        {
            [DebuggerNonUserCode]
            get
            {
                return this.m_intID;
            }
        }

        /// <summary>
        /// Meaningful only while GetID is above -1. Otherwise it returns the unset default.
        /// </summary>
        public FilterBy GetFilterBy
        {
            [DebuggerNonUserCode]
            get
            {
                return this.m_eFilterBy;
            }
        }

        public System.Data.DataTable GetDataTable
        {
            [DebuggerNonUserCode]
            get
            {
                // Taken from CAccess, not from the items, so Reload(DataTable) and Add do not
                // change it.
                return this.m_objAccess.GetDataTable();
            }
        }

        public CLogEntryLogList() : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            // -1 leaves the FilterBy condition out, so the whole table is loaded.
            this.m_intID = -1;
            this.SetSelectSQL();
            this.Reload();
        }

        public CLogEntryLogList(bool blnReload) : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            // Setting -1 before SetSelectSQL keeps the FilterBy condition out of the prepared
            // query.
            this.m_intID = -1;
            this.SetSelectSQL();
            if (blnReload)
            {
                this.Reload();
            }
        }

        public CLogEntryLogList(string strSelectSQL) : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.m_objAccess.SelectSQL = strSelectSQL;
            // No SetSelectSQL call here, so the caller's SQL stays until a filter or order change
            // rebuilds it. That rebuild omits the FilterBy condition because m_intID is -1.
            this.m_intID = -1;
            this.Reload();
        }

        /// <summary>
        /// Loads the rows whose column named after eFilterBy plus "ID" equals intID. For example,
        /// LanvatiaUser with 7 gives "WHERE LanvatiaUserID = 7".
        /// </summary>
        public CLogEntryLogList(FilterBy eFilterBy, int intID) : base()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            // A negative intID adds no condition at all, while 0 is still filtered on.
            this.m_intID = intID;
            this.m_eFilterBy = eFilterBy;
            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Runs the given query on a fresh CAccess and loads row 0 only. Returns null when the
        /// result is empty.
        /// </summary>
        public static CLogEntryLog FirstOrNull(string selectQuery)
        {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                CLogEntryLog log = new CLogEntryLog();
                log.Load(access.GetDataTable(), 0);
                return log;
            }
            return null;
        }

        /// <summary>
        /// Never returns null: with no matching row it gives a new CLogEntryLog that was never
        /// loaded.
        /// </summary>
        public static CLogEntryLog FirstOrNew(string selectQuery)
        {
            CLogEntryLog log = FirstOrNull(selectQuery);
            if (log != null)
            {
                return log;
            }
            return new CLogEntryLog();
        }

        /// <summary>
        /// Filters added through AddFilter are joined with AND, together with the FilterBy/ID
        /// condition from the constructor when one is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (this.m_strFilters.Count > 0)
            {
                string[] array = new string[this.m_strFilters.Count];
                this.m_strFilters.CopyTo(array);
                // The FilterBy condition comes before the added filters. For example, LanvatiaUser
                // with 7 plus a filter "F = 1" gives "SELECT * FROM [tblLogEntryLog] WHERE
                // LanvatiaUserID = 7 AND F = 1".
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryLog] WHERE " + (this.m_intID > -1 ? this.m_eFilterBy + "ID = " + this.m_intID + " AND " : "") + string.Join(" AND ", array);
            }
            else if (this.m_intID > -1)
            {
                // With no added filters, only the FilterBy condition is written. LogEntry with 3
                // gives "WHERE LogEntryID = 3".
                this.m_objAccess.SelectSQL = string.Concat(new object[] { "SELECT * FROM [tblLogEntryLog] WHERE ", this.m_eFilterBy, "ID = ", this.m_intID });
            }
            else
            {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryLog]";
            }
            // The None field, the default, counts as "no explicit order". In that case neither
            // ORDER BY nor DESC is added.
            if (this.m_eOrderBy != CLogEntryLog.Fields.None)
            {
                // The Fields member name is used as the column name, so it must match a column of
                // tblLogEntryLog.
                this.m_objAccess.SelectSQL = this.m_objAccess.SelectSQL + " ORDER BY [" + this.m_eOrderBy + "]";
            }
            if (this.m_blnOrderDesc && this.m_eOrderBy != CLogEntryLog.Fields.None)
            {
                this.m_objAccess.SelectSQL += " DESC";
            }
        }

        [DebuggerNonUserCode]
        public void AddFilter(CLogEntryLog.Fields objField, FieldComparer objCompareMethod)
        {
            // For IsNull and IsNotNull, the value passed here does not appear in the condition.
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }

        [DebuggerNonUserCode]
        public void AddFilter(CLogEntryLog.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            // Only an exact int is written unquoted. Other numeric types become quoted text.
            // objValue cannot be null, because GetType is called on it.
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
                strValue = $"{CAccess.GetBooleanString((bool) objValue)}";
            }
            else
            {
                // Other values are encoded and quoted. The LIKE comparers add % outside the
                // encoded text, so EndsWith with t gives '%t'.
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
            // Appends "<member name> <operator> <value>" with no brackets around the field.
            // Smaller with int 2 on field F adds "F < 2".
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

                // The null checks write no value.
                case FieldComparer.IsNull:
                    this.m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    this.m_strFilters.Add(objField + " IS NOT NULL");
                    break;

                // StartsWith, EndsWith and Contains differ only in the wildcards already placed in
                // strValue.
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
            // The FilterBy/ID condition is built in again, ahead of all added filters. The items
            // change only on Reload.
            this.SetSelectSQL();
        }

        [DebuggerNonUserCode]
        public void Reload()
        {
            // The query runs before anything is cleared, so if ExecuteSelect throws, the current
            // items and index remain.
            this.m_objAccess.ExecuteSelect();
            this.Clear();
            this.m_dicIndex.Clear();
            if (this.m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < this.m_objAccess.RowCount; i++)
                {
                    CLogEntryLog objLogEntryLog = new CLogEntryLog();
                    objLogEntryLog.Load(this.m_objAccess.GetDataTable(), i);
                    // Add records each row's position. A repeated ID keeps the index entry of its
                    // first row.
                    this.Add(objLogEntryLog);
                }
            }
        }

        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Loads from a caller's table instead of the database. The stored SQL, FilterBy
            // condition and CAccess table are untouched.
            this.Clear();
            this.m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLogEntryLog objLogEntryLog = new CLogEntryLog();
                objLogEntryLog.Load(dt, i);
                this.Add(objLogEntryLog);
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
        /// A missing ID returns a new, empty CLogEntryLog rather than null. Check LogEntryLogID on
        /// the result to tell a miss.
        /// </summary>
        public CLogEntryLog Lookup(int iID)
        {
            if (this.m_dicIndex.ContainsKey(iID))
            {
                return this[this.m_dicIndex[iID]];
            }
            return new CLogEntryLog();
        }

        /// <summary>
        /// This hides List.Add, so adding through a List&lt;CLogEntryLog&gt; reference leaves the
        /// index unchanged. The first item with a given ID keeps the index entry.
        /// </summary>
        public void Add(CLogEntryLog objLogEntryLog)
        {
            base.Add(objLogEntryLog);
            if (!this.m_dicIndex.ContainsKey(objLogEntryLog.LogEntryLogID))
            {
                this.m_dicIndex.Add(objLogEntryLog.LogEntryLogID, this.Count - 1);
            }
        }

        /// <summary>
        /// Goes through Add for each item so all of them are indexed.
        /// </summary>
        public void AddRange(IEnumerable<CLogEntryLog> collection)
        {
            foreach (CLogEntryLog log in collection)
            {
                this.Add(log);
            }
        }

        /// <summary>
        /// Identical to Remove by ID, which also deletes the removed items.
        /// </summary>
        public void Delete(int intLogEntryLogID)
        {
            this.Remove(intLogEntryLogID);
        }

        public void Remove(int intLogEntryLogID)
        {
            // Loops over a ToArray copy because each Remove changes the list. Every item carrying
            // the ID is removed and then deleted.
            foreach (CLogEntryLog log in this.ToArray())
            {
                if (log.LogEntryLogID == intLogEntryLogID)
                {
                    this.Remove(log);
                }
            }
        }

        /// <summary>
        /// Deletes only items that were actually in this list. The index is rebuilt after each
        /// removal so that Lookup matches the shifted positions.
        /// </summary>
        public void Remove(CLogEntryLog objLogEntryLog)
        {
            if (base.Remove(objLogEntryLog))
            {
                this.m_dicIndex.Clear();
                // Example: IDs 5, 6, 7 at positions 0, 1, 2. Removing 5 gives positions 6:0 and
                // 7:1, so the full rebuild is needed. Duplicate IDs keep their first position.
                for (int i = 0; i < this.Count; i++)
                {
                    if (!this.m_dicIndex.ContainsKey(this[i].LogEntryLogID))
                    {
                        this.m_dicIndex.Add(this[i].LogEntryLogID, i);
                    }
                }
                // Runs only after base.Remove has found and taken out this exact item.
                objLogEntryLog.Delete();
            }
        }

        /// <summary>
        /// Each member name plus "ID" is written into the WHERE clause as a column name, so
        /// renaming a member changes the generated SQL.
        /// </summary>
        public enum FilterBy
        {
            LogEntry,
            LanvatiaUser,
            LogEntryLogType
        }
    }
}
