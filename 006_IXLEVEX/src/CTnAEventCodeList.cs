/*
 * Loads CTnAEventCode entities from tblTnAEventCode into a list, building the SELECT from
 * accumulated filters and an order setting. AddFilter, OrderBy and OrderByDescending only rewrite
 * the SQL held by m_objAccess; the list changes only when Reload runs that SQL. Items enter
 * through Add, which records each TnAEventCode's position in m_dicIndex for Lookup. Remove
 * rebuilds that index and calls Delete on the removed entity.
 */
using System;
using System.Collections.Generic;        // Used for easy searching etc
using System.Text;                      // Used for string builders
using System.Data;                      // Used to manage db operations

namespace IXLEVEX
{
    /// <summary>
    /// This class manages a collection of CTnAEventCode objects.
    /// </summary>
    public class CTnAEventCodeList : List<CTnAEventCode>
    {
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        private CTnAEventCode.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps a TnAEventCode to the list position of the first item added with that code. The
        /// hiding Add, Remove and Clear keep it in step, but calls made through a
        /// List&lt;CTnAEventCode&gt; reference reach the base methods and leave it stale.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;
        /// <summary>
        /// This will order the results (when all have been filtered) in descending order.
        /// </summary>
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            // Rebuilds the SQL at once, but the list keeps its current items until Reload is
            // called.
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        /// <summary>
        /// This will order the results (when all have been filtered) by the field selected.
        /// </summary>
        public CTnAEventCode.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }

