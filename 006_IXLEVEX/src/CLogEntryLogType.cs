/*
 * Maps one row of tblLogEntryLogType, a key and a description, onto the CEntityBase persistence
 * cycle. It also offers a lazily filtered list of the log entries of this type. Description is
 * passed through ENCD.Encode when written into SQL and through ENCD.Decode when read from the
 * property.
 */
using System.Data.OleDb;

namespace IXLEVEX
{
	public class CLogEntryLogType : CEntityBase
	{
		#region Constructors
		public CLogEntryLogType()
		{
		}
		/// <summary>
		/// The key is set before Load because the load query filters on it.
		/// </summary>
		public CLogEntryLogType(int intLogEntryLogTypeID)
		{
			m_intLogEntryLogTypeID = intLogEntryLogTypeID;
			Load();
		}
		#endregion


		#region Overridden Functions
		protected override void InitializeValues()
		{
			m_strDescription = "";

			FnValuesUpdated = true;
			ClearObjects();
		}

		/// <summary>
		/// Takes a key from GetNextAvailableID only when none is set; insertion proceeds only with
		/// a positive key.
		/// </summary>
		protected override bool CanInsert()
		{
			if (LogEntryLogTypeID == 0)
			{
				m_intLogEntryLogTypeID = m_objAccess.GetNextAvailableID("tblLogEntryLogType");
			}
			return LogEntryLogTypeID > 0;
		}

		/// <summary>
		/// The description column is stored in the field exactly as it comes from the row; a null
		/// cell becomes an empty string.
		/// </summary>
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			m_intLogEntryLogTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogEntryLogTypeID") ?? 0);
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
		}

		protected override string QueryForCheckExists()
		{
			return "SELECT [LogEntryLogTypeID] FROM tblLogEntryLogType WHERE ([LogEntryLogTypeID] = " + LogEntryLogTypeID + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLogEntryLogType WHERE ([LogEntryLogTypeID] = " + LogEntryLogTypeID + ")";
		}

		protected override string QueryForInsert()
		{
			return "INSERT INTO tblLogEntryLogType ([LogEntryLogTypeID], [Description])" +
				" VALUES " +
				"(" + m_intLogEntryLogTypeID + ", '" + ENCD.Encode(m_strDescription) + "')";
		}

		protected override string QueryForUpdate()
		{
			return "UPDATE tblLogEntryLogType SET [Description] = '" + ENCD.Encode(m_strDescription) + "' WHERE ([LogEntryLogTypeID] = " + LogEntryLogTypeID + ")";
		}

		protected override string QueryForDelete()
		{
			return "DELETE FROM tblLogEntryLogType WHERE ([LogEntryLogTypeID] = " + LogEntryLogTypeID + ")";
		}
		#endregion

		// Fields Enumeration for Quick Field-Name only Search
		public enum Fields { None, LogEntryLogTypeID, Description }

		// The rows of tblLogEntryLogType (seeded in vs1231.InsertStatements.cs) by LogEntryLogTypeID.
		public enum Types { Added = 1, TypeChanged = 2, Deleted = 3, SyncedFromBioStar = 4, Merged = 5, DuplicateRemoved = 6, Modified = 7, SetActive = 8, SetInactive = 9 }

		#region Variables
		private CLogEntryLogList m_objLogEntryLogs;
		private int m_intLogEntryLogTypeID;
		private string m_strDescription;
		#endregion

		#region DataBaseCommit events
		/// <summary>
		/// Built once from LogEntryLogTypeID on first read and not rebuilt if that ID later
		/// changes. ClearObjects discards it, so the next read rebuilds it.
		/// </summary>
		public CLogEntryLogList LogEntryLogs
		{
			get
			{
				if(m_objLogEntryLogs == null)
				{
					m_objLogEntryLogs = new CLogEntryLogList(CLogEntryLogList.FilterBy.LogEntryLogType, LogEntryLogTypeID);
				}
				return m_objLogEntryLogs;
			}
			set
			{
				m_objLogEntryLogs = value;
			}
		}

		public override void ClearObjects()
		{
			m_objLogEntryLogs = null;
			base.ClearObjects();
		}
		#endregion
		public int LogEntryLogTypeID
		{
			get
			{
				return m_intLogEntryLogTypeID;
			}
		}
		/// <summary>
		/// The field holds the text as set or loaded, and ENCD.Decode is applied on every read
		/// rather than on assignment.
		/// </summary>
		public string Description
		{
			get
			{
				return ENCD.Decode(m_strDescription);
			}
			set
			{
				m_strDescription = value;
				FnValuesUpdated = true;
			}
		}
	}
}
