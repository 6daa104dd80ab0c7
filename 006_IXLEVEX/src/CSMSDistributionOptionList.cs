using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX 
{
    /// <summary>
    /// List of SMS distribution options that builds its own SELECT from filters and ordering, and
    /// keeps an index from option ID to list position for Lookup.
    /// </summary>
    public class CSMSDistributionOptionList : List<CSMSDistributionOption>
    {
        #region Global Private Declarations
        
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CSMSDistributionOption.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps SMSDistributionOptionID to position in the list; Add fills it and removing an
        /// item rebuilds it.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        
        #endregion
        
        #region Properties

        /// <summary>
        /// Sets or Gets if the list is ordered ascending or descending.
        /// </summary>
        public bool OrderByDescending
        {
            set
            {
                m_blnOrderDesc = value;
                // Rebuilds the query right away, but the loaded items stay as they are until
                // Reload is called.
                SetSelectSQL();
            }

            get { return m_blnOrderDesc; }
        }

        /// <summary>
        /// Sets or Gets the field by which the list has to be ordered.
        /// </summary>
        public CSMSDistributionOption.Fields OrderBy
        {
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
            get { return m_eOrderBy; }
        }

        /// <summary>
        /// Retrieves the datatable represanting the information in the current <cref see="CAccess"/> object
        /// </summary>
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes and loads a new instance of the <see cref="CSMSDistributionOptionList"/> class.
        /// </summary>
        public CSMSDistributionOptionList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            //'Tell the object to load a standard recordset.
            SetSelectSQL();
            // Loads every row of the table, since no filter or order is set yet.
            this.Reload();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSMSDistributionOptionList"/> class with no records loaded.
        /// </summary>
        /// <param name="blnReload">
        /// <see langword="true : True" /> if loaded with all records.
        /// <see langword="false : False" /> if loaded empty.
        /// </param>
        public CSMSDistributionOptionList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            //'Tell the object to load a standard recordset.
            SetSelectSQL();
            // With false the query is prepared but nothing is fetched, so filters can be added
            // before the first Reload.
            if (blnReload)
            {
                this.Reload();
            }
        }

        /// <summary>
        /// Initializes and loads a new instance of the <see cref="CSMSDistributionOptionList"/> class using a custom selectstring.
        /// </summary>
        public CSMSDistributionOptionList(string strSelectSQL)
        {
            // The custom query is used as given; a later filter or OrderBy change replaces it with
            // the generated query.
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            //'Tell the object to load a standard recordset.
            m_objAccess.SelectSQL = strSelectSQL;
            this.Reload();
        }
        #endregion

        #region Returning first items

        /// <summary>
        /// Runs the given query on a new access object and loads only the first row; returns null
        /// when there are no rows.
        /// </summary>
        public static CSMSDistributionOption FirstOrNull(string selectQuery)
        {
            var access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                var item = new CSMSDistributionOption();
                item.Load(access.GetDataTable(), 0);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Firsts the new.
        /// </summary>
        /// <param name="selectQuery">The select query.</param>
        /// <returns></returns>
        public static CSMSDistributionOption FirstOrNew(string selectQuery)
        {
            var item = FirstOrNull(selectQuery);
            if (item != null)
            {
                return item;
            }
            return new CSMSDistributionOption();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the whole query each time, so filter order follows the order AddFilter was
        /// called. Example: two filters and descending order give "SELECT * FROM
        /// [tblSMSDistributionOption] WHERE a AND b ORDER BY [field] DESC".
        /// </summary>
        private void SetSelectSQL()
        {
            //'If there are filters set, set them as filters.
            if (m_strFilters.Count > 0)
            {
                var strFilterArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilterArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSDistributionOption] WHERE " +
                                        string.Join(" AND ", strFilterArray);
            }
            else //'if not, set the normal selectquery
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSDistributionOption]";
            }

            //'Depending on the selected ordening, set a specific field by which the recordset has to be ordered.
            if (m_eOrderBy != CSMSDistributionOption.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
            }

            //'if the we want to order the recordset in a descending way, set the 'descending' statement.
            if (m_blnOrderDesc && m_eOrderBy != CSMSDistributionOption.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adding a filter to the CSMSDistributionOptionlist
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        public void AddFilter(CSMSDistributionOption.Fields objField, FieldComparer objCompareMethod)
        {
            // Passes an empty string, so the value is quoted text; only IsNull and IsNotNull give
            // a meaningful condition this way.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adding a filter to the CSMSDistributionOptionlist
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        /// <param name="objValue"></param>
        public void AddFilter(CSMSDistributionOption.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            //depending on the type of value: create a string representation
            if (objValue.GetType() == typeof (System.Int32))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof (System.DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime) objValue));
            }
            else if (objValue.GetType() == typeof(System.Boolean))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
            }
            else
            {
                //'no type -> escape quotes and enclose in quotes
                switch (objCompareMethod)
                {
                    // The wildcard goes outside the encoded text, so a % typed in the value is
                    // handed to the encoder like any other character.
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

            //depending on the method: add a filter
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

                // IsNull and IsNotNull ignore the value that was built above.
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
                    // A comparer with no case here adds no filter, but the query is still rebuilt.
                    break;
            }

            //'Set the filtered SelectSQL
            SetSelectSQL();
        }

        /// <summary>
        /// Reloads all records.
        /// </summary>
        public void Reload()
        {
            // The query runs before the list is cleared, so a failing query throws before any
            // items are removed.
            m_objAccess.ExecuteSelect();
            Clear();
            // The index must be cleared together with the list, or Lookup would return items from
            // the earlier load.
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intCount = 0; intCount < m_objAccess.RowCount; intCount++)
                {
                    var item = new CSMSDistributionOption();
                    item.Load(m_objAccess.GetDataTable(), intCount);
                    Add(item);
                }
            }
        }

        /// <summary>
        /// Reloads all records from a datatable.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
            for (int intCount = 0; intCount < dt.Rows.Count; intCount++)
            {
                var item = new CSMSDistributionOption();
                item.Load(dt, intCount);
                Add(item);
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
        /// Returns a new empty option, never null, when the ID is not in the index.
        /// </summary>
        public CSMSDistributionOption Lookup (int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }

            return new CSMSDistributionOption();
        }

        public new void Add (CSMSDistributionOption objSMSDistributionOption)
        {
            base.Add(objSMSDistributionOption);
            // With a duplicate ID the first position is kept, so Lookup returns the first item
            // loaded with that ID.
            if (!m_dicIndex.ContainsKey(objSMSDistributionOption.SMSDistributionOptionID))
            {
                m_dicIndex.Add(objSMSDistributionOption.SMSDistributionOptionID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CSMSDistributionOption> collection)
        {
            foreach (var item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Deletes the CSMSDistributionOption.
        ///	</summary>
        ///	<param name="intSMSDistributionOptionID">The ID of the item that has to be deleted.</param>
        public void Delete(int intSMSDistributionOptionID)
        {
            Remove(intSMSDistributionOptionID);
        }

        /// <summary>
        /// Removes the CSMSDistributionOption.
        ///	</summary>
        ///	<param name="intSMSDistributionOptionID">The ID of the item that has to be removed.</param>
        public void Remove(int intSMSDistributionOptionID)
        {
            // Walks backwards so removing an item does not shift the items still to be checked.
            for (int intCount = Count - 1; intCount >= 0; intCount--)
            {
                var objSMSDistributionOption = this[intCount];
                //'Check the id
                if (objSMSDistributionOption.SMSDistributionOptionID == intSMSDistributionOptionID)
                {
                    Remove(objSMSDistributionOption);
                }
            }
        }

        /// <summary>
        /// Removes the instance of the item and the item in the database.
        /// </summary>
        public new void Remove(CSMSDistributionOption objSMSDistributionOption)
        {
            //'Check if the referenced item is still in the list
            if (!base.Remove(objSMSDistributionOption))
            {
                return;
            }

            m_dicIndex.Clear();
            for (int intCount = 0; intCount < Count; intCount++)
            {
                if (!m_dicIndex.ContainsKey(this[intCount].SMSDistributionOptionID))
                {
                    m_dicIndex.Add(this[intCount].SMSDistributionOptionID, intCount);
                }
            }

            objSMSDistributionOption.Delete();
        }

        #endregion
    }
}
