#region Imports
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections.Generic;
#endregion

namespace IXLEVEX
{
    /// <summary>
    /// This class is a list of CLanvatiaFileTypeSection object
    /// </summary>
    public class CLanvatiaFileTypeSectionList : List<CLanvatiaFileTypeSection>
    {
        #region Fields
        #region Private fields
        /// <summary>
        /// Access object
        /// </summary>
        private CAccess m_objAccess = new CAccess();
        /// <summary>
        /// Filter object
        /// </summary>
        private List<string> m_strFilters = new List<string>();
        /// <summary>
        /// Member to track the sort order
        /// </summary>
        private CLanvatiaFileTypeSection.Fields m_eOrderBy;
        /// <summary>
        /// Member to track the sort order
        /// </summary>
        private Boolean m_blnOrderDesc;
        /// <summary>
        /// Dictionary to keep the list of objects and its index values
        /// </summary>
        private Dictionary<Int32, Int32> m_dicIndex = new Dictionary<Int32, Int32>();
        #endregion Private fields
        #endregion Fields
        #region Properties
        /// <summary>
        /// Get or set the order by descending value
        /// </summary>
        [DebuggerNonUserCode()]
        public Boolean OrderByDescending
        {
            set
            {
                m_blnOrderDesc = value;
                // The query is rebuilt at once, but the list content only changes on the next
                // Reload().
                SetSelectSQL();
            }
            get
            {
                return m_blnOrderDesc;
            }
        }
        /// <summary>
        /// Get or set the order by
        /// </summary>
        [DebuggerNonUserCode()]
        public CLanvatiaFileTypeSection.Fields OrderBy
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
        /// <summary>
        /// Provide the data table
        /// </summary>
        [DebuggerNonUserCode()]
        public DataTable GetDataTable
        {
            get
            {
                // Returns the table from the last select, not a fresh query.
                return m_objAccess.GetDataTable();
            }
        }
        #endregion Properties
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public CLanvatiaFileTypeSectionList()
        {
            SetSelectSQL();
            Reload();
        }

        public CLanvatiaFileTypeSectionList(bool blnReload)
        {
            SetSelectSQL();
            if (blnReload)
            {
                this.Reload();
            }
        }
        /// <summary>
        /// String constructor
        /// </summary>
        public CLanvatiaFileTypeSectionList(string strSelectSQL)
        {
            // A custom SQL string replaces the generated query. A later OrderBy, OrderByDescending
            // or AddFilter call rebuilds the query and discards this string.
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }
        #endregion Constructors
        #region Methods
        #region Static methods
        /// <summary>
        /// Method to get first list item
        /// </summary>
        public static CLanvatiaFileTypeSection FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            // Only the first row is used. Any further rows from the query are ignored.
            if (objAccess.RowCount > 0)
            {
                CLanvatiaFileTypeSection obj = new CLanvatiaFileTypeSection();
                obj.Load(objAccess.GetDataTable(), 0);
                return obj;
            }

