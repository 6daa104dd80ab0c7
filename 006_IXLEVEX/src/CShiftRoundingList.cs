/*
 * Holds the rows of the tblShiftRounding table as CShiftRounding objects, loaded through one
 * CAccess object, plus a dictionary from ShiftRoundingID to list position that Lookup uses.
 * Filters and sort settings are kept in fields, and AddFilter and both sort setters rebuild the
 * SELECT text through SetSelectSQL. The rows themselves change only when Reload runs, so callers
 * set filters and order first and then call Reload. Add keeps the position index in step with the
 * list, and removing an item also deletes it from the database and rebuilds the index. The static
 * FirstOrNull and FirstOrNew run a separate one-off query and do not touch any list.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
	public class CShiftRoundingList : List<CShiftRounding>
	{
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CShiftRounding.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// Maps ShiftRoundingID to the position in this list. When IDs repeat, only the first
		/// position is kept.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;
		
		#region Constructors ----------------------------------------
		
		/// <summary>
		/// 全件を読み込んでClassのインスタンスを生成します
		/// </summary>
		public CShiftRoundingList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			// SetSelectSQL must run before Reload, because Reload runs whatever SelectSQL
			// m_objAccess holds at that moment.
			SetSelectSQL();
			Reload();
		}
		
		/// <summary>
		/// Classのインスタンスを生成します。blnReloadがtrueの場合は読み込みも行います
		/// </summary>
		public CShiftRoundingList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			SetSelectSQL();
			if (blnReload) {
				Reload();
			}
		}
		
		/// <summary>
		/// データベースからClassのインスタンスを生成します
		/// </summary>
		public CShiftRoundingList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			// The given SQL is used as it is, but a later AddFilter or sort setter calls
			// SetSelectSQL and replaces it with a query built from filters.
			m_objAccess.SelectSQL = strSelectSQL;
			Reload();
		}
		#endregion
		
		#region FirstOrNull, FirstOrNew ------------------------------
		
		/// <summary>
		/// この検索条件で始めに見つかったCShiftRoundingを取得する。見つからない場合はnullを返す
		/// </summary>
		public static CShiftRounding FirstOrNull(string selectQuery)
		{
			CAccess db = new CAccess();
			db.ExecuteSelect(selectQuery);
			// Only row 0 is loaded; any further rows of the result are ignored.
			if (db.RowCount > 0) {
				CShiftRounding res = new CShiftRounding();
				res.Load(db.GetDataTable(), 0);
				return res;
			}
			return null;
		}
		
		/// <summary>
		/// この検索条件で始めに見つかったCShiftRoundingを取得する。見つからない場合は新しいインスタンスを返す
		/// </summary>
		public static CShiftRounding FirstOrNew(string selectQuery)
		{
			CShiftRounding res = FirstOrNull(selectQuery);
			if (res != null) {
				return res;
			} else {
				res = new CShiftRounding();
				return res;
			}
		}
		#endregion
		
		#region 基本関数群 ------------------------------------------
		
		private void SetSelectSQL()
		{
			if (m_strFilters.Count > 0) {
				string[] filters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(filters);
				// Filters are joined with AND, so "A = 1" and "B > 2" give "SELECT * FROM
				// [tblShiftRounding] WHERE A = 1 AND B > 2".
				m_objAccess.SelectSQL = "SELECT * FROM [tblShiftRounding] WHERE " + string.Join(" AND ", filters);
			} else {
				m_objAccess.SelectSQL = "SELECT * FROM [tblShiftRounding]";
			}
			// The enum member equal to default(Fields), which is 0, means "no ordering", so that
			// member can never be used as a sort key.
			if (m_eOrderBy != default(CShiftRounding.Fields)) {
				m_objAccess.SelectSQL += string.Format(" ORDER BY [{0}]", m_eOrderBy);
			}
			// DESC is appended only when an ORDER BY was written. Setting OrderByDescending
			// without an OrderBy leaves the query unordered.
			if (m_blnOrderDesc && m_eOrderBy != default(CShiftRounding.Fields)) {
				m_objAccess.SelectSQL += " DESC";
			}
		}
		
		public bool OrderByDescending {
			get { return m_blnOrderDesc; }
			set {
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}
		
		public CShiftRounding.Fields OrderBy {
			get { return m_eOrderBy; }
			set {
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		
		public void AddFilter(CShiftRounding.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty string takes the string branch, and its value is written only by comparers
			// that use it. This overload therefore fits IsNull and IsNotNull, while Equal would
			// compare against ''.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		
		public void AddFilter(CShiftRounding.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string value;
			// objValue must not be null, because GetType is called on it. Int values are written
			// bare, and DateTime values are formatted by CAccess and quoted.
			if (objValue.GetType() == typeof(int)) {
				value = objValue.ToString();
			} else if (objValue.GetType() == typeof(DateTime)) {
				value = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			} else if (objValue.GetType() == typeof(bool)) {
				value = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
			} else {
				// Other types are encoded by CEncoder and quoted, and LIKE comparers wrap them in
				// %: StartsWith gives '<encoded>%', EndsWith '%<encoded>', Contains '%<encoded>%'.
				// Int, DateTime and bool values get no wildcards even with these comparers.
				switch (objCompareMethod) {
					case FieldComparer.StartsWith:
						value = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
						break;
					case FieldComparer.EndsWith:
						value = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
						break;
					case FieldComparer.Contains:
						value = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
						break;
					default:
						value = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
						break;
				}
			}
			// The field is written as the bare enum name, without brackets. A comparer not listed
			// here adds no filter.
			switch (objCompareMethod) {
				case FieldComparer.Equal:
					m_strFilters.Add(objField + " = " + value);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add(objField + " != " + value);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add(objField + " > " + value);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add(objField + " >= " + value);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add(objField + " < " + value);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add(objField + " <= " + value);
					break;
				case FieldComparer.IsNull:
					m_strFilters.Add(objField + " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add(objField + " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add(objField + " LIKE " + value);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add(objField + " LIKE " + value);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add(objField + " LIKE " + value);
					break;
			}
			SetSelectSQL();
		}
		public void Reload()
		{
			// Runs the current SelectSQL and rebuilds both the list and the index, because
			// this.Clear and this.Add are the index-aware versions below.
			m_objAccess.ExecuteSelect();
			this.Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0) {
				for (int i = 0; i < m_objAccess.RowCount; i++) {
					CShiftRounding objShiftRounding = new CShiftRounding();
					objShiftRounding.Load(m_objAccess.GetDataTable(), i);
					this.Add(objShiftRounding);
				}
			}
		}
		
		/// <summary>
		/// Fills the list from the given table without querying. GetDataTable still returns the
		/// CAccess table, not dt.
		/// </summary>
		public void Reload(DataTable dt)
		{
			this.Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; i++) {
				CShiftRounding objShiftRounding = new CShiftRounding();
				objShiftRounding.Load(dt, i);
				this.Add(objShiftRounding);
			}
		}
		
		public DataTable GetDataTable {
			get { return m_objAccess.GetDataTable(); }
		}
		
		/// <summary>
		/// Clears the index with the list, so no old position is looked up.
		/// </summary>
		public new void Clear()
		{
			base.Clear();
			m_dicIndex.Clear();
		}

		public CShiftRounding Lookup(int iID)
		{
			if (m_dicIndex.ContainsKey(iID)) {
				// An unknown ID gives a new, empty CShiftRounding, never null.
				return this[m_dicIndex[iID]];
			} else {
				return new CShiftRounding();
			}
		}
		
		// コレクションとしてのメソッド -------------------------------
		
		public new void Add(CShiftRounding objShiftRounding)
		{
			base.Add(objShiftRounding);
			// On a duplicate ID the earlier position stays in the index, so Lookup returns the
			// first match.
			if (!m_dicIndex.ContainsKey(objShiftRounding.ShiftRoundingID)) {
				m_dicIndex.Add(objShiftRounding.ShiftRoundingID, this.Count - 1);
			}
		}
		public new void AddRange(IEnumerable<CShiftRounding> collection)
		{
			foreach (CShiftRounding objShiftRounding in collection) {
				Add(objShiftRounding);
			}
		}


		public void Delete(int intShiftRoundingID)
		{
			// Also deletes the matching rows from the database, because it goes through Remove.
			this.Remove(intShiftRoundingID);
		}
	
		
		public void Remove(int intShiftRoundingID)
		{
			// Goes backwards so that removing an item does not shift unvisited items. Every item
			// with this ID is removed and deleted.
			for (int i = this.Count - 1; i >= 0; i--) {
				CShiftRounding objShiftRounding = this[i];
				if (objShiftRounding.ShiftRoundingID == intShiftRoundingID) {
					this.Remove(objShiftRounding);
				}
			}
		}
		
		/// <summary>
		/// 引数で指定されたCShiftRoundingをリストから削除し、データベースからも削除する。
		/// インスタンスが残るので要注意
		/// </summary>
		public new void Remove(CShiftRounding objShiftRounding)
		{
			// Delete runs only when the item was actually in the list. The index is rebuilt
			// because later items shift down: with IDs [5,7,9], removing 7 moves 9 from position 2
			// to 1.
			if (base.Remove(objShiftRounding)) {
				objShiftRounding.Delete();
				m_dicIndex.Clear();
				for (int i = 0; i < this.Count; i++) {
					if (!m_dicIndex.ContainsKey(this[i].ShiftRoundingID)) {
						m_dicIndex.Add(this[i].ShiftRoundingID, i);
					}
				}
			}
		}

		#endregion
	}
}
