/*
 * Holds CGroup rows from the tblGroup table. The SELECT text is built by SetSelectSQL from an
 * optional FilterBy/ID condition, the conditions added through AddFilter, and the OrderBy
 * settings. Changing any of these rebuilds the SQL at once, but rows are fetched only when Reload
 * runs, so callers set filters and order first and then reload. Each returned row becomes a CGroup
 * through Add, which also keeps m_dicIndex in step for Lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;


namespace IXLEVEX
{
	public class CGroupList: List<CGroup>
	{
		/// <summary>
		/// Owns the current SelectSQL and runs it, so every query this list makes goes through this
		/// one object.
		/// </summary>
		private CAccess m_objAccess;
		/// <summary>
		/// Each entry is one finished condition such as a comparison with a formatted value;
		/// SetSelectSQL joins them with AND.
		/// </summary>
		private List<String> m_strFilters;
		private CGroup.Fields m_eOrderBy;
		private Boolean m_blnOrderDesc;
		/// <summary>
		/// Maps a GroupID to the position of its first occurrence in the list; later duplicates of
		/// an ID are not indexed.
		/// </summary>
		private Dictionary<Int32,Int32> m_dicIndex;
		/// <summary>
		/// A value of -1 means no FilterBy/ID condition; any value from 0 up adds one.
		/// </summary>
		private Int32 m_intID;
		private FilterBy m_eFilterBy;
		
		[DebuggerNonUserCode()]
		public Boolean OrderByDescending
		{
			get { return m_blnOrderDesc; }
			set 
			{ 
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}
		[DebuggerNonUserCode()]
		public CGroup.Fields OrderBy
		{
			get { return m_eOrderBy; }
			set 
			{ 
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		
		[DebuggerNonUserCode()]
		public Int32 GetID
		{
			get { return m_intID; }
		}
		
		[DebuggerNonUserCode()]
		public FilterBy GetFilterBy
		{
			get { return m_eFilterBy; }
		}
		
		[DebuggerNonUserCode()]
		public DataTable GetDataTable
		{
			get { return m_objAccess.GetDataTable(); }
		}
		
		public CGroupList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<String>();
			m_dicIndex = new Dictionary<Int32,Int32>();
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}
		public CGroupList(Boolean blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<String>();
			m_dicIndex = new Dictionary<Int32,Int32>();
			m_intID = -1;
			SetSelectSQL();
			if(blnReload)
				Reload();				
		}
		
		/// <summary>
		/// Sets the given SQL directly instead of calling SetSelectSQL; a later OrderBy change or
		/// AddFilter call rebuilds the SQL and replaces this text.
		/// </summary>
		public CGroupList(String strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<String>();
			m_dicIndex = new Dictionary<Int32,Int32>();
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();		
		}
		
		/// <summary>
		/// For example, FilterBy.SpecialDayList with ID 5 gives the condition "SpecialDayListID =
		/// 5", taken from the enum name plus "ID".
		/// </summary>
		public CGroupList(FilterBy eFilterBy, Int32 intID)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<String>();
			m_dicIndex = new Dictionary<Int32,Int32>();
			m_intID = intID;	
			m_eFilterBy = eFilterBy;
			SetSelectSQL();
			Reload();
		}
	
		
		
		/// <summary>
		/// Runs the query on its own CAccess and loads only row 0, so extra rows are ignored; it
		/// returns null when no row comes back.
		/// </summary>
		public static CGroup FirstOrNull(String selectQuery)
		{
			CAccess dt = new CAccess();
			dt.ExecuteSelect(selectQuery);
			if(dt.RowCount > 0)
			{
				CGroup objTmp = new CGroup();
				objTmp.Load(dt.GetDataTable(), 0);
				return objTmp;
			}
			return null;
		}
		
		/// <summary>
		/// When nothing matches, the result is a fresh CGroup that has not been loaded from any
		/// row.
		/// </summary>
		public static CGroup FirstOrNew(String selectQuery)
		{
			CGroup objTmp = CGroupList.FirstOrNull(selectQuery);
			if(objTmp != null)
			{				
				return objTmp;
			}
			return new CGroup();	
		}
		 
		
		
		public enum FilterBy
		{
			SpecialDayList,
			ExceptionDayList
		};
	
		/// <summary>
		/// Explicit filters are joined with AND, together with the FilterBy/ID condition when one
		/// is set.
		/// </summary>
		private void SetSelectSQL()
		{
			if(m_strFilters.Count > 0)
			{
				String [] strArray = new String[m_strFilters.Count];
				m_strFilters.CopyTo(strArray);
				// Example with ID 5, FilterBy.ExceptionDayList and one filter: "SELECT * FROM
				// [tblGroup] WHERE ExceptionDayListID = 5 AND <filter>", followed by any ORDER BY.
				m_objAccess.SelectSQL = "SELECT * FROM [tblGroup] WHERE " + (m_intID > -1 ? m_eFilterBy.ToString() + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strArray);
			}
			else if(m_intID > -1)
			{						
				m_objAccess.SelectSQL = "SELECT * FROM [tblGroup] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
			}
			else
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblGroup]";
			}
			
			if(m_eOrderBy != CGroup.Fields.None)
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			// DESC is appended only after an ORDER BY when OrderBy is set. With OrderBy left at
			// None, no DESC is added.
			if(m_blnOrderDesc && m_eOrderBy != CGroup.Fields.None)
				m_objAccess.SelectSQL += " DESC";
		}
		
		[DebuggerNonUserCode()]
		public void AddFilter(CGroup.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty string goes through the text branch of the main overload; only comparers
			// that add strValue to the condition use it.
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		
		[DebuggerNonUserCode()]
		public void AddFilter(CGroup.Fields objField, FieldComparer objCompareMethod, Object objValue)
		{
			String strValue;			
			// Int32 values are written unquoted, dates quoted in the access object's date format,
			// and booleans in its boolean form; every other type is encoded as quoted text.
			if(objValue.GetType()== typeof(Int32))
				strValue= objValue.ToString();
			else if(objValue.GetType()== typeof(DateTime))
				strValue= String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			else if(objValue.GetType()== typeof(bool))
				strValue= String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
			else
			{
				// The LIKE comparers wrap the encoded text in % wildcards, for example Contains on
				// "ab" gives '%<encoded ab>%'.
				switch(objCompareMethod)
				{	
					case FieldComparer.StartsWith:
						strValue= String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
						break;
						
					case FieldComparer.EndsWith:
						strValue= String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
						break;
						
					case FieldComparer.Contains:
						strValue= String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
						break;
						
					default:
						strValue= String.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
						break;
				}
			}
			
			// A comparer not listed here adds no condition, though the SQL is still rebuilt below.
			switch(objCompareMethod)
			{	
				case FieldComparer.Equal:
					m_strFilters.Add(objField + " = " + strValue);
					break;
					
				case FieldComparer.NotEqual:
					m_strFilters.Add(objField + " != "+ strValue);
					break;
					
				case FieldComparer.Greater:
					m_strFilters.Add(objField + " > "+ strValue);
					break;
					
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add(objField + " >= "+ strValue);
					break;
					
				case FieldComparer.Smaller:
					m_strFilters.Add(objField + " < "+ strValue);
					break;
					
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add(objField + " <= "+ strValue);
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
		
		[DebuggerNonUserCode()]
		public void Reload()
		{
			// The query runs before the list is cleared, so the old rows are dropped only once the
			// select has been executed.
			m_objAccess.ExecuteSelect();
			this.Clear();
			m_dicIndex.Clear();
			if(m_objAccess.RowCount > 0)
			{
				for(Int32 i= 0; i < m_objAccess.RowCount ; i++)
				{
					CGroup objTmp = new CGroup();
					objTmp.Load(m_objAccess.GetDataTable(), i);
					this.Add(objTmp);
				}
			}	
		}
		
		[DebuggerNonUserCode()]
		public void Reload(DataTable dt)
		{
			this.Clear();
			m_dicIndex.Clear();
			for(Int32 i= 0; i < dt.Rows.Count ; i++)
			{
				CGroup objTmp = new CGroup();
				objTmp.Load(dt, i);
				this.Add(objTmp);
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

		public CGroup Lookup(Int32 iID) 
		{ 
			if(m_dicIndex.ContainsKey(iID)) 
				return this[m_dicIndex[iID]]; 
			else 
				return new CGroup(); 
		}
		
		public new void Add(CGroup objGroup)
		{
			base.Add(objGroup);	
			// The position recorded is Count - 1, the slot just filled by base.Add.
			if(!m_dicIndex.ContainsKey(objGroup.GroupID))
				m_dicIndex.Add(objGroup.GroupID, this.Count -1);
		}
		
		public new void AddRange(IEnumerable<CGroup> collection)
		{
			foreach (CGroup objGroup in collection) 
			{
				this.Add(objGroup);
			}
		}
		
		public void Delete(Int32 intGroupID)
		{
			this.Remove(intGroupID);
		}
		
		public void Remove(Int32 intGroupID)
		{
			// Walks backward so that removing an item doesn't shift the items still to be checked;
			// every group with the ID is removed.
			for(Int32 i = this.Count - 1; i >= 0; i--)
			{
				if(this[i].GroupID == intGroupID)
					this.Remove(this[i]);
			}
		}
		
		public new void Remove(CGroup objGroup)
		{
			Boolean blnTmp= base.Remove(objGroup);	
			if ( blnTmp )
			{
				// Removing an item shifts the later positions, so the index is rebuilt from
				// scratch, again keeping the first position of each ID.
				m_dicIndex.Clear();
				for(Int32 i = 0; i < this.Count; i++)
				{
					if(!m_dicIndex.ContainsKey(this[i].GroupID))
						m_dicIndex.Add(this[i].GroupID, i);
				}
				// Delete runs only when the group was actually in the list.
				objGroup.Delete();
			}
		}
	} 
} 
