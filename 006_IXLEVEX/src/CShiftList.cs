/*
 * Reads shifts from tblShift into a List and keeps an index from ShiftID to list position for
 * Lookup. The query can be narrowed by one ID column picked through FilterBy and by AddFilter
 * conditions, and it can be sorted. Each change rewrites the SELECT in a CAccess object through
 * SetSelectSQL. Reload runs that statement and adds each row through Add, which fills the index.
 * Add, Clear and Remove hide the List methods to keep the index in step, and Remove also calls
 * Delete on the shift.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace IXLEVEX
{
    /// <summary>
    /// Add, AddRange, Clear and Remove are hidden with new, so calls through a List&lt;CShift&gt;
    /// or IList reference bypass m_dicIndex. List members not hidden here, such as Insert or
    /// RemoveAt, bypass it too.
    /// </summary>
    public class CShiftList : System.Collections.Generic.List<CShift>
    {
        private CAccess m_objAccess;
        private List<String> m_strFilters;

        private CShift.Fields m_eOrderBy;
        private Boolean m_blnOrderDesc;
        /// <summary>
        /// Maps ShiftID to its position in the list. Only Add, Remove and the Reload methods fill or
        /// clear it.
        /// </summary>
        private Dictionary<Int32, Int32> m_dicIndex;        
        /// <summary>
        /// Any value of -1 or below means no ID filter. Only the (FilterBy, Int32) constructor sets
        /// another value.
        /// </summary>
        private Int32 m_intID;
        private FilterBy m_eFilterBy;
        /// <summary>
        /// Each member name joined with "ID" becomes a column of tblShift; for example,
        /// To_LunchRounding gives To_LunchRoundingID. Renaming a member changes the SQL.
        /// </summary>
        public enum FilterBy
        {
            From_ShiftRounding = 0,
            To_ShiftRounding = 1,
            From_LunchRounding = 2,
            To_LunchRounding = 3,
            SplitLunch_Option = 4,
            MoveFixedHolidayHoursToShift = 5,
            From_Late_ShiftRounding = 6,
            To_Late_ShiftRounding = 7,
			NormalTotalRounding = 8,
			OvertimeTotalRounding = 9,
            SplitHolidayDayList = 10
        }

        #region Public Properties
        /// <summary>
        /// Setting either order property rebuilds the statement but does not query; Reload applies
        /// it.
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
        
        [System.Diagnostics.DebuggerNonUserCode]
        public CShift.Fields OrderBy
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
        /// -1 when no ID filter was given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public Int32 GetID
        {
            get 
            {
                return m_intID;
            }
        }

        /// <summary>
        /// When no ID filter is set, this is From_ShiftRounding, the zero value, and it has no
        /// effect on the query.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public FilterBy GetFilterBy
        {
            get 
            {
                return m_eFilterBy;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode]
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion Public Properties

        public CShiftList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false, no query runs, so filters or order can be set before the first Reload.
        /// </summary>
        public CShiftList(Boolean blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL runs as is until an AddFilter call or order change makes SetSelectSQL
        /// replace it.
        /// </summary>
        public CShiftList(String strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Example: From_ShiftRounding with 4 loads the rows matching WHERE From_ShiftRoundingID =
        /// 4. Zero is written as an ID, while -1 gives no ID filter.
        /// </summary>
        public CShiftList(FilterBy eFilterBy, Int32 intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Uses its own CAccess, so the list is untouched. Only row 0 is loaded, and an empty
        /// result gives null, which FirstOrNew turns into a new, unloaded CShift.
        /// </summary>
        public static CShift FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var entity = new CShift();
                entity.Load(objAccess.GetDataTable(), 0);
                return entity;
            }
            return null;
        }

        public static CShift FirstOrNew(string selectQuery)
        {
            var entity = FirstOrNull(selectQuery);
            if (entity != null)
                return entity;
            else
                return new CShift();
        }

        /// <summary>
        /// Added filters are joined with AND, together with the ID filter when one is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                String[] strFilters = new String[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // Example: an ID filter To_ShiftRounding with 2, plus filters A and B, gives WHERE
                // To_ShiftRoundingID = 2 AND A AND B.
                m_objAccess.SelectSQL = "SELECT * FROM [tblShift] WHERE " + (m_intID > -1 ? m_eFilterBy.ToString() + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblShift] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblShift]";
            }

            // DESC is written only after an ORDER BY, so OrderByDescending on its own changes
            // nothing.
            if (m_eOrderBy != CShift.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
            }
            if (m_eOrderBy != CShift.Fields.None && m_blnOrderDesc)
            {
                m_objAccess.SelectSQL += " DESC";
            }        
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CShift.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string keeps objValue non-null for GetType in the other overload. IsNull
            // and IsNotNull ignore it, while the other comparers compare against ''.
            this.AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CShift.Fields objField, FieldComparer objCompareMethod, Object objValue)
        {
            String strValue;
            // Branches on the exact runtime type: Int32 goes in unquoted, DateTime and text are
            // quoted, and text is passed through CEncoder. Int64 or Decimal values take the text
            // branch, and a null value throws at GetType.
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

            // The field name goes in unbracketed; GreaterOrEqual with 5 adds "<field> >= 5". A
            // comparer with no case here adds no condition.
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
            // If ExecuteSelect throws, the old items remain, because clearing comes after it. Each
            // row goes through Add so the index is filled.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (Int32 i = 0; i < m_objAccess.RowCount; i++)
                {
                    CShift objShift = new CShift();
                    objShift.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objShift);
                }
            }
        }

        /// <summary>
        /// Loads from the caller's table without querying, so the statement and GetDataTable keep
        /// their previous state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(DataTable dt)
        { 
            this.Clear();
            m_dicIndex.Clear();
            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                CShift objShift = new CShift();
                objShift.Load(dt, i);
                this.Add(objShift);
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
        /// A missing ID gives a new, unloaded CShift instead of null. With duplicate IDs, the first
        /// in list order is returned.
        /// </summary>
        public CShift Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CShift();
        }

        /// <summary>
        /// Only the first position of an ID is stored. Adding A and then B, both with ShiftID 5,
        /// leaves {5: 0}, so Lookup(5) gives A.
        /// </summary>
        public new void Add(CShift objShift)
        {
            base.Add(objShift);
            if (!m_dicIndex.ContainsKey(objShift.ShiftID))
            {
                m_dicIndex.Add(objShift.ShiftID, this.Count - 1);
            }
        }

        /// <summary>
        /// Goes item by item through Add so each shift is indexed; List.AddRange would skip the
        /// index.
        /// </summary>
        public new void AddRange(IEnumerable<CShift> collection)
        {
            foreach (CShift objShift in collection)
            {
                this.Add(objShift);
            }
        }

        public void Delete(Int32 intShiftID)
        {
            this.Remove(intShiftID);
        }

        /// <summary>
        /// Iterates over a ToArray copy because Remove changes the list. Every shift with the ID is
        /// removed.
        /// </summary>
        public void Remove(Int32 intShiftID)
        {
            foreach (CShift objShift in this.ToArray())
            {
                if (objShift.ShiftID == intShiftID)
                {
                    this.Remove(objShift);
                }
            }
        }

        /// <summary>
        /// The index is rebuilt only when base.Remove found the shift, and later positions shift
        /// down. Removing A (ID 3) from [A, B (ID 8)] leaves {8: 0}. Delete is then called on the
        /// removed shift.
        /// </summary>
        public new void Remove(CShift objShift)
        {
            if (base.Remove(objShift))
            {
                m_dicIndex.Clear();
                for (Int32 i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].ShiftID))
                    {
                        m_dicIndex.Add(this[i].ShiftID, i);
                    }
                }
                objShift.Delete();
            }
        }
    }
}
