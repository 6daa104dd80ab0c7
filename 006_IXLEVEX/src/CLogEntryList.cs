/*
 * Loads CLogEntry objects from tblLogEntry into a list and keeps a LogEntryID-to-position index
 * for Lookup. SetSelectSQL rebuilds the CAccess query from the FilterBy id, the added filters and
 * the ordering each time one of them changes. Nothing is fetched until Reload runs that query and
 * refills the list. Add, AddRange, Clear and Remove hide the List members so the index follows the
 * list contents. Because they are hidden rather than overridden, calls made through a
 * List<CLogEntry> reference reach the base members and skip the index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CLogEntryList : List<CLogEntry>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        /// <summary>
        /// Column placed in ORDER BY; None leaves the query unordered.
        /// </summary>
        private CLogEntry.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps LogEntryID to its list position. It is updated by Add and AddRange, rebuilt by
        /// Remove and cleared by Reload.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no FilterBy condition; any value above -1, including 0, adds one.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// The enum name becomes the column prefix, so FilterBy.ErrorType with id 12 gives
        /// ErrorTypeID = 12.
        /// </summary>
        private FilterBy m_eFilterBy;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Changing the order rebuilds the SQL only; the list keeps its current items until
            // Reload.
            set
            {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        public CLogEntry.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        public int GetID { [DebuggerNonUserCode()] get { return m_intID; } }

        public FilterBy GetFilterBy { [DebuggerNonUserCode()] get { return m_eFilterBy; } }

        /// <summary>
        /// Returns the table from the most recent select run by this list's CAccess; Reload with a
        /// table argument does not change it.
        /// </summary>
        public System.Data.DataTable GetDataTable { [DebuggerNonUserCode()] get { return m_objAccess.GetDataTable(); } }

        public enum FilterBy
        {
            LogEntryEvent,
            ChildLogEntry,
            LanvatiaEmployee,
            PairedLogEntry,
            ErrorType,
            FixedShift
        }

        public CLogEntryList()
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        public CLogEntryList(bool blnReload)
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if ((blnReload))
            {
                Reload();
            }
        }

        /// <summary>
        /// SetSelectSQL is not called, so the given SQL runs as it is. A later OrderBy,
        /// OrderByDescending or AddFilter call rebuilds SelectSQL and replaces it.
        /// </summary>
        public CLogEntryList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Example: FilterBy.FixedShift with 3 loads the rows matching FixedShiftID = 3.
        /// </summary>
        public CLogEntryList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Uses its own CAccess, so this list's query and contents are untouched. Only the first
        /// row is loaded, and null is returned when the query gives no rows.
        /// </summary>
        public static CLogEntry FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {

                CLogEntry CLogEntry = new CLogEntry();
                CLogEntry.Load(objAccess.GetDataTable(), 0);
                return CLogEntry;
            }
            return null;
        }

        /// <summary>
        /// Never returns null: when there are no rows, a new unloaded CLogEntry is returned.
        /// </summary>
        public static CLogEntry FirstOrNew(string selectQuery)
        {
            CLogEntry objCLogEntry = FirstOrNull(selectQuery);
            if (objCLogEntry != null)
            {
                return (objCLogEntry);
            }
            else
            {
                return new CLogEntry();
            }
        }
        /// <summary>
        /// Added filters are joined with AND, together with the FilterBy id when one is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (this.m_strFilters.Count > 0)
            {
                string[] strTemp = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strTemp);
                // Example: FilterBy.ErrorType, id 5 and filters A and B give WHERE ErrorTypeID = 5
                // AND A AND B; with id -1, only A AND B remain.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strTemp);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry]";
            }
            if ((m_eOrderBy != CLogEntry.Fields.None))
            {
                // The column name is bracketed here, while filter field names are written bare.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            // DESC is added only together with an ORDER BY.
            if ((m_blnOrderDesc) && (m_eOrderBy != CLogEntry.Fields.None))
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Passes an empty string as the value, which IsNull and IsNotNull ignore.
        /// </summary>
        [DebuggerNonUserCode()]
        public void AddFilter(CLogEntry.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// objValue must not be null, because GetType is called on it. The runtime type is checked
        /// before the comparer, so only an exact Int32 stays unquoted: a long reaches the quoted
        /// branches, and a DateTime or bool never gets LIKE wildcards.
        /// </summary>
        [DebuggerNonUserCode()]
        public void AddFilter(CLogEntry.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)(objValue)));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)(objValue)));
            }
            else if ((objCompareMethod == FieldComparer.StartsWith))
            {
                // Remaining values are encoded with CEncoder and quoted. The encoded text is
                // followed by % for StartsWith, preceded by % for EndsWith, and wrapped in % for
                // Contains.
                strValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
            }
            else if ((objCompareMethod == FieldComparer.EndsWith))
            {
                strValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
            }
            else if ((objCompareMethod == FieldComparer.Contains))
            {
                strValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
            }
            else
            {
                strValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
            }
            // Each call adds one condition. StartsWith, EndsWith and Contains all become LIKE and
            // differ only in where % was placed above.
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

                case FieldComparer.IsNull:
                    this.m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    this.m_strFilters.Add(objField + " IS NOT NULL");
                    break;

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
            // The query is rebuilt but not run; call Reload to apply the filter.
            SetSelectSQL();

        }

        [DebuggerNonUserCode()]
        public void Reload()
        {
            // The query runs before the list is cleared, and each row is loaded into a new
            // CLogEntry by its row index.
            m_objAccess.ExecuteSelect();
            this.Clear();
            this.m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLogEntry objLogEntry = new CLogEntry();
                    objLogEntry.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objLogEntry);
                }
            }
        }

        /// <summary>
        /// Fills the list from a caller-supplied table without querying; SelectSQL and GetDataTable
        /// stay as they were.
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload(System.Data.DataTable dt)
        {
            this.Clear();
            this.m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLogEntry objLogEntry = new CLogEntry();
                objLogEntry.Load(dt, i);
                this.Add(objLogEntry);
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
        /// An unknown ID gives a new CLogEntry rather than null; with duplicate IDs, the first
        /// position added wins.
        /// </summary>
        public CLogEntry Lookup(int iID)
        {
            if ((this.m_dicIndex.ContainsKey(iID)))
            {
                return this[this.m_dicIndex[iID]];
            }
            else
            {
                return new CLogEntry();
            }
        }

        public new void Add(CLogEntry objLogEntry)
        {
            // Example: adding entries with IDs 4, 9 and 4 leaves three items in the list and an
            // index that maps 4 to 0 and 9 to 1.
            base.Add(objLogEntry);
            if ((!this.m_dicIndex.ContainsKey(objLogEntry.LogEntryID)))
            {
                this.m_dicIndex.Add(objLogEntry.LogEntryID, (this.Count - 1));
            }
        }

        public new void AddRange(IEnumerable<CLogEntry> collection)
        {
            // Goes through Add one item at a time so each entry is indexed, which List.AddRange
            // would not do.
            foreach (CLogEntry objLogEntry in collection)
            {
                this.Add(objLogEntry);
            }
        }

        public void Delete(int intLogEntryID)
        {
            Remove(intLogEntryID);
        }

        public void Remove(int intLogEntryID)
        {
            // Iterates over a copy because Remove changes the list. Every entry with this ID is
            // removed and deleted from the database.
            foreach ( CLogEntry objItem in this.ToArray())
            {
                if ((objItem.LogEntryID == intLogEntryID))
                {
                    this.Remove(objItem);
                }
            }
        }

        /// <summary>
        /// The database delete happens only if the item was in the list. The index is rebuilt
        /// after a removal so that Lookup keeps returning the right item.
        /// </summary>
        public new void Remove(CLogEntry objLogEntry)
        {
            if ((base.Remove(objLogEntry)))
            {
                // Positions after the removed item shift down by one. For example, removing
                // position 1 of IDs 4, 9 and 7 moves ID 7 from position 2 to position 1.
                this.m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if ((!this.m_dicIndex.ContainsKey(this[i].LogEntryID)))
                    {
                        this.m_dicIndex.Add(this[i].LogEntryID, i);
                    }
                }
                // The database delete comes only after the list and the index are updated.
                objLogEntry.Delete();
            }
        }
    }
}
