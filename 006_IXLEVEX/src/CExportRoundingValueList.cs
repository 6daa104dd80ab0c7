/*
 * Holds export rounding values read from tblExportRoundingValue, with a dictionary from
 * ExportRoundingValueID to list position kept beside the inherited list. Every change to the
 * filters, the order column or the descending flag rebuilds the SELECT in the list's CAccess
 * object through SetSelectSQL. Rows are fetched only when Reload runs, so settings made after
 * loading take effect on the next Reload. Add, Clear and Remove keep the dictionary in step with
 * the list, and Remove also deletes the removed item's record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
	public class CExportRoundingValueList : List<CExportRoundingValue>
	{
		#region " Enum "
		public enum FilterBy
		{
			ExportDataType
		}
		#endregion

		#region "List Definitions"
		/// <summary>
		/// One CAccess per list holds the current SELECT and the rows of the last query, which
		/// GetDataTable exposes.
		/// </summary>
		private CAccess m_objAccess;
		/// <summary>
		/// Filter clauses already formatted as SQL text and joined with AND by SetSelectSQL; no
		/// method here removes them once added.
		/// </summary>
		private List<string> m_strFilters;
		private CExportRoundingValue.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		private Dictionary<int, int> m_dicIndex;

		/// <summary>
		/// Id used for the FilterBy column; -1 means no id filter.
		/// </summary>
		private int m_intID;
		private FilterBy m_eFilterBy;
		#endregion

		#region "Property"
		[DebuggerNonUserCode()]
		public bool OrderByDescending {
			get { return m_blnOrderDesc; }
			set {
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}

		[DebuggerNonUserCode()]
		public CExportRoundingValue.Fields OrderBy {
			get { return m_eOrderBy; }
			set {
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}

		[DebuggerNonUserCode()]
		public int GetID {
			get { return m_intID; }
		}

		[DebuggerNonUserCode()]
		public FilterBy GetFilterBy {
			get { return m_eFilterBy; }
		}

		[DebuggerNonUserCode()]
		public DataTable GetDataTable {
			get { return m_objAccess.GetDataTable(); }
		}
		#endregion

		#region "Constructor"
		public CExportRoundingValueList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();

			m_intID = -1;

			SetSelectSQL();
			Reload();
		}

		/// <summary>
		/// Passing false builds the SQL but skips the query, so filters and ordering can be set
		/// before the first Reload.
		/// </summary>
		public CExportRoundingValueList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();

			m_intID = -1;

			SetSelectSQL();
			if (blnReload) {
				Reload();
			}
		}

		/// <summary>
		/// Uses the caller's SELECT as given; any later OrderBy, OrderByDescending or AddFilter
		/// call runs SetSelectSQL and replaces it with one built from the table name.
		/// </summary>
		public CExportRoundingValueList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();

			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;

			Reload();
		}

		/// <summary>
		/// An id of 0 or more filters on the column named by the enum value plus "ID";
		/// ExportDataType with 3 gives ExportDataTypeID = 3.
		/// </summary>
		public CExportRoundingValueList(FilterBy eFilterBy, int intID)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();

			m_intID = intID;
			m_eFilterBy = eFilterBy;

			SetSelectSQL();
			Reload();
		}
		#endregion

		#region "SQL Statement"
		/// <summary>
		/// Runs the query on its own CAccess and builds an item from the first row only, returning
		/// null when no row comes back.
		/// </summary>
		public static CExportRoundingValue FirstOrNull(string selectQuery)
		{
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			if (objAccess.RowCount > 0) {
				CExportRoundingValue item = new CExportRoundingValue();
				item.Load(objAccess.GetDataTable(), 0);
				return item;
			}
			return null;
		}

		/// <summary>
		/// An empty new item is returned when the query finds no row, so the result is never null.
		/// </summary>
		public static CExportRoundingValue FirstOrNew(string selectQuery)
		{
			CExportRoundingValue item = FirstOrNull(selectQuery);
			if ((item != null)) {
				return item;
			}
			return new CExportRoundingValue();
		}

		private void SetSelectSQL()
		{
			// Added filters are joined with AND, together with the id filter when one is set.
			if (m_strFilters.Count > 0) {
				string[] strFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilters);
				// With id 3, FilterBy ExportDataType and one filter F, this gives SELECT * FROM
				// [tblExportRoundingValue] WHERE ExportDataTypeID = 3 AND F.
				m_objAccess.SelectSQL = "SELECT * FROM " + "[tblExportRoundingValue] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
			} else if ((m_intID > -1)) {
				m_objAccess.SelectSQL = "SELECT * FROM " + "[tblExportRoundingValue] WHERE " + m_eFilterBy + "ID = " + m_intID;
			} else {
				m_objAccess.SelectSQL = "SELECT * FROM " + "[tblExportRoundingValue]";
			}

			// The enum name is used as the bracketed column name; None leaves the order to the
			// database.
			if (m_eOrderBy != CExportRoundingValue.Fields.None) {
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}

			// DESC is added only when an ORDER BY column is set.
			if (m_blnOrderDesc && m_eOrderBy != CExportRoundingValue.Fields.None) {
				m_objAccess.SelectSQL += " DESC";
			}
		}

		[DebuggerNonUserCode()]
		public void AddFilter(CExportRoundingValue.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty string only fills the value argument; the IS NULL and IS NOT NULL cases
			// ignore it.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

		[DebuggerNonUserCode()]
		public void AddFilter(CExportRoundingValue.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strValue;
			// The type is matched exactly, so a long or decimal is not treated as a number but
			// goes to the text branch and is quoted; a null value throws at GetType.
			if (objValue.GetType() == typeof(int)) {
				strValue = objValue.ToString();
			} else if (objValue.GetType() == typeof(DateTime)) {
				strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			} else if (objValue.GetType() == typeof(bool)) {
				strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
			} else {
				// Text is encoded and quoted, with % added for the LIKE comparers: Contains with
				// ab gives '%ab%' when encoding leaves ab unchanged.
				switch (((FieldComparer)objCompareMethod)) {
					case FieldComparer.StartsWith:
						strValue = string.Format("'{0}%'", new CEncoder().Encode((objValue.ToString())));
						break;
					case FieldComparer.EndsWith:
						strValue = string.Format("'%{0}'", new CEncoder().Encode((objValue.ToString())));
						break;
					case FieldComparer.Contains:
						strValue = string.Format("'%{0}%'", new CEncoder().Encode((objValue.ToString())));
						break;
					default:
						strValue = string.Format("'{0}'", new CEncoder().Encode((objValue.ToString())));
						break;
				}
			}
			// A comparer not listed here adds no filter but still rebuilds the SQL.
			switch (((FieldComparer)objCompareMethod)) {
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
		#endregion

		#region "Clear and Reload"
		[DebuggerNonUserCode()]
		public void Reload()
		{
			// Runs the current SelectSQL, then replaces the list contents with one item per row in
			// result order.
			m_objAccess.ExecuteSelect();
			Clear();
			m_dicIndex.Clear();

			if (m_objAccess.RowCount > 0) {
				for (int i = 0; i < m_objAccess.RowCount; i++) {
					CExportRoundingValue objExportRoundingValue = new CExportRoundingValue();
					objExportRoundingValue.Load(m_objAccess.GetDataTable(), i);
					Add(objExportRoundingValue);
				}
			}
		}

		[DebuggerNonUserCode()]
		public void Reload(DataTable dt)
		{
			Clear();
			m_dicIndex.Clear();

			for (int i = 0; i < dt.Rows.Count; i++) {
				CExportRoundingValue objExportRoundingValue = new CExportRoundingValue();
				objExportRoundingValue.Load(dt, i);
				Add(objExportRoundingValue);
			}
		}
		#endregion


		#region "List Functions"
		/// <summary>
		/// Clears the index with the list, so no old position is looked up.
		/// </summary>
		public new void Clear()
		{
			base.Clear();
			m_dicIndex.Clear();
		}

		/// <summary>
		/// A missing id gives a new empty item, not null, so a miss cannot be spotted by a null
		/// check.
		/// </summary>
		public CExportRoundingValue Lookup(int iID)
		{
			if (m_dicIndex.ContainsKey(iID)) {
				return this[m_dicIndex[iID]];
			}
			return new CExportRoundingValue();
		}
		/// <summary>
		/// Only the first item with a given id is indexed; a later duplicate stays in the list, but
		/// Lookup returns the first.
		/// </summary>
		public new void Add(CExportRoundingValue objExportRoundingValue)
		{
			base.Add(objExportRoundingValue);
			if (!m_dicIndex.ContainsKey(objExportRoundingValue.ExportRoundingValueID)) {
				m_dicIndex.Add(objExportRoundingValue.ExportRoundingValueID, (this.Count - 1));
			}
		}

		public new void AddRange(IEnumerable<CExportRoundingValue> collection)
		{
			foreach (CExportRoundingValue objExportRoundingValue in collection) {
				Add(objExportRoundingValue);
			}
		}

		public void Delete(int intExportRoundingValueID)
		{
			Remove(intExportRoundingValueID);
		}

		public void Remove(int intExportRoundingValueID)
		{
			// Walks a copy because Remove changes the list; every item with the id is removed and
			// its record deleted.
			foreach (CExportRoundingValue objExportRoundingValue in new List<CExportRoundingValue>(this)) {
				if (objExportRoundingValue.ExportRoundingValueID == intExportRoundingValueID) {
					Remove(objExportRoundingValue);
				}
			}
		}

		public new void Remove(CExportRoundingValue objExportRoundingValue)
		{
			// Removing an item also deletes its record, but only when it was in the list; the
			// index is rebuilt so Lookup keeps matching the list positions.
			if (base.Remove(objExportRoundingValue)) {
				m_dicIndex.Clear();
				for (int i = 0; i < this.Count; i++) {
					if (!m_dicIndex.ContainsKey(this[i].ExportRoundingValueID)) {
						m_dicIndex.Add(this[i].ExportRoundingValueID, i);
					}
				}
				objExportRoundingValue.Delete();
			}
		}
		#endregion

	}
}
