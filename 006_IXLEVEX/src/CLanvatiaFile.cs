using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using IXLEVEX.Class;

namespace IXLEVEX {
	/// <summary>
	/// Class for containing specific data from the tblLanvatiaFile database table.
	/// </summary>
	public class CLanvatiaFile : CEntityBase {
		
		
		#region Constructors
		/// <summary>
		/// Constructor for a new CLanvatiaFile object with default field values.
		/// </summary>
		public CLanvatiaFile() {			
		}

		/// <summary>
		/// Constructor for a CLanvatiaFile object with specified values for all fields.
		/// </summary>
		/// <param name="intLanvatiaFileID">
		/// Value to set as the identification for current CLanvatiaFile entity. [LanvatiaFileID]
		/// </param>
		public CLanvatiaFile(int intLanvatiaFileID) {
			// The ID must be set before Load, because QueryForLoad builds its WHERE clause from
			// LanvatiaFileID.
			m_intLanvatiaFileID = intLanvatiaFileID;

			Load();
		}

        /// <summary>
        /// Set all the fields to the default values.
        /// </summary>
        protected override void InitializeValues() {
            m_strName = "";
            m_strDescription = "";
            m_strFileName = "";
            m_strEncryptedFileName = "";
            m_strZipFileName = "";
            m_blnIsLocked = false;
            m_blnIsUploaded = false;
            m_dtDateAdded = new DateTime();
            m_dtDateLastModified = new DateTime();
            m_dblFileVersion = 0.00D;
            m_intLanvatiaFileTypeID = 0;
            // A freshly initialised entity counts as changed, and cached related objects are
            // dropped so they reload for the new values.
            FnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// This method sets a new identification when the current entity is saved and it doesn't have an existing one or if the isNew field is set to true.
        /// </summary>
        /// <returns>
        /// Returns true if identification is already set or if a new identification has been successfully queried from the database. Returns false if
        /// it is a new entity and no identification was retrieved successfully from the database.
        /// </returns>
        protected override bool CanInsert() {
            // An ID of 0 marks a new record, which receives the next ID from the table. Insert is
            // refused when that lookup does not return a positive number.
            if (LanvatiaFileID == 0) {
                m_intLanvatiaFileID = m_objAccess.GetNextAvailableID("tblLanvatiaFile");
            }

            return LanvatiaFileID > 0;
        }

        /// <summary>
        /// Loads all fields from a specified DataTable.
        /// </summary>
        /// <param name="dtDataSource">
        /// DataTable to load this entity from.
        /// </param>
        /// <param name="intIndex">
        /// Record index in the DataTable that contains the information and the row location of the database being loaded.
        /// </param>
        [DebuggerNonUserCode()]
        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex) {
            // Null cells fall back to the defaults. The direct casts require the columns to hold
            // exactly int, string, DateTime and double, otherwise InvalidCastException is thrown.
            m_intLanvatiaFileID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileID") ?? 0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            m_strFileName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FileName") ?? "");
            m_strEncryptedFileName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "EncryptedFileName") ?? "");
            m_strZipFileName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ZipFileName") ?? "");
            m_blnIsLocked = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsLocked") ?? false);
            m_blnIsUploaded = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsUploaded") ?? false);
            m_dtDateAdded = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateAdded") ?? new DateTime());
            m_dtDateLastModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DateLastModified") ?? new DateTime());
            m_dblFileVersion = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FileVersion") ?? 0.00D);
            m_intLanvatiaFileTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaFileTypeID") ?? 0);
        }

        /// <summary>
        /// Builds the SQL select statement used to determine if this entity's identification element is a new value or an existing one in the database.
        /// </summary>
        /// <returns>
        /// Returns the SQL command used to verify identification uniqueness.
        /// </returns>
        protected override string QueryForCheckExists() {
            return "SELECT [LanvatiaFileID] FROM tblLanvatiaFile WHERE ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }

        /// <summary>
        /// Builds the SQL select statement used to retrieve this entity from the database.
        /// </summary>
        /// <returns>
        /// Returns the SQL command used to retrieve this entity from the database.
        /// </returns>
        protected override string QueryForLoad() {
            return "SELECT * FROM tblLanvatiaFile WHERE ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }

        /// <summary>
        /// Builds the SQL insert statement used to create a new record in the database.
        /// </summary>
        /// <returns>
        /// Returns the SQL command used to insert a new record in the database.
        /// </returns>
        protected override string QueryForInsert() {
            return "INSERT INTO tblLanvatiaFile ([LanvatiaFileID], [Name], [Description], [FileName], [EncryptedFileName], [ZipFileName], [IsLocked], [IsUploaded], [DateAdded], [DateLastModified], [FileVersion], [LanvatiaFileTypeID])" +
                " VALUES (" + m_intLanvatiaFileID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strDescription) + "', '" + ENCD.Encode(m_strFileName) + "', '" + ENCD.Encode(m_strEncryptedFileName) + "', '" + ENCD.Encode(m_strZipFileName) + "', " + CAccess.GetBooleanString(m_blnIsLocked) + ", " + CAccess.GetBooleanString(m_blnIsUploaded) + ", '" + m_objAccess.GetValidDateTimeString(m_dtDateAdded) + "', '" + m_objAccess.GetValidDateTimeString(m_dtDateLastModified) + "', " + m_dblFileVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + m_objAccess.GetForeignKeyString(m_intLanvatiaFileTypeID) + ")";
        }

        /// <summary>
        /// Builds the SQL update statement used to update the record in the database.
        /// </summary>
        /// <returns>
        /// Returns the SQL command used to update the current record in the database.
        /// </returns>
        protected override string QueryForUpdate() {
            return "UPDATE tblLanvatiaFile SET [Name] = '" + ENCD.Encode(m_strName) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [FileName] = '" + ENCD.Encode(m_strFileName) + "', [EncryptedFileName] = '" + ENCD.Encode(m_strEncryptedFileName) + "', [ZipFileName] = '" + ENCD.Encode(m_strZipFileName) + "', [IsLocked] = " + CAccess.GetBooleanString(m_blnIsLocked) + ", [IsUploaded] = " + CAccess.GetBooleanString(m_blnIsUploaded) + ", [DateAdded] = '" + m_objAccess.GetValidDateTimeString(m_dtDateAdded) + "', [DateLastModified] = '" + m_objAccess.GetValidDateTimeString(m_dtDateLastModified) + "', [FileVersion] = " + m_dblFileVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [LanvatiaFileTypeID] = " + m_objAccess.GetForeignKeyString(m_intLanvatiaFileTypeID) + " WHERE ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }

        /// <summary>
        /// Builds the SQL delete statement used to delete the record from the database.
        /// </summary>
        /// <returns>
        /// Returns the SQL command used to delete the current record from the database.
        /// </returns>
        protected override string QueryForDelete() {
            return "DELETE FROM tblLanvatiaFile WHERE ([LanvatiaFileID] = " + LanvatiaFileID + ")";
        }
        #endregion

        #region Custom

        /// <summary>
        /// An explicitly assigned leave wins over the one found through the link table. Setting
        /// null makes the getter fall back to the first linked leave.
        /// </summary>
        private CLeave m_leave;
        public CLeave Leave {
            get {
                if (m_leave != null) {
                    return m_leave;
                } else {
                    if (LeaveLanvatiaFiles.Count > 0) {
                        // Only the first link is used when a file is attached to several leaves.
                        // The link list is cached after the first read, so links added later are
                        // not seen until ClearObjects.
                        return LeaveLanvatiaFiles.FirstOrDefault().Leave;
                    }
                }
                return null;
            }
            set {
                m_leave = value;                
            }
        }

        private CLanvatiaEmployee m_nakoemployee;
        public CLanvatiaEmployee LanvatiaEmployee {
            get {
                if (m_nakoemployee != null) {
                    return m_nakoemployee;
                } else {
                    if (LanvatiaEmployeeLanvatiaFiles.Count > 0) {
                        // The employee is resolved like Leave: an explicit value first, otherwise
                        // the first linked employee record.
                        return LanvatiaEmployeeLanvatiaFiles.FirstOrDefault().LanvatiaEmployee;
                    }
                }
                return null;
            }
            set {
                m_nakoemployee = value;
            }
        }

        public void CreateHistory() {            
            // Writes a snapshot of the current values attributed to the logged-in user. It needs
            // g_Login.CurrentUser to be set and an ID already assigned, so call it after the file
            // itself has been saved.
            new CLanvatiaFileLog { 
                LanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID,
                DateModified = System.DateTime.Now,
                Name = Name,
                Description = Description,
                FileName = FileName,
                EncryptedFileName = EncryptedFileName,
                FileVersion = FileVersion,
                LanvatiaFileID = LanvatiaFileID
            }.Save();
        }

        public void CreateUserDownloadVersion() {
            // Records the current FileVersion as this user's local version. MyVersion and
            // IsMyVersionLatestFile read this record back.
            new CLanvatiaFileLanvatiaUserVersion(LanvatiaFileID, Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) {
                DateLastDownload = DateTime.Now,
                LatestLocalVersion = FileVersion
            }.Save();
        }

        public string OriginalPathToFile { get; set; }
        public string PathToDirectory {
            get {
                string path = "";
                
                // A leave takes precedence over an employee, so a file linked to both is stored
                // under the leave's employee folder. For example,
                // "<StartupPath>\Documents\LeaveDocuments\LanvatiaEmployee_12\".
                if (Leave != null) {
                    return System.Windows.Forms.Application.StartupPath + @"\" + @"Documents\LeaveDocuments\"
                        + @"LanvatiaEmployee_" + Leave.LanvatiaEmployeeID + @"\";
                } else if (LanvatiaEmployee != null) {
                    return System.Windows.Forms.Application.StartupPath + @"\" + @"Documents\EmployeeDocuments\"
                        + @"LanvatiaEmployee_" + LanvatiaEmployee.LanvatiaEmployeeID + @"\";
                }
                // With neither a leave nor an employee the directory is empty, and the derived
                // paths become bare file names that resolve against the process working directory.
                return path;
            }
        }

        public string ZipFilePath {
            get { return PathToDirectory + ZipFileName; }
        }
        
        public string EncryptedFilePath {
            get { return PathToDirectory + EncryptedFileName; }
        }

        public string StandardFilePath {
            get { return PathToDirectory + FileName; }
        }

        public bool PendingSave { get; set; }
        
        public bool IsLocal {
            // A file counts as local when either its zip or its plain copy exists. An encrypted
            // copy alone does not count.
            get { return (File.Exists(ZipFilePath) || File.Exists(StandardFilePath)); }            
        }

        public bool IsEncrypted {
            get { return File.Exists(EncryptedFilePath); }
        }

        public bool IsCompressed {
            get { return File.Exists(ZipFilePath); }
        }

        public bool IsMyVersionLatestFile {
            get {
                double fileVersion = FileVersion;                
                // A file that has never been uploaded is always treated as the latest. Otherwise
                // the stored version must equal the user's last downloaded version exactly, as a
                // double comparison.
                if ((IsUploaded && fileVersion == MyVersion)
                    || (!IsUploaded)) {
                    return true;
                }
                return false;
            }
        }

        public double MyVersion {
            get {
                double myVersion = 0;
                try {
                    // Takes the current user's most recent download record. When there is none,
                    // FirstOrDefault returns null and the resulting exception is swallowed, so the
                    // version reads as 0. Any other failure here also yields 0.
                    myVersion = LanvatiaFileLanvatiaUserVersions.Where(x =>
                        x.LanvatiaUserID == Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID)
                        .OrderByDescending(x => x.DateLastDownload).FirstOrDefault().LatestLocalVersion;
                } catch { }
                return myVersion;
            }
        }

        public string UploadAsFileName {
            get {
                // Whenever encryption is enabled the encrypted name is uploaded, whether or not
                // compression is on. The zip name is used only when compression is on and
                // encryption is off.
                if (CSetting.DocumentManagement_DisableEncryption && CSetting.DocumentManagement_DisableCompression) {
                    return FileName;
                }
                else if (CSetting.DocumentManagement_DisableCompression && !CSetting.DocumentManagement_DisableEncryption) {
                    return EncryptedFileName;
                }
                else if (!CSetting.DocumentManagement_DisableCompression && CSetting.DocumentManagement_DisableEncryption) {
                    return ZipFileName;
                }
                else if (!CSetting.DocumentManagement_DisableCompression && !CSetting.DocumentManagement_DisableEncryption) {
                    return EncryptedFileName;
                }
                return FileName;
            }
        }

        #endregion

		#region Member Variables
		private int m_intLanvatiaFileID;
		/// <summary>
		/// Gets and returns the LanvatiaFileID field of the data from the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public int LanvatiaFileID { get { return m_intLanvatiaFileID; } }
		private string m_strName;
		/*
 		 * Name
  		 * NarrativeField
		*/
		/// <summary>
		/// Gets and sets the Name field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public string Name { 
            // Getters decode the stored text, while QueryForInsert and QueryForUpdate encode the
            // raw field when writing.
            get { return ENCD.Decode(m_strName); } 
            set { 
                m_strName = value;
                FnValuesUpdated = true;
            } 
        }
		private string m_strDescription;
		/*
 		 * Description
  		 * NarrativeField
		*/
		/// <summary>
		/// Gets and sets the Description field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public string Description { 
            get { return ENCD.Decode(m_strDescription); } 
            set { 
                m_strDescription = value;
                FnValuesUpdated = true;
            } 
        }
		private string m_strFileName;
		/*
 		 * FileName
  		 * VarCharField
		*/
		/// <summary>
		/// Gets and sets the FileName field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public string FileName { 
            get { return ENCD.Decode(m_strFileName); } 
            set { 
                m_strFileName = value;
                FnValuesUpdated = true;
            } 
        }
		private string m_strEncryptedFileName;
		/*
 		 * EncryptedFileName
  		 * VarCharField
		*/
		/// <summary>
		/// Gets and sets the EncryptedFileName field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public string EncryptedFileName { 
            get { return ENCD.Decode(m_strEncryptedFileName); } 
            set { 
                m_strEncryptedFileName = value;
                FnValuesUpdated = true;
            } 
        }
		private string m_strZipFileName;
		/*
 		 * ZipFileName
  		 * VarCharField
		*/
		/// <summary>
		/// Gets and sets the ZipFileName field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public string ZipFileName { 
            get { return ENCD.Decode(m_strZipFileName); } 
            set { 
                m_strZipFileName = value;
                FnValuesUpdated = true;
            } 
        }
		private bool m_blnIsLocked;
		/*
 		 * IsLocked
  		 * BoolField
		*/
		/// <summary>
		/// Gets and sets the IsLocked field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public bool IsLocked { 
            get { return m_blnIsLocked; } 
            set { 
                m_blnIsLocked = value;
                FnValuesUpdated = true;
            } 
        }
		private bool m_blnIsUploaded;
		/*
 		 * IsUploaded
  		 * BoolField
		*/
		/// <summary>
		/// Gets and sets the IsUploaded field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public bool IsUploaded { 
            get { return m_blnIsUploaded; } 
            set { 
                m_blnIsUploaded = value;
                FnValuesUpdated = true;
            } 
        }
		private DateTime m_dtDateAdded;
		/*
 		 * DateAdded
  		 * DateTimeField
		*/
		/// <summary>
		/// Gets and sets the DateAdded field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public DateTime DateAdded { 
            // Both reads and writes pass through GetValidDateTime, so the stored value is always
            // the normalised one.
            get { return m_objAccess.GetValidDateTime(m_dtDateAdded); }
            set { 
                m_dtDateAdded = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            } 
        }
		private DateTime m_dtDateLastModified;
		/*
 		 * DateLastModified
  		 * DateTimeField
		*/
		/// <summary>
		/// Gets and sets the DateLastModified field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public DateTime DateLastModified { 
            get { return m_objAccess.GetValidDateTime(m_dtDateLastModified); }
            set { 
                m_dtDateLastModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            } 
        }
		private double m_dblFileVersion;
		/*
 		 * FileVersion
  		 * DecimalField
		*/
		/// <summary>
		/// Gets and sets the FileVersion field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public double FileVersion { 
            get { return m_dblFileVersion; } 
            set { 
                m_dblFileVersion = value;
                FnValuesUpdated = true;
            } 
        }
		private int m_intLanvatiaFileTypeID;
		/*
 		 * LanvatiaFileTypeID
  		 * ForeignKeyField
		*/
		/// <summary>
		/// Gets and sets the LanvatiaFileTypeID field of the data in the database.
		/// </summary>
		[DebuggerNonUserCode()]
        public int LanvatiaFileTypeID { 
            get { return m_intLanvatiaFileTypeID; } 
            set { 
                m_intLanvatiaFileTypeID = value;
                FnValuesUpdated = true;
            } 
        }
		#endregion

        #region Table FieldsEnum
        /// <summary>
		/// Labels for identifying each field in this table when using the CField class as a parameter.
		/// </summary>
		public enum Fields {
			None,
			LanvatiaFileID,
			Name,
			Description,
			FileName,
			EncryptedFileName,
			ZipFileName,
			IsLocked,
			IsUploaded,
			DateAdded,
			DateLastModified,
			FileVersion,
			LanvatiaFileTypeID,
		}        
		#endregion

		#region Foreign Objects
		private CLanvatiaFileType m_objLanvatiaFileType;//Foreign field: LanvatiaFileTypeID FK_tblLanvatiaFile_tblLanvatiaFileType
		/// <summary>
        /// Gets the associated CLanvatiaFileType for the LanvatiaFileTypeID field.
		/// Gets and sets the associated CLanvatiaFileType for the LanvatiaFileTypeID field.
		/// </summary>
		public CLanvatiaFileType LanvatiaFileType {
			get {
				// The cached type is reloaded whenever the foreign key no longer matches it. A key
				// of 0 or less produces an empty, unsaved type object instead of a database
				// lookup.
				if (m_objLanvatiaFileType == null || m_objLanvatiaFileType.LanvatiaFileTypeID != LanvatiaFileTypeID) {
					if (m_objLanvatiaFileType != null) {
						m_objLanvatiaFileType.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
						m_objLanvatiaFileType.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
						m_objLanvatiaFileType.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseDeleted);
					}
					if (LanvatiaFileTypeID > 0) {
						m_objLanvatiaFileType = new CLanvatiaFileType(LanvatiaFileTypeID);
					} else {
						m_objLanvatiaFileType = new CLanvatiaFileType();
					}
					// These subscriptions keep LanvatiaFileTypeID in step when the type is loaded,
					// saved or deleted elsewhere.
					m_objLanvatiaFileType.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
					m_objLanvatiaFileType.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
					m_objLanvatiaFileType.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFileType_DatabaseDeleted);
				}
				return m_objLanvatiaFileType;
			}
			set {
				if (m_objLanvatiaFileType != null) {
					// The old object is unsubscribed first so its later events cannot overwrite
					// the key for the new value.
					m_objLanvatiaFileType.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
					m_objLanvatiaFileType.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
					m_objLanvatiaFileType.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseDeleted);
				}
				// Assigning null clears the foreign key to 0 and marks the entity as changed.
				m_intLanvatiaFileTypeID = (value == null) ? 0 : value.LanvatiaFileTypeID;
				FnValuesUpdated = true;
				m_objLanvatiaFileType = value;
				if (value != null) {
					m_objLanvatiaFileType.DatabaseLoaded += new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
					m_objLanvatiaFileType.DatabaseSaved += new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
					m_objLanvatiaFileType.DatabaseDeleted += new EntityEventHandler(m_objLanvatiaFileType_DatabaseDeleted);
				}
			}
		}
		private CLeaveLanvatiaFileList m_objLeaveLanvatiaFiles;//Referencing field: LanvatiaFileID FK_tblLeaveLanvatiaFile_tblLanvatiaFile
        /// <summary>
        /// Gets the list of CLeaveLanvatiaFile objects that are referencing LanvatiaFileID field in the LanvatiaFileID.
        /// </summary>
        public CLeaveLanvatiaFileList LeaveLanvatiaFiles { 
			get {
				if (m_objLeaveLanvatiaFiles == null) {
                    // The list is loaded once, for the ID at first access. If the ID changes
                    // afterwards, such as on insert, the list stays stale until ClearObjects.
                    m_objLeaveLanvatiaFiles = new CLeaveLanvatiaFileList(CLeaveLanvatiaFileList.FilterBy.LanvatiaFile, LanvatiaFileID);
				}
				return m_objLeaveLanvatiaFiles;
			}
            set {
                m_objLeaveLanvatiaFiles = value;
            }
		}
		private CLanvatiaDepartmentLanvatiaFileList m_objLanvatiaDepartmentLanvatiaFiles;//Referencing field: LanvatiaFileID FK_tblLanvatiaDepartmentLanvatiaFile_tblLanvatiaFile
        /// <summary>
        /// Gets the list of CLanvatiaDepartmentLanvatiaFile objects that are referencing LanvatiaFileID field in the LanvatiaFileID.
        /// </summary>
        public CLanvatiaDepartmentLanvatiaFileList LanvatiaDepartmentLanvatiaFiles { 
			get {
				if (m_objLanvatiaDepartmentLanvatiaFiles == null) {
                    m_objLanvatiaDepartmentLanvatiaFiles = new CLanvatiaDepartmentLanvatiaFileList(CLanvatiaDepartmentLanvatiaFileList.FilterBy.LanvatiaFile, LanvatiaFileID);
				}
				return m_objLanvatiaDepartmentLanvatiaFiles;
			}
            set {
                m_objLanvatiaDepartmentLanvatiaFiles = value;
            }
		}
		private CLanvatiaEmployeeLanvatiaFileList m_objLanvatiaEmployeeLanvatiaFiles;//Referencing field: LanvatiaFileID FK_tblLanvatiaEmployeeLanvatiaFile_tblLanvatiaFile
        /// <summary>
        /// Gets the list of CLanvatiaEmployeeLanvatiaFile objects that are referencing LanvatiaFileID field in the LanvatiaFileID.
        /// </summary>
        public CLanvatiaEmployeeLanvatiaFileList LanvatiaEmployeeLanvatiaFiles { 
			get {
				if (m_objLanvatiaEmployeeLanvatiaFiles == null) {
                    m_objLanvatiaEmployeeLanvatiaFiles = new CLanvatiaEmployeeLanvatiaFileList(CLanvatiaEmployeeLanvatiaFileList.FilterBy.LanvatiaFile, LanvatiaFileID);
				}
				return m_objLanvatiaEmployeeLanvatiaFiles;
			}
            set {
                m_objLanvatiaEmployeeLanvatiaFiles = value;
            }
		}
		private CLanvatiaFileLogList m_objLanvatiaFileLogs;//Referencing field: LanvatiaFileID FK_tblLanvatiaFileLog_tblLanvatiaFile
        /// <summary>
        /// Gets the list of CLanvatiaFileLog objects that are referencing LanvatiaFileID field in the LanvatiaFileID.
        /// </summary>
        public CLanvatiaFileLogList LanvatiaFileLogs { 
			get {
				if (m_objLanvatiaFileLogs == null) {
                    m_objLanvatiaFileLogs = new CLanvatiaFileLogList(CLanvatiaFileLogList.FilterBy.LanvatiaFile, LanvatiaFileID);
				}
				return m_objLanvatiaFileLogs;
			}
            set {
                m_objLanvatiaFileLogs = value;
            }
		}
		private CLanvatiaFileLanvatiaUserVersionList m_objLanvatiaFileLanvatiaUserVersions;//Referencing field: LanvatiaFileID FK_tblLanvatiaFileLanvatiaUserVersion_tblLanvatiaFile
        /// <summary>
        /// Gets the list of CLanvatiaFileLanvatiaUserVersion objects that are referencing LanvatiaFileID field in the LanvatiaFileID.
        /// </summary>
        public CLanvatiaFileLanvatiaUserVersionList LanvatiaFileLanvatiaUserVersions { 
			get {
				if (m_objLanvatiaFileLanvatiaUserVersions == null) {
                    m_objLanvatiaFileLanvatiaUserVersions = new CLanvatiaFileLanvatiaUserVersionList(CLanvatiaFileLanvatiaUserVersionList.FilterBy.LanvatiaFile, LanvatiaFileID);
				}
				return m_objLanvatiaFileLanvatiaUserVersions;
			}
            set {
                m_objLanvatiaFileLanvatiaUserVersions = value;
            }
		}
		private CLanvatiaUserLanvatiaFileList m_objLanvatiaUserLanvatiaFiles;//Referencing field: LanvatiaFileID FK_tblLanvatiaUserLanvatiaFile_tblLanvatiaFile
        /// <summary>
        /// Gets the list of CLanvatiaUserLanvatiaFile objects that are referencing LanvatiaFileID field in the LanvatiaFileID.
        /// </summary>
        public CLanvatiaUserLanvatiaFileList LanvatiaUserLanvatiaFiles { 
			get {
				if (m_objLanvatiaUserLanvatiaFiles == null) {
                    m_objLanvatiaUserLanvatiaFiles = new CLanvatiaUserLanvatiaFileList(CLanvatiaUserLanvatiaFileList.FilterBy.LanvatiaFile, LanvatiaFileID);
				}
				return m_objLanvatiaUserLanvatiaFiles;
			}
            set {
                m_objLanvatiaUserLanvatiaFiles = value;
            }
		}


		/// <summary>
		/// Overrides the base ClearObject() to remove all referencing objects so they can be refreshed.
		/// </summary>
		public override void ClearObjects() {
			// Handlers are detached before the cached type is dropped, so a discarded type object
			// can no longer change this entity's key.
			if (m_objLanvatiaFileType != null) {
				m_objLanvatiaFileType.DatabaseLoaded -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
				m_objLanvatiaFileType.DatabaseSaved -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseCommit);
				m_objLanvatiaFileType.DatabaseDeleted -= new EntityEventHandler(m_objLanvatiaFileType_DatabaseDeleted);
				m_objLanvatiaFileType = null;
			}
			m_objLeaveLanvatiaFiles = null;
			m_objLanvatiaDepartmentLanvatiaFiles = null;
			m_objLanvatiaEmployeeLanvatiaFiles = null;
			m_objLanvatiaFileLogs = null;
			m_objLanvatiaFileLanvatiaUserVersions = null;
			m_objLanvatiaUserLanvatiaFiles = null;

			base.ClearObjects();
		}        
		#endregion

		#region Save Override
		/// <summary>
		/// Overrides SaveForeign() to save any foreign objects as well.
		/// </summary>
		public override void SaveForeign() {
			// Only a type object that has been accessed or assigned is saved. An untouched foreign
			// key is left as it is.
			if (m_objLanvatiaFileType != null) {
				m_objLanvatiaFileType.Save();
			}
		}

		#endregion

		#region Foreign Event Delegates
		private void m_objLanvatiaFileType_DatabaseCommit(object sender, EventArgs e) {
			// After the type is saved it may have a newly assigned ID, which is copied here so
			// this record's later save references it.
			m_intLanvatiaFileTypeID= m_objLanvatiaFileType.LanvatiaFileTypeID;
			FnValuesUpdated = true;
		}
		private void m_objLanvatiaFileType_DatabaseDeleted(object sender, EventArgs e) {
			// A deleted type leaves this record with key 0, and the entity is marked as changed so
			// the next save writes that value.
			m_intLanvatiaFileTypeID = 0;
			FnValuesUpdated = true;
		}

		#endregion
	}
}
