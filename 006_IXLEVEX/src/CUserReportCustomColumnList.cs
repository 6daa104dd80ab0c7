/*
 * Keeps an in-memory list of CUserReportCustomColumn rows from table tblUserReportCustomColumn,
 * using one CAccess object that carries the SELECT text and the fetched rows. Every constructor
 * except the one taking a query, plus the order setters and AddFilter, route through SetSelectSQL,
 * which turns the id filter, the condition strings and the order settings into that text. Reload
 * executes the text and swaps the list contents for one object per row, so changes to filters or
 * order take effect only after it. Removing entries calls Delete on each removed object, and the
 * static FirstOrNull and FirstOrNew fetch a single object from any query without touching a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace IXLEVEX
{
    public class CUserReportCustomColumnList : List<CUserReportCustomColumn>
    {
        /// <summary>
        /// Shared by SetSelectSQL, Reload and GetDataTable: it stores the query text that Reload
        /// runs and the table that row objects are loaded from.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Each entry is one complete condition such as "Field = 5"; SetSelectSQL joins them all
        /// with AND, and entries are only ever added.
        /// </summary>
        private List<string> m_strFilters;
        /// <summary>
        /// Left at the enum default, no ORDER BY is written; any other member is put in square
        /// brackets after ORDER BY.
        /// </summary>
        private CUserReportCustomColumn.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Starts at -1 in every constructor but the filtered one; only values greater than -1
        /// produce an id condition.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Only used when m_intID is above -1; its name plus "ID" names the column, e.g.
        /// CustomReportColumn with 12 gives "CustomReportColumnID = 12".
        /// </summary>
        private CUserReportCustomColumnList.FilterBy m_eFilterBy;

        /// <summary>
        /// The new value goes into the query text at once, but the rows already in the list keep
        /// their old order until Reload.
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

        /// <summary>
        /// Picking the enum default here removes both the ORDER BY clause and any DESC from the
        /// rebuilt text.
        /// </summary>
        public CUserReportCustomColumn.Fields OrderBy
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

        public CUserReportCustomColumnList.FilterBy GetFilterBy
        {
            get
            {
                return this.m_eFilterBy;
            }
        }

        /// <summary>
        /// Hands out the table held by the CAccess object, not one built from the current list
        /// contents.
        /// </summary>
        public DataTable GetDataTable
        {
            get
            {
                return this.m_objAccess.GetDataTable();
            }
        }

        /// <summary>
        /// Loads all rows of the table with no condition and no ordering.
        /// </summary>
        public CUserReportCustomColumnList()
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;
            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Passing false builds the query without running it, leaving an empty list for the caller
        /// to filter or order before Reload.
        /// </summary>
        public CUserReportCustomColumnList(bool blnReload)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;
            this.SetSelectSQL();
            if (!blnReload)
                return;
            this.Reload();
        }

        /// <summary>
        /// The supplied text is stored without SetSelectSQL, so it runs exactly as given, until an
        /// order setter or AddFilter rebuilds the text from the table name and drops it.
        /// </summary>
        public CUserReportCustomColumnList(string strSelectSQL)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_objAccess.SelectSQL = strSelectSQL;
            this.m_intID = -1;
            this.Reload();
        }

        /// <summary>
        /// The id condition is added only when intID is above -1; any lower value behaves like the
        /// parameterless constructor.
        /// </summary>
        public CUserReportCustomColumnList(CUserReportCustomColumnList.FilterBy eFilterBy, int intID)
        {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = intID;
            this.m_eFilterBy = eFilterBy;
            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Only the first returned row is turned into an object; any further rows are ignored, and
        /// an empty result gives null.
        /// </summary>
        public static CUserReportCustomColumn FirstOrNull(string selectQuery)
        {
            CAccess cAccess = new CAccess();
            cAccess.ExecuteSelect(selectQuery);
            if (cAccess.RowCount <= 0)
                return null;
            CUserReportCustomColumn userReportCustomColumn = new CUserReportCustomColumn();
            userReportCustomColumn.Load(cAccess.GetDataTable(), 0);
            return userReportCustomColumn;
        }

        /// <summary>
        /// Falls back to a new, unloaded CUserReportCustomColumn when the query returns nothing, so
        /// the result is never null.
        /// </summary>
        public static CUserReportCustomColumn FirstOrNew(string selectQuery)
        {
            CUserReportCustomColumn userReportCustomColumn = CUserReportCustomColumnList.FirstOrNull(selectQuery);
            return userReportCustomColumn != null ? userReportCustomColumn : new CUserReportCustomColumn();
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
                // Example: FilterBy UserReportColumn, id 4 and one filter C give "SELECT * FROM
                // [tblUserReportCustomColumn] WHERE UserReportColumnID = 4 AND C".
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportCustomColumn] WHERE " + (this.m_intID > -1 ? (object)this.m_eFilterBy + "ID = " + (object)this.m_intID + " AND " : "") + string.Join(" AND ", array);
            }
            else if (this.m_intID > -1)
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportCustomColumn] WHERE " + (object)this.m_eFilterBy + "ID = " + (object)this.m_intID;
            else
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportCustomColumn]";
            // ORDER BY is appended after the WHERE part, whichever of the three branches above
            // built it.
            if (this.m_eOrderBy != default(CUserReportCustomColumn.Fields))
            {
                CAccess cAccess = this.m_objAccess;
                object selectSql = cAccess.SelectSQL;
                cAccess.SelectSQL = selectSql + " ORDER BY [" + (object)this.m_eOrderBy + "]";
            }
            // DESC is only added after an ORDER BY clause. With the default order field there is
            // no ORDER BY clause, so DESC is left out.
            if (!this.m_blnOrderDesc || this.m_eOrderBy == default(CUserReportCustomColumn.Fields))
                return;
            this.m_objAccess.SelectSQL += " DESC";
        }

        public void AddFilter(CUserReportCustomColumn.Fields objField, FieldComparer objCompareMethod)
        {
            // The placeholder "" becomes a quoted empty string for value comparers, and is not
            // used by IsNull or IsNotNull.
            this.AddFilter(objField, objCompareMethod, (object)"");
            this.SetSelectSQL();
        }

        public void AddFilter(CUserReportCustomColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string str;
            // Types are matched exactly, so a long or decimal value falls to the last branch and
            // is encoded and quoted like text; a null objValue throws, because GetType is called
            // on it.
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
                // Only text values get LIKE wildcards: with encoded text e, StartsWith yields
                // 'e%', EndsWith '%e', Contains '%e%', and every other comparer a plain 'e'.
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
            // Maps the comparer to the SQL operator; the three LIKE comparers share one form and
            // differ only in the wildcards set above. For example Greater with 10 adds "Field >
            // 10", where Field is the enum name, and a comparer outside this switch adds nothing.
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
            // Only the query text changes here; the current contents remain until Reload runs the
            // new condition.
            this.SetSelectSQL();
        }

        public void Reload()
        {
            // Executes the current text first and clears afterwards, then adds one loaded object
            // per row; an empty result leaves the list empty.
            this.m_objAccess.ExecuteSelect();
            this.Clear();
            if (this.m_objAccess.RowCount <= 0)
                return;
            for (int index = 0; index < this.m_objAccess.RowCount; ++index)
            {
                CUserReportCustomColumn userReportCustomColumn = new CUserReportCustomColumn();
                userReportCustomColumn.Load(this.m_objAccess.GetDataTable(), index);
                this.Add(userReportCustomColumn);
            }
        }

        /// <summary>
        /// Uses the caller's table directly: no query is run, and the query text and CAccess data
        /// keep their earlier state.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            for (int index = 0; index < dt.Rows.Count; ++index)
            {
                CUserReportCustomColumn userReportCustomColumn = new CUserReportCustomColumn();
                userReportCustomColumn.Load(dt, index);
                this.Add(userReportCustomColumn);
            }
        }

        /// <summary>
        /// Forwards to Remove(int, int), so every entry matching both ids is removed and deleted.
        /// </summary>
        public void Delete(int intUserReportColumnID, int intCustomReportColumnID)
        {
            this.Remove(intUserReportColumnID, intCustomReportColumnID);
        }

        public void Remove(int intUserReportColumnID, int intCustomReportColumnID)
        {
            // ToArray gives a snapshot, so entries can be removed from the list while looping; all
            // entries whose two ids both match are removed.
            foreach (CUserReportCustomColumn userReportCustomColumn in this.ToArray())
            {
                if (userReportCustomColumn.UserReportColumnID == intUserReportColumnID && userReportCustomColumn.CustomReportColumnID == intCustomReportColumnID)
                    this.Remove(userReportCustomColumn);
            }
        }

        public void Remove(CUserReportCustomColumn objUserReportCustomColumn)
        {
            // An object not held in this list is neither removed nor deleted.
            if (!base.Remove(objUserReportCustomColumn))
                return;
            objUserReportCustomColumn.Delete();
        }

        /// <summary>
        /// Each member name followed by "ID" is the id filter's column: UserReportColumnID or
        /// CustomReportColumnID.
        /// </summary>
        public enum FilterBy
        {
            UserReportColumn,
            CustomReportColumn,
        }
    }
}
