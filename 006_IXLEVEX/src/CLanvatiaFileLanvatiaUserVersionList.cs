/*
 * Loads the rows of tblLanvatiaFileLanvatiaUserVersion into a list, with one
 * CLanvatiaFileLanvatiaUserVersion object per row. Each constructor creates a CAccess, and most of
 * them build the SELECT through SetSelectSQL from an optional FilterBy/ID pair, the added field
 * filters and the ordering settings. Reload runs that query and rebuilds the list. Setting OrderBy
 * or OrderByDescending, or calling AddFilter, only rewrites the query, so Reload must be called
 * afterwards to see the change. Removing an item from the list also calls Delete on that item, and
 * the static FirstOrNull and FirstOrNew helpers run a caller-supplied query on their own CAccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXLEVEX
{
	/// <summary>
	/// The list keeps its query state between calls, so the filters and the ordering apply to every
	/// later Reload.
	/// </summary>
	public class CLanvatiaFileLanvatiaUserVersionList:List<CLanvatiaFileLanvatiaUserVersion>
	{
		/// <summary>
		/// Holds the SelectSQL text and the result of the last ExecuteSelect; Reload and
		/// GetDataTable both read from this instance.
		/// </summary>
		private CAccess m_objAccess;
		/// <summary>
		/// Each entry is one "Field op value" condition, joined with AND. Nothing in this class
		/// removes entries, so filters accumulate for the lifetime of the list.
		/// </summary>
		private List<string> m_strFilters;
		private CLanvatiaFileLanvatiaUserVersion.Fields m_eOrderBy;
		private bool m_blnOrderDesc;
		/// <summary>
		/// A value of -1 means there is no ID filter. SetSelectSQL tests &gt; -1, so any negative
		/// ID also turns the ID filter off.
		/// </summary>
		private int m_intID;
		/// <summary>
		/// The enum member's name plus "ID" becomes the filtered column. When no FilterBy is given,
		/// it keeps the default value LanvatiaFile.
		/// </summary>
		private FilterBy m_eFilterBy;

		/// <summary>
		/// Field Enumerations
		/// </summary>
		public enum FilterBy
		{
			/// <summary>
			/// LanvatiaFile
			/// </summary>
			LanvatiaFile,
			/// <summary>
			/// LanvatiaUser
			/// </summary>
			LanvatiaUser
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public bool OrderByDescending
		{
			get { return m_blnOrderDesc; }
			// Only the SQL text is rebuilt here; rows already loaded stay until Reload runs.
			set { m_blnOrderDesc = value; SetSelectSQL(); }
		}
			
		[System.Diagnostics.DebuggerNonUserCode]
		public CLanvatiaFileLanvatiaUserVersion.Fields OrderBy
		{
			get { return m_eOrderBy; }
			set { m_eOrderBy = value; SetSelectSQL(); }
		}
	
		[System.Diagnostics.DebuggerNonUserCode]
		public int GetID
		{
			get
			{
			    return m_intID;
			}
	
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		public FilterBy GetFilterBy
		{
			get
			{
			    return m_eFilterBy;
			}
	
		}

		/// <summary>
		/// Access Filter Asscess
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public System.Data.DataTable GetDataTable
		{
			get
			{
				return m_objAccess.GetDataTable();
			} 
		}
		
		/// <summary>
		/// List constructor
		/// </summary>
		public CLanvatiaFileLanvatiaUserVersionList()
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = -1;
			SetSelectSQL();
			Reload();
		}
		
		/// <summary>
		/// List constructor flag load (true/false)
		/// </summary>
		public CLanvatiaFileLanvatiaUserVersionList(bool blnReload)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = -1;
			SetSelectSQL();
			// Passing false lets the caller add filters or ordering before the first query runs.
			if (blnReload)
			{
				Reload();
			}
		}
		
		/// <summary>
		/// List constructor select sql string filter
		/// </summary>
		public CLanvatiaFileLanvatiaUserVersionList(string strSelectSQL)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			// The given SQL is used verbatim and SetSelectSQL is skipped. A later OrderBy,
			// OrderByDescending or AddFilter call rebuilds the generated query and replaces this
			// text.
			m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;
			Reload();
		}
		
		/// <summary>
		/// List constructor filter by filter type
		/// </summary>
		public CLanvatiaFileLanvatiaUserVersionList(FilterBy eFilterBy, int intID)
		{
			m_objAccess = new CAccess();
			m_strFilters = new List<string>();
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			// For example, FilterBy.LanvatiaUser with 7 yields "WHERE LanvatiaUserID = 7".
			SetSelectSQL();
			Reload();
		}

		/// <summary>
		/// Runs the query on a fresh CAccess and loads only row 0; it returns null when the query
		/// returns no rows.
		/// </summary>
		public static CLanvatiaFileLanvatiaUserVersion FirstOrNull(string selectQuery)
		{
			CAccess objAccess = new CAccess();

			objAccess.ExecuteSelect(selectQuery);
			if (objAccess.RowCount > 0)
			{
				CLanvatiaFileLanvatiaUserVersion objLanvatiaFileLanvatiaUserVersionList = new CLanvatiaFileLanvatiaUserVersion();
				objLanvatiaFileLanvatiaUserVersionList.Load(objAccess.GetDataTable(), 0);
				return objLanvatiaFileLanvatiaUserVersionList;
			}
			return null;
		}

		public static CLanvatiaFileLanvatiaUserVersion FirstOrNew(string selectQuery)
		{
			CLanvatiaFileLanvatiaUserVersion objLanvatiaFileLanvatiaUserVersion = FirstOrNull(selectQuery);

			if (objLanvatiaFileLanvatiaUserVersion != null)
			{
				return objLanvatiaFileLanvatiaUserVersion;
			}

			// When nothing matches, the caller gets a freshly constructed object instead of null.
			return new CLanvatiaFileLanvatiaUserVersion();
		}

		private void SetSelectSQL()
		{
			// Added filters are joined with AND, together with the ID filter when one is set.
			if (m_strFilters.Count > 0)
			{
				string[] arrFilters = new string[m_strFilters.Count];
				m_strFilters.CopyTo(arrFilters);
				// For example, ID 7 with LanvatiaUser and the filters "A = 1" and "B > 2" gives
				// "... WHERE LanvatiaUserID = 7 AND A = 1 AND B > 2".
				m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileLanvatiaUserVersion] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", arrFilters);
			}
			else if (m_intID > -1)
			{
				// The column name is the FilterBy name plus "ID", e.g. LanvatiaUser and 7 give
				// "LanvatiaUserID = 7".
				m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileLanvatiaUserVersion] WHERE "+ m_eFilterBy + "ID = " +m_intID;
			}
			else
			{
				m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaFileLanvatiaUserVersion]";
			}

			// The enum member's name is used as the bracketed column name.
			if (!(m_eOrderBy == CLanvatiaFileLanvatiaUserVersion.Fields.None))
			{
				m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy+ "]";
			}

			// DESC is appended only after an ORDER BY clause; descending without an OrderBy
			// field leaves the query unordered.
			if (m_blnOrderDesc && !(m_eOrderBy == CLanvatiaFileLanvatiaUserVersion.Fields.None))
			{
				m_objAccess.SelectSQL += " DESC";
			}
		}
		
		/// <summary>
		/// Adds an filter to the database query
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CLanvatiaFileLanvatiaUserVersion.Fields objField, FieldComparer objCompareMethod)
		{
			// The empty string sends the value through the string branch. IsNull and IsNotNull
			// ignore the value altogether.
			AddFilter(objField, objCompareMethod, "");	
			SetSelectSQL();
		}

		/// <summary>
		/// Adds an filter to the database query
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AddFilter(CLanvatiaFileLanvatiaUserVersion.Fields objField, FieldComparer objCompareMethod, object objValue)
		{
			string strCompareValue;
			// The checks compare exact runtime types: only int is left unquoted, so types such as
			// long or double are quoted as text. objValue must not be null, because GetType is
			// called on it.
			if (objValue.GetType() == typeof(int))
			{
				strCompareValue = objValue.ToString();
			}
			else if (objValue.GetType() == typeof(DateTime))
			{
				strCompareValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
			}
			else if (objValue.GetType() == typeof(Boolean))
			{
				strCompareValue = String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
			}
			else
			{
        // For LIKE comparers, wildcards go around the encoded text: StartsWith gives '…%',
        // EndsWith gives '%…' and Contains gives '%…%'.
        switch (objCompareMethod) {
          case FieldComparer.StartsWith: strCompareValue = String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString())); break;
          case FieldComparer.EndsWith: strCompareValue = String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString())); break;
          case FieldComparer.Contains: strCompareValue = String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString())); break;
          default: strCompareValue = String.Format("'{0}'", new CEncoder().Encode(objValue.ToString())); break;
        }

			}
			// Maps the comparer to an SQL operator. A comparer not listed here adds no condition,
			// but the query is still rebuilt.
			switch (objCompareMethod)
			{
				case FieldComparer.Equal:
					m_strFilters.Add(objField+ " = " + strCompareValue);
					break;
				case FieldComparer.NotEqual:
					m_strFilters.Add(objField+ " != " + strCompareValue);
					break;
				case FieldComparer.Greater:
					m_strFilters.Add(objField+ " > " + strCompareValue);
					break;
				case FieldComparer.GreaterOrEqual:
					m_strFilters.Add(objField+ " >= " + strCompareValue);
					break;
				case FieldComparer.Smaller:
					m_strFilters.Add(objField+ " < " + strCompareValue);
					break;
				case FieldComparer.SmallerOrEqual:
					m_strFilters.Add(objField+ " <= " + strCompareValue);
					break;
				case FieldComparer.IsNull:
					m_strFilters.Add(objField+ " IS NULL");
					break;
				case FieldComparer.IsNotNull:
					m_strFilters.Add(objField+ " IS NOT NULL");
					break;
				case FieldComparer.StartsWith:
					m_strFilters.Add(objField+ " LIKE " + strCompareValue);
					break;
				case FieldComparer.EndsWith:
					m_strFilters.Add(objField+ " LIKE " + strCompareValue);
					break;
				case FieldComparer.Contains:
					m_strFilters.Add(objField+ " LIKE " + strCompareValue);
					break;
			}
			SetSelectSQL();
		}
		
		/// <summary>
		/// Loads the data from the database
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload()
		{
			// The query runs before Clear, and each row index i becomes one new object loaded from
			// the same DataTable.
			m_objAccess.ExecuteSelect();
			Clear();
			if (m_objAccess.RowCount > 0)
			{
				for (int i = 0; i < m_objAccess.RowCount; i++)
				{
					CLanvatiaFileLanvatiaUserVersion objLanvatiaFileLanvatiaUserVersion = new CLanvatiaFileLanvatiaUserVersion();
					objLanvatiaFileLanvatiaUserVersion.Load(m_objAccess.GetDataTable(), i);
					this.Add(objLanvatiaFileLanvatiaUserVersion);
				}
			}
		}
		
		/// <summary>
		/// Loads the data from the database
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Reload(System.Data.DataTable dt)
		{
			// Rebuilds the list from the given table without running or changing the stored query;
			// dt must not be null.
			Clear();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				CLanvatiaFileLanvatiaUserVersion objLanvatiaFileLanvatiaUserVersion = new CLanvatiaFileLanvatiaUserVersion();
				objLanvatiaFileLanvatiaUserVersion.Load(dt, i);
				this.Add(objLanvatiaFileLanvatiaUserVersion);
			}
		}

		public void Delete(int intLanvatiaFileID, int intLanvatiaUserID) { Remove(intLanvatiaFileID, intLanvatiaUserID); }

		/// <summary>
		/// Remove a LanvatiaFileLanvatiaUserVersion from the list and the database
		/// </summary>
		public void Remove(int intLanvatiaFileID, int intLanvatiaUserID)
		{
			// The loop iterates over a ToArray snapshot, because Remove changes the list, and
			// enumerating a List while it changes throws. Every item matching both IDs is removed,
			// including duplicates.
			foreach(CLanvatiaFileLanvatiaUserVersion objLanvatiaFileLanvatiaUserVersion in this.ToArray())
			{
				if (objLanvatiaFileLanvatiaUserVersion.LanvatiaFileID == intLanvatiaFileID 
&& objLanvatiaFileLanvatiaUserVersion.LanvatiaUserID == intLanvatiaUserID	)
				{
					this.Remove(objLanvatiaFileLanvatiaUserVersion);
				}
			}
		}
		
		/// <summary>
		/// Removes LanvatiaFileLanvatiaUserVersion from the database
		/// </summary>
		public new void Remove(CLanvatiaFileLanvatiaUserVersion objLanvatiaFileLanvatiaUserVersion)
		{
			// Delete is called only when the item was actually in the list; base.Remove drops the
			// first equal occurrence.
			bool boolSucces = base.Remove(objLanvatiaFileLanvatiaUserVersion);
			if (boolSucces)
			{
				objLanvatiaFileLanvatiaUserVersion.Delete();
			}
		}

	}

}
