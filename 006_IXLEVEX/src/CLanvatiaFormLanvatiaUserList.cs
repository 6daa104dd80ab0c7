namespace IXLEVEX {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    /// <summary>
    /// Represents a collection of LanvatiaFormLanvatiaUsers.
    /// 
    /// Filtering is available and uses the same ENUM as for the properties, a field can also be used for filtering and to lookup the list.
    /// </summary>
    public class CLanvatiaFormLanvatiaUserList : List<CLanvatiaFormLanvatiaUser> {
        /// <summary>
        /// Unlike the user list, this list keeps no index for looking up items by ID.
        /// </summary>
        private CAccess m_objAccess;

        private List<string> m_strFilters;

        private CLanvatiaFormLanvatiaUser.Fields m_eOrderBy;
        private Boolean m_blnOrderDesc;
        /// <summary>
        /// A value of -1 means no key filter; the keyed constructor sets it to an ID.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        /// <summary>
        /// Represents the Key to filter by
        /// </summary>
        public enum FilterBy {
            LanvatiaForm,
            LanvatiaUser
        }

        /// <summary>
        /// Set if list sould be ordered descending.
        /// This will also automatically call SetSelectSQL if changed.
        /// </summary>
        [DebuggerNonUserCode()]
        public Boolean OrderByDescending {
            get { return m_blnOrderDesc; }
            set {
                this.m_blnOrderDesc = value;
                this.SetSelectSQL();
            }
        }

        /// <summary>
        /// Gets or sets by which field the list should be sorted.
        /// This will also automatically call SetSelectSQL if changed.
        /// </summary>
        [DebuggerNonUserCode()]
        public CLanvatiaFormLanvatiaUser.Fields OrderBy {
            get { return this.m_eOrderBy; }
            set {
                this.m_eOrderBy = value;
                this.SetSelectSQL();
            }
        }

        /// <summary>
        /// Gets the ID of the field which is used for filtering and looking up the list
        /// </summary>
        [DebuggerNonUserCode()]
        public int GetID {
            get { return m_intID; }
        }

        /// <summary>
        /// Gets the field which is used for filtering and looking up the list
        /// </summary>
        [DebuggerNonUserCode()]
        public CLanvatiaFormLanvatiaUserList.FilterBy GetFilterBy {
            get { return m_eFilterBy; }
        }

        /// <summary>
        /// Returns the Datatable from the Database, this allows to bind this object directly to a datagridview
        /// </summary>
        [DebuggerNonUserCode()]
        public DataTable GetDataTable {
            get { return m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// Initializes a new LanvatiaFormLanvatiaUserList object.
        /// This constructor will automatically retrieve all of the objects.
        /// </summary>
        public CLanvatiaFormLanvatiaUserList() {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;

            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Initializes a new LanvatiaFormLanvatiaUserList object.
        /// This constructor will automatically retrieve all of the objects if you set blnReload to True.
        /// If you want to continue to used a filtered Database select -> Set blnReload to false and use AddFilter.
        /// </summary>
        public CLanvatiaFormLanvatiaUserList(Boolean blnReload) {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = -1;

            this.SetSelectSQL();
            if (blnReload) this.Reload();
        }

        /// <summary>
        /// Initializes a new LanvatiaFormLanvatiaUserList object.
        /// This constructor will automatically retrieve all of the objects, the query you pass has to start with SELECT * FROM...
        /// </summary>
        public CLanvatiaFormLanvatiaUserList(string strSelectSQL) {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();

            this.m_objAccess.SelectSQL = strSelectSQL;
            this.m_intID = -1;
            this.Reload();
        }

        /// <summary>
        /// Initializes a new LanvatiaFormLanvatiaUserList object.
        /// This constructor will automatically retrieve all of the objects for the given Key.
        /// </summary>
        public CLanvatiaFormLanvatiaUserList(FilterBy eFilterBy, int intID) {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_intID = intID;
            this.m_eFilterBy = eFilterBy;

            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Returns the first item of the query, if no item was found the result will be null.
        /// </summary>
        public static CLanvatiaFormLanvatiaUser FirstOrNull(string selectQuery) {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0) {
                CLanvatiaFormLanvatiaUser source = new CLanvatiaFormLanvatiaUser();
                source.Load(access.GetDataTable(), 0);
                return source;
            }
            return null;
        }

        /// <summary>
        /// Returns the first item of the query, if no item was found a new object will ve returned.
        /// </summary>
        public static CLanvatiaFormLanvatiaUser FirstOrNew(string selectQuery) {
            CLanvatiaFormLanvatiaUser source = CLanvatiaFormLanvatiaUserList.FirstOrNull(selectQuery);
            if (source != null) return (CLanvatiaFormLanvatiaUser)source;
            return new CLanvatiaFormLanvatiaUser();
        }

        /// <summary>
        /// Explicit filters are joined with AND, together with the key filter when one is set.
        /// The key filter is built as the enum name plus "ID", for example FilterBy.LanvatiaUser
        /// with ID 7 gives "LanvatiaUserID = 7". A sort field of zero, the enum's None value, means no ORDER BY.
        /// </summary>
        private void SetSelectSQL() {
            if (this.m_strFilters.Count > 0) {
                string[] strFilters = new string[this.m_strFilters.Count];
                this.m_strFilters.CopyTo(strFilters);
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFormLanvatiaUser] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            } else if (m_intID > -1) {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFormLanvatiaUser] WHERE " + m_eFilterBy + "ID = " + m_intID;
            } else {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFormLanvatiaUser]";
            }
            if (m_eOrderBy != CLanvatiaFormLanvatiaUser.Fields.None) {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaFormLanvatiaUser.Fields.None) {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Add a filter which is compared with an ENUM from LanvatiaFormLanvatiaUser.
        /// Use this for Booleans and none Filters.
        /// This will also automatically call SetSelectSQL.
        /// </summary>
        /// <param name="objField">The Field which should be filtered</param>
        /// <param name="objCompareMethod">How should the fields and values be compared</param>
        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaFormLanvatiaUser.Fields objField, FieldComparer objCompareMethod) {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Add a filter which is compared with a value.
        /// The value will automatically encoded and formatted.
        /// This will also automatically call SetSelectSQL.
        /// </summary>
        /// <param name="objField">The Field which should be filtered</param>
        /// <param name="objCompareMethod">How should the fields and values be compared</param>
        /// <param name="objValue">The value which should be compared</param>
        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaFormLanvatiaUser.Fields objField, FieldComparer objCompareMethod, object objValue) {
            // Int32, DateTime and Boolean values are formatted as literals. Any other type is
            // converted to a string, encoded and quoted, and gets % wildcards for the LIKE
            // comparers.
            string strValue = "";
            if (objValue.GetType() == typeof(System.Int32)) {
                strValue = objValue.ToString();
            } else if (objValue.GetType() == typeof(System.DateTime)) {
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
            } else if (objValue.GetType() == typeof(Boolean)) {
                strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            } else {
                switch (objCompareMethod) {
                    case FieldComparer.StartsWith:
                        strValue = String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strValue = String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strValue = String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strValue = String.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            // IsNull and IsNotNull ignore the value. Comparers not listed here add no filter at
            // all.
            switch (objCompareMethod) {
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
                default:
                    break;
            }

            SetSelectSQL();
        }

        /// <summary>
        /// Reload the list, this will delete all current items and reload it with the Database values.
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload() {
            // The query runs before the list is cleared, so an exception while selecting leaves
            // the current items in place.
            this.m_objAccess.ExecuteSelect();

            this.Clear();

            if (this.m_objAccess.RowCount > 0) {
                for (int i = 0; i < this.m_objAccess.RowCount; i++) {
                    CLanvatiaFormLanvatiaUser objLanvatiaFormLanvatiaUser = new CLanvatiaFormLanvatiaUser();
                    objLanvatiaFormLanvatiaUser.Load(this.m_objAccess.GetDataTable(), i);
                    this.Add(objLanvatiaFormLanvatiaUser);
                }
            }
        }

        /// <summary>
        /// Reload the list with the data from the passed datatable, this will delete all current items.
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload(DataTable dt) {
            this.Clear();

            for (int i = 0; i < dt.Rows.Count; i++) {
                CLanvatiaFormLanvatiaUser objLanvatiaFormLanvatiaUser = new CLanvatiaFormLanvatiaUser();
                objLanvatiaFormLanvatiaUser.Load(dt, i);
                this.Add(objLanvatiaFormLanvatiaUser);
            }
        }

        /// <summary>
        /// Deletes the item with the matching primary key.
        /// This will be also deleted in the database!
        /// </summary>
        public void Delete(int intLanvatiaFormID, int intLanvatiaUserID) { Remove(intLanvatiaFormID, intLanvatiaUserID); }

        /// <summary>
        /// Deletes the item with the matching primary key.
        /// This will be also deleted in the database!
        /// </summary>
        public void Remove(int intLanvatiaFormID, int intLanvatiaUserID) {
            // The key is the pair of form ID and user ID, and both must match. Iterating over a
            // copy allows removing items during the loop.
            foreach (CLanvatiaFormLanvatiaUser objLanvatiaFormLanvatiaUser in new List<CLanvatiaFormLanvatiaUser>(this)) {
                if (objLanvatiaFormLanvatiaUser.LanvatiaFormID == intLanvatiaFormID && objLanvatiaFormLanvatiaUser.LanvatiaUserID == intLanvatiaUserID) {
                    this.Remove(objLanvatiaFormLanvatiaUser);
                }
            }
        }

        /// <summary>
        /// Deletes the item in the database and the list.
        /// </summary>
        public new void Remove(CLanvatiaFormLanvatiaUser objLanvatiaFormLanvatiaUser) {
            // The database delete runs only when the item was actually in the list.
            if (base.Remove(objLanvatiaFormLanvatiaUser)) {
                objLanvatiaFormLanvatiaUser.Delete();
            }
        }

    }
}
