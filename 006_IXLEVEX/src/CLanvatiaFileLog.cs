/*
 * Holds one row of tblLanvatiaFileLog, keyed by LanvatiaFileLogID, and overrides the base class
 * hooks to supply the SQL text that checks, loads, inserts, updates and deletes that row. Setters
 * store raw values and set FnValuesUpdated, string getters return them through ENCD.Decode, and
 * the insert and update statements write them through ENCD.Encode. The two foreign keys,
 * LanvatiaFileID and LanvatiaUserID, are paired with CLanvatiaFile and CLanvatiaUser objects that
 * the getters build on demand. Load, save and delete events from those objects write their IDs
 * back into the key fields, so ClearObjects unhooks them before it drops the references.
 */
namespace IXLEVEX
{
	//-------------------------------------------------
	// PURPOSE: SERVER TABLE NO USED YET
	// NOTES: This file was automatically created at 11/10/2011 08:18:49
	// DATABASE: LANVATIA_PROD
	//-------------------------------------------------
	public class CLanvatiaFileLog:CEntityBase
	{
	#region MEMBER VARIABLES
		/// <summary>
		/// Primary key with no public setter: it changes only through the ID constructor, through
		/// CanInsert when it is 0, or through LoadFromDataTable.
		/// </summary>
		private int m_intLanvatiaFileLogID;
		private int m_intLanvatiaFileID;
		private int m_intLanvatiaUserID;
		private System.DateTime m_dtDateModified;
		private string m_strName;
		private string m_strDescription;
		private string m_strFileName;
		private string m_strEncryptedFileName;
		private double m_dblFileVersion;
        #endregion

