namespace IXLEVEX {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    /// <summary>
    /// Represents a collection of LanvatiaUsers.
    /// 
    /// Filtering is available and uses the same ENUM as for the properties.
    /// </summary>
    public class CLanvatiaUserList : List<CLanvatiaUser>
    {
        private CAccess m_objAccess;

        private List<string> m_strFilters;

        private CLanvatiaUser.Fields m_eOrderBy;
        private Boolean m_blnOrderDesc;
        /// <summary>
        /// Maps LanvatiaUserID to the item's position in the list for Lookup; only the first item
        /// with a given ID is indexed.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        /// <summary>
        /// Set if list is ordered descending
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
        /// Gets or sets by which field the list should be sorted
        /// </summary>
        [DebuggerNonUserCode()]
        public CLanvatiaUser.Fields OrderBy {
            get { return this.m_eOrderBy; }
            set {
                this.m_eOrderBy = value;
                this.SetSelectSQL();
            }
        }

        /// <summary>
        /// Returns the Datatable from the Database, this allows to bind this object directly to a datagridview
        /// </summary>
        [DebuggerNonUserCode()]
        public DataTable GetDataTable {
            get { return m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// Initializes a new LanvatiaUserList object.
        /// This constructor will automatically retrieve all of the objects.
        /// </summary>
        public CLanvatiaUserList() {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();

            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Initializes a new LanvatiaUserList object.
        /// This constructor will automatically retrieve all of the objects if you set blnReload to True.
        /// If you want to continue to used a filtered Database select -> Set blnReload to false and use AddFilter.
        /// </summary>
        public CLanvatiaUserList(Boolean blnReload) {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.SetSelectSQL();
            if (blnReload) this.Reload();
        }

        /// <summary>
        /// Initializes a new LanvatiaUserList object.
        /// This constructor will automatically retrieve all of the objects, the query you pass has to start with SELECT * FROM...
        /// </summary>
        public CLanvatiaUserList(string strSelectSQL) {
            this.m_objAccess = new CAccess();
            this.m_strFilters = new List<string>();
            this.m_dicIndex = new Dictionary<int, int>();
            this.m_objAccess.SelectSQL = strSelectSQL;
            this.Reload();
        }

        /// <summary>
        /// Returns the first item of the query, if no item was found the result will be null.
        /// </summary>
        public static CLanvatiaUser FirstOrNull(string selectQuery) {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0) {
                CLanvatiaUser source = new CLanvatiaUser();
                source.Load(access.GetDataTable(), 0);
                return source;
            }
            return null;
        }

        /// <summary>
        /// Returns the first item of the query, if no item was found a new object will ve returned.
        /// </summary>
        public static CLanvatiaUser FirstOrNew(string selectQuery) {
            CLanvatiaUser source = CLanvatiaUserList.FirstOrNull(selectQuery);
            if (source != null) return (CLanvatiaUser)source;
            return new CLanvatiaUser();
        }

        /// <summary>
        /// Rebuilds the query from the current filters and sort, for example "SELECT * FROM
        /// [tblLanvatiaUser] WHERE A = 1 AND B &gt; 2 ORDER BY [B] DESC". A sort field of zero, the
        /// enum's None value, leaves the query unsorted. DESC is appended only when a sort field is
        /// also set, since otherwise it would follow the table name.
        /// </summary>
        private void SetSelectSQL() {
            if (this.m_strFilters.Count > 0) {
                string[] strFilters = new string[this.m_strFilters.Count];
                this.m_strFilters.CopyTo(strFilters);
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUser] WHERE " + string.Join(" AND ", strFilters);
            } else {
                this.m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUser]";
            }
            if (m_eOrderBy != CLanvatiaUser.Fields.None) {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaUser.Fields.None) {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Add a filter which is compared with an ENUM from LanvatiaUser.
        /// Use this for Booleans and none Filters.
        /// </summary>
        /// <param name="objField">The Field which should be filtered</param>
        /// <param name="objCompareMethod">How should the fields and values be compared</param>
        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaUser.Fields objField, FieldComparer objCompareMethod) {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// Add a filter which is compared with a value.
        /// The value will automatically encoded and formatted.
        /// </summary>
        /// <param name="objField">The Field which should be filtered</param>
        /// <param name="objCompareMethod">How should the fields and values be compared</param>
        /// <param name="objValue">The value which should be compared</param>
        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaUser.Fields objField, FieldComparer objCompareMethod, object objValue) {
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
            // The index must be cleared together with the list, because positions from the old
            // contents would point at the wrong items.
            m_dicIndex.Clear();

            if (this.m_objAccess.RowCount > 0) {
                for (int i = 0; i < this.m_objAccess.RowCount; i++) {
                    CLanvatiaUser objLanvatiaUser = new CLanvatiaUser();
                    objLanvatiaUser.Load(this.m_objAccess.GetDataTable(), i);
                    this.Add(objLanvatiaUser);
                }
            }
        }

        /// <summary>
        /// Reload the list with the data from the passed datatable, this will delete all current items.
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload(DataTable dt) {
            this.Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++) {
                CLanvatiaUser objLanvatiaUser = new CLanvatiaUser();
                objLanvatiaUser.Load(dt, i);
                this.Add(objLanvatiaUser);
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
        /// An unknown ID returns a new empty user, never null.
        /// </summary>
        public CLanvatiaUser Lookup(int iID) {
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CLanvatiaUser();
        }

        /// <summary>
        /// Adds a new item to the list, the item needs to have an unique primary key
        /// </summary>
        public new void Add(CLanvatiaUser objLanvatiaUser) {
            // The item is always added, but only the first item with a given ID is indexed, so a
            // duplicate stays in the list yet cannot be found by Lookup.
            base.Add(objLanvatiaUser);
            if (!m_dicIndex.ContainsKey(objLanvatiaUser.LanvatiaUserID)) {
                m_dicIndex.Add(objLanvatiaUser.LanvatiaUserID, this.Count - 1);
            }
        }

        /// <summary>
        /// Adds a range of items to the list, the items need to have unique primary keys
        /// </summary>
        public new void AddRange(IEnumerable<CLanvatiaUser> collection) {
            foreach (CLanvatiaUser item in collection) {
                this.Add(item);
            }
        }

        /// <summary>
        /// Deletes the item with the matching primary key.
        /// This will be also deleted in the database!
        /// </summary>
        public void Delete(int intLanvatiaUserID) { Remove(intLanvatiaUserID); }

        /// <summary>
        /// Deletes the item with the matching primary key.
        /// This will be also deleted in the database!
        /// </summary>
        public void Remove(int intLanvatiaUserID) {
            // Iterates over a copy, because removing items from the list itself during the loop
            // would break the enumeration. Every item with a matching ID is removed, and each is
            // deleted from the database.
            foreach (CLanvatiaUser objLanvatiaUser in new List<CLanvatiaUser>(this)) {
                if (objLanvatiaUser.LanvatiaUserID == intLanvatiaUserID) {
                    this.Remove(objLanvatiaUser);
                }
            }
        }

        /// <summary>
        /// Deletes the item in the database and the list.
        /// </summary>
        public new void Remove(CLanvatiaUser objLanvatiaUser) {
            // The database delete runs only when the item was actually in the list. The index is
            // rebuilt because every later item's position shifts down by one.
            if (base.Remove(objLanvatiaUser)) {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++) {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaUserID)) m_dicIndex.Add(this[i].LanvatiaUserID, i);
                }
                objLanvatiaUser.Delete();
            }
        }

    }
}
