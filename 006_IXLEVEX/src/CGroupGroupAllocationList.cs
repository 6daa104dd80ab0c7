/*
 * Keeps rows of tblGroupGroupAllocation as CGroupGroupAllocation objects, which are identified by
 * a pair of IDs rather than a single one, so there is no ID index or Lookup. The query is
 * assembled in m_objAccess.SelectSQL by SetSelectSQL from added filter conditions, an optional
 * parent key and the sort settings. The constructors and the filter and sort setters call
 * SetSelectSQL, and Reload executes the result and fills the list with one object per row.
 * Removing an entry takes it out of the list and then calls Delete on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CGroupGroupAllocationList : List<CGroupGroupAllocation>
    {
        /// <summary>
        /// Executes selects and holds the last result; Reload runs its current SelectSQL.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Conditions from AddFilter, kept in insertion order and never removed here.
        /// </summary>
        private List<string> m_strFilters;
        /// <summary>
        /// Sort column; ORDER BY is written only when this is not Fields.None.
        /// </summary>
        private CGroupGroupAllocation.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Parent key value; -1 disables the key condition, and 0 or more enables it.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Prefix for the key column; unused while m_intID is -1.
        /// </summary>
        private FilterBy m_eFilterBy;

        /// <summary>
        /// Name plus "ID" gives the key column, e.g. Group with 4 gives 'GroupID = 4'.
        /// </summary>
        public enum FilterBy
        {
            GroupAllocation,
            Group
        }

        public CGroupGroupAllocationList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false no rows load, but SelectSQL is ready for filters and sorting before the first
        /// Reload.
        /// </summary>
        public CGroupGroupAllocationList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;

            SetSelectSQL();

            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL is used verbatim until AddFilter or an OrderBy or OrderByDescending change
        /// calls SetSelectSQL, which overwrites it with a tblGroupGroupAllocation query.
        /// </summary>
        public CGroupGroupAllocationList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;

            Reload();
        }

        /// <summary>
        /// Restricts loading to one parent, e.g. (GroupAllocation, 8) runs a query ending in 'WHERE
        /// GroupAllocationID = 8'.
        /// </summary>
        public CGroupGroupAllocationList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Get the first or null.
        /// </summary>
        /// <param name="selectQuery">The select query.</param>
        /// <returns>an IXLEVEX.CGroupGroupAllocation object or null</returns>
        public static CGroupGroupAllocation FirstOrNull(string selectQuery)
        {
            // Runs on a new CAccess, leaving this list's query and table alone; only the first row
            // is read.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            if (objAccess.RowCount > 0)
            {
                var obj = new CGroupGroupAllocation();
                obj.Load(objAccess.GetDataTable(), 0);

                return obj;
            }

            return null;
        }

        /// <summary>
        /// Get the first or new. This will always return an instance of an IXLEVEX.CGroupGroupAllocation object!
        /// </summary>
        /// <param name="selectQuery">The select query.</param>
        /// <returns>an IXLEVEX.CGroupGroupAllocation object, this is never null</returns>
        public static CGroupGroupAllocation FirstOrNew(string selectQuery)
        {
            // On no rows a fresh, unloaded CGroupGroupAllocation comes back, so the result is
            // never null even when nothing matched.
            var obj = FirstOrNull(selectQuery);
            if (obj != null)
            {
                return obj;
            }

            return new CGroupGroupAllocation();
        }

        private void SetSelectSQL()
        {
            // Field filters are joined with AND, together with the parent key from the
            // constructor when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // Here the filters come first and the key condition is appended after them, e.g.
                // 'A = 1' with Group 4 gives '... WHERE A = 1 AND GroupID = 4'.
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupGroupAllocation] WHERE " + string.Join(" AND ", strFilters);
                if (m_intID > -1)
                {
                    m_objAccess.SelectSQL += " AND " + m_eFilterBy + "ID = " + m_intID;
                }
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupGroupAllocation] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupGroupAllocation]";
            }

            if (m_eOrderBy != CGroupGroupAllocation.Fields.None)
            {
                // The column is bracketed, and DESC is added below only when a column is set.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is appended only after an ORDER BY, so it only sorts when OrderBy is also set.
            if (m_blnOrderDesc && m_eOrderBy != CGroupGroupAllocation.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Add a Filter to sql query.
        /// </summary>
        /// <param name="objField">The Field to compare.</param>
        /// <param name="objCompareMethod">The Compare Method.</param>
        [DebuggerNonUserCode]
        public void AddFilter(CGroupGroupAllocation.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string just fills the value argument: IsNull and IsNotNull ignore it, and
            // other comparers handle it as a string.
            AddFilter(objField, objCompareMethod, "");

            SetSelectSQL();
        }

        /// <summary>
        /// Add a Filter to sql query.
        /// </summary>
        /// <param name="objField">The Field to compare.</param>
        /// <param name="objCompareMethod">The Compare Method.</param>
        /// <param name="objValue">The value to compare.</param>
        [DebuggerNonUserCode]
        public void AddFilter(CGroupGroupAllocation.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // Only exact Int32 is unquoted; DateTime and Boolean are formatted by CAccess helpers,
            // and every other type becomes quoted text. A null value throws at GetType.
            if (objValue.GetType() == typeof(System.Int32))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(System.DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(System.Boolean))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((System.Boolean)objValue));
            }
            else
            {
                // Strings are encoded by CEncoder and quoted, with % added for StartsWith ('x%'),
                // EndsWith ('%x') and Contains ('%x%').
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

            // Adds one condition with the unbracketed field name, e.g. NotEqual with Int32 3 gives
            // '<field> != 3'. Unlisted comparers add nothing.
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

        /// <summary>
        /// Reload the object with its values saved in the database.
        /// </summary>
        [DebuggerNonUserCode]
        public void Reload()
        {
            // Runs the current SelectSQL, so filter or sort changes made since the last load take
            // effect here.
            m_objAccess.ExecuteSelect();

            this.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    // Each result row i is loaded into its own new object and appended.
                    var objGroupGroupAllocation = new CGroupGroupAllocation();
                    objGroupGroupAllocation.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objGroupGroupAllocation);
                }
            }
        }

        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Refills from a supplied table with no query; SelectSQL and GetDataTable are
            // unaffected.
            this.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CGroupGroupAllocation objGroupGroupAllocation = new CGroupGroupAllocation();
                objGroupGroupAllocation.Load(dt, i);
                this.Add(objGroupGroupAllocation);
            }
        }

        public void Delete(int intGroupAllocationID, int intGroupID)
        {
            Remove(intGroupAllocationID, intGroupID);
        }

        /// <summary>
        /// Matching needs both IDs; every entry with that pair is removed and deleted, iterating a
        /// ToArray copy because the list changes during the loop.
        /// </summary>
        public void Remove(int intGroupAllocationID, int intGroupID)
        {
            foreach (CGroupGroupAllocation objGroupGroupAllocation in this.ToArray())
            {
                if ((objGroupGroupAllocation.GroupAllocationID == intGroupAllocationID) & (objGroupGroupAllocation.GroupID == intGroupID))
                {
                    this.Remove(objGroupGroupAllocation);
                }
            }
        }

        public void Remove(CGroupGroupAllocation objGroupGroupAllocation)
        {
            // Delete is called only if the object was actually in the list; base.Remove drops its
            // first occurrence.
            if (base.Remove(objGroupGroupAllocation))
            {
                objGroupGroupAllocation.Delete();
            }
        }

        [DebuggerNonUserCode]
        public bool OrderByDescending
        {
            get
            {
                return m_blnOrderDesc;
            }
            set
            {
                // Only SelectSQL changes; the loaded items are re-sorted by the next Reload.
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        [DebuggerNonUserCode]
        public CGroupGroupAllocation.Fields OrderBy
        {
            get
            {
                return m_eOrderBy;
            }
            set
            {
                // Only SelectSQL changes; the loaded items are re-sorted by the next Reload.
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        [DebuggerNonUserCode]
        public int GetID
        {
            get
            {
                return m_intID;
            }
        }

        [DebuggerNonUserCode]
        public FilterBy GetFilterBy
        {
            get
            {
                return m_eFilterBy;
            }
        }

        [DebuggerNonUserCode]
        public DataTable GetDataTable
        {
            get
            {
                // Returns the table from m_objAccess's last select, not a view of the current list
                // contents.
                return m_objAccess.GetDataTable();
            }
        }
    }
}
