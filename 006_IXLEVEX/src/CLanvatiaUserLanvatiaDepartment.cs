/*
 * Holds one row of tblLanvatiaUserLanvatiaDepartment, which links a user to a department, and its
 * QueryFor overrides build the SQL text that checks, loads, inserts, updates and deletes that row
 * by LanvatiaUserLanvatiaDepartmentID. The integer fields LanvatiaUserID and LanvatiaDepartmentID
 * are the stored state. The LanvatiaUser and LanvatiaDepartment properties lazily wrap those IDs
 * in entity objects and subscribe to their load, save and delete events, so each ID follows its
 * entity. ClearObjects drops the cached entities together with their subscriptions, and
 * SaveForeign saves whichever ones are cached.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace IXLEVEX
{
	/// <summary>
	/// A link row in tblLanvatiaUserLanvatiaDepartment that joins one user to one department, along
	/// with the dates it was last modified and last synchronised.
	/// </summary>
	public class CLanvatiaUserLanvatiaDepartment : CEntityBase
	{
		#region DatabaseObjects

		/// <summary>
		/// Cached related user, null until LanvatiaUser is first read or assigned, and set back to
		/// null by ClearObjects.
		/// </summary>
		private CLanvatiaUser						m_objLanvatiaUser;
		/// <summary>
		/// Cached related department, following the same caching and subscription rules as
		/// m_objLanvatiaUser.
		/// </summary>
		private CLanvatiaDepartment					m_objLanvatiaDepartment;

		#endregion

		#region DatabaseVariables

		/// <summary>
		/// Primary key; the property has no setter, so only the ID constructor, CanInsert and
		/// LoadFromDataTable write it.
		/// </summary>
		private int			m_intLanvatiaUserLanvatiaDepartmentID;

		/// <summary>
		/// These foreign keys are what the queries write; 0 stands for no link and is written by
		/// InitializeValues, by a null assignment to the entity property and by the delete
		/// handlers.
		/// </summary>
		private int			m_intLanvatiaUserID;
		private int			m_intLanvatiaDepartmentID;

		/// <summary>
		/// Both start as DateTime.MinValue whether they come from new DateTime() in
		/// InitializeValues or from a null cell in LoadFromDataTable, since the two values are
		/// equal.
		/// </summary>
		private DateTime	m_dtLastDateModified;
		private DateTime	m_dtLastDateSynchronised;

		#endregion //DatabaseVariables

		#region Objects

		#region LanvatiaUser

		/// <summary>
		/// The getter returns the cached user while its ID matches LanvatiaUserID and otherwise
		/// builds a new one; the setter adopts the given entity and takes the foreign key from it.
		/// </summary>
		public CLanvatiaUser LanvatiaUser
		{
			get 
			{
				// The cached user is reloaded whenever LanvatiaUserID has changed since it was
				// fetched, so setting the ID alone is enough to retarget it.
				if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
				{
					// Detaching the stale entity first stops its later load, save or delete events
					// from writing its own ID back into m_intLanvatiaUserID after the cache has
					// moved on.
					if (m_objLanvatiaUser != null)
					{
						m_objLanvatiaUser.DatabaseLoaded -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseSaved -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseDeleted -=new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
					}
					// For example, ID 7 builds CLanvatiaUser(7), while ID 0 builds an empty user,
					// whose ID the DatabaseSaved handler copies back if that user is saved.
					if (LanvatiaUserID > 0)
					{
						m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
					}
					else
					{
						m_objLanvatiaUser = new CLanvatiaUser();
					}

					// Each subscription here is matched by an unsubscription in this getter, the
					// setter and ClearObjects, so a cached entity never carries two sets of these
					// handlers.
					m_objLanvatiaUser.DatabaseLoaded +=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved +=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted +=new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }			

				return m_objLanvatiaUser;
			}

			set 
			{
				if (m_objLanvatiaUser != null)
				{
					m_objLanvatiaUser.DatabaseLoaded -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted -=new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}

				// The ID is taken from the entity as it stands at this moment, so an unsaved user
				// gives 0 until its save event updates the key.
				m_intLanvatiaUserID = (value != null ? value.LanvatiaUserID : 00); 
				FnValuesUpdated = true;
				// The ID is copied before the field is replaced, so the getter's ID check matches
				// and the next read returns this instance instead of loading a fresh one.
				m_objLanvatiaUser = value;
			
				if (value != null)
				{
					m_objLanvatiaUser.DatabaseLoaded +=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseSaved +=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
					m_objLanvatiaUser.DatabaseDeleted +=new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				}
			}
		}

		#endregion //LanvatiaUser

		#region LanvatiaDepartment

		public CLanvatiaDepartment LanvatiaDepartment
		{
			get 
			{
				// This follows the same rules as the LanvatiaUser getter: the cached department is
				// rebuilt when its ID differs from LanvatiaDepartmentID, and a new empty
				// department is used when that ID is 0 or less.
				if (m_objLanvatiaDepartment == null || m_objLanvatiaDepartment.LanvatiaDepartmentID != LanvatiaDepartmentID)
				{
					if (m_objLanvatiaDepartment != null)
					{
						m_objLanvatiaDepartment.DatabaseLoaded -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						m_objLanvatiaDepartment.DatabaseSaved -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
						m_objLanvatiaDepartment.DatabaseDeleted -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
					}
					if (LanvatiaDepartmentID > 0)
					{
						m_objLanvatiaDepartment = new CLanvatiaDepartment(LanvatiaDepartmentID);
					}
					else
					{
						m_objLanvatiaDepartment = new CLanvatiaDepartment();
					}

					// Keeps LanvatiaDepartmentID in step with the department's own ID after it is
					// loaded or saved.
					m_objLanvatiaDepartment.DatabaseLoaded +=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved +=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted +=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
                }			

				return m_objLanvatiaDepartment;
			}

			set 
			{
				if (m_objLanvatiaDepartment != null)
				{
					m_objLanvatiaDepartment.DatabaseLoaded -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}

				// Null clears the link to 0; otherwise the key is read from the given department
				// now and is refreshed later by its commit events.
				m_intLanvatiaDepartmentID = (value != null ? value.LanvatiaDepartmentID : 00); 
				FnValuesUpdated = true;
				m_objLanvatiaDepartment = value;
			
				if (value != null)
				{
					m_objLanvatiaDepartment.DatabaseLoaded +=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseSaved +=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
					m_objLanvatiaDepartment.DatabaseDeleted +=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				}
			}
		}

		#endregion //LanvatiaDepartment
		
		#region ClearObjects

		/// <summary>
		/// Each handler is removed before its reference is dropped so the discarded entities stop
		/// writing into this row's IDs; the ID fields are kept, so the next property read rebuilds
		/// the entities from them.
		/// </summary>
		public override void ClearObjects()
		{
			//Clear the variable objects first
			if (m_objLanvatiaUser != null)
			{
				m_objLanvatiaUser.DatabaseLoaded -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseSaved -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
				m_objLanvatiaUser.DatabaseDeleted -=new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
				m_objLanvatiaUser = null;
			}


			if (m_objLanvatiaDepartment != null)
			{
				m_objLanvatiaDepartment.DatabaseLoaded -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				m_objLanvatiaDepartment.DatabaseSaved -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseCommit);
				m_objLanvatiaDepartment.DatabaseDeleted -=new EntityEventHandler(m_objLanvatiaDepartment_DatabaseDeleted);
				m_objLanvatiaDepartment = null;
			}

			
			base.ClearObjects();
		}		

		#endregion //ClearObjects

		#region SaveForeign

		/// <summary>
		/// Only entities that have been read or assigned are saved; any DatabaseSaved event these
		/// saves raise reaches the commit handlers below, which copy the saved IDs into the foreign
		/// keys.
		/// </summary>
		public override void SaveForeign()
		{
			//Save variable foreign variables, but only if they exist
			if (m_objLanvatiaUser != null)
			{
				m_objLanvatiaUser.Save();
			}

			if (m_objLanvatiaDepartment != null)
			{
				m_objLanvatiaDepartment.Save();
			}
		}	

		#endregion //SaveForeign

		#endregion //Objects

		#region EventHandling

		#region LanvatiaUser

		/// <summary>
		/// This reads the cached field rather than sender, so it copies the ID of whatever user is
		/// cached when the event arrives.
		/// </summary>
		void m_objLanvatiaUser_DatabaseCommit(object sender, System.EventArgs e)
		{
			m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Only the key is cleared; the cached user object stays in place until the getter or
		/// ClearObjects replaces it.
		/// </summary>
		void m_objLanvatiaUser_DatabaseDeleted(object sender, System.EventArgs e)
		{
			m_intLanvatiaUserID = 00;
			FnValuesUpdated = true;
		}

		#endregion //LanvatiaUser

		#region LanvatiaDepartment

		void m_objLanvatiaDepartment_DatabaseCommit(object sender, System.EventArgs e)
		{
			m_intLanvatiaDepartmentID = m_objLanvatiaDepartment.LanvatiaDepartmentID;
			FnValuesUpdated = true;
		}

		void m_objLanvatiaDepartment_DatabaseDeleted(object sender, System.EventArgs e)
		{
			m_intLanvatiaDepartmentID = 00;
			FnValuesUpdated = true;
		}

		#endregion //LanvatiaDepartment

		#endregion //EventHandling

		#region Properties
		
		public int LanvatiaUserLanvatiaDepartmentID
		{
			get 	{ return m_intLanvatiaUserLanvatiaDepartmentID; }
		}

		/// <summary>
		/// Setting the key alone leaves the cached user in place; the LanvatiaUser getter sees the
		/// mismatch and reloads on its next read.
		/// </summary>
		public int LanvatiaUserID
		{
			get 	{ return m_intLanvatiaUserID; }
			set 	{ m_intLanvatiaUserID = value; FnValuesUpdated = true; }
		}
	
		public int LanvatiaDepartmentID
		{
			get 	{ return m_intLanvatiaDepartmentID; }
			set 	{ m_intLanvatiaDepartmentID = value; FnValuesUpdated = true; }
		}
	
		/// <summary>
		/// Both reading and writing pass through m_objAccess.GetValidDateTime, so the field holds
		/// whatever that call returns for the input.
		/// </summary>
		public DateTime LastDateModified
		{
			get 	{ return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
			set 	{ m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
	
		public DateTime LastDateSynchronised
		{
			get 	{ return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
			set 	{ m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; }
		}
		#endregion //Properties

		#region Constructors
		/// <summary>
		/// The primary key stays 0 here, so the first insert makes CanInsert request a new ID.
		/// </summary>
		public CLanvatiaUserLanvatiaDepartment()
		{

		}
	
		/// <summary>
		/// The ID is stored before Load because every QueryFor override builds its WHERE clause
		/// from LanvatiaUserLanvatiaDepartmentID.
		/// </summary>
		public CLanvatiaUserLanvatiaDepartment(int intLanvatiaUserLanvatiaDepartmentID)
		{
			m_intLanvatiaUserLanvatiaDepartmentID = intLanvatiaUserLanvatiaDepartmentID;
			Load();
		}

		#endregion //Constructors

		#region Virtual
		
		/// <summary>
		/// Initializes all the values to initial values; makes no
		/// database calls
		/// </summary>
		protected override void InitializeValues()
		{

			// The primary key is not reset, so an object keeps its identity when its values are
			// cleared.
			m_intLanvatiaUserID = 00;
			m_intLanvatiaDepartmentID = 00;
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();

            FnValuesUpdated = true;

			// This runs after the IDs are zeroed, so the dropped entities are rebuilt from 0 on
			// their next read.
			ClearObjects();
		}

		/// <summary>
		/// Returns a boolean value determining if the current state of the
		/// object's identity is ready to insert; the most important is that the
		/// object must have a unique identifier
		/// </summary>
		protected override bool CanInsert()
		{
			// A new row with ID 0 asks m_objAccess for the next free ID in the table; the insert
			// goes ahead only if the result is above 0, and an ID that is already set is kept
			// unchanged.
			if (this.LanvatiaUserLanvatiaDepartmentID == 0)
			{
				m_intLanvatiaUserLanvatiaDepartmentID = m_objAccess.GetNextAvailableID("tblLanvatiaUserLanvatiaDepartment");
			}

			return this.LanvatiaUserLanvatiaDepartmentID > 0;
		}
		
		/// <summary>
		/// Populates the current object's values from a datatable
		/// </summary>
		/// <param name="dtDataSource">DataTable that contains the values to populate with</param>
		/// <param name="intIndex">Row in datatable from which to populate the values</param>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{

			// A null cell falls back through ?? to 0; any other value is unboxed by the (int) cast
			// and therefore has to be a boxed Int32.
			m_intLanvatiaUserLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserLanvatiaDepartmentID") ?? 0);
			m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
			m_intLanvatiaDepartmentID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? DateTime.MinValue);
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? DateTime.MinValue);

		}

		/// <summary>
		/// Query used in the checking of the existance of the data in the database
		/// </summary>
		protected override string QueryForCheckExists()
		{
			// Matches on the primary key alone, so it ignores the user, department and date
			// columns.
			return "SELECT [LanvatiaUserLanvatiaDepartmentID] FROM tblLanvatiaUserLanvatiaDepartment WHERE ([LanvatiaUserLanvatiaDepartmentID] = " + LanvatiaUserLanvatiaDepartmentID + ")";
		}

		/// <summary>
		/// Query used to load the data from the database
		/// </summary>
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaUserLanvatiaDepartment WHERE ([LanvatiaUserLanvatiaDepartmentID] = " + LanvatiaUserLanvatiaDepartmentID + ")";
		}

		/// <summary>
		/// Query used to insert the data into the database
		/// </summary>
		protected override string QueryForInsert()
		{
			// Column and value lists must stay in the same order; the key is written as a bare
			// number, the foreign keys go through GetForeignKeyString and the dates are quoted
			// strings from GetValidDateTimeString.
			return "INSERT INTO tblLanvatiaUserLanvatiaDepartment ([LanvatiaUserLanvatiaDepartmentID], [LanvatiaUserID], [LanvatiaDepartmentID], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intLanvatiaUserLanvatiaDepartmentID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";					
		}

		/// <summary>
		/// Query used to update the data in the database
		/// </summary>
		protected override string QueryForUpdate()
		{
			// The primary key appears only in the WHERE clause and never in SET, so an update
			// cannot change which row this object is.
			return "UPDATE tblLanvatiaUserLanvatiaDepartment SET [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [LanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaDepartmentID) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([LanvatiaUserLanvatiaDepartmentID] = " + LanvatiaUserLanvatiaDepartmentID + ")";
		}


		/// <summary>
		/// Query used to delete the data in the database
		/// </summary>
		protected override string QueryForDelete()
		{
			return "DELETE FROM tblLanvatiaUserLanvatiaDepartment WHERE ([LanvatiaUserLanvatiaDepartmentID] = " + LanvatiaUserLanvatiaDepartmentID + ")";
		}

		#endregion //Virtual

		#region Fields

		/// <summary>
		/// None is listed first, so it takes the value 0 and is default(Fields); the other names
		/// match the table's column names.
		/// </summary>
		public enum Fields
		{
			None,

			LanvatiaUserLanvatiaDepartmentID,

			LanvatiaUserID,
			LanvatiaDepartmentID,
			LastDateModified,
			LastDateSynchronised
		}

		#endregion //Fields
	}
}
