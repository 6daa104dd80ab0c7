using System;
using System.Data;

namespace IXLEVEX
{
    public abstract class CEntityBase
    {

        /// <summary>
        /// One CAccess per entity; every query of this object runs through it, so its row count and
        /// data table always reflect the most recent select.
        /// </summary>
        protected CAccess m_objAccess;
        protected CEncoder ENCD;

        private bool m_blnValuesUpdated;

        public bool FnValuesUpdated
        {
            get
            {
                return m_blnValuesUpdated;
            }
            protected set
            {
                m_blnValuesUpdated = value;
            }
        }

        public CEntityBase()
        {
            m_objAccess = new CAccess();
            ENCD = new CEncoder();
            // Poor man's constructor.  Because C# doesn't let us prefix constructors
            // as virtual, we have to write a child-class method-function-sub InitializeValues
            // and call it from the empty constructor provided in all entity classes.
            this.InitializeValues();
        }

        #region " Exists "
        private bool m_blnCheckedExists;
        private bool m_blnExistsInDb;

        protected bool FnCheckedExists
        {
            get
            {
                return m_blnCheckedExists;
            }
            set
            {
                m_blnCheckedExists = value;
            }
        }
        public bool FnExists
        {
            get
            {
                // If we don't know if the current object exists in the database, check it.
                if (!this.FnCheckedExists)
                {
                    this.FnCheckExists();
                }
                return m_blnExistsInDb;
            }
            protected set
            {
                // Any assignment also marks the check as done, so a value set by Load, Insert,
                // Update or Delete stops the getter from querying again.
                this.FnCheckedExists = true;
                m_blnExistsInDb = value;
            }
        }

        #endregion

        /// <summary> 
        /// Checks if the current values represent an existing database entry.
        /// Also updates the FnExists property.
        /// </summary> 
        /// <returns>Returns a Boolean value indicating whether or not a matching entry was found.</returns>
        public bool FnCheckExists()
        {
            // This shares the object's single CAccess, so the result set of any earlier select on
            // it is replaced.
            CAccess dbaEntity = m_objAccess;
            dbaEntity.ExecuteSelect(this.QueryForCheckExists());
            this.FnExists = (dbaEntity.RowCount > 0);
            return this.FnExists;
        }

        /// <summary> 
        /// Load() from the database using the current Primary Key values. 
        /// </summary> 
        /// <remarks> 
        /// Note:  Manually calling this method will reset any unsaved changes.  
        /// </remarks> 
        public void Reload()
        {
            this.Load();
        }

        #region " Events "
        /// <summary>
        /// Raised when information is about to be saved into the database.
        /// </summary>
        public event EntityCancelEventHandler DatabaseInserting;

        /// <summary>
        /// Raised when information has successfully been saved into the database.
        /// </summary>
        public event EntityEventHandler DatabaseInserted;

        /// <summary>
        /// Raised when information is about to be updated inside the database.
        /// </summary>
        public event EntityCancelEventHandler DatabaseUpdating;

        /// <summary>
        /// Raised when information has successfully been updated in the database.
        /// </summary>
        public event EntityEventHandler DatabaseUpdated;

        /// <summary>
        /// Raised when information is about to be deleted from the database.
        /// </summary>
        public event EntityCancelEventHandler DatabaseDeleting;

        /// <summary>
        /// Raised when information has successfully been deleted from the database.
        /// </summary>
        public event EntityEventHandler DatabaseDeleted;

        /// <summary>
        /// Raised when information is about to be populated from the database.
        /// </summary>
        public event EntityCancelEventHandler DatabaseLoading;

        /// <summary>
        /// Raised when information has been populated from the database.
        /// </summary>
        public event EntityEventHandler DatabaseLoaded;

        /// <summary>
        /// Raised when information is about to be saved into the database.
        /// </summary>
        public event EntityCancelEventHandler DatabaseSaving;

        /// <summary>
        /// Raised when information has successfully been saved into the database.
        /// </summary>
        public event EntityEventHandler DatabaseSaved;
        
        /// <summary>
        /// Raises the DatabaseInserting event.
        /// </summary>
        protected virtual void OnDatabaseInserting(System.ComponentModel.CancelEventArgs e)
        {
            if (DatabaseInserting != null)
                DatabaseInserting(this, e);
        }

        /// <summary>
        /// Raises the DatabaseInserted event.
        /// </summary>
        protected virtual void OnDatabaseInserted(EventArgs e)
        {
            if (DatabaseInserted != null)
                DatabaseInserted(this, e);
        }

