/*
 * Holds hours-required-interval records read from tblHoursRequiredInterval as a List, with an
 * index from ID to list position that Lookup uses. Filter and order settings are kept in fields,
 * and SetSelectSQL turns them into a SELECT statement each time one changes. Reload then runs that
 * statement through a CAccess object and rebuilds the list and the index row by row. Add, Clear
 * and Remove hide the List methods so the index moves with the list, and Remove also calls Delete
 * on the removed record. Static FirstOrNull and FirstOrNew run a one-off query and load only its
 * first row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace IXLEVEX
{
    /// <summary>
    /// Add, AddRange, Clear and Remove are declared with new, so calls made through a
    /// List&lt;CHoursRequiredInterval&gt; or IList reference reach the base methods and leave
    /// m_dicIndex unchanged. List members not hidden here, such as Insert or RemoveAt, also leave
    /// it unchanged.
    /// </summary>
    public class CHoursRequiredIntervalList : System.Collections.Generic.List<CHoursRequiredInterval>
    {
        /// <summary>
        /// Owns the select statement and the table from the last query: SetSelectSQL writes its
        /// SelectSQL and Reload reads its rows.
        /// </summary>
        private CAccess m_objAccess;
        private List<String> m_strFilters;

        private CHoursRequiredInterval.Fields m_eOrderBy;
        private Boolean m_blnOrderDesc;
        /// <summary>
        /// Maps HoursRequiredIntervalID to its position in the list. Only Add, Remove and the Reload
        /// methods fill or clear it.
        /// </summary>
        private Dictionary<Int32, Int32> m_dicIndex;        
        
        #region Public Properties
        /// <summary>
        /// Setting either order property rebuilds the statement at once but does not query; the new
        /// order shows only after Reload.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public Boolean OrderByDescending
        {
            get 
            {
                return m_blnOrderDesc;
            }
            set 
            { 
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }
        
        /// <summary>
        /// The member name is written in square brackets after ORDER BY, so it has to match a
        /// column of tblHoursRequiredInterval.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public CHoursRequiredInterval.Fields OrderBy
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
        /// Returns the table CAccess holds from its last select. Reload(DataTable) does not change
        /// it, so after that call it can differ from the list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion Public Properties

        public CHoursRequiredIntervalList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false, the statement is built but no query runs, so filters and order can be set
        /// before the first Reload without an extra query.
        /// </summary>
        public CHoursRequiredIntervalList(Boolean blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL runs as is. Any later AddFilter call or order change runs SetSelectSQL,
        /// which replaces it with a statement over tblHoursRequiredInterval built from the fields.
        /// </summary>
        public CHoursRequiredIntervalList(String strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        /// <summary>
        /// Uses its own CAccess, so the list's statement and table are untouched. Only row 0 is
        /// loaded even when more rows come back, and an empty result gives null.
        /// </summary>
        public static CHoursRequiredInterval FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var entity = new CHoursRequiredInterval();
                entity.Load(objAccess.GetDataTable(), 0);
                return entity;
            }
            return null;
        }

        public static CHoursRequiredInterval FirstOrNew(string selectQuery)
        {
            var entity = FirstOrNull(selectQuery);
            if (entity != null)
                return entity;
            else
                return new CHoursRequiredInterval();
        }

        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                String[] strFilters = new String[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblHoursRequiredInterval] WHERE " + String.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblHoursRequiredInterval]";
            }

            // Example: ordering by a field F with OrderByDescending true appends ORDER BY [F]
            // DESC. With None, OrderByDescending has no effect.
            if (m_eOrderBy != CHoursRequiredInterval.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
            }
            if (m_eOrderBy != CHoursRequiredInterval.Fields.None && m_blnOrderDesc)
            {
                m_objAccess.SelectSQL += " DESC";
            }        
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CHoursRequiredInterval.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string keeps objValue non-null for the GetType calls in the other
            // overload. IsNull and IsNotNull ignore the value, while the other comparers compare
            // against ''.
            this.AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CHoursRequiredInterval.Fields objField, FieldComparer objCompareMethod, Object objValue)
        {
            // Branches on the exact runtime type, so other numeric types such as Int64 or Decimal
            // take the quoted-text branch. A null objValue throws at GetType.
            String strValue;
            if (objValue.GetType() == typeof(Int32))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = "'" + m_objAccess.GetValidDateTimeString((DateTime)objValue) + "'";
            }
            else if (objValue.GetType() == typeof(Boolean))
            {
                strValue = CAccess.GetBooleanString((Boolean)objValue);
            }
            else
            {
                // Text is encoded by CEncoder and then quoted. The LIKE comparers put % where
                // other text may stand: StartsWith gives 'x%', EndsWith '%x' and Contains '%x%',
                // with x the encoded value.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = "'" + new CEncoder().Encode(objValue.ToString()) + "%'";
                        break;
                    case FieldComparer.EndsWith:
                        strValue = "'%" + new CEncoder().Encode(objValue.ToString()) + "'";
                        break;
                    case FieldComparer.Contains:
                        strValue = "'%" + new CEncoder().Encode(objValue.ToString()) + "%'";
                        break;
                    default:
                        strValue = "'" + new CEncoder().Encode(objValue.ToString()) + "'";
                        break;
                }
            }

            // The column is the enum member's name, unbracketed here unlike in ORDER BY; for
            // example GreaterOrEqual with 5 adds "<field> >= 5". A comparer with no case here adds
            // no condition.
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

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload()
        {
            // The query runs before the list is cleared, so if ExecuteSelect throws, the previous
            // items remain.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (Int32 i = 0; i < m_objAccess.RowCount; i++)
                {
                    CHoursRequiredInterval objHoursRequiredInterval = new CHoursRequiredInterval();
                    objHoursRequiredInterval.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objHoursRequiredInterval);
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(DataTable dt)
        { 
            this.Clear();
            m_dicIndex.Clear();
            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                CHoursRequiredInterval objHoursRequiredInterval = new CHoursRequiredInterval();
                objHoursRequiredInterval.Load(dt, i);
                this.Add(objHoursRequiredInterval);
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
        /// A missing ID gives a new, unloaded CHoursRequiredInterval rather than null. With
        /// duplicate IDs, the first one in list order is returned.
        /// </summary>
        public CHoursRequiredInterval Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CHoursRequiredInterval();
        }

        /// <summary>
        /// Only the first position of an ID is stored. Adding A and then B, both with ID 5, at
        /// positions 0 and 1 leaves the index as {5: 0}, so Lookup(5) gives A.
        /// </summary>
        public new void Add(CHoursRequiredInterval objHoursRequiredInterval)
        {
            base.Add(objHoursRequiredInterval);
            if (!m_dicIndex.ContainsKey(objHoursRequiredInterval.HoursRequiredIntervalID))
            {
                m_dicIndex.Add(objHoursRequiredInterval.HoursRequiredIntervalID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CHoursRequiredInterval> collection)
        {
            foreach (CHoursRequiredInterval objHoursRequiredInterval in collection)
            {
                this.Add(objHoursRequiredInterval);
            }
        }

        public void Delete(Int32 intHoursRequiredIntervalID)
        {
            this.Remove(intHoursRequiredIntervalID);
        }

        /// <summary>
        /// Iterates over a ToArray copy because Remove changes the list. Every item with the ID is
        /// removed, not only the first.
        /// </summary>
        public void Remove(Int32 intHoursRequiredIntervalID)
        {
            foreach (CHoursRequiredInterval objHoursRequiredInterval in this.ToArray())
            {
                if (objHoursRequiredInterval.HoursRequiredIntervalID == intHoursRequiredIntervalID)
                {
                    this.Remove(objHoursRequiredInterval);
                }
            }
        }

        /// <summary>
        /// Only when the item was found is the index rebuilt and Delete called. Later positions
        /// shift down, so the index is rebuilt from scratch: removing A (ID 3) from [A, B (ID 8)]
        /// leaves {8: 0}.
        /// </summary>
        public new void Remove(CHoursRequiredInterval objHoursRequiredInterval)
        {
            if (base.Remove(objHoursRequiredInterval))
            {
                m_dicIndex.Clear();
                for (Int32 i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].HoursRequiredIntervalID))
                    {
                        m_dicIndex.Add(this[i].HoursRequiredIntervalID, i);
                    }
                }
                objHoursRequiredInterval.Delete();
            }
        }
    }
}
