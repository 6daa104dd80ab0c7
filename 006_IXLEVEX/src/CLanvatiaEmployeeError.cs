/*
 * Maps one row of tblLanvatiaEmployeeError onto the CEntityBase persistence cycle. The row is
 * keyed by LanvatiaEmployeeErrorID and holds the employee and error type it refers to, an
 * ErrorDate and an IsLocked flag. The integer foreign keys are the stored state: the INSERT and
 * UPDATE builders write them. The LanvatiaEmployee and ErrorType properties build objects from
 * those keys on demand and rebuild them whenever the integer and the cached object's ID differ.
 * Event handlers on those objects copy the object's ID back after a load or save and set it to 0
 * after a delete. The primary key has no setter; it comes from the constructor, from row loading,
 * or from GetNextAvailableID in CanInsert while it is still 0.
 */
#region Imports
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
#endregion

namespace IXLEVEX
{
    /// <summary>
    /// This class is the entity class for tblLanvatiaEmployeeError
    /// </summary>
    public class CLanvatiaEmployeeError:CEntityBase
    {
        #region Fields
        #region Private fields
        /// <summary>
        /// LanvatiaEmployee object
        /// </summary>
        private CLanvatiaEmployee  m_objLanvatiaEmployee = null;
        /// <summary>
        /// ErrorType object
        /// </summary>
        private CErrorType  m_objErrorType = null;
        /// <summary>
        /// System Data Member (No Category) [LanvatiaEmployeeErrorID]
        /// </summary>
        private int    m_intLanvatiaEmployeeErrorID;
        /// <summary>
        /// System Data Member (No Category) [LanvatiaEmployeeID]
        /// </summary>
        private int    m_intLanvatiaEmployeeID;
        /// <summary>
        /// System Data Member (No Category) [ErrorTypeID]
        /// </summary>
        private int    m_intErrorTypeID;
        /// <summary>
        /// System Data Member (No Category) [ErrorDate]
        /// </summary>
        private DateTime m_dtErrorDate;
        /// <summary>
        /// System Data Member (No Category) [IsLocked]
        /// </summary>
        private bool   m_blnIsLocked;
        #endregion Private fields
        #endregion 
        /// <summary>
        /// LanvatiaEmployee property
        /// </summary>
        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
                // Rebuilds the cached employee when it is missing or when LanvatiaEmployeeID was
                // changed directly and no longer matches the cached object's ID.
                if (m_objLanvatiaEmployee == null || m_objLanvatiaEmployee .LanvatiaEmployeeID != LanvatiaEmployeeID)
                {
                    // The old employee's handlers are removed before it is replaced, so it can no
                    // longer write into m_intLanvatiaEmployeeID. Removing a new delegate instance
                    // works because delegates wrapping the same method and target compare equal.
                    if (m_objLanvatiaEmployee  != null)
                    {
                        m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                        m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                        m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                    }
                    // Example: with employee 5 cached, setting LanvatiaEmployeeID to 7 makes the
                    // check above see 5 != 7, and this branch builds new CLanvatiaEmployee(7). An
                    // ID of 0 or less uses the parameterless constructor instead.
                    if (LanvatiaEmployeeID > 0)
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                    }
                    else
                    {
                        m_objLanvatiaEmployee = new CLanvatiaEmployee();
                    }

