// Description: This class inherits the List object and allows sorting and filtering on CExportBatchRunDepartmentStatuss

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// List of CExportBatchRunDepartmentStatus rows with an ID-to-position index for Lookup. It is built and filtered
    /// the same way as the other list classes.
    /// </summary>
    public class CExportBatchRunDepartmentStatusList : List<CExportBatchRunDepartmentStatus>
    {
        // private member variables used by public properties
        private CAccess m_objAccess;
        /// <summary>
        /// Conditions added by AddFilter, each already in "Field op value" form; SetSelectSQL joins
        /// them with AND, and no method of this class removes one once it is added.
        /// </summary>
        private List<string> m_strFilters;
        private CExportBatchRunDepartmentStatus.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps ExportBatchRunDepartmentStatusID to the item's position in the list; Add, Remove
        /// and Clear keep it in step so Lookup can find an item without scanning.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        /// <summary>
        /// A value of -1 means no ID restriction; SetSelectSQL writes "&lt;FilterBy&gt;ID = n" only
        /// when this is above -1.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Used only together with m_intID; its enum name becomes the column prefix, so
        /// ExportBatchRun gives ExportBatchRunID.
        /// </summary>
        private FilterBy m_eFilterBy;

        #region Public Properties
        [System.Diagnostics.DebuggerNonUserCode]
        public bool OrderByDescending
        {
            // Rebuilds SelectSQL at once but runs no query, so the loaded items keep their old
            // order until Reload is called; DESC takes effect only when OrderBy is not None.
            set
            {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
            get
            {
                return m_blnOrderDesc;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public CExportBatchRunDepartmentStatus.Fields OrderBy
        {
            // Like OrderByDescending, this rewrites SelectSQL and so replaces any SQL given to the
            // string constructor; the list itself only changes on the next Reload.
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
            get
            {
                return m_eOrderBy;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public int GetID
        {
            // Stays -1 unless the FilterBy constructor set it.
            get
            {
                return m_intID;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public FilterBy GetFilterBy
        {
            // Without the FilterBy constructor this returns the enum default, ExportBatchRun,
            // which SetSelectSQL ignores because the ID is then -1.
            get
            {
                return m_eFilterBy;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public System.Data.DataTable GetDataTable
        {
            get
            {
                // Reload(DataTable) leaves m_objAccess untouched, so after it this still gives the
                // table from the last query run here.
                return m_objAccess.GetDataTable();
            }
        }
        #endregion


        /// <summary>
        /// With ID -1 and no filters, SetSelectSQL selects the whole table, and every row is loaded
        /// at once.
        /// </summary>
        public CExportBatchRunDepartmentStatusList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            m_intID = -1;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false builds the same unrestricted SQL but leaves the list empty, so filters or
        /// ordering can be set before the first Reload.
        /// </summary>
        public CExportBatchRunDepartmentStatusList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            m_intID = -1;

            SetSelectSQL();

            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL is used as is and SetSelectSQL is not called, so setting OrderBy or
        /// OrderByDescending, or adding a filter later, replaces it with the generated query.
        /// </summary>
        public CExportBatchRunDepartmentStatusList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;

            m_intID = -1;

            Reload();
        }

        /// <summary>
        /// For example, FilterBy.ExportBatchRun with 3 selects "WHERE ExportBatchRunID = 3".
        /// </summary>
        public CExportBatchRunDepartmentStatusList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            // Only IDs above -1 restrict the query; -1 or less leaves the whole table selected, as
            // with the default constructor.
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            Reload();
        }

        public static CExportBatchRunDepartmentStatus FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess, so the query leaves every list's SelectSQL as it was.
            var dbAccess = new CAccess();
            dbAccess.ExecuteSelect(selectQuery);
            // Only row 0 is loaded and further rows are ignored; zero rows yields null.
            if (dbAccess.RowCount > 0)
            {
                CExportBatchRunDepartmentStatus obj = new CExportBatchRunDepartmentStatus();
                obj.Load(dbAccess.GetDataTable(), 0);
                return obj;
            }

            return null;
        }

        public static CExportBatchRunDepartmentStatus FirstOrNew(string selectQuery)
        {
            // Returns a new CExportBatchRunDepartmentStatus when the query finds no row, so the
            // result is never null.
            var obj = FirstOrNull(selectQuery);
            return obj == null ? new CExportBatchRunDepartmentStatus() : obj;
        }


        /// <summary>
        /// Added filters are joined with AND, together with the ID restriction when one is set.
        /// ORDER BY [field] and DESC are appended afterwards.
        /// </summary>
        private void SetSelectSQL()
        {
            // Example: ID 3 with FilterBy.ExportBatchRun and one filter "F = 5" gives "... WHERE
            // ExportBatchRunID = 3 AND F = 5"; the ID condition always comes first.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];

                m_strFilters.CopyTo(strFilters);

                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunDepartmentStatus] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // set the SQL to return just the results
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunDepartmentStatus] WHERE " +  m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                // set the SQL to return all the Batch records
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunDepartmentStatus]";
            }

            // The enum name is written as the column name, so OrderBy F with descending set ends
            // the query in " ORDER BY [F] DESC".
            if (m_eOrderBy != CExportBatchRunDepartmentStatus.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CExportBatchRunDepartmentStatus.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CExportBatchRunDepartmentStatus.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string only fills the value slot; IsNull and IsNotNull ignore it, while
            // other comparers use '' as the value, e.g. Equal gives "F = ''".
            AddFilter(objField, objCompareMethod, "");

            // update the SQL
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CExportBatchRunDepartmentStatus.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // convert 
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Text goes through CEncoder and gets wildcards by comparer: "ab" becomes 'ab%'
                // for StartsWith, '%ab' for EndsWith, '%ab%' for Contains and 'ab' otherwise.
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

            // Greater with int 5 on field F adds "F > 5"; a FieldComparer value without a case
            // here adds no condition.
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
                // IsNull and IsNotNull ignore strValue, so the value passed does not matter for
                // them.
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

            // update the SQL
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload()
        {
            // Runs the current SelectSQL, then rebuilds the items and the index from its rows;
            // this.Add fills m_dicIndex as each item is appended.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    // Create a new CExportBatchRunDepartmentStatus object, and pass it this rows values
                    CExportBatchRunDepartmentStatus ExportBatchRunDepartmentStatus = new CExportBatchRunDepartmentStatus();

                    // The row number picks one row of the result table for Load.
                    ExportBatchRunDepartmentStatus.Load(m_objAccess.GetDataTable(), intIndex);

                    this.Add(ExportBatchRunDepartmentStatus);
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(System.Data.DataTable dt)
        {
            // No query runs here; the items come only from dt, whose columns must suit Load.
            this.Clear();
            m_dicIndex.Clear();

            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                // Create a new CExportBatchRunDepartmentStatus object, and pass it this rows values
                CExportBatchRunDepartmentStatus ExportBatchRunDepartmentStatus = new CExportBatchRunDepartmentStatus();

                ExportBatchRunDepartmentStatus.Load(dt, intIndex);


                this.Add(ExportBatchRunDepartmentStatus);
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
        /// A missing ID yields a new empty CExportBatchRunDepartmentStatus, never null.
        /// </summary>
        public CExportBatchRunDepartmentStatus Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                // Example: IDs 4, 9, 4 added in that order index 4 at position 0, so Lookup(4)
                // returns the first of them.
                return this[m_dicIndex[iID]];
            }
            return new CExportBatchRunDepartmentStatus();
        }

        /// <summary>
        /// The index keeps the first position seen for each ExportBatchRunDepartmentStatusID. It is bypassed when the
        /// list is used through a base-class reference.
        /// </summary>
        public new void Add(CExportBatchRunDepartmentStatus objExportBatchRunDepartmentStatus)
        {
            base.Add(objExportBatchRunDepartmentStatus);

            if (!m_dicIndex.ContainsKey(objExportBatchRunDepartmentStatus.ExportBatchRunDepartmentStatusID))
            {
                // After base.Add the new item sits at Count - 1, e.g. the third item gets position
                // 2.
                m_dicIndex.Add(objExportBatchRunDepartmentStatus.ExportBatchRunDepartmentStatusID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CExportBatchRunDepartmentStatus> collection)
        {
            // Each item goes through Add so the index is filled; List.AddRange would skip it.
            foreach (CExportBatchRunDepartmentStatus item in collection)
            {
                Add(item);
            }
        }

        public void Delete(int intExportBatchRunDepartmentStatusID)
        {
            // Works exactly like Remove(int), so each matching item also has its own Delete
            // called.
            this.Remove(intExportBatchRunDepartmentStatusID);
        }

        public void Remove(int intExportBatchRunDepartmentStatusID)
        {
            // Iterates a copy because removing from the list while enumerating it directly would
            // throw InvalidOperationException; every item with a matching ID is removed, not just
            // the first.
            foreach (CExportBatchRunDepartmentStatus exportbatchrundepartmentstatus in this.ToList())
            {
                if (exportbatchrundepartmentstatus.ExportBatchRunDepartmentStatusID == intExportBatchRunDepartmentStatusID)
                {
                    this.Remove(exportbatchrundepartmentstatus);
                }
            }
        }

        public new void Remove(CExportBatchRunDepartmentStatus objExportBatchRunDepartmentStatus)
        {
            // base.Remove takes out the first item equal to the argument; false means the list,
            // the index and the item stay as they were and Delete is not called.
            if (base.Remove(objExportBatchRunDepartmentStatus))
            {
                // Removal shifts later items down by one, so the index is rebuilt from scratch;
                // removing position 1 of IDs 4, 7, 9 leaves 9 at position 1, not 2.
                m_dicIndex.Clear();
                for (int intIndex = 0; intIndex < this.Count; intIndex++)
                {
                    if (!m_dicIndex.ContainsKey(this[intIndex].ExportBatchRunDepartmentStatusID))
                    {
                        m_dicIndex.Add(this[intIndex].ExportBatchRunDepartmentStatusID, intIndex);
                    }
                }
                // The item's Delete runs only after it has left the list and the index.
                objExportBatchRunDepartmentStatus.Delete();
            }
        }

        /// <summary>
        /// Each name is followed by "ID" in the WHERE clause, so ExportBatchRun, LanvatiaDepartment
        /// and LanvatiaUser must match the columns ExportBatchRunID, LanvatiaDepartmentID and
        /// LanvatiaUserID of tblExportBatchRunDepartmentStatus.
        /// </summary>
        public enum FilterBy
        {
            ExportBatchRun,
            LanvatiaDepartment,
            LanvatiaUser
        }
    }
}
