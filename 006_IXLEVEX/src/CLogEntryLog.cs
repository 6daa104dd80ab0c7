using System;
using System.Data;
using System.Diagnostics;
namespace IXLEVEX
{
	/// <summary>
	/// The logentrylog entity.
	/// </summary>
	public class CLogEntryLog : CEntityBase
	{
		#region Fields

		//variable members
		private CLogEntry m_objLogEntry;
		private CLanvatiaUser m_objLanvatiaUser;
		private CLogEntryLogType m_objLogEntryLogType;
		//field members
		private int m_intLogEntryLogID;
		private int m_intLogEntryID;
		private int m_intLanvatiaUserID;
		private int m_intLogEntryLogTypeID;
		private System.DateTime m_dtDateModified;
		private string m_strDescription;
		private string m_strRuleApplied;

		#endregion
		#region Variables
		
		/// <summary>
		/// Gets or sets the Logentry.
		/// </summary>
		public CLogEntry LogEntry 
		{
			get
			{
				// The related entry is cached and rebuilt whenever its ID no longer matches
				// LogEntryID, so assigning LogEntryID directly makes the next read fetch the
				// matching entry.
				if (m_objLogEntry == null || m_objLogEntry.LogEntryID != LogEntryID)
				{
					if (m_objLogEntry != null)
					{
						m_objLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objLogEntry_DatabaseCommit);
						m_objLogEntry.DatabaseSaved -= new EntityEventHandler(m_objLogEntry_DatabaseCommit);
						m_objLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objLogEntry_DatabaseDeleted);
					}
					// IDs of zero or less mean there is no link; a blank entity is returned
					// instead, so this getter never returns null.
					if (LogEntryID > 0)
					{
						m_objLogEntry = new CLogEntry(LogEntryID);
					}
					else
					{
						m_objLogEntry = new CLogEntry();
					}
					// Subscribing keeps LogEntryID in step with the entry: after it is loaded or
					// saved, for example when an insert gives it a new ID, the handler copies that
					// ID back here.
					m_objLogEntry.DatabaseLoaded += new EntityEventHandler(m_objLogEntry_DatabaseCommit);
					m_objLogEntry.DatabaseSaved += new EntityEventHandler(m_objLogEntry_DatabaseCommit);
					m_objLogEntry.DatabaseDeleted += new EntityEventHandler(m_objLogEntry_DatabaseDeleted);
				}
				return m_objLogEntry;
			}
			set
			{
				// Detach from the previous object first so its later loads, saves or deletes can
				// no longer rewrite this log's ID.
				if (m_objLogEntry != null)
				{
					m_objLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objLogEntry_DatabaseCommit);
					m_objLogEntry.DatabaseSaved -= new EntityEventHandler(m_objLogEntry_DatabaseCommit);
					m_objLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objLogEntry_DatabaseDeleted);
				}
				// Assigning null clears the link by setting the ID to 0.
				m_intLogEntryID = value != null ? value.LogEntryID : 0;
				FnValuesUpdated = true;
				m_objLogEntry = value;
				if (value != null)
				{
					m_objLogEntry.DatabaseLoaded +=new EntityEventHandler(m_objLogEntry_DatabaseCommit);
					m_objLogEntry.DatabaseSaved += new EntityEventHandler(m_objLogEntry_DatabaseCommit);
					m_objLogEntry.DatabaseDeleted += new EntityEventHandler(m_objLogEntry_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Nakouser.
		/// </summary>
		public CLanvatiaUser LanvatiaUser 
		{
			get
			{
				// Same caching rule as LogEntry: the user is rebuilt when its ID differs from
				// LanvatiaUserID.
				if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
				{
					if (m_objLanvatiaUser != null)
					{
						m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
					}
					if (LanvatiaUserID > 0)
					{
						m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
					}
					else
					{
						m_objLanvatiaUser = new CLanvatiaUser();
					}
					m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
				return m_objLanvatiaUser;
			}
			set
			{
				// Detach the old user so its events stop changing LanvatiaUserID.
				if (m_objLanvatiaUser != null)
				{
					m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
				m_intLanvatiaUserID = value != null ? value.LanvatiaUserID : 0;
				FnValuesUpdated = true;
				m_objLanvatiaUser = value;
				if (value != null)
				{
					m_objLanvatiaUser.DatabaseLoaded +=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LogentrylogType.
		/// </summary>
		public CLogEntryLogType LogEntryLogType 
		{
			get
			{
				// Same caching rule as LogEntry: the type is rebuilt when its ID differs from
				// LogEntryLogTypeID.
				if (m_objLogEntryLogType == null || m_objLogEntryLogType.LogEntryLogTypeID != LogEntryLogTypeID)
				{
					if (m_objLogEntryLogType != null)
					{
						m_objLogEntryLogType.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
						m_objLogEntryLogType.DatabaseSaved -= new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
						m_objLogEntryLogType.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryLogType_DatabaseDeleted);
					}
					if (LogEntryLogTypeID > 0)
					{
						m_objLogEntryLogType = new CLogEntryLogType(LogEntryLogTypeID);
					}
					else
					{
						m_objLogEntryLogType = new CLogEntryLogType();
					}
					m_objLogEntryLogType.DatabaseLoaded += new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
					m_objLogEntryLogType.DatabaseSaved += new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
					m_objLogEntryLogType.DatabaseDeleted += new EntityEventHandler(m_objLogEntryLogType_DatabaseDeleted);
				}
				return m_objLogEntryLogType;
			}
			set
			{
				// Detach the old type so its events stop changing LogEntryLogTypeID.
				if (m_objLogEntryLogType != null)
				{
					m_objLogEntryLogType.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
					m_objLogEntryLogType.DatabaseSaved -= new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
					m_objLogEntryLogType.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryLogType_DatabaseDeleted);
				}
				m_intLogEntryLogTypeID = value != null ? value.LogEntryLogTypeID : 0;
				FnValuesUpdated = true;
				m_objLogEntryLogType = value;
				if (value != null)
				{
					m_objLogEntryLogType.DatabaseLoaded +=new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
					m_objLogEntryLogType.DatabaseSaved += new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
					m_objLogEntryLogType.DatabaseDeleted += new EntityEventHandler(m_objLogEntryLogType_DatabaseDeleted);
				}
			}
		}
		
		#endregion
		#region Object Functions
		/// <summary>
		/// Clears the objects.
		/// </summary>
		public override void ClearObjects()
		{
			// Only the cached objects and their handlers are dropped; the ID fields stay, so the
			// next property read loads fresh objects from those IDs.
			if (m_objLogEntry != null)
			{
				m_objLogEntry.DatabaseLoaded -= new EntityEventHandler(m_objLogEntry_DatabaseCommit);
				m_objLogEntry.DatabaseSaved -= new EntityEventHandler(m_objLogEntry_DatabaseCommit);
				m_objLogEntry.DatabaseDeleted -= new EntityEventHandler(m_objLogEntry_DatabaseDeleted);
				m_objLogEntry = null;
			}
			if (m_objLanvatiaUser != null)
			{
				m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				m_objLanvatiaUser = null;
			}
			if (m_objLogEntryLogType != null)
			{
				m_objLogEntryLogType.DatabaseLoaded -= new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
				m_objLogEntryLogType.DatabaseSaved -= new EntityEventHandler(m_objLogEntryLogType_DatabaseCommit);
				m_objLogEntryLogType.DatabaseDeleted -= new EntityEventHandler(m_objLogEntryLogType_DatabaseDeleted);
				m_objLogEntryLogType = null;
			}
			base.ClearObjects();
		}

		/// <summary>
		/// Saves the foreign objects.
		/// </summary>
		public override void SaveForeign()
		{
			// Only related objects that have already been materialised through the properties or
			// setters are saved; the order is entry, then user, then type.
			if (m_objLogEntry != null)
			{
				m_objLogEntry.Save();
			}
			if (m_objLanvatiaUser != null)
			{
				m_objLanvatiaUser.Save();
			}
			if (m_objLogEntryLogType != null)
			{
				m_objLogEntryLogType.Save();
			}
		}
		
		/// <summary>
		/// Handle the foreign object saved or updated.
		/// <param name="sender">Logentry object.</param>
		/// <param name="e">Database Event.</param>
		/// </summary>
		private void m_objLogEntry_DatabaseCommit(object sender, EventArgs e)
		{
			// Runs after the entry loads or saves, so an ID that was assigned on insert reaches
			// this log before its own insert or update query is built.
			m_intLogEntryID = m_objLogEntry.LogEntryID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Handle the foreign object deleted.
		/// <param name="sender">Logentry object.</param>
		/// <param name="e">Database Event.</param>
		/// </summary>
		private void m_objLogEntry_DatabaseDeleted(object sender, EventArgs e)
		{
			// A deleted entry leaves this log pointing at no entry (ID 0), and the change is
			// flagged for the next save.
			m_intLogEntryID = 0;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Handle the foreign object saved or updated.
		/// <param name="sender">Nakouser object.</param>
		/// <param name="e">Database Event.</param>
		/// </summary>
		private void m_objLanvatiaUser_DatabaseCommit(object sender, EventArgs e)
		{
			// Copies the user's ID after it loads or saves, as with the entry.
			m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Handle the foreign object deleted.
		/// <param name="sender">Nakouser object.</param>
		/// <param name="e">Database Event.</param>
		/// </summary>
		private void m_objLanvatiaUser_DatabaseDeleted(object sender, EventArgs e)
		{
			// A deleted user resets the link to 0.
			m_intLanvatiaUserID = 0;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Handle the foreign object saved or updated.
		/// <param name="sender">Logentrylogtype object.</param>
		/// <param name="e">Database Event.</param>
		/// </summary>
		private void m_objLogEntryLogType_DatabaseCommit(object sender, EventArgs e)
		{
			// Copies the type's ID after it loads or saves, as with the entry.
			m_intLogEntryLogTypeID = m_objLogEntryLogType.LogEntryLogTypeID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Handle the foreign object deleted.
		/// <param name="sender">Logentrylogtype object.</param>
		/// <param name="e">Database Event.</param>
		/// </summary>
		private void m_objLogEntryLogType_DatabaseDeleted(object sender, EventArgs e)
		{
			// A deleted type resets the link to 0.
			m_intLogEntryLogTypeID = 0;
			FnValuesUpdated = true;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets and sets the LogEntryLogID.
		/// </summary>
		[DebuggerNonUserCode()]
		public int LogEntryLogID
		{
			[DebuggerNonUserCode()]
			get
			{
				return m_intLogEntryLogID;
			}
		}

		/// <summary>
		/// Gets and sets the LogEntry.
		/// </summary>
		[DebuggerNonUserCode()]
		public int LogEntryID
		{
			[DebuggerNonUserCode()]
			get
			{
				return m_intLogEntryID;
			}
			[DebuggerNonUserCode()]
			set
			{
				m_intLogEntryID = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Gets and sets the LanvatiaUser.
		/// </summary>
		[DebuggerNonUserCode()]
		public int LanvatiaUserID
		{
			[DebuggerNonUserCode()]
			get
			{
				return m_intLanvatiaUserID;
			}
			[DebuggerNonUserCode()]
			set
			{
				m_intLanvatiaUserID = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Gets and sets the LogEntryLogType.
		/// </summary>
		[DebuggerNonUserCode()]
		public int LogEntryLogTypeID
		{
			[DebuggerNonUserCode()]
			get
			{
				return m_intLogEntryLogTypeID;
			}
			[DebuggerNonUserCode()]
			set
			{
				m_intLogEntryLogTypeID = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Gets and sets the DateModified.
		/// </summary>
		[DebuggerNonUserCode()]
		public System.DateTime DateModified
		{
			[DebuggerNonUserCode()]
			get
			{
				// Both get and set pass the value through GetValidDateTime, so callers only ever
				// see the normalised value.
				return m_objAccess.GetValidDateTime(m_dtDateModified);
			}
			[DebuggerNonUserCode()]
			set
			{
				m_dtDateModified = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Gets and sets the Description.
		/// </summary>
		[DebuggerNonUserCode()]
		public string Description
		{
			[DebuggerNonUserCode()]
			get
			{
				// The field holds the stored form: the getter decodes it, and the insert and
				// update queries encode it, so values loaded from the database are decoded on
				// every read.
				return ENCD.Decode(m_strDescription);
			}
			[DebuggerNonUserCode()]
			set
			{
				m_strDescription = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Gets and sets the RuleApplied.
		/// </summary>
		[DebuggerNonUserCode()]
		public string RuleApplied
		{
			[DebuggerNonUserCode()]
			get
			{
				// Stored and decoded in the same way as Description.
				return ENCD.Decode(m_strRuleApplied);
			}
			[DebuggerNonUserCode()]
			set
			{
				m_strRuleApplied = value;
				FnValuesUpdated = true;
			}
		}
		
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CLogEntryLog()
		{
		}


		/// <summary>
		/// Construct object by preloading a value.
		/// <param name="intLogEntryLogID">The LogEntryLogID.</param>
		/// </summary>
		public CLogEntryLog(int intLogEntryLogID)
		{
			// Loads from the database at once; the ID is set first because the load query is built
			// from it.
			m_intLogEntryLogID = intLogEntryLogID;
			Load();
		}
		
		#endregion
		#region Database Functions

		/// <summary>
		/// Resets all the variables to default values.
		/// </summary>
		protected override void InitializeValues()
		{
		    m_intLogEntryID = 0;
		    m_intLanvatiaUserID = 0;
		    m_intLogEntryLogTypeID = 0;
		    // The default DateTime stands for "not set" until a value is assigned or loaded.
		    m_dtDateModified = new DateTime();
		    m_strDescription = "";
		    m_strRuleApplied = "";
			FnValuesUpdated = true;
			
			// Cached related objects are dropped after the reset so they can no longer match the
			// zeroed IDs.
			ClearObjects();
		}

		/// <summary>
		/// Checks if the entity can be inserted.
		/// </summary>
		/// <returns>
		/// The can be inserted.
		/// </returns>
		protected override bool CanInsert()
		{
			// An ID of zero means "new": the next free ID is taken from the table here, and the
			// insert goes ahead only if that ID is positive.
			if (LogEntryLogID == 0)
			{
				m_intLogEntryLogID = m_objAccess.GetNextAvailableID("tblLogEntryLog");
			}
			return LogEntryLogID > 0;
		}
		
		/// <summary>
		/// Loads the object from a DataTable
		/// <param name="dtDataSource">The DataTable.</param>
		/// <param name="intIndex">The row to load.</param>
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
			// Empty cells fall back to 0, an empty string or the default date; any non-null cell
			// must already have the column's CLR type, or the cast throws.
			m_intLogEntryLogID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryLogID") ?? 0);
			m_intLogEntryID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryID") ?? 0);
			m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
			m_intLogEntryLogTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryLogTypeID") ?? 0);
			m_dtDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateModified") ?? new DateTime());
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
			m_strRuleApplied = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "RuleApplied") ?? "");
		}
		
		/// <summary>
		/// Generates the query to check if this LogEntryLog exists.
		/// </summary>
		/// <returns>
		/// The query.
		/// </returns>
		protected override string QueryForCheckExists()
		{
			// Every generated query selects the row by LogEntryLogID alone.
			return "SELECT [LogEntryLogID] FROM tblLogEntryLog WHERE ([LogEntryLogID] = " + LogEntryLogID + ")";
		}
		
		/// <summary>
		/// Generates the query to load this LogEntryLog.
		/// </summary>
		/// <returns>
		/// The query.
		/// </returns>
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLogEntryLog WHERE ([LogEntryLogID] = " + LogEntryLogID + ")";
		}

		/// <summary>
		/// Generates the query to insert this LogEntryLog.
		/// </summary>
		/// <returns>
		/// The query.
		/// </returns>
		protected override string QueryForInsert()
		{
            // The ID is written as given, foreign keys go through GetForeignKeyString, the date is
            // quoted, and both strings are encoded, matching the decoding in the getters.
            return "INSERT INTO tblLogEntryLog ([LogEntryLogID], [LogEntryID], [LanvatiaUserID], [LogEntryLogTypeID], [DateModified], [Description], [RuleApplied]) "
				     + "VALUES (" + m_intLogEntryLogID + 
					", " + m_objAccess.GetForeignKeyString( m_intLogEntryID) + 
					", " + m_objAccess.GetForeignKeyString( m_intLanvatiaUserID) + 
					", " + m_objAccess.GetForeignKeyString( m_intLogEntryLogTypeID) + 
					", '" + m_objAccess.GetValidDateTimeString(m_dtDateModified) + 
					"', '" + ENCD.Encode(m_strDescription) + 
					"', '" + ENCD.Encode(m_strRuleApplied) + 
					"')";
        }

		/// <summary>
		/// Generates the query to update this LogEntryLog.
		/// </summary>
		/// <returns>
		/// The query.
		/// </returns>
		protected override string QueryForUpdate()
		{
            // Writes every column except the key from the raw fields, so a save always rewrites
            // the whole row.
            return "UPDATE tblLogEntryLog SET [LogEntryID] = " + m_objAccess.GetForeignKeyString(m_intLogEntryID)
				+ ", [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID)
				+ ", [LogEntryLogTypeID] = " + m_objAccess.GetForeignKeyString(m_intLogEntryLogTypeID)
				+ ", [DateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtDateModified)
				+ "', [Description] = '" + ENCD.Encode(m_strDescription)
				+ "', [RuleApplied] = '" + ENCD.Encode(m_strRuleApplied)
				+ "' WHERE ([LogEntryLogID] = " + LogEntryLogID + ")";
		}

		/// <summary>
		/// Generates the query to delete this LogEntryLog.
		/// </summary>
		/// <returns>
		/// The query.
		/// </returns>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblLogEntryLog WHERE ([LogEntryLogID] = " + LogEntryLogID + ")";
		}
		#endregion

		#region Enums

		/// <summary>
		/// Field names.
		/// </summary>
		public enum Fields
		{
			/// <summary>
			/// Empty value.
			/// </summary>
			None,
			/// <summary>
			/// LogEntryLogID.
			/// </summary>
			LogEntryLogID,
			/// <summary>
			/// LogEntry.
			/// </summary>
			LogEntryID,
			/// <summary>
			/// LanvatiaUser.
			/// </summary>
			LanvatiaUserID,
			/// <summary>
			/// LogEntryLogType.
			/// </summary>
			LogEntryLogTypeID,
			/// <summary>
			/// DateModified.
			/// </summary>
			DateModified,
			/// <summary>
			/// Description.
			/// </summary>
			Description,
			/// <summary>
			/// RuleApplied.
			/// </summary>
			RuleApplied,
		}

		#endregion
	}
}
