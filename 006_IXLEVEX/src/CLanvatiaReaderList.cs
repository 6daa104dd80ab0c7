using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    ///     Collection class for CLanvatiaReader
    /// </summary>
    public class CLanvatiaReaderList : List<CLanvatiaReader>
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
        private CLanvatiaReader.Fields m_eOrderBy;

        /// <summary>
        ///     Decide to order the data table descending.
        /// </summary>
        private bool m_blnOrderDesc;

        /// <summary>
        ///     Gets or sets a Boolean value that indicates if we need to order descending.
        /// </summary>
        public bool OrderByDescending
        {
            // Setting this property only rebuilds the query text, and the change takes effect at
            // the next Reload.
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
        public CLanvatiaReader.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // The loaded items are not reordered until Reload runs again.
                SetSelectSQL();
            }
        }

        /// <summary>
        ///     Gets the DataTable containing the collection.
        /// </summary>
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CLanvatiaReaderList object.
        /// </summary>
        public CLanvatiaReaderList()
        {
            //Set the generated class for database interaction.
            m_objAccess = new CAccess();

            //Create filter list.
            m_strFilters = new List<string>();

            //Create a dictionary that contains the index in the list.
            m_dicIndex = new Dictionary<int, int>();

            //Build SELECT-query
            SetSelectSQL();

            //Load the records
            Reload();
        }

        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CLanvatiaReaderList object.
        /// </summary>
        /// <param name="blnReload">If set to <c>true</c> records will be fetched from database.</param>
        public CLanvatiaReaderList(bool blnReload)
        {
            //Set the generated class for database interaction.
            m_objAccess = new CAccess();

            //Create filter list.
            m_strFilters = new List<string>();

            //Create a dictionary that contains the index in the list.
            m_dicIndex = new Dictionary<int, int>();

            //Build SELECT-query
            SetSelectSQL();

            //Load the records
            if (blnReload)
            {
                // When blnReload is false, the list starts empty while the default query is ready
                // to use.
                Reload();
            }
        }

        /// <summary>
        ///     Constructor. Creates a newly initialized instance of a CLanvatiaReaderList object.
        /// </summary>
        /// <param name="strSelectSQL">SQL-select query that forms the collection.</param>
        public CLanvatiaReaderList(string strSelectSQL)
        {
            //Set the generated class for database interaction.
            m_objAccess = new CAccess();

            //Create filter list.
            m_strFilters = new List<string>();

            //Create a dictionary that contains the index in the list.
            m_dicIndex = new Dictionary<int, int>();

            //Set query-string
            m_objAccess.SelectSQL = strSelectSQL;

            //Load the records
            Reload();
        }


        /// <summary>
        ///     Returns the first record satisfied the condition. For use in Lambda expressions.
        /// </summary>
        /// <param name="selectQuery">Select query to fitting first or null.</param>
        public static CLanvatiaReader FirstOrNull(string selectQuery)
        {
            // This lookup has its own access object, so the list's query is left unchanged.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            // Only row zero is loaded, and further rows are ignored.
            if (objAccess.RowCount > 0)
            {
                CLanvatiaReader objDataRow = new CLanvatiaReader();
                objDataRow.Load(objAccess.GetDataTable(), 0);
                return objDataRow;
            }
            return null;
        }

        /// <summary>
        ///     Returns the first record satisfying the condition. If not found, initializing a new one. For use in Lambda expressions.
        /// </summary>
        /// <param name="selectQuery">Select query to find an instance of the object.</param>
        public static CLanvatiaReader FirstOrNew(string selectQuery)
        {
            // An empty new object is returned when nothing matches, never null.
            CLanvatiaReader objSupportObject = FirstOrNull(selectQuery);
            if (objSupportObject != null)
            {
                return objSupportObject;
            }
            return new CLanvatiaReader();
        }


        /// <summary>
        ///     Generates SQL-query based on filters and OrderBy settings.
        /// </summary>
        private void SetSelectSQL()
        {
            // Added filters are joined with AND. This class has no foreign-key filter, so without
            // filters the whole table is selected.
            if (m_strFilters.Count > 0)
            {
                string[] strFiltersArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFiltersArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaReader] WHERE " + string.Join(" AND ", strFiltersArray);
            }
            else
            {
                //Without filter.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaReader]";
            }

            // The first Fields member is the default and means "no ORDER BY".
            if (m_eOrderBy != default(CLanvatiaReader.Fields))
            {
                //ORDER BY Clause
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC goes after the ORDER BY column, so it is added only when OrderBy is set.
            if (m_blnOrderDesc && m_eOrderBy != default(CLanvatiaReader.Fields))
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
            }
        }

        /// <summary>
        ///     Specifies a filter where parameters are not needed. For instance "value is null"
        /// </summary>
        /// <param name="objField">Database field to compare.</param>
        /// <param name="objCompareMethod">Compare method.</param>
        public void AddFilter(CLanvatiaReader.Fields objField, FieldComparer objCompareMethod)
        {
            // An empty string is passed so that IsNull and IsNotNull can share the valued
            // overload.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        ///     Specifies a database field filter.
        /// </summary>
        /// <param name="objField">Database field to compare.</param>
        /// <param name="objCompareMethod">Compare method.</param>
        /// <param name="objValue">Value to compare with.</param>
        public void AddFilter(CLanvatiaReader.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            //Building compare value of the query.
            string strCompareValue;

            // A null objValue throws at GetType. Numeric types other than int are quoted as
            // strings.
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
                // Wildcards are added only in this string branch. For example, "x" with Contains
                // becomes '%x%' after encoding.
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

            // An unknown comparer adds nothing to the filter list.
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
            // The new filter applies only from the next Reload.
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
            // The index is reset with the list, because positions restart at zero.
            m_dicIndex.Clear();

            //Create a new instance of CLanvatiaReader.
            if (m_objAccess.RowCount > 0)
            {
                // Row i of the result becomes position i in the list.
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaReader objSupportObject = new CLanvatiaReader();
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
            // The list is filled from the given table. The filters and sort order of this instance
            // are not applied.
            Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaReader objSupportObject = new CLanvatiaReader();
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
        ///     Returns a instance of the CLanvatiaReader whose LanvatiaReaderID equals iID. If iID is not found, a new instance of a CLanvatiaReader object is returned.
        /// </summary>
        public CLanvatiaReader Lookup(int iID)
        {
            // A missing ID returns a new empty reader, not null.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CLanvatiaReader();
        }

        /// <summary>
        ///     Adds the CLanvatiaReader objLanvatiaReader.
        /// </summary>
        public new void Add(CLanvatiaReader objLanvatiaReader)
        {
            base.Add(objLanvatiaReader);

            //To lookup for and delete items in constant time complexity we need an index list.
            if (!m_dicIndex.ContainsKey(objLanvatiaReader.LanvatiaReaderID))
            {
                // With duplicate IDs, the earliest position wins.
                m_dicIndex.Add(objLanvatiaReader.LanvatiaReaderID, Count - 1);
            }
        }

        /// <summary>
        ///     Adds the specified  IEnumerable{CLanvatiaReader}.
        /// </summary>
        public new void AddRange(IEnumerable<CLanvatiaReader> collection)
        {
            // Each item is routed through Add so the ID index covers it.
            foreach (CLanvatiaReader item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        ///     Removes the  CLanvatiaReader with the specified ID from List and from database.
        /// </summary>
        public void Delete(int intLanvatiaReaderID)
        {
            Remove(intLanvatiaReaderID);
        }

        /// <summary>
        ///     Removes the  CLanvatiaReader with the specified ID from List and from database.
        /// </summary>
        public void Remove(int intLanvatiaReaderID)
        {
            // The first reader with a matching ID is removed.
            foreach (CLanvatiaReader item in this)
            {
                if (item.LanvatiaReaderID == intLanvatiaReaderID)
                {
                    Remove(item);
                    // The break is required, because the list was modified inside the foreach.
                    break;
                }
            }
        }

        /// <summary>
        ///     Removes the CLanvatiaReader objLanvatiaReader from List and from database.
        /// </summary>
        public new void Remove(CLanvatiaReader objLanvatiaReader)
        {
            // The item is matched by reference. Only an item found in the list is deleted from the
            // database.
            if (base.Remove(objLanvatiaReader))
            {
                //Rebuild the index, as the positions in the list have shifted.
                m_dicIndex.Clear();
                // The index is rebuilt after every removal because later positions shift down.
                for (int i = 0; i < Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaReaderID))
                    {
                        m_dicIndex.Add(this[i].LanvatiaReaderID, i);
                    }
                }

                // The database delete runs after the list removal, so a failure here leaves the
                // item gone from the list only.
                objLanvatiaReader.Delete();
            }
        }
    }
}
