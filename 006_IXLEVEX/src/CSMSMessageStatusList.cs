/*
 * Keeps an in-memory list of CSMSMessageStatus items read from tblSMSMessageStatus through a query
 * that CAccess runs. AddFilter and the two order properties change state that SetSelectSQL turns
 * into CAccess.SelectSQL, rebuilding the whole text each time. Reload then runs that query and
 * turns each result row into an item. A dictionary from SMSMessageStatusID to list position sits
 * beside the list; the hiding Add, Clear and Remove methods keep it current, so Lookup needs no
 * scan. Filters and ordering only rewrite the query text, so Reload must follow them before the
 * items reflect the change.
 */
namespace IXLEVEX {
	/// <summary>
	/// Add, AddRange and Clear are declared with new rather than override, so calls made through a
	/// List&lt;CSMSMessageStatus&gt; or other base-typed reference reach List&lt;T&gt; directly and
	/// leave m_dicIndex untouched.
	/// </summary>
	public class CSMSMessageStatusList : System.Collections.Generic.List<CSMSMessageStatus> {

		/// <summary>
		/// Holds the query text built by SetSelectSQL and the result table of the last
		/// ExecuteSelect, which GetDataTable returns.
		/// </summary>
		CAccess m_objAccess;
		/// <summary>
		/// Each entry is one finished WHERE condition; entries only accumulate and are joined with
		/// AND.
		/// </summary>
		System.Collections.Generic.List<string> m_strFilters;
		CSMSMessageStatus.Fields m_eOrderBy;
		bool m_blnOrderDesc;
		/// <summary>
		/// Maps an ID to the index of the first item added with it; Clear and Reload clear
		/// it.
		/// </summary>
		System.Collections.Generic.Dictionary<int, int> m_dicIndex;

		/// <summary>
		/// Setting this only rewrites the query; the loaded items keep their old order until
		/// Reload.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool OrderByDescending {
			get { return m_blnOrderDesc; }
			set {
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}

		/// <summary>
		/// The field's enum name is written in square brackets as the ORDER BY column.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public CSMSMessageStatus.Fields OrderBy {
			get { return m_eOrderBy; }
			set {
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		/// <summary>
		/// Returns the CAccess table from the last Reload query; Reload(DataTable) does not replace
		/// it.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public System.Data.DataTable GetDataTable {
			get { return m_objAccess.GetDataTable(); }
		}

		/// <summary>
		/// Builds the unfiltered query over the whole table and loads it at once.
		/// </summary>
		public CSMSMessageStatusList()
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}

