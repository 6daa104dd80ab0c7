/*
 * Loads rows of tblLanvatiaDepartmentLanvatiaFile into a List of CLanvatiaDepartmentLanvatiaFile
 * entities through a private CAccess whose SelectSQL this class composes. SetSelectSQL builds that
 * query from an optional department or file ID limit, the AND-joined conditions collected by
 * AddFilter, and OrderBy with OrderByDescending. It only changes the text, so Reload must run
 * afterwards to fetch rows. Reload executes the query and refills the list, and the Remove
 * overloads take entries out of the list and delete them from storage.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// List of department-to-file links from tblLanvatiaDepartmentLanvatiaFile, optionally limited to one department or one
    /// file.
    /// </summary>
    public class CLanvatiaDepartmentLanvatiaFileList : List<CLanvatiaDepartmentLanvatiaFile>
    {
        #region Properties

        /// <summary>
        /// Holds the SELECT text and the table from the last query, which Reload and GetDataTable
        /// read.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Condition strings already in SQL form; AddFilter is the only shown writer and nothing
        /// shown removes from it, so conditions accumulate for the list's lifetime.
        /// </summary>
        private List<string> m_strFilters;

        private CLanvatiaDepartmentLanvatiaFile.Fields m_eOrderBy = CLanvatiaDepartmentLanvatiaFile.Fields.None;
        private bool m_blnOrderDesc = false;


        public enum FilterBy
        {
            LanvatiaDepartment,
            LanvatiaFile
        }

        /// <summary>
        /// -1 means no department or file limit; the FilterBy constructor sets a real ID.
        /// </summary>
        private int m_intID = -1;

        /// <summary>
        /// Stays at its default, LanvatiaDepartment, unless the FilterBy constructor sets it; it
        /// only counts while m_intID is above -1.
        /// </summary>
        private FilterBy m_eFilterBy;

        public bool OrderByDescending
        {
          get { return m_blnOrderDesc; }
          // Rebuilds the query text but does not query again; call Reload to get rows in the new
          // order.
          set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        public CLanvatiaDepartmentLanvatiaFile.Fields OrderBy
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

        /// <summary>
        /// Returns the table from the last ExecuteSelect, not a table passed to Reload(DataTable).
        /// </summary>
        public DataTable GetDataTable
        {
          get { return m_objAccess.GetDataTable(); }
        }

        #endregion

        #region Constructors

        public CLanvatiaDepartmentLanvatiaFileList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            // Builds the unfiltered SELECT and loads every row of the table at once.
            SetSelectSQL();
            Reload();
        }

        public CLanvatiaDepartmentLanvatiaFileList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            SetSelectSQL();
            // With false the query is ready but the list stays empty until Reload is called.
            if (blnReload)
            {
                Reload();
            }
        }

        public CLanvatiaDepartmentLanvatiaFileList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            // This text replaces the built query. Any later AddFilter, OrderBy or
            // OrderByDescending change runs SetSelectSQL, which overwrites it with a query on
            // tblLanvatiaDepartmentLanvatiaFile.
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        /// <summary>
        /// Limits rows to one department's or one file's links; the enum name plus "ID" is the column,
        /// e.g. LanvatiaDepartment with 5 gives LanvatiaDepartmentID = 5.
        /// </summary>
        public CLanvatiaDepartmentLanvatiaFileList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_intID = intID;
            m_eFilterBy = eFilterBy;

            SetSelectSQL();
            Reload();
        }

        #endregion

        /// <summary>
        /// Runs the query on a separate CAccess and turns only the first row into an entity;
        /// further rows are ignored, and an empty result gives null.
        /// </summary>
        public static CLanvatiaDepartmentLanvatiaFile FirstOrNull(string selectQuery)
        {
            CAccess a = new CAccess();
            a.ExecuteSelect(selectQuery);

            if (a.RowCount > 0)
            {
                CLanvatiaDepartmentLanvatiaFile b = new CLanvatiaDepartmentLanvatiaFile();
                b.Load(a.GetDataTable(), 0);
                return b;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// When no row is found a blank entity is returned, so a caller that needs to know whether
        /// a row exists must use FirstOrNull.
        /// </summary>
        public static CLanvatiaDepartmentLanvatiaFile FirstOrNew(string selectQuery)
        {
            CLanvatiaDepartmentLanvatiaFile a = FirstOrNull(selectQuery);
            return a != null ? a : new CLanvatiaDepartmentLanvatiaFile();
        }

        #region Private Methods

        /// <summary>
        /// Added filters are joined with AND, together with the department or file limit when one is
        /// set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // Example: FilterBy LanvatiaFile, ID 5 and one filter "X = 1" give SELECT * FROM
                // [tblLanvatiaDepartmentLanvatiaFile] WHERE LanvatiaFileID = 5 AND X = 1.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaDepartmentLanvatiaFile] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else
            {
                if (m_intID > -1)
                {
                    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaDepartmentLanvatiaFile] WHERE " + m_eFilterBy + "ID = " + m_intID;
                }
                else
                {
                    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaDepartmentLanvatiaFile]";
                }
            }

            if (m_eOrderBy != CLanvatiaDepartmentLanvatiaFile.Fields.None)
            {
                // The name of the Fields member, in square brackets, is used as the column name.
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is appended only after an ORDER BY.
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaDepartmentLanvatiaFile.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// IsNull and IsNotNull ignore the value, so the empty string only fills the slot. Other
        /// comparers compare with '', so Equal gives "field = ''".
        /// </summary>
        public void AddFilter(CLanvatiaDepartmentLanvatiaFile.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        /// <summary>
        /// objValue must not be null, because GetType is called on it.
        /// </summary>
        public void AddFilter(CLanvatiaDepartmentLanvatiaFile.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;

            // Only an exact int, DateTime or bool gets a special form; any other type, such as
            // long or decimal, goes through ToString and CEncoder and is quoted.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Text is encoded and quoted, and LIKE comparers add % on the open side; for
                // example, Contains with text t becomes '%' + encoded t + '%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strValue = String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strValue = String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strValue = String.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            // The name of the Fields member is the column; a comparer not listed here adds no
            // condition, but SetSelectSQL still runs.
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
        /// Runs the current SelectSQL and rebuilds the list with one new entity per row; the old
        /// entries are discarded, not deleted.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            this.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaDepartmentLanvatiaFile temp = new CLanvatiaDepartmentLanvatiaFile();
                    temp.Load(m_objAccess.GetDataTable(), i);
                    this.Add(temp);
                }
            }
        }

        /// <summary>
        /// Fills the list from the caller's table without a query; m_objAccess and its table stay
        /// unchanged.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaDepartmentLanvatiaFile temp = new CLanvatiaDepartmentLanvatiaFile();
                temp.Load(dt, i);
                this.Add(temp);
            }
        }

        /// <summary>
        /// Goes through Remove, so matching links are deleted from storage as well as from the
        /// list.
        /// </summary>
        public void Delete(int intLanvatiaDepartmentID, int intLanvatiaFileID)
        {
            Remove(intLanvatiaDepartmentID, intLanvatiaFileID);
        }

        /// <summary>
        /// A link is matched on both department and file ID; every match is removed.
        /// </summary>
        public void Remove(int intLanvatiaDepartmentID, int intLanvatiaFileID)
        {
            // Iterates a copy, because removing from a List while enumerating it throws
            // InvalidOperationException.
            foreach (CLanvatiaDepartmentLanvatiaFile temp in this.ToArray())
            {
                if (temp.LanvatiaDepartmentID == intLanvatiaDepartmentID && temp.LanvatiaFileID == intLanvatiaFileID )
                {
                    this.Remove(temp);
                }
            }
        }

        /// <summary>
        /// This hides List.Remove rather than overriding it, so a call through a
        /// List&lt;CLanvatiaDepartmentLanvatiaFile&gt; reference removes the entry without calling
        /// Delete.
        /// </summary>
        public new void Remove(CLanvatiaDepartmentLanvatiaFile objLanvatiaDepartmentLanvatiaFile)
        {
            if (base.Remove(objLanvatiaDepartmentLanvatiaFile))
            {
                objLanvatiaDepartmentLanvatiaFile.Delete();
            }
        }
        #endregion
    }
}
