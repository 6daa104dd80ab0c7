/*
 * Keeps an in-memory list of group allocation records read from tblGroupAllocation. It also keeps
 * a dictionary from GroupAllocationID to list position, which Lookup uses. Constructors and the
 * sort setters call SetSelectSQL, which rebuilds the SELECT text from the ID filter, the added
 * filter terms and the sort settings. Reload runs that text through CAccess and turns each
 * returned row into a CGroupAllocation. Add, AddRange, Clear and both Remove overloads keep the
 * dictionary in step with the list, and Remove also deletes the stored record. FirstOrNull and
 * FirstOrNew run a given query on their own CAccess and never touch a list instance.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// Add, AddRange, Clear and Remove hide the List&lt;T&gt; members with new, so m_dicIndex stays
    /// in step only when calls go through this type; calls made through a
    /// List&lt;CGroupAllocation&gt; reference reach the base methods instead.
    /// </summary>
    public class CGroupAllocationList : List<CGroupAllocation>
    {
        /// <summary>
        /// Each member name plus "ID" is the column compared with the constructor's ID, so
        /// HoursRequiredInterval gives HoursRequiredIntervalID.
        /// </summary>
        public enum FilterBy
        {
            HoursRequiredInterval,
            LanvatiaDepartment
        }

        #region Setable Properties

        /// <summary>
        /// Setting either sort property rebuilds the query at once, but the items change only on
        /// the next Reload.
        /// </summary>
        private bool m_blnOrderDesc;
        [System.Diagnostics.DebuggerNonUserCode]
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        private CGroupAllocation.Fields m_eOrderBy;
        [System.Diagnostics.DebuggerNonUserCode]
        public CGroupAllocation.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }

        /// <summary>
        /// The value -1 means no ID filter. Only the FilterBy constructor sets another value, and
        /// any value of 0 or more goes into the WHERE clause.
        /// </summary>
        private int m_intID;
        [System.Diagnostics.DebuggerNonUserCode]
        public int GetID
        {
            get { return m_intID; }
        }

        /// <summary>
        /// Stays at the enum default, the first member, unless the FilterBy constructor sets it. It
        /// is read only when the ID is 0 or more.
        /// </summary>
        private CGroupAllocationList.FilterBy m_eFilterBy; 
        [System.Diagnostics.DebuggerNonUserCode]
        public CGroupAllocationList.FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }
        #endregion

        #region Getable Properties
        [System.Diagnostics.DebuggerNonUserCode]
        public DataTable GetDataTable
        {
            // Passes straight through to CAccess.GetDataTable, the same call Reload reads its rows
            // from.
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion

        #region Local Objects
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        /// <summary>
        /// Maps GroupAllocationID to the position of the first item with that ID. It is rebuilt
        /// after a removal and emptied by Clear.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_dicIndex;
        #endregion

        #region Constructors
        /// <summary>
        /// With no ID filter and no added filters yet, this loads every row of the table at once.
        /// </summary>
        public CGroupAllocationList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// With false nothing is queried, so filters and sorting can be set before the first
        /// Reload.
        /// </summary>
        public CGroupAllocationList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload) { this.Reload(); }
        }

        /// <summary>
        /// Uses the given SQL as it is and skips SetSelectSQL. A later OrderBy, OrderByDescending
        /// or AddFilter call rebuilds the query from this object's state and replaces that text.
        /// </summary>
        public CGroupAllocationList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            this.Reload();
        }
        /// <summary>
        /// An intID below 0 gives no ID filter, so the whole table loads. For example,
        /// (HoursRequiredInterval, 7) loads the rows where HoursRequiredIntervalID = 7.
        /// </summary>
        public CGroupAllocationList(CGroupAllocationList.FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            this.Reload();
        }
        #endregion

        /// <summary>
        /// Only row 0 is loaded, even when the query returns more rows. With no rows the result is
        /// null.
        /// </summary>
        public static CGroupAllocation FirstOrNull(string selectQuery)
        {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);

            if (access.RowCount > 0)
            {
                CGroupAllocation groupAllocation = new CGroupAllocation();
                groupAllocation.Load(access.GetDataTable(), 0);
                return groupAllocation;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new, unloaded CGroupAllocation instead of null when no row is found. Callers
        /// that must tell the two cases apart need FirstOrNull.
        /// </summary>
        public static CGroupAllocation FirstOrNew(string selectQuery)
        {
            CGroupAllocation groupAllocation = CGroupAllocationList.FirstOrNull(selectQuery);
            if (groupAllocation != null)
            {
                return groupAllocation;
            }
            else
            {
                return new CGroupAllocation();
            }
        }
 
        #region Local Methods
        /// <summary>
        /// Rebuilds the query from current state: added filters are joined with the ID filter, and the ID
        /// filter applies only when the ID is zero or more.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                // With ID 5, FilterBy HoursRequiredInterval and filters F1 and F2, this yields
                // WHERE HoursRequiredIntervalID = 5 AND F1 AND F2. With ID -1 it is just WHERE F1
                // AND F2.
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocation] WHERE " + (m_intID > -1 ? m_eFilterBy.ToString() + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // The column name is the FilterBy member name plus "ID", so LanvatiaDepartment
                // with ID 3 gives "WHERE LanvatiaDepartmentID = 3".
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocation] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocation]";
            }

            // Fields.None means no ORDER BY. Any other member's name is put in brackets as the
            // sort column.
            if (m_eOrderBy != CGroupAllocation.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is appended only after an ORDER BY; with OrderBy None it is left out.
            if (m_blnOrderDesc && m_eOrderBy != CGroupAllocation.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }
        /// <summary>
        /// Passes an empty string as the value, so the text branch runs. This overload fits IsNull
        /// and IsNotNull, which ignore the value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CGroupAllocation.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        /// <summary>
        /// objValue must not be null, since GetType is called on it first. Only exact int, DateTime
        /// and bool types get their own formats; any other type, other numeric types included,
        /// becomes encoded text in quotes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CGroupAllocation.Fields objField, FieldComparer objCompareMethod, object objValue)
        {

            string strValue;
            // Integers go in unquoted.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // Dates are quoted after GetValidDateTimeString converts them. Booleans go in
                // unquoted, as GetBooleanString returns them.
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // For text, the LIKE comparers add % wildcards: StartsWith gives quote, encoded
                // text, %, quote; EndsWith puts the % first; Contains puts one at each end. Every
                // other comparer only quotes the encoded text.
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

            // The field's enum name becomes the column. Each call appends one more term, later
            // joined with AND, and nothing in this class takes a term out again. A comparer not
            // listed adds nothing, but the query is still rebuilt.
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
                default:
                    break;
            }

            SetSelectSQL();
        }
        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload()
        {
            // Each row becomes a new CGroupAllocation added through the hiding Add, so the ID
            // index is rebuilt in row order.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CGroupAllocation objGroupAllocation = new CGroupAllocation();
                    objGroupAllocation.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objGroupAllocation);
                }
            }
        }

        /// <summary>
        /// Fills the list from a caller's table without querying and without changing SelectSQL. dt
        /// must not be null.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CGroupAllocation objGroupAllocation = new CGroupAllocation();
                objGroupAllocation.Load(dt, i);
                this.Add(objGroupAllocation);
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
        /// Returns a new empty CGroupAllocation, never null, when the ID is not indexed. With
        /// duplicate IDs, the item added first is returned.
        /// </summary>
        public CGroupAllocation Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CGroupAllocation();
        }

        /// <summary>
        /// An item with a duplicate ID is still appended, but the index keeps pointing at the
        /// earlier one.
        /// </summary>
        public new void Add(CGroupAllocation objGroupAllocation)
        {
            base.Add(objGroupAllocation);
            if (!m_dicIndex.ContainsKey(objGroupAllocation.GroupAllocationID))
            {
                m_dicIndex.Add(objGroupAllocation.GroupAllocationID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CGroupAllocation> collection)
        {
            foreach (CGroupAllocation item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Delete and Remove by ID do the same thing: every item with that ID leaves the list and
        /// has its record deleted.
        /// </summary>
        public void Delete(int intGroupAllocationID)
        {
            Remove(intGroupAllocationID);
        }
        public void Remove(int intGroupAllocationID)
        {
            // Iterates over a copy, because Remove changes the list while the loop runs.
            foreach (CGroupAllocation objGroupAllocation in this.ToArray())
            {
                if (objGroupAllocation.GroupAllocationID == intGroupAllocationID)
                {
                    Remove(objGroupAllocation);
                }
            }
        }
        /// <summary>
        /// Deletes the stored record only when the item was actually in this list. The ID index is
        /// rebuilt after removal so recorded positions stay current.
        /// </summary>
        public new void Remove(CGroupAllocation objGroupAllocation)
        {
            if (base.Remove(objGroupAllocation))
            {
                // Every item after the removed one moved down a place, so the index is rebuilt
                // from the start. For example, removing position 1 of three items moves the third
                // item from 2 to 1.
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].GroupAllocationID))
                    {
                        m_dicIndex.Add(this[i].GroupAllocationID, i);
                    }
                }
                objGroupAllocation.Delete();
            }
        }
        #endregion
    }
}
