/*
 * Keeps rows of tblSMSGroup as CSMSGroup objects in a list, with a dictionary from SMSGroupID to
 * the element's position for Lookup. The query text lives in one CAccess object. SetSelectSQL
 * builds it from an optional LanvatiaUser ID, the clauses added by AddFilter and the chosen sort,
 * and the constructors and setters call it whenever one of these changes. Reload executes the
 * query and adds every row again through Add, which fills the index. Removing a group calls
 * CSMSGroup.Delete on it and rebuilds the index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace IXLEVEX
{
    /***
     * This is the listing class for tblSMSGroup.
     ***/
    public class CSMSGroupList : List<CSMSGroup>
    {
        #region private/protected properties

		/// <summary>
		/// The single query holder for this list; Reload, GetDataTable and the date formatting in
		/// AddFilter all use it.
		/// </summary>
		private CAccess m_objAccess;
        /// <summary>
        /// Finished SQL conditions such as "F = 5", combined with AND each time SetSelectSQL runs.
        /// </summary>
        private System.Collections.Generic.List<string> m_strFilters;
        private CSMSGroup.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// SMSGroupID to list position; when two elements share an ID, the earlier position is
        /// kept.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 leaves out the ID clause; 0 or more filters on LanvatiaUserID.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        #endregion private/protected properties
        #region pubic properties

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Only the SQL text changes; the loaded groups are sorted again only by a
                // following Reload.
                SetSelectSQL();
            }
        }

        public CSMSGroup.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        public int GetID { get { return m_intID; } }
        public FilterBy GetFilterBy { get { return m_eFilterBy; } }
        /// <summary>
        /// The only member, LanvatiaUser, makes LanvatiaUserID the column compared by the ID
        /// clause.
        /// </summary>
        public enum FilterBy
        {
            LanvatiaUser
        }

        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        #endregion pubic properties
        #region constructors

        /// <summary>
        /// Used for loading the complete table (preferably with filters).
        /// </summary>
        public CSMSGroupList()
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Used for loading the complete table (preferably with filters).
        /// </summary>
        public CSMSGroupList(bool blnReload)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;

            SetSelectSQL();
            // With false nothing is loaded yet, which leaves room to call AddFilter or set OrderBy
            // before one Reload.
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// Use this to supply select query.
        /// </summary>
        public CSMSGroupList(string strSelectSQL)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // This text is executed as given, but only until something calls SetSelectSQL, such as
            // AddFilter or the order setters, which replace it with a query on tblSMSGroup.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;

            Reload();
        }

        /// <summary>
        /// Used for loading objects based on the FilterBy property.
        /// </summary>
        public CSMSGroupList(FilterBy eFilterBy, int intID)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // For example, (FilterBy.LanvatiaUser, 5) selects the groups whose LanvatiaUserID is
            // 5.
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Returns null if no rows are selected.
        /// </summary>
        public static CSMSGroup FirstOrNull(string selectQuery)
        {
            CAccess access = new CAccess();
			// Runs on its own CAccess; when several rows match, only the first is returned.
			access.ExecuteSelect(selectQuery);

            if (access.RowCount > 0)
			{
                var result = new CSMSGroup();
				result.Load(access.GetDataTable(), 0);
				return result;
			}

            return null;
        }

        /// <summary>
        /// Returns a new object if no rows are selected.
        /// </summary>
        public static CSMSGroup FirstOrNew(string selectQuery)
        {
            // The caller always receives an object; an empty result yields an unloaded CSMSGroup.
            return FirstOrNull(selectQuery) ?? new CSMSGroup();
        }

        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the ID filter when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // With ID 5 and one filter F, the result is "WHERE LanvatiaUserID = 5 AND F".
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroup] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // For example, FilterBy.LanvatiaUser with ID 5 gives "WHERE LanvatiaUserID = 5".
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroup] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
				m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroup]";
            }

            if (m_eOrderBy != CSMSGroup.Fields.None)
            {
                // Appended after any WHERE part; the bracketed name is the text of the enum
                // member.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
				if (m_blnOrderDesc)
				{
					m_objAccess.SelectSQL += " DESC";
				}
            }
        }

        public void AddFilter(CSMSGroup.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string is not an int, DateTime or bool, so it is formatted as quoted text;
            // IsNull and IsNotNull leave it out of the clause.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CSMSGroup.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            // Only these three exact types get special formatting; every other value, including
            // numbers of other types, is encoded and single-quoted. A null value throws at
            // GetType.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = "'" + String.Format("{0}", m_objAccess.GetValidDateTimeString((DateTime)objValue)) + "'";
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // The wildcard position follows the comparer: StartsWith puts % after the encoded
                // text, EndsWith before it, and Contains on both sides.
                switch (objCompareMethod)
                {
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

            // StartsWith, EndsWith and Contains all become LIKE; they differ only in the wildcards
            // placed above.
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

            // The groups in the list are not refreshed here; Reload does that.
            SetSelectSQL();
        }

        public void Reload()
        {
            // If the select throws, the list has not yet been cleared and keeps its rows.
            m_objAccess.ExecuteSelect();

            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CSMSGroup objSMSGroup = new  CSMSGroup();
                    objSMSGroup.Load(m_objAccess.GetDataTable(), i);
                    // Add records each SMSGroupID against the row's position.
                    Add(objSMSGroup);
                }
            }
        }

        /// <summary>
        /// Loads from a table supplied by the caller; the stored query and m_objAccess are left
        /// alone.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
			
			for (int i = 0; i < dt.Rows.Count; i++)
			{
                CSMSGroup objSMSGroup = new CSMSGroup();
				objSMSGroup.Load(dt, i);
                Add(objSMSGroup);
			}
		}
        #endregion constructors

        #region public methods

        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            m_dicIndex.Clear();
        }

        public CSMSGroup Lookup(int iID)
        {
            // A miss returns a new CSMSGroup rather than null.
            if (m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
            return new CSMSGroup();
        }

        new public void Add(CSMSGroup objSMSGroup)
        {
            base.Add(objSMSGroup);
            // An ID already indexed keeps its first position; the new element is still appended
            // and can be reached by position.
            if (!m_dicIndex.ContainsKey(objSMSGroup.SMSGroupID)) m_dicIndex.Add(objSMSGroup.SMSGroupID, this.Count - 1);
        }

        new public void AddRange(IEnumerable<CSMSGroup> collection)
        {
            // Calling Add for each element keeps the index in step, which List.AddRange would not.
            foreach (CSMSGroup objSMSGroup in collection) Add(objSMSGroup);
        }

        public void Delete(int intSMSGroupID)
        {
            Remove(intSMSGroupID);
        }

        public void Remove(int intSMSGroupID)
        {
            // ToArray gives a copy to iterate while elements are removed; every element with the
            // ID is removed and deleted.
            foreach (CSMSGroup objSMSGroup in this.ToArray())
            {
                if (objSMSGroup.SMSGroupID == intSMSGroupID) Remove(objSMSGroup);
            }
        }

        new public void Remove(CSMSGroup objSMSGroup)
        {
            if (base.Remove(objSMSGroup))
            {
                // Delete is called only after the element was found and taken out of the list.
                objSMSGroup.Delete();
                m_dicIndex.Clear();
                // Removal shifts later positions, so indexing starts again from position 0.
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].SMSGroupID)) m_dicIndex.Add(this[i].SMSGroupID, i);
                }
            }
        }

        #endregion public methods
    }
}
