// Description: This class inherits the List object and allows sorting and filtering on CExportBatchLanvatiaDepartments

using System;
using System.Collections.Generic;
using System.Linq;

namespace IXLEVEX
{
    /// <summary>
    /// List of CExportBatchLanvatiaDepartment rows that also keeps an ID-to-position index
    /// (m_dicIndex) so Lookup by ID does not have to scan the list.
    /// </summary>
    public class CExportBatchLanvatiaDepartmentList : List<CExportBatchLanvatiaDepartment>
    {
        // private member variables used by public properties
        private CAccess m_objAccess;
        /// <summary>
        /// Each entry is one finished SQL condition such as "Field = 5". SetSelectSQL joins them
        /// with AND, together with the ID restriction when one is set.
        /// </summary>
        private List<string> m_strFilters;
        /// <summary>
        /// None means the query gets no ORDER BY clause.
        /// </summary>
        private CExportBatchLanvatiaDepartment.Fields m_eOrderBy;
        /// <summary>
        /// Adds DESC only when m_eOrderBy is not None.
        /// </summary>
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps ExportBatchLanvatiaDepartmentID to its position in this list. Only Add, Remove and
        /// the Reload methods write to it.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        /// <summary>
        /// An ID restriction on the column named after m_eFilterBy; -1 (the value the other
        /// constructors set) and anything below it mean no restriction, while 0 counts as set.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Used only when m_intID is above -1; its enum name plus "ID" gives the column name.
        /// </summary>
        private FilterBy m_eFilterBy;

