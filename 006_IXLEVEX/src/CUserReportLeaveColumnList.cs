/*
 * Keeps an in-memory list of CUserReportLeaveColumn items loaded from tblUserReportLeaveColumn,
 * whose Remove matches items on the pair UserReportColumnID and LeaveTypeID. Besides AddFilter
 * clauses and ordering, the FilterBy constructor sets an ID filter that limits rows to one value
 * of UserReportColumnID or LeaveTypeID. SetSelectSQL folds the ID filter, the added clauses and
 * the ordering into CAccess.SelectSQL, and Reload runs it and rebuilds the list. There is no
 * ID-to-position index, so Add and Clear are the plain List<T> methods.
 */
namespace IXLEVEX {
	public class CUserReportLeaveColumnList : System.Collections.Generic.List<CUserReportLeaveColumn> {

		CAccess m_objAccess;
		System.Collections.Generic.List<string> m_strFilters;
		CUserReportLeaveColumn.Fields m_eOrderBy;
		bool m_blnOrderDesc;
		/// <summary>
		/// -1 means no ID filter; SetSelectSQL adds one only above -1, so 0 is filtered on but -5
		/// is not.
		/// </summary>
		int m_intID;
		/// <summary>
		/// Its name followed by "ID" is the column the ID filter tests; it stays at
		/// UserReportColumn unless the FilterBy constructor sets it.
		/// </summary>
		FilterBy m_eFilterBy;

