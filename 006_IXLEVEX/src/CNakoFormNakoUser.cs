using System;
using System.Data;
using System.Globalization;

namespace IXLEVEX
{
    /// <summary>Represents a single database record in the <code>tblLanvatiaFormLanvatiaUser</code> table.</summary>
    /// <remarks>Has properties that wrap all the fields of this table, and overrides the query builders
    /// of <see cref="CEntityBase" /> used to load, save and delete the database rows.</remarks>
    public class CLanvatiaFormLanvatiaUser : CEntityBase
    {

        #region Members

        /// <summary>An integer that stores the value of the underlying database field <code>LanvatiaFormID</code>.</summary>
        /// <remarks>Has a public scoped <see cref="LanvatiaFormID" /> property to wrap this field.
        /// <para>&#160;</para>
        /// <para><b>Database Field:</b> LanvatiaFormID</para>
        /// <para>• <b>database type:</b> int, <b>NOT</b> nullable, keyfield from table <code>tblLanvatiaFormLanvatiaUser</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaFormID</code> references <code>tblLanvatiaForm</code>.<code>LanvatiaFormID</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaUserID</code> references <code>tblLanvatiaUser</code>.<code>LanvatiaUserID</code></para>
        /// </remarks>
        private int m_intLanvatiaFormID;

        /// <summary>An integer that stores the value of the underlying database field <code>LanvatiaUserID</code>.</summary>
        /// <remarks>Has a public scoped <see cref="LanvatiaUserID" /> property to wrap this field.
        /// <para>&#160;</para>
        /// <para><b>Database Field:</b> LanvatiaUserID</para>
        /// <para>• <b>database type:</b> int, <b>NOT</b> nullable, keyfield from table <code>tblLanvatiaFormLanvatiaUser</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaUserID</code> references <code>tblLanvatiaUser</code>.<code>LanvatiaUserID</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaFormID</code> references <code>tblLanvatiaForm</code>.<code>LanvatiaFormID</code></para>
        /// </remarks>
        private int m_intLanvatiaUserID;

        /// <summary>A double that stores the value of the underlying database field <code>Weight</code>.</summary>
        /// <remarks>Has a public scoped <see cref="Weight" /> property to wrap this field.
        /// <para>&#160;</para>
        /// <para><b>Database Field:</b> Weight</para>
        /// <para>• <b>database type:</b> float, nullable</para>
        /// </remarks>
        private double m_dblWeight;

        /// <summary>The foreign entity <see cref="CLanvatiaForm" /> as referenced by 
        /// <see cref="m_intLanvatiaFormID" />.</summary>
        private CLanvatiaForm m_objLanvatiaForm;

        /// <summary>The foreign entity <see cref="CLanvatiaUser" /> as referenced by 
        /// <see cref="m_intLanvatiaUserID" />.</summary>
        private CLanvatiaUser m_objLanvatiaUser;

        #endregion

        #region Properties

        /// <summary>An integer that wraps the field <see cref="m_intLanvatiaFormID" />, stores the
        /// value of the underlying database field <code>LanvatiaFormID</code>.</summary>
        /// <remarks>
        /// <para>&#160;</para>
        /// <para><b>Database Field:</b> LanvatiaFormID</para>
        /// <para>• <b>database type:</b> int, <b>NOT</b> nullable, keyfield from table <code>tblLanvatiaFormLanvatiaUser</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaFormID</code> references <code>tblLanvatiaForm</code>.<code>LanvatiaFormID</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaUserID</code> references <code>tblLanvatiaUser</code>.<code>LanvatiaUserID</code></para>
        /// </remarks>
        public int LanvatiaFormID {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_intLanvatiaFormID; }
        }