                    // Once subscribed, a later load or save of this employee copies its
                    // LanvatiaEmployeeID into this error, and its deletion resets that key to 0.
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);     
					m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);     
					m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);     
                }
                return m_objLanvatiaEmployee ;
            }
            set
            {
                // Assignment detaches the previous employee, stores the new key (0 for null,
                // otherwise the value's current LanvatiaEmployeeID), caches the value and
                // subscribes to it. A null value leaves nothing cached, so the next read builds an
                // object from key 0.
                if (m_objLanvatiaEmployee  != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }

                m_intLanvatiaEmployeeID = value == null ? 0 : value.LanvatiaEmployeeID;
                FnValuesUpdated = true;
                m_objLanvatiaEmployee  = value;

                if (value != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);     
					m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);     
				    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);     
                }
            }
        }
        /// <summary>
        /// ErrorType property
        /// </summary>
        public CErrorType ErrorType
        {
            get
            {
                // Same cache-and-reload rule as LanvatiaEmployee, keyed on ErrorTypeID.
                if (m_objErrorType == null || m_objErrorType .ErrorTypeID != ErrorTypeID)
                {
                    if (m_objErrorType  != null)
                    {
                        m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                        m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                        m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                    }
                    
                    // An ErrorTypeID of 0 or less gives a default-constructed CErrorType; a
                    // positive ID builds the type from that ID.
                    if (ErrorTypeID > 0)
                    {
                        m_objErrorType = new CErrorType(ErrorTypeID);
                    }
                    else
                    {
                        m_objErrorType = new CErrorType();
                    }

                    m_objErrorType.DatabaseLoaded += new EntityEventHandler(m_objErrorType_DatabaseCommit);     
					m_objErrorType.DatabaseSaved += new EntityEventHandler(m_objErrorType_DatabaseCommit);     
					m_objErrorType.DatabaseDeleted += new EntityEventHandler(m_objErrorType_DatabaseDeleted);     
                }
                return m_objErrorType ;
            }
            set
            {
                // Same steps as the LanvatiaEmployee setter, applied to ErrorTypeID and its cached
                // CErrorType.
                if (m_objErrorType  != null)
                {
                    m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                    m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                    m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                }

                m_intErrorTypeID = value == null ? 0 : value.ErrorTypeID;
                FnValuesUpdated = true;
                m_objErrorType  = value;

                if (value != null)
                {
                    m_objErrorType.DatabaseLoaded += new EntityEventHandler(m_objErrorType_DatabaseCommit);     
					m_objErrorType.DatabaseSaved += new EntityEventHandler(m_objErrorType_DatabaseCommit);     
				    m_objErrorType.DatabaseDeleted += new EntityEventHandler(m_objErrorType_DatabaseDeleted);     
                }
            }
        }
		/// <summary>
		/// Clear all objects to null
		/// </summary>
		public override void ClearObjects()
		{
            // Each cached object is unsubscribed before its reference is dropped, so later events
            // from it cannot change this error's foreign keys. The integer keys stay as they are,
            // and the getters rebuild objects from them on demand.
            if (m_objLanvatiaEmployee  != null)
            {
                m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                m_objLanvatiaEmployee = null;
            }

            if (m_objErrorType  != null)
            {
                m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                m_objErrorType = null;
            }

            base.ClearObjects();
		}
		/// <summary>
		/// Save foreign keys really
		/// </summary>
		public override void SaveForeign()
		{
            // Saves only objects already cached through the properties. Keys set as plain integers
            // through LanvatiaEmployeeID or ErrorTypeID have no object here. The employee is saved
            // before the error type.
            if (m_objLanvatiaEmployee  != null)
            {
                m_objLanvatiaEmployee.Save();
            }
            
            if (m_objErrorType  != null)
            {
                m_objErrorType.Save();
            }
           
		}
        #region Property Events
        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            // Runs on DatabaseLoaded and DatabaseSaved of the cached employee and reads
            // m_objLanvatiaEmployee, so an ID that employee holds after a load or save ends up in
            // this row's foreign key.
            m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            // CanInsert here checks only the primary key, so a foreign key of 0 left by this
            // handler does not block an insert; the value is written through GetForeignKeyString
            // like any other.
            m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }
        private void m_objErrorType_DatabaseCommit(object sender, EventArgs e)
        {
            // Mirrors the employee handler for the cached error type's ErrorTypeID.
            m_intErrorTypeID = m_objErrorType.ErrorTypeID;
            FnValuesUpdated = true;
        }

        private void m_objErrorType_DatabaseDeleted(object sender, EventArgs e)
        {
            // Resets only the error type key; the employee key and the other columns keep their
            // values.
            m_intErrorTypeID = 0;
            FnValuesUpdated = true;
        }
        #endregion
        #region Properties
        /// <summary>
        /// LanvatiaEmployeeErrorID property
        /// </summary>
        [DebuggerNonUserCode()]
        public int LanvatiaEmployeeErrorID
        { 
            get 
            {
                // There is no setter; the value is set by the ID constructor, by
                // LoadFromDataTable, or by CanInsert when it is still 0.
                return m_intLanvatiaEmployeeErrorID;
            }
        }
        /// <summary>
        /// LanvatiaEmployeeID property
        /// </summary>
        [DebuggerNonUserCode()]
        public int LanvatiaEmployeeID
        { 
            get 
            {
                return m_intLanvatiaEmployeeID;
            }
            set 
            {
                // Changing the integer leaves the cached employee in place; the LanvatiaEmployee
                // getter notices the mismatch on its next call and rebuilds the object.
                m_intLanvatiaEmployeeID = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// ErrorTypeID property
        /// </summary>
        [DebuggerNonUserCode()]
        public int ErrorTypeID
        { 
            get 
            {
                return m_intErrorTypeID;
            }
            set 
            {
                // As with LanvatiaEmployeeID, the cached CErrorType is replaced only when the
                // ErrorType getter next runs and sees the IDs differ.
                m_intErrorTypeID = value;
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// ErrorDate property
        /// </summary>
        [DebuggerNonUserCode()]
        public DateTime ErrorDate
        {
            get
            {
                // Values set through this property are stored after passing through
                // GetValidDateTime. Values from LoadFromDataTable are stored raw and pass through
                // it only when read here.
                return m_objAccess.GetValidDateTime(m_dtErrorDate); 
            }
            set 
            {
                m_dtErrorDate = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }
        /// <summary>
        /// IsLocked property
        /// </summary>
        [DebuggerNonUserCode()]
        public bool IsLocked
        { 
            get 
            {
                return m_blnIsLocked;
            }
            set 
            {
                m_blnIsLocked = value;
                FnValuesUpdated = true;
            }
        }
        #endregion
        /// <summary>
        /// Default class constructor
        /// </summary>
        public CLanvatiaEmployeeError()
        {
            
        }
        /// <summary>
        /// Alternate class constructor using Int32 ID parameters
        /// </summary>
        public CLanvatiaEmployeeError(int intLanvatiaEmployeeErrorID)
        {
            // The ID is stored before Load() runs, so QueryForLoad and QueryForCheckExists already
            // name it; for example, ID 31 gives WHERE ([LanvatiaEmployeeErrorID] = 31).
            m_intLanvatiaEmployeeErrorID = intLanvatiaEmployeeErrorID;
            Load();
        }
        #region Methods
        #region Protected methods
        /// <summary>
        /// Method to initialize values for tblLanvatiaEmployeeError
        /// </summary>
        protected override void InitializeValues()
        {
            // Resets every column except the primary key, which keeps its value. The date resets
            // to zero ticks, the same fallback LoadFromDataTable uses for a null cell.
            m_intLanvatiaEmployeeID = 0;
            m_intErrorTypeID = 0;
            m_dtErrorDate = new DateTime(0);
            m_blnIsLocked = false;
            FnValuesUpdated = true;
            // Also drops the cached employee and error type, so the getters rebuild them from the
            // zeroed keys.
            ClearObjects();
        }
        /// <summary>
        /// Method to check if can insert
        /// </summary>
        protected override bool CanInsert()
        {
            // Check primary key for auto number
            if (LanvatiaEmployeeErrorID == 0)
            {
                // An ID of 0 marks a new record, so the next ID is taken from the table before the
                // insert. A nonzero ID is kept as it is, including a negative one.
                m_intLanvatiaEmployeeErrorID = m_objAccess.GetNextAvailableID("tblLanvatiaEmployeeError");
            }

            // The insert is refused if GetNextAvailableID gave 0 or less, or if the ID was already
            // negative.
            return LanvatiaEmployeeErrorID > 0;
        }
        /// <summary>
        /// Method to load object from row
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, Int32 intIndex)
        {
            // Each cell has a null fallback: 0 for the IDs, zero ticks for ErrorDate and false for
            // IsLocked. The IDs and the date are unboxed by cast and must be exactly Int32 and
            // DateTime, while Convert.ToBoolean also accepts numeric cells such as 1 or 0.
            m_intLanvatiaEmployeeErrorID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource,intIndex,"LanvatiaEmployeeErrorID") ?? 0);
            m_intLanvatiaEmployeeID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource,intIndex,"LanvatiaEmployeeID") ?? 0);
            m_intErrorTypeID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource,intIndex,"ErrorTypeID") ?? 0);
            m_dtErrorDate = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource,intIndex,"ErrorDate") ?? new DateTime(0));
            m_blnIsLocked = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource,intIndex,"IsLocked") ?? false);
        }
        /// <summary>
        /// Method to generate the query for check duplicate
        /// </summary>
        protected override string QueryForCheckExists()
        {
            // Primary key
            return "SELECT [LanvatiaEmployeeErrorID] FROM tblLanvatiaEmployeeError " + 
                "WHERE ([LanvatiaEmployeeErrorID] = " + LanvatiaEmployeeErrorID + ")";
        }
        /// <summary>
        /// Method to generate the load query
        /// </summary>
        protected override string QueryForLoad()
        {
            // Selects the single row whose primary key equals LanvatiaEmployeeErrorID; the integer
            // key is written straight into the query text.
            return "SELECT * FROM tblLanvatiaEmployeeError " + 
                "WHERE ([LanvatiaEmployeeErrorID] = " + LanvatiaEmployeeErrorID + ")";
        }
        /// <summary>
        /// Method to generate the query for INSERT
        /// </summary>
        protected override string QueryForInsert()
        {
            // The VALUES list follows the column list: ID, employee, error type, quoted date, then
            // flag. The foreign keys go through GetForeignKeyString and the flag through
            // CAccess.GetBooleanString instead of plain integer text.
            return "INSERT INTO tblLanvatiaEmployeeError " + 
                "([LanvatiaEmployeeErrorID], [LanvatiaEmployeeID], [ErrorTypeID], [ErrorDate], [IsLocked]) " + 
                "VALUES (" + 
                m_intLanvatiaEmployeeErrorID + ", " + 
                m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", " + 
                m_objAccess.GetForeignKeyString(m_intErrorTypeID) + ", " + 
                "'" + m_objAccess.GetValidDateTimeString(m_dtErrorDate) + "', " + 
                CAccess.GetBooleanString(m_blnIsLocked) + ")";
        }
        /// <summary>
        /// Method to generate the query for UPDATE
        /// </summary>
        protected override string QueryForUpdate()
        {
            // Sets every non-key column from the private fields and keys the WHERE on
            // LanvatiaEmployeeErrorID, so an update never changes the primary key itself.
            return "UPDATE tblLanvatiaEmployeeError SET " + 
                "[LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", " + 
                "[ErrorTypeID] = " + m_objAccess.GetForeignKeyString(m_intErrorTypeID) + ", " + 
                "[ErrorDate] = '" + m_objAccess.GetValidDateTimeString(m_dtErrorDate) + "', " + 
                "[IsLocked] = " + CAccess.GetBooleanString(m_blnIsLocked) + " " + 
                "WHERE ([LanvatiaEmployeeErrorID] = " + LanvatiaEmployeeErrorID + ")";
        }
        /// <summary>
        /// Method to generate the query for DELETE
        /// </summary>
        protected override string QueryForDelete()
        {
            // Deletes by primary key only; the referenced employee and error type rows are left
            // alone.
            return "DELETE FROM tblLanvatiaEmployeeError " + 
                "WHERE ([LanvatiaEmployeeErrorID] = " + LanvatiaEmployeeErrorID + ")";
        }
        #endregion
		#region Public mehtods
		/// <summary>
		/// List of all field's name
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// Null option
			/// </summary>
			None,
			/// <summary>
			/// System Data Member (No Category) [LanvatiaEmployeeErrorID]
			/// </summary>
			LanvatiaEmployeeErrorID,
			/// <summary>
			/// System Data Member (No Category) [LanvatiaEmployeeID]
			/// </summary>
			LanvatiaEmployeeID,
			/// <summary>
			/// System Data Member (No Category) [ErrorTypeID]
			/// </summary>
			ErrorTypeID,
			/// <summary>
			/// System Data Member (No Category) [ErrorDate]
			/// </summary>
			ErrorDate,
			/// <summary>
			/// System Data Member (No Category) [IsLocked]
			/// </summary>
			IsLocked
		}
		#endregion
		#endregion
    }//end of class
}