        /// <summary>
        /// Raises the DatabaseUpdating event.
        /// </summary>
        protected virtual void OnDatabaseUpdating(System.ComponentModel.CancelEventArgs e)
        {
            if (DatabaseUpdating != null)
                DatabaseUpdating(this, e);
        }

        /// <summary>
        /// Raises the DatabaseUpdated event.
        /// </summary>
        protected virtual void OnDatabaseUpdated(EventArgs e)
        {
            if (DatabaseUpdated != null)
                DatabaseUpdated(this, e);
        }

        /// <summary>
        /// Raises the DatabaseDeleting event.
        /// </summary>
        protected virtual void OnDatabaseDeleting(System.ComponentModel.CancelEventArgs e)
        {
            if (DatabaseDeleting != null)
                DatabaseDeleting(this, e);
        }

        /// <summary>
        /// Raises the DatabaseDeleted event.
        /// </summary>
        protected virtual void OnDatabaseDeleted(EventArgs e)
        {
            if (DatabaseDeleted != null)
                DatabaseDeleted(this, e);
        }

        /// <summary>
        /// Raises the DatabaseLoading event.
        /// </summary>
        protected virtual void OnDatabaseLoading(System.ComponentModel.CancelEventArgs e)
        {
            if (DatabaseLoading != null)
                DatabaseLoading(this, e);
        }

        /// <summary>
        /// Raises the DatabaseLoaded event.
        /// </summary>
        protected virtual void OnDatabaseLoaded(EventArgs e)
        {
            if (DatabaseLoaded != null)
                DatabaseLoaded(this, e);
        }

        /// <summary>
        /// Raises the DatabaseSaving event.
        /// </summary>
        protected virtual void OnDatabaseSaving(System.ComponentModel.CancelEventArgs e)
        {
            if (DatabaseSaving != null)
                DatabaseSaving(this, e);
        }

        /// <summary>
        /// Raises the DatabaseSaved event.
        /// </summary>
        protected virtual void OnDatabaseSaved(EventArgs e)
        {
            if (DatabaseSaved != null)
                DatabaseSaved(this, e);
        }

        #endregion

        #region " Save, Load, Insert, Update "

        /// <summary>
        /// Sets the default values for the Entity.  Called on construction and before loading from a data table.
        /// </summary>
        abstract protected void InitializeValues();

        /// <summary>
        /// Abstract method to check whether the specified object may be inserted.
        /// </summary>
        /// <returns>True if the object may be inserted.</returns>
        abstract protected bool CanInsert();

        /// <summary>
        /// Abstract method to populate the specified object from a row of a data table.
        /// </summary>
        abstract protected void LoadFromDataTable(DataTable dtDataSource, Int32 intIndex);

        /// <summary>
        /// Abstract method to get the proper Exists SQL for the specified object.
        /// </summary>
        /// <returns>A string containing the SQL.</returns>
        abstract protected string QueryForCheckExists();

        /// <summary>
        /// Abstract method to get the proper Select SQL, when querying by primary key, for the specified object.
        /// </summary>
        /// <returns>A string containing the SQL.</returns>
        abstract protected string QueryForLoad();

        /// <summary>
        /// Abstract method to get the proper Insert SQL for the specified object.
        /// </summary>
        /// <returns>A string containing the SQL.</returns>
        abstract protected string QueryForInsert();

        /// <summary>
        /// Abstract method to get the proper Update SQL for the specified object.
        /// </summary>
        /// <returns>A string containing the SQL.</returns>
        abstract protected string QueryForUpdate();

        /// <summary>
        /// Abstract method to get the proper Delete SQL for the specified object.
        /// </summary>
        /// <returns>A string containing the SQL.</returns>
        abstract protected string QueryForDelete();
        #endregion

        #region " Loading, Saving, Deleting "
        /// <summary> 
        /// Load() is used to populate the object's values if the keys 
        /// are already filled in. 
        /// </summary> 
        protected void Load()
        {
            // perform the actual load
            m_objAccess.ExecuteSelect(this.QueryForLoad());
            // With no matching row the current values are left as they are and the object is only
            // marked as absent.
            if (this.m_objAccess.RowCount > 0)
            {
                this.Load(this.m_objAccess.GetDataTable(), 0);
                // This is set even if a DatabaseLoading listener cancelled the load, because only
                // the select decides existence here.
                FnExists = true;
            }
            else
                FnExists = false;
        }

