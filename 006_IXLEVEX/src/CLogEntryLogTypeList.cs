/*
 * Loads rows of tblLogEntryLogType into a list and keeps m_dicIndex, a map from LogEntryLogTypeID
 * to list position, for Lookup. SetSelectSQL regenerates the CAccess query from the filter strings
 * and order settings whenever they change. Reload executes that query and rebuilds the list and
 * the index through the hidden Add. Clear, Add, AddRange and Remove are redeclared with new so
 * that the index follows the list, and removing an item also calls its Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    public class CLogEntryLogTypeList : List<CLogEntryLogType>
    {
        private CAccess m_objAccess;
        List<string> m_strFilters;
        private CLogEntryLogType.Fields m_eOrderBy;
        private bool m_blnOrderDesc;

        /// <summary>
        /// Maps each ID to the position of the first item with that ID. It must be cleared or
        /// rebuilt whenever positions change.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        [System.Diagnostics.DebuggerNonUserCode()]
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public CLogEntryLogType.Fields OrderBy
        {
            get { return m_eOrderBy; }
            // Changing the order rewrites SelectSQL at once, but the list itself is refreshed only
            // by Reload.
            set { m_eOrderBy = value; SetSelectSQL(); }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        public CLogEntryLogTypeList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false, no query runs, so the list and the index start empty.
        /// </summary>
        public CLogEntryLogTypeList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            if (blnReload) Reload();
        }

        /// <summary>
        /// Custom SQL bypasses SetSelectSQL, and any later filter or order change overwrites it.
        /// </summary>
        public CLogEntryLogTypeList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        /// <summary>
        /// Only the first returned row is loaded. When there are no rows, the result is null.
        /// </summary>
        public static CLogEntryLogType FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            if (objAccess.RowCount > 0)
            {
                CLogEntryLogType objItem = new CLogEntryLogType();
                objItem.Load(objAccess.GetDataTable(), 0);
                return objItem;
            }

            return null;
        }

        /// <summary>
        /// Falls back to a new, unloaded CLogEntryLogType.
        /// </summary>
        public static CLogEntryLogType FirstOrNew(string selectQuery)
        {
            CLogEntryLogType objItem = FirstOrNull(selectQuery);

            if (objItem != null)
            {
                return objItem;
            }

            return new CLogEntryLogType();
        }

        private void SetSelectSQL()
        {
            // Example: filters "A = 1" and "B > 2" with OrderBy F and descending give "SELECT *
            // FROM [tblLogEntryLogType] WHERE A = 1 AND B > 2 ORDER BY [F] DESC". This table has
            // no parent-ID condition.
            if (m_strFilters.Count > 0)
            {
                string[] x = new string[m_strFilters.Count];
                m_strFilters.CopyTo(x);

                m_objAccess.SelectSQL = @"SELECT * FROM [tblLogEntryLogType] WHERE " + String.Join(" AND ", x);
            }
            else m_objAccess.SelectSQL = @"SELECT * FROM [tblLogEntryLogType]";

            if (m_eOrderBy != CLogEntryLogType.Fields.None) m_objAccess.SelectSQL += @" ORDER BY [" + m_eOrderBy + "]";
            // DESC is appended only when an ORDER BY was added.
            if (m_blnOrderDesc && m_eOrderBy != CLogEntryLogType.Fields.None) m_objAccess.SelectSQL += @" DESC";
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void AddFilter(CLogEntryLogType.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string formats as a quoted empty value. IS NULL and IS NOT NULL do not use
            // it.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void AddFilter(CLogEntryLogType.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // The type test is exact: an int is inlined bare, while a long or decimal goes to the
            // encoded, quoted string branch. A null objValue fails at GetType.
            if (objValue.GetType() == typeof(int)) strValue = objValue.ToString();
            else if (objValue.GetType() == typeof(DateTime)) strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            else if (objValue.GetType() == typeof(Boolean)) strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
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
            // Conditions only accumulate, because nothing here removes one. A different filter set
            // needs a new list object.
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
            // The query runs before the list is cleared. this.Clear resolves to the redeclared
            // Clear below, which also empties the index.
            m_objAccess.ExecuteSelect();
            this.Clear();

            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    CLogEntryLogType objItem = new CLogEntryLogType();
                    objItem.Load(m_objAccess.GetDataTable(), intIndex);
                    this.Add(objItem);
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {

            this.Clear();
            m_dicIndex.Clear();

            // Items go through the hidden Add, so the index is rebuilt as the rows load.
            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                CLogEntryLogType objItem = new CLogEntryLogType();
                objItem.Load(dt, intIndex);
                this.Add(objItem);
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
        /// Returns the item at the indexed position for the ID. When the ID is unknown, it returns
        /// a new, empty CLogEntryLogType rather than null.
        /// </summary>
        public CLogEntryLogType Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }

            return new CLogEntryLogType();
        }

        /// <summary>
        /// Appends the item and records position Count-1 only for an ID seen for the first time.
        /// Duplicates stay in the list, but Lookup returns the earliest one. Because this hides Add
        /// rather than overriding it, adding through a List&lt;CLogEntryLogType&gt; reference skips
        /// the index.
        /// </summary>
        public new void Add(CLogEntryLogType objLogEntryLogType)
        {
            base.Add(objLogEntryLogType);

            if (!m_dicIndex.ContainsKey(objLogEntryLogType.LogEntryLogTypeID))
            {
                m_dicIndex.Add(objLogEntryLogType.LogEntryLogTypeID, this.Count - 1);
            }
        }

        /// <summary>
        /// Adds the items one at a time so that each is indexed, which List.AddRange would not do.
        /// </summary>
        public new void AddRange(IEnumerable<CLogEntryLogType> collection)
        {
            foreach (CLogEntryLogType item in collection)
            {
                Add(item);
            }
        }

        public void Delete(int intLogEntryLogTypeID)
        {
            this.Remove(intLogEntryLogTypeID);
        }

        public void Remove(int intLogEntryLogTypeID)
        {
            // A snapshot is enumerated, so items can be removed during the loop. Every item with
            // the ID is removed.
            foreach (CLogEntryLogType objLogEntryLogType in this.ToArray())
            {
                if (objLogEntryLogType.LogEntryLogTypeID == intLogEntryLogTypeID) this.Remove(objLogEntryLogType);
            }
        }

        public new void Remove(CLogEntryLogType objLogEntryLogType)
        {
            if (base.Remove(objLogEntryLogType))
            {
                // Removing an item shifts later items down by one, so the whole index is rebuilt
                // from position 0, again keeping the first position per ID. For example, removing
                // position 1 of three items moves the third item to position 1.
                m_dicIndex.Clear();
                for (int intIndex = 0; intIndex < this.Count; intIndex++)
                {
                    if (!m_dicIndex.ContainsKey(this[intIndex].LogEntryLogTypeID)) m_dicIndex.Add(this[intIndex].LogEntryLogTypeID, intIndex);
                }

                // The item's Delete runs only after the index is consistent again, and only if the
                // item was in the list.
                objLogEntryLogType.Delete();
            }
        }
    }
}
