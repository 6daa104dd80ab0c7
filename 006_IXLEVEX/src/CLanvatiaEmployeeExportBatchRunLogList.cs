using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
	public class CLanvatiaEmployeeExportBatchRunLogList : List<CLanvatiaEmployeeExportBatchRunLog>
	{
		public enum FilterBy
		{
			LanvatiaEmployee,
			ExportBatchRun,
		}
		
		private CAccess m_objAccess;
		// list of filters to be added to the end of a sql statement
		private List<string> m_strFilters;
		private CLanvatiaEmployeeExportBatchRunLog.Fields m_eOrderBy;
		private bool m_blnOrderDesc = false;
		private int m_intID;
		private FilterBy m_eFilterBy;
		
		/// <summary>
		/// Order the results by ascending or descending order.  False = Ascending
		/// </summary>
		public bool OrderByDescending
	    {
	        get { return m_blnOrderDesc; }
	        // Every setter rebuilds the statement, so the new order only takes effect on the next
	        // Reload.
	        set { m_blnOrderDesc = value; SetSelectSQL(); }
	    }
	    
	    
		/// <summary>
		/// Order the results by the field argument.
		/// </summary>
		public CLanvatiaEmployeeExportBatchRunLog.Fields OrderBy
	    {
	        get { return m_eOrderBy; }
	        set { m_eOrderBy = value; SetSelectSQL(); }
	    }
		
		
		public int GetID
	    {
	        get { return m_intID; }
	    }
		
		
		public FilterBy GetFilterBy
	    {
	        get { return m_eFilterBy; }
	    }
	    
	    
		public DataTable GetDataTable
	    {
	        get { return m_objAccess.GetDataTable(); }
	    }
		
		#region "Constructors"
		public CLanvatiaEmployeeExportBatchRunLogList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();		
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}
		
		
		public CLanvatiaEmployeeExportBatchRunLogList(bool blnReload)
		{
			m_objAccess = new CAccess();
			
			m_strFilters = new List<string>();		
			m_intID = -1;
			SetSelectSQL();
			if (blnReload) 
			{
				Reload();
			}
		}
		
		/// <summary>
		/// Execute a custom sql statement to load the objects in this list.  Make sure to use
		/// the asterix when selecting the fields from tblLanvatiaEmployeeExportBatchRunLog, such as "SELECT * FROM tblLanvatiaEmployeeExportBatchRunLog WHERE...".  Since,
		/// the sql statement may not select the fields in the correct order, as required by the Load function,
		/// selecting all the fields will prevent errors.
		/// </summary>
		/// <param name="strSelectSQL"></param>
		public CLanvatiaEmployeeExportBatchRunLogList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			// A custom statement is stored as given and SetSelectSQL is not called. Setting
			// OrderBy or adding a filter later replaces this statement with a generated one.
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();
		}
		
		/// <summary>
		/// Constructor for this class.  FilterBy is the foreign key table that needs to be filtered.  
		/// If you provide FilterBy.LanvatiaEmployee, it will filter all the log entries with LanvatiaEmployeeID's
		/// equal to the intID.
		/// </summary>
		/// <param name="eFilterBy">Foreign key table to be applied to filter the entire collection.</param>
		/// <param name="intID">Filter ID.</param>
		public CLanvatiaEmployeeExportBatchRunLogList(FilterBy eFilterBy, int intID)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			SetSelectSQL();
			Reload();
		}
		#endregion
		
		#region "Factory Functions"
	    
	    /// <summary>
		/// Retrieve the first object that matches the select query; or null
		/// </summary>
	    public static CLanvatiaEmployeeExportBatchRunLog FirstOrNull(string selectQuery)
		{
			CAccess objAccess = new CAccess();
			
			objAccess.ExecuteSelect(selectQuery);
			
			if(objAccess.RowCount > 0)
			{
				CLanvatiaEmployeeExportBatchRunLog objLanvatiaEmployeeExportBatchRunLog = new CLanvatiaEmployeeExportBatchRunLog();
				objLanvatiaEmployeeExportBatchRunLog.Load(objAccess.GetDataTable(), 0);
				return objLanvatiaEmployeeExportBatchRunLog;
			}
			
			return null;
		}
		
		/// <summary>
		/// Retrieve the first object that matches the select query; or a new object
		/// </summary>
		public static CLanvatiaEmployeeExportBatchRunLog FirstOrNew(string selectQuery)
		{
			CLanvatiaEmployeeExportBatchRunLog objLanvatiaEmployeeExportBatchRunLog = FirstOrNull(selectQuery);
			
			if(objLanvatiaEmployeeExportBatchRunLog != null) 
			{ 
				return objLanvatiaEmployeeExportBatchRunLog; 
			}else
			{        
				return new CLanvatiaEmployeeExportBatchRunLog();
			}
		}
		#endregion
				
		#region "Public Functions"
		
		/// <summary>
		/// When building the query, added filters are joined with AND, together with the constructor's
		/// FilterBy/ID pair, which applies only when the ID is 0 or more. The ID -1 set by
		/// the other constructors means "no ID filter".
		/// </summary>
		private void SetSelectSQL()
		{
			if (m_strFilters.Count > 0)
			{
				string[] strFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(strFilters);
				m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeExportBatchRunLog] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
			}
			else if (m_intID > -1)
			{
			    // The enum name becomes the column prefix, so FilterBy.ExportBatchRun with ID 7
			    // gives "WHERE ExportBatchRunID = 7". Renaming an enum member changes the column
			    // queried.
			    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeExportBatchRunLog] WHERE " + m_eFilterBy + "ID = " + m_intID;
			}
			else
			{
			    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeExportBatchRunLog]";
			}
			
			// The first Fields member (value 0) means "no ordering", so it never produces an ORDER
			// BY clause.
			if (m_eOrderBy != CLanvatiaEmployeeExportBatchRunLog.Fields.None)
			{
			    m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
			}
			
			// DESC is added only when an ORDER BY was written. OrderByDescending = true with
			// OrderBy left at 0 leaves the statement unordered.
			if (m_blnOrderDesc && m_eOrderBy != CLanvatiaEmployeeExportBatchRunLog.Fields.None)
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}
		
		
		/// <summary>
		/// Add a filter to the filter collection, to be appended to the select statement
		/// </summary>
		/// <param name="objField">Field to filter</param>
		/// <param name="objCompareMethod">Comparison operator</param>
		public void AddFilter(CLanvatiaEmployeeExportBatchRunLog.Fields objField, FieldComparer objCompareMethod)
		{
			// The overload below already rebuilds the statement, so this second SetSelectSQL call
			// only repeats it.
			AddFilter(objField, objCompareMethod, "");			
			SetSelectSQL();
		}
		
		
		/// <summary>
		/// Add a filter to the filter collection, to be appended to the select statement
		/// </summary>
		/// <param name="objField">Field to filter</param>
		/// <param name="objCompareMethod">Comparison operator</param>
		/// <param name="objValue">The object's value to use in the comparison</param>
		public void AddFilter(CLanvatiaEmployeeExportBatchRunLog.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strValue = "";

			//depending on what the type of the value is, we will handle the correct string representation of that value for SQL
			switch (objValue.GetType().ToString())
			{
				case "System.Int32":
					strValue = objValue.ToString();
					break;
				case "System.DateTime":
					strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
					break;
				case "System.Boolean":
				    strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
					break;
				// Any type not listed, such as long or decimal, is quoted and encoded as text. For
				// example, a string "ab" with StartsWith becomes 'ab%'.
				default:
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
					break;
			}
			
			//create the "x = 1" statement based on the comparison method enterred
			//note: EndsWith, Contains, and StartsWith all return the same comparison operator, that will result in the correct operation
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
		/// This method will execute the sql statement and populate the collection
		/// with a collection of CLanvatiaEmployeeExportBatchRunLog objects.
		/// </summary>
		public void Reload()
		{
            // The select runs before the list is cleared. If the query throws, the list keeps its
            // previous items.
            m_objAccess.ExecuteSelect();
            
            Clear();
            if (m_objAccess.RowCount > 0) 
            {
            	for (int i = 0; i < m_objAccess.RowCount; i++) 
            	{
            		CLanvatiaEmployeeExportBatchRunLog objLanvatiaEmployeeExportBatchRunLog = new CLanvatiaEmployeeExportBatchRunLog();
            		objLanvatiaEmployeeExportBatchRunLog.Load(m_objAccess.GetDataTable(), i);
            		Add(objLanvatiaEmployeeExportBatchRunLog);
            	}
            }
		}
		
		
		/// <summary>
		/// A convenience method to load this collection from an already populated datatable
		/// </summary>
		/// <param name="dt">DataTable to load from</param>
		public void Reload(DataTable dt)
		{
			Clear();
			for (int i = 0; i < dt.Rows.Count; i++) 
        	{
        		CLanvatiaEmployeeExportBatchRunLog objLanvatiaEmployeeExportBatchRunLog = new CLanvatiaEmployeeExportBatchRunLog();
        		objLanvatiaEmployeeExportBatchRunLog.Load(dt, i);
        		Add(objLanvatiaEmployeeExportBatchRunLog);
        	}
		}
		
		/// <summary>
		/// Deletes an object from the database.
		/// </summary>
		/// <param name="intLanvatiaEmployeeID">LanvatiaEmployeeID of the object</param>
		/// <param name="intExportBatchRunID">ExportBatchRunID of the object</param>
		public void Delete(int intLanvatiaEmployeeID, int intExportBatchRunID)
		{
			this.Remove(intLanvatiaEmployeeID, intExportBatchRunID);
		}
		
		/// <summary>
		/// Removes an object from the database AND the collection
		/// </summary>
		/// <param name="intLanvatiaEmployeeID">LanvatiaEmployeeID of the object</param>
		/// <param name="intExportBatchRunID">ExportBatchRunID of the object</param>
		public void Remove(int intLanvatiaEmployeeID, int intExportBatchRunID)
		{
			for (int i = this.Count - 1; i >= 0; i--)
			{
				CLanvatiaEmployeeExportBatchRunLog objLanvatiaEmployeeExportBatchRunLog = this[i];
				if (objLanvatiaEmployeeExportBatchRunLog.LanvatiaEmployeeID == intLanvatiaEmployeeID && objLanvatiaEmployeeExportBatchRunLog.ExportBatchRunID == intExportBatchRunID)
				{
					this.Remove(objLanvatiaEmployeeExportBatchRunLog);
				}
			}
		}
		
		/// <summary>
		/// Removes an object from the database AND the collection
		/// </summary>
		/// <param name="objLanvatiaEmployeeExportBatchRunLog">A valid CLanvatiaEmployeeExportBatchRunLog object</param>
		public void Remove(CLanvatiaEmployeeExportBatchRunLog objLanvatiaEmployeeExportBatchRunLog)
		{
			// Only an object that was actually in this list is deleted from the database. One that
			// is not in the list is left untouched.
			if (base.Remove(objLanvatiaEmployeeExportBatchRunLog))
			{
				objLanvatiaEmployeeExportBatchRunLog.Delete();
			}
		}
		#endregion
	}
}