        /// <summary>
        /// This will get the data table which stores the records retrieved.
        /// </summary>
        public DataTable GetDataTable
        {
            // Returns the table from m_objAccess's last select, which Reload(DataTable) does not
            // replace.
            get { return m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// Selects the whole table, unordered and unfiltered, and loads it immediately.
        /// </summary>
        public CTnAEventCodeList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            Reload();
        }
        /// <summary>
        /// With false, the SQL is prepared but the list stays empty until Reload.
        /// </summary>
        public CTnAEventCodeList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }
        /// <summary>
        /// Runs the given SQL as is. Any later AddFilter or order change rebuilds the SQL from the
        /// filters and discards this text.
        /// </summary>
        public CTnAEventCodeList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }
        /// <summary>
        /// This will get the first matching entity or null otherwise.
        /// </summary>
        public static CTnAEventCode FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess, so the query leaves every list's SQL untouched. Only row 0 is
            // loaded, even when more rows match.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                CTnAEventCode objValue = new CTnAEventCode();
                objValue.Load(objAccess.GetDataTable(), 0);
                return objValue;
            }
            return null;
        }
        /// <summary>
        /// This will get the first matching entity or a new one otherwise.
        /// </summary>
        public static CTnAEventCode FirstOrNew(string selectQuery)
        {
            // Never returns null; a blank entity stands for no match.
            CTnAEventCode objValue = FirstOrNull(selectQuery);
            if (objValue != null)
            {
                return objValue;
            }
            return new CTnAEventCode();
        }
        /// <summary>
        /// This will set the select SQL statement used within the access object.
        /// </summary>
        private void SetSelectSQL()
        {
            // For example, filters F1 and F2 with OrderBy X and OrderByDescending true give SELECT
            // * FROM [tblTnAEventCode] WHERE F1 AND F2 ORDER BY [X] DESC. With no filters and
            // OrderBy None, the bare SELECT remains.
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                m_objAccess.SelectSQL = "SELECT * FROM [tblTnAEventCode] WHERE " + string.Join(" AND ", strFilters);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblTnAEventCode]";
            }
            if (m_eOrderBy != CTnAEventCode.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
            }
            // DESC is appended only when an ORDER BY was added.
            if (m_blnOrderDesc == true && m_eOrderBy != CTnAEventCode.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }
        /// <summary>
        /// This will add a given filter to the select SQL statement.
        /// </summary>
        public void AddFilter(CTnAEventCode.Fields objField, FieldComparer objCompareMethod)
        {
            // Passes an empty string as the value, which only the IsNull and IsNotNull comparers
            // ignore. With any other comparer it is encoded and quoted like any text.
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        /// <summary>
        /// This will add a given filter to the select SQL statement.
        /// </summary>
        public void AddFilter(CTnAEventCode.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            // The exact runtime type of the value picks its SQL form. An int is written as is, a
            // DateTime goes through GetValidDateTimeString in quotes, and a bool goes through
            // CAccess.GetBooleanString. Anything else, including long or short, becomes encoded,
            // quoted text. A null value throws at GetType.
            string strValue;
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        // The LIKE comparers add % on the open side of the encoded text:
                        // StartsWith gives '<encoded>%' and Contains gives '%<encoded>%'. Int,
                        // DateTime and bool values get no wildcards.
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
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    // The enum name is used unbracketed as the column name. Filters only
                    // accumulate, since nothing here removes one, and a comparer not listed adds
                    // nothing.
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
                default:
                    break;
            }
            SetSelectSQL();
        }


        /// <summary>
        /// This will reload the collection with latest data in table.
        /// </summary>
        public void Reload()
        {
            // Runs the current SQL, then rebuilds the list and index through Add, so items keep
            // the row order of the result.
            m_objAccess.ExecuteSelect();
            Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int intLoopIndex = 0; intLoopIndex < m_objAccess.RowCount; intLoopIndex++)
                {
                    CTnAEventCode objTnAEventCode = new CTnAEventCode();
                    objTnAEventCode.Load(m_objAccess.GetDataTable(), intLoopIndex);
                    this.Add(objTnAEventCode);
                }
            }
        }
        /// <summary>
        /// This will reload the collection with a previously retrieved data table.
        /// </summary>
        public void Reload(DataTable dt)
        {
            // Fills the list from the given table without touching the SQL or m_objAccess.
            Clear();
            m_dicIndex.Clear();
            for (int intLoopIndex = 0; intLoopIndex < dt.Rows.Count; intLoopIndex++)
            {
                CTnAEventCode objTnAEventCode = new CTnAEventCode();
                objTnAEventCode.Load(dt, intLoopIndex);
                this.Add(objTnAEventCode);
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
        /// An unknown code gives a new blank CTnAEventCode, never null. With duplicate codes, the
        /// item added first is returned.
        /// </summary>
        public CTnAEventCode Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CTnAEventCode();
            }
        }
        /// <summary>
        /// The item is always appended, even with a duplicate code; only the first occurrence
        /// enters the index.
        /// </summary>
        public void Add(CTnAEventCode objTnAEventCode)
        {
            base.Add(objTnAEventCode);
            if (!m_dicIndex.ContainsKey(objTnAEventCode.TnAEventCode))
            {
                // Position is recorded when added; Remove rebuilds the index so positions stay
                // current.
                m_dicIndex.Add(objTnAEventCode.TnAEventCode, this.Count - 1);
            }
        }
        /// <summary>
        /// Hides List.AddRange so each item passes through Add and is indexed.
        /// </summary>
        public void AddRange(IEnumerable<CTnAEventCode> collection)
        {
            foreach (CTnAEventCode item in collection)
            {
                Add(item);
            }
        }
        public void Delete(int intTnAEventCode)
        {
            Remove(intTnAEventCode);
        }
        /// <summary>
        /// Walks from the end so a removal does not shift the items still to be visited. Every item
        /// with the code is removed and deleted, and each removal rebuilds the index.
        /// </summary>
        public void Remove(int intTnAEventCode)
        {
            for (int intLoopIndex = this.Count - 1; intLoopIndex >= 0; intLoopIndex--)
            {
                CTnAEventCode objTnAEventCode = this[intLoopIndex];
                if (objTnAEventCode.TnAEventCode == intTnAEventCode)
                {
                    Remove(objTnAEventCode);
                }
            }
        }
        /// <summary>
        /// Does nothing when base.Remove finds no equal item. Otherwise the index is rebuilt from
        /// scratch because later items moved down one place: codes [4, 7, 9] without 7 give 4→0 and
        /// 9→1. Delete is called only after the entity has left the list.
        /// </summary>
        public new void Remove(CTnAEventCode objTnAEventCode)
        {
            if (base.Remove(objTnAEventCode))
            {
                m_dicIndex.Clear();
                for (int intLoopIndex = 0; intLoopIndex < this.Count; intLoopIndex++)
                {
                    if (!m_dicIndex.ContainsKey(this[intLoopIndex].TnAEventCode))
                    {
                        m_dicIndex.Add(this[intLoopIndex].TnAEventCode, intLoopIndex);
                    }
                }
                objTnAEventCode.Delete();
            }
        }
    }
}