		/// <summary>
		/// Passing false builds the query but runs nothing, so filters and ordering can be set
		/// before the first Reload.
		/// </summary>
		public CSMSMessageStatusList(bool blnReload)
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
			SetSelectSQL();
			if (blnReload) {
				Reload();
			}
		}

		/// <summary>
		/// Uses the caller's SQL as given and skips SetSelectSQL; any later AddFilter or order
		/// setter rebuilds the query from the table name and replaces this text.
		/// </summary>
		public CSMSMessageStatusList(string strSelectSQL)
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}

		/// <summary>
		/// Runs the query on its own CAccess, so this list's query and data are not touched, and
		/// loads only the first row; returns null when no row comes back.
		/// </summary>
		public static CSMSMessageStatus FirstOrNull(string selectQuery) {
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			if (objAccess.RowCount > 0) {
				CSMSMessageStatus obj = new CSMSMessageStatus();
				obj.Load(objAccess.GetDataTable(), 0);
				return obj;
			} else {
				return null;
			}
		}

		/// <summary>
		/// Never returns null: with no row it gives a fresh, unloaded CSMSMessageStatus.
		/// </summary>
		public static CSMSMessageStatus FirstOrNew(string selectQuery) {
			CSMSMessageStatus obj = FirstOrNull(selectQuery);
			return obj != null ? obj : new CSMSMessageStatus();
		}

		/// <summary>
		/// Example with fields A and B: filters "A = 1" and "B IS NULL", OrderBy B and
		/// OrderByDescending true give SELECT * FROM [tblSMSMessageStatus] WHERE A = 1 AND B IS
		/// NULL ORDER BY [B] DESC.
		/// </summary>
		void SetSelectSQL() {
			if (m_strFilters.Count > 0) {
				string[] strFilterCopy = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilterCopy);
				m_objAccess.SelectSQL = @"SELECT * FROM [tblSMSMessageStatus] WHERE " + string.Join(" AND ", strFilterCopy);
			} else {
				m_objAccess.SelectSQL = @"SELECT * FROM [tblSMSMessageStatus]";
			}
			// Enum value 0 means unordered; DESC is appended only with ORDER BY.
			if (m_eOrderBy != CSMSMessageStatus.Fields.None) {
				m_objAccess.SelectSQL += @" ORDER BY [" + m_eOrderBy + @"]";
			}
			if (m_blnOrderDesc == true && m_eOrderBy != CSMSMessageStatus.Fields.None) {
				m_objAccess.SelectSQL += @" DESC";
			}
		}

		/// <summary>
		/// Suited to IsNull and IsNotNull, whose clauses ignore the value handed on.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CSMSMessageStatus.Fields objField, FieldComparer objCompareMethod) {
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

		/// <summary>
		/// Turns the value into SQL text, then appends one clause; objValue must not be null, since
		/// GetType is called on it.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CSMSMessageStatus.Fields objField, FieldComparer objCompareMethod, object objValue) {
			string strValue;
			// Types are matched exactly, so a long, decimal or other non-int number falls to the
			// last branch and is quoted as a string.
			if (objValue.GetType() == typeof(int)) {
				strValue = objValue.ToString();
			} else if (objValue.GetType() == typeof(System.DateTime)) {
				strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
			} else if (objValue.GetType() == typeof(bool)) {
				strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
			} else {
				// Only values reaching this branch get LIKE wildcards; an int with StartsWith
				// stays bare, so field F and value 5 give "F LIKE 5".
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
			// A comparer not listed here adds no clause, though SetSelectSQL still runs.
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

		/// <summary>
		/// Runs the current query, then replaces the whole list with one item per row in result
		/// order; Add rebuilds each index entry.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload() {
			m_objAccess.ExecuteSelect();
			Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0) {
				for (int i = 0; i < m_objAccess.RowCount; i++) {
					CSMSMessageStatus obj = new CSMSMessageStatus();
					obj.Load(m_objAccess.GetDataTable(), i);
					this.Add(obj);
				}
			}
		}

		/// <summary>
		/// Fills the list from a caller-supplied table without running a query or changing CAccess.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload(System.Data.DataTable dt) {
			Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++) {
				CSMSMessageStatus obj = new CSMSMessageStatus();
				obj.Load(dt, i);
				this.Add(obj);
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
		/// A missing ID gives a new unloaded item, not null.
		/// </summary>
		public CSMSMessageStatus Lookup(int iID) {
			if (m_dicIndex.ContainsKey(iID)) {
				return this[m_dicIndex[iID]];
			}
			return new CSMSMessageStatus();
		}

		/// <summary>
		/// A duplicate ID is still added to the list, but the index keeps the earlier position;
		/// adding IDs 4, 7, 4 maps 4 to position 0.
		/// </summary>
		public new void Add(CSMSMessageStatus objSMSMessageStatus) {
			base.Add(objSMSMessageStatus);
			if (!m_dicIndex.ContainsKey(objSMSMessageStatus.SMSMessageStatusID)) {
				m_dicIndex.Add(objSMSMessageStatus.SMSMessageStatusID, this.Count - 1);
			}
		}

		/// <summary>
		/// Goes through Add one item at a time so each gets its index entry.
		/// </summary>
		public new void AddRange(System.Collections.Generic.IEnumerable<CSMSMessageStatus> collection) {
			foreach (CSMSMessageStatus objSMSMessageStatus in collection) {
				this.Add(objSMSMessageStatus);
			}
		}

		public void Delete(int intSMSMessageStatusID) {
			Remove(intSMSMessageStatusID);
		}

		/// <summary>
		/// Iterates a copy because Remove(obj) shrinks this list, and changing a List&lt;T&gt;
		/// inside its own foreach throws; every item with the ID is removed.
		/// </summary>
		public void Remove(int intSMSMessageStatusID) {
			foreach (CSMSMessageStatus obj in new System.Collections.Generic.List<CSMSMessageStatus>(this)) {
				if (obj.SMSMessageStatusID == intSMSMessageStatusID) {
					Remove(obj);
				}
			}
		}

		/// <summary>
		/// The record is deleted only if the item was found; the index is then rebuilt.
		/// </summary>
		public void Remove(CSMSMessageStatus objSMSMessageStatus) {
			if (base.Remove(objSMSMessageStatus)) {
				// Positions after the removed item shift down by one; removing position 1 from IDs
				// 4, 7, 9 moves 9 from 2 to 1, and the rescan keeps the first occurrence of each
				// ID.
				m_dicIndex.Clear();
				for (int i = 0; i < this.Count; i++) {
					if (!m_dicIndex.ContainsKey(this[i].SMSMessageStatusID)) {
						m_dicIndex.Add(this[i].SMSMessageStatusID, i);
					}
				}
				// Delete runs only after the list and index are already updated.
				objSMSMessageStatus.Delete();
			}
		}
	}
}
