/*
 * Maps one row of tblLogEntry onto an object. LoadFromDataTable fills the private fields, the
 * properties read and change them while setting FnValuesUpdated, and the Query methods build the
 * SQL text for loading, checking, inserting, updating and deleting by LogEntryID. Single related
 * records are built on demand from their foreign key IDs and watched through their load, save and
 * delete events, so their IDs flow back into this entry's key fields. Lists of records that refer
 * to this entry are built once from its ID. ClearObjects drops both caches, and GetChildEntry,
 * CreateLog and GetShift add operations on top.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using IXLEVEX.Class;

namespace IXLEVEX
{
    /// <summary>
    ///	Class to handle data for LogEntry records from the tblLogEntry table
    /// </summary>
    public class CLogEntry : CEntityBase
    {
        /// <remarks>
        ///     The Field enum lists all the fields in the table and gives them 
		///     an identifying number (with nothing = 0).  This list can be used
		///     by the database load and save processes.
        /// </remarks>
        public enum Fields
        {
            /// <summary>
            /// Each member takes its number from its position, None being 0, LogEntryID 1 and so on
            /// up to Comment at 19, so inserting or reordering a member shifts the number of every
            /// member after it; the order matches the column order written by QueryForInsert.
            /// </summary>
            None,
            LogEntryID,
            LoggedTime,
            LogEntryEventID,
            nReaderIdn,
            ReaderName,
            IsDisabled,
            ChildLogEntryID,
            Date_Updated,
            LanvatiaEmployeeID,
            ClockSystemID,
            LastDateModified,
            LastDateSynchronised,
            IsModifiedVersion,
            IsLocked,
            PairedLogEntryID,
            LastDateCalculated,
            ErrorTypeID,
            FixedShiftID,
            Comment
        }

        #region Member Variables
        
        /// <remarks>
        ///     These variables are used to store the other objects
        ///     that belong to this one.
        /// </remarks>
        private CLogEntryEvent m_objLogEntryEvent;
        /// <summary>
        /// Both this field and m_objPairedLogEntry hold further CLogEntry objects, so an entry can
        /// reach other entries through two separate keys, ChildLogEntryID and PairedLogEntryID;
        /// each stays null until its property is read or set.
        /// </summary>
        private CLogEntry m_objChildLogEntry;
        private CLanvatiaEmployee m_objLanvatiaEmployee;
        private CLogEntry m_objPairedLogEntry;
        private CErrorType m_objErrorType;
        private CShift m_objFixedShift;

        #endregion

        #region Properties

        /// <summary>
        /// These list caches hold rows from other tables that refer back to this entry; each is
        /// null until its property is first read, then built once with the LogEntryID current at
        /// that moment and reused after that.
        /// </summary>
        private CAbsenteeismList m_objEndAbsenteeisms;
        private CAbsenteeismList m_objStartAbsenteeisms;
        private CLogEntryList m_objPairedLogEntries;
        private CLogEntryList m_objChildLogEntries;
        private CLogEntryInstanceList m_objEndLogEntryInstances;
        private CLogEntryInstanceList m_objStartLogEntryInstances;
        private CLogEntryLogList m_objLogEntryLogs;


        /// <remarks>
        ///     This is the primary key variable.  When a record is loaded, all
        ///     other information that comes from the same row in the table is
        ///     referred back to this one.  There is also a public version
        ///     that should not be changed except by the base class, which is 
        ///	    why it is read only.
        ///     
        ///     This value is also used to choose the database row, when a 
        ///     record is loaded, or updated.
        /// </remarks>
        private int m_intLogEntryID;
        /// <summary>
        /// The backing fields hold the row's values as loaded or as last set; the foreign key
        /// fields use 0 for no related row, which the object getters treat as nothing to load and
        /// the SQL builders pass through GetForeignKeyString.
        /// </summary>
        private DateTime m_dtLoggedTime;
        private int m_intLogEntryEventID;
        private int m_intnReaderIdn;
        private string m_strReaderName;
        private bool m_blnIsDisabled;
        private int m_intChildLogEntryID;
        private DateTime m_dtDate_Updated;
        private int m_intLanvatiaEmployeeID;
        private int m_intClockSystemID;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        private bool m_blnIsModifiedVersion;
        private bool m_blnIsLocked;
        private int m_intPairedLogEntryID;
        private DateTime m_dtLastDateCalculated;
        private int m_intErrorTypeID;
        private int m_intFixedShiftID;
        private string m_strComment;
        
        #region Foreign Property Accessors
        
        /// <remarks>
        ///     These properties are used to get and set the objects
        ///     that belong to this one.
        /// </remarks>
        public CLogEntryEvent LogEntryEvent
        {
            // The cached event is reused only while its ID still equals LogEntryEventID; after the
            // ID field changes by other means, such as the LogEntryEventID setter or a load, the
            // next read drops the old object and builds another.
            get
            {
            	if(m_objLogEntryEvent == null || m_objLogEntryEvent.LogEntryEventID != LogEntryEventID)
                {
                	// Handlers are removed from the object being dropped so its later loads, saves
                	// or deletes no longer write into this entry's key field; removing with a
                	// newly made delegate works because delegates for the same method and target
                	// compare equal.
                	if(m_objLogEntryEvent != null)
                	{
                		m_objLogEntryEvent.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                		m_objLogEntryEvent.DatabaseSaved -= new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                		m_objLogEntryEvent.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryEvent_DatabaseDeleted);
                	}
                	// An ID above 0 loads that row through the CLogEntryEvent constructor; 0 or a
                	// negative ID gives a blank object instead, as when the entry has no event
                	// yet.
                	if(LogEntryEventID > 0)
                        m_objLogEntryEvent = new CLogEntryEvent(LogEntryEventID);
                	else
                		m_objLogEntryEvent = new CLogEntryEvent();
                        
                    // Subscribing makes m_objLogEntryEvent_DatabaseCommit copy the event's ID into
                    // m_intLogEntryEventID whenever it is loaded or saved, so if a blank event is
                    // saved and given an ID, that ID reaches this entry.
                    m_objLogEntryEvent.DatabaseLoaded += new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
	                m_objLogEntryEvent.DatabaseSaved += new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
	                m_objLogEntryEvent.DatabaseDeleted += new EntityEventHandler(m_objLogEntryEvent_DatabaseDeleted);
                }
                
                // The getter does not return null: every path either reuses a cached object or
                // creates one.
                return m_objLogEntryEvent;
            }
            set
            {
            	// The old object's handlers are removed before the field is overwritten; otherwise
            	// the replaced object would keep changing this entry's key after it is gone from
            	// the cache.
            	if(m_objLogEntryEvent != null)
                {
                    m_objLogEntryEvent.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                    m_objLogEntryEvent.DatabaseSaved -= new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                    m_objLogEntryEvent.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryEvent_DatabaseDeleted);
                }

                // The ID is read from the value at this moment, so an event not yet saved gives
                // its current ID, possibly 0; the commit handler replaces it once that event is
                // saved.
                m_intLogEntryEventID = (value != null) ? value.LogEntryEventID : 0;
                // The row is marked changed on every assignment, even when the same object or ID
                // is set again.
                FnValuesUpdated = true;
            	m_objLogEntryEvent = value;
                
            	// Null is cached as is; because the ID is then 0, the next read builds a blank
            	// event.
            	if(value != null)
                {
                    m_objLogEntryEvent.DatabaseLoaded += new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                    m_objLogEntryEvent.DatabaseSaved += new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                    m_objLogEntryEvent.DatabaseDeleted += new EntityEventHandler(m_objLogEntryEvent_DatabaseDeleted);
                }
            }
        }
        
        /// <summary>
        /// Works like LogEntryEvent, but the related object is another CLogEntry found by
        /// ChildLogEntryID; GetChildEntry fills that ID after it saves the replacement entry.
        /// </summary>
        public CLogEntry ChildLogEntry
        {
            get
            {
            	// Compares the cached entry's LogEntryID with ChildLogEntryID; a difference, such
            	// as 7 cached against 9 stored, marks the cache stale and it is rebuilt here.
            	if(m_objChildLogEntry == null || m_objChildLogEntry.LogEntryID != ChildLogEntryID)
                {
                	if(m_objChildLogEntry != null)
                	{
                		m_objChildLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                		m_objChildLogEntry.DatabaseSaved -= new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                		m_objChildLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objChildLogEntry_DatabaseDeleted);
                	}
                	// The CLogEntry constructor that takes an ID runs Load straight away, so
                	// reading this property can reach the database.
                	if(ChildLogEntryID > 0)
                        m_objChildLogEntry = new CLogEntry(ChildLogEntryID);
                	else
                		m_objChildLogEntry = new CLogEntry();
                        
                    // These handlers keep ChildLogEntryID in step with the child object: a commit
                    // copies its ID in, a delete resets it to 0.
                    m_objChildLogEntry.DatabaseLoaded += new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
	                m_objChildLogEntry.DatabaseSaved += new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
	                m_objChildLogEntry.DatabaseDeleted += new EntityEventHandler(m_objChildLogEntry_DatabaseDeleted);
                }
                
                return m_objChildLogEntry;
            }
            set
            {
            	if(m_objChildLogEntry != null)
                {
                    m_objChildLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                    m_objChildLogEntry.DatabaseSaved -= new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                    m_objChildLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objChildLogEntry_DatabaseDeleted);
                }

                // The child's own LogEntryID is the value copied into this entry's
                // ChildLogEntryID; null gives 0.
                m_intChildLogEntryID = (value != null) ? value.LogEntryID : 0;
                FnValuesUpdated = true;
            	m_objChildLogEntry = value;
                
            	if(value != null)
                {
                    m_objChildLogEntry.DatabaseLoaded += new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                    m_objChildLogEntry.DatabaseSaved += new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                    m_objChildLogEntry.DatabaseDeleted += new EntityEventHandler(m_objChildLogEntry_DatabaseDeleted);
                }
            }
        }
        
        /// <summary>
        /// Same cache-and-watch pattern for the employee record keyed by LanvatiaEmployeeID;
        /// GetChildEntry copies this ID, not the object, onto a new entry.
        /// </summary>
        public CLanvatiaEmployee LanvatiaEmployee
        {
            get
            {
            	// The employee is rebuilt when LanvatiaEmployeeID no longer matches the cached
            	// object's ID.
            	if(m_objLanvatiaEmployee == null || m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID)
                {
                	// Detaching first matters because these handlers write the employee ID back
                	// into this entry.
                	if(m_objLanvatiaEmployee != null)
                	{
                		m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                		m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                		m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                	}
                	// An ID of 0 or less gives a blank employee object rather than null.
                	if(LanvatiaEmployeeID > 0)
                        m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);
                	else
                		m_objLanvatiaEmployee = new CLanvatiaEmployee();
                        
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
	                m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
	                m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
                
                return m_objLanvatiaEmployee;
            }
            // Assigning an employee both caches it and copies its ID; assigning null leaves the
            // key at 0 and still marks the row changed.
            set
            {
            	if(m_objLanvatiaEmployee != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }

                m_intLanvatiaEmployeeID = (value != null) ? value.LanvatiaEmployeeID : 0;
                FnValuesUpdated = true;
            	m_objLanvatiaEmployee = value;
                
            	if(value != null)
                {
                    m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                    m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the entry keyed by PairedLogEntryID; PairedLogEntries further down is a
        /// separate list built with the PairedLogEntry filter and this entry's own ID.
        /// </summary>
        public CLogEntry PairedLogEntry
        {
            get
            {
            	// A cached paired entry whose ID no longer matches, for example after the
            	// PairedLogEntryID setter changed 12 to 15, is detached and replaced on this read.
            	if(m_objPairedLogEntry == null || m_objPairedLogEntry.LogEntryID != PairedLogEntryID)
                {
                	if(m_objPairedLogEntry != null)
                	{
                		m_objPairedLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                		m_objPairedLogEntry.DatabaseSaved -= new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                		m_objPairedLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objPairedLogEntry_DatabaseDeleted);
                	}
                	if(PairedLogEntryID > 0)
                        m_objPairedLogEntry = new CLogEntry(PairedLogEntryID);
                	else
                		m_objPairedLogEntry = new CLogEntry();
                        
                    m_objPairedLogEntry.DatabaseLoaded += new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
	                m_objPairedLogEntry.DatabaseSaved += new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
	                m_objPairedLogEntry.DatabaseDeleted += new EntityEventHandler(m_objPairedLogEntry_DatabaseDeleted);
                }
                
                return m_objPairedLogEntry;
            }
            // Setting a paired entry that has not been saved stores its current ID; once it is
            // saved, the commit handler replaces that value with the ID it was given.
            set
            {
            	if(m_objPairedLogEntry != null)
                {
                    m_objPairedLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                    m_objPairedLogEntry.DatabaseSaved -= new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                    m_objPairedLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objPairedLogEntry_DatabaseDeleted);
                }

                m_intPairedLogEntryID = (value != null) ? value.LogEntryID : 0;
                FnValuesUpdated = true;
            	m_objPairedLogEntry = value;
                
            	if(value != null)
                {
                    m_objPairedLogEntry.DatabaseLoaded += new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                    m_objPairedLogEntry.DatabaseSaved += new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                    m_objPairedLogEntry.DatabaseDeleted += new EntityEventHandler(m_objPairedLogEntry_DatabaseDeleted);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the error type keyed by ErrorTypeID; when no error type is set the
        /// getter returns a blank CErrorType, not null.
        /// </summary>
        public CErrorType ErrorType
        {
            get
            {
            	if(m_objErrorType == null || m_objErrorType.ErrorTypeID != ErrorTypeID)
                {
                	if(m_objErrorType != null)
                	{
                		m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                		m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                		m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                	}
                	if(ErrorTypeID > 0)
                        m_objErrorType = new CErrorType(ErrorTypeID);
                	else
                		m_objErrorType = new CErrorType();
                        
                    m_objErrorType.DatabaseLoaded += new EntityEventHandler(m_objErrorType_DatabaseCommit);
	                m_objErrorType.DatabaseSaved += new EntityEventHandler(m_objErrorType_DatabaseCommit);
	                m_objErrorType.DatabaseDeleted += new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                }
                
                return m_objErrorType;
            }
            set
            {
            	if(m_objErrorType != null)
                {
                    m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                    m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                    m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                }

                // ErrorTypeID follows the assigned object; null gives 0, which the getter later
                // turns into a blank CErrorType.
                m_intErrorTypeID = (value != null) ? value.ErrorTypeID : 0;
                FnValuesUpdated = true;
            	m_objErrorType = value;
                
            	if(value != null)
                {
                    m_objErrorType.DatabaseLoaded += new EntityEventHandler(m_objErrorType_DatabaseCommit);
                    m_objErrorType.DatabaseSaved += new EntityEventHandler(m_objErrorType_DatabaseCommit);
                    m_objErrorType.DatabaseDeleted += new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the shift keyed by FixedShiftID; this shift is kept apart from the one
        /// GetShift finds through log entry instances.
        /// </summary>
        public CShift FixedShift
        {
            get
            {
            	// The comparison uses the shift's ShiftID, the key of CShift, against this entry's
            	// FixedShiftID.
            	if(m_objFixedShift == null || m_objFixedShift.ShiftID != FixedShiftID)
                {
                	if(m_objFixedShift != null)
                	{
                		m_objFixedShift.DatabaseLoaded -= new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                		m_objFixedShift.DatabaseSaved -= new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                		m_objFixedShift.DatabaseDeleted -= new EntityEventHandler(m_objFixedShift_DatabaseDeleted);
                	}
                	if(FixedShiftID > 0)
                        m_objFixedShift = new CShift(FixedShiftID);
                	else
                		m_objFixedShift = new CShift();
                        
                    m_objFixedShift.DatabaseLoaded += new EntityEventHandler(m_objFixedShift_DatabaseCommit);
	                m_objFixedShift.DatabaseSaved += new EntityEventHandler(m_objFixedShift_DatabaseCommit);
	                m_objFixedShift.DatabaseDeleted += new EntityEventHandler(m_objFixedShift_DatabaseDeleted);
                }
                
                return m_objFixedShift;
            }
            set
            {
            	if(m_objFixedShift != null)
                {
                    m_objFixedShift.DatabaseLoaded -= new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                    m_objFixedShift.DatabaseSaved -= new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                    m_objFixedShift.DatabaseDeleted -= new EntityEventHandler(m_objFixedShift_DatabaseDeleted);
                }

                // The setter copies the shift's ShiftID into FixedShiftID.
                m_intFixedShiftID = (value != null) ? value.ShiftID : 0;
                FnValuesUpdated = true;
            	m_objFixedShift = value;
                
            	if(value != null)
                {
                    m_objFixedShift.DatabaseLoaded += new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                    m_objFixedShift.DatabaseSaved += new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                    m_objFixedShift.DatabaseDeleted += new EntityEventHandler(m_objFixedShift_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Absenteeism records selected by the EndLogEntry filter with this entry's ID; after the
        /// first read the same list object is returned until ClearObjects or setting null forces a
        /// rebuild.
        /// </summary>
        public CAbsenteeismList EndAbsenteeisms
        {
            get
            {
                // If LogEntryID is still 0 at first read, the list is built for ID 0 and stays so
                // after the entry is inserted, until it is cleared.
                if (m_objEndAbsenteeisms == null)
                    m_objEndAbsenteeisms = new CAbsenteeismList(CAbsenteeismList.FilterBy.EndLogEntry, this.LogEntryID);

                return m_objEndAbsenteeisms;
            }
            set { m_objEndAbsenteeisms = value; }
        }
        
        /// <summary>
        /// Counterpart of EndAbsenteeisms, built with the StartLogEntry filter and cached the same
        /// way.
        /// </summary>
        public CAbsenteeismList StartAbsenteeisms
        {
            get
            {
                if (m_objStartAbsenteeisms == null)
                    m_objStartAbsenteeisms = new CAbsenteeismList(CAbsenteeismList.FilterBy.StartLogEntry, this.LogEntryID);

                return m_objStartAbsenteeisms;
            }
            set { m_objStartAbsenteeisms = value; }
        }
        
        /// <summary>
        /// Other log entries selected with the PairedLogEntry filter and this entry's ID, built
        /// once and cached like the lists above.
        /// </summary>
        public CLogEntryList PairedLogEntries
        {
            get
            {
                if (m_objPairedLogEntries == null)
                    m_objPairedLogEntries = new CLogEntryList(CLogEntryList.FilterBy.PairedLogEntry, this.LogEntryID);

                return m_objPairedLogEntries;
            }
            set { m_objPairedLogEntries = value; }
        }
        
        /// <summary>
        /// Other log entries selected with the ChildLogEntry filter and this entry's ID; distinct
        /// from ChildLogEntry, which follows this entry's own key outward.
        /// </summary>
        public CLogEntryList ChildLogEntries
        {
            get
            {
                if (m_objChildLogEntries == null)
                    m_objChildLogEntries = new CLogEntryList(CLogEntryList.FilterBy.ChildLogEntry, this.LogEntryID);

                return m_objChildLogEntries;
            }
            set { m_objChildLogEntries = value; }
        }
        
        /// <summary>
        /// Instances selected by the EndLogEntry filter; RemoveLogEntryInstances and GetShift both
        /// read this list, so they share whatever it held when first built.
        /// </summary>
        public CLogEntryInstanceList EndLogEntryInstances
        {
            get
            {
                if (m_objEndLogEntryInstances == null)
                    m_objEndLogEntryInstances = new CLogEntryInstanceList(CLogEntryInstanceList.FilterBy.EndLogEntry, this.LogEntryID);

                return m_objEndLogEntryInstances;
            }
            set { m_objEndLogEntryInstances = value; }
        }
        
        /// <summary>
        /// Instances selected by the StartLogEntry filter; GetShift looks here before the end list.
        /// </summary>
        public CLogEntryInstanceList StartLogEntryInstances
        {
            get
            {
                if (m_objStartLogEntryInstances == null)
                    m_objStartLogEntryInstances = new CLogEntryInstanceList(CLogEntryInstanceList.FilterBy.StartLogEntry, this.LogEntryID);

                return m_objStartLogEntryInstances;
            }
            set { m_objStartLogEntryInstances = value; }
        }
        
        /// <summary>
        /// Audit records for this entry; CreateLog saves new CLogEntryLog records without touching
        /// this cached list.
        /// </summary>
        public CLogEntryLogList LogEntryLogs
        {
            get
            {
                if (m_objLogEntryLogs == null)
                    m_objLogEntryLogs = new CLogEntryLogList(CLogEntryLogList.FilterBy.LogEntry, this.LogEntryID);

                return m_objLogEntryLogs;
            }
            set { m_objLogEntryLogs = value; }
        }
        #endregion

        /// <summary>
        /// Read-only key; it changes only through the ID constructor, CanInsert when it is 0, and
        /// LoadFromDataTable.
        /// </summary>
        public int LogEntryID { [DebuggerNonUserCode] get { return m_intLogEntryID; }  }
        /// <summary>
        /// Both get and set pass the value through m_objAccess.GetValidDateTime, so the field holds
        /// what that method returns rather than the raw value given; the other date properties work
        /// the same way.
        /// </summary>
        public DateTime LoggedTime { [DebuggerNonUserCode] get { return m_objAccess.GetValidDateTime(m_dtLoggedTime); } [DebuggerNonUserCode] set { m_dtLoggedTime = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }
        /// <summary>
        /// Setting a key ID directly leaves the cached related object in place; the matching object
        /// getter notices the mismatch on its next read and reloads.
        /// </summary>
        public int LogEntryEventID { [DebuggerNonUserCode] get { return m_intLogEntryEventID; } [DebuggerNonUserCode] set { m_intLogEntryEventID = value; FnValuesUpdated = true; } }
        /// <summary>
        /// Stored and written into SQL as a plain integer, without the foreign key formatting used
        /// for the ID fields.
        /// </summary>
        public int nReaderIdn { [DebuggerNonUserCode] get { return m_intnReaderIdn; } [DebuggerNonUserCode] set { m_intnReaderIdn = value; FnValuesUpdated = true; } }
        /// <summary>
        /// The getter returns the stored text through ENCD.Decode, while the setter and the SQL
        /// builders use the text exactly as stored; GetChildEntry puts its description here.
        /// </summary>
        public string ReaderName { [DebuggerNonUserCode] get { return ENCD.Decode(m_strReaderName); } [DebuggerNonUserCode] set { m_strReaderName = value; FnValuesUpdated = true; } }
        public bool IsDisabled { [DebuggerNonUserCode] get { return m_blnIsDisabled; } [DebuggerNonUserCode] set { m_blnIsDisabled = value; FnValuesUpdated = true; } }
        public int ChildLogEntryID { [DebuggerNonUserCode] get { return m_intChildLogEntryID; } [DebuggerNonUserCode] set { m_intChildLogEntryID = value; FnValuesUpdated = true; } }
        public DateTime Date_Updated { [DebuggerNonUserCode] get { return m_objAccess.GetValidDateTime(m_dtDate_Updated); } [DebuggerNonUserCode] set { m_dtDate_Updated = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }
        public int LanvatiaEmployeeID { [DebuggerNonUserCode] get { return m_intLanvatiaEmployeeID; } [DebuggerNonUserCode] set { m_intLanvatiaEmployeeID = value; FnValuesUpdated = true; } }
        /// <summary>
        /// Copied onto child entries by GetChildEntry and written into SQL as a plain integer, not
        /// through GetForeignKeyString.
        /// </summary>
        public int ClockSystemID { [DebuggerNonUserCode] get { return m_intClockSystemID; } [DebuggerNonUserCode] set { m_intClockSystemID = value; FnValuesUpdated = true; } }
        public DateTime LastDateModified { [DebuggerNonUserCode] get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); } [DebuggerNonUserCode] set { m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }
        public DateTime LastDateSynchronised { [DebuggerNonUserCode] get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); } [DebuggerNonUserCode] set { m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }
        /// <summary>
        /// GetChildEntry sets this to true on each replacement entry it creates.
        /// </summary>
        public bool IsModifiedVersion { [DebuggerNonUserCode] get { return m_blnIsModifiedVersion; } [DebuggerNonUserCode] set { m_blnIsModifiedVersion = value; FnValuesUpdated = true; } }
        public bool IsLocked { [DebuggerNonUserCode] get { return m_blnIsLocked; } [DebuggerNonUserCode] set { m_blnIsLocked = value; FnValuesUpdated = true; } }
        public int PairedLogEntryID { [DebuggerNonUserCode] get { return m_intPairedLogEntryID; } [DebuggerNonUserCode] set { m_intPairedLogEntryID = value; FnValuesUpdated = true; } }
        public DateTime LastDateCalculated { [DebuggerNonUserCode] get { return m_objAccess.GetValidDateTime(m_dtLastDateCalculated); } [DebuggerNonUserCode] set { m_dtLastDateCalculated = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }
        public int ErrorTypeID { [DebuggerNonUserCode] get { return m_intErrorTypeID; } [DebuggerNonUserCode] set { m_intErrorTypeID = value; FnValuesUpdated = true; } }
        public int FixedShiftID { [DebuggerNonUserCode] get { return m_intFixedShiftID; } [DebuggerNonUserCode] set { m_intFixedShiftID = value; FnValuesUpdated = true; } }
        /// <summary>
        /// Read through ENCD.Decode like ReaderName; stored as given and escaped only when the
        /// insert or update query is built.
        /// </summary>
        public string Comment { [DebuggerNonUserCode] get { return ENCD.Decode(m_strComment); } [DebuggerNonUserCode] set { m_strComment = value; FnValuesUpdated = true; } }
	    #endregion

        /// <summary>
        /// Drops every cached related object and list so the next property read rebuilds it from
        /// the current IDs; handlers are removed first so dropped objects can no longer change this
        /// entry's keys. The ID fields themselves are kept, and base.ClearObjects runs last.
        /// </summary>
        public override void ClearObjects()
        {
            if (m_objLogEntryEvent != null)
            {
                m_objLogEntryEvent.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                m_objLogEntryEvent.DatabaseSaved -= new EntityEventHandler(m_objLogEntryEvent_DatabaseCommit);
                m_objLogEntryEvent.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryEvent_DatabaseDeleted);
                m_objLogEntryEvent = null;
            }

            if (m_objChildLogEntry != null)
            {
                m_objChildLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                m_objChildLogEntry.DatabaseSaved -= new EntityEventHandler(m_objChildLogEntry_DatabaseCommit);
                m_objChildLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objChildLogEntry_DatabaseDeleted);
                m_objChildLogEntry = null;
            }

            if (m_objLanvatiaEmployee != null)
            {
                m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
                m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
                m_objLanvatiaEmployee = null;
            }

            if (m_objPairedLogEntry != null)
            {
                m_objPairedLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                m_objPairedLogEntry.DatabaseSaved -= new EntityEventHandler(m_objPairedLogEntry_DatabaseCommit);
                m_objPairedLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objPairedLogEntry_DatabaseDeleted);
                m_objPairedLogEntry = null;
            }

            if (m_objErrorType != null)
            {
                m_objErrorType.DatabaseLoaded -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                m_objErrorType.DatabaseSaved -= new EntityEventHandler(m_objErrorType_DatabaseCommit);
                m_objErrorType.DatabaseDeleted -= new EntityEventHandler(m_objErrorType_DatabaseDeleted);
                m_objErrorType = null;
            }

            if (m_objFixedShift != null)
            {
                m_objFixedShift.DatabaseLoaded -= new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                m_objFixedShift.DatabaseSaved -= new EntityEventHandler(m_objFixedShift_DatabaseCommit);
                m_objFixedShift.DatabaseDeleted -= new EntityEventHandler(m_objFixedShift_DatabaseDeleted);
                m_objFixedShift = null;
            }

            // The lists carry no handlers, so setting them to null is enough; each is rebuilt with
            // the current LogEntryID on its next read.
            m_objEndAbsenteeisms = null;
            m_objStartAbsenteeisms = null;
            m_objPairedLogEntries = null;
            m_objChildLogEntries = null;
            m_objEndLogEntryInstances = null;
            m_objStartLogEntryInstances = null;
            m_objLogEntryLogs = null;

            base.ClearObjects();
        }
        
        /// <summary>
        /// Saves only the single related objects currently cached, that is ones read or set since
        /// the last clear; the related lists are not saved here. Saving a blank related object can
        /// give it an ID, which its commit handler then copies into this entry's key field.
        /// </summary>
        public override void SaveForeign()
        {
            if(m_objLogEntryEvent != null)
                m_objLogEntryEvent.Save();
            if(m_objChildLogEntry != null)
                m_objChildLogEntry.Save();
            if(m_objLanvatiaEmployee != null)
                m_objLanvatiaEmployee.Save();
            if(m_objPairedLogEntry != null)
                m_objPairedLogEntry.Save();
            if(m_objErrorType != null)
                m_objErrorType.Save();
            if(m_objFixedShift != null)
                m_objFixedShift.Save();
        }

        #region Database Control Event Catch

        /// <summary>
        /// Runs when the cached event is loaded or saved; it reads the ID from the cached field,
        /// which the getter, setter and ClearObjects keep as the only object these handlers are
        /// attached to.
        /// </summary>
        private void m_objLogEntryEvent_DatabaseCommit(object sender, EventArgs e)
        {
        	m_intLogEntryEventID = m_objLogEntryEvent.LogEntryEventID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// The key falls back to 0 but the cached object is not dropped here; the next
        /// LogEntryEvent read compares its ID with 0 and rebuilds it if they differ.
        /// </summary>
        private void m_objLogEntryEvent_DatabaseDeleted(object sender, EventArgs e)
        {
        	m_intLogEntryEventID = 0;
            FnValuesUpdated = true;
        }
        
        private void m_objChildLogEntry_DatabaseCommit(object sender, EventArgs e)
        {
        	// Copies the child's key back so a child saved after being assigned stores its new ID
        	// here.
        	m_intChildLogEntryID = m_objChildLogEntry.LogEntryID;
            FnValuesUpdated = true;
        }

        private void m_objChildLogEntry_DatabaseDeleted(object sender, EventArgs e)
        {
        	// The child row is gone, so the link is cleared and the row marked for saving.
        	m_intChildLogEntryID = 0;
            FnValuesUpdated = true;
        }
        
        private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
        {
        	// Keeps LanvatiaEmployeeID equal to the cached employee's key after each load or save.
        	m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
        {
        	m_intLanvatiaEmployeeID = 0;
            FnValuesUpdated = true;
        }
        
        private void m_objPairedLogEntry_DatabaseCommit(object sender, EventArgs e)
        {
        	// Keeps PairedLogEntryID equal to the cached paired entry's key after each load or
        	// save.
        	m_intPairedLogEntryID = m_objPairedLogEntry.LogEntryID;
            FnValuesUpdated = true;
        }

        private void m_objPairedLogEntry_DatabaseDeleted(object sender, EventArgs e)
        {
        	m_intPairedLogEntryID = 0;
            FnValuesUpdated = true;
        }
        
        private void m_objErrorType_DatabaseCommit(object sender, EventArgs e)
        {
        	// Keeps ErrorTypeID equal to the cached error type's key after each load or save.
        	m_intErrorTypeID = m_objErrorType.ErrorTypeID;
            FnValuesUpdated = true;
        }

        private void m_objErrorType_DatabaseDeleted(object sender, EventArgs e)
        {
        	m_intErrorTypeID = 0;
            FnValuesUpdated = true;
        }
        
        private void m_objFixedShift_DatabaseCommit(object sender, EventArgs e)
        {
        	// Copies ShiftID, the shift's key, into FixedShiftID after each load or save.
        	m_intFixedShiftID = m_objFixedShift.ShiftID;
            FnValuesUpdated = true;
        }

        private void m_objFixedShift_DatabaseDeleted(object sender, EventArgs e)
        {
        	m_intFixedShiftID = 0;
            FnValuesUpdated = true;
        }

        #endregion

        #region Other Functions
        /// <summary>
        /// Equality is by LogEntryID alone, so two entries that both still have ID 0 compare equal,
        /// and a separately loaded copy of a row equals the original.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is CLogEntry))
                return false;

            return this.LogEntryID == (obj as CLogEntry).LogEntryID;
        }

        /// <summary>
        /// Two nulls are equal, one null is not, otherwise the two LogEntryID values decide, as in
        /// the instance Equals.
        /// </summary>
        public static bool Equals(CLogEntry left, CLogEntry right)
        {
            if (left == null && right == null)
                return true;

            else if (left == null || right == null)
                return false;

            return left.LogEntryID == right.LogEntryID;
        }

        /// <summary>
        /// Replaces this entry with a modified copy: this entry is disabled and saved first, the
        /// copy is built and saved so that it gets its ID, and only then is that ID stored in
        /// ChildLogEntryID and this entry saved again, since the link exists only in memory until
        /// that second save.
        /// </summary>
        public CLogEntry GetChildEntry(string sDescription)
        {
            // set to inactive
            this.IsDisabled = true;
            this.Date_Updated = DateTime.Now;
            this.Save();

            //then create anew one. 
            CLogEntry NewEntry = new CLogEntry();
            // Only these fields are copied; nReaderIdn, Comment, PairedLogEntryID, ErrorTypeID,
            // FixedShiftID and the other dates are not set on the copy.
            NewEntry.ClockSystemID = this.ClockSystemID;
            NewEntry.Date_Updated = DateTime.Now;
            NewEntry.IsDisabled = false;
            NewEntry.LogEntryEventID = this.LogEntryEventID;
            NewEntry.LoggedTime = this.LoggedTime;
            NewEntry.LanvatiaEmployeeID = this.LanvatiaEmployeeID;
            // The caller's description is stored in the copy's ReaderName field in place of a
            // reader name.
            NewEntry.ReaderName = sDescription;
            NewEntry.IsModifiedVersion = true;
            NewEntry.Save();

            // NewEntry.LogEntryID is read after its Save, which is when CanInsert gives an ID to
            // an entry whose ID is 0.
            this.ChildLogEntryID = NewEntry.LogEntryID;
            this.Save();

            return NewEntry;
        }

        /// <param name="iLogEntryLogTypeID"></param>
        /// <param name="sAdditionalRule"></param>
        public void CreateLog(int iLogEntryLogTypeID, string sAdditionalRule = "", string sDescription = "")
        {
            CLogEntryLog objLog = new CLogEntryLog();
            // The log links to the current LogEntryID, so the entry should be saved first if it is
            // new.
            objLog.LogEntryID = this.LogEntryID;
            objLog.LogEntryLogTypeID = iLogEntryLogTypeID;
            objLog.LanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID;
            objLog.DateModified = DateTime.Now;

            // Each branch compares against a CLogEntryLogType.Types value cast to int; the first
            // match decides and the rest are skipped.
            if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.Added)
            {
                objLog.Description = "Added by " + Class.CustomEntities.g_Login.CurrentUser.Username;
                objLog.RuleApplied = "Added";
            }
            else
                if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.TypeChanged)
                {
                    // Reading LogEntryEvent here may load the event row; the rule records the
                    // event ID, for example TypeChanged:3 for event 3.
                    objLog.Description = "Type changed to " + this.LogEntryEvent.Description + " by " + Class.CustomEntities.g_Login.CurrentUser.Username;
                    objLog.RuleApplied = "TypeChanged:" + this.LogEntryEventID;
                }
                else
                    if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.Deleted)
                    {
                        objLog.Description = "Deleted by " + Class.CustomEntities.g_Login.CurrentUser.Username;
                        objLog.RuleApplied = "Deleted";
                    }
                    else
                        if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.Merged)
                        {
                            objLog.Description = "Merged by " + Class.CustomEntities.g_Login.CurrentUser.Username;
                            // sAdditionalRule is appended with no separator, so a rule of :5 gives
                            // Merged:5, whereas the Modified branch adds its own colon.
                            objLog.RuleApplied = "Merged" + sAdditionalRule;
                        }
                        else
                            if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.DuplicateRemoved)
                            {
                                objLog.Description = "Dupliacte removed by " + Class.CustomEntities.g_Login.CurrentUser.Username;
                                objLog.RuleApplied = "DuplicateRemoved";
                            }
                            else
                                if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.Modified)
                                {
                                    // Only this branch uses sDescription; with sAdditionalRule X
                                    // the rule becomes Modified:X and the description ends with
                                    // the given text.
                                    objLog.Description = "Modified by  " + Class.CustomEntities.g_Login.CurrentUser.Username + ": "+sDescription;
                                    objLog.RuleApplied = "Modified:" + sAdditionalRule;
                                }
                                else
                                    if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.SetActive)
                                    {
                                        objLog.Description = "Set Active by " + Class.CustomEntities.g_Login.CurrentUser.Username;
                                        objLog.RuleApplied = "SetActive";
                                    }
                                    else
                                        if (iLogEntryLogTypeID == (int)CLogEntryLogType.Types.SetInactive)
                                        {
                                            objLog.Description = "Set Inactive by " + Class.CustomEntities.g_Login.CurrentUser.Username;
                                            objLog.RuleApplied = "SetInactive";
                                        }
            // The log is saved whichever branch ran, including none.
            objLog.Save();
        }

        /// <summary>
        /// Removes these log entry's instances from any log instance
        /// </summary>
        public void RemoveLogEntryInstances()
        {
            //Start
            foreach (CLogEntryInstance objStartInstance in this.StartLogEntryInstances)
            {
                // Start instances are handled before end instances; both loops run over the cached
                // lists, built from this entry's ID on first use.
                objStartInstance.RemoveFromLogs();
            }

            //End
            foreach (CLogEntryInstance objEndInstance in this.EndLogEntryInstances)
            {
                objEndInstance.RemoveFromLogs();
            }
        }

        public CShift GetShift()
        {
            // The first start instance's shift wins, then the first end instance's, and null comes
            // back when both lists are empty; reading either list builds and caches it, and
            // FixedShift is not consulted.
            if (StartLogEntryInstances.Count > 0)
                return StartLogEntryInstances.FirstOrDefault().Shift;

            if (EndLogEntryInstances.Count > 0)
                return EndLogEntryInstances.FirstOrDefault().Shift;

            return null;
        }

        /// <summary>
        ///		Doubles single quotes so a text value stays inside its SQL string literal
        /// </summary>
        private static string EscapeSqlText(string strValue)
        {
            // For example it's becomes it''s; null becomes an empty string, so a null text field
            // is written as ''.
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
        #endregion

        /// <summary>
        ///		Creates a blank CLogEntry for querying and changing
        /// </summary>
        public CLogEntry()
        { }

        /// <summary>
        ///		Constructor to load a record directly by an ID.
        /// </summary>
        /// <param name="intLogEntryID">ID of LogEntry table key</param>
        public CLogEntry(int intLogEntryID)
        {
            // The key is set before Load so that QueryForLoad selects this row.
            m_intLogEntryID = intLogEntryID;
            Load();
        }

        /// <summary>
        ///		Sets all values to the specified defaults.  Also clears all other objects (usually as a result of the query
        ///		being changed, or a new record being made)
        /// </summary>
        protected override void InitializeValues()
        {
            // m_intLogEntryID is not reset, so the key survives; the foreign key IDs go to 0 and
            // ClearObjects runs after them, so the next object read builds blank objects from
            // those zero IDs.
            m_dtLoggedTime = default(DateTime);
            m_intLogEntryEventID = 0;
            m_intnReaderIdn = 0;
            m_strReaderName = "";
            m_blnIsDisabled = false;
            m_intChildLogEntryID = 0;
            m_dtDate_Updated = default(DateTime);
            m_intLanvatiaEmployeeID = 0;
            m_intClockSystemID = 0;
            m_dtLastDateModified = default(DateTime);
            m_dtLastDateSynchronised = default(DateTime);
            m_blnIsModifiedVersion = false;
            m_blnIsLocked = false;
            m_intPairedLogEntryID = 0;
            m_dtLastDateCalculated = default(DateTime);
            m_intErrorTypeID = 0;
            m_intFixedShiftID = 0;
            m_strComment = "";
            FnValuesUpdated = true;
            this.ClearObjects();
        }

        /// <summary>
        ///		Is called by Save to allow any primary database keys to be generated
        /// </summary>
        protected override bool CanInsert()
        {
            // Only an ID of 0 gets a new one from GetNextAvailableID for tblLogEntry; an ID given
            // through the constructor is kept.
            if (this.LogEntryID == 0)
                m_intLogEntryID = m_objAccess.GetNextAvailableID("tblLogEntry");

            // True only for a positive ID, so a negative or zero result from GetNextAvailableID
            // stops the insert.
            return this.LogEntryID > 0;
        }

        /// <summary>
        ///		Loads all variables from a specificed row inside a datatable (allows a table with multiple rows to be passed in)
        /// </summary>
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Each column is read from the row at intIndex, including the key; a null from
            // GetCellValueObject falls back to 0, default(DateTime), an empty string or false.
            // Ints, dates and strings are cast directly, so each column's value must already be of
            // that type. The cached related objects are not cleared here.
            m_intLogEntryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryID") ?? 0);
            m_dtLoggedTime = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LoggedTime") ?? default(DateTime));
            m_intLogEntryEventID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryEventID") ?? 0);
            m_intnReaderIdn = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "nReaderIdn") ?? 0);
            m_strReaderName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ReaderName") ?? "");
            // Flags go through Convert.ToBoolean rather than a cast, so a stored number such as 1
            // reads as true.
            m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false);
            m_intChildLogEntryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ChildLogEntryID") ?? 0);
            m_dtDate_Updated = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Date_Updated") ?? default(DateTime));
            m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? 0);
            m_intClockSystemID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemID") ?? 0);
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(DateTime));
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(DateTime));
            m_blnIsModifiedVersion = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsModifiedVersion") ?? false);
            m_blnIsLocked = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsLocked") ?? false);
            m_intPairedLogEntryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PairedLogEntryID") ?? 0);
            m_dtLastDateCalculated = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateCalculated") ?? default(DateTime));
            m_intErrorTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ErrorTypeID") ?? 0);
            m_intFixedShiftID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FixedShiftID") ?? 0);
            m_strComment = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Comment") ?? "");
        }

        /// <summary>
        ///		Returns a query that ensures no other record exists before performing an insert
        /// </summary>
        protected override string QueryForCheckExists()
        {
            // Only the key column is selected, which is enough to tell whether a row with this ID
            // is present.
            return "SELECT [LogEntryID] FROM tblLogEntry" +
                   " WHERE ([LogEntryID] = " + this.LogEntryID + ")";
        }

        /// <summary>
        ///		Returns a query that allows the loading of just one record from the database
        /// </summary>
        protected override string QueryForLoad()
        {
            // SELECT * returns every column, which LoadFromDataTable then reads by name, so a
            // column renamed in the table must be renamed there too.
            return "SELECT * FROM tblLogEntry" +
                   " WHERE ([LogEntryID] = " + this.LogEntryID + ")";
        }

        /// <summary>
        ///		Returns a query that allows a record to be inserted into the database based on the
        ///		current data within the object
        /// </summary>
        protected override string QueryForInsert()
        {
            // The key is inserted explicitly because CanInsert assigns it beforehand. Columns and
            // values pair by position, so a new column goes at the same place in both lists. Dates
            // are quoted strings from GetValidDateTimeString, foreign keys go through
            // GetForeignKeyString, flags through CAccess.GetBooleanString, and text is quoted
            // after EscapeSqlText doubles its quotes; nReaderIdn and ClockSystemID are bare
            // integers.
            return "INSERT INTO tblLogEntry ([LogEntryID], [LoggedTime], [LogEntryEventID], [nReaderIdn], [ReaderName], [IsDisabled], [ChildLogEntryID], [Date_Updated], [LanvatiaEmployeeID], [ClockSystemID], [LastDateModified], [LastDateSynchronised], [IsModifiedVersion], [IsLocked], [PairedLogEntryID], [LastDateCalculated], [ErrorTypeID], [FixedShiftID], [Comment])" +
                   " VALUES (" + m_intLogEntryID + ", '" + m_objAccess.GetValidDateTimeString(m_dtLoggedTime) + "', " + m_objAccess.GetForeignKeyString(m_intLogEntryEventID) + ", " + m_intnReaderIdn + ", '" + EscapeSqlText(m_strReaderName) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ", " + m_objAccess.GetForeignKeyString(m_intChildLogEntryID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDate_Updated) + "', " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", " + m_intClockSystemID + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', " + CAccess.GetBooleanString(m_blnIsModifiedVersion) + ", " + CAccess.GetBooleanString(m_blnIsLocked) + ", " + m_objAccess.GetForeignKeyString(m_intPairedLogEntryID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateCalculated) + "', " + m_objAccess.GetForeignKeyString(m_intErrorTypeID) + ", " + m_objAccess.GetForeignKeyString(m_intFixedShiftID) + ", '" + EscapeSqlText(m_strComment) + "')";
        }

        /// <summary>
        ///		Returns a query that allows a record to be updated based on the values contained within it.
        /// </summary>
        protected override string QueryForUpdate()
        {
            // Writes every column but the key, whether or not it changed, formatted as in
            // QueryForInsert; the WHERE clause picks the row by LogEntryID, so the key must be set
            // before an update.
            return "UPDATE tblLogEntry" +
                   " SET [LoggedTime] = '" + m_objAccess.GetValidDateTimeString(m_dtLoggedTime) + "', [LogEntryEventID] = " + m_objAccess.GetForeignKeyString(m_intLogEntryEventID) + ", [nReaderIdn] = " + m_intnReaderIdn + ", [ReaderName] = '" + EscapeSqlText(m_strReaderName) + "', [IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + ", [ChildLogEntryID] = " + m_objAccess.GetForeignKeyString(m_intChildLogEntryID) + ", [Date_Updated] = '" + m_objAccess.GetValidDateTimeString(m_dtDate_Updated) + "', [LanvatiaEmployeeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaEmployeeID) + ", [ClockSystemID] = " + m_intClockSystemID + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', [IsModifiedVersion] = " + CAccess.GetBooleanString(m_blnIsModifiedVersion) + ", [IsLocked] = " + CAccess.GetBooleanString(m_blnIsLocked) + ", [PairedLogEntryID] = " + m_objAccess.GetForeignKeyString(m_intPairedLogEntryID) + ", [LastDateCalculated] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateCalculated) + "', [ErrorTypeID] = " + m_objAccess.GetForeignKeyString(m_intErrorTypeID) + ", [FixedShiftID] = " + m_objAccess.GetForeignKeyString(m_intFixedShiftID) + ", [Comment] = '" + EscapeSqlText(m_strComment) + "'" +
                   " WHERE ([LogEntryID] = " + this.LogEntryID + ")";
        }

        /// <summary>
        ///		Returns a query that allows a record to be removed from the database
        /// </summary>
        protected override string QueryForDelete()
        {
            // Removes only this entry's row; rows that refer to it through foreign keys, and the
            // cached related objects, are not touched here.
            return "DELETE FROM tblLogEntry" +
                   " WHERE ([LogEntryID] = " + this.LogEntryID + ")";
        }
    }
}
