/*
 * Maps one row of tblLanvatiaForm, an ID plus five text columns, to an object. The constructor
 * that takes an ID sets it and then calls the inherited Load. LoadFromDataTable fills the fields,
 * and the QueryFor methods build the SQL text for the existence check, load, insert, update and
 * delete, each keyed on LanvatiaFormID. Text properties read through ENCD.Decode and are written
 * into SQL through ENCD.Encode. The related user list is built on first read and cached until
 * ClearObjects.
 */
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// An object representing the tblLanvatiaForm table in the data model..
    /// </summary>
    public class CLanvatiaForm : CEntityBase
    {
        #region Enums
        /// <summary>
        /// Column names for sorting and filtering; None = 0 means no field.
        /// </summary>
        public enum Fields
        {
            None = 0,
            LanvatiaFormID,
            Name,
            FormName,
            LinkDisplayText,
            IconName,
            AccessFieldName
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Read-only from outside; it is set by the ID constructor, LoadFromDataTable or CanInsert.
        /// </summary>
        private int m_intLanvatiaFormID;
        private string m_strName;
        private string m_strFormName;
        private string m_strLinkDisplayText;
        private string m_strIconName;
        private string m_strAccessFieldName;

        #endregion

        #region Related Table Variables
        private CLanvatiaFormLanvatiaUserList m_objLanvatiaFormLanvatiaUsers;
        #endregion

        #region Properties
        
        /// <summary>
        /// [Primary Key]
        /// </summary>
        public int LanvatiaFormID
        {
            get { return m_intLanvatiaFormID; }
        }

        public string Name
        {
            // Each text property decodes on read; on write it stores the value as given and marks
            // the object changed.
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
        public CLanvatiaForm() 
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CLanvatiaForm(int intLanvatiaFormID)
        {
            // Set before Load because the load query filters on this ID.
            m_intLanvatiaFormID = intLanvatiaFormID;
            Load();
        }

        /// <summary>
        /// After the text fields are reset, the object is marked changed and the cached related
        /// list is dropped.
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
        /// A zero ID gets the next free ID from tblLanvatiaForm before inserting; the insert proceeds
        /// only when the ID ends up above zero.
        /// </summary>
        protected override bool CanInsert()
        {
            if (LanvatiaFormID == 0)
            {
                // The new ID goes straight into the field, since the LanvatiaFormID property has
                // no setter.
                m_intLanvatiaFormID = m_objAccess.GetNextAvailableID("tblLanvatiaForm");
            }

            return LanvatiaFormID > 0;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell yields 0 or an empty string; a non-null cell must already be an int or a
            // string for these casts to succeed.
            m_intLanvatiaFormID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFormID") ?? (int)0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strFormName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FormName") ?? "");
            m_strLinkDisplayText = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LinkDisplayText") ?? "");
            m_strIconName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IconName") ?? "");
            m_strAccessFieldName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "AccessFieldName") ?? "");
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [LanvatiaFormID] FROM tblLanvatiaForm WHERE ([LanvatiaFormID] = " + LanvatiaFormID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLanvatiaForm WHERE ([LanvatiaFormID] = " + LanvatiaFormID + ")";
        }

        protected override string QueryForInsert()
        {
            // The column list and the VALUES list must stay in the same order: ID, Name, FormName,
            // LinkDisplayText, IconName, AccessFieldName.
            return "INSERT INTO tblLanvatiaForm ([LanvatiaFormID], [Name], [FormName], [LinkDisplayText], [IconName], [AccessFieldName]) " +
            "VALUES (" + m_intLanvatiaFormID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strFormName) + "', '" + ENCD.Encode(m_strLinkDisplayText) + "', '" + ENCD.Encode(m_strIconName) + "', '" + ENCD.Encode(m_strAccessFieldName) + "')";
        }

        protected override string QueryForUpdate()
        {
            // Writes every text column at once, whichever property changed; the ID appears only in
            // the WHERE clause.
            return "UPDATE tblLanvatiaForm SET [Name] = '" + ENCD.Encode(m_strName) + "', [FormName] = '" + ENCD.Encode(m_strFormName) + "', [LinkDisplayText] = '" + ENCD.Encode(m_strLinkDisplayText) + "', [IconName] = '" + ENCD.Encode(m_strIconName) + "', [AccessFieldName] = '" + ENCD.Encode(m_strAccessFieldName) + "' WHERE " + 
            "([LanvatiaFormID] = " + LanvatiaFormID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblLanvatiaForm WHERE ([LanvatiaFormID] = " + LanvatiaFormID + ")";
        }

        #endregion

        #region Related Tables Properties
        public CLanvatiaFormLanvatiaUserList LanvatiaFormLanvatiaUsers
        {
            get
            {
                // Created on first read with the current LanvatiaFormID and reused afterwards; a
                // later ID change is not seen until ClearObjects empties the cache.
                if (m_objLanvatiaFormLanvatiaUsers == null)
                {
                    m_objLanvatiaFormLanvatiaUsers = new CLanvatiaFormLanvatiaUserList(CLanvatiaFormLanvatiaUserList.FilterBy.LanvatiaForm, this.LanvatiaFormID);
                }

                return m_objLanvatiaFormLanvatiaUsers;
            }
            set { m_objLanvatiaFormLanvatiaUsers = value; }
        }

        #endregion

        public override void ClearObjects()
        {
            // Dropping the cache makes the next read query again; the base ClearObjects runs
            // afterwards.
            m_objLanvatiaFormLanvatiaUsers = null;
            base.ClearObjects();
        }

    }
}
