/*
 * Represents one row of the tblSMSGroupLanvatiaEmployee link table, identified by the pair of an
 * SMS group ID and an employee ID, and builds the SQL text to check, load, insert and delete that
 * row. The two key integers are the shared state: the constructor, LoadFromDataTable, the
 * foreign-object setters and the event handlers all write them, and every query reads them. The
 * SMSGroup and LanvatiaEmployee properties lazily build related objects from the keys and
 * subscribe to their load, save and delete events, so changes on those objects flow back into the
 * key and set FnValuesUpdated.
 */
using System;
using System.Diagnostics;
using System.Data;

namespace IXLEVEX {
	#region CSMSGroupLanvatiaEmployee Declaration
	
	//////////////////////////////////////////////////////////////////////
	// This object provides basic access to records in the tblSMSGroupLanvatiaEmployee table.
	//////////////////////////////////////////////////////////////////////
	public class CSMSGroupLanvatiaEmployee : CEntityBase
	{
	
		#region Constructors
		
        public CSMSGroupLanvatiaEmployee()
            : base()
		{
		}
		
		/// <summary>
		/// The keys are stored before Load is called, so any query built during Load uses the
		/// passed pair; e.g. (4, 17) gives "WHERE ([SMSGroupID] = 4) AND ([LanvatiaEmployeeID] =
		/// 17)".
		/// </summary>
		public CSMSGroupLanvatiaEmployee(int intSMSGroupID,int intLanvatiaEmployeeID)
		{
			m_intSMSGroupID = intSMSGroupID;
			m_intLanvatiaEmployeeID = intLanvatiaEmployeeID;			
			Load();
		}
	
		#endregion
	
		#region Variables
	
		/// <summary>
		/// Key parts; 0 means not set, which CanInsert rejects and which makes the foreign getters
		/// create an empty object.
		/// </summary>
		private int m_intSMSGroupID;
		private int m_intLanvatiaEmployeeID;


		#endregion

		#region Properties
		
