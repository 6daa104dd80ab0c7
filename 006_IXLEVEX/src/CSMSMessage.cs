/*
 * Maps one row of tblSMSMessage to an object: scalar fields mirror the table's columns, and the
 * SQL to check, load, insert, update and delete that row is built as strings from them, always
 * keyed on SMSMessageID. Seven related entities (a status, a sending user and five kinds of
 * recipient) are each held twice, as an integer foreign key and as a lazily built object. Each
 * object getter rebuilds its object whenever the cached one's ID no longer matches the key. The
 * class subscribes to each cached object's DatabaseLoaded, DatabaseSaved and DatabaseDeleted
 * events, so the key follows the object's ID and drops to 0 on delete. Every setter raises the
 * base FnValuesUpdated flag, and SaveForeign saves whichever related objects are cached at the
 * time.
 */
namespace IXLEVEX
{
    using System;
    using System.Data;

    /// <summary>
    /// Overrides the CEntityBase members ClearObjects, CanInsert, InitializeValues,
    /// LoadFromDataTable, SaveForeign and the five QueryFor methods; m_objAccess and
    /// FnValuesUpdated come from that base.
    /// </summary>
    public class CSMSMessage : CEntityBase
    {
        /// <summary>
        /// Primary key of the row. It has no public setter and changes only in the ID constructor,
        /// in CanInsert when it is 0, and in LoadFromDataTable.
        /// </summary>
        private int m_intSMSMessageID;
        /// <summary>
        /// Foreign keys for the related entities. A value of 0 means none is set: the getters then
        /// build an empty object, and each delete handler puts its key back to 0.
        /// </summary>
        private int m_intSMSMessageStatusID;
        private DateTime m_dtDate_Created;
        private DateTime m_dtDate_Sent;
        private int m_intFrom_LanvatiaUserID;
        /// <summary>
        /// Five separate recipient keys, one per recipient kind; nothing in this class requires
        /// that only one of them be non-zero.
        /// </summary>
        private int m_intTo_SMSContactID;
        private int m_intTo_LanvatiaUserID;
        private int m_intTo_LanvatiaEmployeeID;
        private int m_intTo_SMSGroupID;
        private int m_intTo_LanvatiaDepartmentID;
        /// <summary>
        /// Text fields are kept as stored; the public getters return them through ENCD.Decode and
        /// the SQL builders write them through ENCD.Encode.
        /// </summary>
        private string m_strNumber_From;
        private string m_strNumber_To;
        private string m_strMessage;
        /// <summary>
        /// Written in quotes into the SQL; string.Concat formats it with Guid.ToString().
        /// </summary>
        private Guid m_idBatchUI;
        private DateTime m_dtDate_LastDeliveryCheck;
        private string m_strFailReason;
        /// <summary>
        /// Cached related objects, null until first read or set. While one is cached, this
        /// instance's handlers are attached to its three database events, and ClearObjects or a
        /// replacement detaches them.
        /// </summary>
        private CSMSMessageStatus m_objSMSMessageStatus;
        private CLanvatiaUser m_objFrom_LanvatiaUser;
        private CSMSContact m_objTo_SMSContact;
        private CLanvatiaUser m_objTo_LanvatiaUser;
        private CLanvatiaEmployee m_objTo_LanvatiaEmployee;
        private CSMSGroup m_objTo_SMSGroup;
        private CLanvatiaDepartment m_objTo_LanvatiaDepartment;

        /// <summary>
        /// Does no loading and assigns no fields itself; the key stays 0 and every related object
        /// stays null.
        /// </summary>
        public CSMSMessage()
        {
        }

        public CSMSMessage(int intSMSMessageID)
        {
            // The key is stored before Load() is called, because QueryForLoad builds its WHERE
            // clause from SMSMessageID.
            this.m_intSMSMessageID = intSMSMessageID;
            this.Load();
        }

