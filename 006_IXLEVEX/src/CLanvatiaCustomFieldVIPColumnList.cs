/*
 * Holds custom-field-to-VIP-column link records and can narrow them to one parent record fixed at
 * construction. The (FilterBy, ID) constructor stores both values. SetSelectSQL turns them into a
 * condition on the column named by the enum member plus "ID", placed before any AddFilter
 * conditions, and adds ORDER BY from OrderBy. Reload runs the result through CAccess and refills
 * the list through Add, which keeps the position index. Remove re-indexes and deletes the removed
 * record, while the static FirstOrNull and FirstOrNew query a single row on a separate CAccess.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// A list of links from custom fields to VIP columns, loaded from
    /// tblLanvatiaCustomFieldVIPColumn. It can be limited to one parent ID through FilterBy, and it
    /// keeps an ID-to-position index for Lookup.
    /// </summary>
    public class CLanvatiaCustomFieldVIPColumnList : List<CLanvatiaCustomFieldVIPColumn>
    {
        /// <summary>
        /// Holds the SELECT text that SetSelectSQL builds and Reload runs, and it supplies
        /// GetDataTable.
        /// </summary>
        CAccess m_objAccess;
        /// <summary>
        /// Accumulated conditions from AddFilter. Nothing removes them, so later calls only narrow
        /// the query.
        /// </summary>
        List<string> m_strFilters;

        /// <summary>
        /// None means no ORDER BY clause is added.
        /// </summary>
        CLanvatiaCustomFieldVIPColumn.Fields m_eOrderBy;
        bool m_blnOrderDesc;

        /// <summary>
        /// Maps LanvatiaCustomFieldVIPColumnID to a list position. It is cleared whenever the list
        /// is reloaded.
        /// </summary>
        Dictionary<Int32, Int32> m_dicIndex;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Takes effect on the next Reload; items already in the list keep their order.
                this.SetSelectSQL();
            }
        }

        public CLanvatiaCustomFieldVIPColumn.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // Rebuilding here also replaces any SQL that was given to the string constructor.
                this.SetSelectSQL();
            }
        }

        /// <summary>
        /// -1 means there is no parent filter. It has no setter, so the parent filter chosen at
        /// construction stays for the list's whole life.
        /// </summary>
        Int32 m_intID;
        public Int32 GetID
        {
            get { return m_intID; }
        }

        /// <summary>
        /// Read by SetSelectSQL only together with m_intID. Constructors other than (FilterBy, ID)
        /// leave it at its default.
        /// </summary>
        FilterBy m_eFilterBy;
        public FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }

        /// <summary>
        /// SetSelectSQL appends "ID" to the member name to form the column name. Example: VIPColumn
        /// gives VIPColumnID.
        /// </summary>
        public enum FilterBy
        {
             VIPPayrolCompany
        ,VIPColumn
        ,LanvatiaCustomField
 
        }

        public DataTable GetDataTable
        { get { return m_objAccess.GetDataTable(); } }

        /// <summary>
        /// Sets the ID to -1 so the query covers the whole table, then loads it at once.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumnList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Passing false leaves the list empty until Reload, so filters and order can be added
        /// first.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumnList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL runs unchanged, because SetSelectSQL is not called. The -1 ID only matters
        /// if a later filter or order change rebuilds the query.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumnList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();

            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Example: (FilterBy.VIPColumn, 12) loads with SELECT * FROM
        /// [tblLanvatiaCustomFieldVIPColumn] WHERE VIPColumnID = 12.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumnList(FilterBy eFilterBy, Int32 intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Uses its own CAccess, so neither this list's query nor its contents change. Only row 0
        /// is loaded, and null is returned when there are no rows.
        /// </summary>
        public static CLanvatiaCustomFieldVIPColumn FirstOrNull(string selectQuery)
        {
            var objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var obj = new CLanvatiaCustomFieldVIPColumn();
                obj.Load(objAccess.GetDataTable(), 0);
                return obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Falls back to a new, empty record when the query finds nothing.
        /// </summary>
        public static CLanvatiaCustomFieldVIPColumn FirstOrNew(string selectQuery)
        {
            var obj = FirstOrNull(selectQuery: selectQuery);
            if (obj != null)
            {
                return obj;
            }
            else
            {
                return new CLanvatiaCustomFieldVIPColumn();
            }
        }


        /// <summary>
        /// Explicit filters are joined with AND, together with the FilterBy and ID condition when
        /// one is set. The parent filter applies only when the ID is 0 or more.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters_array = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters_array);

                // The parent condition comes first, then the explicit filters. Example: VIPColumn
                // with ID 12 plus the filter F = 3 gives WHERE VIPColumnID = 12 AND F = 3.
                m_objAccess.SelectSQL = string.Concat("SELECT * FROM [tblLanvatiaCustomFieldVIPColumn]"
                    , " WHERE ", (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : ""), string.Join(" AND ", strFilters_array));
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = string.Concat("SELECT * FROM [tblLanvatiaCustomFieldVIPColumn]"
                         , " WHERE ", m_eFilterBy, "ID = ", m_intID);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomFieldVIPColumn]";
            }
            if (m_eOrderBy != CLanvatiaCustomFieldVIPColumn.Fields.None)
            {
                m_objAccess.SelectSQL += string.Concat(" ORDER BY [", m_eOrderBy, "]");
            }
            // DESC is only valid after ORDER BY, so it is skipped while OrderBy is None.
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaCustomFieldVIPColumn.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// IsNull and IsNotNull ignore the empty value. Equal or LIKE comparers would instead
        /// compare with the encoded empty string.
        /// </summary>
        public void AddFilter(CLanvatiaCustomFieldVIPColumn.Fields objField, FieldComparer objCompareMethod)
        {
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        } 

        /// <summary>
        /// Builds a value literal from the exact runtime type of objValue, then stores the
        /// condition. A null value throws at GetType.
        /// </summary>
        public void AddFilter(CLanvatiaCustomFieldVIPColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string sValue;
            // Matches only Int32 exactly. Other numeric types take the string path and end up
            // quoted.
            if (objValue.GetType() == typeof(int))
            {
                sValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                sValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // Not wrapped in quotes, because the literal comes from CAccess.GetBooleanString.
                sValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Only here do the LIKE comparers get % signs. They are placed outside the encoded
                // text. Example: EndsWith "x" gives a quote, %, the encoded x, and a quote.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        sValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        sValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        sValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        sValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            // The condition uses the bare enum name as the column. Comparers outside this switch
            // add nothing, yet the query is still rebuilt.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + sValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + sValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + sValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + sValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + sValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + sValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                // An int, DateTime or bool value reaches LIKE without % signs, because the
                // wildcard step only runs for other types.
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + sValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + sValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + sValue);
                    break;
            }

            this.SetSelectSQL();
        }

        /// <summary>
        /// Requeries with the current SelectSQL, which includes the parent filter, and rebuilds the
        /// list and index from the returned rows in order.
        /// </summary>
        public void Reload()
        {
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; ++i)
                {
                    CLanvatiaCustomFieldVIPColumn obj = new CLanvatiaCustomFieldVIPColumn();
                    obj.Load(m_objAccess.GetDataTable(), i);

                    this.Add(obj);
                }
            }
        }

        /// <summary>
        /// Fills the list from a table supplied by the caller. No query runs, and the stored SQL is
        /// left untouched.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                CLanvatiaCustomFieldVIPColumn obj = new CLanvatiaCustomFieldVIPColumn();
                obj.Load(dt, i);

                this.Add(obj);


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
        /// A missing ID yields a newly constructed, empty record instead of null.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumn Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CLanvatiaCustomFieldVIPColumn();
            }
        }

        /// <summary>
        /// Indexes the new item at Count - 1. If its ID is already present, the earlier position is
        /// kept and the new item is reachable only by scanning.
        /// </summary>
        public new void Add(CLanvatiaCustomFieldVIPColumn objLanvatiaCustomFieldVIPColumn)
        {
            base.Add(objLanvatiaCustomFieldVIPColumn);
            if (!m_dicIndex.ContainsKey(objLanvatiaCustomFieldVIPColumn.LanvatiaCustomFieldVIPColumnID))
            {
                m_dicIndex.Add(objLanvatiaCustomFieldVIPColumn.LanvatiaCustomFieldVIPColumnID, this.Count - 1);
            }
        }

        /// <summary>
        /// Adds the items one by one through Add so the index covers every item.
        /// </summary>
        public new void AddRange(IEnumerable<CLanvatiaCustomFieldVIPColumn> collection)
        {
            foreach (CLanvatiaCustomFieldVIPColumn obj in collection)
            {
                this.Add(obj);
            }
        }

        /// <summary>
        /// Same as Remove(int): it removes and deletes every record with this ID.
        /// </summary>
        public void Delete(int intLanvatiaCustomFieldVIPColumnID)
        {
            this.Remove(intLanvatiaCustomFieldVIPColumnID);
        }
        
        /// <summary>
        /// Loops over a copy from ToArray so removing items does not disturb the loop. All matches
        /// are removed.
        /// </summary>
        public void Remove(int intLanvatiaCustomFieldVIPColumnID)
        {
            foreach (CLanvatiaCustomFieldVIPColumn val in this.ToArray())
            {if  (val.LanvatiaCustomFieldVIPColumnID == intLanvatiaCustomFieldVIPColumnID)
                {
                    this.Remove(val);
                }
                }
        }

        /// <summary>
        /// Re-indexes from scratch after a successful removal, because positions after the removed
        /// item drop by one. Delete is called only when base.Remove actually found the object.
        /// </summary>
        public new void Remove(CLanvatiaCustomFieldVIPColumn objLanvatiaCustomFieldVIPColumn)
        {
            if (base.Remove(objLanvatiaCustomFieldVIPColumn))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; ++i)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaCustomFieldVIPColumnID))
                    {
                        m_dicIndex.Add(this[i].LanvatiaCustomFieldVIPColumnID, i);
                    }
                }
                objLanvatiaCustomFieldVIPColumn.Delete();
            }
        }
        
    }
}
