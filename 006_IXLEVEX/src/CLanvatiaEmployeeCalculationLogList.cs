/*
 * Loads rows of tblLanvatiaEmployeeCalculationLog into a List of CLanvatiaEmployeeCalculationLog
 * entities and keeps m_dicIndex, which maps each LanvatiaEmployeeCalculationLogID to its list
 * position so Lookup needs no scan. SetSelectSQL composes the SELECT from an optional employee ID
 * limit, the AND-joined AddFilter conditions and the ordering settings. Reload executes it and
 * refills the list through the hiding Add, which fills the index. Clear empties the index and
 * Remove rebuilds it, since a removal shifts later positions; Remove also deletes the record from
 * storage. Only these members keep the index in step; List members not hidden here bypass it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data;

using IXLEVEX;

namespace IXLEVEX
{
    /// <summary>
    /// List of tblLanvatiaEmployeeCalculationLog rows, with a dictionary from row ID to list
    /// position for Lookup; its SELECT is rebuilt whenever filters or ordering change.
    /// </summary>
    public class CLanvatiaEmployeeCalculationLogList : List<CLanvatiaEmployeeCalculationLog>
    {
        #region Members
        /// <summary>
        /// Owns the SELECT text and the last result table, which Reload and GetDataTable use.
        /// </summary>
        CAccess m_objAccess;
        List<string> m_strFilters;
        CLanvatiaEmployeeCalculationLog.Fields m_eOrderBy;
        bool m_blnOrderDesc;
        /// <summary>
        /// Maps each ID to the position of its first entry; Add fills it, Clear empties it and
        /// Remove(entity) rebuilds it.
        /// </summary>
        Dictionary<Int32, Int32> m_dicIndex;
        /// <summary>
        /// -1 means no employee limit; every constructor sets it, and the FilterBy constructor
        /// stores the caller's ID.
        /// </summary>
        int m_intID;
        /// <summary>
        /// Defaults to LanvatiaEmployee, the enum's only member, when the FilterBy constructor is
        /// not used.
        /// </summary>
        CLanvatiaEmployeeCalculationLogList.FilterBy m_eFilterBy;
        #endregion
        #region Members and Enums
        public enum FilterBy
        {
        	/// <summary>
        	/// The member name plus "ID" becomes the column name, e.g. LanvatiaEmployee with 12
        	/// gives "LanvatiaEmployeeID = 12".
        	/// </summary>
        	LanvatiaEmployee = 0
        }
        #endregion

        #region Properties
      	[DebuggerNonUserCode()]
        public bool OrderByDescending
		{
        	get {return m_blnOrderDesc;}
			// Only rebuilds the query text; Reload is needed to fetch rows in the new order.
			set 
			{
				m_blnOrderDesc = value; 
				SetSelectSQL();
			}
        }
		[DebuggerNonUserCode()]
		public CLanvatiaEmployeeCalculationLog.Fields OrderBy
		{
			get {return m_eOrderBy;}
			set 
			{
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		[DebuggerNonUserCode()]
		public int GetID
        {
            get { return m_intID; }
        }
		[DebuggerNonUserCode()]
		public CLanvatiaEmployeeCalculationLogList.FilterBy GetFilterBy
		{
			get { return m_eFilterBy; }
		}
        /// <summary>
        /// Returns the table from the last ExecuteSelect; Reload(DataTable) does not change it.
        /// </summary>
        [DebuggerNonUserCode()]
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Constructors
        public CLanvatiaEmployeeCalculationLogList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = -1;
        	SetSelectSQL();
        	Reload();
        }
        /// <summary>
        /// With false the list starts empty, but the query is ready for a later Reload.
        /// </summary>
        public CLanvatiaEmployeeCalculationLogList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = -1;
        	SetSelectSQL();
        	if (blnReload)
        		Reload();
        }
        public CLanvatiaEmployeeCalculationLogList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<Int32, Int32>();
        	// A later AddFilter, OrderBy or OrderByDescending change calls SetSelectSQL, which
        	// replaces this text with a query built on tblLanvatiaEmployeeCalculationLog.
        	m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
        	Reload();
        }
        /// <summary>
        /// The ID limit is in place before the first Reload, so only matching rows are loaded; an
        /// ID of -1 or less adds no condition at all.
        /// </summary>
        public CLanvatiaEmployeeCalculationLogList(CLanvatiaEmployeeCalculationLogList.FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Uses its own CAccess, so this list's query and table are untouched; only row 0 becomes
        /// an entity, and an empty result gives null.
        /// </summary>
        public static CLanvatiaEmployeeCalculationLog FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var lanvatiaEmployeeCalculationLog = new CLanvatiaEmployeeCalculationLog();
                lanvatiaEmployeeCalculationLog.Load(objAccess.GetDataTable(), 0);
                return lanvatiaEmployeeCalculationLog;
            }
            return null;
        }
        
        /// <summary>
        /// When nothing is found a blank entity is returned, so whether a row exists can only be
        /// told through FirstOrNull.
        /// </summary>
        public static CLanvatiaEmployeeCalculationLog FirstOrNew(string selectQuery)
        {
            var lanvatiaEmployeeCalculationLog = CLanvatiaEmployeeCalculationLogList.FirstOrNull(selectQuery);
            if (lanvatiaEmployeeCalculationLog != null)
                return lanvatiaEmployeeCalculationLog;
            return new CLanvatiaEmployeeCalculationLog();
        }

        #endregion
        private void SetSelectSQL()
		{
			
			// Added filters are joined with AND, together with the FilterBy/ID condition when
			// one is set.
			if (m_strFilters.Count > 0)
			{
				string[] strWhere = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strWhere);
                // Example: ID 12 with filters A and B gives WHERE LanvatiaEmployeeID = 12 AND A
                // AND B; with m_intID at -1 the ID part is left out.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeCalculationLog] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strWhere);
			}
			else if (m_intID > -1)
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeCalculationLog] WHERE " + m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeCalculationLog]";
			}

			// DESC is added only after an ORDER BY; if OrderBy is None, OrderByDescending is
			// ignored.
			if (m_eOrderBy != CLanvatiaEmployeeCalculationLog.Fields.None)
				m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";

			if (m_blnOrderDesc && m_eOrderBy != CLanvatiaEmployeeCalculationLog.Fields.None)
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
		}

        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaEmployeeCalculationLog.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty value only fills the slot: IsNull and IsNotNull ignore it, while other
            // comparers compare with ''.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaEmployeeCalculationLog.Fields objField, FieldComparer objCompareMethod, Object objValue)
        {
            string strValue;
            // objValue must not be null, because GetType is called on it; only an exact int,
            // DateTime or bool escapes quoting and encoding.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Any other value is encoded with CEncoder and quoted, and LIKE comparers add % on
                // the open side; for example, StartsWith gives the encoded text followed by %.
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

            // The column is the name of the Fields member; a comparer not handled here adds no
            // condition, though SetSelectSQL still runs.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField.ToString() + " = " + strValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField.ToString() + " != " + strValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField.ToString() + " > " + strValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField.ToString() + " >= " + strValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField.ToString() + " < " + strValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField.ToString() + " <= " + strValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField.ToString() + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField.ToString() + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField.ToString() + " LIKE " + strValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField.ToString() + " LIKE " + strValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField.ToString() + " LIKE " + strValue);
                    break;
            }

            SetSelectSQL();
        }
        
        [DebuggerNonUserCode()]
        public void Reload()
        {
            // Executes the current SelectSQL, then replaces the list contents; Add fills
            // m_dicIndex, so Lookup works right after the reload.
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intRow = 0; intRow < m_objAccess.RowCount; intRow++)
                {
                    var lanvatiaEmployeeCalculationLog = new CLanvatiaEmployeeCalculationLog();
		        	lanvatiaEmployeeCalculationLog.Load(m_objAccess.GetDataTable(), intRow);
		            Add(lanvatiaEmployeeCalculationLog);
		        }
            }
		}
        
		[DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {
            // Loads from the caller's table without a query, rebuilding the list and, through Add,
            // the index.
            Clear();
            m_dicIndex.Clear();
                for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                {
                    var lanvatiaEmployeeCalculationLog = new CLanvatiaEmployeeCalculationLog();
                    lanvatiaEmployeeCalculationLog.Load(dt, intRow);
                    Add(lanvatiaEmployeeCalculationLog);
                }
        }
        
        /// <summary>
        /// Clears the index with the list, so no old position is looked up.
        /// </summary>
        public new void Clear()
        {
            // This hides List.Clear rather than overriding it, so a call through a
            // List<CLanvatiaEmployeeCalculationLog> reference empties the list but leaves
            // m_dicIndex filled.
            base.Clear();
            m_dicIndex.Clear();
        }

        /// <summary>
        /// An unknown ID gives a new blank entity, which is neither null nor an entry of this list.
        /// </summary>
        public CLanvatiaEmployeeCalculationLog Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            return new CLanvatiaEmployeeCalculationLog();
        }
        
        /// <summary>
        /// Hides List.Add: the entry is always appended, but a repeated ID keeps its first
        /// position. For example, ID 7 added at 0 and again at 3 makes Lookup(7) return the entry
        /// at position 0.
        /// </summary>
        public new void Add(CLanvatiaEmployeeCalculationLog objLanvatiaEmployeeCalculationLog)
        {
            base.Add(objLanvatiaEmployeeCalculationLog);
            if (!m_dicIndex.ContainsKey(objLanvatiaEmployeeCalculationLog.LanvatiaEmployeeCalculationLogID))
            {
                m_dicIndex.Add(objLanvatiaEmployeeCalculationLog.LanvatiaEmployeeCalculationLogID, this.Count - 1);
            }
        }

        /// <summary>
        /// Adds one item at a time through Add so that every item is indexed; List.AddRange reached
        /// through a base reference would skip the index.
        /// </summary>
        public void AddRange(IEnumerable<CLanvatiaEmployeeCalculationLog> collection)
        {
            foreach (CLanvatiaEmployeeCalculationLog objLanvatiaEmployeeCalculationLog in collection)
            {
                this.Add(objLanvatiaEmployeeCalculationLog);
            }
        }

        /// <summary>
        /// Goes through Remove, so the record is deleted from storage, not only from the list.
        /// </summary>
        public void Delete(int intLanvatiaEmployeeCalculationLogID)
        {
            Remove(intLanvatiaEmployeeCalculationLogID);
        }

        public void Remove(int intLanvatiaEmployeeCalculationLogID)
        {
            // Iterates a copy, since removing entries while enumerating the List itself throws
            // InvalidOperationException; every entry with this ID is removed.
            foreach (var lanvatiaEmployeeCalculationLog in this.ToList())
            {
                if (lanvatiaEmployeeCalculationLog.LanvatiaEmployeeCalculationLogID == intLanvatiaEmployeeCalculationLogID)
                    Remove(lanvatiaEmployeeCalculationLog);
            }
        }
        
        public new void Remove(CLanvatiaEmployeeCalculationLog objLanvatiaEmployeeCalculationLog)
        {
        	// The record is deleted from storage as well, but only if it was in this list.
        	// Positions in the index are recalculated after a removal.
        	if (base.Remove(objLanvatiaEmployeeCalculationLog))
        	{
        		// Example: IDs [4, 9, 2] with 9 removed leave [4, 2], and the rebuilt index is {4:
        		// 0, 2: 1}; a repeated ID again keeps its first position.
        		m_dicIndex.Clear();
        		for (int intIndex = 0; intIndex < Count; intIndex++)
        		{
        			if (!m_dicIndex.ContainsKey(this[intIndex].LanvatiaEmployeeCalculationLogID))
        				m_dicIndex.Add(this[intIndex].LanvatiaEmployeeCalculationLogID, intIndex);
        		}
        		objLanvatiaEmployeeCalculationLog.Delete();
        	}
        }
    }
}
