/*
 * Reads rows of tblLanvatiaCustomFieldBioStarField into a List. They can be narrowed by one ID
 * column chosen through FilterBy and by conditions from AddFilter, and sorted by one column. Each
 * setting change calls SetSelectSQL, which writes a fresh SELECT into the CAccess object. Nothing
 * is read until Reload runs that statement and loads each row into a new
 * CLanvatiaCustomFieldBioStarField. Removing an item by ID pair or by reference also calls its
 * Delete, and FirstOrNull and FirstOrNew query separately and load only the first row.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace IXLEVEX
{
    /// <summary>
    /// List of links between a custom field and a BioStar field, loaded from
    /// tblLanvatiaCustomFieldBioStarField. Items are identified by the pair of IDs. There is no
    /// index, so there is no Lookup.
    /// </summary>
    public class CLanvatiaCustomFieldBioStarFieldList : System.Collections.Generic.List<CLanvatiaCustomFieldBioStarField>
    {
        private CAccess m_objAccess;
        private List<String> m_strFilters;

        private CLanvatiaCustomFieldBioStarField.Fields m_eOrderBy;
        private Boolean m_blnOrderDesc;
        /// <summary>
        /// Any value of -1 or below means no ID filter. Zero and above are written into the WHERE
        /// clause.
        /// </summary>
        private Int32 m_intID;
        private FilterBy m_eFilterBy;
        /// <summary>
        /// Each member name is joined with "ID" to form the column name, so BioStarField gives
        /// BioStarFieldID. Renaming a member changes the SQL.
        /// </summary>
        public enum FilterBy
        {
            LanvatiaCustomField = 0,
            BioStarField = 1
        }

        #region Public Properties
        /// <summary>
        /// Setting either order property rebuilds the statement but does not query; call Reload to
        /// see the new order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public Boolean OrderByDescending
        {
            get 
            {
                return m_blnOrderDesc;
            }
            set 
            { 
                m_blnOrderDesc = value;
                SetSelectSQL();
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode]
        public CLanvatiaCustomFieldBioStarField.Fields OrderBy
        {
            get 
            {
                return m_eOrderBy;
            }
            set 
            { 
                m_eOrderBy = value;
                SetSelectSQL();
            }
        }

        /// <summary>
        /// -1 unless the (FilterBy, Int32) constructor set an ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public Int32 GetID
        {
            get 
            {
                return m_intID;
            }
        }

        /// <summary>
        /// Without an ID filter this is LanvatiaCustomField, the enum's zero value, and it has no
        /// effect on the query.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public FilterBy GetFilterBy
        {
            get 
            {
                return m_eFilterBy;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode]
        public DataTable GetDataTable
        {
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion Public Properties

        public CLanvatiaCustomFieldBioStarFieldList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_intID = -1;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false, the statement is built but no query runs, so filters or order can be set
        /// before the first Reload.
        /// </summary>
        public CLanvatiaCustomFieldBioStarFieldList(Boolean blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// The given SQL runs as is. Any later AddFilter call or order change rebuilds the
        /// statement from the table name and the fields, and this SQL is dropped.
        /// </summary>
        public CLanvatiaCustomFieldBioStarFieldList(String strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            Reload();
        }

        /// <summary>
        /// Loads the rows whose &lt;eFilterBy&gt;ID column equals intID. For example,
        /// LanvatiaCustomField with 3 gives "WHERE LanvatiaCustomFieldID = 3".
        /// </summary>
        public CLanvatiaCustomFieldBioStarFieldList(FilterBy eFilterBy, Int32 intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<String>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// Uses its own CAccess, so this list is untouched. Only row 0 of the result is loaded, and
        /// an empty result gives null.
        /// </summary>
        public static CLanvatiaCustomFieldBioStarField FirstOrNull(string selectQuery)
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var entity = new CLanvatiaCustomFieldBioStarField();
                entity.Load(objAccess.GetDataTable(), 0);
                return entity;
            }
            return null;
        }

        /// <summary>
        /// An empty result gives a new, unloaded item instead of null.
        /// </summary>
        public static CLanvatiaCustomFieldBioStarField FirstOrNew(string selectQuery)
        {
            var entity = FirstOrNull(selectQuery);
            if (entity != null)
                return entity;
            else
                return new CLanvatiaCustomFieldBioStarField();
        }

        /// <summary>
        /// Added filters are joined with AND, together with the ID filter when one is set.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                String[] strFilters = new String[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // Example: BioStarField with ID 7 plus one filter "F = 2" gives WHERE
                // BioStarFieldID = 7 AND F = 2, with the ID condition placed first.
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomFieldBioStarField] WHERE " + (m_intID > -1 ? m_eFilterBy.ToString() + "ID = " + m_intID + " AND " : "") + String.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomFieldBioStarField] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaCustomFieldBioStarField]";
            }

            // The sort column is bracketed after ORDER BY, and DESC is added only when a sort
            // column is set.
            if (m_eOrderBy != CLanvatiaCustomFieldBioStarField.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy.ToString() + "]";
            }
            if (m_eOrderBy != CLanvatiaCustomFieldBioStarField.Fields.None && m_blnOrderDesc)
            {
                m_objAccess.SelectSQL += " DESC";
            }        
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CLanvatiaCustomFieldBioStarField.Fields objField, FieldComparer objCompareMethod)
        {
            // The empty string keeps objValue non-null for GetType in the other overload. IsNull
            // and IsNotNull ignore it, while the other comparers compare against ''.
            this.AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CLanvatiaCustomFieldBioStarField.Fields objField, FieldComparer objCompareMethod, Object objValue)
        {
            String strValue;
            // Branches on the exact runtime type. Int32 goes in unquoted, DateTime is quoted after
            // GetValidDateTimeString, Boolean goes through GetBooleanString, and anything else
            // becomes quoted, encoded text. Other numeric types such as Int64 take the text
            // branch, and a null value throws at GetType.
            if (objValue.GetType() == typeof(Int32))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                strValue = "'" + m_objAccess.GetValidDateTimeString((DateTime)objValue) + "'";
            }
            else if (objValue.GetType() == typeof(Boolean))
            {
                strValue = CAccess.GetBooleanString((Boolean)objValue);
            }
            else
            {
                // For the LIKE comparers, % is placed where other text may stand: StartsWith gives
                // 'x%', EndsWith '%x' and Contains '%x%', with x the value after CEncoder.
                switch (objCompareMethod)
                {
                    case FieldComparer.StartsWith:
                        strValue = "'" + new CEncoder().Encode(objValue.ToString()) + "%'";
                        break;
                    case FieldComparer.EndsWith:
                        strValue = "'%" + new CEncoder().Encode(objValue.ToString()) + "'";
                        break;
                    case FieldComparer.Contains:
                        strValue = "'%" + new CEncoder().Encode(objValue.ToString()) + "%'";
                        break;
                    default:
                        strValue = "'" + new CEncoder().Encode(objValue.ToString()) + "'";
                        break;
                }
            }

            // The field name goes in unbracketed, unlike in ORDER BY. A comparer with no case here
            // adds nothing, though the statement is still rebuilt.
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

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload()
        {
            // The query runs before Clear, so if ExecuteSelect throws, the old items remain. This
            // list has no index, so the base Clear is enough.
            m_objAccess.ExecuteSelect();
            this.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (Int32 i = 0; i < m_objAccess.RowCount; i++)
                {
                    CLanvatiaCustomFieldBioStarField objLanvatiaCustomFieldBioStarField = new CLanvatiaCustomFieldBioStarField();
                    objLanvatiaCustomFieldBioStarField.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objLanvatiaCustomFieldBioStarField);
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(DataTable dt)
        { 
            // Loads from the caller's table without querying. The statement and the table
            // GetDataTable returns are left unchanged.
            this.Clear();
            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                CLanvatiaCustomFieldBioStarField objLanvatiaCustomFieldBioStarField = new CLanvatiaCustomFieldBioStarField();
                objLanvatiaCustomFieldBioStarField.Load(dt, i);
                this.Add(objLanvatiaCustomFieldBioStarField);
            }
        }

        /// <summary>
        /// Same as Remove(Int32, Int32), so each matched item also has Delete called on it.
        /// </summary>
        public void Delete(Int32 intLanvatiaCustomFieldID, Int32 intBioStarFieldID)
        {
            this.Remove(intLanvatiaCustomFieldID, intBioStarFieldID);
        }

        /// <summary>
        /// Both IDs must match. A ToArray copy is iterated so every matching item can be removed
        /// while the list changes.
        /// </summary>
        public void Remove(Int32 intLanvatiaCustomFieldID, Int32 intBioStarFieldID)
        {
            foreach (CLanvatiaCustomFieldBioStarField objLanvatiaCustomFieldBioStarField in this.ToArray())
            {
                if (objLanvatiaCustomFieldBioStarField.LanvatiaCustomFieldID == intLanvatiaCustomFieldID && objLanvatiaCustomFieldBioStarField.BioStarFieldID == intBioStarFieldID)
                {
                    this.Remove(objLanvatiaCustomFieldBioStarField);
                }
            }
        }

        /// <summary>
        /// Delete is called only when base.Remove found the item, and base.Remove takes out just
        /// its first occurrence.
        /// </summary>
        public new void Remove(CLanvatiaCustomFieldBioStarField objLanvatiaCustomFieldBioStarField)
        {
            if (base.Remove(objLanvatiaCustomFieldBioStarField))
            {
                objLanvatiaCustomFieldBioStarField.Delete();
            }
        }
    }
}
