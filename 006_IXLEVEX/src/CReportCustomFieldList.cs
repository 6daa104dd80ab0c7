using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    ///     Collection class for CReportCustomField
    /// </summary>
    public class CReportCustomFieldList : List<CReportCustomField>
    {
        /// <summary>
        ///     Database access object.
        /// </summary>
        private readonly CAccess m_objAccess;

        /// <summary>
        ///     List of filters.
        /// </summary>
        private readonly List<string> m_strFilters;

        /// <summary>
        ///     Field to order by.
        /// </summary>
        private CReportCustomField.Fields m_eOrderBy;

        /// <summary>
        ///     Decide to order the data table descending.
        /// </summary>
        private bool m_blnOrderDesc;

        /// <summary>
        ///     Gets or sets a Boolean value that indicates if we need to order descending.
        /// </summary>
        public bool OrderByDescending
        {
            // Setting this property rebuilds the query text only. The loaded records stay as they
            // are until Reload is called.
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        /// <summary>
        ///     Dictionary that maps the primary key values with the index in the list.
        /// </summary>
        private readonly Dictionary<int, int> m_dicIndex;

        /// <summary>
        ///     Gets or sets the field to order by.
        /// </summary>
        public CReportCustomField.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                // The query is rebuilt at once, but the list keeps its current order until the
                // next Reload.
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        /// <summary>
        ///     Primary key of related FK.
        /// </summary>
        private int m_intID;

        /// <summary>
        ///     Decide to filter by.
        /// </summary>
        private FilterBy m_eFilterBy = FilterBy.LanvatiaReportField;

        /// <summary>
        ///     Gets the FK ID.
        /// </summary>
        public int GetID { get { return m_intID; } }

        /// <summary>
        ///     Gets the FilterBy.
        /// </summary>
        public FilterBy GetFilterBy { get { return m_eFilterBy; } }

        /// <summary>
        ///     Gets the DataTable containing the collection.
        /// </summary>
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        /// <summary>
        ///     Foreign keys the collection can be filtered by.
        /// </summary>
        public enum FilterBy
        {
            /// <summary>
            /// Each member name, with "ID" appended, is used directly as a column name of
            /// tblReportCustomField in SetSelectSQL.
            /// </summary>
            LanvatiaReportField, LanvatiaCustomField
        }


        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CReportCustomFieldList object.
        /// </summary>
        public CReportCustomFieldList()
        {
            //Set the generated class for database interaction.
            m_objAccess = new CAccess();

            //Create filter list.
            m_strFilters = new List<string>();

            //Create a dictionary that contains the index in the list.
            m_dicIndex = new Dictionary<int, int>();

            //initialise the FK ID to minus one.
            m_intID = -1;

            //Build SELECT-query
            SetSelectSQL();

            //Load the records
            Reload();
        }

        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CReportCustomFieldList object.
        /// </summary>
        /// <param name="blnReload">If set to <c>true</c> records will be fetched from database.</param>
        public CReportCustomFieldList(bool blnReload)
        {
            //Set the generated class for database interaction.
            m_objAccess = new CAccess();

            //Create filter list.
            m_strFilters = new List<string>();

            //Create a dictionary that contains the index in the list.
            m_dicIndex = new Dictionary<int, int>();

            //Initialise the FK ID to minus one.
            m_intID = -1;

            //Build SELECT-query
            SetSelectSQL();

            //Load the records
            if (blnReload)
            {
                // When blnReload is false, the list stays empty until Reload is called, although
                // the query is already built.
                Reload();
            }
        }

        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CReportCustomFieldList object.
        /// </summary>
        /// <param name="strSelectSQL">SQL-select query that forms the collection.</param>
        public CReportCustomFieldList(string strSelectSQL)
        {
            //Set the generated class for database interaction.
            m_objAccess = new CAccess();

            //Create filter list.
            m_strFilters = new List<string>();

            //Create a dictionary that contains the index in the list.
            m_dicIndex = new Dictionary<int, int>();

            //Set query-string
            m_objAccess.SelectSQL = strSelectSQL;

            //Initialise the FK ID to minus one.
            m_intID = -1;

            //Load the records
            Reload();
        }

        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CReportCustomFieldList object.
        /// </summary>
        /// <param name="eFilterBy">Field to filter the collection by.</param>
        /// <param name="intID">Primary key of FK.</param>
        public CReportCustomFieldList(FilterBy eFilterBy, int intID)
        {
            //Set the generated class for database interaction.
            m_objAccess = new CAccess();

            //Create filter list.
            m_strFilters = new List<string>();

            //Create a dictionary that contains the index in the list.
            m_dicIndex = new Dictionary<int, int>();

            //Set the FK ID.
            m_intID = intID;

            //Set the FilterBy
            m_eFilterBy = eFilterBy;

            //Build SELECT-query
            SetSelectSQL();

            //Load the records
            Reload();
        }

        /// <summary>
        ///     Returns the first record satisfied the condition. For use in Lambda expressions.
        /// </summary>
        /// <param name="selectQuery">Select query to fitting first or null.</param>
        public static CReportCustomField FirstOrNull(string selectQuery)
        {
            // A separate access object is used here, so this static lookup never touches the query
            // or the contents of any list instance.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            // Only the first row is turned into an object. Any further rows the query returns are
            // ignored.
            if (objAccess.RowCount > 0)
            {
                CReportCustomField objDataRow = new CReportCustomField();
                objDataRow.Load(objAccess.GetDataTable(), 0);
                return objDataRow;
            }
            return null;
        }

        /// <summary>
        ///     Returns the first record satisfying the condition. If not found, initializing a new one. For use in Lambda expressions.
        /// </summary>
        /// <param name="selectQuery">Select query to find an instance of the object.</param>
        public static CReportCustomField FirstOrNew(string selectQuery)
        {
            // The caller cannot tell a found record from a new one except by inspecting the
            // returned object's data.
            CReportCustomField objSupportObject = FirstOrNull(selectQuery);
            if (objSupportObject != null)
            {
                return objSupportObject;
            }
            return new CReportCustomField();
        }


        /// <summary>
        ///     Generates SQL-query based on filters and OrderBy settings.
        /// </summary>
        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the foreign-key condition from
            // m_intID when one is set, so every condition must hold for a row to load.
            if (m_strFilters.Count > 0)
            {
                string[] strFiltersArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFiltersArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblReportCustomField] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFiltersArray);
            }
            else
            {
                //In case a FK-ID is specified.
                if (m_intID > -1)
                {
                    //Filtering by
                    m_objAccess.SelectSQL = "SELECT * FROM [tblReportCustomField] WHERE " + m_eFilterBy + "ID = " + m_intID;
                }
                else
                {
                    //Without filter.
                    m_objAccess.SelectSQL = "SELECT * FROM [tblReportCustomField]";
                }
            }

            // The default member of Fields, its first one, means "no ordering", so that field can
            // never be chosen as the sort column through OrderBy.
            if (m_eOrderBy != default(CReportCustomField.Fields))
            {
                //ORDER BY Clause
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is appended after the ORDER BY clause built above, and only when OrderBy is
            // set to a non-default field.
            if (m_blnOrderDesc && m_eOrderBy != default(CReportCustomField.Fields))
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
            }
        }

        /// <summary>
        ///     Specifies a filter where parameters are not needed. For instance "value is null"
        /// </summary>
        /// <param name="objField">Database field to compare.</param>
        /// <param name="objCompareMethod">Compare method.</param>
        public void AddFilter(CReportCustomField.Fields objField, FieldComparer objCompareMethod)
        {
            // An empty string goes through the string branch of the overload. For IsNull and
            // IsNotNull that value is not written into the filter.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        ///     Specifies a database field filter.
        /// </summary>
        /// <param name="objField">Database field to compare.</param>
        /// <param name="objCompareMethod">Compare method.</param>
        /// <param name="objValue">Value to compare with.</param>
        public void AddFilter(CReportCustomField.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            //Building compare value of the query.
            string strCompareValue;

            // The value's runtime type is checked, so a null objValue throws here. Types other
            // than int, DateTime and bool, such as long or decimal, fall through to the quoted,
            // encoded string branch.
            if (objValue.GetType() == typeof(int))
            {
                strCompareValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(System.DateTime))
            {
                strCompareValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // The text from GetBooleanString is inserted without quotes.
                strCompareValue = string.Format("{0}",   CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Only string-like values get LIKE wildcards. An int, DateTime or bool used with
                // StartsWith, EndsWith or Contains is compared without any % added.
                switch (objCompareMethod)
                {
                case FieldComparer.StartsWith:
                        // For example, "abc" with StartsWith becomes 'abc%', after the value has
                        // been passed through CEncoder.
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

            // A comparer not listed here adds no filter, but the query is still rebuilt.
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
            // Filters only ever accumulate. Nothing in this class removes one, and the new filter
            // takes effect at the next Reload.
            SetSelectSQL();
        }

        /// <summary>
        ///     Loads all records from database.
        /// </summary>
        public void Reload()
        {
            //Fetch records from database.
            m_objAccess.ExecuteSelect();

            //Clear old content.
            Clear();
            // The index must be cleared together with the list, because Add stores positions that
            // count from the start of the list.
            m_dicIndex.Clear();

            //Create a new instance of CReportCustomField.
            if (m_objAccess.RowCount > 0)
            {
                // The rows come from the access object's data table in query order, and row i
                // becomes list position i.
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CReportCustomField objSupportObject = new CReportCustomField();
                    objSupportObject.Load(m_objAccess.GetDataTable(), i);
                    Add(objSupportObject);
                }
            }
        }

        /// <summary>
        ///     Loads all records from DataTable.
        /// </summary>
        public void Reload(DataTable dt)
        {
            // The rows come from the supplied table, not from the query, so the filters and
            // ordering set on this list are not applied.
            Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CReportCustomField objSupportObject = new CReportCustomField();
                objSupportObject.Load(dt, i);
                Add(objSupportObject);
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
        ///     Returns a instance of the CReportCustomField whose ReportCustomFieldID equals iID. If iID is not found, a new instance of a CReportCustomField object is returned.
        /// </summary>
        public CReportCustomField Lookup(int iID)
        {
            // The key is the record ID, not a list position. A missing ID gives a new empty object
            // rather than null.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CReportCustomField();
        }

        /// <summary>
        ///     Adds the CReportCustomField objReportCustomField.
        /// </summary>
        public new void Add(CReportCustomField objReportCustomField)
        {
            // The item is appended first, so Count - 1 below is its position.
            base.Add(objReportCustomField);

            //To lookup for and delete items in constant time complexity we need an index list.
            if (!m_dicIndex.ContainsKey(objReportCustomField.ReportCustomFieldID))
            {
                // When IDs are duplicated, for example several new records sharing the same
                // unsaved ID, only the first is indexed, and Lookup returns that one.
                m_dicIndex.Add(objReportCustomField.ReportCustomFieldID, Count - 1);
            }
        }

        /// <summary>
        ///     Adds the specified  IEnumerable{CReportCustomField}.
        /// </summary>
        public new void AddRange(IEnumerable<CReportCustomField> collection)
        {
            // Each item goes through the Add override so the index stays in step. Calling
            // List.AddRange directly would leave the index stale.
            foreach (CReportCustomField item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        ///     Removes the  CReportCustomField with the specified ID from List and from database.
        /// </summary>
        public void Delete(int intReportCustomFieldID)
        {
            Remove(intReportCustomFieldID);
        }

        /// <summary>
        ///     Removes the  CReportCustomField with the specified ID from List and from database.
        /// </summary>
        public void Remove(int intReportCustomFieldID)
        {
            // Only the first item with a matching ID is removed.
            foreach (CReportCustomField item in this)
            {
                if (item.ReportCustomFieldID == intReportCustomFieldID)
                {
                    Remove(item);
                    // The break is needed because Remove changes the list being enumerated, and
                    // continuing the foreach would throw.
                    break;
                }
            }
        }

        /// <summary>
        ///     Removes the CReportCustomField objReportCustomField from List and from database.
        /// </summary>
        public new void Remove(CReportCustomField objReportCustomField)
        {
            // The database delete happens only if the item was actually in this list, and it is
            // matched by reference. An equal but separate object is not deleted.
            if (base.Remove(objReportCustomField))
            {
                //Rebuild the index, as the positions in the list have shifted.
                m_dicIndex.Clear();
                // Removing an item shifts every later position down by one, so the whole index is
                // rebuilt. This makes removal linear in the list length.
                for (int i = 0; i < Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].ReportCustomFieldID))
                    {
                        m_dicIndex.Add(this[i].ReportCustomFieldID, i);
                    }
                }

                // The record is deleted from the database after it has left the list. If Delete
                // throws, the list and the database no longer match.
                objReportCustomField.Delete();
            }
        }
    }
}
