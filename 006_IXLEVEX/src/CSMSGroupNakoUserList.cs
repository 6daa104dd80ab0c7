using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// List of CSMSGroupNakoUser objects.
    /// </summary>
	public class CSMSGroupNakoUserList:List<CSMSGroupNakoUser>
	{
		/// <summary>
		/// Each member name is used as a column prefix, for example SMSGroup and 3 give "SMSGroupID
		/// = 3".
		/// </summary>
		public enum FilterBy
		{
			SMSGroup,
			NakoUser
		}
	
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CSMSGroupNakoUser.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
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
		public CSMSGroupNakoUser.Fields OrderBy 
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
         public CSMSGroupNakoUserList() 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}
         
         /// <summary>Constructor, loads all records if blnReload is set.</summary>
         public CSMSGroupNakoUserList(bool blnReload) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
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
         public CSMSGroupNakoUserList(string strSelectSQL) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			// The given SQL is used as is, until a property setter or AddFilter rebuilds SelectSQL
			// and replaces it.
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();
		}

        /// <summary>
        /// Constructor passing a field name and value.
        /// </summary>
		public CSMSGroupNakoUserList(CSMSGroupNakoUserList.FilterBy eFilterBy, int intID) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			SetSelectSQL();
			Reload();
		}
		
		/// <summary>
        /// Gets the first CSMSGroupNakoUser record found or NULL if
        /// no records are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CSMSGroupNakoUser FirstOrNull(string selectQuery) 
		{
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			// Only the first row is used; any further rows are ignored.
			if (objAccess.RowCount > 0)
			{
			    CSMSGroupNakoUser objSMSGroupNakoUser = new CSMSGroupNakoUser();
				objSMSGroupNakoUser.Load(objAccess.GetDataTable(), 0);
				return objSMSGroupNakoUser;
			}
			return null;
		}
		
		/// <summary>
        /// Gets the first CSMSGroupNakoUser record found or creates an empty 
		/// CSMSGroupNakoUser record if none are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CSMSGroupNakoUser FirstOrNew(string selectQuery) 
		{
			CSMSGroupNakoUser objSMSGroupNakoUser = CSMSGroupNakoUserList.FirstOrNull(selectQuery);
			if (objSMSGroupNakoUser != null)
			{
				return objSMSGroupNakoUser;
			}
			
			return new CSMSGroupNakoUser();
		}
		
		/// <summary>
		/// Build SelectSQL from the filters, ID and order settings.
		/// </summary>
		private void SetSelectSQL()
		{
			// Precedence: filters first, then the constructor ID, then the whole table.
			if (m_strFilters.Count > 0)
			{
				string[] str = new string[m_strFilters.Count];
				m_strFilters.CopyTo(str);
				m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupNakoUser] WHERE " +
                    string.Join(" AND ", str);
			}
			else if (m_intID > -1)
			{
				// Example: FilterBy.NakoUser and 9 give "SELECT * FROM [tblSMSGroupNakoUser] WHERE
				// NakoUserID = 9".
				m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupNakoUser] WHERE " + 
				                         m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
			m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupNakoUser]";
			}
			
			// The Fields member with value 0 means "no ordering".
			if (m_eOrderBy != 0)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
			
			if (m_blnOrderDesc)
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>
		/// <param name="objField">The CSMSGroupNakoUser.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CSMSGroupNakoUser.Fields objField, FieldComparer objCompareMethod)
		{
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>		
		/// <param name="objField">The CSMSGroupNakoUser.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		/// <param name="objValue">The value to use in the filter expression.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CSMSGroupNakoUser.Fields objField,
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
                    // Contains with "ab" gives '%ab%'.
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
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; ++i)
				{
					CSMSGroupNakoUser objSMSGroupNakoUser = new CSMSGroupNakoUser();
				 	objSMSGroupNakoUser.Load(m_objAccess.GetDataTable(), i);
					Add(objSMSGroupNakoUser);
				}
			}
		}

        /// <summary>Reloads the list with records from the given table.</summary>
		[DebuggerNonUserCode]
		public void Reload(DataTable dt)
		{
			Clear();
			for (int i = 0; i < dt.Rows.Count; ++i)
			{
				CSMSGroupNakoUser objSMSGroupNakoUser = new CSMSGroupNakoUser();
				objSMSGroupNakoUser.Load(dt, i);
				Add(objSMSGroupNakoUser);
			}
		}
		
		/// <summary>Delete objSMSGroupNakoUser from the database and the current list.</summary>
        /// <param name="intSMSGroupID">The SMS group ID of the CSMSGroupNakoUser to delete.</param>
		/// <param name="intNakoUserID">The user ID of the CSMSGroupNakoUser to delete.</param>
		public void Delete(int intSMSGroupID, int intNakoUserID)
		{
			Remove(intSMSGroupID, intNakoUserID);
		}
		
		/// <summary>
		/// Removes and deletes the objSMSGroupNakoUser element.
		/// </summary>
		public void Remove(int intSMSGroupID, int intNakoUserID)
		{
			// Records here are identified by the pair of IDs, with no single ID. The loop runs
			// over a snapshot copy because items are removed while it runs, and every matching
			// pair is removed and deleted.
			foreach(CSMSGroupNakoUser objSMSGroupNakoUser in ToArray())
			{
				if (objSMSGroupNakoUser.SMSGroupID == intSMSGroupID && objSMSGroupNakoUser.NakoUserID == intNakoUserID)
				{
					Remove(objSMSGroupNakoUser);
				}
			}
		}
        /// <summary>Remove objSMSGroupNakoUser from the database and the current list.</summary>		
        /// <param name="objSMSGroupNakoUser">The CSMSGroupNakoUser to remove from the list and delete.</param>
        public void Remove(CSMSGroupNakoUser objSMSGroupNakoUser)
		{
			// The database delete runs only if the item was in this list.
			if (base.Remove(objSMSGroupNakoUser))
			{
				objSMSGroupNakoUser.Delete();
			}
		}
	}
}