        /// <summary>
        /// Detaches this message's handlers from each cached related object and drops the cache,
        /// then lets the base class clear its own state. Without the detach, an object dropped here
        /// that is later saved or deleted would still write its ID, or 0, into this message's key.
        /// The integer keys are left as they are, so the next getter read builds fresh objects from
        /// them.
        /// </summary>
        public override void ClearObjects()
        {
            if (this.m_objSMSMessageStatus != null)
            {
                // Removing a newly built delegate works because delegates for the same method on
                // the same target compare equal; DatabaseLoaded and DatabaseSaved share one
                // handler.
                this.m_objSMSMessageStatus.DatabaseLoaded -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                this.m_objSMSMessageStatus.DatabaseSaved -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                this.m_objSMSMessageStatus.DatabaseDeleted -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseDeleted);
                this.m_objSMSMessageStatus = null;
            }
            if (this.m_objFrom_LanvatiaUser != null)
            {
                this.m_objFrom_LanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                this.m_objFrom_LanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                this.m_objFrom_LanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseDeleted);
                this.m_objFrom_LanvatiaUser = null;
            }
            if (this.m_objTo_SMSContact != null)
            {
                this.m_objTo_SMSContact.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                this.m_objTo_SMSContact.DatabaseSaved -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                this.m_objTo_SMSContact.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseDeleted);
                this.m_objTo_SMSContact = null;
            }
            if (this.m_objTo_LanvatiaUser != null)
            {
                this.m_objTo_LanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                this.m_objTo_LanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                this.m_objTo_LanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseDeleted);
                this.m_objTo_LanvatiaUser = null;
            }
            if (this.m_objTo_LanvatiaEmployee != null)
            {
                this.m_objTo_LanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                this.m_objTo_LanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                this.m_objTo_LanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseDeleted);
                this.m_objTo_LanvatiaEmployee = null;
            }
            if (this.m_objTo_SMSGroup != null)
            {
                this.m_objTo_SMSGroup.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                this.m_objTo_SMSGroup.DatabaseSaved -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                this.m_objTo_SMSGroup.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseDeleted);
                this.m_objTo_SMSGroup = null;
            }
            if (this.m_objTo_LanvatiaDepartment != null)
            {
                this.m_objTo_LanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                this.m_objTo_LanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                this.m_objTo_LanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseDeleted);
                this.m_objTo_LanvatiaDepartment = null;
            }
            base.ClearObjects();
        }

        /// <summary>
        /// Assigns a key before insertion when none is set. Example: a new message has SMSMessageID
        /// 0, GetNextAvailableID returns 42, the field becomes 42 and the method returns true; had
        /// the call returned 0 or a negative number, it would return false. A message that already
        /// has a positive ID keeps it and returns true without asking for another.
        /// </summary>
        protected override bool CanInsert()
        {
            if (this.SMSMessageID == 0)
            {
                this.m_intSMSMessageID = this.m_objAccess.GetNextAvailableID("tblSMSMessage");
            }
            return this.SMSMessageID > 0;
        }

        /// <summary>
        /// Resets every column value to its empty default (0, empty string, default DateTime or
        /// default Guid) but leaves m_intSMSMessageID untouched, so the reset object still targets
        /// the same row in its queries.
        /// </summary>
        protected override void InitializeValues()
        {
            this.m_intSMSMessageStatusID = 0;
            this.m_dtDate_Created = new DateTime();
            this.m_dtDate_Sent = new DateTime();
            this.m_intFrom_LanvatiaUserID = 0;
            this.m_intTo_SMSContactID = 0;
            this.m_intTo_LanvatiaUserID = 0;
            this.m_intTo_LanvatiaEmployeeID = 0;
            this.m_intTo_SMSGroupID = 0;
            this.m_intTo_LanvatiaDepartmentID = 0;
            this.m_strNumber_From = "";
            this.m_strNumber_To = "";
            this.m_strMessage = "";
            this.m_idBatchUI = new Guid();
            this.m_dtDate_LastDeliveryCheck = new DateTime();
            this.m_strFailReason = "";
            // The object is flagged as changed even though it now holds only defaults.
            base.FnValuesUpdated = true;
            // Runs last so that every cached related object is detached and dropped; otherwise an
            // event from an old object could overwrite a key that was just zeroed.
            this.ClearObjects();
        }

        /// <summary>
        /// Copies row intIndex of dtDataSource into the fields, reading each column by name. Each
        /// cell comes back as object and is unboxed to a nullable type, so a null cell falls back
        /// through ?? to 0, an empty string, or a default DateTime or Guid. A cell of another type,
        /// such as a long in an int column, makes the cast throw InvalidCastException. Cached
        /// related objects are left as they are; their getters notice the new keys on the next
        /// read.
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            this.m_intSMSMessageID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSMessageID") ?? 0;
            this.m_intSMSMessageStatusID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSMessageStatusID") ?? 0;
            this.m_dtDate_Created = (DateTime?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_Created") ?? new DateTime();
            this.m_dtDate_Sent = (DateTime?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_Sent") ?? new DateTime();
            this.m_intFrom_LanvatiaUserID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "From_LanvatiaUserID") ?? 0;
            this.m_intTo_SMSContactID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_SMSContactID") ?? 0;
            this.m_intTo_LanvatiaUserID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_LanvatiaUserID") ?? 0;
            this.m_intTo_LanvatiaEmployeeID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_LanvatiaEmployeeID") ?? 0;
            this.m_intTo_SMSGroupID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_SMSGroupID") ?? 0;
            this.m_intTo_LanvatiaDepartmentID = (int?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "To_LanvatiaDepartmentID") ?? 0;
            this.m_strNumber_From = (string) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Number_From") ?? "";
            this.m_strNumber_To = (string) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Number_To") ?? "";
            this.m_strMessage = (string) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Message") ?? "";
            this.m_idBatchUI = (Guid?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchUI") ?? new Guid();
            this.m_dtDate_LastDeliveryCheck = (DateTime?) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_LastDeliveryCheck") ?? new DateTime();
            this.m_strFailReason = (string) this.m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FailReason") ?? "";
        }

        /// <summary>
        /// Runs when the cached sending user raises DatabaseLoaded or DatabaseSaved and copies its
        /// current LanvatiaUserID into the key. Example: if a user assigned while unsaved is later
        /// saved and receives ID 17, From_LanvatiaUserID becomes 17 and the message is flagged as
        /// changed.
        /// </summary>
        private void m_objFrom_LanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            this.m_intFrom_LanvatiaUserID = this.m_objFrom_LanvatiaUser.LanvatiaUserID;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// The sending user was deleted: the key drops to 0 while the deleted object stays cached,
        /// so the next getter read sees a mismatch unless that object's ID is also 0.
        /// </summary>
        private void m_objFrom_LanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            this.m_intFrom_LanvatiaUserID = 0;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Load or save of the cached status copies its SMSMessageStatusID into the key, keeping
        /// the two equal.
        /// </summary>
        private void m_objSMSMessageStatus_DatabaseCommit(object sender, EventArgs e)
        {
            this.m_intSMSMessageStatusID = this.m_objSMSMessageStatus.SMSMessageStatusID;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Status deleted: the key goes to 0 and the message is flagged as changed.
        /// </summary>
        private void m_objSMSMessageStatus_DatabaseDeleted(object sender, EventArgs e)
        {
            this.m_intSMSMessageStatusID = 0;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Same copy-on-load-or-save rule for the receiving user, writing To_LanvatiaUserID.
        /// </summary>
        private void m_objTo_LanvatiaUser_DatabaseCommit(object sender, EventArgs e)
        {
            this.m_intTo_LanvatiaUserID = this.m_objTo_LanvatiaUser.LanvatiaUserID;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Receiving user deleted: To_LanvatiaUserID goes to 0.
        /// </summary>
        private void m_objTo_LanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
        {
            this.m_intTo_LanvatiaUserID = 0;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Copies the employee's LanvatiaEmployeeID into To_LanvatiaEmployeeID whenever the cached
        /// employee is loaded or saved.
        /// </summary>
        private void m_objTo_LanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
            this.m_intTo_LanvatiaEmployeeID = this.m_objTo_LanvatiaEmployee.LanvatiaEmployeeID;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Employee deleted: To_LanvatiaEmployeeID goes to 0.
        /// </summary>
        private void m_objTo_LanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
            this.m_intTo_LanvatiaEmployeeID = 0;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Copies the contact's SMSContactID into To_SMSContactID on load or save of the cached
        /// contact.
        /// </summary>
        private void m_objTo_SMSContact_DatabaseCommit(object sender, EventArgs e)
        {
            this.m_intTo_SMSContactID = this.m_objTo_SMSContact.SMSContactID;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Contact deleted: To_SMSContactID goes to 0.
        /// </summary>
        private void m_objTo_SMSContact_DatabaseDeleted(object sender, EventArgs e)
        {
            this.m_intTo_SMSContactID = 0;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Copies the group's SMSGroupID into To_SMSGroupID on load or save of the cached group.
        /// </summary>
        private void m_objTo_SMSGroup_DatabaseCommit(object sender, EventArgs e)
        {
            this.m_intTo_SMSGroupID = this.m_objTo_SMSGroup.SMSGroupID;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Group deleted: To_SMSGroupID goes to 0.
        /// </summary>
        private void m_objTo_SMSGroup_DatabaseDeleted(object sender, EventArgs e)
        {
            this.m_intTo_SMSGroupID = 0;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Copies the department's LanvatiaDepartmentID into To_LanvatiaDepartmentID on load or
        /// save of the cached department.
        /// </summary>
        private void m_objTo_LanvatiaDepartment_DatabaseCommit(object sender, EventArgs e)
        {
            this.m_intTo_LanvatiaDepartmentID = this.m_objTo_LanvatiaDepartment.LanvatiaDepartmentID;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Department deleted: To_LanvatiaDepartmentID goes to 0.
        /// </summary>
        private void m_objTo_LanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e)
        {
            this.m_intTo_LanvatiaDepartmentID = 0;
            base.FnValuesUpdated = true;
        }

        /// <summary>
        /// Selects only the key column for this ID; the ID is an int, so it is written without
        /// quotes.
        /// </summary>
        protected override string QueryForCheckExists() => 
            ("SELECT [SMSMessageID] FROM tblSMSMessage WHERE ([SMSMessageID] = " + this.SMSMessageID + ")");

        /// <summary>
        /// Removes the one row with this SMSMessageID; the related entities' rows are not touched
        /// here.
        /// </summary>
        protected override string QueryForDelete() => 
            ("DELETE FROM tblSMSMessage WHERE ([SMSMessageID] = " + this.SMSMessageID + ")");

        /// <summary>
        /// Builds the INSERT with all sixteen columns in a fixed order that the VALUES list must
        /// follow. Keys go through GetForeignKeyString without quotes, dates through
        /// GetValidDateTimeString inside quotes, text through ENCD.Encode inside quotes, and the
        /// Guid inside quotes. SMSMessageID is written as the field holds it, so it is 0 unless
        /// CanInsert or a constructor has set it. Adding a column means editing this list,
        /// QueryForUpdate, LoadFromDataTable, InitializeValues and Fields together.
        /// </summary>
        protected override string QueryForInsert() => 
            string.Concat(new object[] { 
                "INSERT INTO tblSMSMessage ([SMSMessageID], [SMSMessageStatusID], [Date_Created], [Date_Sent], [From_LanvatiaUserID], [To_SMSContactID], [To_LanvatiaUserID], [To_LanvatiaEmployeeID], [To_SMSGroupID], [To_LanvatiaDepartmentID], [Number_From], [Number_To], [Message], [BatchUI], [Date_LastDeliveryCheck], [FailReason]) VALUES (", 
                this.m_intSMSMessageID, ", ", this.m_objAccess.GetForeignKeyString(this.m_intSMSMessageStatusID), ", '", this.m_objAccess.GetValidDateTimeString(this.m_dtDate_Created), "', '", this.m_objAccess.GetValidDateTimeString(this.m_dtDate_Sent), "', ", this.m_objAccess.GetForeignKeyString(this.m_intFrom_LanvatiaUserID), ", ", this.m_objAccess.GetForeignKeyString(this.m_intTo_SMSContactID), ", ", this.m_objAccess.GetForeignKeyString(this.m_intTo_LanvatiaUserID), ", ", this.m_objAccess.GetForeignKeyString(this.m_intTo_LanvatiaEmployeeID), ", ", 
                this.m_objAccess.GetForeignKeyString(this.m_intTo_SMSGroupID), ", ", this.m_objAccess.GetForeignKeyString(this.m_intTo_LanvatiaDepartmentID), ", '", ENCD.Encode(this.m_strNumber_From), "', '", ENCD.Encode(this.m_strNumber_To), "', '", ENCD.Encode(this.m_strMessage), "', '", this.m_idBatchUI, "', '", this.m_objAccess.GetValidDateTimeString(this.m_dtDate_LastDeliveryCheck), "', '", ENCD.Encode(this.m_strFailReason), "')"
             });

        /// <summary>
        /// Selects every column of the one row; LoadFromDataTable reads columns by name, so their
        /// order here does not matter to it.
        /// </summary>
        protected override string QueryForLoad() => 
            ("SELECT * FROM tblSMSMessage WHERE ([SMSMessageID] = " + this.SMSMessageID + ")");

        /// <summary>
        /// Writes the fifteen non-key columns with the same formatting as QueryForInsert and
        /// matches the row by SMSMessageID, so an update never changes the key itself.
        /// </summary>
        protected override string QueryForUpdate() => 
            string.Concat(new object[] { 
                "UPDATE tblSMSMessage SET [SMSMessageStatusID] = ", this.m_objAccess.GetForeignKeyString(this.m_intSMSMessageStatusID), ", [Date_Created] = '", this.m_objAccess.GetValidDateTimeString(this.m_dtDate_Created), "', [Date_Sent] = '", this.m_objAccess.GetValidDateTimeString(this.m_dtDate_Sent), "', [From_LanvatiaUserID] = ", this.m_objAccess.GetForeignKeyString(this.m_intFrom_LanvatiaUserID), ", [To_SMSContactID] = ", this.m_objAccess.GetForeignKeyString(this.m_intTo_SMSContactID), ", [To_LanvatiaUserID] = ", this.m_objAccess.GetForeignKeyString(this.m_intTo_LanvatiaUserID), ", [To_LanvatiaEmployeeID] = ", this.m_objAccess.GetForeignKeyString(this.m_intTo_LanvatiaEmployeeID), ", [To_SMSGroupID] = ", this.m_objAccess.GetForeignKeyString(this.m_intTo_SMSGroupID), 
                ", [To_LanvatiaDepartmentID] = ", this.m_objAccess.GetForeignKeyString(this.m_intTo_LanvatiaDepartmentID), ", [Number_From] = '", ENCD.Encode(this.m_strNumber_From), "', [Number_To] = '", ENCD.Encode(this.m_strNumber_To), "', [Message] = '", ENCD.Encode(this.m_strMessage), "', [BatchUI] = '", this.m_idBatchUI, "', [Date_LastDeliveryCheck] = '", this.m_objAccess.GetValidDateTimeString(this.m_dtDate_LastDeliveryCheck), "', [FailReason] = '", ENCD.Encode(this.m_strFailReason), "' WHERE ([SMSMessageID] = ", this.SMSMessageID, ")"
             });

        /// <summary>
        /// Saves each cached related object in the order status, sending user, contact, receiving
        /// user, employee, group, department. Objects never read or set are null and skipped. A
        /// getter read while its key was 0 leaves an empty object in the cache, and that object is
        /// saved here as well. If a save raises DatabaseSaved, the handler copies the saved
        /// object's ID back into the matching key.
        /// </summary>
        public override void SaveForeign()
        {
            if (this.m_objSMSMessageStatus != null)
            {
                this.m_objSMSMessageStatus.Save();
            }
            if (this.m_objFrom_LanvatiaUser != null)
            {
                this.m_objFrom_LanvatiaUser.Save();
            }
            if (this.m_objTo_SMSContact != null)
            {
                this.m_objTo_SMSContact.Save();
            }
            if (this.m_objTo_LanvatiaUser != null)
            {
                this.m_objTo_LanvatiaUser.Save();
            }
            if (this.m_objTo_LanvatiaEmployee != null)
            {
                this.m_objTo_LanvatiaEmployee.Save();
            }
            if (this.m_objTo_SMSGroup != null)
            {
                this.m_objTo_SMSGroup.Save();
            }
            if (this.m_objTo_LanvatiaDepartment != null)
            {
                this.m_objTo_LanvatiaDepartment.Save();
            }
        }

        /// <summary>
        /// Lazily built status object kept in step with SMSMessageStatusID; it is built on first
        /// read and rebuilt whenever the key changes.
        /// </summary>
        public CSMSMessageStatus SMSMessageStatus
        {
            get
            {
                // Rebuilds when nothing is cached or the cached status's ID differs from the key.
                // Example: with key 3 and a cached status of ID 3 the cache is returned; after
                // SMSMessageStatusID is set to 5, the next read builds new CSMSMessageStatus(5).
                if ((this.m_objSMSMessageStatus == null) || (this.m_objSMSMessageStatus.SMSMessageStatusID != this.SMSMessageStatusID))
                {
                    // The old object's handlers come off first so that its later events cannot
                    // change this key.
                    if (this.m_objSMSMessageStatus != null)
                    {
                        this.m_objSMSMessageStatus.DatabaseLoaded -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                        this.m_objSMSMessageStatus.DatabaseSaved -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                        this.m_objSMSMessageStatus.DatabaseDeleted -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseDeleted);
                    }
                    // A positive key builds the status from that ID; 0 or a negative key gives a
                    // new empty status, which is cached and returned instead of null.
                    if (this.SMSMessageStatusID > 0)
                    {
                        this.m_objSMSMessageStatus = new CSMSMessageStatus(this.SMSMessageStatusID);
                    }
                    else
                    {
                        this.m_objSMSMessageStatus = new CSMSMessageStatus();
                    }
                    // From here on the new object's load and save events keep the key equal to its
                    // ID, and a delete sets the key to 0.
                    this.m_objSMSMessageStatus.DatabaseLoaded += new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                    this.m_objSMSMessageStatus.DatabaseSaved += new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                    this.m_objSMSMessageStatus.DatabaseDeleted += new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseDeleted);
                }
                return this.m_objSMSMessageStatus;
            }
            // Replaces the cache with the given object and copies its ID into the key at once, so
            // getter and key agree. Null sets the key to 0 and leaves the cache empty, so the next
            // read builds an empty status.
            set
            {
                if (this.m_objSMSMessageStatus != null)
                {
                    this.m_objSMSMessageStatus.DatabaseLoaded -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                    this.m_objSMSMessageStatus.DatabaseSaved -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                    this.m_objSMSMessageStatus.DatabaseDeleted -= new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseDeleted);
                }
                this.m_intSMSMessageStatusID = (value != null) ? value.SMSMessageStatusID : 0;
                base.FnValuesUpdated = true;
                this.m_objSMSMessageStatus = value;
                if (value != null)
                {
                    this.m_objSMSMessageStatus.DatabaseLoaded += new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                    this.m_objSMSMessageStatus.DatabaseSaved += new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseCommit);
                    this.m_objSMSMessageStatus.DatabaseDeleted += new EntityEventHandler(this.m_objSMSMessageStatus_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Same lazy, ID-driven pattern as SMSMessageStatus. A zero From_LanvatiaUserID yields a
        /// new, unsaved user instead of null.
        /// </summary>
        public CLanvatiaUser From_LanvatiaUser
        {
            get
            {
                // Rebuild test as for the status: a missing cache or an ID mismatch, such as a
                // cached user 8 with key 12, leads to new CLanvatiaUser(12).
                if ((this.m_objFrom_LanvatiaUser == null) || (this.m_objFrom_LanvatiaUser.LanvatiaUserID != this.From_LanvatiaUserID))
                {
                    if (this.m_objFrom_LanvatiaUser != null)
                    {
                        this.m_objFrom_LanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                        this.m_objFrom_LanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                        this.m_objFrom_LanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseDeleted);
                    }
                    if (this.From_LanvatiaUserID > 0)
                    {
                        this.m_objFrom_LanvatiaUser = new CLanvatiaUser(this.From_LanvatiaUserID);
                    }
                    else
                    {
                        this.m_objFrom_LanvatiaUser = new CLanvatiaUser();
                    }
                    this.m_objFrom_LanvatiaUser.DatabaseLoaded += new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                    this.m_objFrom_LanvatiaUser.DatabaseSaved += new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                    this.m_objFrom_LanvatiaUser.DatabaseDeleted += new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseDeleted);
                }
                return this.m_objFrom_LanvatiaUser;
            }
            // Assigning null detaches the old user and sets From_LanvatiaUserID to 0. Assigning a
            // user takes whatever LanvatiaUserID it has now; later load or save events from it
            // update the key again.
            set
            {
                if (this.m_objFrom_LanvatiaUser != null)
                {
                    this.m_objFrom_LanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                    this.m_objFrom_LanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                    this.m_objFrom_LanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseDeleted);
                }
                this.m_intFrom_LanvatiaUserID = (value != null) ? value.LanvatiaUserID : 0;
                base.FnValuesUpdated = true;
                this.m_objFrom_LanvatiaUser = value;
                if (value != null)
                {
                    this.m_objFrom_LanvatiaUser.DatabaseLoaded += new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                    this.m_objFrom_LanvatiaUser.DatabaseSaved += new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseCommit);
                    this.m_objFrom_LanvatiaUser.DatabaseDeleted += new EntityEventHandler(this.m_objFrom_LanvatiaUser_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Recipient contact keyed by To_SMSContactID, with the same rebuild, event and setter
        /// rules as SMSMessageStatus.
        /// </summary>
        public CSMSContact To_SMSContact
        {
            get
            {
                if ((this.m_objTo_SMSContact == null) || (this.m_objTo_SMSContact.SMSContactID != this.To_SMSContactID))
                {
                    if (this.m_objTo_SMSContact != null)
                    {
                        this.m_objTo_SMSContact.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                        this.m_objTo_SMSContact.DatabaseSaved -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                        this.m_objTo_SMSContact.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseDeleted);
                    }
                    // Only a positive To_SMSContactID loads a contact; otherwise an empty
                    // CSMSContact is cached and returned.
                    if (this.To_SMSContactID > 0)
                    {
                        this.m_objTo_SMSContact = new CSMSContact(this.To_SMSContactID);
                    }
                    else
                    {
                        this.m_objTo_SMSContact = new CSMSContact();
                    }
                    this.m_objTo_SMSContact.DatabaseLoaded += new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                    this.m_objTo_SMSContact.DatabaseSaved += new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                    this.m_objTo_SMSContact.DatabaseDeleted += new EntityEventHandler(this.m_objTo_SMSContact_DatabaseDeleted);
                }
                return this.m_objTo_SMSContact;
            }
            set
            {
                if (this.m_objTo_SMSContact != null)
                {
                    this.m_objTo_SMSContact.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                    this.m_objTo_SMSContact.DatabaseSaved -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                    this.m_objTo_SMSContact.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_SMSContact_DatabaseDeleted);
                }
                // The contact's current SMSContactID becomes the key; null gives 0.
                this.m_intTo_SMSContactID = (value != null) ? value.SMSContactID : 0;
                base.FnValuesUpdated = true;
                this.m_objTo_SMSContact = value;
                if (value != null)
                {
                    this.m_objTo_SMSContact.DatabaseLoaded += new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                    this.m_objTo_SMSContact.DatabaseSaved += new EntityEventHandler(this.m_objTo_SMSContact_DatabaseCommit);
                    this.m_objTo_SMSContact.DatabaseDeleted += new EntityEventHandler(this.m_objTo_SMSContact_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Same ID-driven caching. A zero To_LanvatiaUserID yields an empty user.
        /// </summary>
        public CLanvatiaUser To_LanvatiaUser
        {
            // Kept apart from From_LanvatiaUser with its own field and handlers, so one user
            // object assigned to both properties updates both keys through two sets of handlers.
            get
            {
                if ((this.m_objTo_LanvatiaUser == null) || (this.m_objTo_LanvatiaUser.LanvatiaUserID != this.To_LanvatiaUserID))
                {
                    if (this.m_objTo_LanvatiaUser != null)
                    {
                        this.m_objTo_LanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                        this.m_objTo_LanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                        this.m_objTo_LanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseDeleted);
                    }
                    if (this.To_LanvatiaUserID > 0)
                    {
                        this.m_objTo_LanvatiaUser = new CLanvatiaUser(this.To_LanvatiaUserID);
                    }
                    else
                    {
                        this.m_objTo_LanvatiaUser = new CLanvatiaUser();
                    }
                    this.m_objTo_LanvatiaUser.DatabaseLoaded += new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                    this.m_objTo_LanvatiaUser.DatabaseSaved += new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                    this.m_objTo_LanvatiaUser.DatabaseDeleted += new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseDeleted);
                }
                return this.m_objTo_LanvatiaUser;
            }
            set
            {
                if (this.m_objTo_LanvatiaUser != null)
                {
                    this.m_objTo_LanvatiaUser.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                    this.m_objTo_LanvatiaUser.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                    this.m_objTo_LanvatiaUser.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseDeleted);
                }
                // The user's current LanvatiaUserID becomes To_LanvatiaUserID; null gives 0.
                this.m_intTo_LanvatiaUserID = (value != null) ? value.LanvatiaUserID : 0;
                base.FnValuesUpdated = true;
                this.m_objTo_LanvatiaUser = value;
                if (value != null)
                {
                    this.m_objTo_LanvatiaUser.DatabaseLoaded += new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                    this.m_objTo_LanvatiaUser.DatabaseSaved += new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseCommit);
                    this.m_objTo_LanvatiaUser.DatabaseDeleted += new EntityEventHandler(this.m_objTo_LanvatiaUser_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Same ID-driven caching. A zero To_LanvatiaEmployeeID yields an empty employee.
        /// </summary>
        public CLanvatiaEmployee To_LanvatiaEmployee
        {
            get
            {
                // Compares LanvatiaEmployeeID with To_LanvatiaEmployeeID; a mismatch or an empty
                // cache replaces the cached employee.
                if ((this.m_objTo_LanvatiaEmployee == null) || (this.m_objTo_LanvatiaEmployee.LanvatiaEmployeeID != this.To_LanvatiaEmployeeID))
                {
                    if (this.m_objTo_LanvatiaEmployee != null)
                    {
                        this.m_objTo_LanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                        this.m_objTo_LanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                        this.m_objTo_LanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseDeleted);
                    }
                    if (this.To_LanvatiaEmployeeID > 0)
                    {
                        this.m_objTo_LanvatiaEmployee = new CLanvatiaEmployee(this.To_LanvatiaEmployeeID);
                    }
                    else
                    {
                        this.m_objTo_LanvatiaEmployee = new CLanvatiaEmployee();
                    }
                    this.m_objTo_LanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                    this.m_objTo_LanvatiaEmployee.DatabaseSaved += new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                    this.m_objTo_LanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseDeleted);
                }
                return this.m_objTo_LanvatiaEmployee;
            }
            set
            {
                if (this.m_objTo_LanvatiaEmployee != null)
                {
                    this.m_objTo_LanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                    this.m_objTo_LanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                    this.m_objTo_LanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseDeleted);
                }
                // The employee's current LanvatiaEmployeeID becomes To_LanvatiaEmployeeID; null
                // gives 0.
                this.m_intTo_LanvatiaEmployeeID = (value != null) ? value.LanvatiaEmployeeID : 0;
                base.FnValuesUpdated = true;
                this.m_objTo_LanvatiaEmployee = value;
                if (value != null)
                {
                    this.m_objTo_LanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                    this.m_objTo_LanvatiaEmployee.DatabaseSaved += new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseCommit);
                    this.m_objTo_LanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(this.m_objTo_LanvatiaEmployee_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Group recipient keyed by To_SMSGroupID, following the same caching, event and setter
        /// rules as the other related objects.
        /// </summary>
        public CSMSGroup To_SMSGroup
        {
            get
            {
                // A missing cache or an SMSGroupID that differs from To_SMSGroupID triggers a
                // rebuild.
                if ((this.m_objTo_SMSGroup == null) || (this.m_objTo_SMSGroup.SMSGroupID != this.To_SMSGroupID))
                {
                    if (this.m_objTo_SMSGroup != null)
                    {
                        this.m_objTo_SMSGroup.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                        this.m_objTo_SMSGroup.DatabaseSaved -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                        this.m_objTo_SMSGroup.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseDeleted);
                    }
                    if (this.To_SMSGroupID > 0)
                    {
                        this.m_objTo_SMSGroup = new CSMSGroup(this.To_SMSGroupID);
                    }
                    else
                    {
                        this.m_objTo_SMSGroup = new CSMSGroup();
                    }
                    this.m_objTo_SMSGroup.DatabaseLoaded += new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                    this.m_objTo_SMSGroup.DatabaseSaved += new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                    this.m_objTo_SMSGroup.DatabaseDeleted += new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseDeleted);
                }
                return this.m_objTo_SMSGroup;
            }
            set
            {
                if (this.m_objTo_SMSGroup != null)
                {
                    this.m_objTo_SMSGroup.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                    this.m_objTo_SMSGroup.DatabaseSaved -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                    this.m_objTo_SMSGroup.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseDeleted);
                }
                // The group's current SMSGroupID becomes the key; null gives 0.
                this.m_intTo_SMSGroupID = (value != null) ? value.SMSGroupID : 0;
                base.FnValuesUpdated = true;
                this.m_objTo_SMSGroup = value;
                if (value != null)
                {
                    this.m_objTo_SMSGroup.DatabaseLoaded += new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                    this.m_objTo_SMSGroup.DatabaseSaved += new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseCommit);
                    this.m_objTo_SMSGroup.DatabaseDeleted += new EntityEventHandler(this.m_objTo_SMSGroup_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Same ID-driven caching. A zero To_LanvatiaDepartmentID yields an empty department.
        /// </summary>
        public CLanvatiaDepartment To_LanvatiaDepartment
        {
            get
            {
                // A missing cache or a LanvatiaDepartmentID that differs from
                // To_LanvatiaDepartmentID triggers a rebuild.
                if ((this.m_objTo_LanvatiaDepartment == null) || (this.m_objTo_LanvatiaDepartment.LanvatiaDepartmentID != this.To_LanvatiaDepartmentID))
                {
                    if (this.m_objTo_LanvatiaDepartment != null)
                    {
                        this.m_objTo_LanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                        this.m_objTo_LanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                        this.m_objTo_LanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseDeleted);
                    }
                    if (this.To_LanvatiaDepartmentID > 0)
                    {
                        this.m_objTo_LanvatiaDepartment = new CLanvatiaDepartment(this.To_LanvatiaDepartmentID);
                    }
                    else
                    {
                        this.m_objTo_LanvatiaDepartment = new CLanvatiaDepartment();
                    }
                    this.m_objTo_LanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                    this.m_objTo_LanvatiaDepartment.DatabaseSaved += new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                    this.m_objTo_LanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseDeleted);
                }
                return this.m_objTo_LanvatiaDepartment;
            }
            set
            {
                if (this.m_objTo_LanvatiaDepartment != null)
                {
                    this.m_objTo_LanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                    this.m_objTo_LanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                    this.m_objTo_LanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseDeleted);
                }
                // The department's current LanvatiaDepartmentID becomes the key; null gives 0.
                this.m_intTo_LanvatiaDepartmentID = (value != null) ? value.LanvatiaDepartmentID : 0;
                base.FnValuesUpdated = true;
                this.m_objTo_LanvatiaDepartment = value;
                if (value != null)
                {
                    this.m_objTo_LanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                    this.m_objTo_LanvatiaDepartment.DatabaseSaved += new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseCommit);
                    this.m_objTo_LanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(this.m_objTo_LanvatiaDepartment_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Stored and returned as given, with no check on the value.
        /// </summary>
        public Guid BatchUI
        {
            get => 
                this.m_idBatchUI;
            set
            {
                this.m_idBatchUI = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Both directions pass through m_objAccess.GetValidDateTime, so the field holds that
        /// method's result for the assigned value rather than necessarily the value itself.
        /// </summary>
        public DateTime Date_Created
        {
            get => 
                this.m_objAccess.GetValidDateTime(this.m_dtDate_Created);
            set
            {
                this.m_dtDate_Created = this.m_objAccess.GetValidDateTime(value);
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Same GetValidDateTime handling on read and write as Date_Created.
        /// </summary>
        public DateTime Date_LastDeliveryCheck
        {
            get => 
                this.m_objAccess.GetValidDateTime(this.m_dtDate_LastDeliveryCheck);
            set
            {
                this.m_dtDate_LastDeliveryCheck = this.m_objAccess.GetValidDateTime(value);
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Same GetValidDateTime handling on read and write as Date_Created.
        /// </summary>
        public DateTime Date_Sent
        {
            get => 
                this.m_objAccess.GetValidDateTime(this.m_dtDate_Sent);
            set
            {
                this.m_dtDate_Sent = this.m_objAccess.GetValidDateTime(value);
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Setting the ID directly does not touch the cached user. The next From_LanvatiaUser read
        /// notices the mismatch and reloads.
        /// </summary>
        public int From_LanvatiaUserID
        {
            get => 
                this.m_intFrom_LanvatiaUserID;
            set
            {
                this.m_intFrom_LanvatiaUserID = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// The getter returns ENCD.Decode of the stored text; the setter stores the value without
        /// ENCD.Encode, which is applied only when the SQL is built.
        /// </summary>
        public string FailReason
        {
            get => 
                ENCD.Decode(this.m_strFailReason);
            set
            {
                this.m_strFailReason = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Same read and write handling as FailReason.
        /// </summary>
        public string Message
        {
            get => 
                ENCD.Decode(this.m_strMessage);
            set
            {
                this.m_strMessage = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Same read and write handling as FailReason.
        /// </summary>
        public string Number_From
        {
            get => 
                ENCD.Decode(this.m_strNumber_From);
            set
            {
                this.m_strNumber_From = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Same read and write handling as FailReason.
        /// </summary>
        public string Number_To
        {
            get => 
                ENCD.Decode(this.m_strNumber_To);
            set
            {
                this.m_strNumber_To = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Read-only; the constructor taking an ID, CanInsert and LoadFromDataTable are the only
        /// places that set it.
        /// </summary>
        public int SMSMessageID =>
            this.m_intSMSMessageID;

        /// <summary>
        /// Setting this leaves the cached status alone; the SMSMessageStatus getter sees the
        /// mismatch on its next read and rebuilds.
        /// </summary>
        public int SMSMessageStatusID
        {
            get => 
                this.m_intSMSMessageStatusID;
            set
            {
                this.m_intSMSMessageStatusID = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Changing this makes the To_LanvatiaDepartment getter reload on next access.
        /// </summary>
        public int To_LanvatiaDepartmentID
        {
            get => 
                this.m_intTo_LanvatiaDepartmentID;
            set
            {
                this.m_intTo_LanvatiaDepartmentID = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Changing this makes the To_LanvatiaEmployee getter reload on next access.
        /// </summary>
        public int To_LanvatiaEmployeeID
        {
            get => 
                this.m_intTo_LanvatiaEmployeeID;
            set
            {
                this.m_intTo_LanvatiaEmployeeID = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Changing this makes the To_LanvatiaUser getter reload on next access.
        /// </summary>
        public int To_LanvatiaUserID
        {
            get => 
                this.m_intTo_LanvatiaUserID;
            set
            {
                this.m_intTo_LanvatiaUserID = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Setting this leaves the cached contact alone; the To_SMSContact getter rebuilds on its
        /// next read.
        /// </summary>
        public int To_SMSContactID
        {
            get => 
                this.m_intTo_SMSContactID;
            set
            {
                this.m_intTo_SMSContactID = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// Setting this leaves the cached group alone; the To_SMSGroup getter rebuilds on its next
        /// read.
        /// </summary>
        public int To_SMSGroupID
        {
            get => 
                this.m_intTo_SMSGroupID;
            set
            {
                this.m_intTo_SMSGroupID = value;
                base.FnValuesUpdated = true;
            }
        }

        /// <summary>
        /// One name per column, in the same order as the INSERT column list. None takes the value
        /// 0, so SMSMessageID is 1 and FailReason is 16.
        /// </summary>
        public enum Fields
        {
            None,
            SMSMessageID,
            SMSMessageStatusID,
            Date_Created,
            Date_Sent,
            From_LanvatiaUserID,
            To_SMSContactID,
            To_LanvatiaUserID,
            To_LanvatiaEmployeeID,
            To_SMSGroupID,
            To_LanvatiaDepartmentID,
            Number_From,
            Number_To,
            Message,
            BatchUI,
            Date_LastDeliveryCheck,
            FailReason
        }
    }
}
