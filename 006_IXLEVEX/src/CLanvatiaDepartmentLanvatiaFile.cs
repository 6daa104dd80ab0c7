/*
 * Maps one row of tblLanvatiaDepartmentLanvatiaFile, a link table whose only columns are
 * LanvatiaDepartmentID and LanvatiaFileID, which together form its key. The two-ID constructor
 * sets that pair and calls Load. Otherwise the pair changes only through the LanvatiaDepartment
 * and LanvatiaFile setters, the related objects' load, save and delete events, or
 * LoadFromDataTable. Each related entity is built on first read from its ID and kept while the IDs
 * match, with handlers attached so its ID flows back into this row's key. The Query* overrides
 * build the SQL for the CEntityBase base class from the current pair.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CLanvatiaDepartmentLanvatiaFile : CEntityBase
    {
        /// <summary>
        /// None is 0, and the two key columns are numbered 1 and 2.
        /// </summary>
        public enum Fields
        {
            None = 0,LanvatiaDepartmentID = 1, LanvatiaFileID = 2
        }
        /// <summary>
        /// Cached department whose events write into m_intLanvatiaDepartmentID, which is half of
        /// this row's key.
        /// </summary>
        private CLanvatiaDepartment m_objLanvatiaDepartment; 
        public CLanvatiaDepartment LanvatiaDepartment
        {
            get
            {
                // Rebuilt when missing or when its ID differs from LanvatiaDepartmentID. A
                // positive ID loads that department, and any other value gives an empty one.
                if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != LanvatiaDepartmentID)
                {
                    // Old handlers are removed first so a replaced department can no longer change
                    // this key.
                    if (m_objLanvatiaDepartment != null)
                    {
                        m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                        m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                        m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                    }
                    if (LanvatiaDepartmentID > 0)
                    {
                        m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
                    }
                    else
                    {
                        m_objLanvatiaDepartment = new CLanvatiaDepartment();
                    }
                    m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }
                return m_objLanvatiaDepartment;
            }
            set
            {
                if (m_objLanvatiaDepartment != null)
                {
                    m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }
                // Assigning a department changes the key itself: a department with ID 4 makes the
                // row point at department 4. Null sets the key to 0, after which CanInsert returns
                // false.
                m_intLanvatiaDepartmentID = value != null ? value.LanvatiaDepartmentID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaDepartment = value;
                if (value != null)
                {
                    m_objLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                    m_objLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }
            }
        }
        /// <summary>
        /// Cached file, handled the same way as the department but feeding m_intLanvatiaFileID.
        /// </summary>
        private CLanvatiaFile m_objLanvatiaFile; 
        public CLanvatiaFile LanvatiaFile
        {
            get
            {
                // Rebuilt when missing or when its ID no longer equals LanvatiaFileID.
                if (m_objLanvatiaFile == null || m_objLanvatiaFile.LanvatiaFileID != LanvatiaFileID)
                {
                    if (m_objLanvatiaFile != null)
                    {
                        m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                        m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                        m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                    }
                    if (LanvatiaFileID > 0)
                    {
                        m_objLanvatiaFile = new CLanvatiaFile(LanvatiaFileID);
                    }
                    else
                    {
                        m_objLanvatiaFile = new CLanvatiaFile();
                    }
                    m_objLanvatiaFile.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }
                return m_objLanvatiaFile;
            }
            set
            {
                if (m_objLanvatiaFile != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }
                // Null gives file key 0. Because QueryForDelete uses the current pair, a later
                // delete targets the newly assigned file, not the one that was loaded.
                m_intLanvatiaFileID = value != null ? value.LanvatiaFileID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaFile = value;
                if (value != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Detaches both sets of handlers before dropping the objects, so neither discarded entity
        /// can update the key. The key pair itself is left unchanged.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLanvatiaDepartment != null)
            {
                m_objLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                m_objLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
                m_objLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                m_objLanvatiaDepartment = null;
            }
            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                m_objLanvatiaFile = null;
            }
            base.ClearObjects();
        }

        /// <summary>
        /// Saves whichever related objects have already been built or assigned, the department
        /// first and then the file.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaDepartment != null)
            {
                m_objLanvatiaDepartment.Save();
            }
            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.Save();
            }
        }
        /// <summary>
        /// Copies the department's current ID into the key when it loads or saves.
        /// </summary>
        private void m_objLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID; FnValuesUpdated = true;
        }
        /// <summary>
        /// A deleted department sets its half of the key to 0.
        /// </summary>
        private void m_objLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaDepartmentID = 0; FnValuesUpdated = true;
        }
        /// <summary>
        /// Copies the file's current ID into the key when it loads or saves.
        /// </summary>
        private void m_objLanvatiaFile_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = m_objLanvatiaFile.LanvatiaFileID; FnValuesUpdated = true;
        }
        /// <summary>
        /// A deleted file sets its half of the key to 0.
        /// </summary>
        private void m_objLanvatiaFile_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = 0; FnValuesUpdated = true;
        }

        /// <summary>
        /// There is no public setter, so callers change this half of the key only through
        /// LanvatiaDepartment.
        /// </summary>
        private int m_intLanvatiaDepartmentID; 
        public int LanvatiaDepartmentID
        {
            get { return m_intLanvatiaDepartmentID; }
        }

        private int m_intLanvatiaFileID; 
        public int LanvatiaFileID
        {
            get { return m_intLanvatiaFileID; }
        }

        /// <summary>
        /// Leaves both keys at 0, so the row can be inserted only after both related objects are
        /// supplied.
        /// </summary>
        public CLanvatiaDepartmentLanvatiaFile()
		{

		}
        /// <summary>
        /// Both halves of the key must be set before Load, which selects the row by the pair.
        /// </summary>
        public CLanvatiaDepartmentLanvatiaFile(int intLanvatiaDepartmentID, int intLanvatiaFileID)
		{
			m_intLanvatiaDepartmentID = intLanvatiaDepartmentID; m_intLanvatiaFileID = intLanvatiaFileID; 

			Load();
		}
		/// <summary>
		/// Only sets FnValuesUpdated and clears cached objects. No field is reset, so the key pair
		/// survives.
		/// </summary>
		protected override void InitializeValues()
		{
			FnValuesUpdated = true; ClearObjects();
		}
		/// <summary>
		/// No ID is generated here, so both IDs must already be positive. Department 4 with file 9
		/// may insert, but department 4 with file 0 may not.
		/// </summary>
		protected override bool CanInsert()
		{
			return ((LanvatiaDepartmentID > 0) && (LanvatiaFileID > 0));
		}
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Null cells become 0. Non-null cells are unboxed directly and so must hold int
			// values.
			m_intLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") == null ? 0 : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID"));
			m_intLanvatiaFileID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID") == null ? 0 : m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID"));

		}
		protected override string QueryForCheckExists()
		{
            return "SELECT [LanvatiaDepartmentID], [LanvatiaFileID] FROM tblLanvatiaDepartmentLanvatiaFile WHERE ([LanvatiaDepartmentID] = " + LanvatiaDepartmentID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
		}
		protected override string QueryForLoad()
		{
            return "SELECT * FROM tblLanvatiaDepartmentLanvatiaFile WHERE ([LanvatiaDepartmentID] = " + LanvatiaDepartmentID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
		}
		protected override string QueryForInsert()
		{
            // Writes exactly the two key columns, since the table has no others.
            return "INSERT INTO tblLanvatiaDepartmentLanvatiaFile ([LanvatiaDepartmentID], [LanvatiaFileID]) VALUES (" + m_intLanvatiaDepartmentID + ", " + m_intLanvatiaFileID + ")";
		}
		/// <summary>
		/// The row has no columns outside its key, so there is nothing to update and an empty
		/// string is returned.
		/// </summary>
		protected override string QueryForUpdate()
		{
            return "";
		}
		protected override string QueryForDelete()
		{
            // Deletes by the current pair, removing only the link between those two IDs.
            return "DELETE FROM tblLanvatiaDepartmentLanvatiaFile WHERE ([LanvatiaDepartmentID] = " + LanvatiaDepartmentID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
		}
    }

}
