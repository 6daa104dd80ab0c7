/*
 * Loads rows of tblLogEntry into CLogEntry objects and indexes them by LogEntryID for Lookup.
 * SetSelectSQL writes the query into the CAccess object whenever the ID condition, the added
 * filters or the ordering change. Reload then runs it and rebuilds both the list and the index.
 * The index is filled only in the two Reload methods and rebuilt in Remove, so items added through
 * List.Add are not found by Lookup.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace IXLEVEX
{
    public class CLogEntryTimePageList : List<CLogEntry>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        /// <summary>
        /// Column for ORDER BY; CLogEntry.Fields.None adds no ordering.
        /// </summary>
        private CLogEntry.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps LogEntryID to list position; only the Reload methods and Remove write to it.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no ID condition; 0 or more filters on the column chosen by m_eFilterBy.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Only the query text changes; call Reload to reorder the items.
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

        public int GetID { get { return m_intID; } }

        public FilterBy GetFilterBy { get { return m_eFilterBy; } }

        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        public CLogEntryTimePageList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        public CLogEntryTimePageList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            // With false the list starts empty, so filters can be added before the first Reload.
            if (blnReload) Reload();
        }

        public CLogEntryTimePageList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // The given text runs unchanged until AddFilter or an ordering change rebuilds the
            // query for tblLogEntry and drops it.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        public CLogEntryTimePageList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // For example, FilterBy.ParentLogEntry with 12 queries WHERE ParentLogEntryID = 12.
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Added filters are joined with AND, together with the ID filter when one is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // Example: ID 12 with FilterBy.LogEntryEvent and one filter F gives SELECT * FROM
                // [tblLogEntry] WHERE LogEntryEventID = 12 AND F.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntry]";

            if (m_eOrderBy != CLogEntry.Fields.None) m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            // DESC is written only after an ORDER BY column, so OrderByDescending on its own
            // changes nothing.
            if (m_blnOrderDesc && m_eOrderBy != CLogEntry.Fields.None) m_objAccess.SelectSQL += " DESC";
        }

        public void AddFilter(CLogEntry.Fields objField, FieldComparer objCompareMethod)
        {
            // IsNull and IsNotNull ignore the empty value, since they write no value.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// objValue must not be null, because GetType is called on it; only exact int, DateTime and
        /// bool skip the encoding and quoting below.
        /// </summary>
        public void AddFilter(CLogEntry.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            if (objValue.GetType() == typeof(int)) strValue = objValue.ToString();
            else if (objValue.GetType() == typeof(DateTime)) strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            else if (objValue.GetType() == typeof(bool)) strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
                // Encoded once for every string case; the LIKE comparers then put % on the side
                // their match needs, for example '%text%' for Contains.
                string strEscaped = new CEncoder().Encode(objValue.ToString());
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith: strValue = string.Format("'{0}%'", strEscaped); break;
                    case FieldComparer.EndsWith: strValue = string.Format("'%{0}'", strEscaped); break;
                    case FieldComparer.Contains: strValue = string.Format("'%{0}%'", strEscaped); break;
                    default: strValue = string.Format("'{0}'", strEscaped); break;
                }
            }
            // Each call adds one condition, and SetSelectSQL joins them all with AND; nothing in
            // this class removes one.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal: m_strFilters.Add(objField + " = " + strValue); break;
                case FieldComparer.NotEqual: m_strFilters.Add(objField + " != " + strValue); break;
                case FieldComparer.Greater: m_strFilters.Add(objField + " > " + strValue); break;
                case FieldComparer.GreaterOrEqual: m_strFilters.Add(objField + " >= " + strValue); break;
                case FieldComparer.Smaller: m_strFilters.Add(objField + " < " + strValue); break;
                case FieldComparer.SmallerOrEqual: m_strFilters.Add(objField + " <= " + strValue); break;
                case FieldComparer.IsNull: m_strFilters.Add(objField + " IS NULL"); break;
                case FieldComparer.IsNotNull: m_strFilters.Add(objField + " IS NOT NULL"); break;
                case FieldComparer.StartsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.EndsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.Contains: m_strFilters.Add(objField + " LIKE " + strValue); break;
            }
            SetSelectSQL();
        }

        public void Reload()
        {
            // Runs the current SelectSQL, so filters and ordering set earlier shape the result.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intLoop = 0; intLoop < m_objAccess.RowCount; intLoop++)
                {
                    CLogEntry objLogEntry = new CLogEntry();
                    objLogEntry.Load(m_objAccess.GetDataTable(), intLoop);
                    this.Add(objLogEntry);
                    // Dictionary.Add throws on a repeated key, so each loaded LogEntryID must be
                    // unique; the position equals the row number because the list was cleared
                    // first.
                    m_dicIndex.Add(objLogEntry.LogEntryID, intLoop);
                }
            }
        }

        public void Reload(DataTable dt)
        {
            // Loads from the given table without running any query.
            this.Clear();
            m_dicIndex.Clear();
            for (int intLoop = 0; intLoop < dt.Rows.Count; intLoop++)
            {
                CLogEntry objLogEntry = new CLogEntry();
                objLogEntry.Load(dt, intLoop);
                this.Add(objLogEntry);
                // As in Reload(), a repeated LogEntryID in dt makes this Add throw.
                m_dicIndex.Add(objLogEntry.LogEntryID, intLoop);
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

        public CLogEntry Lookup(int iID)
        {
            // A miss returns a new empty CLogEntry rather than null.
            if (m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
            else return new CLogEntry();
        }

        public void Delete(int intLogEntryID)
        {
            Remove(intLogEntryID);
        }

        public void Remove(int intLogEntryID)
        {
            // Iterates a copy because removal changes the list; every entry with that ID is
            // removed, each through Remove(CLogEntry).
            foreach (var LogEntry in this.ToArray())
            {
                if (LogEntry.LogEntryID == intLogEntryID)
                {
                    this.Remove(LogEntry);
                }
            }
        }

        /// <summary>
        /// Takes the item out of the list, rebuilds the index and deletes the database row, as
        /// the other list classes do.
        /// </summary>
        public new void Remove(CLogEntry objLogEntry)
        {
            if (base.Remove(objLogEntry))
            {
                // Later positions shift down after a removal, so the index is rebuilt from the
                // current order; the ContainsKey check keeps the first position when an ID
                // repeats.
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LogEntryID))
                    {
                        m_dicIndex.Add(this[i].LogEntryID, i);
                    }
                }
                // Reached only when the entry was actually in the list.
                objLogEntry.Delete();
            }
        }

        #region "FilterBy Enum"

        /// <summary>
        /// The member name plus "ID" forms the filtered column; for example, LogEntryEvent gives
        /// LogEntryEventID.
        /// </summary>
        public enum FilterBy : int
        {
            ParentLogEntry
            , LogEntryEvent
        }

        #endregion

    }
}
