/*
 * Maps one row of tblLanvatiaFileType, with its section foreign key, name, description and
 * required flag, by overriding the CEntityBase hooks that build SQL text, read a row, assign a new
 * ID and reset values. The related section and the file list are loaded lazily and cached. While a
 * section object is held, this entity subscribes to its load, save and delete events, so the
 * stored foreign key follows that object's ID. Every subscription is removed when the object is
 * replaced or cleared.
 */
using System;
using System.Data;


namespace IXLEVEX
{
    public class CLanvatiaFileType : CEntityBase
    {
        /// <summary>
        /// Cached section object; its events are wired to this entity only while it is held here.
        /// </summary>
        private CLanvatiaFileTypeSection m_objLanvatiaFileTypeSection;
        private CLanvatiaFileList m_objLanvatiaFiles;

        public CLanvatiaFileTypeSection LanvatiaFileTypeSection
        {
            get
            {
                // The section is rebuilt when none is cached or when the stored foreign key has
                // changed. For example, after LanvatiaFileTypeSectionID is set from 3 to 5, the
                // next read builds section 5.
                if (m_objLanvatiaFileTypeSection == null || m_objLanvatiaFileTypeSection.LanvatiaFileTypeSectionID != LanvatiaFileTypeSectionID)
                {
                    // Unhooks the old object before replacing it, so its later events no longer
                    // write into this entity's foreign key.
                    if (m_objLanvatiaFileTypeSection != null)
                    {
                        m_objLanvatiaFileTypeSection.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                        m_objLanvatiaFileTypeSection.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                        m_objLanvatiaFileTypeSection.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseDeleted);
                    }
                    // A key of 0 or less yields a new, unsaved section rather than a load.
                    if (LanvatiaFileTypeSectionID > 0)
                    {
                        m_objLanvatiaFileTypeSection = new CLanvatiaFileTypeSection(LanvatiaFileTypeSectionID);
                    }
                    else
                    {
                        m_objLanvatiaFileTypeSection = new CLanvatiaFileTypeSection();
                    }
                    m_objLanvatiaFileTypeSection.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                    m_objLanvatiaFileTypeSection.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                    m_objLanvatiaFileTypeSection.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseDeleted);
                }
                return m_objLanvatiaFileTypeSection;
            }
            set
            {
                if (m_objLanvatiaFileTypeSection != null)
                {
                    m_objLanvatiaFileTypeSection.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                    m_objLanvatiaFileTypeSection.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                    m_objLanvatiaFileTypeSection.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseDeleted);
                }
                // The key is taken from the assigned object, or set to 0 for null, and the entity
                // is marked as changed.
                m_intLanvatiaFileTypeSectionID = value != null ? value.LanvatiaFileTypeSectionID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaFileTypeSection = value;
                if (value != null)
                {
                    m_objLanvatiaFileTypeSection.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                    m_objLanvatiaFileTypeSection.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                    m_objLanvatiaFileTypeSection.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseDeleted);
                }
            }
        }

        public CLanvatiaFileList LanvatiaFiles
        {
            get
            {
                if (m_objLanvatiaFiles == null)
                {
                    // Loaded once for the current LanvatiaFileTypeID. It is not reloaded if that
                    // ID changes later, for example when an ID is assigned on insert.
                    m_objLanvatiaFiles = new CLanvatiaFileList(CLanvatiaFileList.FilterBy.LanvatiaFileType, this.LanvatiaFileTypeID);
                }
                return m_objLanvatiaFiles;
            }
            set
            {
                m_objLanvatiaFiles = value;
            }
        }

        /// <summary>
        /// Event handlers are removed before the reference is dropped, so a discarded section
        /// cannot reset the key; InitializeValues calls this method.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLanvatiaFileTypeSection != null)
            {
                m_objLanvatiaFileTypeSection.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                m_objLanvatiaFileTypeSection.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseCommit);
                m_objLanvatiaFileTypeSection.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFileTypeSection_DatabaseDeleted);
                m_objLanvatiaFileTypeSection = null;
            }
            m_objLanvatiaFiles = null;
            base.ClearObjects();
        }

        /// <summary>
        /// Saves the section only if one has been loaded or assigned; the DatabaseSaved handler
        /// then copies its ID into the foreign key.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaFileTypeSection != null)
            {
                m_objLanvatiaFileTypeSection.Save();
            }
        }

        /// <summary>
        /// Reads the ID from the cached field rather than from the sender, and marks the entity as
        /// changed so the new key is written.
        /// </summary>
        private void m_objLanvatiaFileTypeSection_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaFileTypeSectionID = m_objLanvatiaFileTypeSection.LanvatiaFileTypeSectionID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Setting the key to 0 leaves GetForeignKeyString to decide what insert and update write
        /// for the removed section.
        /// </summary>
        private void m_objLanvatiaFileTypeSection_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaFileTypeSectionID = 0;
            FnValuesUpdated = true;
        }


        #region Fields
        /// <summary>
        /// Contains None plus one value for each mapped column.
        /// </summary>
        public enum Fields
        {
            None,
            LanvatiaFileTypeID,
            LanvatiaFileTypeSectionID,
            Name,
            Description,
            IsRequired
        }

        private int m_intLanvatiaFileTypeID;
        private int m_intLanvatiaFileTypeSectionID;
        private string m_strName;
        private string m_strDescription;
        private bool m_blnIsRequired;

        /// <summary>
        /// Read-only; the value is set only by the ID constructor, LoadFromDataTable and CanInsert.
        /// </summary>
        public int LanvatiaFileTypeID
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_intLanvatiaFileTypeID;
            }
        }

        public int LanvatiaFileTypeSectionID
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_intLanvatiaFileTypeSectionID;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                m_intLanvatiaFileTypeSectionID = value;
                FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// The stored text is whatever was assigned or loaded; reads return ENCD.Decode of it, and
        /// insert and update write ENCD.Encode of it.
        /// </summary>
        public string Name
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return ENCD.Decode(m_strName);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                m_strName = value;
                FnValuesUpdated = true;
            }
        }

        public string Description
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return ENCD.Decode(m_strDescription);
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                m_strDescription = value;
                FnValuesUpdated = true;
            }
        }

        public bool IsRequired
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return m_blnIsRequired;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                m_blnIsRequired = value;
                FnValuesUpdated = true;
            }
        }

        #endregion

        #region NotMapped
        #endregion

        #region property
        #endregion


        #region Constructor
        /// <summary>
        /// Creates an entity with ID 0, which CanInsert replaces with the next available ID.
        /// </summary>
        public CLanvatiaFileType() //For insert
             : base()
        {
        }

        /// <summary>
        /// The ID is set before Load so that QueryForLoad selects the right row.
        /// </summary>
        public CLanvatiaFileType(int intLanvatiaFileTypeID)
            : this()
        {
            this.m_intLanvatiaFileTypeID = intLanvatiaFileTypeID;

            this.Load();
        }
        #endregion

        #region CEntityBase Members
        /// <summary>
        /// Resets every column except the ID and drops the cached section and file list through
        /// ClearObjects.
        /// </summary>
        protected override void InitializeValues()
        {
            m_intLanvatiaFileTypeSectionID = 0;
            m_strName = "";
            m_strDescription = "";
            m_blnIsRequired = false;
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Keeps an existing ID and assigns one only when the ID is 0; the insert is refused if
        /// GetNextAvailableID yields 0 or less.
        /// </summary>
        protected override bool CanInsert()
        {
            if (LanvatiaFileTypeID == 0)
            {
                m_intLanvatiaFileTypeID = m_objAccess.GetNextAvailableID("tblLanvatiaFileType");
            }
            return (LanvatiaFileTypeID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Null cells fall back to 0, "" or false. The int and string casts require cells of
            // exactly those types, while IsRequired goes through Convert.ToBoolean.
            m_intLanvatiaFileTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileTypeID") ?? (int)0);
            m_intLanvatiaFileTypeSectionID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileTypeSectionID") ?? (int)0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_blnIsRequired = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsRequired") ?? false);
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [LanvatiaFileTypeID] FROM tblLanvatiaFileType WHERE ([LanvatiaFileTypeID] = " + LanvatiaFileTypeID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLanvatiaFileType WHERE ([LanvatiaFileTypeID] = " + LanvatiaFileTypeID + ")";
        }

        protected override string QueryForInsert()
        {
            // The section key is written through GetForeignKeyString and the flag through
            // GetBooleanString; the text columns are written through ENCD.Encode inside quotes.
            return "INSERT INTO tblLanvatiaFileType (" +
"[LanvatiaFileTypeID], " +
"[LanvatiaFileTypeSectionID], " +
"[Name], " +
"[Description], " +
"[IsRequired]" +
") VALUES (" +
m_intLanvatiaFileTypeID + ", " +
m_objAccess.GetForeignKeyString(m_intLanvatiaFileTypeSectionID) + ", " +
"'" + ENCD.Encode(m_strName) + "', " +
"'" + ENCD.Encode(m_strDescription) + "', " +
CAccess.GetBooleanString(m_blnIsRequired) +
")";
        }

        /// <summary>
        /// The ID appears only in the WHERE clause, so an update never changes it.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "UPDATE tblLanvatiaFileType SET " +
"[LanvatiaFileTypeSectionID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaFileTypeSectionID) + ", " +
"[Name] = '" + ENCD.Encode(m_strName) + "', " +
"[Description] = '" + ENCD.Encode(m_strDescription) + "', " +
"[IsRequired] = " + CAccess.GetBooleanString(m_blnIsRequired) + " " +
"WHERE ([LanvatiaFileTypeID] = " + LanvatiaFileTypeID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblLanvatiaFileType WHERE ([LanvatiaFileTypeID] = " + LanvatiaFileTypeID + ")";
        }

        #endregion

        /// <summary>
        /// Returns the decoded Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
