/*
 * Keeps an in-memory list of CShiftGroup rows from table tblShiftGroup, read through one CAccess
 * object that holds the current SELECT text. The constructors, the OrderBy and OrderByDescending
 * setters and AddFilter all call SetSelectSQL, which rebuilds that text from the id filter, the
 * added conditions and the order settings. Reload then runs the text and refills the list with one
 * CShiftGroup per row, so query changes show only after a Reload. Removing an item from the list
 * also deletes it through CShiftGroup.Delete, and FirstOrNull and FirstOrNew run a caller's query
 * on a separate CAccess and load only its first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace IXLEVEX
{
    public class CShiftGroupList : List<CShiftGroup>
    {
        /// <summary>
        /// Holds the current SELECT text and the rows of the last query; the filter, order and id
        /// fields below reach the SQL only through SetSelectSQL.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Condition strings built by AddFilter and joined with AND in the WHERE clause; this class
        /// has no member that takes them out again.
        /// </summary>
        private List<string> m_strFilters;
        private CShiftGroup.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// -1 means no id filter; SetSelectSQL adds one only for values above -1, so 0 counts as a
        /// real id.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// The enum name with "ID" appended is the column of the id filter, so Shift with id 7
        /// gives "ShiftID = 7".
        /// </summary>
        private CShiftGroupList.FilterBy m_eFilterBy;

        /// <summary>
        /// Setting this rebuilds the query text but not the list, so Reload is needed to see the
        /// new order; it only has effect when OrderBy is not the enum default.
        /// </summary>
        public bool OrderByDescending
        {
            get
            {
                return this.m_blnOrderDesc;
            }
            set
            {
                this.m_blnOrderDesc = value;
                this.SetSelectSQL();
            }
        }

        public CShiftGroup.Fields OrderBy
        {
            get
            {
                return this.m_eOrderBy;
            }
            set
            {
                this.m_eOrderBy = value;
                this.SetSelectSQL();
            }
        }

        public int GetID
        {
            get
            {
                return this.m_intID;
            }
        }

        public CShiftGroupList.FilterBy GetFilterBy
        {
            get
            {
                return this.m_eFilterBy;
            }
        }

        public DataTable GetDataTable
        {
            get
            {
                return this.m_objAccess.GetDataTable();
            }
        }

        /// <summary>
        /// Builds the unfiltered, unordered query and loads every row of the table straight away.
        /// </summary>
        public CShiftGroupList()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;
            this.SetSelectSQL();
            this.Reload();
        }

        public CShiftGroupList(bool blnReload)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;
            this.SetSelectSQL();
            // With false the query is ready but the list stays empty until Reload is called.
            if (!blnReload)
                return;
            this.Reload();
        }

        /// <summary>
        /// Uses the given query as it stands; a later OrderBy, OrderByDescending or AddFilter call
        /// makes SetSelectSQL replace it with text built from the table name.
        /// </summary>
        public CShiftGroupList(string strSelectSQL)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_objAccess.SelectSQL = strSelectSQL;
            this.m_intID = -1;
            this.Reload();
        }

        /// <summary>
        /// An intID of -1 or lower gives no id filter, so every row of the table is loaded.
        /// </summary>
        public CShiftGroupList(CShiftGroupList.FilterBy eFilterBy, int intID)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = intID;
            this.m_eFilterBy = eFilterBy;
            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Runs the query on its own CAccess, leaving any list's query untouched; only row 0 is
        /// loaded, and null is returned when there are no rows.
        /// </summary>
        public static CShiftGroup FirstOrNull(string selectQuery)
        {
            CAccess cAccess = new CAccess();
            cAccess.ExecuteSelect(selectQuery);
            if (cAccess.RowCount <= 0)
                return null;
            CShiftGroup shiftGroup = new CShiftGroup();
            shiftGroup.Load(cAccess.GetDataTable(), 0);
            return shiftGroup;
        }

        /// <summary>
        /// Never returns null: with no rows the caller gets a newly constructed CShiftGroup.
        /// </summary>
        public static CShiftGroup FirstOrNew(string selectQuery)
        {
            CShiftGroup shiftGroup = CShiftGroupList.FirstOrNull(selectQuery);
            return shiftGroup != null ? shiftGroup : new CShiftGroup();
        }

        /// <summary>
        /// Added filters and the id filter, when one is set, are all joined with AND.
        /// </summary>
        private void SetSelectSQL()
        {
            if (this.m_strFilters.Count > 0)
            {
                string[] array = new string[this.m_strFilters.Count];
                this.m_strFilters.CopyTo(array);
                // With id filter Group and 3 and filter strings A and B, the text becomes "SELECT
                // * FROM [tblShiftGroup] WHERE GroupID = 3 AND A AND B".
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblShiftGroup] WHERE " + (this.m_intID > -1 ? (object)this.m_eFilterBy + "ID = " + (object)this.m_intID + " AND " : "") + string.Join(" AND ", array);
            }
            else if (this.m_intID > -1)
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblShiftGroup] WHERE " + (object)this.m_eFilterBy + "ID = " + (object)this.m_intID;
            else
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblShiftGroup]";
            // The enum's default value stands for no ordering, so choosing that field adds no
            // ORDER BY clause.
            if (this.m_eOrderBy != default(CShiftGroup.Fields))
            {
                CAccess cAccess = this.m_objAccess;
                object selectSql = cAccess.SelectSQL;
                cAccess.SelectSQL = selectSql + " ORDER BY [" + (object)this.m_eOrderBy + "]";
            }
            // DESC is only added after an ORDER BY clause. With the default order field it is
            // not added at all.
            if (!this.m_blnOrderDesc || this.m_eOrderBy == default(CShiftGroup.Fields))
                return;
            this.m_objAccess.SelectSQL += " DESC";
        }

        public void AddFilter(CShiftGroup.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string takes the string branch; IsNull and IsNotNull ignore the value,
            // while the other comparers compare the field with ''.
            this.AddFilter(objField, objCompareMethod, (object)"");
            this.SetSelectSQL();
        }

        public void AddFilter(CShiftGroup.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string str;
            // The exact runtime type picks the formatting: int as is, DateTime quoted in the
            // CAccess format, bool through GetBooleanString, anything else encoded and quoted.
            // objValue must not be null, because GetType is called on it.
            if (objValue.GetType() == typeof(int))
            {
                str = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                str = "'" + this.m_objAccess.GetValidDateTimeString((DateTime)objValue) + "'";
            }
            else if (objValue.GetType() == typeof(bool))
            {
                str = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // LIKE comparers put % wildcards around the encoded text e: StartsWith gives 'e%',
                // EndsWith '%e', Contains '%e%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        str = "'" + new CEncoder().Encode(objValue.ToString()) + "%'";
                        break;
                    case FieldComparer.EndsWith:
                        str = "'%" + new CEncoder().Encode(objValue.ToString()) + "'";
                        break;
                    case FieldComparer.Contains:
                        str = "'%" + new CEncoder().Encode(objValue.ToString()) + "%'";
                        break;
                    default:
                        str = "'" + new CEncoder().Encode(objValue.ToString()) + "'";
                        break;
                }
            }
            // The comparer picks the operator; int, DateTime and bool values with a LIKE comparer
            // get no % wildcards, and a comparer not listed adds no condition. Equal with 5 adds
            // "Field = 5", with the field's enum name in place of Field.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" = ", (object)str));
                    break;
                case FieldComparer.NotEqual:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" != ", (object)str));
                    break;
                case FieldComparer.Greater:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" > ", (object)str));
                    break;
                case FieldComparer.GreaterOrEqual:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" >= ", (object)str));
                    break;
                case FieldComparer.Smaller:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" < ", (object)str));
                    break;
                case FieldComparer.SmallerOrEqual:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" <= ", (object)str));
                    break;
                case FieldComparer.IsNull:
                    this.m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    this.m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" LIKE ", (object)str));
                    break;
                case FieldComparer.EndsWith:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" LIKE ", (object)str));
                    break;
                case FieldComparer.Contains:
                    this.m_strFilters.Add(string.Concat((object)objField, (object)" LIKE ", (object)str));
                    break;
            }
            // Rebuilds the query so the next Reload applies the new condition; the list itself is
            // not refreshed here.
            this.SetSelectSQL();
        }

        public void Reload()
        {
            // Runs the current SelectSQL, then replaces the contents with one CShiftGroup per
            // returned row; with no rows the list ends up empty.
            this.m_objAccess.ExecuteSelect();
            this.Clear();
            if (this.m_objAccess.RowCount <= 0)
                return;
            for (int index = 0; index < this.m_objAccess.RowCount; ++index)
            {
                CShiftGroup shiftGroup = new CShiftGroup();
                shiftGroup.Load(this.m_objAccess.GetDataTable(), index);
                this.Add(shiftGroup);
            }
        }

        /// <summary>
        /// Fills the list from a table the caller supplies, without a query; the query text and the
        /// CAccess table stay as they were.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            for (int index = 0; index < dt.Rows.Count; ++index)
            {
                CShiftGroup shiftGroup = new CShiftGroup();
                shiftGroup.Load(dt, index);
                this.Add(shiftGroup);
            }
        }

        /// <summary>
        /// Behaves like Remove(int, int): matching items leave the list and are deleted through
        /// CShiftGroup.Delete.
        /// </summary>
        public void Delete(int intShiftID, int intGroupID)
        {
            this.Remove(intShiftID, intGroupID);
        }

        public void Remove(int intShiftID, int intGroupID)
        {
            // Loops over a copy because items are removed from the list inside the loop; every
            // item matching both ids is removed, not only the first.
            foreach (CShiftGroup shiftGroup in this.ToArray())
            {
                if (shiftGroup.ShiftID == intShiftID && shiftGroup.GroupID == intGroupID)
                    this.Remove(shiftGroup);
            }
        }

        /// <summary>
        /// Delete runs only when the item was found in this list, so an object from elsewhere is
        /// not deleted.
        /// </summary>
        public void Remove(CShiftGroup objShiftGroup)
        {
            if (!base.Remove(objShiftGroup))
                return;
            objShiftGroup.Delete();
        }

        /// <summary>
        /// Each name with "ID" appended is the column the id filter uses: ShiftID or GroupID.
        /// </summary>
        public enum FilterBy
        {
            Shift,
            Group,
        }
    }
}
