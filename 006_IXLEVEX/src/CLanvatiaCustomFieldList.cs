/*
 * Reads tblLanvatiaCustomField into this list as CLanvatiaCustomField models. A dictionary keyed
 * by LanvatiaCustomFieldID records each model's list position for Lookup. Unlike relation-filtered
 * lists, the WHERE clause here comes only from conditions gathered by AddFilter, joined with AND,
 * plus an optional ORDER BY. SetSelectSQL stores the query in the shared CAccess object, and
 * Reload executes it and rebuilds the list and index. Filters and sorting change only the SQL, so
 * Reload must follow them. Removing a model rebuilds the index and calls the model's Delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// 模組模型
    /// </summary>
    /// <remarks>
    /// 模組模型
    /// </remarks>
    public class CLanvatiaCustomFieldList : List<CLanvatiaCustomField>
    {
        #region 內部變數
        
        /// <summary>
        /// 模組模型存取
        /// </summary>
        CAccess m_objAccess;
        
        /// <summary>
        /// 模組模型查詢條件
        /// </summary>
        List<string> m_strFilters;
        
        /// <summary>
        /// 模組模型排序欄位
        /// </summary>
        CLanvatiaCustomField.Fields m_eOrderBy;
        
        /// <summary>
        /// 模組模型反向排球
        /// </summary>
        bool m_blnOrderDesc;
        
        /// <summary>
        /// 模組模型索引
        /// </summary>
        Dictionary<int, int> m_dicIndex;
        
        #endregion
        
        #region 內部屬性
        
        /// <summary>
        /// 模組模型反向排序屬性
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
                // Only the stored query changes; call Reload to see the new order.
                m_blnOrderDesc = value;
                
                this.SetSelectSQL();
            }
        }
        
        /// <summary>
        /// 模組模型排序屬性
        /// </summary>
        [DebuggerNonUserCode]
        public CLanvatiaCustomField.Fields OrderBy
        {
            get
            {
                return m_eOrderBy;
            }
            set
            {
                // The sort column is written into the query now; the loaded rows keep their order
                // until Reload.
                m_eOrderBy = value;
                
                this.SetSelectSQL();
            }
        }
        
        /// <summary>
        /// 自定義欄位集合 排序顯示欄位
        /// </summary>
        [DebuggerNonUserCode]
        public DataTable GetDataTable { get { return m_objAccess.GetDataTable(); } }
        
        #endregion
        
        #region 建構涵式
        
        /// <summary>
        /// 模組模型
        /// </summary>
        /// <remarks>
        /// 模組模型
        /// </remarks>
        public CLanvatiaCustomFieldList()
        {
            // No filters exist yet, so the first query reads every row of tblLanvatiaCustomField.
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            this.SetSelectSQL();
            
            this.Reload();
        }
        
        /// <summary>
        /// 模組模型
        /// </summary>
        /// <param name="blnReload">立即讀取資料開關</param>
        /// <remarks>
        /// 模組模型
        /// </remarks>
        public CLanvatiaCustomFieldList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            this.SetSelectSQL();
            
            // false defers reading, so filters or a sort can be set before calling Reload.
            if (blnReload)
                this.Reload();
        }
        
        /// <summary>
        /// 模組模型
        /// </summary>
        /// <param name="strSelectSQL">SELECT 執行查詢指令</param>
        /// <remarks>
        /// 模組模型
        /// </remarks>
        public CLanvatiaCustomFieldList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new Dictionary<int, int>();
            
            // The caller's SQL is kept verbatim because SetSelectSQL is not called. A later
            // AddFilter, OrderBy or OrderByDescending call overwrites it with a generated
            // tblLanvatiaCustomField query.
            m_objAccess.SelectSQL = strSelectSQL;
            
            this.Reload();
        }
        
        /// <summary>
        /// 查詢條件第一筆模組模型
        /// </summary>
        /// <param name="selectQuery">執行訊息</param>
        /// <returns>模組模型</returns>
        /// <remarks>
        /// 查詢條件第一筆模組模型
        /// </remarks>
        public static CLanvatiaCustomField FirstOrNull(string selectQuery)
        {
            // A private CAccess runs the query, so no list instance is touched.
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            
            // Only row 0 becomes a model; an empty result yields null.
            if (objAccess.RowCount > 0)
            {
                CLanvatiaCustomField modelInstance = new CLanvatiaCustomField();
                modelInstance.Load(objAccess.GetDataTable(), 0);
                return modelInstance;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// 查詢條件模組模型
        /// </summary>
        /// <param name="selectQuery">執行訊息</param>
        /// <returns>模組模型</returns>
        /// <remarks>
        /// 查詢條件模組模型
        /// </remarks>
        public static CLanvatiaCustomField FirstOrNew(string selectQuery)
        {
            // Replaces a null result with an empty new model.
            CLanvatiaCustomField modelInstance = FirstOrNull(selectQuery);
            if (modelInstance != null)
                return modelInstance;
            else
                return new CLanvatiaCustomField();
        }
        
        /// <summary>
        /// 設定模組模型執行訊息
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] args = new string[m_strFilters.Count];
                m_strFilters.CopyTo(args);
                // Example: filters A and B give SELECT * FROM [tblLanvatiaCustomField] WHERE A AND
                // B.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomField] WHERE " + string.Join(" AND ", args);
            }
            else
            {
                // Without filters the query has no WHERE clause and returns every row.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomField]";
            }
            
            // The sort field's enum name is bracketed as the column name.
            if (m_eOrderBy != CLanvatiaCustomField.Fields.None)
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            
            // DESC requires a sort field; on its own OrderByDescending adds nothing.
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaCustomField.Fields.None)
                m_objAccess.SelectSQL += " DESC";
        }
        
        #endregion
        
        #region 方法
        
        /// <summary>
        /// 設定模組模型查詢條件
        /// </summary>
        /// <param name="objField">查詢欄位</param>
        /// <param name="objCompareMethod">查詢模式</param>
        /// <remarks>
        /// 設定模組模型查詢條件
        /// </remarks>
        [DebuggerNonUserCode]
        public void AddFilter(CLanvatiaCustomField.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string is only a placeholder for comparers such as IsNull that ignore the
            // value.
            this.AddFilter(objField, objCompareMethod, "");
            
            this.SetSelectSQL();
        }
        
        /// <summary>
        /// 設定模組模型查詢條件
        /// </summary>
        /// <param name="objField">查詢欄位</param>
        /// <param name="objCompareMethod">查詢模式</param>
        /// <param name="objValue">查詢值</param>
        /// <remarks>
        /// 設定模組模型查詢條件
        /// </remarks>
        [DebuggerNonUserCode]
        public void AddFilter(CLanvatiaCustomField.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string strValue;
            
            // objValue cannot be null here because GetType is called on it. Only an exact int
            // stays unquoted; long, double and decimal go to the quoted-text branch.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // The date string comes from CAccess and is quoted.
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                // The boolean literal from CAccess is written without quotes.
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Text values are encoded by CEncoder and quoted. EndsWith "ab" puts % before the
                // encoded text, while Contains puts % on both sides.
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
            
            // One condition is added per call, and they accumulate. Example: field F, NotEqual and
            // int 2 add "F != 2". Comparers with no case here add nothing.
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
            
            // Loaded rows stay unchanged until the next Reload.
            this.SetSelectSQL();
        }
        
        /// <summary>
        /// 執行模組模型
        /// </summary>
        /// <remarks>
        /// 執行模組模型
        /// </remarks>
        [DebuggerNonUserCode]
        public void Reload()
        {
            // Runs the query, then clears the list and index and adds one freshly loaded model per
            // row.
            m_objAccess.ExecuteSelect();
            
            this.Clear();
            m_dicIndex.Clear();
            
            if (m_objAccess.RowCount > 0)
            {
                for (int intIndex = 0; intIndex < m_objAccess.RowCount; intIndex++)
                {
                    CLanvatiaCustomField modelInstance = new CLanvatiaCustomField();
                    modelInstance.Load(m_objAccess.GetDataTable(), intIndex);
                    
                    this.Add(modelInstance);
                }
            }
        }
        
        /// <summary>
        /// 執行模組模型
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <remarks>
        /// 執行模組模型
        /// </remarks>
        [DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            // Loads from the given DataTable without running or altering the stored SQL. Each row
            // is added through Add so it is indexed.
            this.Clear();
            m_dicIndex.Clear();
            
            for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
            {
                CLanvatiaCustomField modelInstance = new CLanvatiaCustomField();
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
        /// 查詢自定義欄位集合ID模型
        /// </summary>
        /// <param name="iID">自定義欄位集合ID</param>
        /// <returns>模型</returns>
        /// <remarks>
        /// 查詢自定義欄位集合ID模型
        /// </remarks>
        public CLanvatiaCustomField Lookup(int iID)
        {
            // A miss returns a new empty model, never null.
            if (m_dicIndex.ContainsKey(iID))
                return this[m_dicIndex[iID]];
            else
                return new CLanvatiaCustomField();
        }
        
        /// <summary>
        /// 增加模組模型
        /// </summary>
        /// <param name="objLanvatiaCustomField">模組模型</param>
        /// <remarks>
        /// 增加模組模型
        /// </remarks>
        public new void Add(CLanvatiaCustomField objLanvatiaCustomField)
        {
            // Because this method is declared with new, adds made through a
            // List<CLanvatiaCustomField> reference bypass it and leave no index entry.
            base.Add(objLanvatiaCustomField);
            // A duplicate ID is listed but not indexed, so Lookup returns the earliest model with
            // that ID.
            if (m_dicIndex.ContainsKey(objLanvatiaCustomField.LanvatiaCustomFieldID) == false)
                m_dicIndex.Add(objLanvatiaCustomField.LanvatiaCustomFieldID, this.Count - 1);
        }
        
        /// <summary>
        /// 增加模組模型
        /// </summary>
        /// <param name="collection">模組模型集合</param>
        /// <remarks>
        /// 增加模組模型
        /// </remarks>
        public new void AddRange(IEnumerable<CLanvatiaCustomField> collection)
        {
            // Uses this class's Add for each item so the index stays complete.
            foreach (var objLanvatiaCustomField in collection)
                this.Add(objLanvatiaCustomField);
        }
        
        /// <summary>
        /// 刪除模組模型
        /// </summary>
        /// <param name="intLanvatiaCustomFieldID">自定義欄位集合ID</param>
        /// <remarks>
        /// 刪除模組模型
        /// </remarks>
        public void Delete(int intLanvatiaCustomFieldID)
        {
            // Identical to Remove by ID.
            Remove(intLanvatiaCustomFieldID);
        }
        
        /// <summary>
        /// 刪除模組模型
        /// </summary>
        /// <param name="intLanvatiaCustomFieldID">自定義欄位集合ID</param>
        /// <remarks>
        /// 刪除模組模型
        /// </remarks>
        public void Remove(int intLanvatiaCustomFieldID)
        {
            // A ToArray snapshot is enumerated so items can be removed without
            // InvalidOperationException; all models with the ID are removed.
            foreach (var objLanvatiaCustomField in this.ToArray())
            {
                if (objLanvatiaCustomField.LanvatiaCustomFieldID == intLanvatiaCustomFieldID)
                    this.Remove(objLanvatiaCustomField);
            }
        }
        
        /// <summary>
        /// 刪除模組模型
        /// </summary>
        /// <param name="objLanvatiaCustomField">模組模型</param>
        /// <remarks>
        /// 刪除模組模型
        /// </remarks>
        public new void Remove(CLanvatiaCustomField objLanvatiaCustomField)
        {
            if (base.Remove(objLanvatiaCustomField))
            {
                // Positions shift after a removal, so the index is rebuilt. Example: IDs 1, 2, 3
                // with 2 removed leave 3 at position 1.
                m_dicIndex.Clear();
                for (int intIndex = 0; intIndex < this.Count; intIndex++)
                    if (m_dicIndex.ContainsKey(this[intIndex].LanvatiaCustomFieldID) == false)
                        m_dicIndex.Add(this[intIndex].LanvatiaCustomFieldID, intIndex);
                // Delete is called only for a model that was actually removed from the list.
                objLanvatiaCustomField.Delete();
            }
        }
        #endregion
    }
}