        /// <summary>An integer that wraps the field <see cref="m_intLanvatiaUserID" />, stores the
        /// value of the underlying database field <code>LanvatiaUserID</code>.</summary>
        /// <remarks>
        /// <para>&#160;</para>
        /// <para><b>Database Field:</b> LanvatiaUserID</para>
        /// <para>• <b>database type:</b> int, <b>NOT</b> nullable, keyfield from table <code>tblLanvatiaFormLanvatiaUser</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaUserID</code> references <code>tblLanvatiaUser</code>.<code>LanvatiaUserID</code></para>
        /// <para>• Foreign Key - &#160; <code>tblLanvatiaFormLanvatiaUser</code>.<code>LanvatiaFormID</code> references <code>tblLanvatiaForm</code>.<code>LanvatiaFormID</code></para>
        /// </remarks>
        public int LanvatiaUserID {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_intLanvatiaUserID; }
        }

        /// <summary>A double that wraps the field <see cref="m_dblWeight" />, stores value of
        /// the underlying database field <code>Weight</code>.</summary>
        /// <remarks>
        /// <para>&#160;</para>
        /// <para><b>Database Field:</b> Weight</para>
        /// <para>• <b>database type:</b> float, nullable</para>
        /// </remarks>
        public double Weight {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return m_dblWeight; }
            [System.Diagnostics.DebuggerNonUserCode]
            set {
                m_dblWeight = value;
                // Every write marks the row changed, even when the value is the same as before.
                FnValuesUpdated = true;
            }
        }

        /// <summary>The enumerated fields of this table.</summary>
        /// <remarks>There is one value for the <c>None</c> field and one value for each field of the table.</remarks>
        public enum Fields {
            /// <summary>No field.</summary>
            None,
            /// <summary>The field <code>LanvatiaFormID</code>.<see cref="LanvatiaFormID" /> of type <code>Int32</code>.</summary>
            LanvatiaFormID,
            /// <summary>The field <code>LanvatiaUserID</code>.<see cref="LanvatiaUserID" /> of type <code>Int32</code>.</summary>
            LanvatiaUserID,
            /// <summary>The field <code>Weight</code>.<see cref="Weight" /> of type <code>Double</code>.</summary>
            Weight,
        };

        #endregion

        #region Constructors

        /// <summary>Default constructor.</summary>
        public CLanvatiaFormLanvatiaUser()
        {
            // Nothing custom, all taken care of by InitializeValues
        }

        /// <summary>Constructor to load the new instance with data from DB.</summary>
        /// <param name="intLanvatiaFormID">An integer of type Int32.</param>
        /// <param name="intLanvatiaUserID">An integer of type Int32.</param>
        /// <remarks>Calls <see cref="CEntityBase.Load" /> with the keys set to initialize attributes.</remarks>
        public CLanvatiaFormLanvatiaUser(int intLanvatiaFormID, int intLanvatiaUserID)
        {
            // Load the values from the database
            m_intLanvatiaFormID = intLanvatiaFormID;
            // Both keys are assigned before Load, because the load query is built from them.
            m_intLanvatiaUserID = intLanvatiaUserID;
            Load();
        }

        /// <summary>Overrides <see cref="CEntityBase.InitializeValues" /> and is
        /// called whenever a new object is created to begin defaulting the variables.</summary>
        protected override void InitializeValues()
        {
            // A new link starts with weight 0. It is marked changed so that it counts as unsaved.
            m_dblWeight = 0;
            FnValuesUpdated = true;

            // Any foreign objects and their handlers are released so a reinitialized link starts
            // without them.
            ClearObjects();
        }

        #endregion

        #region Insert/Load/Update/Delete

        // Here's where the DB-specific routines begin

        /// <summary>Checks whether or not this row can be inserted.</summary>
        /// <remarks>Both keys must be set.</remarks>
        /// <returns>True if row is insertable.</returns>
        protected override bool CanInsert()
        {
            // Both keys must be positive. Rows with a 0 key, from a null or deleted foreign
            // object, cannot be inserted.
            return (LanvatiaFormID > 0 && LanvatiaUserID > 0);
        }

        /// <summary>Overrides <see cref="CEntityBase.LoadFromDataTable" /> and is called
        /// with a <code>System.Data.DataTable</code> to use in initializing this instance.</summary>
        /// <param name="dtDataSource">The <code>DataTable</code> that is the database resultset.</param>
        /// <param name="intIndex">The row (zero-based) within the resultset to read from.</param>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // A null cell becomes 0. The unboxing cast needs the column value to come back exactly
            // as Int32, because a different boxed type throws.
            m_intLanvatiaFormID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFormID") ?? 0);
            m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
            // A null Weight reads as 0.0. The value must come back boxed as a Double for the cast
            // to succeed.
            m_dblWeight = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Weight") ?? 0.0);
        }

        /// <summary>Overrides <see cref="CEntityBase.QueryForCheckExists" />, this function handles the proper SQL code 
        /// in order to make a query to check if there is a row already in the database with the same key(s).</summary>
        /// <returns>The SQL statement for the existence check.</returns>
        protected override string QueryForCheckExists()
        {
            // Only the key columns are selected, since this query only checks whether the pair
            // already exists.
            return "SELECT [LanvatiaFormID], [LanvatiaUserID] FROM tblLanvatiaFormLanvatiaUser WHERE ([LanvatiaFormID] = " + LanvatiaFormID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        /// <summary>Constructs the SQL statement for this class's version of load.</summary>
        /// <returns>The SQL statement for Load.</returns>
        protected override string QueryForLoad()
        {
            // Both keys must be set before this runs, because they are the whole WHERE clause.
            return "SELECT * FROM tblLanvatiaFormLanvatiaUser WHERE ([LanvatiaFormID] = " + LanvatiaFormID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        /// <summary>Constructs the SQL statement for the INSERT query using the current values.</summary>
        /// <returns>The SQL statement for Insert.</returns>
        protected override string QueryForInsert()
        {
            // The keys are written as plain integers, and Weight uses the invariant culture. For
            // example, 0.5 is written as "0.5" rather than "0,5", which would break the SQL under
            // a comma-decimal culture.
            return "INSERT INTO tblLanvatiaFormLanvatiaUser ([LanvatiaFormID], [LanvatiaUserID], [Weight]) VALUES (" + 
                m_intLanvatiaFormID + ", " + 
                m_intLanvatiaUserID + ", " + 
                m_dblWeight.ToString(CultureInfo.InvariantCulture) + 
                ")";
        }

        /// <summary>Constructs the SQL statement for the UPDATE query using the current values.</summary>
        /// <returns>The SQL statement for Update.</returns>
        protected override string QueryForUpdate()
        {
            // Only Weight is updated, because the two keys identify the row. Changing a key makes
            // this statement target a different pair, not move the existing row.
            return "UPDATE tblLanvatiaFormLanvatiaUser SET [Weight] = " + 
                m_dblWeight.ToString(CultureInfo.InvariantCulture) + 
                " WHERE ([LanvatiaFormID] = " + LanvatiaFormID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")"; 
        }

        /// <summary>Constructs the SQL statement for the DELETE query using specific WHERE values.</summary>
        /// <returns>The SQL statement for Delete.</returns>
        protected override string QueryForDelete()
        {
            // The delete matches on both keys, so it removes at most one link pair.
            return "DELETE FROM tblLanvatiaFormLanvatiaUser WHERE ([LanvatiaFormID] = " + LanvatiaFormID + ") AND ([LanvatiaUserID] = " + LanvatiaUserID + ")";
        }

        #endregion

        #region Lazy Loaders, Handlers, and Savers

        /// <summary>The foreign entity <see cref="CLanvatiaForm" /> as referenced by
        /// <see cref="m_intLanvatiaFormID" />, the database field <code>LanvatiaFormID</code>, as <see cref="LanvatiaFormID" /> property.</summary>
        public CLanvatiaForm LanvatiaForm {
            get {
                // The cached form is rebuilt whenever its key no longer matches LanvatiaFormID, so a
                // changed key never leaves a stale form behind. A key of 0 or below gives an
                // empty, unloaded form instead of a lookup.
                if (m_objLanvatiaForm == null || m_objLanvatiaForm.LanvatiaFormID != LanvatiaFormID) {
                    if (m_objLanvatiaForm != null) {
                        m_objLanvatiaForm.DatabaseLoaded -= m_objLanvatiaForm_DatabaseCommit;
                        m_objLanvatiaForm.DatabaseSaved -= m_objLanvatiaForm_DatabaseCommit;
                        m_objLanvatiaForm.DatabaseDeleted -= m_objLanvatiaForm_DatabaseDeleted;
                    }
                    if (LanvatiaFormID > 0) {
                        m_objLanvatiaForm = new CLanvatiaForm(LanvatiaFormID);   // may load entity
                    } else {
                        m_objLanvatiaForm = new CLanvatiaForm();
                    }
                    // These handlers let loads, saves and deletes on the form flow back into this
                    // link's LanvatiaFormID. Without them, a form saved later would not pass its
                    // current key to this row.
                    m_objLanvatiaForm.DatabaseLoaded += m_objLanvatiaForm_DatabaseCommit;
                    m_objLanvatiaForm.DatabaseSaved += m_objLanvatiaForm_DatabaseCommit;
                    m_objLanvatiaForm.DatabaseDeleted += m_objLanvatiaForm_DatabaseDeleted;
                }
                return m_objLanvatiaForm;
            }
            set {
                // The old form's handlers must be removed before it is replaced. Otherwise its
                // later saves or deletes would still overwrite LanvatiaFormID, which by then belongs
                // to the new form.
                if (m_objLanvatiaForm != null) {
                    m_objLanvatiaForm.DatabaseLoaded -= m_objLanvatiaForm_DatabaseCommit;
                    m_objLanvatiaForm.DatabaseSaved -= m_objLanvatiaForm_DatabaseCommit;
                    m_objLanvatiaForm.DatabaseDeleted -= m_objLanvatiaForm_DatabaseDeleted;
                }
                // Assigning null sets the key to 0, and CanInsert then refuses to insert the row
                // until a form is set again.
                m_intLanvatiaFormID = (value == null) ? 0 : value.LanvatiaFormID;
                FnValuesUpdated = true;
                m_objLanvatiaForm = value;
                // Handlers are attached only to a non-null form. A null assignment leaves the link
                // with no form to follow.
                if (value != null) {
                    m_objLanvatiaForm.DatabaseLoaded += m_objLanvatiaForm_DatabaseCommit;
                    m_objLanvatiaForm.DatabaseSaved += m_objLanvatiaForm_DatabaseCommit;
                    m_objLanvatiaForm.DatabaseDeleted += m_objLanvatiaForm_DatabaseDeleted;
                }
            }
        }

        /// <summary>The foreign entity <see cref="CLanvatiaUser" /> as referenced by
        /// <see cref="m_intLanvatiaUserID" />, the database field <code>LanvatiaUserID</code>, as <see cref="LanvatiaUserID" /> property.</summary>
        public CLanvatiaUser LanvatiaUser {
            get {
                // This follows the same rule as LanvatiaForm. The cached user is rebuilt when its key
                // differs from LanvatiaUserID, and keys of 0 or below give an empty, unloaded user.
                if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID) {
                    if (m_objLanvatiaUser != null) {
                        m_objLanvatiaUser.DatabaseLoaded -= m_objLanvatiaUser_DatabaseCommit;
                        m_objLanvatiaUser.DatabaseSaved -= m_objLanvatiaUser_DatabaseCommit;
                        m_objLanvatiaUser.DatabaseDeleted -= m_objLanvatiaUser_DatabaseDeleted;
                    }
                    if (LanvatiaUserID > 0) {
                        m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);   // may load entity
                    } else {
                        m_objLanvatiaUser = new CLanvatiaUser();
                    }
                    // These handlers keep LanvatiaUserID in step with the user's own loads, saves and
                    // deletes.
                    m_objLanvatiaUser.DatabaseLoaded += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseSaved += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseDeleted += m_objLanvatiaUser_DatabaseDeleted;
                }
                return m_objLanvatiaUser;
            }
            set {
                // The old user's handlers are removed first so it can no longer overwrite the key
                // of this link.
                if (m_objLanvatiaUser != null) {
                    m_objLanvatiaUser.DatabaseLoaded -= m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseSaved -= m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseDeleted -= m_objLanvatiaUser_DatabaseDeleted;
                }
                // A null user gives key 0, which blocks insertion through CanInsert.
                m_intLanvatiaUserID = (value == null) ? 0 : value.LanvatiaUserID;
                FnValuesUpdated = true;
                m_objLanvatiaUser = value;
                if (value != null) {
                    m_objLanvatiaUser.DatabaseLoaded += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseSaved += m_objLanvatiaUser_DatabaseCommit;
                    m_objLanvatiaUser.DatabaseDeleted += m_objLanvatiaUser_DatabaseDeleted;
                }
            }
        }

        /// <summary>Overrides <see cref="CEntityBase.ClearObjects" />, and, if necessary, is called to empty out any objects.</summary>
        /// <remarks>Drops the events linked to each of the foreign objects.</remarks>
        public override void ClearObjects()
        {
            // Handlers are removed before the references are dropped, so a discarded form or user
            // cannot still change this link's keys.
            if (m_objLanvatiaForm != null)
            {
                m_objLanvatiaForm.DatabaseLoaded -= m_objLanvatiaForm_DatabaseCommit;
                m_objLanvatiaForm.DatabaseSaved -= m_objLanvatiaForm_DatabaseCommit;
                m_objLanvatiaForm.DatabaseDeleted -= m_objLanvatiaForm_DatabaseDeleted;
                m_objLanvatiaForm = null;
            }
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= m_objLanvatiaUser_DatabaseCommit;
                m_objLanvatiaUser.DatabaseSaved -= m_objLanvatiaUser_DatabaseCommit;
                m_objLanvatiaUser.DatabaseDeleted -= m_objLanvatiaUser_DatabaseDeleted;
                m_objLanvatiaUser = null;
            }
 	        // The base cleanup runs only after both foreign references are released.
 	        base.ClearObjects();
        }

        /// <summary>Used to recursively cascade down Save operations to any foreign objects.</summary>
        /// <remarks>Overridden from <see cref="CEntityBase.SaveForeign" />.</remarks>
        public override void SaveForeign()
        {
            // Only foreign objects already fetched or assigned are saved. An untouched reference
            // is never loaded just to be saved.
            if (m_objLanvatiaForm != null) {
                m_objLanvatiaForm.Save();
            }
            if (m_objLanvatiaUser != null) {
                m_objLanvatiaUser.Save();
            }
        }

        /// <summary>Used to handle the events in the foreign objects.</summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> of the event.</param>
        private void m_objLanvatiaForm_DatabaseCommit(object sender, EventArgs e) {
            // After the form loads or saves, its current key is copied into this link and the row
            // is marked changed, so the next save uses that key.
            m_intLanvatiaFormID = m_objLanvatiaForm.LanvatiaFormID;
            FnValuesUpdated = true;
        }

        /// <summary>Used to handle the events in the foreign objects.</summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> of the event.</param>
        private void m_objLanvatiaForm_DatabaseDeleted(object sender, EventArgs e) {
            // A deleted form leaves key 0. CanInsert then rejects the row, and the key queries
            // match no real form.
            m_intLanvatiaFormID = 0;
            FnValuesUpdated = true;
        }

        /// <summary>Used to handle the events in the foreign objects.</summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> of the event.</param>
        private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e) {
            // After the user loads or saves, its current key is copied here and the row is marked
            // changed.
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        /// <summary>Used to handle the events in the foreign objects.</summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> of the event.</param>
        private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e) {
            // A deleted user leaves key 0, with the same effect as a deleted form.
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }
        #endregion
    }
}
