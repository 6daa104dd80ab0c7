using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// A list of error records with an index from record ID to list position, filled from a SELECT
    /// built from filters, an ID constraint and an ordering.
    /// </summary>
    public class CLanvatiaEmployeeErrorList : List<CLanvatiaEmployeeError>
    {
        #region Fields
        private CAccess m_objAccess;

        private List<string> m_strFilters;
        private CLanvatiaEmployeeError.Fields m_eOrderBy;
        private bool m_blnOrderDesc;

        /// <summary>
        /// Maps a record ID to its position in the list; only the first record with a given ID is
        /// indexed.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        /// <summary>
        /// -1 means no ID constraint; this is only used when no filters have been added.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;
        /// <summary>
        /// The enum name, followed by "ID", becomes the column name in the WHERE clause, for
        /// example ErrorType becomes ErrorTypeID.
        /// </summary>
        public enum FilterBy
        {
            LanvatiaEmployee,
            ErrorType

        }
        #region Accessors / Modifyers
        /// <summary>
        /// Gets or sets whether records returned are organized from the greatest to the lowest in value
        /// </summary>
        /// <value></value>
        /// <returns>True if records returned are organized from the greatest to the lowest in value, False otherwise</returns>
        /// <remarks><para><strong>Since 1.0</strong></para></remarks>
        public bool OrderByDescending
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_blnOrderDesc;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                m_blnOrderDesc = value;
                // The SQL is rebuilt right away, but the list only changes on the next Reload.
                SetSelectSQL();
            }
        }

        /// <summary>
        /// Gets or sets which field is used to organized the retrieved records
        /// </summary>
        /// <value></value>
        /// <returns>The name of the field which is used to organized the retrieved records</returns>
        /// <remarks><para><strong>Since 1.0</strong></para></remarks>
        public CLanvatiaEmployeeError.Fields OrderBy
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_eOrderBy;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }
        /// <summary>
        /// Returns the ID constraint for the LanvatiaEmployeeError records to be loaded when using OO design, or -1 if there is no restrictions on ID
        /// </summary>
        /// <value></value>
        /// <returns>ID constraint for the LanvatiaEmployeeError records to be loaded when using OO design, or -1 if there is no restrictions on ID</returns>
        /// <remarks><para><strong>Since 1.0</strong></para></remarks>
        public int GetID
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_intID;
            }
        }
        /// <summary>
        /// Returns the foreign table that is used to restrict records to load for this recordset when using OO design
        /// </summary>
        /// <value></value>
        /// <returns>Foreign table that is used to restrict LanvatiaEmployeeError records to load for this recordset when using OO design</returns>
        /// <remarks><para><strong>Since 1.0</strong></para></remarks>
        public FilterBy GetFilterBy
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_eFilterBy;
            }
        }

        /// <summary>
        /// Returns the DataTable object being managed by the collection
        /// </summary>
        /// <value></value>
        /// <returns>The DataTable object the collection reference.</returns>
        /// <remarks><para><strong>Since 2.1</strong></para></remarks>
        public DataTable GetDataTable
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_objAccess.GetDataTable();
            }
        }
        #endregion
        #endregion
        #region Constructor and Destructor
        /// <summary>
        /// Creates a new instance of the CLanvatiaEmployeeErrorList class and loads its data entries from the source.
        /// </summary>
        /// <remarks>Using the default constructor will reload the whole record list in the source at once.<para><strong>Since 1.0</strong></para></remarks>
        public CLanvatiaEmployeeErrorList()
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // No ID constraint, so SetSelectSQL selects the whole table.
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Creates a new instance of the CLanvatiaEmployeeErrorList class and loads its data entries from the source if the given boolean is True.
        /// </summary>
        /// <remarks>Using this constructor will provide the default SelectSQL but will not reload on instantiation of the class.<para><strong>Since 1.0</strong></para></remarks>
        public CLanvatiaEmployeeErrorList(bool blnReload)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload)
                Reload();
        }

        /// <summary>
        /// Creates a new instance of the CLanvatiaEmployeeErrorList class and loads its data entries from the source using the given SelectSQL directive.
        /// </summary>
        /// <param name="strSelectSQL">SQL command for retrieving data list</param>
        /// <remarks>Using this constructor ensure that the List only load specific entries described in the select statement.<para><strong>Since 1.0</strong></para></remarks>
        public CLanvatiaEmployeeErrorList(string strSelectSQL)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // A custom SELECT is used as given; changing OrderBy, OrderByDescending or the filters
            // later replaces it with a generated query.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Creates a new instance of the CLanvatiaEmployeeErrorList class and loads its data entries from the source using the desired parameters.
        /// </summary>
        /// <param name="eFilterBy">Foreign table that is used to restrict LanvatiaEmployeeError records to load.</param>
        /// <param name="intID">ID number of the foreign table that restricts which LanvatiaEmployeeError records to load.</param>
        /// <remarks>Using this constructor will reload the list with only LanvatiaEmployeeError records matching the provided constraints<para><strong>Since 1.0</strong></para></remarks>
        public CLanvatiaEmployeeErrorList(FilterBy eFilterBy, int intID)
            : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Creates a new instance of a single LanvatiaEmployeeError object using the selectQuery.  This is used when an instance of a LanvatiaEmployeeError object is needed, and you don't want to create a CLanvatiaEmployeeErrorList object.  Useful in LINQ type queries. USE WITH CAUTION.  If there are more than 1 record in the selectQuery, only the first record will be returned if data exists.
        /// </summary>
        /// <param name="selectQuery">SQL command for retrieving data list</param>
        /// <remarks> Using this constructor, the recordset will only load the first record in the object.  Useful for linq and custom Selects<para><strong>Since 2.5</strong></para></remarks>
        public static CLanvatiaEmployeeError FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            // Only row 0 is read; any other rows returned by the query are ignored.
            if (objAccess.RowCount > 0)
            {
                CLanvatiaEmployeeError objLoadObject = new CLanvatiaEmployeeError();
                objLoadObject.Load(objAccess.GetDataTable(), 0);
                return objLoadObject;
            }
            return null;
        }

        /// <summary>
        /// Returns an empty record when the query finds nothing, so callers never receive null.
        /// </summary>
        public static CLanvatiaEmployeeError FirstOrNew(string selectQuery)
        {
            CLanvatiaEmployeeError objLoadObject = FirstOrNull(selectQuery);
            if (objLoadObject != null)
                return objLoadObject;
            return new CLanvatiaEmployeeError();
        }

        #endregion
        #region Sub-Routines and Function
        /// <summary>
        /// Updates SelectSQL based on the constraints for the records loaded.
        /// </summary>
        /// <remarks>Since 1.0</remarks>
        private void SetSelectSQL()
        {
            // Filters are joined with AND, together with the ID and FilterBy constraint when one
            // is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = @"SELECT * FROM [tblLanvatiaEmployeeError] WHERE " + (m_intID > -1 ? m_eFilterBy.ToString() + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else
            {
                // For example, LanvatiaEmployee with ID 5 gives "WHERE LanvatiaEmployeeID = 5".
                if (m_intID > -1)
                    m_objAccess.SelectSQL = @"SELECT * FROM [tblLanvatiaEmployeeError] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID + "";
                else
                    m_objAccess.SelectSQL = @"SELECT * FROM [tblLanvatiaEmployeeError]";
            }
            if (m_eOrderBy != CLanvatiaEmployeeError.Fields.None)
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
            // DESC is only added after an ORDER BY, because Fields.None adds no ordering.
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaEmployeeError.Fields.None)
                m_objAccess.SelectSQL += " DESC";
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaEmployeeError.Fields objField, FieldComparer objCompareMethod)
        {
            // An empty string is passed because the comparison needs no value, as with IsNull or
            // IsNotNull.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaEmployeeError.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strFormattedValue;
            // Types are matched exactly, so long, decimal and double values fall through to the
            // quoted-string branch.
            if (objValue.GetType() == typeof(int))
            {
                strFormattedValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strFormattedValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strFormattedValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // LIKE wildcards are added here so the value is encoded before the % characters
                // are put around it.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strFormattedValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strFormattedValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strFormattedValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strFormattedValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            // Filters are ANDed together in the order they were added; a comparer not listed here
            // adds no filter.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strFormattedValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strFormattedValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strFormattedValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strFormattedValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strFormattedValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strFormattedValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strFormattedValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strFormattedValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strFormattedValue);
                    break;
            }
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void Reload()
        {
            // The query runs before the list is cleared, so the old contents remain if
            // ExecuteSelect throws.
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();
            // An empty result leaves the list and its index empty.
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaEmployeeError objLoadObject = new CLanvatiaEmployeeError();
                    objLoadObject.Load(m_objAccess.GetDataTable(), i);
                    Add(objLoadObject);
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaEmployeeError objLoadObject = new CLanvatiaEmployeeError();
                objLoadObject.Load(dt, i);
                Add(objLoadObject);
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
        /// Gets a CLanvatiaEmployeeError object with its give ID if it exists in the list
        /// </summary>
        /// <param name="iID">ID value of the LanvatiaEmployeeError object to retrieve</param>
        /// <remarks><para><strong>Since 2.0</strong></para></remarks>
        public CLanvatiaEmployeeError Lookup(int iID)
        {
            // An ID that is not found gives a new empty record instead of null.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CLanvatiaEmployeeError();
            }
        }

        /// <summary>
        /// Hides List.Add so the index stays in step; a duplicate ID is added to the list but
        /// Lookup still finds the first one.
        /// </summary>
        public void Add(CLanvatiaEmployeeError objLanvatiaEmployeeError)
        {
            base.Add(objLanvatiaEmployeeError);
            if (!m_dicIndex.ContainsKey(objLanvatiaEmployeeError.LanvatiaEmployeeErrorID))
            {
                m_dicIndex.Add(objLanvatiaEmployeeError.LanvatiaEmployeeErrorID, this.Count - 1);
            }
        }
        
		/// <summary>
		/// Each item goes through Add, one at a time, so every item is indexed.
		/// </summary>
		public void AddRange(IEnumerable<CLanvatiaEmployeeError> collection)
        {
            foreach (CLanvatiaEmployeeError item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Provides an alternate way of deleting an element from the list by providing it's ID
        /// </summary>
        /// <param name="intLanvatiaEmployeeErrorID">ID number of the LanvatiaEmployeeError object to remove from the list</param>
        /// <remarks>Since 1.0</remarks>
        public void Delete(int intLanvatiaEmployeeErrorID)
        {
            Remove(intLanvatiaEmployeeErrorID);
        }

        /// <summary>
        /// Removes a CLanvatiaEmployeeError object from this list based on it's ID.
        /// </summary>
        /// <param name="intLanvatiaEmployeeErrorID">ID number of the LanvatiaEmployeeError object to remove from the list</param>
        /// <remarks>Since 1.0</remarks>
        public void Remove(int intLanvatiaEmployeeErrorID)
        {
            // Works on a copy because removing items changes the list being looped over; every
            // record with this ID is removed.
            foreach (CLanvatiaEmployeeError obj in new List<CLanvatiaEmployeeError>(this))
            {
                if (obj.LanvatiaEmployeeErrorID == intLanvatiaEmployeeErrorID)
                {
                    this.Remove(obj);
                }
            }
        }

        /// <summary>
        /// Removes a CLanvatiaEmployeeError object from this list.
        /// </summary>
        /// <param name="objLanvatiaEmployeeError">The CLanvatiaEmployeeError to remove.</param>
        /// <remarks><para>Please note that it will also DELETE the entry from the database if it existed.<para><strong>Since 1.0</strong></para></para></remarks>
        public new void Remove(CLanvatiaEmployeeError objLanvatiaEmployeeError)
        {
            // Positions shift after a removal, so the whole index is rebuilt; Delete is only
            // called if the item was actually in the list.
            if (base.Remove(objLanvatiaEmployeeError))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaEmployeeErrorID))
                        m_dicIndex.Add(this[i].LanvatiaEmployeeErrorID, i);
                }
                // Also removes the record from the database, not just from the list.
                objLanvatiaEmployeeError.Delete();
            }
        }
        #endregion
    }
}
