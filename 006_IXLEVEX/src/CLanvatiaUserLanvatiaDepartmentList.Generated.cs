/*
 * Loads rows of tblLanvatiaUserLanvatiaDepartment into a list of CLanvatiaUserLanvatiaDepartment
 * objects and keeps a dictionary from each row's ID to its list position. The constructors,
 * AddFilter and the OrderBy and OrderByDescending setters all call SetSelectSQL, which rebuilds
 * the query text held by one CAccess instance. Reload then runs that query and refills the list
 * through Add, so the index is rebuilt row by row. Changing filters or order only rewrites the
 * query, and the list keeps its old rows until Reload is called again. Removing an element calls
 * that element's Delete and re-indexes the remaining rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace IXLEVEX
{
    /***
     * This is the listing class for tblLanvatiaUserLanvatiaDepartment.
     ***/
    public class CLanvatiaUserLanvatiaDepartmentList : List<CLanvatiaUserLanvatiaDepartment>
    {
        #region private/protected properties

		/// <summary>
		/// Holds the SELECT text and the result of the last query; Reload() and GetDataTable both
		/// go through this one instance.
		/// </summary>
		private CAccess m_objAccess;
        /// <summary>
        /// WHERE conditions built by AddFilter, kept as finished SQL fragments and joined again on
        /// each SetSelectSQL call; each AddFilter call appends one more.
        /// </summary>
        private System.Collections.Generic.List<string> m_strFilters;
        private CLanvatiaUserLanvatiaDepartment.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps a LanvatiaUserLanvatiaDepartmentID to its position in this list. For duplicate IDs,
        /// only the first position is kept.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no ID clause; any value from 0 up adds "&lt;FilterBy&gt;ID = value" to the
        /// WHERE part, so an ID of 0 is still filtered on.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Read by SetSelectSQL only when m_intID is above -1; its name followed by "ID" is the
        /// column compared.
        /// </summary>
        private FilterBy m_eFilterBy;

        #endregion private/protected properties
        #region pubic properties

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Rewrites the query only; the rows already loaded keep their old order until
                // Reload runs.
                SetSelectSQL();
            }
        }

        public CLanvatiaUserLanvatiaDepartment.Fields OrderBy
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
        public enum FilterBy
        {
            LanvatiaUser,
		LanvatiaDepartment
        }

        /// <summary>
        /// Returns whatever table m_objAccess holds from its last select; Reload(DataTable) does
        /// not change it.
        /// </summary>
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        #endregion pubic properties
        #region constructors

        /// <summary>
        /// Used for loading the complete table (preferably with filters).
        /// </summary>
        public CLanvatiaUserLanvatiaDepartmentList()
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // No ID filter, so SetSelectSQL produces the plain table query (plus ORDER BY if set)
            // and Reload loads every row.
            m_intID = -1;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Used for loading the complete table (preferably with filters).
        /// </summary>
        public CLanvatiaUserLanvatiaDepartmentList(bool blnReload)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;

            SetSelectSQL();
            // Passing false builds the query without running it, so filters and order can be added
            // first and a single Reload then loads the narrowed result.
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// Use this to supply select query.
        /// </summary>
        public CLanvatiaUserLanvatiaDepartmentList(string strSelectSQL)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // The given query is used as it stands and SetSelectSQL is not called here; a later
            // AddFilter, OrderBy or OrderByDescending call replaces it with the generated table
            // query.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;

            Reload();
        }

        /// <summary>
        /// Used for loading objects based on the FilterBy property.
        /// </summary>
        public CLanvatiaUserLanvatiaDepartmentList(FilterBy eFilterBy, int intID)
        {
			m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // For example, (FilterBy.LanvatiaDepartment, 3) loads only rows whose
            // LanvatiaDepartmentID is 3; a negative ID leaves the table unfiltered.
            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Returns null if no rows are selected.
        /// </summary>
        public static CLanvatiaUserLanvatiaDepartment FirstOrNull(string selectQuery)
        {
            // A separate CAccess is used, so this static query affects no list instance; only row
            // 0 is loaded even when more rows match.
            CAccess access = new CAccess();
			access.ExecuteSelect(selectQuery);

            if (access.RowCount > 0)
			{
                var result = new CLanvatiaUserLanvatiaDepartment();
				result.Load(access.GetDataTable(), 0);
				return result;
			}

            return null;
        }

        /// <summary>
        /// Returns a new object if no rows are selected.
        /// </summary>
        public static CLanvatiaUserLanvatiaDepartment FirstOrNew(string selectQuery)
        {
            // Never returns null: an empty result gives a fresh, unloaded object.
            return FirstOrNull(selectQuery) ?? new CLanvatiaUserLanvatiaDepartment();
        }

        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the ID filter when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // The ID clause comes first; for example, FilterBy.LanvatiaUser with ID 3 and two
                // filters A and B gives "WHERE LanvatiaUserID = 3 AND A AND B".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserLanvatiaDepartment] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                // For example, LanvatiaDepartment with ID 3 gives "WHERE LanvatiaDepartmentID =
                // 3", and LanvatiaUser with ID 3 gives "WHERE LanvatiaUserID = 3".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserLanvatiaDepartment] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
				m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaUserLanvatiaDepartment]";
            }

            // Sorting is appended after the WHERE part, whichever branch built it, with the field
            // name in square brackets and DESC only when OrderByDescending is true.
            if (m_eOrderBy != CLanvatiaUserLanvatiaDepartment.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
				if (m_blnOrderDesc)
				{
					m_objAccess.SelectSQL += " DESC";
				}
            }
        }

        public void AddFilter(CLanvatiaUserLanvatiaDepartment.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string passed as the value goes through the text branch; the value plays
            // no part in the clause for IsNull and IsNotNull.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CLanvatiaUserLanvatiaDepartment.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue = "";

            // Exact type checks: int is written unquoted, DateTime and text are quoted, and bool
            // takes whatever CAccess.GetBooleanString returns. Other numeric types such as long or
            // decimal fall through to the text branch and end up quoted. A null objValue throws at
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
                // Text gets LIKE wildcards to match the comparer; for example, Contains with text
                // T gives '%T%', where T is the output of CEncoder.Encode.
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

            // Each matched comparer appends exactly one clause, and a comparer value not listed
            // here adds nothing. For example, Greater with the int 5 on field F appends "F > 5".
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

            // Only the query text is rebuilt; call Reload to fetch the filtered rows.
            SetSelectSQL();
        }

        public void Reload()
        {
            // The query runs before the list is emptied, so if ExecuteSelect throws, the
            // previously loaded rows stay in place.
            m_objAccess.ExecuteSelect();

            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaUserLanvatiaDepartment objLanvatiaUserLanvatiaDepartment = new  CLanvatiaUserLanvatiaDepartment();
                    // Each row is read from the table m_objAccess returns for the query just run,
                    // using i as the row position.
                    objLanvatiaUserLanvatiaDepartment.Load(m_objAccess.GetDataTable(), i);
                    // Goes through this class's Add, so each row's ID is indexed at its position
                    // as it is appended.
                    Add(objLanvatiaUserLanvatiaDepartment);
                }
            }
        }

        /// <summary>
        /// Fills the list from a caller's table without running a query; SelectSQL and m_objAccess
        /// stay unchanged. An empty table leaves an empty list.
        /// </summary>
        public void Reload(DataTable dt)
        {
            Clear();
            m_dicIndex.Clear();
			
			for (int i = 0; i < dt.Rows.Count; i++)
			{
                CLanvatiaUserLanvatiaDepartment objLanvatiaUserLanvatiaDepartment = new CLanvatiaUserLanvatiaDepartment();
				objLanvatiaUserLanvatiaDepartment.Load(dt, i);
                Add(objLanvatiaUserLanvatiaDepartment);
			}
		}
        #endregion constructors

        #region public methods

        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // Because this hides List.Clear instead of overriding it, a call made through a
            // List<T> reference skips the index reset.
            base.Clear();
            m_dicIndex.Clear();
        }

        public CLanvatiaUserLanvatiaDepartment Lookup(int iID)
        {
            // Returns the first element with that ID; an unknown ID gives a new empty object,
            // never null, so callers cannot use null to detect a miss.
            if (m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
            return new CLanvatiaUserLanvatiaDepartment();
        }

        new public void Add(CLanvatiaUserLanvatiaDepartment objLanvatiaUserLanvatiaDepartment)
        {
            base.Add(objLanvatiaUserLanvatiaDepartment);
            // Count - 1 is the position of the element just appended; for example, adding to a
            // list of 4 indexes the ID at 3, unless that ID is already present.
            if (!m_dicIndex.ContainsKey(objLanvatiaUserLanvatiaDepartment.LanvatiaUserLanvatiaDepartmentID)) m_dicIndex.Add(objLanvatiaUserLanvatiaDepartment.LanvatiaUserLanvatiaDepartmentID, this.Count - 1);
        }

        new public void AddRange(IEnumerable<CLanvatiaUserLanvatiaDepartment> collection)
        {
            // Goes element by element through Add, because List.AddRange would leave the index out
            // of step.
            foreach (CLanvatiaUserLanvatiaDepartment objLanvatiaUserLanvatiaDepartment in collection) Add(objLanvatiaUserLanvatiaDepartment);
        }

        public void Delete(int intLanvatiaUserLanvatiaDepartmentID)
        {
            // Same as Remove(int), which also calls Delete on each removed element.
            Remove(intLanvatiaUserLanvatiaDepartmentID);
        }

        public void Remove(int intLanvatiaUserLanvatiaDepartmentID)
        {
            // Iterates over a snapshot array because Remove changes the list; every element
            // carrying the ID is removed, not only the indexed first one.
            foreach (CLanvatiaUserLanvatiaDepartment objLanvatiaUserLanvatiaDepartment in this.ToArray())
            {
                if (objLanvatiaUserLanvatiaDepartment.LanvatiaUserLanvatiaDepartmentID == intLanvatiaUserLanvatiaDepartmentID) Remove(objLanvatiaUserLanvatiaDepartment);
            }
        }

        new public void Remove(CLanvatiaUserLanvatiaDepartment objLanvatiaUserLanvatiaDepartment)
        {
            if (base.Remove(objLanvatiaUserLanvatiaDepartment))
            {
                // Runs only when the element was actually in the list, so passing an object not
                // held here neither deletes it nor touches the index.
                objLanvatiaUserLanvatiaDepartment.Delete();
                // Positions after the removed element shift down by one, so the whole index is
                // rebuilt; for example, IDs 7, 9, 4 with 9 removed become 7 at 0 and 4 at 1.
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaUserLanvatiaDepartmentID)) m_dicIndex.Add(this[i].LanvatiaUserLanvatiaDepartmentID, i);
                }
            }
        }

        #endregion public methods
    }
}
