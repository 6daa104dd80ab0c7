/*
 * Loads rows of tblExportBatchColumn into this list as CExportBatchColumn models. It also keeps a
 * dictionary from each model's ExportBatchColumnID to its list position, so Lookup needs no scan.
 * The query text is held by the CAccess object: constructors, AddFilter and the OrderBy and
 * OrderByDescending setters rebuild it through SetSelectSQL, and Reload runs it and refills the
 * list. Filters and sorting only change the SQL, so a caller sets them first and then calls
 * Reload. Add, Clear and Remove keep the index in step with the list, and removing a model also
 * calls that model's Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// 批次資料表欄位模型
    /// </summary>
    /// <remarks>
    /// 批次資料表欄位模型
    /// </remarks>
    public class CExportBatchColumnList : List<CExportBatchColumn>
    {
		#region 關聯條件列舉
        
        /// <summary>
        /// 關聯條件
        /// </summary>
        public enum FilterBy
		{
			/// <summary>
			/// 批次資料架構
			/// </summary>
			ExportBatch ,
			/// <summary>
			/// 輸出資料格式類型
			/// </summary>
			ExportDataType ,
			/// <summary>
			/// 輸出捨入
			/// </summary>
			ExportRounding ,
			/// <summary>
			/// 輸出捨入長度
			/// </summary>
			ExportRoundingValue ,
			/// <summary>
			/// 薪資獎金換算時數天數
			/// </summary>
			BonusTimeDayList ,
		}
		#endregion
		
        #region 內部變數
        
        /// <summary>
        /// 批次資料表欄位存取
        /// </summary>
        CAccess m_objAccess;
        
        /// <summary>
        /// 批次資料表欄位查詢條件
        /// </summary>
        List<string> m_strFilters;
        
        /// <summary>
        /// 批次資料表欄位排序欄位
        /// </summary>
        CExportBatchColumn.Fields m_eOrderBy;
        
        /// <summary>
        /// 批次資料表欄位反向排球
        /// </summary>
        bool m_blnOrderDesc;
        
        /// <summary>
        /// 批次資料表欄位索引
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
        /// 批次資料表欄位反向排序屬性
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
                // Only the SQL is rebuilt here; rows already loaded stay as they are until Reload
                // runs the new query.
                m_blnOrderDesc = value;
                
                this.SetSelectSQL();
            }
        }
        
        /// <summary>
        /// 批次資料表欄位排序屬性
        /// </summary>
        [DebuggerNonUserCode]
        public CExportBatchColumn.Fields OrderBy
        {
            get
            {
                return m_eOrderBy;
            }
            set
            {
                // Changing the sort field rewrites the ORDER BY part of the stored SQL but leaves
                // the current rows in their old order until Reload.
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
			// Stays -1 unless the FilterBy constructor set a relation ID; SetSelectSQL adds the
			// relation condition only when this value is above -1.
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
        /// 批次資料表欄位集合 排序顯示欄位
        /// </summary>
        [DebuggerNonUserCode]
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }
        
        #endregion
        
        #region 建構涵式
        
        /// <summary>
        /// 批次資料表欄位
        /// </summary>
        /// <remarks>
        /// 批次資料表欄位
        /// </remarks>
        public CExportBatchColumnList()
        {
			// -1 marks that no relation condition applies, so SetSelectSQL builds a query over the
			// whole table, and this constructor then loads every row at once.
			m_intID = -1;
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            this.SetSelectSQL();
            
            this.Reload();
        }
        
        /// <summary>
        /// 批次資料表欄位
        /// </summary>
        /// <param name="blnReload">立即讀取資料開關</param>
        /// <remarks>
        /// 批次資料表欄位
        /// </remarks>
        public CExportBatchColumnList(bool blnReload)
        {
			m_intID = -1;
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            this.SetSelectSQL();
            
            // With blnReload false the SQL is prepared but nothing is read, which lets a caller
            // add filters or a sort before the first Reload.
            if (blnReload)
                this.Reload();
        }
        
        /// <summary>
        /// 批次資料表欄位
        /// </summary>
        /// <param name="strSelectSQL">SELECT 執行查詢指令</param>
        /// <remarks>
        /// 批次資料表欄位
        /// </remarks>
        public CExportBatchColumnList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            // The given SQL is stored without calling SetSelectSQL, so it runs as written; a later
            // AddFilter, OrderBy or OrderByDescending call replaces it with a generated query over
            // tblExportBatchColumn.
            m_objAccess.SelectSQL = strSelectSQL;
			m_intID = -1;

            this.Reload();
        }

		/// <summary>
		/// 批次資料表欄位
		/// </summary>
		/// <param name="eFilterBy">關聯條件索引</param>
		/// <param name="intID">關聯條件ID</param>
		/// <remarks>
		/// 批次資料表欄位
		/// </remarks>
		public CExportBatchColumnList(FilterBy eFilterBy ,int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
			// The relation enum name plus "ID" becomes the column in the WHERE clause:
			// FilterBy.ExportBatch with intID 12 gives WHERE ExportBatchID = 12. An intID of -1 or
			// less adds no condition.
			m_intID = intID;
			m_eFilterBy = eFilterBy;
			
            this.SetSelectSQL();
			
            this.Reload();
        }
        
        /// <summary>
        /// 查詢條件第一筆批次資料表欄位
        /// </summary>
        /// <param name="selectQuery">執行訊息</param>
        /// <returns>批次資料表欄位</returns>
        /// <remarks>
        /// 查詢條件第一筆批次資料表欄位
        /// </remarks>
        public static CExportBatchColumn FirstOrNull(string selectQuery)
        {
            // A separate CAccess runs the query, so this static helper leaves every list instance
            // and its stored SQL untouched.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            
            // Only row 0 is loaded even when the query returns more rows; an empty result gives
            // null.
            if (objAccess.RowCount > 0)
            {
                CExportBatchColumn modelInstance = new CExportBatchColumn();
                modelInstance.Load(objAccess.GetDataTable(), 0);
                return modelInstance;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// 查詢條件批次資料表欄位
        /// </summary>
        /// <param name="selectQuery">執行訊息</param>
        /// <returns>批次資料表欄位</returns>
        /// <remarks>
        /// 查詢條件批次資料表欄位
        /// </remarks>
        public static CExportBatchColumn FirstOrNew(string selectQuery)
        {
            // A miss returns a fresh CExportBatchColumn instead of null, so the result can be used
            // without a null check.
            CExportBatchColumn modelInstance = FirstOrNull(selectQuery);
            if (modelInstance != null)
                return modelInstance;
            else
                return new CExportBatchColumn();
        }
        
        /// <summary>
        /// 設定批次資料表欄位執行訊息
        /// </summary>
        private void SetSelectSQL()
        {
            // Added filters are joined with AND, together with the relation ID condition when one
            // is set.
            if (m_strFilters.Count > 0)
            {
                string[] args = new string[m_strFilters.Count];
                m_strFilters.CopyTo(args);
                // The relation condition always comes first. Example: FilterBy.ExportDataType, ID
                // 3 and filters A and B give SELECT * FROM [tblExportBatchColumn] WHERE
                // ExportDataTypeID = 3 AND A AND B.
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumn] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", args);
            }
			else if (m_intID > -1)
			{
				// With no added filters, the relation condition alone forms the WHERE clause.
				m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumn] WHERE " + m_eFilterBy + "ID = " + m_intID;
			}
            else
            {
                // Neither filters nor a relation ID are set, so every row of the table is
                // selected.
                m_objAccess.SelectSQL = "SELECT * FROM [tblExportBatchColumn]";
            }
            
            // The sort field's enum name is used as a bracketed column name, so a field named X
            // gives ORDER BY [X].
            if (m_eOrderBy != CExportBatchColumn.Fields.None)
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            
            // DESC is appended only after an ORDER BY, so setting OrderByDescending without a sort
            // field leaves the SQL unchanged.
            if (m_blnOrderDesc && m_eOrderBy != CExportBatchColumn.Fields.None)
                m_objAccess.SelectSQL += " DESC";
        }
        
        #endregion
        
        #region 方法
        
        /// <summary>
        /// 設定批次資料表欄位查詢條件
        /// </summary>
        /// <param name="objField">查詢欄位</param>
        /// <param name="objCompareMethod">查詢模式</param>
        /// <remarks>
        /// 設定批次資料表欄位查詢條件
        /// </remarks>
        [DebuggerNonUserCode]
        public void AddFilter(CExportBatchColumn.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string takes the quoted-text branch of the three-argument overload. That
            // suits IsNull and IsNotNull, whose conditions ignore the value. The overload has
            // already rebuilt the SQL by the time it returns.
            this.AddFilter(objField, objCompareMethod, "");
            
            this.SetSelectSQL();
        }
        
        /// <summary>
        /// 設定批次資料表欄位查詢條件
        /// </summary>
        /// <param name="objField">查詢欄位</param>
        /// <param name="objCompareMethod">查詢模式</param>
        /// <param name="objValue">查詢值</param>
        /// <remarks>
        /// 設定批次資料表欄位查詢條件
        /// </remarks>
        [DebuggerNonUserCode]
        public void AddFilter(CExportBatchColumn.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            
            // objValue must not be null, because GetType is called on it. Types are matched
            // exactly: an int is written bare, but a long, decimal or double falls through to the
            // text branch and is quoted.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // Dates are formatted by CAccess and wrapped in single quotes.
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // Booleans use the literal form from CAccess, without quotes.
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Any other value is turned into text, passed through CEncoder and quoted. For the
                // LIKE comparers the % wildcard is added, so Contains with "ab" gives '%' +
                // encoded text + '%'. Wildcards are added only on this text path, not for int,
                // date or bool values.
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
            
            // Each call appends one condition and none are ever removed, so repeated calls for the
            // same field are all ANDed. Example: field F, Greater and int 5 add "F > 5". A
            // comparer not matched by any case adds nothing.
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
            
            // The SQL is rebuilt at once, but the loaded rows change only on the next Reload.
            this.SetSelectSQL();
        }
        
        /// <summary>
        /// 執行批次資料表欄位
        /// </summary>
        /// <remarks>
        /// 執行批次資料表欄位
        /// </remarks>
        [DebuggerNonUserCode]
        public void Reload()
        {
            // The query runs before the list is cleared. Each result row then becomes a new model,
            // loaded from that row index of the CAccess table.
            m_objAccess.ExecuteSelect();
            
            this.Clear();
            m_dicIndex.Clear();
            
            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    CExportBatchColumn modelInstance = new CExportBatchColumn();
                    modelInstance.Load(m_objAccess.GetDataTable(), intIndex);
                    
                    this.Add(modelInstance);
                }
            }
        }
        
        /// <summary>
        /// 執行批次資料表欄位
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <remarks>
        /// 執行批次資料表欄位
        /// </remarks>
        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Refills the list from a caller's DataTable without running or changing the stored
            // SQL. Each row index of dt is loaded into a new model and added through Add, so the
            // index is rebuilt; an empty table leaves the list empty.
            this.Clear();
            m_dicIndex.Clear();
            
            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                CExportBatchColumn modelInstance = new CExportBatchColumn();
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
        /// 查詢批次資料表欄位集合ID模型
        /// </summary>
        /// <param name="iID">批次資料表欄位集合ID</param>
        /// <returns>模型</returns>
        /// <remarks>
        /// 查詢批次資料表欄位集合ID模型
        /// </remarks>
        public CExportBatchColumn Lookup(int iID)
        {
            // A missing ID yields a new empty model rather than null, so a miss has to be detected
            // from that model's own fields.
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CExportBatchColumn();
        }
        
        /// <summary>
        /// 增加批次資料表欄位
        /// </summary>
        /// <param name="objExportBatchColumn">批次資料表欄位</param>
        /// <remarks>
        /// 增加批次資料表欄位
        /// </remarks>
        public new void Add(CExportBatchColumn objExportBatchColumn)
        {
            // These members are declared with new, not override, so calls made through a
            // List<CExportBatchColumn> reference reach the base methods and skip the index.
            base.Add(objExportBatchColumn);
            // Only the first model with a given ID is indexed. A later duplicate is still appended
            // to the list, but Lookup keeps returning the first one.
            if (m_dicIndex.ContainsKey(objExportBatchColumn.ExportBatchColumnID) == false)
                m_dicIndex.Add(objExportBatchColumn.ExportBatchColumnID, this.Count - 1);
        }
        
        /// <summary>
        /// 增加批次資料表欄位
        /// </summary>
        /// <param name="collection">批次資料表欄位集合</param>
        /// <remarks>
        /// 增加批次資料表欄位
        /// </remarks>
        public new void AddRange(IEnumerable<CExportBatchColumn> collection)
        {
            // Items go through this class's Add one by one so each gets an index entry; the base
            // AddRange would not touch the dictionary.
            foreach (var objExportBatchColumn in collection)
                this.Add(objExportBatchColumn);
        }
        
        /// <summary>
        /// 刪除批次資料表欄位
        /// </summary>
        /// <param name="intExportBatchColumnID">批次資料表欄位集合ID</param>
        /// <remarks>
        /// 刪除批次資料表欄位
        /// </remarks>
        public void Delete(int intExportBatchColumnID)
        {
            // Behaves the same as Remove by ID, including the call to each removed model's Delete.
            Remove(intExportBatchColumnID);
        }
        
        /// <summary>
        /// 刪除批次資料表欄位
        /// </summary>
        /// <param name="intExportBatchColumnID">批次資料表欄位集合ID</param>
        /// <remarks>
        /// 刪除批次資料表欄位
        /// </remarks>
        public void Remove(int intExportBatchColumnID)
        {
            // The loop walks a ToArray snapshot, because removing from the list while enumerating
            // it directly would throw InvalidOperationException. Every model with the matching ID
            // is removed, not just the first.
            foreach (var objExportBatchColumn in this.ToArray())
            {
                if (objExportBatchColumn.ExportBatchColumnID == intExportBatchColumnID)
                    this.Remove(objExportBatchColumn);
            }
        }
        
        /// <summary>
        /// 刪除批次資料表欄位
        /// </summary>
        /// <param name="objExportBatchColumn">批次資料表欄位</param>
        /// <remarks>
        /// 刪除批次資料表欄位
        /// </remarks>
        public new void Remove(CExportBatchColumn objExportBatchColumn)
        {
            if (base.Remove(objExportBatchColumn))
            {
                // Removing an item shifts later positions down by one, so the whole index is
                // rebuilt from the current list. Example: after removing position 1 from IDs 10,
                // 20, 30, ID 30 maps to position 1.
                m_dicIndex.Clear();
                for (int intIndex = 0; intIndex < this.Count; intIndex++)
                    if (m_dicIndex.ContainsKey(this[intIndex].ExportBatchColumnID) == false)
                        m_dicIndex.Add(this[intIndex].ExportBatchColumnID, intIndex);
                // Delete is called only when the model was actually in the list, and only after
                // the index is consistent again.
                objExportBatchColumn.Delete();
            }
        }
        #endregion
    }
}
