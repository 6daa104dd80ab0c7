/*
 * Represents one row of tblUserReportSetup. That row is a named report setup owned by a user ID,
 * with five yes/no layout flags. CEntityBase drives persistence through the overrides here:
 * InitializeValues, CanInsert, LoadFromDataTable and the Query methods, which build SQL text from
 * the private fields. Every property setter raises the inherited FnValuesUpdated flag. The owning
 * user object is created lazily and kept in step with LanvatiaUserID through its database events.
 * The column and share lists are loaded lazily by setup ID, and UpdateIndex renumbers the columns'
 * display order.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX
{
    public class CUserReportSetup : CEntityBase
    {
        /// <summary>
        /// Lists the table's columns in the same order as the properties below, with None as the
        /// zero value.
        /// </summary>
        public enum Fields
        {
            None,
            UserReportSetupID,
            Name,
            Description,
            LanvatiaUserID,
            ListRecordsIndividually,
            GroupRecordsByEmployee,
            GroupRecordsByDepartment,
            PrintEmployeePerPage,
            PrintSequentially
        }

        /// <summary>
        /// Read-only from outside; only the ID constructor, CanInsert and LoadFromDataTable assign
        /// it.
        /// </summary>
        private int m_intUserReportSetupID;
        public int UserReportSetupID
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_intUserReportSetupID; }
        }

        private string m_strName;
        /// <summary>
        /// The getter returns ENCD.Decode of the stored text, while the setter stores the given
        /// value as is; the insert and update queries pass the stored text through ENCD.Encode.
        /// </summary>
        public string Name
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return ENCD.Decode(m_strName); }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_strName = value;
                // Set on every assignment, even when the new value equals the old one.
                FnValuesUpdated = true;
            }
        }

        private string m_strDescription;
        public string Description
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return ENCD.Decode(m_strDescription); }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_strDescription = value;
                FnValuesUpdated = true;
            }
        }

        private int m_intLanvatiaUserID;
        /// <summary>
        /// Zero means no owning user; the LanvatiaUser getter then supplies an empty CLanvatiaUser.
        /// </summary>
        public int LanvatiaUserID
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_intLanvatiaUserID; }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_intLanvatiaUserID = value;
                FnValuesUpdated = true;
            }
        }

        private bool m_blnListRecordsIndividually;
        public bool ListRecordsIndividually
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_blnListRecordsIndividually; }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_blnListRecordsIndividually = value;
                FnValuesUpdated = true;
            }
        }

        private bool m_blnGroupRecordsByEmployee;
        public bool GroupRecordsByEmployee
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_blnGroupRecordsByEmployee; }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_blnGroupRecordsByEmployee = value;
                FnValuesUpdated = true;
            }
        }

        private bool m_blnGroupRecordsByDepartment;
        public bool GroupRecordsByDepartment
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_blnGroupRecordsByDepartment; }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_blnGroupRecordsByDepartment = value;
                FnValuesUpdated = true;
            }
        }

        private bool m_blnPrintEmployeePerPage;
        public bool PrintEmployeePerPage
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_blnPrintEmployeePerPage; }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_blnPrintEmployeePerPage = value;
                FnValuesUpdated = true;
            }
        }

        private bool m_blnPrintSequentially;
        public bool PrintSequentially
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_blnPrintSequentially; }
            [System.Diagnostics.DebuggerNonUserCode]
            set 
            { 
                m_blnPrintSequentially = value;
                FnValuesUpdated = true;
            }
        }


        // Constructors
        public CUserReportSetup() : base()
        {
        }
        /// <summary>
        /// The ID must be assigned before Load because QueryForLoad builds its WHERE clause from
        /// UserReportSetupID.
        /// </summary>
        public CUserReportSetup(int intUserReportSetupID)
        {
            m_intUserReportSetupID = intUserReportSetupID;
            Load();
        }


        // Initializations
        protected override void InitializeValues()
        {
            // These defaults match the fallbacks LoadFromDataTable uses for null cells, so a new
            // setup and one loaded from an empty row look the same.
            m_strName = "";
            m_strDescription = "";
            m_intLanvatiaUserID = 0;
            m_blnListRecordsIndividually = false;
            m_blnGroupRecordsByEmployee = false;
            m_blnGroupRecordsByDepartment = false;
            m_blnPrintEmployeePerPage = false;
            m_blnPrintSequentially = false;

            // Marks the entity as changed and drops cached related objects so the lazy getters
            // rebuild them on next use.
            FnValuesUpdated = true;
            ClearObjects();
        }
        /// <summary>
        /// A zero ID is replaced with the next ID from tblUserReportSetup before inserting, e.g. 0
        /// becomes 57 if that is what GetNextAvailableID returns, while an existing ID such as 12
        /// is kept.
        /// </summary>
        protected override bool CanInsert() 
        {
            // Generate new ID for tblUserReportSetup
            if (UserReportSetupID == 0)
                m_intUserReportSetupID = m_objAccess.GetNextAvailableID("tblUserReportSetup");
            // Insert is allowed only when a positive ID is in place, so a failed ID lookup that
            // leaves zero or a negative value blocks it.
            return (UserReportSetupID > 0);
        }
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to 0 or an empty string, but the direct (int) and (string)
            // casts need the cell to hold exactly that type, otherwise an InvalidCastException is
            // thrown.
            m_intUserReportSetupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportSetupID") ?? 0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
            // Convert.ToBoolean accepts a stored bool or a number, where any non-zero value
            // becomes true, and a null cell becomes false.
            m_blnListRecordsIndividually = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ListRecordsIndividually") ?? false);
            m_blnGroupRecordsByEmployee = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupRecordsByEmployee") ?? false);
            m_blnGroupRecordsByDepartment = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "GroupRecordsByDepartment") ?? false);
            m_blnPrintEmployeePerPage = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PrintEmployeePerPage") ?? false);
            m_blnPrintSequentially = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PrintSequentially") ?? false);
        }


        // Query Strings
        protected override string QueryForCheckExists()
        {
            // Selects only the key column, which is enough to test whether a row with this ID is
            // present.
            return "SELECT [UserReportSetupID] FROM tblUserReportSetup WHERE ([UserReportSetupID] = " + UserReportSetupID + ")";
        }
        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblUserReportSetup WHERE ([UserReportSetupID] = " + UserReportSetupID + ")";
        }
        protected override string QueryForInsert()
        {
            // The ID is written explicitly, so CanInsert must have set it first. Each value in
            // VALUES must stay in the same position as its column name in the list above.
            return 
            "INSERT INTO tblUserReportSetup (" +
                "[UserReportSetupID], " +
                "[Name], " +
                "[Description], " +
                "[LanvatiaUserID], " +
                "[ListRecordsIndividually], " +
                "[GroupRecordsByEmployee], " +
                "[GroupRecordsByDepartment], " +
                "[PrintEmployeePerPage], " +
                "[PrintSequentially]" +
            ") VALUES (" +
                m_intUserReportSetupID + ", " +
                "'" + ENCD.Encode(m_strName) + "', " +
                "'" + ENCD.Encode(m_strDescription) + "', " +
                m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", " +
                CAccess.GetBooleanString(m_blnListRecordsIndividually) + ", " +
                CAccess.GetBooleanString(m_blnGroupRecordsByEmployee) + ", " +
                CAccess.GetBooleanString(m_blnGroupRecordsByDepartment) + ", " +
                CAccess.GetBooleanString(m_blnPrintEmployeePerPage) + ", " +
                CAccess.GetBooleanString(m_blnPrintSequentially) + ")";
        }
        protected override string QueryForUpdate()
        {
            // Writes every column except the key, which only selects the row in the WHERE clause.
            return 
            "UPDATE tblUserReportSetup SET " +
                "[Name] = '" + ENCD.Encode(m_strName) + "', " +
                "[Description] = '" + ENCD.Encode(m_strDescription) + "', " +
                "[LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", " +
                "[ListRecordsIndividually] = " + CAccess.GetBooleanString(m_blnListRecordsIndividually) + ", " +
                "[GroupRecordsByEmployee] = " + CAccess.GetBooleanString(m_blnGroupRecordsByEmployee) + ", " +
                "[GroupRecordsByDepartment] = " + CAccess.GetBooleanString(m_blnGroupRecordsByDepartment) + ", " +
                "[PrintEmployeePerPage] = " + CAccess.GetBooleanString(m_blnPrintEmployeePerPage) + ", " +
                "[PrintSequentially] = " + CAccess.GetBooleanString(m_blnPrintSequentially) + " " +
            "WHERE ([UserReportSetupID] = " + UserReportSetupID + ")";
        }
        protected override string QueryForDelete()
        {
            // Removes only this setup's row; the shown code does not touch its column or share
            // rows.
            return "DELETE FROM tblUserReportSetup WHERE ([UserReportSetupID] = " + UserReportSetupID + ")";
        }

        // Method to update the index order of a column
        public void UpdateIndex(CUserReportColumn objUserReportColumn, int iNewIndex)
        {
            // Limit the boundaries of the new index
            if (iNewIndex < 1)
                iNewIndex = 1;
            else if (iNewIndex > UserReportColumns.Count)
                iNewIndex = UserReportColumns.Count;
            // Update index for the provided column
            objUserReportColumn.Index = iNewIndex;
            // The moved column is saved first; the loop below then shifts the others around its
            // new position.
            objUserReportColumn.Save();
            // Update index of the other columns
            int iIndex = 1;
            // Positions are 1-based and are clamped to 1 through the column count, e.g. with four
            // columns 9 becomes 4 and 0 becomes 1. OrderBy sorts all columns when the loop starts,
            // so the indexes changed inside the loop do not reorder it. Ties keep list order.
            foreach (CUserReportColumn objColumn in UserReportColumns.OrderBy(x => x.Index))
            {
                if (objColumn.UserReportColumnID != objUserReportColumn.UserReportColumnID)
                {
                    // Example: A1 B2 C3 D4 with D moved to 2 sorts as A1 B2 D2 C3. A gets 1; B
                    // meets the reserved 2 and gets 3; C gets 4, giving A1 D2 B3 C4.
                    if (iIndex == objUserReportColumn.Index) 
                        iIndex += 1; // Skip the current index since it will now be used by the column being updated
                    objColumn.Index = iIndex;
                    objColumn.Save();
                    iIndex += 1;
                }
            }
        }


        // Property for the display value of the user combobox (can use FindString() method on combobox items to search)
        public string MyDisplayValue
        {
            // When the owner is someone other than the logged-in user, this reads LanvatiaUser,
            // which may create and load that user object.
            get
            {
                // If the currently logged in user is the same as this setups user then just display the user report name
                if (LanvatiaUserID == Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)
                    return (Name);
                // Otherwise, display the setup name with the user's first and last name in brackets
                else
                    return (Name + " (" + LanvatiaUser.FirstnameLastname + ")");
            }
        }


        // Foreign Class Properties
        private CLanvatiaUser m_objLanvatiaUser;
        /// <summary>
        /// The cached object is rebuilt when there is none or when its ID no longer matches
        /// LanvatiaUserID, for example after the ID setter ran. Handlers are removed from the old
        /// object first so it can no longer change this setup's key.
        /// </summary>
        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // Create User Object if does not exist
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
                {
                    if (m_objLanvatiaUser != null)
                    {
                        m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                        m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                    }
                    // A positive ID loads that user; zero or less gives an empty user, whose ID
                    // the commit handler copies back once it is saved.
                    if (LanvatiaUserID > 0)
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
                    else
                        m_objLanvatiaUser = new CLanvatiaUser();
                    // Attach events to new object
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
                // Return current object (exists)
                return (m_objLanvatiaUser);
            }
            // Assigning an object also sets the foreign key from it, or to 0 for null, and moves
            // the event handlers to the new object.
            set
            {
                // Remove events from old object
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
                // Update Child's Foreign Key
                if (value != null)
                    m_intLanvatiaUserID = value.LanvatiaUserID;
                else
                    m_intLanvatiaUserID = 0;
                FnValuesUpdated = true;
                // Assign Object
                m_objLanvatiaUser = value;
                // Attach events to new object
                if (value != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
            }
        }


        // Child Class Properties
        private CUserReportColumnList m_objUserReportColumns;
        /// <summary>
        /// Filled on first access using the UserReportSetupID at that moment. It is not refreshed
        /// if the ID changes later, until ClearObjects or the setter resets it.
        /// </summary>
        public CUserReportColumnList UserReportColumns
        {
            get
            {
                // If this object has not been created yet
                if (m_objUserReportColumns == null)
                {
                    m_objUserReportColumns = new CUserReportColumnList(CUserReportColumnList.FilterBy.UserReportSetup, UserReportSetupID);
                }
                // Return Current Value
                return (m_objUserReportColumns);
            }
            set
            {
                // Set Value
                m_objUserReportColumns = value;
            }
        }

        private CUserReportShareList m_objUserReportShares;
        /// <summary>
        /// Loaded lazily like UserReportColumns, filtered by this setup's ID when first read.
        /// </summary>
        public CUserReportShareList UserReportShares
        {
            get
            {
                // If this object has not been created yet
                if (m_objUserReportShares == null)
                {
                    m_objUserReportShares = new CUserReportShareList(CUserReportShareList.FilterBy.UserReportSetup, UserReportSetupID);
                }
                // Return Current Value
                return (m_objUserReportShares);
            }
            set
            {
                // Set Value
                m_objUserReportShares = value;
            }
        }


        // Clear reference objects
        public override void ClearObjects()
        {
            // Detach events from current object
            if (m_objLanvatiaUser != null)
            {
                // Detaching before dropping the reference stops the old user object from updating
                // this setup through its events.
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }
            // Nulling the child lists makes their getters query again on next access.
            m_objUserReportColumns = null;
            m_objUserReportShares = null;
            base.ClearObjects();
        }


        // Method to save any foreign objects
        public override void SaveForeign()
        {
            // Save Foreign Key Objects
            if (m_objLanvatiaUser != null) m_objLanvatiaUser.Save();
        }


        // Private events to update the foreign key of a newly committed IDatabaseRecord
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            // Fires after the user loads or saves, copying its ID so a user that just received an
            // ID on insert is stored as this setup's foreign key.
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }
        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            // Once the user row is deleted the foreign key is cleared to 0, so the next update
            // writes no owner.
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }
    }
}