        public void Load(System.Data.DataTable dtDataSource, int intIndex)
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            OnDatabaseLoading(e);
            // A cancelled load leaves every value and the FnValuesUpdated flag untouched.
            if (e.Cancel) { return; }
            // intIndex is a zero-based row index; with 3 rows, 0 to 2 load and 3 throws. A
            // negative index is not rejected here.
            if (dtDataSource.Rows.Count > intIndex)
            {
                // Defaults are reset first so that any field the subclass loader does not fill
                // holds its default, not an older value.
                this.InitializeValues();
                LoadFromDataTable(dtDataSource, intIndex);
                // Freshly loaded values match the database, so a following Save() has nothing to
                // write.
                this.FnValuesUpdated = false;
                OnDatabaseLoaded(EventArgs.Empty);
            }
            else
            {
                throw new IndexOutOfRangeException("The index that was provided to populate this CAccount is greather than the row indexes available.");
            }
        }

        /// <summary> 
        /// Adds a row to the database, provided that CanInsert() allows it. 
        /// </summary> 
        protected void Insert()
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            OnDatabaseInserting(e);

            // A cancelled insert returns quietly; Save still goes on to save linked records and
            // raise DatabaseSaved.
            if (e.Cancel) { return; }

            // CanInsert is only asked after listeners have had a chance to cancel, so a veto from
            // CanInsert always ends in an exception, never a silent return.
            if (this.CanInsert())
            {
                m_objAccess.ExecuteInsert(this.QueryForInsert());
                this.FnValuesUpdated = false;
                // After insert the row is known to exist, so the next Save() updates instead of
                // inserting again.
                FnExists = true;
                OnDatabaseInserted(EventArgs.Empty);
            }
            else
            {
                throw new Exception("Composite Primary Keys cannot be 0.  You tried to save a CAccount entry with not all Primary Keys set to greater than 0.");
            }
        }

        /// <summary> 
        /// Updates the current database row.  Nothing is done if no Update SQL is provided.
        /// </summary> 
        protected void Update()
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            OnDatabaseUpdating(e);
            if (e.Cancel) { return; }

            string strSQL = this.QueryForUpdate();
            // An empty string from QueryForUpdate means there is nothing to update; flags stay as
            // they were and no DatabaseUpdated event is raised.
            if (strSQL != "")
            {
                m_objAccess.ExecuteUpdate(strSQL);
                this.FnValuesUpdated = false;
                // After a successful update the row is known to exist, so the cached exists check
                // need not run again.
                FnExists = true;
                OnDatabaseUpdated(EventArgs.Empty);
            }
        }

        /// <summary> 
        /// Deletes the current row from the database, based on the primary key. 
        /// </summary> 
        public void Delete()
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            OnDatabaseDeleting(e);
            if (e.Cancel) { return; }

            // Related rows are deleted before this row so they are removed while the row they
            // depend on still exists.
            DeleteRelated();
            m_objAccess.ExecuteDelete(this.QueryForDelete());
            // Marking values as changed while FnExists is false means a later Save() inserts the
            // row again instead of doing nothing.
            FnValuesUpdated = true;
            FnExists = false;
            OnDatabaseDeleted(EventArgs.Empty);
        }

        /// <summary> 
        /// Calls the appropraite internal method to either ADD or UPDATE a row in the 
        /// database.
        /// </summary> 
        public void Save()
        {
            // Saves only this row, and only when values have changed.
            Save(false, false);
        }

        /// <summary> 
        /// Calls the appropraite internal method to either ADD or UPDATE a row in the 
        /// database.
        /// </summary> 
        public void Save(bool blnSaveLinked, bool blnForce)
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            OnDatabaseSaving(e);
            if (e.Cancel) { return; }

            // Foreign records are saved before this row and related records after it, so rows this
            // one points to are written first and rows that point to it see it already stored.
            if (blnSaveLinked)
                SaveForeign();
            // Nothing is written unless values changed or blnForce is set, so a plain Save() on a
            // freshly loaded or just-saved object does nothing but raise DatabaseSaving and
            // DatabaseSaved.
            if (this.FnValuesUpdated || blnForce)
            {
                // Reading FnExists may run the exists query first if it has not been checked yet;
                // that result decides between Update and Insert.
                if (this.FnExists)
                {
                    this.Update();
                }
                else
                {
                    this.Insert();
                }
            }
            if (blnSaveLinked)
                SaveRelated();



            // Raised even when the row itself was not written because nothing changed or an insert
            // or update was cancelled.
            OnDatabaseSaved(EventArgs.Empty);
        }

        /// <summary>
        /// These hooks do nothing here; subclasses that own linked records override them.
        /// </summary>
        public virtual void ClearObjects()
        {

        }

        public virtual void SaveForeign()
        {

        }

        public virtual void SaveRelated()
        {

        }

        public virtual void DeleteRelated()
        {

        }
        #endregion
    }
}
