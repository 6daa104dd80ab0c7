/*
 * Holds the rows of tblExportBatchColumnShift as CExportBatchColumnShift objects, plus a
 * dictionary from each item's ExportBatchColumnShiftID to its list position for Lookup.
 * SetSelectSQL rewrites the query text in the CAccess object whenever the ID condition, the added
 * filters or the ordering change. Nothing is read until Reload runs that text and turns each
 * result row into an item through Add. Callers therefore set filters and ordering first and then
 * call Reload. Remove keeps the dictionary in step with the shifted positions and calls Delete on
 * each item it takes out.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace IXLEVEX
{
    public class CExportBatchColumnShiftList : List<CExportBatchColumnShift>
    {
        /// <summary>
        /// Holds the query text that SetSelectSQL writes and Reload runs; Reload and GetDataTable
        /// read the result rows from it.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Condition strings built by AddFilter; this class only adds to this list and never
        /// removes from it.
        /// </summary>
        private List<string> m_strFilters;
        private CExportBatchColumnShift.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps ExportBatchColumnShiftID to the position of the first item with that ID; Add fills
        /// it, and Clear and Remove reset it.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// -1 means no ID condition; any value of 0 or more adds a condition of the form FilterBy
        /// name plus "ID = value" to the WHERE clause.
        /// </summary>
        private int m_intID;
        private FilterBy m_eFilterBy;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Only the query text changes; the items stay as they are until Reload is called.
                SetSelectSQL();
            }
        }

        public CExportBatchColumnShift.Fields OrderBy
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

        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

        public CExportBatchColumnShiftList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            // The default query has no WHERE clause, so this constructor loads every row of the
            // table.
            SetSelectSQL();
            Reload();
        }

        public CExportBatchColumnShiftList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            // With false the list starts empty, so filters and ordering can be set before the
            // first Reload.
            if (blnReload) Reload();
        }

        public CExportBatchColumnShiftList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // SetSelectSQL is not called, so the given text runs unchanged; a later AddFilter or
            // ordering change replaces it with a query rebuilt for tblExportBatchColumnShift.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        public CExportBatchColumnShiftList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            // For example, FilterBy.Shift with 7 queries WHERE ShiftID = 7, because the enum
            // member's name is joined to "ID".
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Runs any query and loads only row 0 of its result into a new item; an empty result gives
        /// null.
        /// </summary>
        public static CExportBatchColumnShift FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                CExportBatchColumnShift obj = new CExportBatchColumnShift();
                obj.Load(objAccess.GetDataTable(), 0);
                return obj;
            }
            else return null;
        }

        /// <summary>
        /// An empty result gives a newly constructed item instead of null.
        /// </summary>
        public static CExportBatchColumnShift FirstOrNew(string selectQuery)
        {
            CExportBatchColumnShift obj = FirstOrNull(selectQuery);
            if (obj != null) return obj;
            return new CExportBatchColumnShift();
        }

        /// <summary>
        /// Rebuilds the query after every change to filters, ID or ordering. Added filters are
        /// joined with AND, together with the ID filter when one is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // With m_intID 7, FilterBy.Shift and filters A and B, the text reads WHERE ShiftID
                // = 7 AND A AND B; with m_intID -1 only A AND B follow WHERE.
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShift] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShift] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShift]";

            // Zero is the first Fields member, which leaves the rows in the order the database
            // returns them; DESC is then left out too.
            if (m_eOrderBy != CExportBatchColumnShift.Fields.None) m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            // For OrderBy Name with OrderByDescending true the text ends in ORDER BY [Name] DESC.
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchColumnShift.Fields.None) m_objAccess.SelectSQL += " DESC";
        }

        public void AddFilter(CExportBatchColumnShift.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string is only a placeholder for comparers such as IsNull and IsNotNull,
            // which write no value.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// objValue must not be null, because GetType is called on it; only exact int, DateTime and
        /// bool get special handling, so a long or double goes through the string branch and is
        /// quoted.
        /// </summary>
        public void AddFilter(CExportBatchColumnShift.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            if (objValue.GetType() == typeof(int)) strValue = objValue.ToString();
            else if (objValue.GetType() == typeof(DateTime)) strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            else if (objValue.GetType() == typeof(bool)) strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            else
            {
                // Strings are encoded with CEncoder and quoted, and the three LIKE comparers add %
                // wildcards: StartsWith gives 'text%', EndsWith '%text' and Contains '%text%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith: strValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString())); break;
                    case FieldComparer.EndsWith: strValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString())); break;
                    case FieldComparer.Contains: strValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString())); break;
                    default: strValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString())); break;
                }
            }
            // Each call appends one condition, so two calls on the same field are both kept and
            // joined with AND.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal: m_strFilters.Add(objField + " = " + strValue); break;
                case FieldComparer.NotEqual: m_strFilters.Add(objField + " != " + strValue); break;
                case FieldComparer.Greater: m_strFilters.Add(objField + " > " + strValue); break;
                case FieldComparer.GreaterOrEqual: m_strFilters.Add(objField + " >= " + strValue); break;
                case FieldComparer.Smaller: m_strFilters.Add(objField + " < " + strValue); break;
                case FieldComparer.SmallerOrEqual: m_strFilters.Add(objField + " <= " + strValue); break;
                case FieldComparer.IsNull: m_strFilters.Add(objField + " IS NULL"); break;
                case FieldComparer.IsNotNull: m_strFilters.Add(objField + " IS NOT NULL"); break;
                case FieldComparer.StartsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.EndsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.Contains: m_strFilters.Add(objField + " LIKE " + strValue); break;
            }
            // The new condition takes effect only at the next Reload.
            SetSelectSQL();
        }

        public void Reload()
        {
            // Runs whatever SelectSQL holds at this moment, then rebuilds the items in the order
            // of the result rows.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intLoop = 0; intLoop < m_objAccess.RowCount; intLoop++)
                {
                    CExportBatchColumnShift objExportBatchColumnShift = new CExportBatchColumnShift();
                    objExportBatchColumnShift.Load(m_objAccess.GetDataTable(), intLoop);
                    // Goes through this class's Add, which also records the item's position in
                    // m_dicIndex.
                    this.Add(objExportBatchColumnShift);
                }
            }
        }

        /// <summary>
        /// Fills the list from the caller's table without running a query; the filters and
        /// SelectSQL stay as they were.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int intLoop = 0; intLoop < dt.Rows.Count; intLoop++)
            {
                CExportBatchColumnShift objExportBatchColumnShift = new CExportBatchColumnShift();
                objExportBatchColumnShift.Load(dt, intLoop);
                this.Add(objExportBatchColumnShift);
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

        public CExportBatchColumnShift Lookup(int iID)
        {
            // An unknown ID gives a new empty item rather than null, so callers tell a miss from a
            // hit by its ID.
            if (m_dicIndex.ContainsKey(iID)) return this[m_dicIndex[iID]];
            else return new CExportBatchColumnShift();
        }

        public void Add(CExportBatchColumnShift objExportBatchColumnShift)
        {
            base.Add(objExportBatchColumnShift);
            // Removing an item shifts later positions, so Remove rebuilds the stored numbers.
            if (!m_dicIndex.ContainsKey(objExportBatchColumnShift.ExportBatchColumnShiftID))
            {
                // Count - 1 is the position just filled; a repeated ID keeps its earlier position,
                // so Lookup returns the first item with that ID.
                m_dicIndex.Add(objExportBatchColumnShift.ExportBatchColumnShiftID, Count - 1);
            }
        }

        public void AddRange(IEnumerable<CExportBatchColumnShift> collection)
        {
            foreach (var item in collection)
            {
                // Each item goes through this class's Add so the index is kept; List.AddRange
                // would bypass it.
                this.Add(item);
            }
        }

        public void Delete(int intExportBatchColumnShiftID)
        {
            // Behaves exactly like Remove(int), including the Delete call on each matching item.
            Remove(intExportBatchColumnShiftID);
        }

        public void Remove(int intExportBatchColumnShiftID)
        {
            // Loops over a copy, because removing items changes the list itself; every item with
            // the given ID is removed, not only the first.
            foreach (var ExportBatchColumnShift in this.ToArray())
            {
                if (ExportBatchColumnShift.ExportBatchColumnShiftID == intExportBatchColumnShiftID)
                {
                    this.Remove(ExportBatchColumnShift);
                }
            }
        }

        public void Remove(CExportBatchColumnShift objExportBatchColumnShift)
        {
            if (base.Remove(objExportBatchColumnShift))
            {
                // Positions after the removed item have moved down by one, so the index is rebuilt
                // from the current order, again keeping the first position of a repeated ID.
                m_dicIndex.Clear();
                for (int intLoop = 0; intLoop < Count; intLoop++)
                {
                    if (!m_dicIndex.ContainsKey(this[intLoop].ExportBatchColumnShiftID)) m_dicIndex.Add(this[intLoop].ExportBatchColumnShiftID, intLoop);
                }
                // Reached only when the item was actually in the list; an item that is not found
                // is not deleted.
                objExportBatchColumnShift.Delete();
            }
        }

        #region "FilterBy Enum"

        /// <summary>
        /// Each member name plus "ID" is the column used for the ID condition; for example,
        /// LeaveType gives LeaveTypeID.
        /// </summary>
        public enum FilterBy : int
        {
            ExportBatchColumn
            , Shift
            , ExportBatchColumnShiftType
            , LeaveType
        }

        #endregion

    }
}
