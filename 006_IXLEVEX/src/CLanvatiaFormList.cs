/*
 * Builds a SELECT on tblLanvatiaForm from filters and an order held in fields, runs it through
 * CAccess in Reload, and turns each returned row into a CLanvatiaForm. Every insertion goes
 * through Add so the ID index matches list positions. Remove re-indexes from scratch and calls
 * Delete on the removed form. FirstOrNull and FirstOrNew fetch a single record on a separate
 * CAccess and leave the list alone.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// A list of forms loaded from tblLanvatiaForm. It keeps a side index from LanvatiaFormID to
    /// list position so Lookup can find a record without scanning.
    /// </summary>
    public class CLanvatiaFormList : List<CLanvatiaForm>
    {
        /// <summary>
        /// Carries the SELECT text built by SetSelectSQL, runs it for Reload, and supplies
        /// GetDataTable.
        /// </summary>
        CAccess m_objAccess;
        /// <summary>
        /// Conditions appended by AddFilter and joined with AND. They cannot be removed once added.
        /// </summary>
        List<string> m_strFilters;

        /// <summary>
        /// With None, no ORDER BY clause is written.
        /// </summary>
        CLanvatiaForm.Fields m_eOrderBy;
        bool m_blnOrderDesc;

        /// <summary>
        /// Maps LanvatiaFormID to the position of its first occurrence. Clear empties it, Add
        /// extends it, and Remove rebuilds it.
        /// </summary>
        Dictionary<Int32, Int32> m_dicIndex;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // Only the query text changes; the order shows after the next Reload.
                this.SetSelectSQL();
            }
        }

        public CLanvatiaForm.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // Also overwrites any SQL that was supplied to the string constructor.
                this.SetSelectSQL();
            }
        }

        public DataTable GetDataTable
        { get { return m_objAccess.GetDataTable(); } }

        /// <summary>
        /// Prepares the plain table query and loads all rows straight away.
        /// </summary>
        public CLanvatiaFormList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false, the list starts empty and nothing is queried until Reload is called.
        /// </summary>
        public CLanvatiaFormList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();

            SetSelectSQL();
            if (blnReload)
            {
                Reload();
            }
        }

        /// <summary>
        /// Skips SetSelectSQL, so this SQL is used as given. Adding a filter or changing the order
        /// replaces it with the generated table query.
        /// </summary>
        public CLanvatiaFormList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();

            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        /// <summary>
        /// Queries on a fresh CAccess and loads only the first row. Returns null when nothing
        /// matches.
        /// </summary>
        public static CLanvatiaForm FirstOrNull(string selectQuery)
        {
            var objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var obj = new CLanvatiaForm();
                obj.Load(objAccess.GetDataTable(), 0);
                return obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Never returns null; an empty result gives a new CLanvatiaForm.
        /// </summary>
        public static CLanvatiaForm FirstOrNew(string selectQuery)
        {
            var obj = FirstOrNull(selectQuery: selectQuery);
            if (obj != null)
            {
                return obj;
            }
            else
            {
                return new CLanvatiaForm();
            }
        }


        /// <summary>
        /// Rebuilt from scratch on every call. Example: the filters A = 1 and B IS NULL with
        /// OrderBy A give SELECT * FROM [tblLanvatiaForm] WHERE A = 1 AND B IS NULL ORDER BY [A].
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters_array = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters_array);

                m_objAccess.SelectSQL = string.Concat("SELECT * FROM [tblLanvatiaForm]"
                    , " WHERE ", string.Join(" AND ", strFilters_array));
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblLanvatiaForm]";
            }
            if (m_eOrderBy != CLanvatiaForm.Fields.None)
            {
                m_objAccess.SelectSQL += string.Concat(" ORDER BY [", m_eOrderBy, "]");
            }
            // DESC is appended only when an ORDER BY exists.
            if (m_blnOrderDesc && m_eOrderBy != CLanvatiaForm.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// IsNull and IsNotNull ignore the empty value. Any other comparer uses it as an encoded
        /// empty string.
        /// </summary>
        public void AddFilter(CLanvatiaForm.Fields objField, FieldComparer objCompareMethod)
        {
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        } 

        /// <summary>
        /// Chooses the literal format from the exact type of objValue, then adds one condition. A
        /// null objValue throws at GetType.
        /// </summary>
        public void AddFilter(CLanvatiaForm.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string sValue;
            // Only exact Int32 is written without quotes. Other number types are quoted as
            // strings.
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
                // No quotes are added, because CAccess.GetBooleanString returns the literal.
                sValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // The % signs are added around the encoded text, not passed through CEncoder.
                // Example: StartsWith "ab" gives a quote, the encoded ab, %, and a quote.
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

            // The column is the enum name without brackets. A comparer not handled here adds no
            // condition, but the query is rebuilt anyway.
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
                // If the value was an int, DateTime or bool, no % was added, so LIKE matches the
                // whole value.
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
        /// Runs the current SelectSQL, then rebuilds the list and index, one CLanvatiaForm per row
        /// in row order.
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
                    CLanvatiaForm obj = new CLanvatiaForm();
                    obj.Load(m_objAccess.GetDataTable(), i);

                    this.Add(obj);
                }
            }
        }

        /// <summary>
        /// Uses the caller's table instead of querying. The stored SQL and GetDataTable are
        /// unchanged.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                CLanvatiaForm obj = new CLanvatiaForm();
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
        /// Returns a new, empty CLanvatiaForm when the ID is absent, not null.
        /// </summary>
        public CLanvatiaForm Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CLanvatiaForm();
            }
        }

        /// <summary>
        /// base.Add appends, so the new item sits at Count - 1. Only the first item with a given ID
        /// is indexed.
        /// </summary>
        public new void Add(CLanvatiaForm objLanvatiaForm)
        {
            base.Add(objLanvatiaForm);
            if (!m_dicIndex.ContainsKey(objLanvatiaForm.LanvatiaFormID))
            {
                m_dicIndex.Add(objLanvatiaForm.LanvatiaFormID, this.Count - 1);
            }
        }

        /// <summary>
        /// Goes through Add for each item so the index stays complete.
        /// </summary>
        public new void AddRange(IEnumerable<CLanvatiaForm> collection)
        {
            foreach (CLanvatiaForm obj in collection)
            {
                this.Add(obj);
            }
        }

        /// <summary>
        /// Routes to Remove(int), so each matching form is also deleted.
        /// </summary>
        public void Delete(int intLanvatiaFormID)
        {
            this.Remove(intLanvatiaFormID);
        }
        
        /// <summary>
        /// Enumerates a ToArray copy, since Remove alters the list during the loop. Every form with
        /// this ID is removed.
        /// </summary>
        public void Remove(int intLanvatiaFormID)
        {
            foreach (CLanvatiaForm val in this.ToArray())
            {if  (val.LanvatiaFormID == intLanvatiaFormID)
                {
                    this.Remove(val);
                }
                }
        }

        /// <summary>
        /// After a successful removal the positions of later items drop by one, so the index is
        /// cleared and rebuilt. The form's Delete runs only if base.Remove found it.
        /// </summary>
        public new void Remove(CLanvatiaForm objLanvatiaForm)
        {
            if (base.Remove(objLanvatiaForm))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; ++i)
                {
                    if (!m_dicIndex.ContainsKey(this[i].LanvatiaFormID))
                    {
                        m_dicIndex.Add(this[i].LanvatiaFormID, i);
                    }
                }
                objLanvatiaForm.Delete();
            }
        }
        
    }
}
