using System;
using System.Data;
using System.Collections.Generic;
namespace IXLEVEX
{
	/// <summary>
	/// The logentryinstance entity list.
	/// </summary>
	public class CLogEntryInstanceList : List<CLogEntryInstance>
	{
		#region Fields

		//data object
		private CAccess m_objAccess;
		//filter list
		private List<String> m_strFilters;
		//field members
		private CLogEntryInstance.Fields m_eOrderBy;
		/// <summary>
		/// Used together with m_eOrderBy whenever the select statement is rebuilt.
		/// </summary>
		private bool m_blnOrderDesc;
		//quick access dictionary
		private Dictionary<int, int> m_dicIndex;
		//filter member variable
		private int m_intID;
		/// <summary>
		/// Only takes effect while m_intID is above -1 and no filters have been added.
		/// </summary>
		private FilterBy m_eFilterBy;
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets and sets the Order By Asc/Desc.
		/// </summary>
		public bool OrderByDescending
		{
			get
			{
				return m_blnOrderDesc;
			}
			set
			{
				// Only the SQL is rebuilt here; the list keeps its current items until Reload is
				// called.
				m_blnOrderDesc = value;
				SetSelectSQL();
			}

		}

		/// <summary>
		/// Gets and sets the Order By Field.
		/// </summary>
		public CLogEntryInstance.Fields OrderBy
		{
			get
			{
				return m_eOrderBy;
			}
			set
			{
				// The field name goes straight into ORDER BY, and None leaves the statement
				// unordered.
				m_eOrderBy = value;
				SetSelectSQL();
			}

		}

		/// <summary>
		/// Gets the Filter ID.
		/// </summary>
		public int GetID
		{
			get
			{
				return m_intID;
			}
		}

		/// <summary>
		/// Gets the Filter By.
		/// </summary>
		public FilterBy GetFilterBy
		{
			get
			{
				return m_eFilterBy;
			}
		}

		/// <summary>
		/// Gets the data table.
		/// </summary>
		public DataTable GetDataTable
		{
			get
			{
				return m_objAccess.GetDataTable();
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CLogEntryInstanceList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			
			m_dicIndex = new Dictionary<int, int>();

			// -1 means there is no parent filter, so every row is selected.
			m_intID = -1;
			
			SetSelectSQL();

			Reload();
		}
		/// <summary>
		/// Constructor with reload parameter.
		/// </summary>
		public CLogEntryInstanceList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			
			m_dicIndex = new Dictionary<int, int>();

			m_intID = -1;
			
			SetSelectSQL();

			if (blnReload)
			{
				Reload();
			}
		}


		/// <summary>
		/// Constructs object by SQL.
		/// <param name="strSelectSQL">The select SQL statement.</param>
		/// </summary>
		public CLogEntryInstanceList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			
			m_dicIndex = new Dictionary<int, int>();

			// The given SQL is used as it is, but setting OrderBy, OrderByDescending or adding a
			// filter rebuilds it and drops this text.
			m_objAccess.SelectSQL = strSelectSQL;

			m_intID = -1;

			// Loads immediately.
			Reload();
		}
		
		/// <summary>
		/// Construct object by filtering from another table.
		/// <param name="eFilterBy">The filter entity connected to the logentryinstance.</param>
		/// <param name="intID">The ID of the filter entity connected to the logentryinstance.</param>
		/// </summary>
		public CLogEntryInstanceList(FilterBy eFilterBy, int intID)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			
			m_dicIndex = new Dictionary<int, int>();

			m_intID = intID;
			m_eFilterBy = eFilterBy;
			
			SetSelectSQL();

