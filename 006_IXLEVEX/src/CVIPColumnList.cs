/*
 * Loads rows of the [tblVIPColumn] table into a typed list of CVIPColumn objects, with an index
 * from VIPColumnID to list position kept beside the list. Besides free filters from AddFilter, the
 * list can be limited to one parent ID through the FilterBy constructor, which SetSelectSQL writes
 * as a leading WHERE condition. Every filter or order change rebuilds the SELECT text on the
 * shared CAccess object, and Reload runs it and refills the list through Add. The hidden Add,
 * Clear and Remove members keep m_dicIndex matching the item positions, which Lookup relies on.
 * Query changes take effect only at the next Reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace IXLEVEX
{
    //*****************************************************************************
    //*  Data class of table [tblVIPColumn]                                    *
    //*****************************************************************************
    public class CVIPColumnList : List<CVIPColumn>
    {
        #region Enumerations

        /// <summary>
        /// Names the column used by the ID condition: SetSelectSQL appends "ID" to the member name,
        /// so VIPColumnType gives the column VIPColumnTypeID.
        /// </summary>
        public enum FilterBy
        {
            VIPColumnType
        }

        #endregion

        #region Properties

        // Other properties and methods
        [DebuggerNonUserCode()]
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Only the query text changes here; the items in the list stay until Reload runs.
                this.SetSelectSQL();
            }
        }
        [DebuggerNonUserCode()]
        public CVIPColumn.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // Setting None removes ORDER BY and DESC from the rebuilt query.
                this.SetSelectSQL();
            }
        }
        [DebuggerNonUserCode()]
        public int GetID
        {
            // -1 means no ID condition; only the FilterBy constructor sets another value.
            get { return m_intID; }
        }
        [DebuggerNonUserCode()]
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }
        [DebuggerNonUserCode()]
        public DataTable GetDataTable
        {
            // Comes from CAccess, which Reload(DataTable) leaves untouched, so after that overload
            // it need not match the items in the list.
            get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Holds the SELECT text and the last result; SetSelectSQL, Reload and GetDataTable all
        /// share it.
        /// </summary>
        private CAccess                 m_objAccess;
        /// <summary>
        /// Extra WHERE conditions in the order added; nothing in this class removes one.
        /// </summary>
        private List<String>            m_strFilters;
        private CVIPColumn.Fields       m_eOrderBy;
        private bool                    m_blnOrderDesc;
        /// <summary>
        /// Maps VIPColumnID to the position of the first item with that ID; later duplicates are
        /// listed but not indexed.
        /// </summary>
        private Dictionary<int,int>     m_dicIndex;
        /// <summary>
        /// The ID condition is added only when this is above -1, so 0 is a real filter value.
        /// </summary>
        private int                     m_intID;
        /// <summary>
        /// Left at its default, the first member, by every constructor but the FilterBy one; it is
        /// read only when m_intID is above -1.
        /// </summary>
        private FilterBy m_eFilterBy;

        

        #endregion

        #region Constructors & Destructors
        public CVIPColumnList()
        {
            m_objAccess         = new CAccess();
            m_strFilters        = new List<string>();
            m_dicIndex          = new Dictionary<int, int>();
            m_intID             = -1;

            // The query must exist before Reload runs it.
            this.SetSelectSQL();
            this.Reload();
        }
        /// <summary>
        /// With false no query runs, leaving an empty list that can be given filters or an order
        /// before the first Reload.
        /// </summary>
        public CVIPColumnList(bool blnReload)
        {
            m_objAccess         = new CAccess();
            m_strFilters        = new List<string>();
            m_dicIndex          = new Dictionary<int, int>();
            m_intID             = -1;

            this.SetSelectSQL();
            if (blnReload) this.Reload();
        }
        public CVIPColumnList(string strSelectSQL)
        {
            m_objAccess         = new CAccess();
            m_strFilters        = new List<string>();
            m_dicIndex          = new Dictionary<int, int>();

            // The custom text holds until AddFilter or an order change calls SetSelectSQL, which
            // replaces it with the generated query; with m_intID at -1 that query has no ID
            // condition.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID             = -1;
            this.Reload();
        }
        /// <summary>
        /// Limits the list to one parent ID; for example, FilterBy.VIPColumnType with 7 queries
        /// SELECT * FROM [tblVIPColumn] WHERE VIPColumnTypeID = 7.
        /// </summary>
        public CVIPColumnList(FilterBy eFilterBy, int intID)
        {
            m_objAccess         = new CAccess();
            m_strFilters        = new List<string>();
            m_dicIndex          = new Dictionary<int, int>();
            m_intID             = intID;
            m_eFilterBy         = eFilterBy;

            this.SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Returns the first result of the selectQuery, 
        /// or returns null if 0 rows are returned.
        /// </summary>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public static CVIPColumn FirstOrNull(string selectQuery)
        {
            // Runs on a fresh CAccess, independent of any list, and loads only row 0 even if more
            // rows return.
            CAccess dboDB = new CAccess();
            dboDB.ExecuteSelect(selectQuery);
            if (dboDB.RowCount > 0)
            {
                CVIPColumn temp = new CVIPColumn();
                temp.Load(dboDB.GetDataTable(), 0);
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Returns the first result of the selectQuery, 
        /// or returns a new instance if 0 rows are returned.
        /// </summary>
        /// <param name="selectQuery"></param>
        /// <returns></returns>
        public static CVIPColumn FirstOrNew(string selectQuery)
        {
            CVIPColumn single = FirstOrNull(selectQuery);
            if (single != null)
                return single;
            // A new instance replaces null when no row matches, so callers always receive an
            // object.
            return new CVIPColumn();
        }

        #endregion

        /// <summary>
        /// Set select query after filter and sort query added.
        /// </summary>
        private void SetSelectSQL()
        {
            // Filters added with AddFilter are joined with AND, together with the ID condition
            // from the constructor when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] strItems = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strItems);

                // When set, the ID condition comes first: for type 7 and one filter A = 1 the
                // clause reads WHERE VIPColumnTypeID = 7 AND A = 1.
                m_objAccess.SelectSQL = "SELECT * FROM [tblVIPColumn] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ",strItems);
            }
            else
            {
                if (m_intID > -1)
                    m_objAccess.SelectSQL = "SELECT * FROM [tblVIPColumn] WHERE " + m_eFilterBy + "ID = " + m_intID;
                else
                    m_objAccess.SelectSQL = "SELECT * FROM [tblVIPColumn]";
            }

            if (m_eOrderBy != CVIPColumn.Fields.None)
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";

            // DESC needs an order field; with OrderBy at None the descending flag is ignored.
            if (m_eOrderBy != CVIPColumn.Fields.None && m_blnOrderDesc)
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
        }
        /// <summary>
        /// Add filter object
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        [DebuggerNonUserCode()]
        public void AddFilter(CVIPColumn.Fields objField, FieldComparer objCompareMethod)
        {
            // Passes an empty string, which takes the quoted-text branch; this overload fits
            // IsNull and IsNotNull, which do not use the value.
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        }
        /// <summary>
        /// Add filter object
        /// </summary>
        /// <param name="objField"></param>
        /// <param name="objCompareMethod"></param>
        /// <param name="objValue"></param>
        [DebuggerNonUserCode()]
        public void AddFilter(CVIPColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strFilter;

            // Formatting depends on the runtime type: Int32 unquoted, DateTime quoted after
            // CAccess formats it, bool as CAccess's boolean text, and every other type, long and
            // decimal included, encoded and quoted as text. Passing null throws, since GetType is
            // called on it.
            if (objValue.GetType() == typeof(Int32))
            {
                strFilter = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strFilter = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strFilter = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // The LIKE comparers put % outside the encoded text X: 'X%' for StartsWith, '%X'
                // for EndsWith and '%X%' for Contains.
                switch (objCompareMethod)
                {               
                    case FieldComparer.StartsWith:
                        strFilter = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strFilter = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strFilter = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strFilter = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }
            // The field name is unbracketed here; a comparer with no case below adds nothing, yet
            // the query is still rebuilt.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strFilter);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strFilter);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strFilter);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strFilter);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strFilter);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strFilter);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strFilter);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strFilter);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strFilter);
                    break;
            }


            this.SetSelectSQL();
        }

        /// <summary>
        /// Reload the objects in current list
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload()
        {
            // If ExecuteSelect throws, the clearing below never happens and the old items remain.
            m_objAccess.ExecuteSelect();

            this.Clear();

            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CVIPColumn objVIPColumn = new CVIPColumn();
                    // Every item reads its own row i from the same result table, and Add stores
                    // its position.
                    objVIPColumn.Load(m_objAccess.GetDataTable(),i);
                    Add(objVIPColumn);
                }
            }
        }

        /// <summary>
        /// Reload the objects in current list
        /// </summary>
        [DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {
            // Uses the caller's table instead of the database; SelectSQL and the CAccess result
            // stay unchanged.
            this.Clear();

            m_dicIndex.Clear();
            

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CVIPColumn objVIPColumn = new CVIPColumn();
                objVIPColumn.Load(dt, i);
                Add(objVIPColumn);
            }
        }
        // Lookup function with ID filtering
        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // Hides List.Clear instead of overriding it, so calling Clear through a
            // List<CVIPColumn> reference skips the index reset; the hidden Add, AddRange and
            // Remove behave the same way.
            base.Clear();
            m_dicIndex.Clear();
        }

        public CVIPColumn Lookup(int iID)
        {
            // A missing ID yields a new empty CVIPColumn rather than null.
            if (m_dicIndex.ContainsKey(iID))
                return (CVIPColumn)this[m_dicIndex[iID]];
            else
                return new CVIPColumn();
        }

        // Others functions
        new public void Add(CVIPColumn objVIPColumn)
        {
            // The item lands at Count - 1, the position recorded for its ID unless that ID is
            // already indexed.
            base.Add(objVIPColumn);

            if (!m_dicIndex.ContainsKey(objVIPColumn.VIPColumnID))
                m_dicIndex.Add(objVIPColumn.VIPColumnID, (Count - 1));
        }
        new public void AddRange(IEnumerable<CVIPColumn> collection)
        {
            foreach (CVIPColumn objVIPColumn in collection)
                Add(objVIPColumn);
        }
        new public void Remove(CVIPColumn objVIPColumn)
        {
            // Later items move down one place, so the whole index is rebuilt with first positions
            // per ID. Delete is called on the item only if it was in the list.
            if (base.Remove(objVIPColumn))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < Count; i++)
                    if (!m_dicIndex.ContainsKey(this[i].VIPColumnID))
                        m_dicIndex.Add(this[i].VIPColumnID, i);
                objVIPColumn.Delete();
            }
        }

        public void Delete(int intVIPColumnID)
        {
            // Same as removing by ID, so each matching item's Delete is called too.
            Remove(intVIPColumnID);
        }
        public void Remove(int intVIPColumnID)
        {
            // Iterates backwards so removals don't shift unchecked items, and removes every item
            // carrying the ID. With IDs [3, 3, 9] and 3 requested, position 1 goes, then position
            // 0, leaving [9].
            for (int i = Count - 1; i >= 0; i--)
            {
                CVIPColumn objVIPColumn = this[i];
                if (objVIPColumn.VIPColumnID == intVIPColumnID)
                    this.Remove(objVIPColumn);
            }
        }
    }
}
