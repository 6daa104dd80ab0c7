using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX 
{
    /// <summary>
    /// List of links between SMS distribution options and users, optionally limited to one option
    /// or one user. It has no ID index and no Lookup.
    /// </summary>
    public class CSMSDistributionOptionLanvatiaUserList : List<CSMSDistributionOptionLanvatiaUser>
    {

        #region Enums
        # region FilterBy enum
        public enum FilterBy
        {
            SMSDistributionOption,
            LanvatiaUser
        }
        # endregion
        #endregion


        #region Global Private Declarations
        
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CSMSDistributionOptionLanvatiaUser.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private int m_intID;
        /// <summary>
        /// Together with m_intID this picks the column for the single-ID filter; the enum name plus
        /// "ID" gives the column name.
        /// </summary>
        private CSMSDistributionOptionLanvatiaUserList.FilterBy m_eFilterBy;
        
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
        public CSMSDistributionOptionLanvatiaUser.Fields OrderBy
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
        public CSMSDistributionOptionLanvatiaUserList.FilterBy GetFilterBy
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
        /// Initializes and loads a new instance of the <see cref="CSMSDistributionOptionLanvatiaUserList"/> class.
        /// </summary>
        public CSMSDistributionOptionLanvatiaUserList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            //'Tell the object to load a standard recordset.
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSMSDistributionOptionLanvatiaUserList"/> class with no records loaded.
        /// </summary>
        /// <param name="blnReload">
        /// <see langword="true : True" /> if loaded with all records.
        /// <see langword="false : False" /> if loaded empty.
        /// </param>
        public CSMSDistributionOptionLanvatiaUserList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            //'Tell the object to load a standard recordset.
            m_intID = -1;
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// Initializes and loads a new instance of the <see cref="CSMSDistributionOptionLanvatiaUserList"/> class using a custom selectstring.
        /// </summary>
        public CSMSDistributionOptionLanvatiaUserList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSMSDistributionOptionLanvatiaUserList"/> class based on a field.
        /// </summary>
        /// <param name="eFilterBy">
        /// <see cref="FilterBy.SMSDistributionOption"/> Retrieves item on the SMSDistributionOptionID field that is linked to this list
        /// <see cref="FilterBy.LanvatiaUser"/> Retrieves item on the LanvatiaUserID field that is linked to this list
        /// </param>
        /// <param name="intID">
        /// This <see langword="Integer"/> specifies the ID of the item that the list is based on.
        /// </param>
        public CSMSDistributionOptionLanvatiaUserList(CSMSDistributionOptionLanvatiaUserList.FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            // An ID of 0 or more filters the list; a negative ID loads the whole table.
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
        public static CSMSDistributionOptionLanvatiaUser FirstOrNull(string selectQuery)
        {
            var access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                var item = new CSMSDistributionOptionLanvatiaUser();
                item.Load(access.GetDataTable(), 0);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Never returns null; with no rows the caller gets a new, unsaved link.
        /// </summary>
        public static CSMSDistributionOptionLanvatiaUser FirstOrNew(string selectQuery)
        {
            var item = FirstOrNull(selectQuery);
            if (item != null)
            {
                return item;
            }
            return new CSMSDistributionOptionLanvatiaUser();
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
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSDistributionOptionLanvatiaUser] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") +
                                        string.Join(" AND ", strFilterArray);
            }
            else if (m_intID > -1) //if there was an ID: return based on the field
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSDistributionOptionLanvatiaUser] WHERE " + m_eFilterBy + "ID = " +
                                        m_intID;
            }
            else //'if not, set the normal selectquery
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSDistributionOptionLanvatiaUser]";
            }

            //'Depending on the selected ordening, set a specific field by which the recordset has to be ordered.
            if (m_eOrderBy != CSMSDistributionOptionLanvatiaUser.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
            }

            //'if the we want to order the recordset in a descending way, set the 'descending' statement.
            if (m_blnOrderDesc && m_eOrderBy != CSMSDistributionOptionLanvatiaUser.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adding a filter to the CSMSDistributionOptionLanvatiaUserlist
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        public void AddFilter(CSMSDistributionOptionLanvatiaUser.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Adding a filter to the CSMSDistributionOptionLanvatiaUserlist
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        /// <param name="objValue"></param>
        public void AddFilter(CSMSDistributionOptionLanvatiaUser.Fields objField, FieldComparer objCompareMethod, object objValue)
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
            // The query runs before the list is cleared, so a failing query leaves the old items
            // in place.
            m_objAccess.ExecuteSelect();
            Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intCount = 0; intCount < m_objAccess.RowCount; intCount++)
                {
                    var item = new CSMSDistributionOptionLanvatiaUser();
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
            for (int intCount = 0; intCount < dt.Rows.Count; intCount++)
            {
                var item = new CSMSDistributionOptionLanvatiaUser();
                item.Load(dt, intCount);
                Add(item);
            }
        }

        /// <summary>
        /// Deletes the CSMSDistributionOptionLanvatiaUser.
        ///	</summary>
        ///	<param name="intSMSDistributionOptionID">The SMS distribution option ID of the item that has to be deleted.</param>
        ///	<param name="intLanvatiaUserID">The user ID of the item that has to be deleted.</param>
        public void Delete(int intSMSDistributionOptionID, int intLanvatiaUserID)
        {
            Remove(intSMSDistributionOptionID, intLanvatiaUserID);
        }

        /// <summary>
        /// Removes the CSMSDistributionOptionLanvatiaUser.
        ///	</summary>
        ///	<param name="intSMSDistributionOptionID">The SMS distribution option ID of the item that has to be removed.</param>
        ///	<param name="intLanvatiaUserID">The user ID of the item that has to be removed.</param>
        public void Remove(int intSMSDistributionOptionID, int intLanvatiaUserID)
        {
            // Walks backwards so removing an item does not shift the items still to be checked.
            for (int intCount = Count - 1; intCount >= 0; intCount--)
            {
                var objSMSDistributionOptionLanvatiaUser = this[intCount];
                //'Check the ids
                if (objSMSDistributionOptionLanvatiaUser.SMSDistributionOptionID == intSMSDistributionOptionID &&
                    objSMSDistributionOptionLanvatiaUser.LanvatiaUserID == intLanvatiaUserID)
                {
                    Remove(objSMSDistributionOptionLanvatiaUser);
                }
            }
        }

        /// <summary>
        /// Removes the instance of the item and the item in the database.
        /// </summary>
        public new void Remove(CSMSDistributionOptionLanvatiaUser objSMSDistributionOptionLanvatiaUser)
        {
            //'Check if the referenced item is still in the list
            if (!base.Remove(objSMSDistributionOptionLanvatiaUser))
            {
                return;
            }

            objSMSDistributionOptionLanvatiaUser.Delete();
        }

        #endregion

    }
}
