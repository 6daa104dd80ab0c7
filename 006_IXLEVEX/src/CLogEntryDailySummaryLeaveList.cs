using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace IXLEVEX {
	/// <summary>
	/// Collection of CLogEntryDailySummaryLeave objects with loading and filtering capabilities.
	/// </summary>
	public class CLogEntryDailySummaryLeaveList : List<CLogEntryDailySummaryLeave>
	{
        private CAccess m_objAccess;

        private List<string> m_strFilters;

        private CLogEntryDailySummaryLeave.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private int m_intID;


        /// <summary>
        /// Determining which field order by set sorts the collection of CLogEntryDailySummaryLeave objects. I.E. Descending order set to true
        /// will display CLogEntryDailySummaryLeave entities in descending order.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool OrderByDescending { get { return m_blnOrderDesc; } set { m_blnOrderDesc = value; SetSelectSQL(); } }

        /// <summary>
        /// Determines which field CLogEntryDailySummaryLeave objects will be ordered by when loadeding.
        /// </summary>
        [DebuggerNonUserCode()]
        public CLogEntryDailySummaryLeave.Fields OrderBy { get { return m_eOrderBy; } set { m_eOrderBy = value; SetSelectSQL(); } }

        /// <summary>
        /// Returns the filtering ID.
        /// </summary>
        [DebuggerNonUserCode()]
        public int GetID { get { return m_intID; } }

        /// <summary>
        /// Returns the filtering label.
        /// </summary>
        [DebuggerNonUserCode()]
        public FilterBy GetFilterBy { get { return m_eFilterBy; } }
        /// <summary>
        /// Labels that identify the method in which CLogEntryDailySummaryLeave objects are filtered.
        /// </summary>
        public enum FilterBy
        {
			LogEntryDailySummary = 0,
			Leave = 1,
        }

        private FilterBy m_eFilterBy;
        /// <summary>
        /// Returns a DataTable containing the data extracted from the collection of CLogEntryDailySummaryLeave objects.
        /// </summary>
        [DebuggerNonUserCode()]
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }

		/// <summary>
		/// Constructs new CLogEntryDailySummaryLeaves object.
        /// Retrieves all CLogEntryDailySummaryLeave objects from the database and add them to the list.
		/// </summary>
		public CLogEntryDailySummaryLeaveList() {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
			// An ID of -1 marks the list as unfiltered for SetSelectSQL.
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}

        /// <summary>
        /// Constructs new CLogEntryDailySummaryLeaves object. Retrieves all collections from database if blnReload is true.
        /// </summary>
        /// <param name="blnReload">
        /// Determines if the database is queried to add CLogEntryDailySummaryLeave objects to this collection.
        /// </param>
        public CLogEntryDailySummaryLeaveList(bool blnReload) {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;
            // The query is prepared even when not reloading, so a later Reload() call uses the
            // unfiltered, ordered statement.
            SetSelectSQL();
            if (blnReload) {
                Reload();
            }
        }

        /// <summary>
        /// Constructs a new CLogEntryDailySummaryLeaves object. Retrieves all CLogEntryDailySummaryLeave objects from teh database that match
        /// the select SQL statement and adds them to the collection.
        /// </summary>
        /// <param name="strSelectSQL">
        /// String containing SQL select statement to retrieve data from the main database.
        /// </param>
        public CLogEntryDailySummaryLeaveList(string strSelectSQL) {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            // The caller's SQL is set directly and SetSelectSQL is not called. Setting OrderBy or
            // OrderByDescending, or adding a filter afterwards, rebuilds the statement and
            // discards this custom SQL.
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Constructs new CLogEntryDailySummaryLeaves object. Retrieves all CLogEntryDailySummaryLeave objects from the
        /// database that has a the given FilterBy entity ID and populates the collection with them.
        /// </summary>
        /// <param name="eFilterBy">
        /// FilterBy Enum that determines which method of filtering to return a CLogEntryDailySummaryLeave collection.
        /// </param>
        /// <param name="intID">
        /// ID of the fitler that all CLogEntryDailySummaryLeave objects to return in the collection must have.
        /// </param>
        public CLogEntryDailySummaryLeaveList(FilterBy eFilterBy, int intID) {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }
        /// <summary>
        /// Runs an arbitrary select and materialises only the first row. Any further rows are
        /// ignored.
        /// </summary>
        public static CLogEntryDailySummaryLeave FirstOrNull(string selectQuery)
        {
            var access = new CAccess();
            access.ExecuteSelect(selectQuery);

            if (access.RowCount > 0)
            {
                CLogEntryDailySummaryLeave entity = new CLogEntryDailySummaryLeave();

                entity.Load(access.GetDataTable(), 0);

                return entity;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Never returns null. When no row matches, the result is a fresh entity with default
        /// values and is not yet saved.
        /// </summary>
        public static CLogEntryDailySummaryLeave FirstOrNew(string selectQuery)
        {
		    CLogEntryDailySummaryLeave entity = FirstOrNull(selectQuery);
		    if (entity != null)
		    {
			    return entity;
		    }
		    else
		    {
			    return new CLogEntryDailySummaryLeave();
		    }
        }



        /// <summary>
        /// Constructs the select statements that generates the database query.
        /// </summary>
        private void SetSelectSQL() {
            // Conditions added through AddFilter are joined with AND, together with the
            // constructor's FilterBy/ID pair when one is set. An m_intID of -1 means no ID filter
            // at all.
            if (m_strFilters.Count > 0) {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // Every accumulated condition is joined with AND. For example, two filters give
                // "WHERE a = 1 AND b = 'x'". Filters are only ever added, never removed.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryDailySummaryLeave] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1) {
                // The column name is the FilterBy label with "ID" appended, so FilterBy.Leave with
                // ID 5 gives "WHERE LeaveID = 5". Renaming an enum member changes the column that
                // is queried.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryDailySummaryLeave] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryDailySummaryLeave]";
            }

            // With Fields.None no ORDER BY is emitted, and rows come back in whatever order the
            // database returns them.
            if (m_eOrderBy != CLogEntryDailySummaryLeave.Fields.None) {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CLogEntryDailySummaryLeave.Fields.None) {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// Adds a filter to the CLogEntryDailySummaryLeave collection that only allows entities that have a property that matches the given filter.
        /// </summary>
        /// <param name="objField">
        /// Database field that is going to be used to filter the query.
        /// </param>
        /// <param name="objCompareMethod">
        /// Method in which the objValue is used in comparison to each CLogEntryDailySummaryLeave object.
        /// </param>
        [DebuggerNonUserCode()]
        public void AddFilter(CLogEntryDailySummaryLeave.Fields objField, FieldComparer objCompareMethod) {
            // Passes an empty string, so the value falls into the text branch. It only matters for
            // IsNull and IsNotNull, which ignore the value.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        /// <summary>
        /// Adds a filter to the CLogEntryDailySummaryLeave collection that only allows entities that have a property that matches the given filter.
        /// </summary>
        /// <param name="objField">
        /// Database field that is going to be used to filter the query.
        /// </param>
        /// <param name="objCompareMethod">
        /// Method in which the objValue is used in comparison to each CLogEntryDailySummaryLeave object.
        /// </param>
        /// <param name="objValue">
        /// Value to query in the database.
        /// </param>
        [DebuggerNonUserCode()]
        public void AddFilter(CLogEntryDailySummaryLeave.Fields objField, FieldComparer objCompareMethod, object objValue) {
            string strValue;
            // The type checks are exact GetType comparisons, so a null objValue throws
            // NullReferenceException here. Types such as long or double fall through to the quoted
            // text branch.
            if (objValue.GetType() == typeof(int)) {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime)) {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool)) {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else {
                // LIKE wildcards are added outside the encoded text. For example, Contains with
                // "abc" yields '%' + encoded "abc" + '%'. Int, DateTime and bool values never
                // receive wildcards, even for StartsWith, EndsWith or Contains.
                switch (objCompareMethod) {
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
            // A comparer not listed here adds no condition at all, so the call leaves the filter
            // set unchanged.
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
            }
            SetSelectSQL();
        }
		
        /// <summary>
		/// Retrieves all CLogEntryDailySummaryLeave objects from the database depending on the filtering and ordering used in the proerty fields.
        /// </summary>
        [DebuggerNonUserCode()]
		public void Reload() {
            // The query runs before the list is cleared. If ExecuteSelect throws, the previously
            // loaded items remain in the list.
            m_objAccess.ExecuteSelect();
			
			Clear();
			if (m_objAccess.RowCount > 0) {
				for (int i = 0; i < m_objAccess.RowCount; i++) {
                    CLogEntryDailySummaryLeave objLogEntryDailySummaryLeave = new CLogEntryDailySummaryLeave();
                    objLogEntryDailySummaryLeave.Load(m_objAccess.GetDataTable(), i);
                    Add(objLogEntryDailySummaryLeave);
				}
			}
		}

        /// <summary>
        /// Constructs the the collection from a specified DataTable.
        /// </summary>
        /// <param name="dt">
        /// DataTable to load CLogEntryDailySummaryLeave objects from.
        /// </param>
        [DebuggerNonUserCode()]
        public void Reload(DataTable dt) {
            // Replaces the contents from the given table without touching the database. Each row
            // index is loaded by position.
            Clear();
            for (int i = 0; i < dt.Rows.Count; i++) {
                CLogEntryDailySummaryLeave objLogEntryDailySummaryLeave = new CLogEntryDailySummaryLeave();
                objLogEntryDailySummaryLeave.Load(dt, i);
                Add(objLogEntryDailySummaryLeave);
            }
        }

        /// <summary>
        /// Alias for Remove(int, int). Every matching link is deleted from the database.
        /// </summary>
        public void Delete(int intLogEntryDailySummaryID, int intLeaveID)
        {
            Remove(intLogEntryDailySummaryID, intLeaveID);
        }
        public void Remove(int intLogEntryDailySummaryID, int intLeaveID)
        {
            // Iterates over a copy because Remove changes the underlying list during the loop. All
            // entries with the same ID pair are removed, not only the first.
            foreach (CLogEntryDailySummaryLeave objLogEntryDailySummaryLeave in this.ToList())
            {
                if (objLogEntryDailySummaryLeave.LogEntryDailySummaryID == intLogEntryDailySummaryID &&
                   objLogEntryDailySummaryLeave.LeaveID == intLeaveID)
                {
                    Remove(objLogEntryDailySummaryLeave);
                }
            }
        }
        /// <summary>
        /// Deletes the specified CLogEntryDailySummaryLeave from the database and removes it from the collection.
        /// </summary>
        /// <param name="objLogEntryDailySummaryLeave">
        /// CLogEntryDailySummaryLeave to delete.
        /// </param>
        public new void Remove(CLogEntryDailySummaryLeave objLogEntryDailySummaryLeave)
        {
            // Hides List.Remove, so the database delete only happens when the call is made through
            // this type. The record is deleted only if the item was actually in the list.
            if (base.Remove(objLogEntryDailySummaryLeave))
            {
                objLogEntryDailySummaryLeave.Delete();
            }
        }
	}
}