		public int LanvatiaFileLogID	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return m_intLanvatiaFileLogID;		}						}
  		public int LanvatiaFileID	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return m_intLanvatiaFileID;		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_intLanvatiaFileID = value;			FnValuesUpdated = true;		}	}
  		public int LanvatiaUserID	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return m_intLanvatiaUserID;		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_intLanvatiaUserID = value;			FnValuesUpdated = true;		}	}
  		/// <summary>
  		/// Both accessors pass the value through m_objAccess.GetValidDateTime, so a read returns
  		/// the adjusted value even when LoadFromDataTable filled the field without that call.
  		/// </summary>
  		public System.DateTime DateModified	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return m_objAccess.GetValidDateTime (m_dtDateModified);		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_dtDateModified = m_objAccess.GetValidDateTime(value);			FnValuesUpdated = true;		}	}
  		/// <summary>
  		/// Each read passes the stored text through ENCD.Decode while the setter stores it
  		/// unchanged; Description, FileName and EncryptedFileName follow the same rule, and the
  		/// queries encode the stored text, not the decoded one.
  		/// </summary>
  		public string Name	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return ENCD.Decode(m_strName);		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_strName = value;			FnValuesUpdated = true;		}	}
  		public string Description	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return ENCD.Decode(m_strDescription);		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_strDescription = value;			FnValuesUpdated = true;		}	}
  		public string FileName	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return ENCD.Decode(m_strFileName);		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_strFileName = value;			FnValuesUpdated = true;		}	}
  		public string EncryptedFileName	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return ENCD.Decode(m_strEncryptedFileName);		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_strEncryptedFileName = value;			FnValuesUpdated = true;		}	}
  		public double FileVersion	{									[System.Diagnostics.DebuggerNonUserCode]			get {			return m_dblFileVersion;		}						[System.Diagnostics.DebuggerNonUserCode] set {			m_dblFileVersion = value;			FnValuesUpdated = true;		}	}
		
		/// <summary>
		/// Lists the columns in table order, with None first so the enum's default value names no
		/// column.
		/// </summary>
		public enum Fields
		{			None,
						LanvatiaFileLogID,
			LanvatiaFileID,
			LanvatiaUserID,
			DateModified,
			Name,
			Description,
			FileName,
			EncryptedFileName,
			FileVersion		}
		                                                                                                                                                                                           
		
	#region CONSTRUCTOR
		/// <summary>
		/// Nothing here assigns the key, so a new entity keeps 0 until CanInsert fetches the next
		/// available ID.
		/// </summary>
		public CLanvatiaFileLog():base()
		{		}
		public CLanvatiaFileLog(int intLanvatiaFileLogID)
		{
			// The key is stored before Load runs because QueryForLoad and QueryForCheckExists
			// build their WHERE clause from it.
			m_intLanvatiaFileLogID = intLanvatiaFileLogID;
			Load();
		}
		#endregion
	   
	#region INITIALIZATION 
		/// <summary>
		/// Resets every column except the key to 0, an empty string or a default DateTime. It then
		/// drops the cached file and user objects through ClearObjects, so their events can no
		/// longer overwrite the reset foreign keys. The key is kept, so the object still addresses
		/// the same row.
		/// </summary>
		protected override void InitializeValues()
		{
            m_intLanvatiaFileID = 0;
            m_intLanvatiaUserID = 0;
            m_dtDateModified = new System.DateTime();
            m_strName = "";
            m_strDescription = "";
            m_strFileName = "";
            m_strEncryptedFileName = "";
            m_dblFileVersion = 0;
			FnValuesUpdated = true;
			ClearObjects();
		}
		/// <summary>
		/// A key of 0 is replaced by m_objAccess.GetNextAvailableID for the table; for example, 0
		/// becomes 57 and the method returns true. A key already set by the constructor or a load
		/// is kept, and insert is refused whenever the final key is 0 or negative.
		/// </summary>
		protected override bool CanInsert()
		{
			if(LanvatiaFileLogID == 0)
			{
				// Fix default ID
				m_intLanvatiaFileLogID = m_objAccess.GetNextAvailableID("tblLanvatiaFileLog");
			}
			return LanvatiaFileLogID > 0;
		}
		
		/// <summary>
		/// Copies the row at intIndex into the fields, and a null cell falls back to 0, an empty
		/// string or a default DateTime. The casts unbox, so each non-null cell must hold exactly
		/// an int, DateTime, string or double as written; a cell of any other type makes the cast
		/// throw.
		/// </summary>
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
            // The (object) cast gives both sides of ?? the same type, so the result can be unboxed
            // to int.
            m_intLanvatiaFileLogID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileLogID") ?? (object)0);
            m_intLanvatiaFileID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID") ?? (object)0);
            m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? (object)0);
            m_dtDateModified = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateModified") ?? (object)new System.DateTime());
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_strFileName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FileName") ?? "");
            m_strEncryptedFileName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EncryptedFileName") ?? "");
            m_dblFileVersion = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FileVersion") ?? (object)0d);
		}
	#endregion
	#region DATABASE INTERACTIONS 
		protected override string QueryForCheckExists()
		{
			// The key is a number, so it is concatenated without quotes; selecting the key column
			// alone is enough to test whether the row exists.
			return "SELECT [LanvatiaFileLogID] FROM tblLanvatiaFileLog WHERE ([LanvatiaFileLogID] = " + LanvatiaFileLogID + ")";
		}
		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaFileLog WHERE ([LanvatiaFileLogID] = " + LanvatiaFileLogID + ")";
		}
		protected override string QueryForInsert()
		{	
			// The column list and the VALUES list share one order. Foreign keys go through
			// GetForeignKeyString instead of being printed as bare numbers. The date and the four
			// strings sit inside single quotes after GetValidDateTimeString and ENCD.Encode.
			// FileVersion uses the invariant culture, so 1.5 is written 1.5 and never 1,5.
			return "INSERT INTO tblLanvatiaFileLog ([LanvatiaFileLogID], [LanvatiaFileID], [LanvatiaUserID], [DateModified], [Name], [Description], [FileName], [EncryptedFileName], [FileVersion]) VALUES (" + m_intLanvatiaFileLogID + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaFileID) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDateModified) + "', '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', '" + ENCD.Encode(m_strFileName) + "', '" + ENCD.Encode(m_strEncryptedFileName) + "', " + m_dblFileVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		protected override string QueryForUpdate()
		{
			// Sets every column but the key, formatted exactly as in the insert, and the WHERE
			// clause limits the change to the current key.
			return "UPDATE tblLanvatiaFileLog SET [LanvatiaFileID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaFileID) + ", [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaUserID) + ", [DateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtDateModified) + "', [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [FileName] = '" + ENCD.Encode(m_strFileName) + "', [EncryptedFileName] = '" + ENCD.Encode(m_strEncryptedFileName) + "', [FileVersion] = " + m_dblFileVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE ([LanvatiaFileLogID] = " + LanvatiaFileLogID + ")";
		}
		protected override string QueryForDelete()
		{
			// Deletes only the row with the current key; the cached foreign objects are left as
			// they are.
			return "DELETE FROM tblLanvatiaFileLog WHERE ([LanvatiaFileLogID] = " + LanvatiaFileLogID + ")";
		}
	#endregion
	#region FOREIGN OBJECTS (CHILD LINKBACK)

        /// <summary>
        /// Cached CLanvatiaFile for LanvatiaFileID. The getter builds it or the setter assigns it,
        /// and it stays hooked to the handlers below while held.
        /// </summary>
        private CLanvatiaFile m_objLanvatiaFile;
        public CLanvatiaFile LanvatiaFile
        {
            // Rebuilds when nothing is cached or when the cached ID differs from the key. If
            // LanvatiaFileID moved from 3 to 8, the next read unhooks the old object and loads
            // file 8; a key of 0 or less yields a new, unsaved CLanvatiaFile. Unhooking first
            // stops the old object's events from changing the key.
            get
            {
                // if not loaded and foreign key is greater than zero lets load
                if (m_objLanvatiaFile == null || (m_objLanvatiaFile.LanvatiaFileID != LanvatiaFileID))
                {
                    if (m_objLanvatiaFile != null)
                    {
                        m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                        m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                        m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                    }
                    if (LanvatiaFileID > 0)
                    {
                        m_objLanvatiaFile = new CLanvatiaFile(LanvatiaFileID);
                    }
                    else
                    {
                        m_objLanvatiaFile = new CLanvatiaFile();
                    }
                    m_objLanvatiaFile.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }
                return m_objLanvatiaFile;
            }
            // Unhooks the previous object, copies the new object's ID into the key (0 for null)
            // and hooks the new one. An unsaved file with ID 0 leaves the key at 0 until its load
            // or save event reports the real ID.
            set
            {
                if (m_objLanvatiaFile != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }
                m_intLanvatiaFileID = (value != null) ? value.LanvatiaFileID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaFile = value;
                if (value != null)
                {
                    m_objLanvatiaFile.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                    m_objLanvatiaFile.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Copies the held file's ID into the key after it loads or saves. It reads
        /// m_objLanvatiaFile rather than sender, so the key follows a file that is saved after
        /// assignment.
        /// </summary>
        private void m_objLanvatiaFile_DatabaseCommit(object sender, System.EventArgs e)
        {
            m_intLanvatiaFileID = m_objLanvatiaFile.LanvatiaFileID;
            FnValuesUpdated = true;
        }

        /// <summary>
        /// Zeros the key when the file is deleted but keeps the reference; on its next read the
        /// getter compares that object's ID with 0.
        /// </summary>
        private void m_objLanvatiaFile_DatabaseDeleted(object sender, System.EventArgs e)
        {
            m_intLanvatiaFileID = 0;
            FnValuesUpdated = true;
        }
		
		
        /// <summary>
        /// Cached CLanvatiaUser for LanvatiaUserID, handled the same way as the file object above.
        /// </summary>
        private CLanvatiaUser m_objLanvatiaUser;
        public CLanvatiaUser LanvatiaUser
        {
            // Same rule as the file getter: rebuild when missing or when LanvatiaUserID no longer
            // matches, and load the user only for a key above 0.
            get
            {
                // if not loaded and foreign key is greater than zero lets load
                if (m_objLanvatiaUser == null || (m_objLanvatiaUser.LanvatiaUserID != LanvatiaUserID))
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
            // Mirrors the file setter: the user key becomes the assigned user's ID, or 0 for null.
            set
            {
                if (m_objLanvatiaUser != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
                m_intLanvatiaUserID = (value != null) ? value.LanvatiaUserID : 0;
                FnValuesUpdated = true;
                m_objLanvatiaUser = value;
                if (value != null)
                {
                    m_objLanvatiaUser.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseSaved += new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                    m_objLanvatiaUser.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                }
            }
        }

        /// <summary>
        /// Copies the held user's ID into the key after it loads or saves.
        /// </summary>
        private void m_objLanvatiaUser_DatabaseCommit(object sender, System.EventArgs e)
        {
            m_intLanvatiaUserID = m_objLanvatiaUser.LanvatiaUserID;
            FnValuesUpdated = true;
        }

        private void m_objLanvatiaUser_DatabaseDeleted(object sender, System.EventArgs e)
        {
            m_intLanvatiaUserID = 0;
            FnValuesUpdated = true;
        }
		
		//--------------------------------------------
		// PURPOSE: Clear Foreign Objects
		//--------------------------------------------
		public override void ClearObjects()
		{
            // Both sets of handlers are removed before the references are dropped, so detached
            // objects stop writing into this entity's keys. The key fields keep their values, and
            // base.ClearObjects runs last.
            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                m_objLanvatiaFile.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFile_DatabaseCommit);
                m_objLanvatiaFile.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFile_DatabaseDeleted);
                m_objLanvatiaFile = null;
            }
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaUser_DatabaseCommit);
                m_objLanvatiaUser.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaUser_DatabaseDeleted);
                m_objLanvatiaUser = null;
            }
			base.ClearObjects();
		}
		
		//--------------------------------------------
		// PURPOSE: saves any staged foreign object
		// NOTES: this will routinely save all the staged foreign objects
		//--------------------------------------------
		public override void SaveForeign()
		{
            // Saves only objects that a getter or setter has already built, file first and then
            // user; a key with no cached object triggers no load. If saving raises DatabaseSaved,
            // the hooked handler copies the resulting ID into the matching key.
            if (m_objLanvatiaFile != null)
            {
                m_objLanvatiaFile.Save();
            }
            if (m_objLanvatiaUser != null)
            {
                m_objLanvatiaUser.Save();
            }
		}
		#endregion
	}
}
