/*
 * Loads CSMSGroupSMSContact link entries from tblSMSGroupSMSContact into a list, each entry
 * identified by the pair SMSGroupID and SMSContactID. SetSelectSQL rebuilds the CAccess query from
 * the FilterBy id, the added filters and the ordering whenever one of them changes. Reload runs
 * that query and refills the list; nothing is fetched in between. No ID index is kept, so there is
 * no Lookup, and Add and Clear are the plain List members. Remove hides List.Remove so that an
 * entry removed from the list is also deleted from the database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CSMSGroupSMSContactList : List<CSMSGroupSMSContact>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CSMSGroupSMSContact.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// -1 means no FilterBy condition; 0 and above add one.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// SMSGroup becomes SMSGroupID and SMSContact becomes SMSContactID in the WHERE clause.
        /// </summary>
        private FilterBy m_eFilterBy;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Only rebuilds the SQL; current items stay until Reload.
            set
            {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        public CSMSGroupSMSContact.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        public int GetID { [DebuggerNonUserCode()] get { return m_intID; } }

        public FilterBy GetFilterBy { [DebuggerNonUserCode()] get { return m_eFilterBy; } }

        /// <summary>
        /// Returns the table from the most recent select run by this list's CAccess.
        /// </summary>
        public System.Data.DataTable GetDataTable { [DebuggerNonUserCode()] get { return m_objAccess.GetDataTable(); } }

        public enum FilterBy
        {
            SMSGroup,
            SMSContact
        }

        public CSMSGroupSMSContactList()
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        public CSMSGroupSMSContactList(bool blnReload)
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_intID = -1;
            SetSelectSQL();
            if ((blnReload))
            {
                Reload();
            }
        }

        /// <summary>
        /// The caller's SQL is used as given. Later ordering or filter changes rebuild SelectSQL
        /// and discard it.
        /// </summary>
        public CSMSGroupSMSContactList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Example: FilterBy.SMSGroup with 8 loads the rows where SMSGroupID = 8.
        /// </summary>
        public CSMSGroupSMSContactList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Uses its own CAccess, so this list is untouched. Only the first row is loaded, and null
        /// is returned when there are no rows.
        /// </summary>
        public static CSMSGroupSMSContact FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {

                CSMSGroupSMSContact CSMSGroupSMSContact = new CSMSGroupSMSContact();
                CSMSGroupSMSContact.Load(objAccess.GetDataTable(), 0);
                return CSMSGroupSMSContact;
            }
            return null;
        }

        /// <summary>
        /// With no rows, returns a new unloaded entry instead of null.
        /// </summary>
        public static CSMSGroupSMSContact FirstOrNew(string selectQuery)
        {
            CSMSGroupSMSContact objCSMSGroupSMSContact = FirstOrNull(selectQuery);
            if (objCSMSGroupSMSContact != null)
            {
                return (objCSMSGroupSMSContact);
            }
            else
            {
                return new CSMSGroupSMSContact();
            }
        }
        /// <summary>
        /// Added filters are joined with AND, together with the FilterBy id when one is set;
        /// with neither, all rows.
        /// </summary>
        private void SetSelectSQL()
        {
            if (this.m_strFilters.Count > 0)
            {
                string[] strTemp = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strTemp);
                // Example: FilterBy.SMSContact with id 3 and one filter F gives WHERE SMSContactID
                // = 3 AND F.
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupSMSContact] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strTemp);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupSMSContact] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupSMSContact]";
            }
            if ((m_eOrderBy != CSMSGroupSMSContact.Fields.None))
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            // DESC is appended only after an ORDER BY, so it only takes effect together with OrderBy.
            if ((m_blnOrderDesc && m_eOrderBy != CSMSGroupSMSContact.Fields.None))
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        [DebuggerNonUserCode()]
        public void AddFilter(CSMSGroupSMSContact.Fields objField, FieldComparer objCompareMethod)
        {
            // IsNull and IsNotNull ignore the empty-string value passed here.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// objValue must not be null, because GetType is called on it. Type checks come before the
        /// comparer, so only an exact Int32 stays unquoted, and a DateTime or bool never gets LIKE
        /// wildcards.
        /// </summary>
        [DebuggerNonUserCode()]
        public void AddFilter(CSMSGroupSMSContact.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)(objValue)));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)(objValue)));
            }
            else if ((objCompareMethod == FieldComparer.StartsWith))
            {
                // Remaining values are encoded with CEncoder and quoted, with % placed after,
                // before or around the text for StartsWith, EndsWith and Contains.
                strValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
            }
            else if ((objCompareMethod == FieldComparer.EndsWith))
            {
                strValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
            }
            else if ((objCompareMethod == FieldComparer.Contains))
            {
                strValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
            }
            else
            {
                strValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
            }
            // One condition is added per call and joined with AND by SetSelectSQL; the field name
            // is written without brackets.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    this.m_strFilters.Add(objField + " = " + strValue);
                    break;

                case FieldComparer.NotEqual:
                    this.m_strFilters.Add(objField + " != " + strValue);
                    break;

                case FieldComparer.Greater:
                    this.m_strFilters.Add(objField + " > " + strValue);
                    break;

                case FieldComparer.GreaterOrEqual:
                    this.m_strFilters.Add(objField + " >= " + strValue);
                    break;

                case FieldComparer.Smaller:
                    this.m_strFilters.Add(objField + " < " + strValue);
                    break;

                case FieldComparer.SmallerOrEqual:
                    this.m_strFilters.Add(objField + " <= " + strValue);
                    break;

                case FieldComparer.IsNull:
                    this.m_strFilters.Add(objField + " IS NULL");
                    break;

                case FieldComparer.IsNotNull:
                    this.m_strFilters.Add(objField + " IS NOT NULL");
                    break;

                case FieldComparer.StartsWith:
                    this.m_strFilters.Add(objField + " LIKE " + strValue);
                    break;

                case FieldComparer.EndsWith:
                    this.m_strFilters.Add(objField + " LIKE " + strValue);
                    break;

                case FieldComparer.Contains:
                    this.m_strFilters.Add(objField + " LIKE " + strValue);
                    break;
            }
            // The new filter applies only at the next Reload.
            SetSelectSQL();

        }

        [DebuggerNonUserCode()]
        public void Reload()
        {
            // The query runs first; the list is then cleared and refilled row by row.
            m_objAccess.ExecuteSelect();
            this.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CSMSGroupSMSContact objSMSGroupSMSContact = new CSMSGroupSMSContact();
                    objSMSGroupSMSContact.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objSMSGroupSMSContact);
                }
            }
        }

        /// <summary>
        /// Refills the list from the given table without running a query; SelectSQL is unchanged.
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload(System.Data.DataTable dt)
        {
            this.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CSMSGroupSMSContact objSMSGroupSMSContact = new CSMSGroupSMSContact();
                objSMSGroupSMSContact.Load(dt, i);
                this.Add(objSMSGroupSMSContact);
            }
        }
        /// <summary>
        /// Delete and Remove both take the two IDs because an entry is identified by the pair.
        /// </summary>
        public void Delete(int intSMSGroupID, int intSMSContactID)
        {
            Remove(intSMSGroupID, intSMSContactID);
        }

        public void Remove(int intSMSGroupID, int intSMSContactID)
        {
            // Iterates over a copy because removal changes the list. Every entry matching both IDs
            // is removed and deleted; for example, group 2 with contact 5 does not match an entry
            // for group 2 with contact 6.
            foreach ( CSMSGroupSMSContact objItem in this.ToArray())
            {
                if ((objItem.SMSGroupID == intSMSGroupID && objItem.SMSContactID == intSMSContactID))
                {
                    this.Remove(objItem);
                }
            }
        }

        public new void Remove(CSMSGroupSMSContact objSMSGroupSMSContact)
        {
            // Only an entry actually removed from the list is deleted from the database; an entry
            // not in the list is left alone.
            if ((base.Remove(objSMSGroupSMSContact)))
            {
                objSMSGroupSMSContact.Delete();
            }
        }
    }
}
