/*
 * Keeps an in-memory list of SMS message records read from tblSMSMessage, with a dictionary from
 * SMSMessageID to list position for Lookup. The constructors and sort setters call SetSelectSQL,
 * which rebuilds the SELECT text from an optional ID filter, the accumulated filter terms and the
 * ordering. Reload executes that text through CAccess and builds one CSMSMessage per row. The
 * hiding Add, AddRange, Clear and Remove keep the dictionary in step with the list, and Remove
 * also deletes the stored message. The static FirstOrNull and FirstOrNew run an arbitrary query
 * and return just the first row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// The index is right only while callers go through this type. A List&lt;CSMSMessage&gt;
    /// reference reaches the base Add, Clear and Remove, which the new members hide but do not
    /// override.
    /// </summary>
    public class CSMSMessageList : List<CSMSMessage>
    {
        /// <summary>
        /// The member name plus "ID" is the column compared with the constructor's ID, so
        /// To_SMSGroup with 4 gives To_SMSGroupID = 4.
        /// </summary>
        public enum FilterBy
        {
            SMSMessageStatus,
            From_LanvatiaUser,
            To_SMSContact,
            To_LanvatiaUser,
            To_LanvatiaEmployee,
            To_SMSGroup,
            To_LanvatiaDepartment

        }

        #region Setable Properties

        /// <summary>
        /// Each sort setter rebuilds SelectSQL immediately, but the loaded items change only when
        /// Reload runs again.
        /// </summary>
        private bool m_blnOrderDesc;
        [System.Diagnostics.DebuggerNonUserCode]
        public bool OrderByDescending
        {
            get { return m_blnOrderDesc; }
            set { m_blnOrderDesc = value; SetSelectSQL(); }
        }

        private CSMSMessage.Fields m_eOrderBy;
        [System.Diagnostics.DebuggerNonUserCode]
        public CSMSMessage.Fields OrderBy
        {
            get { return m_eOrderBy; }
            set { m_eOrderBy = value; SetSelectSQL(); }
        }

        /// <summary>
        /// The value -1 disables the ID filter. Only the FilterBy constructor changes it, and 0
        /// counts as a real ID.
        /// </summary>
        private int m_intID;
        [System.Diagnostics.DebuggerNonUserCode]
        public int GetID
        {
            get { return m_intID; }
        }

        /// <summary>
        /// Read only when the ID is 0 or more. Otherwise it keeps the enum default,
        /// SMSMessageStatus.
        /// </summary>
        private CSMSMessageList.FilterBy m_eFilterBy; 
        [System.Diagnostics.DebuggerNonUserCode]
        public CSMSMessageList.FilterBy GetFilterBy
        {
            get { return m_eFilterBy; }
        }
        #endregion

        #region Getable Properties
        [System.Diagnostics.DebuggerNonUserCode]
        public DataTable GetDataTable
        {
            // Hands back CAccess.GetDataTable, the same table Reload builds its items from.
            get { return m_objAccess.GetDataTable(); }
        }
        #endregion

        #region Local Objects
        private CAccess m_objAccess;
        private List<string> m_strFilters;
        /// <summary>
        /// Maps SMSMessageID to the position of the first item carrying it. Remove rebuilds it, and
        /// Clear empties it.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_dicIndex;
        #endregion

        #region Constructors
        /// <summary>
        /// No ID filter or added filter exists yet, so this loads every message in the table.
        /// </summary>
        public CSMSMessageList()
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            this.Reload();
        }

        /// <summary>
        /// Passing false skips the query, so filters and ordering can be set before calling Reload.
        /// </summary>
        public CSMSMessageList(bool blnReload)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = -1;
            SetSelectSQL();
            if (blnReload) { this.Reload(); }
        }

        /// <summary>
        /// The given text is used as it is, without SetSelectSQL. Any later filter or sort change
        /// regenerates the query and replaces it.
        /// </summary>
        public CSMSMessageList(string strSelectSQL)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_objAccess.SelectSQL = strSelectSQL;
            m_intID = -1;
            this.Reload();
        }
        /// <summary>
        /// A negative intID means no ID filter and the whole table loads. For example,
        /// (From_LanvatiaUser, 12) loads the rows where From_LanvatiaUserID = 12.
        /// </summary>
        public CSMSMessageList(CSMSMessageList.FilterBy eFilterBy, int intID)
        {
            m_objAccess = new CAccess();
            m_strFilters = new List<string>();
            m_dicIndex = new System.Collections.Generic.Dictionary<int, int>();
            m_intID = intID;
            m_eFilterBy = eFilterBy;
            SetSelectSQL();
            this.Reload();
        }
        #endregion

        /// <summary>
        /// Loads only the first returned row. If there are no rows, the result is null.
        /// </summary>
        public static CSMSMessage FirstOrNull(string selectQuery)
        {
            CAccess access = new CAccess();
            access.ExecuteSelect(selectQuery);

            if (access.RowCount > 0)
            {
                CSMSMessage sMSMessage = new CSMSMessage();
                sMSMessage.Load(access.GetDataTable(), 0);
                return sMSMessage;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Never returns null. When nothing matches, the caller gets a new, unloaded CSMSMessage.
        /// </summary>
        public static CSMSMessage FirstOrNew(string selectQuery)
        {
            CSMSMessage sMSMessage = CSMSMessageList.FirstOrNull(selectQuery);
            if (sMSMessage != null)
            {
                return sMSMessage;
            }
            else
            {
                return new CSMSMessage();
            }
        }
 
        #region Local Methods
        /// <summary>
        /// Rebuilds the query from current state: added filters are joined with the ID filter, and
        /// the ID filter applies only when the ID is zero or more.
        /// </summary>
        private void SetSelectSQL()
        {
            if (m_strFilters.Count > 0)
            {
                string[] strFilters = new string[m_strFilters.Count];
                m_strFilters.CopyTo(strFilters);
                // With ID 4, FilterBy To_SMSGroup and filters F1 and F2, this gives WHERE
                // To_SMSGroupID = 4 AND F1 AND F2. With ID -1 only the filters remain.
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSMessage] WHERE " + (m_intID > -1 ? m_eFilterBy + "ID = " + m_intID + " AND " : "") + string.Join(" AND ", strFilters);
            }
            else if (m_intID > -1)
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSMessage] WHERE " + m_eFilterBy.ToString() + "ID = " + m_intID;
            }
            else
            {
                m_objAccess.SelectSQL = "SELECT * FROM [tblSMSMessage]";
            }

            // Fields.None leaves the order unspecified. Any other member name becomes the
            // bracketed sort column.
            if (m_eOrderBy != CSMSMessage.Fields.None)
            {
                m_objAccess.SelectSQL += " ORDER BY [" + m_eOrderBy + "]";
            }

            // DESC is appended only when OrderBy is not None, so it always follows an ORDER BY.
            if (m_blnOrderDesc && m_eOrderBy != CSMSMessage.Fields.None)
            {
                m_objAccess.SelectSQL += " DESC";
            }
        }
        /// <summary>
        /// An empty string is passed as the value, which takes the text branch. This overload suits
        /// IsNull and IsNotNull, which never use the value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CSMSMessage.Fields objField, FieldComparer objCompareMethod)
        {
            AddFilter(objField, objCompareMethod, "");
            SetSelectSQL();
        }
        /// <summary>
        /// objValue must not be null, because GetType is read first. The exact types int, DateTime
        /// and bool are formatted specially; everything else, other numeric types included, is
        /// encoded and quoted as text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void AddFilter(CSMSMessage.Fields objField, FieldComparer objCompareMethod, object objValue)
        {

            string strValue;
            // An int goes in as its plain digits.
            if (objValue.GetType() == typeof(int))
            {
                strValue = objValue.ToString();
            }
            else if (objValue.GetType() == typeof(DateTime))
            {
                // A DateTime is quoted after GetValidDateTimeString converts it. A bool is left
                // unquoted, as GetBooleanString returns it.
                strValue = string.Format("'{0}'", m_objAccess.GetValidDateTimeString((DateTime)objValue));
            }
            else if (objValue.GetType() == typeof(bool))
            {
                strValue = string.Format("{0}", CAccess.GetBooleanString((bool)objValue));
            }
            else
            {
                // Text for LIKE gets wildcards: StartsWith appends %, EndsWith prepends it, and
                // Contains does both, around the CEncoder output. The remaining comparers just
                // quote that output.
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

            // The field name becomes the column, and each call adds one term that SetSelectSQL
            // joins with AND. Terms are never removed in this class. A comparer missing from the
            // switch adds no term, but the query is still regenerated.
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
                default:
                    break;
            }

            SetSelectSQL();
        }
        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload()
        {
            // Every returned row becomes a CSMSMessage added through the hiding Add, so the index
            // is rebuilt in row order.
            m_objAccess.ExecuteSelect();
            this.Clear();
            m_dicIndex.Clear();
            if (m_objAccess.RowCount > 0)
            {
                for (int i = 0; i < m_objAccess.RowCount; i++)
                {
                    CSMSMessage objSMSMessage = new CSMSMessage();
                    objSMSMessage.Load(m_objAccess.GetDataTable(), i);
                    this.Add(objSMSMessage);
                }
            }
        }

        /// <summary>
        /// Fills the list from a supplied table without running a query or altering SelectSQL. dt
        /// must not be null.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void Reload(DataTable dt)
        {
            this.Clear();
            m_dicIndex.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CSMSMessage objSMSMessage = new CSMSMessage();
                objSMSMessage.Load(dt, i);
                this.Add(objSMSMessage);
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
        /// Gives a new empty CSMSMessage rather than null for an unknown ID. For duplicate IDs, the
        /// earliest added item is found.
        /// </summary>
        public CSMSMessage Lookup(int iID)
        {
            if (m_dicIndex.ContainsKey(iID))
            {
                return this[m_dicIndex[iID]];
            }
            return new CSMSMessage();
        }

        /// <summary>
        /// A message whose ID is already indexed is still appended, but its own position is not
        /// recorded.
        /// </summary>
        public new void Add(CSMSMessage objSMSMessage)
        {
            base.Add(objSMSMessage);
            if (!m_dicIndex.ContainsKey(objSMSMessage.SMSMessageID))
            {
                m_dicIndex.Add(objSMSMessage.SMSMessageID, this.Count - 1);
            }
        }

        public new void AddRange(IEnumerable<CSMSMessage> collection)
        {
            foreach (CSMSMessage item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Same effect as Remove by ID: all messages with that ID are taken out and deleted.
        /// </summary>
        public void Delete(int intSMSMessageID)
        {
            Remove(intSMSMessageID);
        }
        public void Remove(int intSMSMessageID)
        {
            // A snapshot is iterated because each Remove call shrinks the live list.
            foreach (CSMSMessage objSMSMessage in this.ToArray())
            {
                if (objSMSMessage.SMSMessageID == intSMSMessageID)
                {
                    Remove(objSMSMessage);
                }
            }
        }
        /// <summary>
        /// Deletes the stored record only when the item was actually in this list. The ID index is
        /// rebuilt after a removal, so later lookups match the shifted positions.
        /// </summary>
        public new void Remove(CSMSMessage objSMSMessage)
        {
            if (base.Remove(objSMSMessage))
            {
                // Positions after the removed item all shift down by one, so the index is rebuilt
                // from scratch. For example, removing position 0 of two items moves the second
                // from 1 to 0.
                m_dicIndex.Clear();
                for (int i = 0; i < this.Count; i++)
                {
                    if (!m_dicIndex.ContainsKey(this[i].SMSMessageID))
                    {
                        m_dicIndex.Add(this[i].SMSMessageID, i);
                    }
                }
                objSMSMessage.Delete();
            }
        }
        #endregion
    }
}
