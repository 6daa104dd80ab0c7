/*
 * Loads the rows of tblBioStarField into CBioStarField objects and keeps them as a list, with a
 * side index from ID to list position. AddFilter, OrderBy and OrderByDescending only change the
 * stored state and rebuild the SELECT text held in the CAccess instance. Reload then runs that
 * text and refills the list through Add, which records each new ID's position for Lookup. Remove
 * rebuilds the index after each removal, because later items shift down. FirstOrNull and
 * FirstOrNew run a one-off query without touching any list.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    public class CBioStarFieldList : List<CBioStarField>
    {
        /// <summary>
        /// Holds the SELECT text that SetSelectSQL writes and Reload runs, and it supplies the
        /// table behind GetDataTable.
        /// </summary>
        CAccess m_objAccess;
        /// <summary>
        /// Conditions built by AddFilter. They only accumulate, and each new one is ANDed with the
        /// earlier ones.
        /// </summary>
        List<string> m_strFilters;

        /// <summary>
        /// None leaves the query without an ORDER BY clause.
        /// </summary>
        CBioStarField.Fields m_eOrderBy;
        bool m_blnOrderDesc;

        /// <summary>
        /// Maps BioStarFieldID to the position of that ID's first occurrence in the list. Add,
        /// Clear and Remove keep it in step with the list.
        /// </summary>
        Dictionary<Int32, Int32> m_dicIndex;

        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set
            {
                m_blnOrderDesc = value;
                // The new order applies from the next Reload on; items already loaded are not
                // re-sorted.
                this.SetSelectSQL();
            }
        }

        public CBioStarField.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set
            {
                m_eOrderBy = value;
                // Rebuilding from the table name here also discards any SQL that was passed to the
                // string constructor.
                this.SetSelectSQL();
            }
        }

        public DataTable GetDataTable
        { get { return m_objAccess.GetDataTable(); } }

        /// <summary>
        /// Builds the unfiltered, unordered query and loads every row at once.
        /// </summary>
        public CBioStarFieldList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();

            SetSelectSQL();
            Reload();
        }

        /// <summary>
        /// With false, the same query is prepared but not run, so filters and order can be set
        /// before the first Reload.
        /// </summary>
        public CBioStarFieldList(bool blnReload)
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
        /// Uses the given SQL as it is and skips SetSelectSQL. A later AddFilter call or order
        /// change replaces it with the generated table query.
        /// </summary>
        public CBioStarFieldList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();

            m_dicIndex = new Dictionary<Int32, Int32>();

            m_objAccess.SelectSQL = strSelectSQL;
            Reload();
        }

        /// <summary>
        /// Runs the query on its own CAccess and loads only row 0. Returns null when no rows come
        /// back.
        /// </summary>
        public static CBioStarField FirstOrNull(string selectQuery)
        {
            var objAccess = new CAccess();
            objAccess.ExecuteSelect(selectQuery);
            if (objAccess.RowCount > 0)
            {
                var obj = new CBioStarField();
                obj.Load(objAccess.GetDataTable(), 0);
                return obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// An empty result yields a fresh CBioStarField instead of null.
        /// </summary>
        public static CBioStarField FirstOrNew(string selectQuery)
        {
            var obj = FirstOrNull(selectQuery: selectQuery);
            if (obj != null)
            {
                return obj;
            }
            else
            {
                return new CBioStarField();
            }
        }


        /// <summary>
        /// Rebuilds the whole statement from the stored state on each call, so filters and order
        /// may be set in any order. Example: one filter F = 5 with OrderBy F and OrderByDescending
        /// true gives SELECT * FROM [tblBioStarField] WHERE F = 5 ORDER BY [F] DESC.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters_array = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters_array);

                m_objAccess.SelectSQL = string.Concat("SELECT * FROM [tblBioStarField]"
                    , " WHERE ", string.Join(" AND ", strFilters_array));
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblBioStarField]";
            }
            if (m_eOrderBy != CBioStarField.Fields.None)
            {
                m_objAccess.SelectSQL += string.Concat(" ORDER BY [", m_eOrderBy, "]");
            }
            // DESC is added only after an ORDER BY, so setting OrderByDescending while OrderBy is
            // None changes nothing.
            if (m_blnOrderDesc && m_eOrderBy != CBioStarField.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }

        /// <summary>
        /// IsNull and IsNotNull ignore the empty string value. Other comparers use it, so Equal
        /// compares with the encoded empty string in quotes.
        /// </summary>
        public void AddFilter(CBioStarField.Fields objField, FieldComparer objCompareMethod)
        {
            this.AddFilter(objField, objCompareMethod, "");
            this.SetSelectSQL();
        } 

        /// <summary>
        /// Formats the value by its exact runtime type, then appends one condition in the form
        /// field, operator, value. A null objValue throws at GetType.
        /// </summary>
        public void AddFilter(CBioStarField.Fields objField, FieldComparer objCompareMethod, object objValue)
        {
            string sValue;
            // Only an exact int is written bare. A long or decimal falls to the string branch,
            // where it is quoted and passed through CEncoder.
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
                // Left unquoted, because CAccess.GetBooleanString supplies the literal.
                sValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // The % wildcards and quotes go around the encoded text and are not passed to
                // CEncoder. Example: Contains with "ab" gives a quote, %, the encoded ab, %, and a
                // quote.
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

            // The field's enum name is written without brackets, unlike in ORDER BY. A comparer
            // not listed here adds no condition, but the query is still rebuilt below.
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
                // For int, DateTime or bool values the wildcard step above was skipped, so LIKE
                // then gets no % signs.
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
        /// Runs the current SelectSQL, then replaces the contents with one new object per returned
        /// row, in row order.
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
                    CBioStarField obj = new CBioStarField();
                    obj.Load(m_objAccess.GetDataTable(), i);

                    // Resolves to this class's Add, so each row's ID is indexed.
                    this.Add(obj);
                }
            }
        }

        /// <summary>
        /// Fills the list from a caller's table without running a query. SelectSQL and GetDataTable
        /// stay as they were.
        /// </summary>
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();

            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                CBioStarField obj = new CBioStarField();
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
        /// When the ID is not indexed, a new empty CBioStarField is returned, not null.
        /// </summary>
        public CBioStarField Lookup(Int32 iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            else
            {
                return new CBioStarField();
            }
        }

        /// <summary>
        /// The position is Count - 1 because base.Add appends. A duplicate ID is still stored in
        /// the list, but the index keeps pointing at its first occurrence.
        /// </summary>
        public new void Add(CBioStarField objBioStarField)
        {
            base.Add(objBioStarField);
            if (!m_dicIndex.ContainsKey(objBioStarField.BioStarFieldID))
            {
                m_dicIndex.Add(objBioStarField.BioStarFieldID, this.Count - 1);
            }
        }

        /// <summary>
        /// Loops through Add instead of base.AddRange so that every item is indexed.
        /// </summary>
        public new void AddRange(IEnumerable<CBioStarField> collection)
        {
            foreach (CBioStarField obj in collection)
            {
                this.Add(obj);
            }
        }

        /// <summary>
        /// Forwards to Remove(int), which also calls Delete on each removed object.
        /// </summary>
        public void Delete(int intBioStarFieldID)
        {
            this.Remove(intBioStarFieldID);
        }
        
        /// <summary>
        /// Iterates over a ToArray snapshot because Remove changes the list. Every item with a
        /// matching ID is removed, not only the first.
        /// </summary>
        public void Remove(int intBioStarFieldID)
        {
            foreach (CBioStarField val in this.ToArray())
            {if  (val.BioStarFieldID == intBioStarFieldID)
                {
                    this.Remove(val);
                }
                }
        }

        /// <summary>
        /// Clears the index and rebuilds it after a removal, because every later item moves down
        /// one position. Delete runs only when base.Remove found the object, which removes the
        /// first element equal to it.
        /// </summary>
        public new void Remove(CBioStarField objBioStarField)
        {
            if (base.Remove(objBioStarField))
            {
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; ++i)
                {
                    if (!m_dicIndex.ContainsKey(this[i].BioStarFieldID))
                    {
                        m_dicIndex.Add(this[i].BioStarFieldID, i);
                    }
                }
                objBioStarField.Delete();
            }
        }
        
    }
}
