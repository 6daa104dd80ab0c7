namespace IXLEVEX {
    using System;
    using System.Data;
    using System.Collections.Generic;

    /// <summary>
    /// A list of CUserReportColumn objects.
    /// </summary>
    public class CUserReportColumnList : List<CUserReportColumn> {
        #region Private Variables
        /// <summary>
        /// A single CAccess holds both the current SELECT statement and the last result set.
        /// </summary>
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CUserReportColumn.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private Dictionary<int, int> m_dicIndex;
        private int m_intID;
        private FilterBy m_eFilterBy;
        #endregion

        #region Public Properties
        /// <summary>
        /// Return the results in descending order when set.
        /// </summary>
        /// <returns>Boolean</returns>
        public bool OrderByDescending {
            get { return m_blnOrderDesc; }
            // This only rebuilds the SELECT text. Reload() must be called for the list contents to
            // change.
            set {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }
        /// <summary>
        /// Return the results in sorted order depending on a CUserReportColumn.Fields value.
        /// </summary>
        /// <returns>CUserReportColumn.Fields</returns>
        public CUserReportColumn.Fields OrderBy {
            get { return m_eOrderBy; }
            // This only rebuilds the SELECT text. The enum name is used as the column name in
            // ORDER BY, so each Fields name must match its column.
            set {
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }
        /// <summary>
        /// Return the targeted ID in which the objects are filtered upon.
        /// </summary>
        public int GetID {
            get { return m_intID; }
        }
        /// <summary>
        /// Return the CUserReportColumnList.FilterBy value which dictates the type of object
        /// which the objects are filtered upon.
        /// </summary>
        public FilterBy GetFilterBy {
            get { return m_eFilterBy; }
        }
        /// <summary>
        /// Return the associated DataTable contained within the CAccess object.
        /// </summary>
        public DataTable GetDataTable {
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion

        #region Constructors

        public CUserReportColumnList() {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // -1 means "no parent filter". It is below every ID accepted by SetSelectSQL, so 0
            // still counts as a real filter value.
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        public CUserReportColumnList(bool blnReload) {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            // Passing false leaves the list empty until Reload() is called, so filters and
            // ordering can be set first.
            if (blnReload) Reload();
        }

        /// <summary>
        /// Loads the CUserReportColumnList object using the specified select statement.
        /// </summary>
        /// <param name="strSelectSQL">An expression, which represents the SELECT statement to load a CUserReportColumnList object.</param>
        public CUserReportColumnList(string strSelectSQL) {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // The statement is used as given. Any later change to OrderBy, OrderByDescending or
            // the filters calls SetSelectSQL, which replaces it.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Loads the CUserReportColumnList object using the specified filter.
        /// <example>Usage:  CUserReportColumnList objUserReportColumns = new CUserReportColumnList(CUserReportColumnList.FilterBy.UserReportSetup, intUserReportSetupID);</example>
        /// </summary>
        /// <param name="eFilterBy">One of the FilterBy enum objects, represents filtering by a certain parent table.</param>
        /// <param name="intID">The parent primary key to filter by.</param>
        public CUserReportColumnList(CUserReportColumnList.FilterBy eFilterBy, int intID) {
            /* Initialize default values */
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            /* Load object */
            SetSelectSQL();
            // Loads immediately. For example, FilterBy.UserReportSetup with 5 selects rows WHERE
            // UserReportSetupID = 5.
            Reload();
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// Only the first returned row is used. The result is null when the query returns no rows.
        /// </summary>
        public static CUserReportColumn FirstOrNull(string selectQuery) {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);

            if (access.RowCount > 0) {
                CUserReportColumn dbLoader = new CUserReportColumn();
                dbLoader.Load(access.GetDataTable(), 0);

                return dbLoader;
            }

            return null;
        }
        /// <summary>
        /// Never returns null. An empty CUserReportColumn stands in when no row matches.
        /// </summary>
        public static CUserReportColumn FirstOrNew(string selectQuery) {
            var result = FirstOrNull(selectQuery);
            if (result != null) {
                return result;
            }
            else {
                return new CUserReportColumn();
            }
        }
        #endregion

        #region Event Methods
        private void SetSelectSQL() {
            /* Build the appropriate SelectSQL */
            if (m_strFilters.Count > 0) {
                string[] strValue = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strValue);

                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportColumn] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strValue);
            }
            else if (m_intID > -1) {
                // The enum member's name plus "ID" forms the column name, so FilterBy names must
                // match the parent key columns.
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportColumn] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else {
                m_objAccess.SelectSQL = "SELECT * FROM [tblUserReportColumn]";
            }

            /* Sort the result in ascending/descending order if specified */
            if (m_eOrderBy != CUserReportColumn.Fields.None) {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CUserReportColumn.Fields.None) {
                m_objAccess.SelectSQL += " DESC";
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds an additional filter to the list of objects using.
        /// Invokes SetSelectSQL() to append the SELECT statement if already specified.
        /// </summary>
        /// <param name="objField">CUserReportColumn.Fields enum, represents the column to filter upon.</param>
        /// <param name="objCompareMethod">FieldComparer enum, represents the method to filter the objects upon.</param>
        public void AddFilter(CUserReportColumn.Fields objField, FieldComparer objCompareMethod) {
            // The empty string is typed as a string, so it takes the quoted-text path, for example
            // '' for Equal. The value is not used by IsNull or IsNotNull.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adds an additional filter to the list of objects using and a value
        /// to filter upon.
        /// Invokes SetSelectSQL() to append the SELECT statement if already specified.
        /// </summary>
        /// <param name="objField">CUserReportColumn.Fields enum, represents the column to filter upon.</param>
        /// <param name="objCompareMethod">FieldComparer enum, represents the method to filter the objects upon.</param>
        /// <param name="objValue">A value always converted to a string to filter the objects upon.</param>
        public void AddFilter(CUserReportColumn.Fields objField, FieldComparer objCompareMethod, object objValue) {
            // objValue must not be null, because its runtime type is inspected directly.
            string tempValue;

            /* Determine if is integer value */
            if (objValue.GetType() == typeof(int)) {
                tempValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime)) {
                tempValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool)) {
                tempValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else {
                /* Initialize default values */
                switch (objCompareMethod) {
                    case FieldComparer.StartsWith:
                        // Text is encoded before quoting. "abc" becomes '%abc%' for Contains,
                        // 'abc%' for StartsWith and '%abc' for EndsWith.
                        tempValue = String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        tempValue = String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        tempValue = String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        tempValue = String.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            /* Determine string method */
            switch (objCompareMethod) {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + tempValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + tempValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + tempValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + tempValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + tempValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + tempValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + tempValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + tempValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + tempValue);
                    break;
            }

            SetSelectSQL();
        }

        /// <summary>
        /// Clears the list and loads CUserReportColumns from an already initialized CAccess object.
        /// This method is useful reusing a object without invoking the object's deconstructor.
        /// Invokes the CAccess.ExecuteSelect() method to initialize the CAccess object.
        /// </summary>
        public void Reload() {
            // The query runs before the list is cleared, and items are added through this class's
            // Add so the lookup index is rebuilt with them.
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();

            /* Create the objects and assign their index */
            if (m_objAccess.RowCount > 0) {
                for (int i = 0; i < m_objAccess.RowCount; i++) {
                    /* Create the draw object */
                    CUserReportColumn objUserReportColumn = new CUserReportColumn();
                    objUserReportColumn.Load(m_objAccess.GetDataTable(), i);

                    /* Add the item */
                    Add(objUserReportColumn);
                }
            }
        }

        /// <summary>
        /// Clears the list and loads CUserReportColumns from an already initialized DataTable.
        /// This method is useful reusing a object without invoking the object's deconstructor.
        /// </summary>
        public void Reload(DataTable dt) {
            // Only the list changes here. The CAccess result set and GetDataTable still reflect
            // the last ExecuteSelect.
            Clear();
            m_dicIndex.Clear();

            /* Create the objects and assign their index */
            for (int i = 0; i < dt.Rows.Count; i++) {
                /* Create the draw object */
                CUserReportColumn objUserReportColumn = new CUserReportColumn();
                objUserReportColumn.Load(dt, i);

                /* Add the item */
                Add(objUserReportColumn);
            }
        }

        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear() {
            base.Clear();
            m_dicIndex.Clear();
        }

        /// <summary>
        /// Performs quicker object lookups within the list using a Dictionary<int,int> object to store the index
        /// relative the the object's primary key. The Add and Reload methods will update the internal
        /// Dictionary<int,int> object automatically.
        /// </summary>
        /// <returns>CUserReportColumn object</returns>
        public CUserReportColumn Lookup(int iID) {
            // A missing key returns a new empty object instead of null.
            if (m_dicIndex.ContainsKey(iID)) {
                return this[m_dicIndex[iID]];
            }
            else {
                return new CUserReportColumn();
            }
        }

        /// <summary>
        /// Adds a new object to the CUserReportColumnList object.
        /// </summary>
        public void Add(CUserReportColumn objUserReportColumn) {
            // This hides List.Add rather than overriding it. Items added through a
            // List<CUserReportColumn> reference skip the index.
            base.Add(objUserReportColumn);
            // When IDs repeat, the first occurrence stays indexed. For example, two items with ID
            // 0 both appear in the list, but Lookup(0) returns the first.
            if (!m_dicIndex.ContainsKey(objUserReportColumn.UserReportColumnID)) {
                m_dicIndex.Add(objUserReportColumn.UserReportColumnID, Count - 1);
            }
        }

        public void AddRange(IEnumerable<CUserReportColumn> collection) {
            foreach (var item in collection) Add(item);
        }

        /// <summary>
        /// Deletes all objects with the given primary key from the CUserReportColumnList object
        /// and from the database.
        /// </summary>
        /// <param name="intUserReportColumnID">The primary key value.</param>
        public void Delete(int intUserReportColumnID) {
            Remove(intUserReportColumnID);
        }

        /// <summary>
        /// Deletes all objects with the given primary key from the CUserReportColumnList object
        /// and from the database.
        /// </summary>
        /// <param name="intUserReportColumnID">The primary key value.</param>
        public void Remove(int intUserReportColumnID) {
            // Iterating over a copy lets items be removed inside the loop without invalidating the
            // enumerator. Every item with a matching ID is removed.
            foreach (CUserReportColumn reg in ToArray()) {
                if (reg.UserReportColumnID == intUserReportColumnID) {
                    Remove(reg);
                }
            }
        }

        /// <summary>
        /// Removes the object from the CUserReportColumnList object.
        /// Invokes the individual CUserReportColumn object's Delete() method which verrifies a valid
        /// database connection and committ's the deletion to the database.
        /// </summary>
        public void Remove(CUserReportColumn objUserReportColumn) {
            // The database delete runs only when the object was actually in this list.
            if (base.Remove(objUserReportColumn)) {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++) {
                    if (!m_dicIndex.ContainsKey(this[i].UserReportColumnID)) {
                        m_dicIndex.Add(this[i].UserReportColumnID, i);
                    }
                }
                objUserReportColumn.Delete();
            }
        }
        #endregion

        #region Data
        /// <summary>
        /// Determines the foreign key within the filtering tables.
        /// </summary>
        public enum FilterBy {
            UserReportSetup,
        }
        #endregion
    }
}