		/// <summary>
		/// SetSelectSQL writes a member's name straight into the WHERE clause with "ID" appended,
		/// so each name must match its column minus that suffix.
		/// </summary>
		public enum FilterBy {
			UserReportColumn,
			LeaveType
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public bool OrderByDescending {
			get { return m_blnOrderDesc; }
			set {
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public CUserReportLeaveColumn.Fields OrderBy {
			get { return m_eOrderBy; }
			set {
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		/// <summary>
		/// Stays -1 unless the FilterBy constructor was used.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public int GetID {
			get { return m_intID; }
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public FilterBy GetFilterBy {
			get { return m_eFilterBy; }
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public System.Data.DataTable GetDataTable {
			get { return m_objAccess.GetDataTable(); }
		}

		/// <summary>
		/// No ID filter here, so the whole table is loaded.
		/// </summary>
		public CUserReportLeaveColumnList()
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}

		/// <summary>
		/// False leaves the query built but unrun, so filters can be added before Reload.
		/// </summary>
		public CUserReportLeaveColumnList(bool blnReload)
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_intID = -1;
			SetSelectSQL();
			if (blnReload) {
				Reload();
			}
		}

		/// <summary>
		/// Never calls SetSelectSQL, so the given query runs as is; a later AddFilter or order
		/// setter rebuilds from the table name with no ID filter.
		/// </summary>
		public CUserReportLeaveColumnList(string strSelectSQL)
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();
		}

		/// <summary>
		/// FilterBy.LeaveType with 7 runs SELECT * FROM [tblUserReportLeaveColumn] WHERE
		/// LeaveTypeID = 7 and loads the result.
		/// </summary>
		public CUserReportLeaveColumnList(FilterBy eFilterBy, int intID)
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			SetSelectSQL();
			Reload();
		}

		/// <summary>
		/// Independent of any list instance; loads row 0 only and returns null on an empty result.
		/// </summary>
		public static CUserReportLeaveColumn FirstOrNull(string selectQuery) {
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			if (objAccess.RowCount > 0) {
				CUserReportLeaveColumn obj = new CUserReportLeaveColumn();
				obj.Load(objAccess.GetDataTable(), 0);
				return obj;
			} else {
				return null;
			}
		}

		/// <summary>
		/// Gives a new, unloaded CUserReportLeaveColumn when no row is found.
		/// </summary>
		public static CUserReportLeaveColumn FirstOrNew(string selectQuery) {
			CUserReportLeaveColumn obj = FirstOrNull(selectQuery);
			return obj != null ? obj : new CUserReportLeaveColumn();
		}

		/// <summary>
		/// Rebuilds the whole query from the current state, so every setter calls it; added filters
		/// are joined with AND to the ID filter when one is set.
		/// </summary>
		void SetSelectSQL() {
			if (m_strFilters.Count > 0) {
				string[] strFilterCopy = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilterCopy);
				// With UserReportColumn 3 and one clause X = 1, this yields WHERE
				// UserReportColumnID = 3 AND X = 1.
				m_objAccess.SelectSQL = @"SELECT * FROM [tblUserReportLeaveColumn] WHERE " + (m_intID > -1 ? m_eFilterBy + @"ID = " + m_intID + @" AND " : @"") + string.Join(" AND ", strFilterCopy);
			} else {
				if (m_intID > -1) {
					m_objAccess.SelectSQL = @"SELECT * FROM [tblUserReportLeaveColumn] WHERE " + m_eFilterBy + @"ID = " + m_intID;
				} else {
					m_objAccess.SelectSQL = @"SELECT * FROM [tblUserReportLeaveColumn]";
				}
			}
			// The enum member's name becomes the bracketed ORDER BY column.
			if (m_eOrderBy != CUserReportLeaveColumn.Fields.None) {
				m_objAccess.SelectSQL += @" ORDER BY [" + m_eOrderBy + @"]";
			}
			// DESC is appended only when an ORDER BY was added.
			if (m_blnOrderDesc == true && m_eOrderBy != CUserReportLeaveColumn.Fields.None) {
				m_objAccess.SelectSQL += @" DESC";
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CUserReportLeaveColumn.Fields objField, FieldComparer objCompareMethod) {
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CUserReportLeaveColumn.Fields objField, FieldComparer objCompareMethod, object objValue) {
			string strValue;
			// Only an exact int stays bare; other numeric types are quoted as strings.
			if (objValue.GetType() == typeof(int)) {
				strValue = objValue.ToString();
			} else if (objValue.GetType() == typeof(System.DateTime)) {
				strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
			} else if (objValue.GetType() == typeof(bool)) {
				strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
			} else {
				// LIKE wildcards are added only for values reaching this branch; an int with
				// EndsWith gives a bare comparison.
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
			// A comparer not handled here leaves the filters unchanged.
			switch (objCompareMethod) {
				case FieldComparer.Equal:
					m_strFilters.Add("" + objField + " = " + strValue);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add("" + objField + " != " + strValue);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add("" + objField + " > " + strValue);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add("" + objField + " >= " + strValue);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add("" + objField + " < " + strValue);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add("" + objField + " <= " + strValue);
					break;
				case FieldComparer.IsNull:
					m_strFilters.Add("" + objField + " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add("" + objField + " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add("" + objField + " LIKE " + strValue);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add("" + objField + " LIKE " + strValue);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add("" + objField + " LIKE " + strValue);
					break;
			}
			SetSelectSQL();
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload() {
			m_objAccess.ExecuteSelect();
			Clear();
			if (m_objAccess.RowCount > 0) {
				for (int i = 0; i < m_objAccess.RowCount; i++) {
					CUserReportLeaveColumn obj = new CUserReportLeaveColumn();
					obj.Load(m_objAccess.GetDataTable(), i);
					this.Add(obj);
				}
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload(System.Data.DataTable dt) {
			Clear();
			for (int i = 0; i < dt.Rows.Count; i++) {
				CUserReportLeaveColumn obj = new CUserReportLeaveColumn();
				obj.Load(dt, i);
				this.Add(obj);
			}
		}

		public void Delete(int intUserReportColumnID, int intLeaveTypeID) {
			Remove(intUserReportColumnID, intLeaveTypeID);
		}

		/// <summary>
		/// Both IDs must match; a snapshot is iterated because Remove(obj) changes this list during
		/// the loop.
		/// </summary>
		public void Remove(int intUserReportColumnID, int intLeaveTypeID) {
			foreach (CUserReportLeaveColumn obj in new System.Collections.Generic.List<CUserReportLeaveColumn>(this)) {
				if (obj.UserReportColumnID == intUserReportColumnID && obj.LeaveTypeID == intLeaveTypeID) {
					Remove(obj);
				}
			}
		}

		/// <summary>
		/// Delete is called only when the item was actually in this list.
		/// </summary>
		public void Remove(CUserReportLeaveColumn objUserReportLeaveColumn) {
			if (base.Remove(objUserReportLeaveColumn)) {
				objUserReportLeaveColumn.Delete();
			}
		}
	}
}
