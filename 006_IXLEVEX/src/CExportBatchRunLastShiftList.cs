using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX 
{
    /// <summary>
    /// List of the last shift records of export batch runs, optionally limited to one run or
    /// column, with an index from record ID to list position.
    /// </summary>
    public class CExportBatchRunLastShiftList : List<CExportBatchRunLastShift>
    {

        #region Enums
        # region FilterBy enum
        public enum FilterBy
        {
            ExportBatchRun,
            ExportBatchColumn
        }
        # endregion
        #endregion


        #region Global Private Declarations
        
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CExportBatchRunLastShift.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private int m_intID;
        private CExportBatchRunLastShiftList.FilterBy m_eFilterBy;
        /// <summary>
        /// Maps ExportBatchRunLastShiftID to position in the list; Add fills it and removing
        /// an item rebuilds it.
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
                SetSelectSQL();
            }

            get { return m_blnOrderDesc; }
        }

        /// <summary>
        /// Sets or Gets the field by which the list has to be ordered.
        /// </summary>
        public CExportBatchRunLastShift.Fields OrderBy
        {
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
            get { return m_eOrderBy; }
        }

        /// <summary>
        /// Get the ID for the last executed selectquery
        /// </summary>
        public int GetID
        {
            get { return m_intID; }
        }

        /// <summary>
        /// Get the FilterBy field ID for the last executed selectquery
        /// </summary>
        public CExportBatchRunLastShiftList.FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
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
        /// Initializes and loads a new instance of the <see cref="CExportBatchRunLastShiftList"/> class.
        /// </summary>
        public CExportBatchRunLastShiftList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            //'Tell the object to load a standard recordset.
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CExportBatchRunLastShiftList"/> class with no records loaded.
        /// </summary>
        /// <param name="blnReload">
        /// <see langword="true : True" /> if loaded with all records.
        /// <see langword="false : False" /> if loaded empty.
        /// </param>
        public CExportBatchRunLastShiftList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            //'Tell the object to load a standard recordset.
            m_intID = -1;
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// Initializes and loads a new instance of the <see cref="CExportBatchRunLastShiftList"/> class using a custom selectstring.
        /// </summary>
        public CExportBatchRunLastShiftList(string strSelectSQL)
        {
            // The custom query is used as given; later filter or order changes replace it.
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();

            //'Tell the object to load a standard recordset.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CExportBatchRunLastShiftList"/> class based on a field.
        /// </summary>
        /// <param name="eFilterBy">
        /// <see cref="FilterBy.ExportBatchRun"/> Retrieves item on the ExportBatchRunID field that is linked to this list
        /// <see cref="FilterBy.ExportBatchColumn"/> Retrieves item on the ExportBatchColumnID field that is linked to this list
        /// </param>
        /// <param name="intID">
        /// This <see langword="Integer"/> specifies the ID of the item that the list is based on.
        /// </param>
        public CExportBatchRunLastShiftList(CExportBatchRunLastShiftList.FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // An ID of 0 or more filters on the column named by the enum plus "ID"; a negative ID
            // loads the whole table.
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }
        #endregion

        #region Returning first items

        /// <summary>
        /// Runs the given query and loads only the first row; returns null when there are no rows.
        /// </summary>
        public static CExportBatchRunLastShift FirstOrNull(string selectQuery)
        {
            var access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                var item = new CExportBatchRunLastShift();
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
        public static CExportBatchRunLastShift FirstOrNew(string selectQuery)
        {
            var item = FirstOrNull(selectQuery);
            if (item != null)
            {
                return item;
            }
            return new CExportBatchRunLastShift();
        }
        #endregion

        #region Private Methods

        private void SetSelectSQL()
        {
            //'If there are filters set, set them as filters.
            if (m_strFilters.Count > 0)
            {
                var strFilterArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilterArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunLastShift] WHERE " +
                                        string.Join(" AND ", strFilterArray);
                if (m_intID > -1)
                {
                    m_objAccess.SelectSQL = m_objAccess.SelectSQL + " AND " + m_eFilterBy + "ID = " + m_intID;
                }
            }
            else if (m_intID > -1) //if there was an ID: return based on the field
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunLastShift] WHERE " + m_eFilterBy + "ID = " +
                                        m_intID;
            }
            else //'if not, set the normal selectquery
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchRunLastShift]";
            }

            //'Depending on the selected ordening, set a specific field by which the recordset has to be ordered.
            if (m_eOrderBy != CExportBatchRunLastShift.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
            }

            //'if the we want to order the recordset in a descending way, set the 'descending' statement.
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchRunLastShift.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adding a filter to the CExportBatchRunLastShiftlist
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        public void AddFilter(CExportBatchRunLastShift.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adding a filter to the CExportBatchRunLastShiftlist
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        /// <param name="objValue"></param>
        public void AddFilter(CExportBatchRunLastShift.Fields objField, FieldComparer objCompareMethod, object objValue)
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

            //'Set the filtered SelectSQL
            SetSelectSQL();
        }

        /// <summary>
        /// Reloads all records.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            Clear();
            // The index must be cleared together with the list, or Lookup would return items from
            // the earlier load.
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intCount = 0; intCount < m_objAccess.RowCount; intCount++)
                {
                    var item = new CExportBatchRunLastShift();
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
                var item = new CExportBatchRunLastShift();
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
        /// Returns a new empty record, never null, when the ID is not indexed.
        /// </summary>
        public CExportBatchRunLastShift Lookup (int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }

            return new CExportBatchRunLastShift();
        }

        public new void Add (CExportBatchRunLastShift objExportBatchRunLastShift)
        {
            base.Add(objExportBatchRunLastShift);
            // With a duplicate ID the first position is kept.
            if (!m_dicIndex.ContainsKey(objExportBatchRunLastShift.ExportBatchRunLastShiftID))
            {
                m_dicIndex.Add(objExportBatchRunLastShift.ExportBatchRunLastShiftID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CExportBatchRunLastShift> collection)
        {
            foreach (var item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Deletes the CExportBatchRunLastShift.
        ///	</summary>
        ///	<param name="intExportBatchRunLastShiftID">The ID of the item that has to be deleted.</param>
        public void Delete(int intExportBatchRunLastShiftID)
        {
            Remove(intExportBatchRunLastShiftID);
        }

        /// <summary>
        /// Removes the CExportBatchRunLastShift.
        ///	</summary>
        ///	<param name="intExportBatchRunLastShiftID">The ID of the item that has to be removed.</param>
        public void Remove(int intExportBatchRunLastShiftID)
        {
            // Walks backwards so removing an item does not shift the items still to be checked.
            for (int intCount = Count - 1; intCount >= 0; intCount--)
            {
                var objExportBatchRunLastShift = this[intCount];
                //'Check the id
                if (objExportBatchRunLastShift.ExportBatchRunLastShiftID == intExportBatchRunLastShiftID)
                {
                    Remove(objExportBatchRunLastShift);
                }
            }
        }

        /// <summary>
        /// Removes the instance of the item and the item in the database.
        /// </summary>
        public new void Remove(CExportBatchRunLastShift objExportBatchRunLastShift)
        {
            //'Check if the referenced item is still in the list
            if (!base.Remove(objExportBatchRunLastShift))
            {
                return;
            }

            m_dicIndex.Clear();
            for (int intCount = 0; intCount < Count; intCount++)
            {
                if (!m_dicIndex.ContainsKey(this[intCount].ExportBatchRunLastShiftID))
                {
                    m_dicIndex.Add(this[intCount].ExportBatchRunLastShiftID, intCount);
                }
            }

            objExportBatchRunLastShift.Delete();
        }

        #endregion

    }
}
