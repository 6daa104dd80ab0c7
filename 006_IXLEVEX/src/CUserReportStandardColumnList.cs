/*
 * Holds rows of tblUserReportStandardColumn as CUserReportStandardColumn objects and builds the
 * SELECT that fills them. A list can be scoped to one parent ID through the FilterBy constructor:
 * the enum name plus "ID" becomes the tested column, so FilterBy.UserReportColumn with 12 yields
 * UserReportColumnID = 12. AddFilter, OrderBy and OrderByDescending each rebuild the query text at
 * once, while the rows change only on Reload. Rows are matched for removal by the pair
 * UserReportColumnID and StandardReportColumnID, and a removed row is also deleted through the
 * item's Delete.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace IXLEVEX
{
    public class CUserReportStandardColumnList : List<CUserReportStandardColumn>
    {
        /// <summary>
        /// Each name, with "ID" appended, is used as the column in the scope condition.
        /// </summary>
        public enum FilterBy { UserReportColumn, StandardReportColumn }

        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CUserReportStandardColumn.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// -1 means no scope; any value from 0 up adds the scope condition to the query.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Read only while m_intID is above -1.
        /// </summary>
        private FilterBy m_eFilterBy;

        public bool OrderByDescending
        {
            // Setting this only rebuilds the query; it matters only while OrderBy is not None, and
            // rows change on the next Reload.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
            get { return m_blnOrderDesc; }
        }

        public CUserReportStandardColumn.Fields OrderBy
        {
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
            get { return m_eOrderBy; }
        }

        public int GetID
        {
            // Returns -1 for lists built without a scope.
            get { return m_intID; }
        }

        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        public DataTable GetDataTable
        {
            // Edits made to this list in memory are never passed to m_objAccess, so this table
            // reflects the last query.
            get { return m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// No scope and no filters, so the whole table is loaded.
        /// </summary>
        public CUserReportStandardColumnList() : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false leaves the list empty so filters and ordering can be set before the first
        /// Reload.
        /// </summary>
        public CUserReportStandardColumnList(bool blnReload) : base()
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
        /// The given SQL runs as is; a later AddFilter or ordering change replaces it with
        /// generated text, which carries no scope because m_intID stays -1.
        /// </summary>
        public CUserReportStandardColumnList(string strSelectSQL) : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;

            Reload();
        }

        /// <summary>
        /// An intID of -1 or lower gives an unscoped list, since the scope test is m_intID &gt; -1.
        /// </summary>
        public CUserReportStandardColumnList(FilterBy eFilterBy, int intID) : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Runs on its own CAccess, leaving this list untouched; only row 0 is loaded, and no match
        /// gives null.
        /// </summary>
        public static CUserReportStandardColumn FirstOrNull(string selectQuery)
        {
            CAccess acc = new CAccess();
            acc.ExecuteSelect(selectQuery);

            if (acc.RowCount > 0)
            {
                var obj = new CUserReportStandardColumn();
                obj.Load(acc.GetDataTable(), 0);
                return obj;
            }

            return null;
        }

        /// <summary>
        /// Never returns null: with no match the result is a fresh, unsaved object.
        /// </summary>
        public static CUserReportStandardColumn FirstOrNew(string selectQuery)
        {
            var obj = FirstOrNull(selectQuery);

            if (obj != null)
            {
                return obj;
            }

            return new CUserReportStandardColumn();
        }

        /// <summary>
        /// Filters added with AddFilter are joined with AND, together with the ID scope when one
        /// is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strPassArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strPassArray);
                // The scope comes first. Example: scope UserReportColumn 12 with filters F1 and F2
                // gives WHERE UserReportColumnID = 12 AND F1 AND F2.
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportStandardColumn] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strPassArray);
            }
            else if (m_intID > -1)
            {
                // Scope alone, with no filters added.
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportStandardColumn] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportStandardColumn]";
            }

            if (m_eOrderBy != CUserReportStandardColumn.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is added only after an ORDER BY exists, so descending without a sort field is
            // ignored.
            if (m_blnOrderDesc && m_eOrderBy != CUserReportStandardColumn.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// For comparers that need no value, such as IsNull and IsNotNull; the empty string is
        /// never used by them.
        /// </summary>
        public void AddFilter(CUserReportStandardColumn.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CUserReportStandardColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strCompareValue;
            // objValue must not be null because its runtime type is read first. Ints go in bare,
            // DateTimes quoted, bools through GetBooleanString.
            if (objValue.GetType() == typeof(int))
            {
                strCompareValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strCompareValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strCompareValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Other values are encoded with CEncoder and quoted; the LIKE comparers add %
                // wildcards, so EndsWith with "ab" gives '%ab'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strCompareValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strCompareValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strCompareValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strCompareValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            // A comparer not listed here adds no condition, yet the query is still rebuilt.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strCompareValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strCompareValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strCompareValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strCompareValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strCompareValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strCompareValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strCompareValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strCompareValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strCompareValue);
                    break;
            }

            SetSelectSQL();
        }

        public void Reload()
        {
            // Runs the current query before clearing, then refills the list row by row.
            m_objAccess.ExecuteSelect();

            Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    var obj = new CUserReportStandardColumn();
                    obj.Load(m_objAccess.GetDataTable(), i);
                    this.Add(obj);
                }
            }
        }

        public void Reload(DataTable dt)
        {
            // Fills from the caller's table without querying; m_objAccess keeps its old SELECT
            // text and result.
            Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var obj = new CUserReportStandardColumn();
                obj.Load(dt, i);
                this.Add(obj);
            }
        }

        public void Delete(int intUserReportColumnID, int intStandardReportColumnID)
        {
            // Removes from the list and deletes from the database, by way of Remove.
            Remove(intUserReportColumnID, intStandardReportColumnID);
        }

        public void Remove(int intUserReportColumnID, int intStandardReportColumnID)
        {
            // Iterates a copy because Remove changes this list; both IDs must match, and every
            // matching item is removed and deleted.
            foreach (CUserReportStandardColumn obj in new List<CUserReportStandardColumn>(this))
            {
                if (obj.UserReportColumnID == intUserReportColumnID && obj.StandardReportColumnID == intStandardReportColumnID)
                {
                    Remove(obj);
                }
            }
        }

        public new void Remove(CUserReportStandardColumn objUserReportStandardColumn)
        {
            // The row is deleted only when the object was in this list.
            if (base.Remove(objUserReportStandardColumn))
            {
                objUserReportStandardColumn.Delete();
            }
        }
    }
}
