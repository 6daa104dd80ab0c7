/*
 * Presents rows of tblSetting as a list of CSetting objects and lets callers find one by SettingID
 * through a dictionary of positions. A CAccess object holds the SELECT text, which SetSelectSQL
 * regenerates from an optional LanvatiaUser ID, the AddFilter clauses and the sort order whenever
 * one of them changes; Reload runs it and refills the list. The usual order is: construct (with
 * false to delay loading), add filters and sort, then Reload. Remove and Delete take elements out
 * of the list, call Delete on each removed setting and re-index what remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace IXLEVEX
{
    /***
     * This is the listing class for tblSetting.
     ***/
    public class CSettingList : List<CSetting>
    {
        #region private/protected properties

		/// <summary>
		/// Owns the SELECT text and the last result; GetDataTable exposes that result directly.
		/// </summary>
		private CAccess m_objAccess;
        /// <summary>
        /// Filter conditions appended by AddFilter; they stay for the life of the list and are
        /// joined with AND.
        /// </summary>
        private System.Collections.Generic.List<string> m_strFilters;
        private CSetting.Fields m_eOrderBy;
        /// <summary>
        /// Adds DESC only when an OrderBy field other than None is set.
        /// </summary>
        private bool m_blnOrderDesc;
        /// <summary>
        /// Position of the first CSetting with each SettingID; used by Lookup and rebuilt by
        /// Remove.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// Values above -1 add an ID clause on LanvatiaUserID; the default -1 does not.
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
                SetSelectSQL();
            }
        }

        public CSetting.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // Reload must follow for the new order to reach the loaded settings.
                SetSelectSQL();
            }
        }

        public int GetID { get { return m_intID; } }
        public FilterBy GetFilterBy { get { return m_eFilterBy; } }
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
        public CSettingList()
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // Loads the whole tblSetting table, since no filters exist yet.
            m_intID = -1;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Used for loading the complete table (preferably with filters).
        /// </summary>
        public CSettingList(bool blnReload)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;

            SetSelectSQL();
            // Passing true behaves like the parameterless constructor.
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// Use this to supply select query.
        /// </summary>
        public CSettingList(string strSelectSQL)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // SetSelectSQL is skipped, so this text runs unchanged; later calls to AddFilter or
            // the order setters overwrite it with the generated tblSetting query.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;

            Reload();
        }

        /// <summary>
        /// Used for loading objects based on the FilterBy property.
        /// </summary>
        public CSettingList(FilterBy eFilterBy, int intID)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // An ID of 12 loads the settings whose LanvatiaUserID is 12.
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Returns null if no rows are selected.
        /// </summary>
        public static CSetting FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess and reads only the first returned row.
            CAccess access = new CAccess();
			access.ExecuteSelect(selectQuery);

            if (access.RowCount > 0)
			{
                var result = new CSetting();
				result.Load(access.GetDataTable(), 0);
				return result;
			}

            return null;
        }

        /// <summary>
        /// Returns a new object if no rows are selected.
        /// </summary>
        public static CSetting FirstOrNew(string selectQuery)
        {
            // A null from FirstOrNull becomes a new CSetting, so the result is never null.
            return FirstOrNull(selectQuery) ?? new CSetting();
        }

        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the ID filter when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // Example: ID 12 with filters A and B gives "WHERE LanvatiaUserID = 12 AND A AND
                // B"; without an ID, only "A AND B" follows WHERE.
                m_objAccess.SelectSQL = "SELECT * FROM [tblSetting] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // For example, LanvatiaUser with ID 12 gives "WHERE LanvatiaUserID = 12".
                m_objAccess.SelectSQL = "SELECT * FROM [tblSetting] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
				m_objAccess.SelectSQL = "SELECT * FROM [tblSetting]";
            }

            if (m_eOrderBy != CSetting.Fields.None)
            {
                // For example, a descending sort on field F adds " ORDER BY [F] DESC".
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
				if (m_blnOrderDesc)
				{
					m_objAccess.SelectSQL += " DESC";
				}
            }
        }

        public void AddFilter(CSetting.Fields objField, FieldComparer objCompareMethod)
        {
            // Shortcut for comparers that need no value, such as IsNull and IsNotNull; it passes
            // an empty string as objValue.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CSetting.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            // Formatting depends on the exact runtime type: int as written, DateTime quoted
            // through GetValidDateTimeString, bool through GetBooleanString, and anything else
            // encoded and quoted. A null value throws at GetType.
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
                // For example, EndsWith with text T yields '%T', and any comparer that does not
                // use LIKE yields 'T', where T is the output of CEncoder.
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

            // IsNull and IsNotNull ignore strValue; a comparer with no case here leaves the
            // filters unchanged.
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

            // The query is regenerated with the new clause, but no rows are fetched until Reload.
            SetSelectSQL();
        }

        public void Reload()
        {
            // Executing first means a failing select leaves the current settings in place.
            m_objAccess.ExecuteSelect();

            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CSetting objSetting = new  CSetting();
                    objSetting.Load(m_objAccess.GetDataTable(), i);
                    // Add indexes each setting by SettingID as it is appended.
                    Add(objSetting);
                }
            }
        }

        /// <summary>
        /// Replaces the contents from the given table without a query; an empty table empties the
        /// list.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
			
			for (int i = 0; i < dt.Rows.Count; i++)
			{
                CSetting objSetting = new CSetting();
				objSetting.Load(dt, i);
                Add(objSetting);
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

        public CSetting Lookup(int iID)
        {
            // Unknown IDs give a new CSetting instead of null.
            if (m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
            return new CSetting();
        }

        new public void Add(CSetting objSetting)
        {
            base.Add(objSetting);
            // Count - 1 is the index of the element just added; a duplicate SettingID leaves the
            // existing entry alone.
            if (!m_dicIndex.ContainsKey(objSetting.SettingID)) m_dicIndex.Add(objSetting.SettingID, this.Count - 1);
        }

        new public void AddRange(IEnumerable<CSetting> collection)
        {
            foreach (CSetting objSetting in collection) Add(objSetting);
        }

        public void Delete(int intSettingID)
        {
            // Does the same as Remove(int).
            Remove(intSettingID);
        }

        public void Remove(int intSettingID)
        {
            // A snapshot is iterated because the list shrinks during the loop; each setting with
            // the ID is removed and deleted.
            foreach (CSetting objSetting in this.ToArray())
            {
                if (objSetting.SettingID == intSettingID) Remove(objSetting);
            }
        }

        new public void Remove(CSetting objSetting)
        {
            if (base.Remove(objSetting))
            {
                // Reached only when the setting was in this list.
                objSetting.Delete();
                m_dicIndex.Clear();
                // Rebuilt from scratch, since every element after the removed one moved up one
                // place; a list of IDs 2, 5, 8 without 5 maps 2 to 0 and 8 to 1.
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].SettingID)) m_dicIndex.Add(this[i].SettingID, i);
                }
            }
        }

        #endregion public methods
    }
}
