/*
 * Keeps an in-memory list of CSplitLunch_Option items loaded from tblSplitLunch_Option by a query
 * held in a CAccess instance. AddFilter collects WHERE conditions and the order properties pick a
 * sort column; each change calls SetSelectSQL, which regenerates the full query text. Reload runs
 * that query and converts each row into an item through Add, which also records the item's
 * SplitLunch_OptionID and position in a dictionary. Lookup reads that dictionary, and Remove
 * rebuilds it after positions shift. None of the setters run a query, so callers call Reload after
 * changing filters or order.
 */
namespace IXLEVEX {
	/// <summary>
	/// Because Add, AddRange and Clear hide the List&lt;T&gt; members instead of overriding them,
	/// code holding this list as a List&lt;CSplitLunch_Option&gt; bypasses them and the index goes
	/// out of step.
	/// </summary>
	public class CSplitLunch_OptionList : System.Collections.Generic.List<CSplitLunch_Option> {

		/// <summary>
		/// Owns both the query text and the DataTable from the last ExecuteSelect; GetDataTable
		/// hands out that table.
		/// </summary>
		CAccess m_objAccess;
		/// <summary>
		/// Conditions are only ever added, never removed, and SetSelectSQL joins them all with AND.
		/// </summary>
		System.Collections.Generic.List<string> m_strFilters;
		CSplitLunch_Option.Fields m_eOrderBy;
		bool m_blnOrderDesc;
		/// <summary>
		/// Maps an ID to the index of the first item added with that ID; Clear, Reload, Add and
		/// Remove keep it in step.
		/// </summary>
		System.Collections.Generic.Dictionary<int, int> m_dicIndex;

		/// <summary>
		/// Changes only the query; items already loaded are not re-sorted until Reload.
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
		/// The enum member's name becomes the bracketed ORDER BY column.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public CSplitLunch_Option.Fields OrderBy {
			get { return m_eOrderBy; }
			set {
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		/// <summary>
		/// Reflects the last Reload query, not a table passed to Reload(DataTable).
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public System.Data.DataTable GetDataTable {
			get { return m_objAccess.GetDataTable(); }
		}

		/// <summary>
		/// Queries the whole table at once, with no filter and no ordering.
		/// </summary>
		public CSplitLunch_OptionList()
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
			SetSelectSQL();
			Reload();
		}

		/// <summary>
		/// With false the query text is built but not run, leaving room to add filters or ordering
		/// first.
		/// </summary>
		public CSplitLunch_OptionList(bool blnReload)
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
		/// The given SQL is stored as is, without SetSelectSQL; a later AddFilter or order change
		/// throws it away and regenerates the table query.
		/// </summary>
		public CSplitLunch_OptionList(string strSelectSQL)
			: base() {
			m_objAccess = new CAccess();
			m_strFilters = new System.Collections.Generic.List<string>();
			m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}

		/// <summary>
		/// Uses a separate CAccess so this list is unaffected; only row 0 is loaded, and an empty
		/// result gives null.
		/// </summary>
		public static CSplitLunch_Option FirstOrNull(string selectQuery) {
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			if (objAccess.RowCount > 0) {
				CSplitLunch_Option obj = new CSplitLunch_Option();
				obj.Load(objAccess.GetDataTable(), 0);
				return obj;
			} else {
				return null;
			}
		}

		/// <summary>
		/// Falls back to a new CSplitLunch_Option, so the result is never null.
		/// </summary>
		public static CSplitLunch_Option FirstOrNew(string selectQuery) {
			CSplitLunch_Option obj = FirstOrNull(selectQuery);
			return obj != null ? obj : new CSplitLunch_Option();
		}

		/// <summary>
		/// For fields A and B, a single filter "A &gt; 2" with OrderBy A and ascending order gives
		/// SELECT * FROM [tblSplitLunch_Option] WHERE A &gt; 2 ORDER BY [A].
		/// </summary>
		void SetSelectSQL() {
			if (m_strFilters.Count > 0) {
				string[] strFilterCopy = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilterCopy);
				m_objAccess.SelectSQL = @"SELECT * FROM [tblSplitLunch_Option] WHERE " + string.Join(" AND ", strFilterCopy);
			} else {
				m_objAccess.SelectSQL = @"SELECT * FROM [tblSplitLunch_Option]";
			}
			// Enum value 0 means no ordering, and DESC below is appended only after an ORDER BY.
			if (m_eOrderBy != CSplitLunch_Option.Fields.None) {
				m_objAccess.SelectSQL += @" ORDER BY [" + m_eOrderBy + @"]";
			}
			if (m_blnOrderDesc == true && m_eOrderBy != CSplitLunch_Option.Fields.None) {
				m_objAccess.SelectSQL += @" DESC";
			}
		}

