/*
 * Holds leave-type records read from the tblLeaveType table as a list, plus an ID-to-position
 * index that Lookup uses. Filters and an order field are kept as state, and SetSelectSQL turns
 * them into the SELECT text stored on a CAccess object. Changing them only rewrites that text, so
 * Reload must be called afterwards to fetch the matching rows. Reload runs the query and refills
 * the list through this class's own Add, which keeps the index in step. The static FirstOrNull and
 * FirstOrNew run a one-off query and leave any list untouched.
 */
using System;
using System.Collections.Generic;

using System.Data;

namespace IXLEVEX
{
    public class CLeaveTypeList : List<CLeaveType>
    {
        private CAccess m_objAccess;

        /// <summary>
        /// Each entry is one condition built by AddFilter, and SetSelectSQL joins all of them with
        /// AND.
        /// </summary>
        private List<string> m_strFilters;
        private CLeaveType.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps a LeaveTypeID to the position of the first item with that ID. Only this class's
        /// Add, Clear and Remove(CLeaveType) maintain it, so changes made through a plain
        /// List&lt;CLeaveType&gt; reference leave it stale.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Setting this only rebuilds the query text, so call Reload to get rows in the new
            // order.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }
        public CLeaveType.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        public CLeaveTypeList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }

        public CLeaveTypeList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL is used as it is. A later AddFilter call or OrderBy change replaces it
        /// with the built query, because SetSelectSQL overwrites SelectSQL.
        /// </summary>
        public CLeaveTypeList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        /// <summary>
        /// Runs the query on its own CAccess and loads only row 0 into a new CLeaveType. Returns
        /// null when no row comes back.
        /// </summary>
        public static CLeaveType FirstOrNull(string selectQuery)
        {
            CAccess objLocalAccess = new CAccess();
            objLocalAccess.ExecuteSelect(selectQuery);
            if (objLocalAccess.RowCount > 0)
            {
                CLeaveType obj = new CLeaveType();
                obj.Load(objLocalAccess.GetDataTable(), 0);
                return obj;
            }
            else
            {
                return null;
            }
        }
        public static CLeaveType FirstOrNew(string selectQuery)
        {
            CLeaveType obj = FirstOrNull(selectQuery);
            // When nothing matches, the caller gets a fresh, unloaded CLeaveType instead of null.
            return obj ?? new CLeaveType();
        }

        private void SetSelectSQL()
        {
            // With no filters and OrderBy set to None, the query is just the plain SELECT. With
            // one filter "F = 5", OrderBy set to field G and OrderByDescending true, it becomes
            // SELECT * FROM [tblLeaveType] WHERE F = 5 ORDER BY [G] DESC.
            if (m_strFilters.Count > 0)
            {
                string[] arrFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(arrFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLeaveType] WHERE " + string.Join(" AND ", arrFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLeaveType]";
            }
            // The enum value's name is used as the column name inside brackets.
            if (m_eOrderBy != CLeaveType.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
                if (m_blnOrderDesc) { m_objAccess.SelectSQL += " DESC"; }
            }
        }

        public void AddFilter(CLeaveType.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string only fills the value slot for comparers such as IsNull and
            // IsNotNull, which put no value into the condition.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        public void AddFilter(CLeaveType.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            // objValue must not be null, because GetType is called on it.
            string strLocalValue;
            if (objValue.GetType() == typeof(int))
            {
                strLocalValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strLocalValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strLocalValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Any type other than int, DateTime or bool is treated as text: encoded and
                // quoted. For the three LIKE comparers it is also wrapped with % at the end or
                // ends those comparers need.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strLocalValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strLocalValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strLocalValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strLocalValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }
            // Example: field F, comparer Greater and value 5 add the condition "F > 5". The field
            // text comes from the enum's name. A comparer that is not listed here adds no
            // condition.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strLocalValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strLocalValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strLocalValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strLocalValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strLocalValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strLocalValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strLocalValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strLocalValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strLocalValue);
                    break;
            }
            SetSelectSQL();
        }

        public void Reload()
        {
            // Rows come from the current SelectSQL only. Each row becomes a new CLeaveType and is
            // added through Add, so the index is rebuilt position by position.
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int iRow = 0; iRow < m_objAccess.RowCount; iRow++)
                {
                    CLeaveType obj = new CLeaveType();
                    obj.Load(m_objAccess.GetDataTable(), iRow);
                    this.Add(obj);
                }
            }
        }
        /// <summary>
        /// Fills the list from a caller-supplied table without running a query, so the CAccess
        /// result stays as it was.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
            for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
            {
                CLeaveType obj = new CLeaveType();
                obj.Load(dt, iRow);
                this.Add(obj);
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
        /// A missing ID gives a new blank CLeaveType rather than null.
        /// </summary>
        public CLeaveType Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CLeaveType();
            }
        }

        public new void Add(CLeaveType objLeaveType)
        {
            base.Add(objLeaveType);
            // For a repeated ID the index keeps the first position. For example, adding IDs 7, 9
            // and 7 gives 7→0 and 9→1.
            if (!m_dicIndex.ContainsKey(objLeaveType.LeaveTypeID)) { m_dicIndex.Add(objLeaveType.LeaveTypeID, this.Count - 1); }
        }
        public new void AddRange(IEnumerable<CLeaveType> collection)
        {
            foreach (CLeaveType obj in collection)
            {
                this.Add(obj);
            }
        }

        public void Delete(int intLeaveTypeID)
        {
            Remove(intLeaveTypeID);
        }

        public void Remove(int intLeaveTypeID)
        {
            // Loops over a copy because Remove changes the list, and it removes every item with
            // that ID, not just the first.
            foreach (CLeaveType objLeaveType in this.ToArray())
            {
                if (objLeaveType.LeaveTypeID == intLeaveTypeID)
                {
                    Remove(objLeaveType);
                }
            }
        }

        public new void Remove(CLeaveType objLeaveType)
        {
            // Removing an item shifts the later items down, so the whole index is rebuilt from
            // position 0. The item's own Delete is called only when it was actually in the list.
            if (base.Remove(objLeaveType))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LeaveTypeID)) { m_dicIndex.Add(this[i].LeaveTypeID, i); }
                }
                objLeaveType.Delete();
            }
        }
    }
}
