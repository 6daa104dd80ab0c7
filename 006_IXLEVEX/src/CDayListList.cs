/*
 * Loads rows of tblDayList into a list of CDayList objects and keeps a dictionary from DayListID
 * to list position for Lookup. The constructors, OrderBy, OrderByDescending and AddFilter all
 * rebuild the SELECT text held by a CAccess instance through SetSelectSQL. Reload runs that text
 * and refills the list. Changing the query does not reload by itself, so callers set filters or
 * ordering first and then call Reload. Add, Clear and both Remove overloads keep the index in step
 * with the list, and removing an item also calls Delete on it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;

namespace IXLEVEX
{

	public class CDayListList : System.Collections.Generic.List<CDayList>
	{
 
		#region "Enumerators"

		/// <summary>
		/// Chooses the column prefix for the id filter: SetSelectSQL appends "ID" to the member
		/// name, so LanvatiaUser becomes the column LanvatiaUserID.
		/// </summary>
		public enum FilterBy
		{
            LanvatiaUser

		}

		#endregion

		#region "Member Variables"

		private CAccess
			m_objAccess;
		/// <summary>
		/// Conditions built by AddFilter, each a complete comparison that SetSelectSQL joins with
		/// AND; they only accumulate, so every call narrows the query further.
		/// </summary>
		private List<string>
			m_strFilters;
		private CDayList.Fields
			m_eOrderBy;
		private bool
			m_blnOrderDesc = false;
		/// <summary>
		/// Maps DayListID to the position of the first item with that ID. It is rebuilt in full
		/// after a removal because later positions shift.
		/// </summary>
		private Dictionary<int, int>
			m_dicIndex;

		/// <summary>
		/// A value of -1 means no id filter; any value of 0 or more adds the FilterBy column "=
		/// value" to the WHERE clause.
		/// </summary>
		private int
			m_intID;
		private FilterBy
			m_eFilterBy;

		#endregion

		#region "Properties"

		[DebuggerNonUserCode()]
		public bool OrderByDescending
		{
			get
			{
				return m_blnOrderDesc;
			}
			set
			{
				m_blnOrderDesc = value;
				// This only rebuilds the SELECT text; the list keeps its old contents until Reload
				// is called.
				SetSelectSQL();
			}
		}

		[DebuggerNonUserCode()]
		public CDayList.Fields OrderBy
		{
			get
			{
				return m_eOrderBy;
			}
			set
			{
				m_eOrderBy = value;
				// As with OrderByDescending, the new order takes effect only at the next Reload.
				SetSelectSQL();
			}
		}

 
		/// <summary>
		/// Returns the id given to the filtering constructor, or -1 from the other constructors.
		/// </summary>
		[DebuggerNonUserCode()]
		public int GetID
		{
			get
			{
				return m_intID;
			}
		}

		[DebuggerNonUserCode()]
		public FilterBy GetFilterBy
		{
			get
			{
				return m_eFilterBy;
			}
		}

		[DebuggerNonUserCode()]
		public System.Data.DataTable GetDataTable
		{
			get
			{
				return m_objAccess.GetDataTable();
			}
		}

		#endregion

		#region "Constructor"

		public CDayListList()
			: base()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
            // With no id filter, SetSelectSQL produces SELECT * FROM [tblDayList], so Reload loads
            // every row.
            m_intID = -1;
            SetSelectSQL();
			Reload();
		}

		public CDayListList(bool blnReload)
			: base()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
			// Passing false leaves the list empty, so filters or ordering can be set before the
			// first Reload.
			if (blnReload)
			{
				Reload();
			}
		}

		/// <summary>
		/// Initializes the day list collection
		/// </summary>
		/// <param name="strSelectSQL">The SQL String used to select the data</param>
		public CDayListList(string strSelectSQL )
			: base()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			// SetSelectSQL is not called here, so this custom SQL stays in use until OrderBy,
			// OrderByDescending or AddFilter replaces it with generated text.
			m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
			Reload();
		}

		/// <summary>
		/// Initializes the day list collection
		/// </summary>
		public CDayListList(FilterBy eFilterBy, int intID)
			: base()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
            // A negative intID adds no id condition, so the whole table is loaded as with the
            // parameterless constructor.
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
			Reload();
		}

        /// <summary>
        /// Get the first or null
        /// </summary>
        /// <param name="selectQuery">The query for select</param>
        /// <returns></returns>
        public static CDayList FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess, so no list instance or filter is involved; only the first row
            // of the result is turned into a CDayList.
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);
            if (access.RowCount > 0)
            {
                CDayList obj = new CDayList();
                obj.Load(access.GetDataTable(), 0);
                return obj;
            }
            return null;
        }

        /// <summary>
        /// Get the first or a null new
        /// </summary>
        /// <param name="selectQuery">The query for select</param>
        /// <returns></returns>
        public static CDayList FirstOrNew(string selectQuery)
        {
            var item = FirstOrNull(selectQuery);
            if (item != null) return item;
            // When the query returns no rows, callers get a fresh CDayList instead of null.
            return new CDayList();
        }
		#endregion

		/// <summary>
		/// Added filters are joined with AND, together with the id filter when one is set. With filter
		/// LanvatiaUser and id 5 this gives "WHERE LanvatiaUserID = 5".
		/// </summary>
		private void SetSelectSQL()
		{
			if (m_strFilters.Count > 0)
			{
				// The filters are copied to an array for String.Join, and the id condition, when
				// set, comes first. Example: id -1 with filters A and B gives WHERE A AND B.
				string[] strFilter = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilter);
				m_objAccess.SelectSQL = "SELECT * FROM [tblDayList] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join( " AND ", strFilter);
			}
			else
			{
				if (m_intID > -1)
				{
					m_objAccess.SelectSQL = "SELECT * FROM [tblDayList] WHERE " + m_eFilterBy + "ID = " + m_intID;
				}
				else
				{
				    m_objAccess.SelectSQL = "SELECT * FROM [tblDayList]";
				}
			}

			// The OrderBy member's name becomes the bracketed column name; None adds no ORDER BY.
			if (m_eOrderBy != CDayList.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}

			// DESC is appended only after an ORDER BY when OrderBy is not None; otherwise no DESC
			// is added.
			if (m_blnOrderDesc && m_eOrderBy != CDayList.Fields.None)
			{
				m_objAccess.SelectSQL += " DESC";
			}
			
		}

		
		[DebuggerNonUserCode()]
		public void AddFilter(CDayList.Fields objField, FieldComparer objCompareMethod)
		{
			// Used for comparers that need no value, such as IsNull. The empty string takes the
			// string branch below and is then ignored by those cases.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}

		[DebuggerNonUserCode()]
		public void AddFilter(CDayList.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strValue;
			
			// The value's runtime type picks its SQL form: ints as plain digits, dates quoted
			// after GetValidDateTimeString, bools unquoted via GetBooleanString, and anything else
			// encoded by CEncoder and quoted. A null objValue throws a NullReferenceException
			// here, so pass a value even for IsNull.
			if (objValue.GetType() == typeof(int))
			{
				strValue = objValue.ToString();
			}
			else if (objValue.GetType()== typeof(DateTime))
			{
				strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime) objValue));
			}
			else if (objValue.GetType()== typeof(bool))
			{
				strValue = string.Format("{0}", CAccess.GetBooleanString((bool) objValue));
			}
			else
			{
				//It is normally a string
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

			// The field's enum name is used as the column name, without brackets. Comparers
			// outside these cases add no condition, though the SELECT is still rebuilt.
			switch (objCompareMethod)
			{
				case FieldComparer.Equal:
					m_strFilters.Add( objField + " = " + strValue);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add( objField + " != " + strValue);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add( objField + " > " + strValue);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add( objField + " >= " + strValue);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add( objField + " < " + strValue);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add( objField + " <= " + strValue);
					break;
				// IsNull and IsNotNull ignore strValue.
				case FieldComparer.IsNull:
					m_strFilters.Add( objField + " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add( objField + " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add(objField + " LIKE " + strValue);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add( objField + " LIKE " + strValue);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add(objField + " LIKE " + strValue);
					break;
				default:
					break;
			}
			SetSelectSQL();
		}

		//-------------------------------------------------------
		// What: Reload
		// This method is called when the list need to be reloaded.
		//-------------------------------------------------------
		[DebuggerNonUserCode()]
		public void Reload()
		{
			// Runs the current SelectSQL and replaces the whole list. Each row index becomes one
			// CDayList, added through Add so the ID index is rebuilt too.
			m_objAccess.ExecuteSelect();

			this.Clear();
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int index = 0; index < m_objAccess.RowCount; index++)
				{
					CDayList obj = new CDayList();
					obj.Load(m_objAccess.GetDataTable(), index);					            
					Add(obj);

				}
			}
		}

		/// <summary>
		/// Forces the reload from datatable.
		/// </summary>
		/// <param name="dt">The dt.</param>
        [DebuggerNonUserCode()]
		public void Reload(DataTable dt)
		{
			// Fills the list from a caller-supplied table without touching the database or
			// SelectSQL. Each row goes through Add so the index stays in step.
			this.Clear();
			m_dicIndex.Clear();
            for (int index = 0; index < dt.Rows.Count; index++)
            {
                CDayList obj = new CDayList();
                obj.Load(dt, index);
                Add(obj);

            }
		}

		/// <summary>
		/// Clears the index with the list, so no old position is looked up.
		/// </summary>
		public new void Clear()
		{
			// Both the items and the ID index are emptied, so Lookup finds nothing afterwards.
			base.Clear();
			m_dicIndex.Clear();
		}

		/// <summary>
		/// Returns the item at the indexed position for the given ID, or a new empty CDayList
		/// rather than null when the ID is absent.
		/// </summary>
		public CDayList Lookup(int iID)
		{
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]]; 
			}
			return new CDayList();
		}

		public void Add(CDayList objDayList)
		{
			base.Add( objDayList );
			// With duplicate IDs only the first position is indexed, so Lookup returns the
			// earliest such item.
			if (!m_dicIndex.ContainsKey(objDayList.DayListID))
			{
				m_dicIndex.Add(objDayList.DayListID, this.Count - 1);
			}			
		}

		/// <summary>
		/// Each item goes through Add so that it is indexed.
		/// </summary>
		public void AddRange(IEnumerable<CDayList> collection)
		{
			foreach (CDayList item in collection)
				Add(item);
		}

        public void Delete(int intDayListID)
		{

			// Same as Remove(int): removes every item with this ID.
			Remove( intDayListID );
		}

		/// <summary>
		/// Iterating a copy lets items be removed while looping; the index is rebuilt after each
		/// removal.
		/// </summary>
		public void Remove( int intDayListID )
		{
			foreach(CDayList objDayList in this.ToArray())
			{
                if (objDayList.DayListID == intDayListID)
				{
					Remove( objDayList );
				}
			}
		}

		public void Remove( CDayList objDayList )
		{
			// base.Remove drops the first item equal to objDayList. Only if one was removed is the
			// index rebuilt and Delete called on the object.
			if ( base.Remove( objDayList ) )
			{
				m_dicIndex.Clear();
				// Positions after the removed item shift down by one, so the whole index is
				// rebuilt rather than patched. For example, removing position 1 from IDs 4, 7, 9
				// leaves 4→0 and 9→1.
				for (int index = 0; index < this.Count; index++)
				{
					if (!m_dicIndex.ContainsKey(this[index].DayListID))
					{
						m_dicIndex.Add(this[index].DayListID, index);
					}
				}
				objDayList.Delete();
			}
		}
		
	}
}