		/// <summary>
		/// The value passed on is not used by IsNull and IsNotNull, the comparers this form suits.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CSplitLunch_Option.Fields objField, FieldComparer objCompareMethod) {
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

		/// <summary>
		/// Formats the value, adds one condition and regenerates the query; a null objValue throws
		/// at GetType.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CSplitLunch_Option.Fields objField, FieldComparer objCompareMethod, object objValue) {
			string strValue;
			// Exact type tests: a boxed long or short is not int and ends up quoted in the string
			// branch.
			if (objValue.GetType() == typeof(int)) {
				strValue = objValue.ToString();
			} else if (objValue.GetType() == typeof(System.DateTime)) {
				strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((System.DateTime)objValue));
			} else if (objValue.GetType() == typeof(bool)) {
				// Boolean text comes from CAccess.GetBooleanString and is left unquoted.
				strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
			} else {
				// Wildcards are added only here, so a DateTime with Contains yields a quoted date
				// with no percent signs.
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
			// Comparers missing from this switch add nothing to m_strFilters.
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
		/// Executes the current query, then clears and refills the list row by row; Add records
		/// each ID's position.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload() {
			m_objAccess.ExecuteSelect();
			Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0) {
				for (int i = 0; i < m_objAccess.RowCount; i++) {
					CSplitLunch_Option obj = new CSplitLunch_Option();
					obj.Load(m_objAccess.GetDataTable(), i);
					this.Add(obj);
				}
			}
		}

		/// <summary>
		/// Loads from the given table without querying; CAccess and GetDataTable stay as they were.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload(System.Data.DataTable dt) {
			Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++) {
				CSplitLunch_Option obj = new CSplitLunch_Option();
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
		/// Returns a fresh unloaded item, never null, when the ID is not indexed.
		/// </summary>
		public CSplitLunch_Option Lookup(int iID) {
			if (m_dicIndex.ContainsKey(iID)) {
				return this[m_dicIndex[iID]];
			}
			return new CSplitLunch_Option();
		}

		/// <summary>
		/// For a repeated ID the list grows but the index still points at the first copy; IDs 5, 5
		/// map 5 to position 0.
		/// </summary>
		public new void Add(CSplitLunch_Option objSplitLunch_Option) {
			base.Add(objSplitLunch_Option);
			if (!m_dicIndex.ContainsKey(objSplitLunch_Option.SplitLunch_OptionID)) {
				m_dicIndex.Add(objSplitLunch_Option.SplitLunch_OptionID, this.Count - 1);
			}
		}

		/// <summary>
		/// Each item goes through Add so the index sees it.
		/// </summary>
		public new void AddRange(System.Collections.Generic.IEnumerable<CSplitLunch_Option> collection) {
			foreach (CSplitLunch_Option objSplitLunch_Option in collection) {
				this.Add(objSplitLunch_Option);
			}
		}

		public void Delete(int intSplitLunch_OptionID) {
			Remove(intSplitLunch_OptionID);
		}

		/// <summary>
		/// Loops over a snapshot since Remove(obj) changes the list, which would make a foreach
		/// over the list itself throw; all items with the ID go.
		/// </summary>
		public void Remove(int intSplitLunch_OptionID) {
			foreach (CSplitLunch_Option obj in new System.Collections.Generic.List<CSplitLunch_Option>(this)) {
				if (obj.SplitLunch_OptionID == intSplitLunch_OptionID) {
					Remove(obj);
				}
			}
		}

		/// <summary>
		/// Deletes the stored record only when the item was in the list; the index is rebuilt,
		/// since later positions shift.
		/// </summary>
		public void Remove(CSplitLunch_Option objSplitLunch_Option) {
			if (base.Remove(objSplitLunch_Option)) {
				// Rebuilt from the start so the first occurrence of each ID wins; after removing
				// position 0 from IDs 3, 8, ID 8 maps to 0.
				m_dicIndex.Clear();
				for (int i = 0; i < this.Count; i++) {
					if (!m_dicIndex.ContainsKey(this[i].SplitLunch_OptionID)) {
						m_dicIndex.Add(this[i].SplitLunch_OptionID, i);
					}
				}
				// Called only once the item is out of the list and the index is current.
				objSplitLunch_Option.Delete();
			}
		}
	}
}