            return null;
        }
        /// <summary>
        /// Method to get first list item
        /// </summary>
        public static CLanvatiaFileTypeSection FirstOrNew(string selectQuery)
        {
            // Never returns null. A miss gives a new unsaved entity, so callers cannot tell a miss
            // from a blank record without checking its ID.
            CLanvatiaFileTypeSection obj = CLanvatiaFileTypeSectionList.FirstOrNull(selectQuery);
            if (obj != null)
            {
                return obj;
            }

            return new CLanvatiaFileTypeSection();
        }
        #endregion
        #region Private methods
        private void SetSelectSQL()
        {
            // Build filter if there's any
            if (m_strFilters.Count > 0)
            {
                string[] arrString = new string[m_strFilters.Count];
                m_strFilters.CopyTo(arrString);
                // Filters are always joined with AND. There is no way to express OR through this
                // list.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileTypeSection] WHERE " + String.Join(" AND ", arrString);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileTypeSection]";
            }

            // Set sort order
            if (m_eOrderBy != CLanvatiaFileTypeSection.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY " + "[" + m_eOrderBy + "]";
            }
            // DESC is added only when an ORDER BY was set, so OrderByDescending needs an OrderBy
            // other than None to take effect.
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaFileTypeSection.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Method to add filter
        /// </summary>
        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaFileTypeSection.Fields objField, FieldComparer objCompareMethod)
        {
            // Overload for Null values only
            AddFilter(objField, objCompareMethod, "");

            // Build filter
            SetSelectSQL();
        }
        /// <summary>
        /// Method to add filter
        /// </summary>
        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaFileTypeSection.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            // Get format
            string formattedStringValue;
            // The value must not be null, because GetType() is called on it. Int32, DateTime and
            // Boolean get a type-specific literal. Everything else is quoted as text after
            // CEncoder.Encode.
            if (objValue.GetType() == typeof(Int32))
            {
                formattedStringValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                formattedStringValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(Boolean))
            {
                formattedStringValue = String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
            }
            else
            {
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        // The % wildcard is added outside the encoded value, so only the given
                        // text goes through Encode.
                        formattedStringValue = String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        formattedStringValue = String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        formattedStringValue = String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        formattedStringValue = String.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }

            }
            // Set SQL condition
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    // The column name comes from the enum name and is written without brackets,
                    // unlike ORDER BY.
                    m_strFilters.Add(objField + " = " + formattedStringValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + formattedStringValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + formattedStringValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + formattedStringValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + formattedStringValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + formattedStringValue);
                    break;
                // IsNull and IsNotNull ignore the value. The one-parameter overload passes an
                // empty string only so the formatting step still runs.
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + formattedStringValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + formattedStringValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + formattedStringValue);
                    break;
            }
            // Build filter
            SetSelectSQL();
        }
        /// <summary>
        /// Method to reload from database
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload()
        {
            // Execute select
            m_objAccess.ExecuteSelect();

            // Clear list
            this.Clear();

            // Clear index
            m_dicIndex.Clear();

            // Load each row to a collection object
            if (m_objAccess.RowCount > 0)
            {
                // Each row goes through the overridden Add, so the ID index is rebuilt along with
                // the list.
                for (Int32 intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    // Initiate object
                    CLanvatiaFileTypeSection objLanvatiaFileTypeSection = new CLanvatiaFileTypeSection();

                    // Read values
                    objLanvatiaFileTypeSection.Load(m_objAccess.GetDataTable(), intIndex);

                    // Add to list
                    Add(objLanvatiaFileTypeSection);
                }
            }
        }
        /// <summary>
        /// Method to reload from a datatable
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {
            // Clear list
            this.Clear();

            // Clear index
            m_dicIndex.Clear();

            // Load each row to a collection object
            for (Int32 intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                // Initiate object
                CLanvatiaFileTypeSection objLanvatiaFileTypeSection = new CLanvatiaFileTypeSection();

                // Read values
                objLanvatiaFileTypeSection.Load(dt, intIndex);

                // Add to list
                Add(objLanvatiaFileTypeSection);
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
        /// Lookup from object ID
        /// </summary>
        public CLanvatiaFileTypeSection Lookup(int iID)
        {
            // An unknown ID returns a new empty entity, not null.
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }

            return new CLanvatiaFileTypeSection();
        }

        /// <summary>
        /// Add object to current list
        /// </summary>
        public new void Add(CLanvatiaFileTypeSection objLanvatiaFileTypeSection)
        {
            base.Add(objLanvatiaFileTypeSection);

            // Add index
            if (!m_dicIndex.ContainsKey(objLanvatiaFileTypeSection.LanvatiaFileTypeSectionID))
            {
                m_dicIndex.Add(objLanvatiaFileTypeSection.LanvatiaFileTypeSectionID, this.Count - 1);
            }
        }
        /// <summary>
        /// Add a number of objects to current list
        /// </summary>
        public void AddRange(IEnumerable<CLanvatiaFileTypeSection> collection)
        {
            foreach (CLanvatiaFileTypeSection objLanvatiaFileTypeSection in collection)
            {
                Add(objLanvatiaFileTypeSection);
            }
        }
        /// <summary>
        /// Delete an object from db and current list
        /// </summary>
        public void Delete(int intLanvatiaFileTypeSectionID)
        {
            Remove(intLanvatiaFileTypeSectionID);
        }
        /// <summary>
        /// Remove an object from db and current list
        /// </summary>
        public void Remove(int intLanvatiaFileTypeSectionID)
        {
            // Iterates over a snapshot because Remove changes the list. Every entry with a
            // matching ID is removed and deleted.
            foreach (CLanvatiaFileTypeSection objLanvatiaFileTypeSection in this.ToArray())
            {
                if (objLanvatiaFileTypeSection.LanvatiaFileTypeSectionID == intLanvatiaFileTypeSectionID)
                {
                    Remove(objLanvatiaFileTypeSection);
                }
            }
        }
        /// <summary>
        /// Remove an object from db and current list
        /// </summary>
        public new void Remove(CLanvatiaFileTypeSection objLanvatiaFileTypeSection)
        {
            // Positions after the removed item shift down, so the whole index is rebuilt.
            if (base.Remove(objLanvatiaFileTypeSection))
            {
                // Rebuild index
                m_dicIndex.Clear();
                for (Int32 intIndex = 0; intIndex < this.Count; intIndex++)
                {
                    if (!m_dicIndex.ContainsKey(this[intIndex].LanvatiaFileTypeSectionID))
                    {
                        m_dicIndex.Add(this[intIndex].LanvatiaFileTypeSectionID, intIndex);
                    }
                }

                // The database delete happens only when the object was actually in this list.
                // Removing an object not in the list leaves the database untouched.
                objLanvatiaFileTypeSection.Delete();
            }
        }
        #endregion
        #endregion
    }
}
