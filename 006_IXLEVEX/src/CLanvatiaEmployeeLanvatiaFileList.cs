/*
 * Loads rows of tblLanvatiaEmployeeLanvatiaFile into a list of CLanvatiaEmployeeLanvatiaFile
 * items, each filled from one DataTable row by its own Load method. The SELECT text lives in the
 * CAccess object and is rebuilt by SetSelectSQL whenever the filters, the ordering or the
 * FilterBy/ID pair change. Reload then runs that text and replaces the list contents. Filters and
 * ordering change only the query, so a caller must call Reload to see different rows. Removing an
 * item from the list also calls the item's Delete.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace IXLEVEX
{
    public class CLanvatiaEmployeeLanvatiaFileList : List<CLanvatiaEmployeeLanvatiaFile>
    {
        /// <summary>
        /// Holds the current SelectSQL and the result of the last ExecuteSelect, which both Reload
        /// and GetDataTable read.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// WHERE conditions built by AddFilter; they only accumulate, as nothing in this class
        /// removes one.
        /// </summary>
        private List<string> m_strFilters;
        private CLanvatiaEmployeeLanvatiaFile.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// -1 means no FilterBy/ID clause; SetSelectSQL tests m_intID &gt; -1, so an ID of 0 still
        /// adds a clause.
        /// </summary>
        private int m_intID;
        /// <summary>
        /// Left at its default, the first enum member, unless the FilterBy constructor sets it; it
        /// is read only when m_intID is above -1.
        /// </summary>
        private FilterBy m_eFilterBy;

        [DebuggerNonUserCode()]
        public bool OrderByDescending
        { get { return m_blnOrderDesc; }
          // Setting the order rebuilds the query but does not reload, so the list keeps its old
          // rows until Reload is called.
          set { m_blnOrderDesc = value; SetSelectSQL();
                } }
        [DebuggerNonUserCode()]
        public CLanvatiaEmployeeLanvatiaFile.Fields OrderBy
        { get { return m_eOrderBy; }
          set { m_eOrderBy = value; SetSelectSQL();
                } }
        [DebuggerNonUserCode()]
        public DataTable GetDataTable
        { get { return m_objAccess.GetDataTable(); } }
        [DebuggerNonUserCode()]
        public int GetID
        { get { return m_intID; } }
        [DebuggerNonUserCode()]
        public FilterBy GetFilterBy
        { get { return m_eFilterBy; } }

        #region Constructors
        /// <summary>
        /// Queries the whole table, with no filter or order, and loads it at once.
        /// </summary>
        public CLanvatiaEmployeeLanvatiaFileList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_intID = -1;
            SetSelectSQL();

            Reload();
        }
        /// <summary>
        /// Passing false builds the same query without running it, so filters and ordering can be
        /// set before the first Reload.
        /// </summary>
        public CLanvatiaEmployeeLanvatiaFileList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_intID = -1;
            SetSelectSQL();

            if (blnReload)
                Reload();
        }
        /// <summary>
        /// Uses the caller's SQL as given, without SetSelectSQL; any later AddFilter or OrderBy
        /// change replaces this text with the built query.
        /// </summary>
        public CLanvatiaEmployeeLanvatiaFileList(String strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }
        public CLanvatiaEmployeeLanvatiaFileList(FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_intID = intID;
            m_eFilterBy = eFilterBy;
            // The enum name becomes the column prefix. For example, LanvatiaFile with intID 7
            // gives "WHERE LanvatiaFileID = 7".
            SetSelectSQL();

            Reload();
        }
        #endregion Constructors

        /// <summary>
        /// Runs the query on its own CAccess and loads only row 0, so any further rows are ignored;
        /// returns null when no row comes back.
        /// </summary>
        public static CLanvatiaEmployeeLanvatiaFile FirstOrNull(String selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                CLanvatiaEmployeeLanvatiaFile item = new CLanvatiaEmployeeLanvatiaFile();
                item.Load(objAccess.GetDataTable(), 0);
                return (CLanvatiaEmployeeLanvatiaFile)item;
            }
            return null;
        }

        /// <summary>
        /// Never returns null: when no row matches, it hands back a new item that was never loaded.
        /// </summary>
        public static CLanvatiaEmployeeLanvatiaFile FirstOrNew(String selectQuery)
        {
            CLanvatiaEmployeeLanvatiaFile item = FirstOrNull(selectQuery);
            if (item != null)
                return item;
            return new CLanvatiaEmployeeLanvatiaFile();
        }

        /// <summary>
        /// Builds the table part, an optional WHERE and an optional ORDER BY. For example,
        /// FilterBy.LanvatiaEmployee with ID 0 and one filter F gives SELECT * FROM
        /// [tblLanvatiaEmployeeLanvatiaFile] WHERE LanvatiaEmployeeID = 0 AND F.
        /// </summary>
        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the FilterBy/ID clause when one is
            // set.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeLanvatiaFile] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else
            {
                if (m_intID > -1)
                    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeLanvatiaFile]"
                        + " WHERE " + m_eFilterBy + "ID = " + m_intID;
                else
                    m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaEmployeeLanvatiaFile]";
            }

            // DESC is added only after an ORDER BY. With OrderBy set to None,
            // OrderByDescending has no effect on the query.
            if (m_eOrderBy != CLanvatiaEmployeeLanvatiaFile.Fields.None)
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";

            if (m_eOrderBy != CLanvatiaEmployeeLanvatiaFile.Fields.None && m_blnOrderDesc)
                m_objAccess.SelectSQL += " DESC";
        }

        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaEmployeeLanvatiaFile.Fields objField, FieldComparer objCompareMethod)
        {
            // IsNull and IsNotNull ignore the value, so the empty string only satisfies the
            // three-argument overload.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        [DebuggerNonUserCode()]
        public void AddFilter(CLanvatiaEmployeeLanvatiaFile.Fields objField, FieldComparer objCompareMethod, Object objValue)
        {
            // extract correct query string from value
            String strValue;
            // The runtime type picks the format. An int goes in bare, a DateTime is quoted from
            // GetValidDateTimeString, and a bool becomes whatever CAccess.GetBooleanString
            // returns. The type test is an exact match, so a long or a decimal falls through to
            // the encoded, quoted string branch.
            if (objValue.GetType() == typeof(int))
                strValue = objValue.ToString();
            else if (objValue.GetType() == typeof(DateTime))
                strValue = String.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            else if (objValue.GetType() == typeof(Boolean))
                strValue = String.Format("{0}", CAccess.GetBooleanString((Boolean)objValue));
            else
                switch (objCompareMethod)
                {
                    // The comparer places the % wildcard: StartsWith gives 'abc%', EndsWith '%abc'
                    // and Contains '%abc%', where abc stands for the encoded text.
                    case FieldComparer.StartsWith:
                        strValue = String.Format("'{0}%'", new CEncoder().Encode(objValue.ToString())); break;
                    case FieldComparer.EndsWith:
                        strValue = String.Format("'%{0}'", new CEncoder().Encode(objValue.ToString())); break;
                    case FieldComparer.Contains:
                        strValue = String.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString())); break;
                    // Every other comparer quotes the encoded text without wildcards.
                    default:
                        strValue = String.Format("'{0}'", new CEncoder().Encode(objValue.ToString())); break;
                }

            // build the filter clause for the comparison
            switch (objCompareMethod)
            {
                // The field enum name is written as the column name without brackets; Equal with
                // the int 5 adds "<Field> = 5".
                case FieldComparer.Equal: m_strFilters.Add(objField + " = " + strValue); break;
                case FieldComparer.NotEqual: m_strFilters.Add(objField + " != " + strValue); break;
                case FieldComparer.Greater: m_strFilters.Add(objField + " > " + strValue); break;
                case FieldComparer.GreaterOrEqual: m_strFilters.Add(objField + " >= " + strValue); break;
                case FieldComparer.Smaller: m_strFilters.Add(objField + " < " + strValue); break;
                case FieldComparer.SmallerOrEqual: m_strFilters.Add(objField + " <= " + strValue); break;
                // These two cases never read strValue.
                case FieldComparer.IsNull: m_strFilters.Add(objField + " IS NULL"); break;
                case FieldComparer.IsNotNull: m_strFilters.Add(objField + " IS NOT NULL"); break;

                // The three LIKE cases differ only in the pattern built above; an int value skips
                // the wildcard branch, so Contains with 5 gives LIKE 5.
                case FieldComparer.StartsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.EndsWith: m_strFilters.Add(objField + " LIKE " + strValue); break;
                case FieldComparer.Contains: m_strFilters.Add(objField + " LIKE " + strValue); break;
            }

            // Only the query text changes here; Reload applies it.
            SetSelectSQL();
        }
        [DebuggerNonUserCode()]
        public void Reload()
        {
            // Runs the current SelectSQL, then clears the list and adds one item per returned row
            // in order, so earlier items are dropped even when no row comes back.
            m_objAccess.ExecuteSelect();

            this.Clear();
            if (m_objAccess.RowCount > 0)
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    CLanvatiaEmployeeLanvatiaFile item = new CLanvatiaEmployeeLanvatiaFile();
                    item.Load(m_objAccess.GetDataTable(), intIndex);
                    Add(item);
                }
        }
        [DebuggerNonUserCode()]
        public void Reload(DataTable dt)
        {
            this.Clear();
            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                CLanvatiaEmployeeLanvatiaFile item = new CLanvatiaEmployeeLanvatiaFile();
                item.Load(dt, intIndex);
                Add(item);
            }
        }

        /// <summary>
        /// Same as Remove by the key pair.
        /// </summary>
        public void Delete(int intLanvatiaEmployeeID, int intLanvatiaFileID) { Remove(intLanvatiaEmployeeID, intLanvatiaFileID); }

        public void Remove(int intLanvatiaEmployeeID, int intLanvatiaFileID)
        {
            // Loops over a ToList copy because Remove changes the list during the loop; every item
            // matching both IDs is removed, not just the first.
            foreach (CLanvatiaEmployeeLanvatiaFile item in this.ToList())
                if (item.LanvatiaEmployeeID == intLanvatiaEmployeeID && item.LanvatiaFileID == intLanvatiaFileID)
                    Remove(item);
        }

        /// <summary>
        /// Hides List.Remove, so Delete runs only when the item was actually in this list; a call
        /// through a List&lt;CLanvatiaEmployeeLanvatiaFile&gt; reference reaches the base method
        /// and skips Delete.
        /// </summary>
        public new void Remove(CLanvatiaEmployeeLanvatiaFile objLanvatiaEmployeeLanvatiaFile)
        {
            if (base.Remove(objLanvatiaEmployeeLanvatiaFile))
                objLanvatiaEmployeeLanvatiaFile.Delete();
        }

        /// <summary>
        /// The member name plus "ID" becomes the column queried, so renaming a member changes the
        /// WHERE clause.
        /// </summary>
        public enum FilterBy
        { LanvatiaEmployee, LanvatiaFile }
    }
}
