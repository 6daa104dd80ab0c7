/*
 * Represents one row of tblLanvatiaFileTypeSection, holding a key and a description, and supplies
 * the SQL text for CEntityBase's check, load, insert, update and delete overrides. The child
 * CLanvatiaFileTypeList is created on the first access to LanvatiaFileTypes, filtered by this
 * section's ID. ClearObjects discards that list, so the next access queries it again.
 */
using System.Data;

namespace IXLEVEX
{
    /// <summary>
    /// Entity for one row of tblLanvatiaFileTypeSection; a section groups file types, which are
    /// reachable through LanvatiaFileTypes.
    /// </summary>
    public class CLanvatiaFileTypeSection : CEntityBase
    {
        private CLanvatiaFileTypeList m_objLanvatiaFileTypes;

        // Must have for reference to child
        public CLanvatiaFileTypeList LanvatiaFileTypes
        {
            get
            {
                // The list is built with the ID current at first access; if the ID changes later,
                // the old list stays cached until ClearObjects runs.
                if (m_objLanvatiaFileTypes == null)
                {
                    m_objLanvatiaFileTypes = new CLanvatiaFileTypeList(CLanvatiaFileTypeList.FilterBy.LanvatiaFileTypeSection, LanvatiaFileTypeSectionID);
                }

                return m_objLanvatiaFileTypes;
            }
            set
            {
                m_objLanvatiaFileTypes = value;
            }
        }

        public override void ClearObjects()
        {
            m_objLanvatiaFileTypes = null;
            base.ClearObjects();
        }

        #region Fields and Enums

        public enum Fields
        {
            None,
            LanvatiaFileTypeSectionID,
            Description
        }

        private int m_intLanvatiaFileTypeSectionID;
        private string m_strDescription;

        public int LanvatiaFileTypeSectionID
        {
            get
            {
                return m_intLanvatiaFileTypeSectionID;
            }
        }

        public string Description
        {
            get
            {
                // The getter decodes the stored text, while the setter stores the value unchanged;
                // the insert and update queries encode it when building SQL.
                return ENCD.Decode(m_strDescription);
            }
            set
            {
                m_strDescription = value;
                FnValuesUpdated = true;
            }
        }

        #endregion

        #region Constructor

        public CLanvatiaFileTypeSection()
        {
        }

        /// <summary>
        /// The key is set before Load because QueryForLoad builds its WHERE clause from it.
        /// </summary>
        public CLanvatiaFileTypeSection(int intLanvatiaFileTypeSectionID)
        {
            m_intLanvatiaFileTypeSectionID = intLanvatiaFileTypeSectionID;
            Load();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets the description, flags the values as changed and drops the cached child list; the
        /// key is left as it is.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strDescription = "";
            FnValuesUpdated = true;
            ClearObjects();
        }

        // Checks to see whether this record can be inserted
        protected override bool CanInsert()
        {
            // A new record with ID 0 takes the next available ID for the table. The insert is
            // refused if that ID is still not positive.
            if (LanvatiaFileTypeSectionID == 0)
            {
                m_intLanvatiaFileTypeSectionID = m_objAccess.GetNextAvailableID("tblLanvatiaFileTypeSection");
            }

            return (LanvatiaFileTypeSectionID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell becomes 0 for the key or an empty string for the description.
            m_intLanvatiaFileTypeSectionID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileTypeSectionID") ?? 0);
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [LanvatiaFileTypeSectionID] FROM tblLanvatiaFileTypeSection WHERE ([LanvatiaFileTypeSectionID] = " + LanvatiaFileTypeSectionID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLanvatiaFileTypeSection WHERE ([LanvatiaFileTypeSectionID] = " + LanvatiaFileTypeSectionID + ")";
        }

        protected override string QueryForInsert()
        {
            return "INSERT INTO tblLanvatiaFileTypeSection ([LanvatiaFileTypeSectionID], [Description]) VALUES (" + m_intLanvatiaFileTypeSectionID + ", '" + ENCD.Encode(m_strDescription) + "')";
        }

        protected override string QueryForUpdate()
        {
            return "UPDATE tblLanvatiaFileTypeSection SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([LanvatiaFileTypeSectionID] = " + LanvatiaFileTypeSectionID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblLanvatiaFileTypeSection WHERE ([LanvatiaFileTypeSectionID] = " + LanvatiaFileTypeSectionID + ")";
        }

        public override string ToString()
        {
            // Returns the decoded description, so the object shows as that text wherever it is
            // rendered as a string.
            return Description;
        }

        #endregion
    }
}
