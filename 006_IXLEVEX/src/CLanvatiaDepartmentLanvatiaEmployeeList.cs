using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    ///     Collection class for CLanvatiaDepartmentLanvatiaEmployee
    /// </summary>
    public class CLanvatiaDepartmentLanvatiaEmployeeList : List<CLanvatiaDepartmentLanvatiaEmployee>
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
        private CLanvatiaDepartmentLanvatiaEmployee.Fields m_eOrderBy;

        /// <summary>
        ///     Decide to order the data table descending.
        /// </summary>
        private bool m_blnOrderDesc;

        /// <summary>
        ///     Gets or sets a Boolean value that indicates if we need to order descending.
        /// </summary>
        public bool OrderByDescending
        {
            // The setter rebuilds the SQL only, and data reloads on Reload.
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
        public CLanvatiaDepartmentLanvatiaEmployee.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // Setting this does not reorder the current items.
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
        private FilterBy m_eFilterBy = FilterBy.LanvatiaDepartment;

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
            /// Each member name, with "ID" appended, names a column of
            /// tblLanvatiaDepartmentLanvatiaEmployee. For example, LanvatiaEmployee becomes
            /// LanvatiaEmployeeID.
            /// </summary>
            LanvatiaDepartment, LanvatiaEmployee
        }


        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CLanvatiaDepartmentLanvatiaEmployeeList object.
        /// </summary>
        public CLanvatiaDepartmentLanvatiaEmployeeList()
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
        ///     Constructor. Creates a newly initialized instance of a CLanvatiaDepartmentLanvatiaEmployeeList object.
        /// </summary>
        /// <param name="blnReload">If set to <c>true</c> records will be fetched from database.</param>
        public CLanvatiaDepartmentLanvatiaEmployeeList(bool blnReload)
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
                // With false, the list is empty until Reload is called.
                Reload();
            }
        }

        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CLanvatiaDepartmentLanvatiaEmployeeList object.
        /// </summary>
        /// <param name="strSelectSQL">SQL-select query that forms the collection.</param>
        public CLanvatiaDepartmentLanvatiaEmployeeList(string strSelectSQL)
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
        ///     Constructor. Creates a newly initialized instance of a CLanvatiaDepartmentLanvatiaEmployeeList object.
        /// </summary>
        /// <param name="eFilterBy">Field to filter the collection by.</param>
        /// <param name="intID">Primary key of FK.</param>
        public CLanvatiaDepartmentLanvatiaEmployeeList(FilterBy eFilterBy, int intID)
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
        public static CLanvatiaDepartmentLanvatiaEmployee FirstOrNull(string selectQuery)
        {
            // A separate access object is used, so no list's query or contents change.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            // Only the first returned row is used.
            if (objAccess.RowCount > 0)
            {
                CLanvatiaDepartmentLanvatiaEmployee objDataRow = new CLanvatiaDepartmentLanvatiaEmployee();
                objDataRow.Load(objAccess.GetDataTable(), 0);
                return objDataRow;
            }
            return null;
        }

        /// <summary>
        ///     Returns the first record satisfying the condition. If not found, initializing a new one. For use in Lambda expressions.
        /// </summary>
        /// <param name="selectQuery">Select query to find an instance of the object.</param>
        public static CLanvatiaDepartmentLanvatiaEmployee FirstOrNew(string selectQuery)
        {
            // A new empty link object is returned when the query finds nothing.
            CLanvatiaDepartmentLanvatiaEmployee objSupportObject = FirstOrNull(selectQuery);
            if (objSupportObject != null)
            {
                return objSupportObject;
            }
            return new CLanvatiaDepartmentLanvatiaEmployee();
        }


        /// <summary>
        ///     Generates SQL-query based on filters and OrderBy settings.
        /// </summary>
        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the department or employee key from
            // the constructor when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFiltersArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFiltersArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaDepartmentLanvatiaEmployee] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFiltersArray);
            }
            else
            {
                //In case a FK-ID is specified.
                if (m_intID > -1)
                {
                    //Filtering by
                    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaDepartmentLanvatiaEmployee] WHERE " + m_eFilterBy + "ID = " + m_intID;
                }
                else
                {
                    //Without filter.
                    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaDepartmentLanvatiaEmployee]";
                }
            }

            // The default Fields member stands for "no ordering" and cannot be used as a sort
            // column.
            if (m_eOrderBy != default(CLanvatiaDepartmentLanvatiaEmployee.Fields))
            {
                //ORDER BY Clause
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC only makes sense after the ORDER BY added above.
            if (m_blnOrderDesc && m_eOrderBy != default(CLanvatiaDepartmentLanvatiaEmployee.Fields))
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
            }
        }

        /// <summary>
        ///     Specifies a filter where parameters are not needed. For instance "value is null"
        /// </summary>
        /// <param name="objField">Database field to compare.</param>
        /// <param name="objCompareMethod">Compare method.</param>
        public void AddFilter(CLanvatiaDepartmentLanvatiaEmployee.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string is a placeholder value. For IsNull and IsNotNull it never reaches
            // the SQL.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        ///     Specifies a database field filter.
        /// </summary>
        /// <param name="objField">Database field to compare.</param>
        /// <param name="objCompareMethod">Compare method.</param>
        /// <param name="objValue">Value to compare with.</param>
        public void AddFilter(CLanvatiaDepartmentLanvatiaEmployee.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            //Building compare value of the query.
            string strCompareValue;

            // A null value throws here. Only exact int, DateTime and bool types escape the
            // quoted-string branch.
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
                // The boolean text is inserted without quotes.
                strCompareValue = string.Format("{0}",   CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Wildcards apply only to string-like values. A numeric value with Contains is
                // compared as written.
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

            // A comparer without a case leaves the filter list unchanged.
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
            // Filters accumulate and are used at the next Reload.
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
            // Clearing the index together with the list keeps the stored positions valid.
            m_dicIndex.Clear();

            //Create a new instance of CLanvatiaDepartmentLanvatiaEmployee.
            if (m_objAccess.RowCount > 0)
            {
                // The list order follows the query result order.
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaDepartmentLanvatiaEmployee objSupportObject = new CLanvatiaDepartmentLanvatiaEmployee();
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
            // The rows come from the given table, bypassing the query and foreign-key settings.
            Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaDepartmentLanvatiaEmployee objSupportObject = new CLanvatiaDepartmentLanvatiaEmployee();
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
        ///     Returns a instance of the CLanvatiaDepartmentLanvatiaEmployee whose LanvatiaDepartmentLanvatiaEmployeeID equals iID. If iID is not found, a new instance of a CLanvatiaDepartmentLanvatiaEmployee object is returned.
        /// </summary>
        public CLanvatiaDepartmentLanvatiaEmployee Lookup(int iID)
        {
            // The lookup is by the link's own ID, and an unknown ID gives a new empty object.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CLanvatiaDepartmentLanvatiaEmployee();
        }

        /// <summary>
        ///     Adds the CLanvatiaDepartmentLanvatiaEmployee objLanvatiaDepartmentLanvatiaEmployee.
        /// </summary>
        public new void Add(CLanvatiaDepartmentLanvatiaEmployee objLanvatiaDepartmentLanvatiaEmployee)
        {
            // The item is appended before indexing, so Count - 1 is its position.
            base.Add(objLanvatiaDepartmentLanvatiaEmployee);

            //To lookup for and delete items in constant time complexity we need an index list.
            if (!m_dicIndex.ContainsKey(objLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentLanvatiaEmployeeID))
            {
                // Duplicate IDs keep the first position, so later duplicates cannot be found
                // through Lookup.
                m_dicIndex.Add(objLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentLanvatiaEmployeeID, Count - 1);
            }
        }

        /// <summary>
        ///     Adds the specified  IEnumerable{CLanvatiaDepartmentLanvatiaEmployee}.
        /// </summary>
        public new void AddRange(IEnumerable<CLanvatiaDepartmentLanvatiaEmployee> collection)
        {
            // The Add override is used so each item is also indexed.
            foreach (CLanvatiaDepartmentLanvatiaEmployee item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        ///     Removes the  CLanvatiaDepartmentLanvatiaEmployee with the specified ID from List and from database.
        /// </summary>
        public void Delete(int intLanvatiaDepartmentLanvatiaEmployeeID)
        {
            Remove(intLanvatiaDepartmentLanvatiaEmployeeID);
        }

        /// <summary>
        ///     Removes the  CLanvatiaDepartmentLanvatiaEmployee with the specified ID from List and from database.
        /// </summary>
        public void Remove(int intLanvatiaDepartmentLanvatiaEmployeeID)
        {
            // Only the first link with the ID is removed.
            foreach (CLanvatiaDepartmentLanvatiaEmployee item in this)
            {
                if (item.LanvatiaDepartmentLanvatiaEmployeeID == intLanvatiaDepartmentLanvatiaEmployeeID)
                {
                    Remove(item);
                    // The loop must stop after removing the item, since the enumerator becomes
                    // invalid.
                    break;
                }
            }
        }

        /// <summary>
        ///     Removes the CLanvatiaDepartmentLanvatiaEmployee objLanvatiaDepartmentLanvatiaEmployee from List and from database.
        /// </summary>
        public new void Remove(CLanvatiaDepartmentLanvatiaEmployee objLanvatiaDepartmentLanvatiaEmployee)
        {
            // The item is matched by reference. Nothing is deleted from the database unless the
            // object was in the list.
            if (base.Remove(objLanvatiaDepartmentLanvatiaEmployee))
            {
                //Rebuild the index, as the positions in the list have shifted.
                m_dicIndex.Clear();
                // The index is rebuilt because every later item moved down one position.
                for (int i = 0; i < Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaDepartmentLanvatiaEmployeeID))
                    {
                        m_dicIndex.Add(this[i].LanvatiaDepartmentLanvatiaEmployeeID, i);
                    }
                }

                // The database row is deleted only after the in-memory removal succeeded.
                objLanvatiaDepartmentLanvatiaEmployee.Delete();
            }
        }
    }
}