        #region Public Properties
        [System.Diagnostics.DebuggerNonUserCode]
        public bool OrderByDescending
        {
            set
            {
                m_blnOrderDesc = value;
                // Changes only the SQL text; Reload must run before the items appear in the new
                // order.
                SetSelectSQL();
            }
            get
            {
                return m_blnOrderDesc;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public CExportBatchLanvatiaDepartment.Fields OrderBy
        {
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
            get
            {
                // Returns -1 for lists built without an ID restriction.
                return m_intID;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public FilterBy GetFilterBy
        {
            get
            {
                // For lists built without an ID this is the enum's default first member,
                // ExportBatch, even though no restriction applies.
                return m_eFilterBy;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public System.Data.DataTable GetDataTable
        {
            get
            {
                // Each get calls CAccess.GetDataTable again, returning the result of the last
                // query that ran, not what Reload(DataTable) loaded.
                return m_objAccess.GetDataTable();
            }
        }
        #endregion


        public CExportBatchLanvatiaDepartmentList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            // Setting -1 before SetSelectSQL keeps the ID restriction out of the query, so all
            // rows load.
            m_intID = -1;

            SetSelectSQL();
            // Runs the unfiltered query at once; use the bool constructor to delay it.
            Reload();
        }

        public CExportBatchLanvatiaDepartmentList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            m_intID = -1;

            SetSelectSQL();

            // With false the list stays empty until Reload is called, so filters can be added
            // first.
            if (blnReload)
            {
                Reload();
            }
        }

        public CExportBatchLanvatiaDepartmentList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // The custom SQL is kept only until a setter or AddFilter runs SetSelectSQL, which
            // rebuilds the query from filters and ID.
            m_objAccess.SelectSQL = strSelectSQL;

            m_intID = -1;

            // m_intID is set first only so that later generated SQL carries no ID restriction.
            Reload();
        }

        public CExportBatchLanvatiaDepartmentList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            // With FilterBy.LanvatiaDepartment and 4 the query becomes "SELECT * FROM
            // [tblExportBatchLanvatiaDepartment] WHERE LanvatiaDepartmentID = 4".
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            // m_intID and m_eFilterBy must be set before this call, since SetSelectSQL reads them.
            SetSelectSQL();
            Reload();
        }

        public static CExportBatchLanvatiaDepartment FirstOrNull(string selectQuery)
        {
            var dbAccess = new CAccess();
            // A separate CAccess runs the query, so no list's state changes.
            dbAccess.ExecuteSelect(selectQuery);
            if (dbAccess.RowCount > 0)
            {
                CExportBatchLanvatiaDepartment obj = new CExportBatchLanvatiaDepartment();
                // Only the first row is used.
                obj.Load(dbAccess.GetDataTable(), 0);
                return obj;
            }

            return null;
        }

        public static CExportBatchLanvatiaDepartment FirstOrNew(string selectQuery)
        {
            var obj = FirstOrNull(selectQuery);
            // Gives an unloaded object instead of null when nothing matched.
            return obj == null ? new CExportBatchLanvatiaDepartment() : obj;
        }


        /// <summary>
        /// Added filters are joined with AND, together with the ID restriction when one is set;
        /// with neither, all rows. ORDER BY and DESC are then appended to whichever form was
        /// chosen.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];

                m_strFilters.CopyTo(strFilters);

                // With ID 4 on ExportBatch and one filter "X = 1", this yields "... WHERE
                // ExportBatchID = 4 AND X = 1"; the ID part always comes first.
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchLanvatiaDepartment] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // set the SQL to return just the results
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchLanvatiaDepartment] WHERE " +  m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                // set the SQL to return all the BatchLanvatiaDepartment records
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchLanvatiaDepartment]";
            }

            if (m_eOrderBy != CExportBatchLanvatiaDepartment.Fields.None)
            {
                // The order field is bracketed, unlike the filter and ID columns.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CExportBatchLanvatiaDepartment.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CExportBatchLanvatiaDepartment.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string becomes '' in the string branch, which only the null tests can
            // ignore.
            AddFilter(objField, objCompareMethod, "");

            // update the SQL
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CExportBatchLanvatiaDepartment.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // convert 
            if (objValue.GetType() == typeof(int))
            {
                // Only an exact System.Int32 takes this unquoted path; other numeric types end up
                // quoted as strings.
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // The date text comes from the instance's CAccess and is placed inside single
                // quotes.
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // Written without quotes, as returned by CAccess.GetBooleanString.
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // The LIKE wildcards come only from this branch; with "abc" and StartsWith the
                // value becomes '{encoded abc}%'.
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

            // The field enum name is written unbracketed; a comparer not listed adds nothing.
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
                    // IS NULL and IS NOT NULL discard strValue.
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
            // The current SelectSQL is executed first, then the list is refilled from the result.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    // Create a new CExportBatchLanvatiaDepartment object, and pass it this rows values
                    CExportBatchLanvatiaDepartment ExportBatchLanvatiaDepartment = new CExportBatchLanvatiaDepartment();

                    // The access object's table is fetched again for every row, and row intIndex
                    // is loaded.
                    ExportBatchLanvatiaDepartment.Load(m_objAccess.GetDataTable(), intIndex);

                    // Add also records the item's ID position in m_dicIndex.
                    this.Add(ExportBatchLanvatiaDepartment);
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(System.Data.DataTable dt)
        {
            // Loads from the given table only; SelectSQL and GetDataTable stay as they were.
            this.Clear();
            m_dicIndex.Clear();

            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                // Create a new CExportBatchLanvatiaDepartment object, and pass it this rows values
                CExportBatchLanvatiaDepartment ExportBatchLanvatiaDepartment = new CExportBatchLanvatiaDepartment();

                ExportBatchLanvatiaDepartment.Load(dt, intIndex);


                this.Add(ExportBatchLanvatiaDepartment);
            }
        }

        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // Since this hides List.Clear, a caller holding the base List type reaches List.Clear
            // and the index is left unchanged.
            base.Clear();
            m_dicIndex.Clear();
        }

        public CExportBatchLanvatiaDepartment Lookup(int iID)
        {
            // Misses give a new empty object, so callers cannot tell a miss by testing for null.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CExportBatchLanvatiaDepartment();
        }

        public new void Add(CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment)
        {
            base.Add(objExportBatchLanvatiaDepartment);

            // A repeated ID keeps its first position; later duplicates are in the list but cannot
            // be reached by Lookup.
            if (!m_dicIndex.ContainsKey(objExportBatchLanvatiaDepartment.ExportBatchLanvatiaDepartmentID))
            {
                m_dicIndex.Add(objExportBatchLanvatiaDepartment.ExportBatchLanvatiaDepartmentID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CExportBatchLanvatiaDepartment> collection)
        {
            // Adding one by one through Add keeps the index complete.
            foreach (CExportBatchLanvatiaDepartment item in collection)
            {
                Add(item);
            }
        }

        public void Delete(int intExportBatchLanvatiaDepartmentID)
        {
            // Same as Remove(int): items are dropped from the list and their Delete is called.
            this.Remove(intExportBatchLanvatiaDepartmentID);
        }

        public void Remove(int intExportBatchLanvatiaDepartmentID)
        {
            // A ToList snapshot is iterated so that removing items does not break the enumeration;
            // all items with the ID are removed.
            foreach (CExportBatchLanvatiaDepartment exportbatchnakodepartment in this.ToList())
            {
                if (exportbatchnakodepartment.ExportBatchLanvatiaDepartmentID == intExportBatchLanvatiaDepartmentID)
                {
                    this.Remove(exportbatchnakodepartment);
                }
            }
        }

        public new void Remove(CExportBatchLanvatiaDepartment objExportBatchLanvatiaDepartment)
        {
            // After a successful removal, later positions move down by one, so the index is
            // rebuilt from scratch.
            if (base.Remove(objExportBatchLanvatiaDepartment))
            {
                m_dicIndex.Clear();
                for (int intIndex = 0; intIndex < this.Count; intIndex++)
                {
                    if (!m_dicIndex.ContainsKey(this[intIndex].ExportBatchLanvatiaDepartmentID))
                    {
                        m_dicIndex.Add(this[intIndex].ExportBatchLanvatiaDepartmentID, intIndex);
                    }
                }
                // Delete on the item runs only if base.Remove found it.
                objExportBatchLanvatiaDepartment.Delete();
            }
        }

        /// <summary>
        /// Each member name plus "ID" is the column tested by the ID restriction.
        /// </summary>
        public enum FilterBy
        {
            ExportBatch,
            LanvatiaDepartment
        }
    }
}