			Reload();
		}
		
		/// <summary>
		/// Returns the first item in the entity list for the given query, or null if the entity is not found.
		/// <param name="selectQuery">The select query.</param>
		/// </summary>
		static public CLogEntryInstance FirstOrNull(string selectQuery)
		{
			CAccess access = new CAccess();
			// Only the first row is read; any further rows are ignored.
			access.ExecuteSelect(selectQuery);
			if (access.RowCount > 0)
			{
				CLogEntryInstance item = new CLogEntryInstance();
				item.Load(access.GetDataTable(), 0);
				return item;
			}
			return null;
		}
		
		/// <summary>
		/// Returns the first item in the entity list for the given query, or a new entity if the entity is not found.
		/// </summary>
		/// <param name="selectQuery">The select query.</param>
		/// <returns>
		/// The LogEntryInstance.
		/// </returns>
		static public CLogEntryInstance FirstOrNew(string selectQuery)
		{
			CLogEntryInstance result = FirstOrNull(selectQuery);
			if (result != null)
				return result;
			// A blank, unsaved entity is returned when nothing matches, so the result is never
			// null.
			return new CLogEntryInstance();
		}
		#endregion

		#region Data Access
		/// <summary>
		/// Sets the SQL for selecting entities based on the current filter.
		/// </summary>
		private void SetSelectSQL()
		{
			// Added filters are joined with AND, together with the parent filter when one is set;
			// with neither, all rows.
			if (m_strFilters.Count > 0)
			{
				string[] strFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilters);
				m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryInstance] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
			}
			else if (m_intID > -1)
			{
				// The column is the enum name followed by "ID"; for example FilterBy.Shift with 12
				// gives "ShiftID = 12".
				m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryInstance] WHERE " + m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblLogEntryInstance]";
			}

			if (m_eOrderBy != CLogEntryInstance.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
			if (m_blnOrderDesc == true && m_eOrderBy != CLogEntryInstance.Fields.None)
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}

		/// <summary>
		/// Adds a filter to the current instance.
		/// <param name="objField">The field.</param>
		/// <param name="objCompareMethod">The type of comparison.</param>
		/// </summary>
		public void AddFilter(CLogEntryInstance.Fields objField, FieldComparer objCompareMethod)
		{
			// The overload it calls already rebuilds the SQL. Passing an empty string suits IsNull
			// and IsNotNull, which ignore the value.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		/// <summary>
		/// Adds a filter to the current instance.
		/// <param name="objField">The field.</param>
		/// <param name="objCompareMethod">The type of comparison.</param>
		/// <param name="objValue">The value.</param>
		/// </summary>
		public void AddFilter(CLogEntryInstance.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strValue;

			// objValue must not be null, because GetType is called on it.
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
				// Wildcards are added only to values that are not int, DateTime or bool, and only
				// after encoding; for example, Contains with "ab" gives '%' + encoded "ab" + '%'.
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

			// Every filter is joined with AND; a comparer that is not listed here adds nothing.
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
			SetSelectSQL();
		}
		/// <summary>
		/// Querys the data store for entities.
		/// </summary>
		public void Reload()
		{
			// The query runs before the list is cleared, and the index is rebuilt through Add as
			// the rows load.
			m_objAccess.ExecuteSelect();
			Clear();
			m_dicIndex.Clear();

			if (m_objAccess.RowCount > 0)
			{
				for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
				{
					CLogEntryInstance objLogEntryInstance = new CLogEntryInstance();
					objLogEntryInstance.Load(m_objAccess.GetDataTable(), intIndex);
					Add(objLogEntryInstance);
				}
			}
		}
		/// <summary>
		/// Loads a DataTable with entities and fire their respective events.
		/// <param name="dt">The DataTable to add objects from.</param>
		/// </summary>
		public void Reload(DataTable dt)
		{
			// Rows come from the caller's table rather than the query, and the list and index are
			// replaced.
			Clear();
			m_dicIndex.Clear();
			
			for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
			{
				CLogEntryInstance objLogEntryInstance = new CLogEntryInstance();
				objLogEntryInstance.Load(dt, intIndex);
				Add(objLogEntryInstance);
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

		/// <summary>
		/// Finds an object in the entity list using a quick id dictionary.
		/// <param name="iID">The id to find.</param>
		/// </summary>
		public CLogEntryInstance Lookup(int iID)
		{
			// A missing ID gives a new blank entity rather than null.
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]];
			}
			return new CLogEntryInstance();
		}
		
		/// <summary>
		/// Adds an entity to the CLogEntryInstance list.
		/// </summary>
		/// <param name="objLogEntryInstance">The LogEntryInstance Entity.</param>
		public void Add(CLogEntryInstance objLogEntryInstance)
		{
			base.Add(objLogEntryInstance);
			// If IDs repeat, the index keeps the first position; later copies can only be reached
			// by position.
			if (!m_dicIndex.ContainsKey(objLogEntryInstance.LogEntryInstanceID))
			{
				m_dicIndex.Add(objLogEntryInstance.LogEntryInstanceID, Count - 1);
			}
		}

		/// <summary>
		/// Adds a range of entities to the CLogEntryInstance list.
		/// </summary>
		/// <param name="collection">The collection to add.</param>
		public void AddRange(IEnumerable<CLogEntryInstance> collection)
		{
			foreach (CLogEntryInstance item in collection)
			{
				Add(item);
			}
		}

		/// <summary>
		/// Removes an entity from the listing depending on ID.
		/// </summary>
		/// <param name="intLogEntryInstanceID">The LogEntryInstance ID.</param>
		public void Delete(int intLogEntryInstanceID)
		{
			Remove(intLogEntryInstanceID);
		}
		/// <summary>
		/// Removes an entity from the listing depending on ID.
		/// </summary>
		/// <param name="intLogEntryInstanceID">The LogEntryInstance ID.</param>
		public void Remove(int intLogEntryInstanceID)
		{
			// Loops over a copy because Remove changes this list. Every item with that ID is
			// removed and deleted from the database.
			foreach (CLogEntryInstance objLogEntryInstance in new List<CLogEntryInstance>(this))
			{
				if (objLogEntryInstance.LogEntryInstanceID == intLogEntryInstanceID)
				{
					Remove(objLogEntryInstance);
				}
			}
		}
		/// <summary>
		/// Removes an entity from the CLogEntryInstance list. This also deletes the object from Database.
		/// </summary>
		/// <param name="objLogEntryInstance">The LogEntryInstance Entity.</param>
		public new void Remove(CLogEntryInstance objLogEntryInstance)
		{
			// Deletes from the database only if the item was in the list. The index is rebuilt
			// because every later item moves down one position.
			if (base.Remove(objLogEntryInstance))
			{
				m_dicIndex.Clear();
				for (int intIndex = 0; intIndex < Count; intIndex++)
				{
					if (!m_dicIndex.ContainsKey(this[intIndex].LogEntryInstanceID))
					{
						m_dicIndex.Add(this[intIndex].LogEntryInstanceID, intIndex);
					}
				}
				objLogEntryInstance.Delete();
			}
			return;
		}
		#endregion

		#region Enums

		/// <summary>
		/// Filter by which parent.
		/// </summary>
		public enum FilterBy
		{
			/// <summary>
			/// Each name, followed by "ID", must match a column of tblLogEntryInstance, because
			/// SetSelectSQL builds the filter from it.
			/// </summary>
			LanvatiaEmployee,
			StartLogEntry,
			EndLogEntry,
			Shift,
			SplitLogEntryInstance,
			ErrorType,
		}

		#endregion
	}
}
