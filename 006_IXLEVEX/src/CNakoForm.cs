using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// An object representing the tblNakoForm table in the data model..
    /// </summary>
    public class CNakoForm : CEntityBase
    {
        #region Enums
        /// <summary>
        /// Names match the table's columns; None means no field.
        /// </summary>
        public enum Fields
        {
            None = 0,
            NakoFormID,
            Name,
            FormName,
            LinkDisplayText,
            IconName,
            AccessFieldName
        }
        #endregion

        #region Private Variables
        private int m_intNakoFormID;
        private string m_strName;
        private string m_strFormName;
        private string m_strLinkDisplayText;
        private string m_strIconName;
        private string m_strAccessFieldName;

        #endregion

        #region Related Table Variables
        private CNakoFormNakoUserList m_objNakoFormNakoUsers;
        #endregion

        #region Properties
        
        /// <summary>
        /// [Primary Key]
        /// </summary>
        public int NakoFormID
        {
            get { return m_intNakoFormID; }
        }

        public string Name
        {
            // Values are held encoded as stored and decoded on read; setters keep the value as
            // given and it is encoded when the query is built.
            get { return ENCD.Decode(m_strName); }
            set { m_strName = value; FnValuesUpdated = true; }
        }

        public string FormName
        {
            get { return ENCD.Decode(m_strFormName); }
            set { m_strFormName = value; FnValuesUpdated = true; }
        }

        public string LinkDisplayText
        {
            get { return ENCD.Decode(m_strLinkDisplayText); }
            set { m_strLinkDisplayText = value; FnValuesUpdated = true; }
        }

        public string IconName
        {
            get { return ENCD.Decode(m_strIconName); }
            set { m_strIconName = value; FnValuesUpdated = true; }
        }

        public string AccessFieldName
        {
            get { return ENCD.Decode(m_strAccessFieldName); }
            set { m_strAccessFieldName = value; FnValuesUpdated = true; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for new objects.
        /// </summary>
        public CNakoForm() 
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CNakoForm(int intNakoFormID)
        {
            // Load fetches the row for this ID with QueryForLoad.
            m_intNakoFormID = intNakoFormID;
            Load();
        }

        /// <summary>
        /// Resets the text fields to empty and drops any cached related list so it is fetched again
        /// on next access.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strName = "";
            m_strFormName = "";
            m_strLinkDisplayText = "";
            m_strIconName = "";
            m_strAccessFieldName = "";


            FnValuesUpdated = true;
            ClearObjects();
        }

        #endregion

        #region Methods

        /// <summary>
        /// A zero ID gets the next free ID from tblNakoForm before inserting; the insert proceeds
        /// only when the ID ends up above zero.
        /// </summary>
        protected override bool CanInsert()
        {
            if (NakoFormID == 0)
            {
                m_intNakoFormID = m_objAccess.GetNextAvailableID("tblNakoForm");
            }

            return NakoFormID > 0;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Database nulls become 0 or an empty string instead of failing the cast.
            m_intNakoFormID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NakoFormID") ?? (int)0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strFormName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FormName") ?? "");
            m_strLinkDisplayText = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LinkDisplayText") ?? "");
            m_strIconName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IconName") ?? "");
            m_strAccessFieldName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AccessFieldName") ?? "");
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [NakoFormID] FROM tblNakoForm WHERE ([NakoFormID] = " + NakoFormID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblNakoForm WHERE ([NakoFormID] = " + NakoFormID + ")";
        }

        protected override string QueryForInsert()
        {
            return "INSERT INTO tblNakoForm ([NakoFormID], [Name], [FormName], [LinkDisplayText], [IconName], [AccessFieldName]) " +
            "VALUES (" + m_intNakoFormID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strFormName) + "', '" + ENCD.Encode(m_strLinkDisplayText) + "', '" + ENCD.Encode(m_strIconName) + "', '" + ENCD.Encode(m_strAccessFieldName) + "')";
        }

        protected override string QueryForUpdate()
        {
            return "UPDATE tblNakoForm SET [Name] = '" + ENCD.Encode(m_strName) + "', [FormName] = '" + ENCD.Encode(m_strFormName) + "', [LinkDisplayText] = '" + ENCD.Encode(m_strLinkDisplayText) + "', [IconName] = '" + ENCD.Encode(m_strIconName) + "', [AccessFieldName] = '" + ENCD.Encode(m_strAccessFieldName) + "' WHERE " + 
            "([NakoFormID] = " + NakoFormID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblNakoForm WHERE ([NakoFormID] = " + NakoFormID + ")";
        }

        #endregion

        #region Related Tables Properties
        /// <summary>
        /// Loaded on first access, filtered by this form's ID, and cached until ClearObjects runs.
        /// </summary>
        public CNakoFormNakoUserList NakoFormNakoUsers
        {
            get
            {
                if (m_objNakoFormNakoUsers == null)
                {
                    // Uses the ID at first access; for a new object that is still 0, so reading
                    // this before insert caches the list for ID 0.
                    m_objNakoFormNakoUsers = new CNakoFormNakoUserList(CNakoFormNakoUserList.FilterBy.NakoForm, this.NakoFormID);
                }

                return m_objNakoFormNakoUsers;
            }
            set { m_objNakoFormNakoUsers = value; }
        }

        #endregion

        /// <summary>
        /// Clears the cached related list before the base class clears its own state.
        /// </summary>
        public override void ClearObjects()
        {
            m_objNakoFormNakoUsers = null;
            base.ClearObjects();
        }

    }
}
