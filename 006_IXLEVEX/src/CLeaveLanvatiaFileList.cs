/*
 * Loads rows of tblLeaveLanvatiaFile into a list of CLeaveLanvatiaFile objects through a CAccess
 * instance that holds the current SELECT text. The constructors, the sort setters and AddFilter
 * each call SetSelectSQL, which rebuilds that text from the optional ID filter, the added
 * conditions and the sort field. Reload then runs the text, clears the list and loads one object
 * per returned row. Filters only accumulate, and nothing here removes one once it is added.
 * Removing an item through this class also calls its Delete, and two static helpers run a separate
 * query and load only its first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace IXLEVEX
{
    /// <summary>
    /// A list of leave-to-file links filled from tblLeaveLanvatiaFile. The SELECT is rebuilt after
    /// every filter or sort change, but rows only change when Reload is called.
    /// </summary>
    public class CLeaveLanvatiaFileList : List<CLeaveLanvatiaFile>
    {
        #region Constructors

        /// <summary>
        /// m_intID of -1 means no ID condition, so this selects the whole table and loads it at
        /// once.
        /// </summary>
        public CLeaveLanvatiaFileList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false leaves the list empty until Reload is called, so filters and sort can be
        /// set before the first query runs.
        /// </summary>
        public CLeaveLanvatiaFileList(bool blnReload)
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
        /// The given SQL is used as it is, with no call to SetSelectSQL. A later change of OrderBy,
        /// OrderByDescending or the filters rebuilds the text from the table name and so replaces
        /// this SQL.
        /// </summary>
        public CLeaveLanvatiaFileList(String strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// For example, FilterBy.Leave with intID 7 selects rows where LeaveID = 7. Any intID of 0
        /// or above applies the condition, and -1 or lower leaves it out.
        /// </summary>
        public CLeaveLanvatiaFileList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each set rebuilds the SQL but does not reload. DESC is added only while OrderBy is not
        /// None, so this can be set before or after OrderBy.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }

        [DebuggerNonUserCode()]
        public CLeaveLanvatiaFile.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        [DebuggerNonUserCode()]
        public int GetID
        {
            get
            {
                return m_intID;
            }
        }

        /// <summary>
        /// Stays Leave, the enum's first value, unless the ID constructor sets it.
        /// </summary>
        [DebuggerNonUserCode()]
        public CLeaveLanvatiaFileList.FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        /// <summary>
        /// Returns the table CAccess holds from its last executed select. Reload(DataTable) does
        /// not change it, so it can differ from the list's contents.
        /// </summary>
        [DebuggerNonUserCode()]
        public DataTable GetDataTable
        {
            get
            {
                return m_objAccess.GetDataTable();
            }
        }

        #endregion

        #region Private properties

        private CAccess m_objAccess;
        /// <summary>
        /// Conditions from AddFilter, already formatted as SQL text.
        /// </summary>
        private List<string> m_strFilters;
        private CLeaveLanvatiaFile.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        private int m_intID;
        private CLeaveLanvatiaFileList.FilterBy m_eFilterBy;

        #endregion

        #region Functions

        /// <summary>
        /// Uses its own CAccess, so the list's SQL and rows are left untouched. Only row 0 is
        /// loaded, and null comes back when the query returns no rows.
        /// </summary>
        public static CLeaveLanvatiaFile FirstOrNull(String selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);

            if (objAccess.RowCount > 0)
            {
                CLeaveLanvatiaFile tempEntity = new CLeaveLanvatiaFile();
                tempEntity.Load(objAccess.GetDataTable(), 0);
                return tempEntity;
            }
            return null;
        }

        /// <summary>
        /// Returns a new, unloaded CLeaveLanvatiaFile instead of null when the query finds nothing.
        /// </summary>
        public static CLeaveLanvatiaFile FirstOrNew(String selectQuery)
        {
            var tempEntity = FirstOrNull(selectQuery);
            if (tempEntity != null)
            {
                return tempEntity;
            }
            else
            {
                return new CLeaveLanvatiaFile();
            }
        }

        /// <summary>
        /// Filters added with AddFilter are joined with AND, together with the ID filter when one
        /// is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilter = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilter);

                // With ID 5 under FilterBy.Leave and filters A and B, this gives WHERE LeaveID = 5
                // AND A AND B. Without an ID, the WHERE clause holds just A AND B.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLeaveLanvatiaFile] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilter);
            }
            else if (m_intID > (-1))
            {
                // The enum name becomes the column prefix. For example, LanvatiaFile with ID 3
                // gives "LanvatiaFileID = 3".
                m_objAccess.SelectSQL = "SELECT * FROM [tblLeaveLanvatiaFile] WHERE " + m_eFilterBy + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLeaveLanvatiaFile]";
            }

            if (m_eOrderBy != CLeaveLanvatiaFile.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " ORDER BY [" + m_eOrderBy + "]";
            }

            if (m_blnOrderDesc && m_eOrderBy != CLeaveLanvatiaFile.Fields.None)
            {
                m_objAccess.SelectSQL = m_objAccess.SelectSQL + " DESC";
            }
        }

        [DebuggerNonUserCode()]
        public void AddFilter(CLeaveLanvatiaFile.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        [DebuggerNonUserCode()]
        public void AddFilter(CLeaveLanvatiaFile.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            String strValue;

            // These are exact type checks, so a long or a decimal is not an int. It falls to the
            // text branch and is quoted.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // Wildcards are added only in the text branch, so StartsWith on an int, DateTime
                // or bool becomes a LIKE against the plain value.
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = String.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Text goes through CEncoder before quoting. Contains wraps it as '%text%',
                // StartsWith as 'text%' and EndsWith as '%text'.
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

            // Field names are written without brackets here, unlike the ORDER BY column.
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

        [DebuggerNonUserCode()]
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intCounter = (0); intCounter <= m_objAccess.RowCount - 1; intCounter++)
                {
                    CLeaveLanvatiaFile objUp = new CLeaveLanvatiaFile();
                    objUp.Load(m_objAccess.GetDataTable(), intCounter);
                    Add(objUp);
                }
            }
        }

        [DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {
            Clear();

            for (int intCounter = (0); intCounter <= dt.Rows.Count - 1; intCounter++)
            {
                CLeaveLanvatiaFile objUp = new CLeaveLanvatiaFile();
                objUp.Load(dt, intCounter);
                Add(objUp);
            }
        }

        #endregion

        #region Bulk functions

        public void Delete(int intLeaveID, int intLanvatiaFileID)
        {
            Remove(intLeaveID, intLanvatiaFileID);
        }

        /// <summary>
        /// Only the first item matching both IDs is removed and deleted. When nothing matches,
        /// nothing happens.
        /// </summary>
        public void Remove(int intLeaveID, int intLanvatiaFileID)
        {
            foreach (CLeaveLanvatiaFile objLeaveLanvatiaFile in this)
            {
                if (objLeaveLanvatiaFile.LeaveID == intLeaveID && objLeaveLanvatiaFile.LanvatiaFileID == intLanvatiaFileID)
                {
                    Remove(objLeaveLanvatiaFile);
                    // We can't be modifying the list we
                    // are enumerating, so exit loop
                    break;
                }
            }
        }

        /// <summary>
        /// Hides List.Remove, so a call through a List&lt;CLeaveLanvatiaFile&gt; reference skips
        /// the delete. Delete runs only when the item was in this list.
        /// </summary>
        public new void Remove(CLeaveLanvatiaFile objLeaveLanvatiaFile)
        {
            if (base.Remove(objLeaveLanvatiaFile))
            {
                objLeaveLanvatiaFile.Delete();
            }
        }

        #endregion
        #region Enums

        /// <summary>
        /// Each name followed by ID forms the filter column, so a new member needs a matching
        /// column in tblLeaveLanvatiaFile.
        /// </summary>
        public enum FilterBy
        {
            Leave,
            LanvatiaFile,
        }

        #endregion
    }
}
