using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// List of CSMSGroupLanvatiaUser objects.
    /// </summary>
	public class CSMSGroupLanvatiaUserList:List<CSMSGroupLanvatiaUser>
	{
		/// <summary>
		/// Each member name is used as a column prefix, for example SMSGroup and 3 give "SMSGroupID
		/// = 3".
		/// </summary>
		public enum FilterBy
		{
			SMSGroup,
			LanvatiaUser
		}
	
		private CAccess m_objAccess;
		private List<string> m_strFilters;
		private CSMSGroupLanvatiaUser.Fields m_eOrderBy;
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
		public CSMSGroupLanvatiaUser.Fields OrderBy 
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
         public CSMSGroupLanvatiaUserList() 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}
         
         /// <summary>Constructor, loads all records if blnReload is set.</summary>
         public CSMSGroupLanvatiaUserList(bool blnReload) 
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
         public CSMSGroupLanvatiaUserList(string strSelectSQL) 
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
		public CSMSGroupLanvatiaUserList(CSMSGroupLanvatiaUserList.FilterBy eFilterBy, int intID) 
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			SetSelectSQL();
			Reload();
		}
		
		/// <summary>
        /// Gets the first CSMSGroupLanvatiaUser record found or NULL if
        /// no records are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CSMSGroupLanvatiaUser FirstOrNull(string selectQuery) 
		{
			CAccess objAccess = new CAccess();
			objAccess.ExecuteSelect(selectQuery);
			// Only the first row is used; any further rows are ignored.
			if (objAccess.RowCount > 0)
			{
			    CSMSGroupLanvatiaUser objSMSGroupLanvatiaUser = new CSMSGroupLanvatiaUser();
				objSMSGroupLanvatiaUser.Load(objAccess.GetDataTable(), 0);
				return objSMSGroupLanvatiaUser;
			}
			return null;
		}
		
		/// <summary>
        /// Gets the first CSMSGroupLanvatiaUser record found or creates an empty 
		/// CSMSGroupLanvatiaUser record if none are found.
        /// </summary>
        /// <param name="selectQuery">Takes SQL SELECT statement.</param>
		public static CSMSGroupLanvatiaUser FirstOrNew(string selectQuery) 
		{
			CSMSGroupLanvatiaUser objSMSGroupLanvatiaUser = CSMSGroupLanvatiaUserList.FirstOrNull(selectQuery);
			if (objSMSGroupLanvatiaUser != null)
			{
				return objSMSGroupLanvatiaUser;
			}
			
			return new CSMSGroupLanvatiaUser();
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
				m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupLanvatiaUser] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") +
                    string.Join(" AND ", str);
			}
			else if (m_intID > -1)
			{
				// Example: FilterBy.LanvatiaUser and 9 give "SELECT * FROM [tblSMSGroupLanvatiaUser] WHERE
				// LanvatiaUserID = 9".
				m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupLanvatiaUser] WHERE " + 
				                         m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
			m_objAccess.SelectSQL = "SELECT * FROM [tblSMSGroupLanvatiaUser]";
			}
			
			// The Fields member with value 0 means "no ordering".
			if (m_eOrderBy != CSMSGroupLanvatiaUser.Fields.None)
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
			
			if (m_blnOrderDesc && m_eOrderBy != CSMSGroupLanvatiaUser.Fields.None)
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>
		/// <param name="objField">The CSMSGroupLanvatiaUser.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CSMSGroupLanvatiaUser.Fields objField, FieldComparer objCompareMethod)
		{
			AddFilter(objField, objCompareMethod, "");
			SetSelectSQL();
		}
		
		/// <summary>
		/// Adds a filter to the list.
		/// </summary>		
		/// <param name="objField">The CSMSGroupLanvatiaUser.Fields to use in the filter expression.</param>
		/// <param name="objCompareMethod">The comparison method to use for the field value.</param>
		/// <param name="objValue">The value to use in the filter expression.</param>
		[DebuggerNonUserCode]
		public void AddFilter(CSMSGroupLanvatiaUser.Fields objField,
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
					CSMSGroupLanvatiaUser objSMSGroupLanvatiaUser = new CSMSGroupLanvatiaUser();
				 	objSMSGroupLanvatiaUser.Load(m_objAccess.GetDataTable(), i);
					Add(objSMSGroupLanvatiaUser);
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
				CSMSGroupLanvatiaUser objSMSGroupLanvatiaUser = new CSMSGroupLanvatiaUser();
				objSMSGroupLanvatiaUser.Load(dt, i);
				Add(objSMSGroupLanvatiaUser);
			}
		}
		
		/// <summary>Delete objSMSGroupLanvatiaUser from the database and the current list.</summary>
        /// <param name="intSMSGroupID">The SMS group ID of the CSMSGroupLanvatiaUser to delete.</param>
		/// <param name="intLanvatiaUserID">The user ID of the CSMSGroupLanvatiaUser to delete.</param>
		public void Delete(int intSMSGroupID, int intLanvatiaUserID)
		{
			Remove(intSMSGroupID, intLanvatiaUserID);
		}
		
		/// <summary>
		/// Removes and deletes the objSMSGroupLanvatiaUser element.
		/// </summary>
		public void Remove(int intSMSGroupID, int intLanvatiaUserID)
		{
			// Records here are identified by the pair of IDs, with no single ID. The loop runs
			// over a snapshot copy because items are removed while it runs, and every matching
			// pair is removed and deleted.
			foreach(CSMSGroupLanvatiaUser objSMSGroupLanvatiaUser in ToArray())
			{
				if (objSMSGroupLanvatiaUser.SMSGroupID == intSMSGroupID && objSMSGroupLanvatiaUser.LanvatiaUserID == intLanvatiaUserID)
				{
					Remove(objSMSGroupLanvatiaUser);
				}
			}
		}
        /// <summary>Remove objSMSGroupLanvatiaUser from the database and the current list.</summary>		
        /// <param name="objSMSGroupLanvatiaUser">The CSMSGroupLanvatiaUser to remove from the list and delete.</param>
        public void Remove(CSMSGroupLanvatiaUser objSMSGroupLanvatiaUser)
		{
			// The database delete runs only if the item was in this list.
			if (base.Remove(objSMSGroupLanvatiaUser))
			{
				objSMSGroupLanvatiaUser.Delete();
			}
		}
	}
}