		/// <summary>
		/// The key is the pair SMSGroupID plus LanvatiaEmployeeID. Neither part has a setter; the
		/// only way to change them is through the SMSGroup and LanvatiaEmployee properties or their
		/// events.
		/// </summary>
		public int SMSGroupID
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intSMSGroupID; }
		}
		public int LanvatiaEmployeeID
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return m_intLanvatiaEmployeeID; }
		}
		
		
		#endregion
	
		#region Load/Update/Delete/Initialize Database Values
		
		/// <summary>
		/// There are no non-key columns to reset, so only the dirty flag is set and cached related
		/// objects are dropped; the key pair is left as it is.
		/// </summary>
		protected override void InitializeValues()
		{
			
			FnValuesUpdated = true;
			ClearObjects();
		}
		
		/// <summary>
		/// Both halves of the composite key must be positive; e.g. (3, 0), as left after the
		/// employee was deleted, returns false. No ID is generated here.
		/// </summary>
		protected override bool CanInsert()
		{
            return SMSGroupID > 0 && LanvatiaEmployeeID > 0;
		}
		
		/// <summary>
		/// A null cell becomes 0; a non-null cell must hold a boxed int or the cast throws
		/// InvalidCastException.
		/// </summary>
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			m_intSMSGroupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSGroupID") ?? (int)0);
			m_intLanvatiaEmployeeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaEmployeeID") ?? (int)0);
		}
		
			
		#endregion
	
		#region SQL Queries
		
		/// <summary>
		/// Both key parts must match, so rows that share only the group or only the employee do not
		/// count.
		/// </summary>
		protected override string QueryForCheckExists()
		{
			return "SELECT [SMSGroupID], [LanvatiaEmployeeID] FROM tblSMSGroupLanvatiaEmployee WHERE ([SMSGroupID] = " + SMSGroupID + ") AND ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ")";
		}
		
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblSMSGroupLanvatiaEmployee WHERE ([SMSGroupID] = " + SMSGroupID + ") AND ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ")";
		}
		
		protected override string QueryForInsert()
		{
			return "INSERT INTO tblSMSGroupLanvatiaEmployee ([SMSGroupID], [LanvatiaEmployeeID]) VALUES (" + m_intSMSGroupID + ", " + m_intLanvatiaEmployeeID + ")";
		}
		
		protected override string QueryForUpdate()
		{			
		    return "";
		}
		
		/// <summary>
		/// Removes only rows matching the exact pair, leaving the group's other employees and the
		/// employee's other groups in place.
		/// </summary>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblSMSGroupLanvatiaEmployee WHERE ([SMSGroupID] = " + SMSGroupID + ") AND ([LanvatiaEmployeeID] = " + LanvatiaEmployeeID + ")";
		}
		
		#endregion
	
		#region Table/Field Name Constants
		
		/// <summary>
		/// Numbers follow the column order used in QueryForInsert, with None = 0 as the unset
		/// value.
		/// </summary>
		public enum Fields : int 
		{
			None = 0,
			SMSGroupID = 1,
			LanvatiaEmployeeID = 2
		}
		
		#endregion

		#region Foreign Objects
		
		/// <summary>
		/// Cached related objects; each non-null one is subscribed to its DatabaseLoaded,
		/// DatabaseSaved and DatabaseDeleted events through this instance's handlers.
		/// </summary>
		private CSMSGroup	m_objSMSGroup;
		private CLanvatiaEmployee	m_objLanvatiaEmployee;

		public CSMSGroup SMSGroup
		{
			get
			{
				// Rebuild when nothing is cached or the cached group's ID no longer matches the
				// key; e.g. key 8 with a cached group 5 detaches from 5 and loads group 8.
				if ((m_objSMSGroup == null )
					|| (m_objSMSGroup.SMSGroupID != SMSGroupID))
				{
					// Handlers are detached first so the old object's later events cannot
					// overwrite this key. Removing with a new delegate works because delegates
					// compare equal by target and method.
					if (m_objSMSGroup != null)
					{
						m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
						m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
						m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
					}
					// A key of 0 or less yields an unloaded group rather than null, so the getter
					// never returns null.
					if (SMSGroupID > 0)
					{
						m_objSMSGroup = new CSMSGroup(SMSGroupID);					
					}
					else
					{
						m_objSMSGroup = new CSMSGroup();
					}
					m_objSMSGroup.DatabaseLoaded += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
					m_objSMSGroup.DatabaseSaved += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
					m_objSMSGroup.DatabaseDeleted += new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
				}
				return m_objSMSGroup;
			}
			set 
			{
				if (m_objSMSGroup != null)
				{
					m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
					m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
					m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
				}
				// Setting null clears the key to 0, which makes CanInsert return false until a
				// group is set again.
				m_intSMSGroupID = value != null ? value.SMSGroupID : 0;
				FnValuesUpdated = true;
				m_objSMSGroup = value;
				if (value != null)
				{	
					m_objSMSGroup.DatabaseLoaded += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
					m_objSMSGroup.DatabaseSaved += new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
					m_objSMSGroup.DatabaseDeleted += new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
				}
			}
		}
		/// <summary>
		/// Same lazy rebuild and event wiring as SMSGroup, keyed on LanvatiaEmployeeID.
		/// </summary>
		public CLanvatiaEmployee LanvatiaEmployee
		{
			get
			{
				if ((m_objLanvatiaEmployee == null )
					|| (m_objLanvatiaEmployee.LanvatiaEmployeeID != LanvatiaEmployeeID))
				{
					if (m_objLanvatiaEmployee != null)
					{
						m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
						m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
						m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
					}
					if (LanvatiaEmployeeID > 0)
					{
						m_objLanvatiaEmployee = new CLanvatiaEmployee(LanvatiaEmployeeID);					
					}
					else
					{
						m_objLanvatiaEmployee = new CLanvatiaEmployee();
					}
					m_objLanvatiaEmployee.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseSaved += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
				return m_objLanvatiaEmployee;
			}
			set 
			{
				if (m_objLanvatiaEmployee != null)
				{
					m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
					m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				}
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
		/// Detaching before nulling keeps discarded objects from updating this row; the keys stay,
		/// so the next getter access rebuilds from them.
		/// </summary>
		public override void ClearObjects()
		{
		
			if (m_objSMSGroup != null)
			{
				m_objSMSGroup.DatabaseLoaded -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
				m_objSMSGroup.DatabaseSaved -= new EntityEventHandler(m_objSMSGroup_DatabaseCommit);
				m_objSMSGroup.DatabaseDeleted -= new EntityEventHandler(m_objSMSGroup_DatabaseDeleted);
				m_objSMSGroup = null;
			}
			if (m_objLanvatiaEmployee != null)
			{
				m_objLanvatiaEmployee.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseCommit);
				m_objLanvatiaEmployee.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaEmployee_DatabaseDeleted);
				m_objLanvatiaEmployee = null;
			}
			base.ClearObjects();
		}
		
		/// <summary>
		/// Only related objects already built through a getter or setter are saved; if a save
		/// raises DatabaseSaved, the commit handler copies that object's ID into the key.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objSMSGroup != null)
			{
				m_objSMSGroup.Save();
			}
			if (m_objLanvatiaEmployee != null)
			{
				m_objLanvatiaEmployee.Save();
			}
		}
		
		/// <summary>
		/// Loaded and saved events share this handler, so the key follows the cached group's ID
		/// after either; e.g. a new group saved with ID 12 sets the key to 12.
		/// </summary>
		private void m_objSMSGroup_DatabaseCommit(object sender, EventArgs e)
		{
			m_intSMSGroupID = m_objSMSGroup.SMSGroupID;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// A deleted group leaves the key at 0, so CanInsert returns false afterwards.
		/// </summary>
		private void m_objSMSGroup_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intSMSGroupID = 0;
			FnValuesUpdated = true;
		}
		/// <summary>
		/// Same as the group handlers: load or save copies the employee's ID into the key, delete
		/// zeroes it.
		/// </summary>
		private void m_objLanvatiaEmployee_DatabaseCommit(object sender, EventArgs e)
		{
			m_intLanvatiaEmployeeID = m_objLanvatiaEmployee.LanvatiaEmployeeID;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaEmployee_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intLanvatiaEmployeeID = 0;
			FnValuesUpdated = true;
		}
	
		#endregion


	}
	
	#endregion
	
}
