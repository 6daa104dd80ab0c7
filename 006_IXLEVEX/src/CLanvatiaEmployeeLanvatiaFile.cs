/*
 * Represents one row linking an employee to a file, keyed by the two ids. The ids are the stored
 * values, and the LanvatiaEmployee and LanvatiaFile properties lazily load or replace the related
 * objects. Each related object's Loaded, Saved and Deleted events are handled here to copy its id
 * back, or reset it to 0, and to set FnValuesUpdated. The overrides give the SQL for this table,
 * built from the two ids, and map a result row back to them.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CLanvatiaEmployeeLanvatiaFile : CEntityBase
    {
        #region Fields

        /// <summary>
        /// The cached related objects follow the two id fields below. When an id changes, the
        /// matching getter rebuilds its object.
        /// </summary>
        CLanvatiaEmployee m_objLanvatiaEmployee;
        CLanvatiaFile m_objLanvatiaFile;
        int m_intLanvatiaEmployeeID;
        int m_intLanvatiaFileID;

        #endregion
        #region Objects

        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // Rebuilds the object when none is cached or when its id no longer equals the
                // stored id, for example after a load changed LanvatiaEmployeeID from 3 to 5.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
                {
                    // Detaches this link from the old object first, so that object's later events
                    // no longer rewrite this link's id.
                    if (m_objLanvatiaEmployee != null)
                    {
                        m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                        m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                        m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                    }
                    // An id of 0 or less has no row to load, so a blank employee is created
                    // instead.
                    if (LanvatiaEmployeeID > 0)
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(this.LanvatiaEmployeeID);
                    else
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();

                    // From here on, saving or loading the employee copies its id into this link,
                    // and deleting it resets the id to 0.
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
                return m_objLanvatiaEmployee;
            }
            set
            {
                // -= with a new delegate still removes the handler, because delegates compare
                // equal by target and method.
                if (m_objLanvatiaEmployee != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }

                // A null value clears the id to 0. Any assignment marks the link as changed.
                m_intLanvatiaEmployeeID = value != null ? value.LanvatiaEmployeeID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaEmployee = value;

                if (value != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Works the same way as LanvatiaEmployee, but for the file side of the link.
        /// </summary>
        public CLanvatiaFile LanvatiaFile
        {
            get
            {
                if (m_objLanvatiaFile == null || m_objLanvatiaFile.LanvatiaFileID != LanvatiaFileID)
                {
                    if (m_objLanvatiaFile != null)
                    {
                        m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                        m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                        m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                    }
                    if (LanvatiaFileID > 0)
                        m_objLanvatiaFile = new CLanvatiaFile(this.LanvatiaFileID);
                    else
                        m_objLanvatiaFile = new CLanvatiaFile();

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
        #endregion

        #region Fields
        /// <summary>
        /// All the fields of the class
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// None plus one entry for each stored column.
            /// </summary>
            None,
            LanvatiaEmployeeID,
            LanvatiaFileID
        }
        #endregion


        #region Constructor and Destructor

        public CLanvatiaEmployeeLanvatiaFile()
            : base()
        {

        }

        /// <summary>
        /// The ids must be set before Load because QueryForLoad builds its WHERE clause from them.
        /// </summary>
        public CLanvatiaEmployeeLanvatiaFile(int intLanvatiaEmployeeID, int intLanvatiaFileID)
        {
            this.m_intLanvatiaEmployeeID = intLanvatiaEmployeeID;
            this.m_intLanvatiaFileID = intLanvatiaFileID;
            this.Load();
        }

        #endregion


        #region Object Callbacks
        /// <summary>
        /// Detaches every handler before dropping the cached objects, so discarded objects cannot
        /// change this link's ids.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
            }
            m_objLanvatiaEmployee = null;

            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
            }
            m_objLanvatiaFile = null;

            base.ClearObjects();
        }
        #endregion


        #region Save

        /// <summary>
        /// Saves only related objects that were already created here. When a saved object raises
        /// DatabaseSaved, the commit handler copies its id into this link.
        /// </summary>
        public override void SaveForeign()
        {
            if (m_objLanvatiaEmployee != null)
                m_objLanvatiaEmployee.Save();
            if (m_objLanvatiaFile != null)
                m_objLanvatiaFile.Save();
        }

        /// <summary>
        /// Copies the employee's current id, which can be new after its first save.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// A deleted employee leaves id 0, which makes CanInsert false.
        /// </summary>
        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaFile_DatabaseCommit(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = m_objLanvatiaFile.LanvatiaFileID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaFile_DatabaseDeleted(object sender, EventArgs e)
        {
            m_intLanvatiaFileID = 0;
            FnValuesUpdated = true;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Read-only; it changes only through the LanvatiaEmployee setter, the event handlers or a
        /// load.
        /// </summary>
        public int LanvatiaEmployeeID
        {
            get { return m_intLanvatiaEmployeeID; }
        }
        public int LanvatiaFileID
        {
            get { return m_intLanvatiaFileID; }
        }

        #endregion

        #region Methods


        /// <summary>
        /// Marks the values as changed and drops the cached related objects with their handlers.
        /// </summary>
        protected override void InitializeValues()
        {
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Both sides must reference saved rows. For example, ids (3, 0) cannot be inserted.
        /// </summary>
        protected override bool CanInsert()
        {
            return this.LanvatiaEmployeeID > 0 && this.LanvatiaFileID > 0;
        }
        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
        {
            // A NULL or missing column comes back as null and becomes 0. The cast unboxes, so the
            // column must hold an int.
            m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
            m_intLanvatiaFileID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID") ?? 0);

        }


        protected override string QueryForCheckExists()
        {
            // Ids 3 and 7 give "WHERE ([LanvatiaEmployeeID] = 3) AND ([LanvatiaFileID] = 7)", the
            // same key that load and delete use.
            return "SELECT " +
"[LanvatiaEmployeeID], " +
"[LanvatiaFileID] " +
"FROM tblLanvatiaEmployeeLanvatiaFile " +
"WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }
        protected override string QueryForLoad()
        {
            return
"SELECT * " +
"FROM tblLanvatiaEmployeeLanvatiaFile " +
"WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }
        /// <summary>
        /// Inserts the two field values as they are. CanInsert requires both to be positive.
        /// </summary>
        protected override string QueryForInsert()
        {
            return
"INSERT INTO tblLanvatiaEmployeeLanvatiaFile"+
" ("+
"[LanvatiaEmployeeID], " +
"[LanvatiaFileID]" +
")"+
" VALUES "+
"("+
m_intLanvatiaEmployeeID + ", " +
m_intLanvatiaFileID +
")";
        }


        /// <summary>
        /// The two ids are all this class stores, and both identify the row, so there is no column
        /// to update.
        /// </summary>
        protected override string QueryForUpdate()
        {
            return "";
        }

        protected override string QueryForDelete()
        {
            return
"DELETE FROM tblLanvatiaEmployeeLanvatiaFile" +
" WHERE ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ") AND ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }
        #endregion
    }
}
