using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
   
    /// <summary>
    /// List of CSMSContact objects.
    /// </summary>
	public class CSMSContactList:List<CSMSContact>
	{
		public enum FilterBy
		{
			/// <summary>
			/// The member name is used as a column prefix: LanvatiaUser and 4 give "LanvatiaUserID = 4".
			/// </summary>
			LanvatiaUser
		}
	
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CSMSContact.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// Maps a record ID to its position in the list; Lookup relies on it.
		/// </summary>
		private Dictionary<int, int> m_dicIndex;
		/// <summary>
		/// -1 means no ID filter; the constructor that takes an ID is the only one that sets
		/// another value.
		/// </summary>
		private int m_intID;
		private FilterBy m_eFilterBy;
		
		/// <summary>
		/// OrderByDescending
		/// </summary>
		[DebuggerNonUserCode]
		public bool OrderByDescending 
		{ 
			get
			{
				return m_blnOrderDesc;
			}
			
			set
			{
				// This only rebuilds SelectSQL; Reload must be called to apply the new order.
				m_blnOrderDesc = value;
				SetSelectSQL();
			}
		}
		
		/// <summary>
		/// OrderBy
		/// </summary>
		[DebuggerNonUserCode]
		public CSMSContact.Fields OrderBy 
		{ 
			get
			{
				return m_eOrderBy;
			}
			
			set
			{
				// This only rebuilds SelectSQL; Reload must be called to apply the new order. The
				// value 0 means no ORDER BY clause.
				m_eOrderBy = value;
				SetSelectSQL();
			}
		}
		
		/// <summary>Get ID.</summary>
		[DebuggerNonUserCode]
		public int GetID
		{
			get{return m_intID;}
		}
		
		/// <summary>Get FilterBy.</summary>
		[DebuggerNonUserCode]
		public FilterBy GetFilterBy
		{
			get{return m_eFilterBy;}
		}


        /// <summary>Get Data Table.</summary>
		[DebuggerNonUserCode]
		public DataTable GetDataTable
		{
			get{return m_objAccess.GetDataTable();}
		}


        /// <summary>Constructor, loads all records.</summary>
         public CSMSContactList() 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}
         
         /// <summary>Constructor, loads all records if blnReload is set.</summary>
         public CSMSContactList(bool blnReload) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			m_intID = -1;
			SetSelectSQL();
			// With false, the list stays empty until Reload is called, so filters and order can be
			// set first.
			if (blnReload)
			{
				Reload();
			}
		}


        /// <summary>Constructor passing SQL query.  Take complete control over loading list.</summary>
         public CSMSContactList(string strSelectSQL) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_dicIndex = new Dictionary<int, int>();
			// The given SQL is used as is, until a property setter or AddFilter rebuilds SelectSQL
			// and replaces it.
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();
		}

        /// <summary>
        /// Constructor passing a field name and value.
        /// </summary>
		public CSMSContactList(CSMSContactList.FilterBy eFilterBy, int intID) 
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
        /// Gets the first CSMSContact record found or NULL if
        /// no records are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CSMSContact FirstOrNull(string selectQuery) 
		{
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			// Only the first row is used; any further rows are ignored.
			if (objAccess.RowCount > 0)
			{
			    CSMSContact objSMSContact = new CSMSContact();
				objSMSContact.Load(objAccess.GetDataTable(), 0);
				return objSMSContact;
			}
			return null;
		}
		
		/// <summary>
        /// Gets the first CSMSContact record found or creates an empty 
		/// CSMSContact record if none are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CSMSContact FirstOrNew(string selectQuery) 
		{
			CSMSContact objSMSContact = CSMSContactList.FirstOrNull(selectQuery);
			if (objSMSContact != null)
			{
				return objSMSContact;
			}
			
			return new CSMSContact();
		}
		
		/// <summary>
		/// Build SelectSQL from the filters, ID and order settings.
		/// </summary>
		private void SetSelectSQL()
		{
			// Precedence: filters first, then the constructor ID, then the whole table. An ID
			// filter is joined with AND to any added filters.
			if (m_strFilters.Count > 0)
			{
				string[] str = new string[m_strFilters.Count];
				m_strFilters.CopyTo(str);
				m_objAccess.SelectSQL = "SELECT * FROM [tblSMSContact] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") +
                    string.Join(" AND ", str);
			}
			else if (m_intID > -1)
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblSMSContact] WHERE " + 
				                         m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
			m_objAccess.SelectSQL = "SELECT * FROM [tblSMSContact]";
			}
			
			// The Fields member with value 0 means "no ordering"; other members are put in
			// brackets as the column name.
			if (m_eOrderBy != CSMSContact.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
			
			if (m_blnOrderDesc && m_eOrderBy != CSMSContact.Fields.None)
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>
		/// <param name="objField">The CSMSContact.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CSMSContact.Fields objField, FieldComparer objCompareMethod)
		{
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>		
		/// <param name="objField">The CSMSContact.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		/// <param name="objValue">The value to use in the filter expression.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CSMSContact.Fields objField,
			FieldComparer objCompareMethod, object objValue)
		{
			string str;
			// A null objValue throws a NullReferenceException here. Only an exact int, DateTime or
			// bool gets special formatting; everything else is encoded and quoted as text.
			if (objValue.GetType() == typeof(int))
			{
				str = objValue.ToString();
			}
			else if(objValue.GetType() == typeof(DateTime))
			{
				str = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			}
            else if (objValue.GetType() == typeof(bool))
            {
                str = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
			else
			{
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        str = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        str = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        str = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));		
                        break;
                    default:
					    str = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));		
					    break;
                }
			}
			
			// A FieldComparer not listed here adds no clause, but SelectSQL is still rebuilt.
			switch (objCompareMethod)
			{
				case FieldComparer.Equal:
					m_strFilters.Add(objField + " = " + str);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add(objField + " != " + str);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add(objField + " > " + str);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add(objField + " >= " + str);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add(objField + " < " + str);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add(objField + " <= " + str);
					break;
				case FieldComparer.IsNull:
					m_strFilters.Add(objField + " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add(objField + " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add(objField + " LIKE " + str);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add(objField + " LIKE " + str);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add(objField + " LIKE " + str);
					break;
			}
			
			SetSelectSQL();
		}
		
		/// <summary>Reloads the list with records from the database.</summary>
		[DebuggerNonUserCode]
		public void Reload()
		{
			// The query runs before the list is cleared, so if it throws, the previous contents
			// are kept.
			m_objAccess.ExecuteSelect();
			Clear();
			// The index holds list positions and must be emptied together with the list.
			m_dicIndex.Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; ++i)
				{
					CSMSContact objSMSContact = new CSMSContact();
				 	objSMSContact.Load(m_objAccess.GetDataTable(), i);
					Add(objSMSContact);
				}
			}
		}

        /// <summary>Reloads the list with records from the given table.</summary>
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			Clear();
			m_dicIndex.Clear();
			for (int i = 0; i < dt.Rows.Count; ++i)
			{
				CSMSContact objSMSContact = new CSMSContact();
				objSMSContact.Load(dt, i);
				Add(objSMSContact);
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
		/// Searches the collection and returns the CSMSContact with the given ID,
		/// or a CSMSContact with no data if not found.
		/// </summary>
		public CSMSContact Lookup(int iID)
		{
			// A miss returns a new, unsaved contact, never null.
			if (m_dicIndex.ContainsKey(iID))
			{
				return this[m_dicIndex[iID]];
			}
			return new CSMSContact();
		}
		
		/// <summary>Add the given CSMSContact to the list and index its ID if not already indexed.</summary>
		public void Add(CSMSContact objSMSContact)
		{
			base.Add(objSMSContact);
			// When IDs repeat, the first item keeps the index entry. Count - 1 is the position
			// just added.
			if (!m_dicIndex.ContainsKey(objSMSContact.SMSContactID))
			{
			    m_dicIndex.Add(objSMSContact.SMSContactID, Count - 1);
			}
		}
		

        /// <summary>
        /// Add the given CSMSContactList to the list.
        /// </summary>
        public void AddRange(IEnumerable<CSMSContact> collection)
		{
			foreach (CSMSContact objSMSContact in collection)
			{
				// Each item goes through Add so its ID is indexed.
				Add(objSMSContact);
			}
		}
		
		/// <summary>Delete objSMSContact from the database and the current list.</summary>
        /// <param name="intSMSContactID">The ID of the CSMSContact to delete.</param>
		public void Delete(int intSMSContactID)
		{
			Remove(intSMSContactID);
		}
		
		/// <summary>
		/// Removes and deletes the objSMSContact element.
		/// </summary>
		public void Remove(int intSMSContactID)
		{
			// The loop runs over a snapshot copy because items are removed while it runs; every
			// contact with the ID is removed and deleted.
			foreach(CSMSContact objSMSContact in ToArray())
			{
				if (objSMSContact.SMSContactID == intSMSContactID)
				{
					Remove(objSMSContact);
				}
			}
		}
        /// <summary>Remove objSMSContact from the database and the current list.</summary>		
        /// <param name="objSMSContact">The CSMSContact to remove from the list and delete.</param>
        public void Remove(CSMSContact objSMSContact)
		{
			// The database delete runs only if the contact was in this list.
			if (base.Remove(objSMSContact))
			{
				m_dicIndex.Clear();
				for (int i = 0; i < Count; ++i)
				{
					if (!m_dicIndex.ContainsKey(this[i].SMSContactID))
					{
						m_dicIndex.Add(this[i].SMSContactID, i);
					}
				}
				objSMSContact.Delete();
			}
		}
	}
}
