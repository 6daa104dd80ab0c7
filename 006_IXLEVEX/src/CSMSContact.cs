/*
 * Holds one row of tblSMSContact: a contact's name, company, cellphone, email and two flags, with
 * an optional link to a user. It has a LanvatiaUser property that is rebuilt whenever
 * LanvatiaUserID changes and follows the user's load, save and delete events. It also has two
 * lists, the contact's group links and the messages sent to it, which are built lazily and
 * filtered by SMSContactID. Its QueryFor overrides build the SQL text for this row keyed by
 * SMSContactID, and string columns go through ENCD.Encode when written.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace IXLEVEX
{
	public class CSMSContact : CEntityBase
	{
		#region DatabaseObjects

		/// <summary>
		/// Cached related user, managed by the LanvatiaUser property and released by ClearObjects.
		/// </summary>
		private CLanvatiaUser						m_objLanvatiaUser;

		/// <summary>
		/// Lazily built lists filtered by this contact's ID; ClearObjects sets both back to null.
		/// </summary>
		private CSMSGroupSMSContactList			m_objSMSGroupSMSContacts;
		private CSMSMessageList     			m_objTo_SMSMessages;

		#endregion

		#region DatabaseVariables

		/// <summary>
		/// Primary key; only the ID constructor, CanInsert and LoadFromDataTable write it.
		/// </summary>
		private int			m_intSMSContactID;

		/// <summary>
		/// 0 means no linked user; it is written by InitializeValues, by assigning null to
		/// LanvatiaUser and by the delete handler.
		/// </summary>
		private int			m_intLanvatiaUserID;
		/// <summary>
		/// Each property getter returns ENCD.Decode of these fields, while the setters and
		/// LoadFromDataTable store the value as given.
		/// </summary>
		private string		m_strName;
		private string		m_strSurname;
		private string		m_strInitials;
		private string		m_strTitle;
		private string		m_strCompany;
		private string		m_strCellphone;
		private string		m_strEmail;
		private bool		m_blnDisplayName;
		private bool		m_blnIsPublic;

		#endregion //DatabaseVariables

		#region Objects

		#region LanvatiaUser

		/// <summary>
		/// The getter returns the cached user while its ID matches LanvatiaUserID and otherwise
		/// builds a new one; the setter adopts the given user and takes the key from it.
		/// </summary>
		public CLanvatiaUser LanvatiaUser
		{
			get 
			{
				// The cached user is rebuilt whenever LanvatiaUserID no longer matches it, so
				// setting the ID directly is enough to switch users on the next read.
				if (m_objLanvatiaUser == null || m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID)
				{
					// Detaching the old user first stops its events from writing a stale ID into
					// m_intLanvatiaUserID.
					if (m_objLanvatiaUser != null)
					{
						m_objLanvatiaUser.DatabaseLoaded -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseSaved -=new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
						m_objLanvatiaUser.DatabaseDeleted -=new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
					}
					// For example, ID 5 builds CLanvatiaUser(5), while 0 or a negative ID builds
					// an empty user whose ID arrives through the DatabaseSaved handler.
					if (LanvatiaUserID > 0)
					{
						m_objLanvatiaUser = new CLanvatiaUser(LanvatiaUserID);
					}
					else
					{
						m_objLanvatiaUser = new CLanvatiaUser();
					}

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

				// The key is copied before the field is replaced, so the getter's ID check matches
				// and the next read keeps this exact instance.
				m_intLanvatiaUserID = (value != null ? value.LanvatiaUserID : 00); 
				FnValuesUpdated = true;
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

		#region SMSGroupSMSContacts		

		/// <summary>
		/// The list is built once from the SMSContactID current at first read and is kept until
		/// ClearObjects or the setter replaces it, even if the ID changes afterwards.
		/// </summary>
		public CSMSGroupSMSContactList SMSGroupSMSContacts
		{
			get 
			{
				if (m_objSMSGroupSMSContacts == null)
				{
					m_objSMSGroupSMSContacts = new CSMSGroupSMSContactList(CSMSGroupSMSContactList.FilterBy.SMSContact, SMSContactID);
				}

                return m_objSMSGroupSMSContacts;
			}

			set 
			{
                m_objSMSGroupSMSContacts = value;
            }
		}		

		#endregion //SMSGroupSMSContacts

		#region To_SMSMessages

		/// <summary>
		/// Same lazy rule as SMSGroupSMSContacts: the filter is fixed at first read, using the
		/// To_SMSContact filter and SMSContactID.
		/// </summary>
		public CSMSMessageList To_SMSMessages
		{
			get 
			{
				if (m_objTo_SMSMessages == null)
				{
					m_objTo_SMSMessages = new CSMSMessageList(CSMSMessageList.FilterBy.To_SMSContact, SMSContactID);
				}

                return m_objTo_SMSMessages;
			}

			set 
			{
                m_objTo_SMSMessages = value;
            }
		}
		
		#endregion //To_SMSMessages
		
		#region ClearObjects

		/// <summary>
		/// The user's handlers are removed before the reference is dropped; the lists are simply
		/// dropped, so each one is rebuilt with the current SMSContactID on its next read.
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


			//Clear the primary objects next
			m_objSMSGroupSMSContacts = null;
			m_objTo_SMSMessages = null;
			
			base.ClearObjects();
		}		

		#endregion //ClearObjects

		#region SaveForeign

		/// <summary>
		/// Only the cached user is saved here; neither list is saved by this method.
		/// </summary>
		public override void SaveForeign()
		{
			//Save variable foreign variables, but only if they exist
			if (m_objLanvatiaUser != null)
			{
				m_objLanvatiaUser.Save();
			}
		}	

		#endregion //SaveForeign

		#endregion //Objects

		#region EventHandling

		#region LanvatiaUser

		/// <summary>
		/// This reads the cached field rather than sender, and copies the ID of whichever user is
		/// cached when the event fires.
		/// </summary>
		void m_objLanvatiaUser_DatabaseCommit(object sender, System.EventArgs e)
		{
			m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
			FnValuesUpdated = true;
		}

		/// <summary>
		/// Only the key is cleared; the cached user object stays until the getter or ClearObjects
		/// replaces it.
		/// </summary>
		void m_objLanvatiaUser_DatabaseDeleted(object sender, System.EventArgs e)
		{
			m_intLanvatiaUserID = 00;
			FnValuesUpdated = true;
		}

		#endregion //LanvatiaUser

		#endregion //EventHandling

		#region Properties
		
		public int SMSContactID
		{
			get 	{ return m_intSMSContactID; }
		}

		/// <summary>
		/// Setting the key alone is enough, because the LanvatiaUser getter reloads on its next
		/// read when the IDs differ.
		/// </summary>
		public int LanvatiaUserID
		{
			get 	{ return m_intLanvatiaUserID; }
			set 	{ m_intLanvatiaUserID = value; FnValuesUpdated = true; }
		}
	
		public string Name
		{
			get 	{ return ENCD.Decode(m_strName); }
			set 	{ m_strName = value; FnValuesUpdated = true; }
		}
	
		public string Surname
		{
			get 	{ return ENCD.Decode(m_strSurname); }
			set 	{ m_strSurname = value; FnValuesUpdated = true; }
		}
	
		public string Initials
		{
			get 	{ return ENCD.Decode(m_strInitials); }
			set 	{ m_strInitials = value; FnValuesUpdated = true; }
		}
	
		public string Title
		{
			get 	{ return ENCD.Decode(m_strTitle); }
			set 	{ m_strTitle = value; FnValuesUpdated = true; }
		}
	
		public string Company
		{
			get 	{ return ENCD.Decode(m_strCompany); }
			set 	{ m_strCompany = value; FnValuesUpdated = true; }
		}
	
		public string Cellphone
		{
			get 	{ return ENCD.Decode(m_strCellphone); }
			set 	{ m_strCellphone = value; FnValuesUpdated = true; }
		}
	
		public string Email
		{
			get 	{ return ENCD.Decode(m_strEmail); }
			set 	{ m_strEmail = value; FnValuesUpdated = true; }
		}
	
		/// <summary>
		/// When true, CurrentDisplayName shows the person's name; when false, it shows Company.
		/// </summary>
		public bool DisplayName
		{
			get 	{ return m_blnDisplayName; }
			set 	{ m_blnDisplayName = value; FnValuesUpdated = true; }
		}

		public bool IsPublic
		{
			get 	{ return m_blnIsPublic; }
			set 	{ m_blnIsPublic = value; FnValuesUpdated = true; }
		}	

		#endregion //Properties

		#region Constructors
		/// <summary>
		/// The primary key stays 0, so CanInsert assigns one on the first insert.
		/// </summary>
		public CSMSContact()
		{

		}
	
		/// <summary>
		/// The ID is stored before Load because each QueryFor override uses SMSContactID in its
		/// WHERE clause.
		/// </summary>
		public CSMSContact(int intSMSContactID)
		{
			m_intSMSContactID = intSMSContactID;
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

			// SMSContactID is left as it is, so the contact keeps its identity; ClearObjects runs
			// last so the cached objects are rebuilt from the reset values.
			m_intLanvatiaUserID = 00;
			m_strName = "";
			m_strSurname = "";
			m_strInitials = "";
			m_strTitle = "";
			m_strCompany = "";
			m_strCellphone = "";
			m_strEmail = "";
			m_blnDisplayName = false;
			m_blnIsPublic = false;

            FnValuesUpdated = true;

			ClearObjects();
		}

		/// <summary>
		/// Returns a boolean value determining if the current state of the
		/// object's identity is ready to insert; the most important is that the
		/// object must have a unique identifier
		/// </summary>
		protected override bool CanInsert()
		{
			// With ID 0 the next free ID for tblSMSContact is requested; the insert is allowed
			// only if the resulting ID is above 0.
			if (this.SMSContactID == 0)
			{
				m_intSMSContactID = m_objAccess.GetNextAvailableID("tblSMSContact");
			}

			return this.SMSContactID > 0;
		}
		
		/// <summary>
		/// Populates the current object's values from a datatable
		/// </summary>
		/// <param name="dtDataSource">DataTable that contains the values to populate with</param>
		/// <param name="intIndex">Row in datatable from which to populate the values</param>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{

			// Null cells fall back through ?? to 0 or ""; other values are cast directly, so they
			// must already be Int32 or string.
			m_intSMSContactID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSContactID") ?? 0);
			m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);
			m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
			m_strSurname = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Surname") ?? "");
			m_strInitials = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Initials") ?? "");
			m_strTitle = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Title") ?? "");
			m_strCompany = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Company") ?? "");
			m_strCellphone = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Cellphone") ?? "");
			m_strEmail = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Email") ?? "");
			// Convert.ToBoolean accepts a bool, a number (nonzero gives true) or a "True"/"False"
			// string, and a null cell becomes false.
			m_blnDisplayName = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DisplayName") ?? (object)false);
			m_blnIsPublic = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsPublic") ?? (object)false);

		}

		/// <summary>
		/// Query used in the checking of the existance of the data in the database
		/// </summary>
		protected override string QueryForCheckExists()
		{
			return "SELECT [SMSContactID] FROM tblSMSContact WHERE ([SMSContactID] = " + SMSContactID + ")";
		}

		/// <summary>
		/// Query used to load the data from the database
		/// </summary>
		protected override string QueryForLoad()
		{
			// Loads every column of the single row whose key is SMSContactID.
			return "SELECT * FROM tblSMSContact WHERE ([SMSContactID] = " + SMSContactID + ")";
		}

		/// <summary>
		/// Query used to insert the data into the database
		/// </summary>
		protected override string QueryForInsert()
		{
			// The column order here must match the value order; LanvatiaUserID goes through
			// GetForeignKeyString so that zero is not written as a real key.
			return "INSERT INTO tblSMSContact ([SMSContactID], [LanvatiaUserID], [Name], [Surname], [Initials], [Title], [Company], [Cellphone], [Email], [DisplayName], [IsPublic]) VALUES (" + m_intSMSContactID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strSurname) + "', '" + ENCD.Encode(m_strInitials) + "', '" + ENCD.Encode(m_strTitle) + "', '" + ENCD.Encode(m_strCompany) + "', '" + ENCD.Encode(m_strCellphone) + "', '" + ENCD.Encode(m_strEmail) + "', " + CAccess.GetBooleanString(m_blnDisplayName) + ", " + CAccess.GetBooleanString(m_blnIsPublic) + ")";					
		}

		/// <summary>
		/// Query used to update the data in the database
		/// </summary>
		protected override string QueryForUpdate()
		{
			// SMSContactID appears only in the WHERE clause and never in SET, so updates never
			// move the row; strings are encoded and quoted, and flags go through
			// CAccess.GetBooleanString.
			return "UPDATE tblSMSContact SET [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [Name] = '" + ENCD.Encode(m_strName) + "', [Surname] = '" + ENCD.Encode(m_strSurname) + "', [Initials] = '" + ENCD.Encode(m_strInitials) + "', [Title] = '" + ENCD.Encode(m_strTitle) + "', [Company] = '" + ENCD.Encode(m_strCompany) + "', [Cellphone] = '" + ENCD.Encode(m_strCellphone) + "', [Email] = '" + ENCD.Encode(m_strEmail) + "', [DisplayName] = " + CAccess.GetBooleanString(m_blnDisplayName) + ", [IsPublic] = " + CAccess.GetBooleanString(m_blnIsPublic) + " WHERE ([SMSContactID] = " + SMSContactID + ")";
		}


		/// <summary>
		/// Query used to delete the data in the database
		/// </summary>
		protected override string QueryForDelete()
		{
			// Deletes only this contact's row by primary key.
			return "DELETE FROM tblSMSContact WHERE ([SMSContactID] = " + SMSContactID + ")";
		}

		#endregion //Virtual

		#region NonDatabase

        /// <summary>
        /// For example, with DisplayName true, Name "Ann" and Surname "Lee" this gives "Ann Lee";
        /// an empty surname leaves a trailing space, and with DisplayName false it returns Company,
        /// even when Company is empty.
        /// </summary>
        public string CurrentDisplayName
        {
            get
            {
                if (DisplayName == true)
                {
                    return Name + " " + Surname;
                }
                else
                {
                    return Company;
                }                
            }
        }

		#endregion

		#region Fields

		/// <summary>
		/// None is listed first, so it takes the value 0 and is default(Fields); the other names
		/// follow the tblSMSContact columns.
		/// </summary>
		public enum Fields
		{
			None,

			SMSContactID,

			LanvatiaUserID,
			Name,
			Surname,
			Initials,
			Title,
			Company,
			Cellphone,
			Email,
			DisplayName,
			IsPublic
		}

		#endregion //Fields
	}
}
