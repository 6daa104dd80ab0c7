/*
 * Reads tblGroupAllocationSubtractRate into this list as CGroupAllocationSubtractRate models,
 * optionally limited to one GroupAllocation ID. A dictionary maps each
 * GroupAllocationSubtractRateID to its position in the list for Lookup. SetSelectSQL composes the
 * query from the relation ID, the filters collected by AddFilter and the sort settings, and it
 * stores that query in the shared CAccess object. Reload executes that query and rebuilds both the
 * list and the index. Changing filters or sorting never reloads by itself, so Reload must follow.
 * Removing a model keeps the index in step and then calls the model's Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// 上稿計算模型
    /// </summary>
    /// <remarks>
    /// 上稿計算模型
    /// </remarks>
    public class CGroupAllocationSubtractRateList : List<CGroupAllocationSubtractRate>
    {
		#region 關聯條件列舉
        
        /// <summary>
        /// 關聯條件
        /// </summary>
        public enum FilterBy
		{
			/// <summary>
			/// 人員資料
			/// </summary>
			GroupAllocation ,
		}
		#endregion
		
        #region 內部變數
        
        /// <summary>
        /// 上稿計算存取
        /// </summary>
        CAccess m_objAccess;
        
        /// <summary>
        /// 上稿計算查詢條件
        /// </summary>
        List<string> m_strFilters;
        
        /// <summary>
        /// 上稿計算排序欄位
        /// </summary>
        CGroupAllocationSubtractRate.Fields m_eOrderBy;
        
        /// <summary>
        /// 上稿計算反向排球
        /// </summary>
        bool m_blnOrderDesc;
        
        /// <summary>
        /// 上稿計算索引
        /// </summary>
        Dictionary<int, int> m_dicIndex;

		/// <summary>
		/// ID值
		/// </summary>
		int m_intID;

		/// <summary>
		/// 關聯條件
		/// </summary>
		FilterBy m_eFilterBy;
		
		#endregion
		
        #region 內部屬性
        
        /// <summary>
        /// 上稿計算反向排序屬性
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
                // Rewrites the stored query at once; the list itself is refreshed only by a later
                // Reload.
                m_blnOrderDesc = value;
                
                this.SetSelectSQL();
            }
        }
        
        /// <summary>
        /// 上稿計算排序屬性
        /// </summary>
        [DebuggerNonUserCode]
        public CGroupAllocationSubtractRate.Fields OrderBy
        {
            get
            {
                return m_eOrderBy;
            }
            set
            {
                // The new sort column takes effect in the SQL now and in the rows on the next
                // Reload.
                m_eOrderBy = value;
                
                this.SetSelectSQL();
            }
        }

		/// <summary>
		/// ID值
		/// </summary>
		[DebuggerNonUserCode]
		public int GetID
		{
			// Holds the GroupAllocation ID given to the FilterBy constructor, or -1 when none was
			// given.
			get	{ return m_intID; }
		}

		/// <summary>
		/// 關聯條件
		/// </summary>
		[DebuggerNonUserCode]
		public FilterBy GetFilterBy
		{
			get	{ return m_eFilterBy; }
		}

        /// <summary>
        /// 上稿計算集合 排序顯示欄位
        /// </summary>
        [DebuggerNonUserCode]
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }
        
        #endregion
        
        #region 建構涵式
        
        /// <summary>
        /// 上稿計算
        /// </summary>
        /// <remarks>
        /// 上稿計算
        /// </remarks>
        public CGroupAllocationSubtractRateList()
        {
			// With ID -1 the generated query has no WHERE clause; the whole table is read
			// immediately.
			m_intID = -1;
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            this.SetSelectSQL();
            
            this.Reload();
        }
        
        /// <summary>
        /// 上稿計算
        /// </summary>
        /// <param name="blnReload">立即讀取資料開關</param>
        /// <remarks>
        /// 上稿計算
        /// </remarks>
        public CGroupAllocationSubtractRateList(bool blnReload)
        {
			m_intID = -1;
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            this.SetSelectSQL();
            
            // Passing false prepares the SQL without reading, so filters and sorting can be set
            // before the first Reload.
            if (blnReload)
                this.Reload();
        }
        
        /// <summary>
        /// 上稿計算
        /// </summary>
        /// <param name="strSelectSQL">SELECT 執行查詢指令</param>
        /// <remarks>
        /// 上稿計算
        /// </remarks>
        public CGroupAllocationSubtractRateList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            // The caller's SQL is stored as is and SetSelectSQL is not called. Any later
            // AddFilter, OrderBy or OrderByDescending call replaces it with a query built over
            // tblGroupAllocationSubtractRate.
            m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;

            this.Reload();
        }

		/// <summary>
		/// 上稿計算
		/// </summary>
		/// <param name="eFilterBy">關聯條件索引</param>
		/// <param name="intID">關聯條件ID</param>
		/// <remarks>
		/// 上稿計算
		/// </remarks>
		public CGroupAllocationSubtractRateList(FilterBy eFilterBy ,int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
			// The enum name with "ID" appended names the WHERE column. FilterBy.GroupAllocation
			// with intID 4 gives WHERE GroupAllocationID = 4; a negative intID adds no condition.
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			
            this.SetSelectSQL();
			
            this.Reload();
        }
        
        /// <summary>
        /// 查詢條件第一筆上稿計算
        /// </summary>
        /// <param name="selectQuery">執行訊息</param>
        /// <returns>上稿計算</returns>
        /// <remarks>
        /// 查詢條件第一筆上稿計算
        /// </remarks>
        public static CGroupAllocationSubtractRate FirstOrNull(string selectQuery)
        {
            // Uses its own CAccess instance, so no list's stored query or rows are affected.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            
            // Only the first result row is turned into a model; zero rows gives null.
            if (objAccess.RowCount > 0)
            {
                CGroupAllocationSubtractRate modelInstance = new CGroupAllocationSubtractRate();
                modelInstance.Load(objAccess.GetDataTable(), 0);
                return modelInstance;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// 查詢條件上稿計算
        /// </summary>
        /// <param name="selectQuery">執行訊息</param>
        /// <returns>上稿計算</returns>
        /// <remarks>
        /// 查詢條件上稿計算
        /// </remarks>
        public static CGroupAllocationSubtractRate FirstOrNew(string selectQuery)
        {
            // Swaps a null miss for an empty new model so callers always get an instance.
            CGroupAllocationSubtractRate modelInstance = FirstOrNull(selectQuery);
            if (modelInstance != null)
                return modelInstance;
            else
                return new CGroupAllocationSubtractRate();
        }
        
        /// <summary>
        /// 設定上稿計算執行訊息
        /// </summary>
        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the relation ID set in the
            // constructor when one is set.
            if (m_strFilters.Count > 0)
            {
                string[] args = new string[m_strFilters.Count];
                m_strFilters.CopyTo(args);
                // Example: GroupAllocation ID 4 with filters A and B gives SELECT * FROM
                // [tblGroupAllocationSubtractRate] WHERE GroupAllocationID = 4 AND A AND B. The
                // relation condition always comes first.
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocationSubtractRate] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", args);
            }
			else if (m_intID > -1)
			{
				// No added filters, so the WHERE clause holds only the relation condition.
				m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocationSubtractRate] WHERE " + m_eFilterBy + "ID = " + m_intID;
			}
            else
            {
                // No filter and no relation ID: every row is selected.
                m_objAccess.SelectSQL = "SELECT * FROM [tblGroupAllocationSubtractRate]";
            }
            
            // The enum name of the sort field goes in brackets as the column name.
            if (m_eOrderBy != CGroupAllocationSubtractRate.Fields.None)
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            
            // DESC is only added when there is an ORDER BY for it to follow.
            if (m_blnOrderDesc && m_eOrderBy != CGroupAllocationSubtractRate.Fields.None)
                m_objAccess.SelectSQL += " DESC";
        }
        
        #endregion
        
        #region 方法
        
        /// <summary>
        /// 設定上稿計算查詢條件
        /// </summary>
        /// <param name="objField">查詢欄位</param>
        /// <param name="objCompareMethod">查詢模式</param>
        /// <remarks>
        /// 設定上稿計算查詢條件
        /// </remarks>
        [DebuggerNonUserCode]
        public void AddFilter(CGroupAllocationSubtractRate.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string goes down the quoted-text path, which matters only for comparers
            // that use the value. IsNull and IsNotNull ignore it.
            this.AddFilter(objField, objCompareMethod, "");
            
            this.SetSelectSQL();
        }
        
        /// <summary>
        /// 設定上稿計算查詢條件
        /// </summary>
        /// <param name="objField">查詢欄位</param>
        /// <param name="objCompareMethod">查詢模式</param>
        /// <param name="objValue">查詢值</param>
        /// <remarks>
        /// 設定上稿計算查詢條件
        /// </remarks>
        [DebuggerNonUserCode]
        public void AddFilter(CGroupAllocationSubtractRate.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            
            // objValue must be non-null for GetType. Exact type checks mean only int is left
            // unquoted; other numeric types such as long or decimal are quoted as text.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // CAccess supplies the date text, which is placed in single quotes.
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // CAccess supplies the boolean literal, which is not quoted.
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Other values are encoded by CEncoder and quoted, and the % wildcard is placed
                // according to the comparer: StartsWith "ab" becomes encoded text followed by %.
                // Wildcards are never added to int, date or bool values.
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
            }
            
            // Appends exactly one condition per matching comparer; conditions accumulate and are
            // ANDed. Example: field F, SmallerOrEqual and int 10 add "F <= 10". An unmatched
            // comparer adds no condition.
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
            
            // Rows stay as they are until Reload runs the rebuilt query.
            this.SetSelectSQL();
        }
        
        /// <summary>
        /// 執行上稿計算
        /// </summary>
        /// <remarks>
        /// 執行上稿計算
        /// </remarks>
        [DebuggerNonUserCode]
        public void Reload()
        {
            // The query executes first, and then the list and index are emptied and refilled with
            // one new model per result row.
            m_objAccess.ExecuteSelect();
            
            this.Clear();
            m_dicIndex.Clear();
            
            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    CGroupAllocationSubtractRate modelInstance = new CGroupAllocationSubtractRate();
                    modelInstance.Load(m_objAccess.GetDataTable(), intIndex);
                    
                    this.Add(modelInstance);
                }
            }
        }
        
        /// <summary>
        /// 執行上稿計算
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <remarks>
        /// 執行上稿計算
        /// </remarks>
        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Fills the list from a supplied DataTable while leaving the stored SQL alone. Each
            // row goes through Add so it gets an index entry.
            this.Clear();
            m_dicIndex.Clear();
            
            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                CGroupAllocationSubtractRate modelInstance = new CGroupAllocationSubtractRate();
                modelInstance.Load(dt, intIndex);
                
                this.Add(modelInstance);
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
        /// 查詢上稿計算集合ID模型
        /// </summary>
        /// <param name="iID">上稿計算集合ID</param>
        /// <returns>模型</returns>
        /// <remarks>
        /// 查詢上稿計算集合ID模型
        /// </remarks>
        public CGroupAllocationSubtractRate Lookup(int iID)
        {
            // Unknown IDs return a new empty model instead of null.
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CGroupAllocationSubtractRate();
        }
        
        /// <summary>
        /// 增加上稿計算
        /// </summary>
        /// <param name="objGroupAllocationSubtractRate">上稿計算</param>
        /// <remarks>
        /// 增加上稿計算
        /// </remarks>
        public new void Add(CGroupAllocationSubtractRate objGroupAllocationSubtractRate)
        {
            // Declared with new, so calls through a base List reference skip this method and leave
            // the index unchanged.
            base.Add(objGroupAllocationSubtractRate);
            // When IDs repeat, only the first position is indexed; later duplicates are listed but
            // not reachable through Lookup.
            if (m_dicIndex.ContainsKey(objGroupAllocationSubtractRate.GroupAllocationSubtractRateID) == false)
                m_dicIndex.Add(objGroupAllocationSubtractRate.GroupAllocationSubtractRateID, this.Count - 1);
        }
        
        /// <summary>
        /// 增加上稿計算
        /// </summary>
        /// <param name="collection">上稿計算集合</param>
        /// <remarks>
        /// 增加上稿計算
        /// </remarks>
        public new void AddRange(IEnumerable<CGroupAllocationSubtractRate> collection)
        {
            // Routes each item through this class's Add so the dictionary gains an entry for it.
            foreach (var objGroupAllocationSubtractRate in collection)
                this.Add(objGroupAllocationSubtractRate);
        }
        
        /// <summary>
        /// 刪除上稿計算
        /// </summary>
        /// <param name="intGroupAllocationSubtractRateID">上稿計算集合ID</param>
        /// <remarks>
        /// 刪除上稿計算
        /// </remarks>
        public void Delete(int intGroupAllocationSubtractRateID)
        {
            // Delegates to Remove by ID, so every removed model also has its Delete called.
            Remove(intGroupAllocationSubtractRateID);
        }
        
        /// <summary>
        /// 刪除上稿計算
        /// </summary>
        /// <param name="intGroupAllocationSubtractRateID">上稿計算集合ID</param>
        /// <remarks>
        /// 刪除上稿計算
        /// </remarks>
        public void Remove(int intGroupAllocationSubtractRateID)
        {
            // Iterates over a copy from ToArray, since changing the list during direct enumeration
            // throws InvalidOperationException. Every model with the matching ID is removed.
            foreach (var objGroupAllocationSubtractRate in this.ToArray())
            {
                if (objGroupAllocationSubtractRate.GroupAllocationSubtractRateID == intGroupAllocationSubtractRateID)
                    this.Remove(objGroupAllocationSubtractRate);
            }
        }
        
        /// <summary>
        /// 刪除上稿計算
        /// </summary>
        /// <param name="objGroupAllocationSubtractRate">上稿計算</param>
        /// <remarks>
        /// 刪除上稿計算
        /// </remarks>
        public new void Remove(CGroupAllocationSubtractRate objGroupAllocationSubtractRate)
        {
            if (base.Remove(objGroupAllocationSubtractRate))
            {
                // Positions after the removed item shift down, so the index is rebuilt from
                // scratch. Example: IDs 5, 6, 7 with 5 removed leave 6 at position 0 and 7 at
                // position 1.
                m_dicIndex.Clear();
                for (int intIndex = 0; intIndex < this.Count; intIndex++)
                    if (m_dicIndex.ContainsKey(this[intIndex].GroupAllocationSubtractRateID) == false)
                        m_dicIndex.Add(this[intIndex].GroupAllocationSubtractRateID, intIndex);
                // The model's Delete runs only if base.Remove found it in the list.
                objGroupAllocationSubtractRate.Delete();
            }
        }
        #endregion
    }
}
