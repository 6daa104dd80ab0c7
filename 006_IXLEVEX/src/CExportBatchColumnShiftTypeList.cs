/*
 * Holds the rows of tblExportBatchColumnShiftType as CExportBatchColumnShiftType objects and
 * builds the SELECT text that fills them. AddFilter, OrderBy and OrderByDescending each rebuild
 * the query held by the CAccess instance at once, but the list itself changes only when Reload
 * runs, so callers set filters and order first and then reload. Alongside the list, m_dicIndex
 * maps each ExportBatchColumnShiftTypeID to its position so Lookup needs no scan; Add, Clear and
 * Remove(object) keep that map in step with the list. Removing an item also deletes its row
 * through the item's own Delete.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;

namespace IXLEVEX
{
    public class CExportBatchColumnShiftTypeList : List<CExportBatchColumnShiftType>
    {
        /// <summary>
        /// Owns the SELECT text and the last result set; Reload and GetDataTable both read from it.
        /// </summary>
        private CAccess m_objAccess;
        /// <summary>
        /// Each entry is one finished condition such as a field, an operator and a quoted value;
        /// SetSelectSQL joins them with AND.
        /// </summary>
        private List<string> m_strFilters;
        private CExportBatchColumnShiftType.Fields m_eOrderBy;
        private bool m_blnOrderDesc;
        /// <summary>
        /// Maps an ID to its index in this list; only the first item with a given ID is recorded,
        /// so with duplicates Lookup returns the earliest one.
        /// </summary>
        private Dictionary<int, int> m_dicIndex;

        /// <summary>
        /// Setting this only rebuilds the query; it matters only while OrderBy is not None, and
        /// rows change on the next Reload.
        /// </summary>
        public bool OrderByDescending
        {
            set { m_blnOrderDesc = value; SetSelectSQL(); }
            get { return m_blnOrderDesc; }
        }

        public CExportBatchColumnShiftType.Fields OrderBy
        {
            set
            {
                // Setting None drops the ORDER BY clause entirely on the rebuild.
                m_eOrderBy = value;
                SetSelectSQL();
            }
            get { return m_eOrderBy; }
        }

        public DataTable GetDataTable
        {
            // Edits made to this list in memory are never passed to m_objAccess, so this table
            // reflects the last query, not the current items.
            get { return m_objAccess.GetDataTable(); }
        }

        /// <summary>
        /// No filters exist yet, so this loads every row of the table, unordered.
        /// </summary>
        public CExportBatchColumnShiftTypeList() : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            SetSelectSQL();

            Reload();
        }

        /// <summary>
        /// Passing false builds the same unfiltered query but leaves the list empty, so filters and
        /// ordering can be set before the first Reload.
        /// </summary>
        public CExportBatchColumnShiftTypeList(bool blnReload) : base()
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
        /// The given SQL runs as is; a later AddFilter, OrderBy or OrderByDescending call replaces
        /// it with generated text, dropping this query.
        /// </summary>
        public CExportBatchColumnShiftTypeList(string strSelectSQL) : base()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;

            Reload();
        }

        /// <summary>
        /// Runs on its own CAccess, so this list's query and rows are untouched; only row 0 is
        /// loaded and further rows are ignored, and no match gives null.
        /// </summary>
        public static CExportBatchColumnShiftType FirstOrNull(string selectQuery)
        {
            CAccess acc = new CAccess();
            acc.ExecuteSelect(selectQuery);

            if (acc.RowCount > 0)
            {
                var obj = new CExportBatchColumnShiftType();
                obj.Load(acc.GetDataTable(), 0);
                return obj;
            }

            return null;
        }

        /// <summary>
        /// Never returns null: with no match the result is a fresh, unsaved object.
        /// </summary>
        public static CExportBatchColumnShiftType FirstOrNew(string selectQuery)
        {
            var obj = FirstOrNull(selectQuery);

            if (obj != null)
            {
                return obj;
            }

            return new CExportBatchColumnShiftType();
        }

        /// <summary>
        /// Rebuilds the whole text each time, so repeated calls never duplicate clauses. Example:
        /// filters F1 and F2 with OrderBy X and descending give SELECT * FROM
        /// [tblExportBatchColumnShiftType] WHERE F1 AND F2 ORDER BY [X] DESC.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strPassArray = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strPassArray);
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShiftType] WHERE " + String.Join(" AND ", strPassArray);
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumnShiftType]";
            }

            if (m_eOrderBy != CExportBatchColumnShiftType.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is added only after an ORDER BY exists, so descending without a sort field is
            // ignored.
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchColumnShiftType.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// For comparers that need no value, such as IsNull and IsNotNull; the empty string is
        /// turned into text but those cases never use it.
        /// </summary>
        public void AddFilter(CExportBatchColumnShiftType.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        public void AddFilter(CExportBatchColumnShiftType.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strCompareValue;
            // objValue must not be null because its runtime type is read first. Ints go in bare,
            // DateTimes quoted after GetValidDateTimeString, bools through GetBooleanString.
            if (objValue.GetType() == typeof(int))
            {
                strCompareValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strCompareValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strCompareValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Other values are encoded with CEncoder and quoted; the three LIKE comparers also
                // get % wildcards, so StartsWith with "ab" gives 'ab%' and Contains gives '%ab%'.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strCompareValue = string.Format("'{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.EndsWith:
                        strCompareValue = string.Format("'%{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    case FieldComparer.Contains:
                        strCompareValue = string.Format("'%{0}%'", new CEncoder().Encode(objValue.ToString()));
                        break;
                    default:
                        strCompareValue = string.Format("'{0}'", new CEncoder().Encode(objValue.ToString()));
                        break;
                }
            }

            // A comparer not listed here adds no condition, yet the query is still rebuilt below.
            switch (objCompareMethod)
            {
                case FieldComparer.Equal:
                    m_strFilters.Add(objField + " = " + strCompareValue);
                    break;
                case FieldComparer.NotEqual:
                    m_strFilters.Add(objField + " != " + strCompareValue);
                    break;
                case FieldComparer.Greater:
                    m_strFilters.Add(objField + " > " + strCompareValue);
                    break;
                case FieldComparer.GreaterOrEqual:
                    m_strFilters.Add(objField + " >= " + strCompareValue);
                    break;
                case FieldComparer.Smaller:
                    m_strFilters.Add(objField + " < " + strCompareValue);
                    break;
                case FieldComparer.SmallerOrEqual:
                    m_strFilters.Add(objField + " <= " + strCompareValue);
                    break;
                case FieldComparer.IsNull:
                    m_strFilters.Add(objField + " IS NULL");
                    break;
                case FieldComparer.IsNotNull:
                    m_strFilters.Add(objField + " IS NOT NULL");
                    break;
                case FieldComparer.StartsWith:
                    m_strFilters.Add(objField + " LIKE " + strCompareValue);
                    break;
                case FieldComparer.EndsWith:
                    m_strFilters.Add(objField + " LIKE " + strCompareValue);
                    break;
                case FieldComparer.Contains:
                    m_strFilters.Add(objField + " LIKE " + strCompareValue);
                    break;
            }

            SetSelectSQL();
        }

        public void Reload()
        {
            // Runs the current query before clearing, then refills list and index row by row
            // through Add, so duplicate IDs keep their first position.
            m_objAccess.ExecuteSelect();

            Clear();
            m_dicIndex.Clear();

            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    var obj = new CExportBatchColumnShiftType();
                    obj.Load(m_objAccess.GetDataTable(), i);
                    this.Add(obj);
                }
            }
        }

        public void Reload(DataTable dt)
        {
            // Fills from the caller's table without querying; m_objAccess keeps its old SELECT
            // text and result.
            Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var obj = new CExportBatchColumnShiftType();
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

        public CExportBatchColumnShiftType Lookup(int iID)
        {
            // A miss returns a new empty object rather than null, so callers must not test the
            // result for null.
            if(m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }

            return new CExportBatchColumnShiftType();
        }
        
        public new void Add(CExportBatchColumnShiftType objExportBatchColumnShiftType)
        {
            // Appending first makes Count - 1 the new item's position. Example: with 3 items,
            // adding ID 42 stores 42 -> 3.
            base.Add(objExportBatchColumnShiftType);
            
            if(!m_dicIndex.ContainsKey(objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID))
            {
                m_dicIndex.Add(objExportBatchColumnShiftType.ExportBatchColumnShiftTypeID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CExportBatchColumnShiftType> collection)
        {
            // Goes through this Add per item so the index stays current.
            foreach(var item in collection)
            {
                this.Add(item);
            }
        }

        public void Delete(int intExportBatchColumnShiftTypeID)
        {
            // Removes from the list and deletes from the database, by way of Remove.
            Remove(intExportBatchColumnShiftTypeID);
        }

        public void Remove(int intExportBatchColumnShiftTypeID)
        {
            // Iterates a copy because Remove changes this list; every item with the matching ID is
            // removed and deleted.
            foreach (CExportBatchColumnShiftType obj in new List<CExportBatchColumnShiftType>(this))
            {
                if (obj.ExportBatchColumnShiftTypeID == intExportBatchColumnShiftTypeID)
                {
                    Remove(obj);
                }
            }
        }

        public new void Remove(CExportBatchColumnShiftType objExportBatchColumnShiftType)
        {
            // A removal shifts later items down one place, so the index is rebuilt from position
            // 0. Example: IDs [7, 9, 4] minus 9 give 7 -> 0 and 4 -> 1. An object not in the list
            // is left alone and not deleted.
            if (base.Remove(objExportBatchColumnShiftType))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].ExportBatchColumnShiftTypeID))
                    {
                        m_dicIndex.Add(this[i].ExportBatchColumnShiftTypeID, i);
                    }
                }

                // The row is deleted only after the object was found and taken out of the list.
                objExportBatchColumnShiftType.Delete();
            }
        }
    }
}
