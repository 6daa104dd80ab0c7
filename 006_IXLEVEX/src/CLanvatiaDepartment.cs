/*
 * Maps one row of tblLanvatiaDepartment onto a CEntityBase entity by overriding hooks that reset
 * the fields, assign a new ID, copy a row in and return SQL text for the existence check, load,
 * insert, update and delete. String columns are read raw into fields, returned through ENCD.Decode
 * and written through ENCD.Encode, and every setter raises FnValuesUpdated. Related rows are
 * exposed as lists keyed on LanvatiaDepartmentID, built on first read. The parent department is
 * cached with event handlers that copy its ID back when it is loaded or saved, and clear it when
 * it is deleted. Static helpers walk the department tree through ParentLanvatiaDepartments to
 * count descendants, list their IDs and build SQL filters, and then use those filters to query
 * employees and log entries for a time range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXLEVEX.Class;

namespace IXLEVEX
{
	/// <summary>
	/// Encapsulates the 'tblLanvatiaDepartment' table
	/// </summary>

    public class CLanvatiaDepartment : CEntityBase
	{

		#region Variables

        /// <summary>
        /// One member per column written by the insert query, with None first, so default(Fields)
        /// is None.
        /// </summary>
        public enum Fields
        {
            None,
            LanvatiaDepartmentID,
            ClockSystemID,
            ParentLanvatiaDepartmentID,
            Name,
            DisplayName,
            Field1,
            Field2,
            Field3,
            Field4,
            LogoName,
            LastDateModified,
            LastDateSynchronised,
            PayPointNumber,
            SiteAgent,
            CompanyName
        }

		/// <summary>
		/// Primary key with no public setter; inside this class it is assigned only by the ID
		/// constructor, CanInsert and LoadFromDataTable.
		/// </summary>
		private int m_intLanvatiaDepartmentID;
		private string m_strClockSystemID;
		/// <summary>
		/// Zero means no parent: the ParentLanvatiaDepartment getter then builds an empty
		/// department, and GetDepartmentChildIDList(CLanvatiaUser) treats such departments as
		/// roots.
		/// </summary>
		private int m_intParentLanvatiaDepartmentID;
		private string m_strName;
		private string m_strDisplayName;
		private string m_strField1;
		private string m_strField2;
		private string m_strField3;
		private string m_strField4;
        private string m_strLogoName;
		private DateTime m_dtLastDateModified;
		private DateTime m_dtLastDateSynchronised;
        private string m_strPayPointNumber;
        private string m_strSiteAgent;
        private string m_strCompanyName;

		#endregion

		#region Properties

        /// <summary>
        /// Read-only; a new row gets its value from CanInsert, and a loaded one gets it from the
        /// row.
        /// </summary>
        public int LanvatiaDepartmentID
		{get{return m_intLanvatiaDepartmentID;}}

		/// <summary>
		/// Like every string property here, the getter returns ENCD.Decode of the field, and the
		/// setter stores the value unchanged and sets FnValuesUpdated; the insert and update
		/// queries write ENCD.Encode of the same field.
		/// </summary>
		public string ClockSystemID
		{
            get { return ENCD.Decode(m_strClockSystemID); }
            set { m_strClockSystemID = value; FnValuesUpdated = true; }
		}

		/// <summary>
		/// Setting this only changes the number; the cached ParentLanvatiaDepartment object is
		/// swapped on its next read, when the IDs no longer match.
		/// </summary>
		public int ParentLanvatiaDepartmentID
		{
			set {m_intParentLanvatiaDepartmentID = value; FnValuesUpdated = true;}
			get {return m_intParentLanvatiaDepartmentID;}
		}

		public string Name
		{
            get { return ENCD.Decode(m_strName); }
            set { m_strName = value; FnValuesUpdated = true; }
		}

		public string DisplayName
		{
            get { return ENCD.Decode(m_strDisplayName); }
            set { m_strDisplayName = value; FnValuesUpdated = true; }
		}

		public string Field1
		{
            get { return ENCD.Decode(m_strField1); }
            set { m_strField1 = value; FnValuesUpdated = true; }
		}

		public string Field2
		{
            get { return ENCD.Decode(m_strField2); }
            set { m_strField2 = value; FnValuesUpdated = true; }
		}

		public string Field3
		{
            get { return ENCD.Decode(m_strField3); }
            set { m_strField3 = value; FnValuesUpdated = true; }
		}

		public string Field4
		{
            get { return ENCD.Decode(m_strField4); }
            set { m_strField4 = value; FnValuesUpdated = true; }
		}

		public string LogoName
		{
            get { return ENCD.Decode(m_strLogoName); }
            set { m_strLogoName = value; FnValuesUpdated = true; }
		}

		/// <summary>
		/// Both directions pass through m_objAccess.GetValidDateTime, and the setter stores the
		/// result of that call rather than the raw value.
		/// </summary>
		public DateTime LastDateModified
		{
			get {return m_objAccess.GetValidDateTime(m_dtLastDateModified);}
			set {m_dtLastDateModified = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;}
		}

		public DateTime LastDateSynchronised
		{
			get {return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);}
			set {m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value); FnValuesUpdated = true;}
		}

		public string PayPointNumber
		{
            get { return ENCD.Decode(m_strPayPointNumber); }
            set { m_strPayPointNumber = value; FnValuesUpdated = true; }
		}

		public string SiteAgent
		{
            get { return ENCD.Decode(m_strSiteAgent); }
            set { m_strSiteAgent = value; FnValuesUpdated = true; }
		}

		public string CompanyName
		{
            get { return ENCD.Decode(m_strCompanyName); }
            set { m_strCompanyName = value; FnValuesUpdated = true; }
		}

		#endregion
		
		#region "    Constructors and Common Code"
		
		/// <summary>
		/// Leaves every field at its type default and loads nothing; LanvatiaDepartmentID stays 0
		/// until CanInsert assigns one.
		/// </summary>
		public CLanvatiaDepartment()
		{}
		
		/// <summary>
		/// The ID is stored before Load runs because the existence and load queries in this class
		/// build their WHERE clause from LanvatiaDepartmentID.
		/// </summary>
		public CLanvatiaDepartment(int intLanvatiaDepartmentID)
        {
            m_intLanvatiaDepartmentID = intLanvatiaDepartmentID;
            Load();
        }
		
		#region Private Functions

		/// <summary>
		/// Resets every column field except the ID to an empty string, 0 or the DateTime default,
		/// and marks the values as changed. It then drops cached related objects through
		/// ClearObjects, which also detaches the parent's event handlers.
		/// </summary>
		protected override void InitializeValues()
		{
			m_strClockSystemID = "";
			m_intParentLanvatiaDepartmentID = 0;
			m_strName = "";
			m_strDisplayName = "";
			m_strField1 = "";
			m_strField2 = "";
			m_strField3 = "";
			m_strField4 = "";
            m_strLogoName = "";
			// new DateTime() is DateTime.MinValue, the same fallback LoadFromDataTable uses for a
			// null date cell.
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();
            m_strPayPointNumber = "";
            m_strSiteAgent = "";
            m_strCompanyName = "";
            FnValuesUpdated = true;
            ClearObjects();
		}

		/// <summary>
		/// A zero ID means the row has none yet, so the next free ID for tblLanvatiaDepartment is
		/// taken from m_objAccess. An ID that is already set is kept, and insertion is allowed only
		/// when the resulting ID is positive.
		/// </summary>
		protected override bool CanInsert()
		{
			if (LanvatiaDepartmentID == 0)
            {
                m_intLanvatiaDepartmentID = m_objAccess.GetNextAvailableID("tblLanvatiaDepartment");
			}
			return LanvatiaDepartmentID > 0;	
		}


		/// <summary>
		/// Copies row intIndex of the table into the fields; a null cell becomes 0, an empty string
		/// or the DateTime default. Strings are kept in the form read from the row, which is the
		/// form the getters decode.
		/// </summary>
		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			// The null fallback is applied before the cast because a null object cannot be unboxed
			// to int; for strings the cast binds first, and ?? then replaces a null reference.
			m_intLanvatiaDepartmentID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaDepartmentID") ?? 0);
			m_strClockSystemID = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ClockSystemID") ?? "";
			m_intParentLanvatiaDepartmentID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ParentLanvatiaDepartmentID") ?? 0);
			m_strName = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "";
			m_strDisplayName = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DisplayName") ?? "";
			m_strField1 = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field1") ?? "";
			m_strField2 = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field2") ?? "";
			m_strField3 = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field3") ?? "";
			m_strField4 = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Field4") ?? "";
            m_strLogoName = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LogoName") ?? "";
			m_dtLastDateModified = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
			m_dtLastDateSynchronised = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
			m_strPayPointNumber = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PayPointNumber") ?? "";
			m_strSiteAgent = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SiteAgent") ?? "";
			m_strCompanyName = (string) m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CompanyName") ?? "";
        }

		protected override string QueryForCheckExists()
		{
			// Returns at most the key column of the matching row, so only the presence of a row
			// carries meaning.
			return "SELECT [LanvatiaDepartmentID] FROM tblLanvatiaDepartment WHERE ([LanvatiaDepartmentID] = " + LanvatiaDepartmentID + ")";
		}

		protected override string QueryForLoad()
		{
			return "SELECT * FROM tblLanvatiaDepartment WHERE ([LanvatiaDepartmentID] = " + LanvatiaDepartmentID + ")";
		}

		protected override string QueryForInsert()
		{
			// The column order here must match the VALUES order below. String and date values are
			// wrapped in single quotes, while the ID and the parent key from GetForeignKeyString
			// are written unquoted.
			return "INSERT INTO tblLanvatiaDepartment (" + 
				"[LanvatiaDepartmentID], " +
				"[ClockSystemID], " +
				"[ParentLanvatiaDepartmentID], " +
				"[Name], " +
				"[DisplayName], " +
				"[Field1], " +
				"[Field2], " +
				"[Field3], " +
				"[Field4], " +
				"[LogoName], " +
				"[LastDateModified], " +
				"[LastDateSynchronised], " +
				"[PayPointNumber], " +
				"[SiteAgent], " +
				"[CompanyName]" +
				") VALUES (" +
	m_intLanvatiaDepartmentID + ", '" +
				ENCD.Encode(m_strClockSystemID) +	"', " +
				m_objAccess.GetForeignKeyString(m_intParentLanvatiaDepartmentID) +	", '" +
				ENCD.Encode(m_strName) +	"', '" +
				ENCD.Encode(m_strDisplayName) +	"', '" +
				ENCD.Encode(m_strField1) +	"', '" +
				ENCD.Encode(m_strField2) +	"', '" +
				ENCD.Encode(m_strField3) +	"', '" +
				ENCD.Encode(m_strField4) +	"', '" +
                ENCD.Encode(m_strLogoName) + "', '" +
				m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" +
				m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', '" +
				ENCD.Encode(m_strPayPointNumber) +	"', '" +
				ENCD.Encode(m_strSiteAgent) +	"', '" +
				ENCD.Encode(m_strCompanyName) +
				"')";
		}

		/// <summary>
		/// Writes every column except the key, changed or not, to the row whose key equals the
		/// current LanvatiaDepartmentID.
		/// </summary>
		protected override string QueryForUpdate()
		{
			return "UPDATE tblLanvatiaDepartment SET " + 
				"[ClockSystemID] = '" +	 ENCD.Encode(m_strClockSystemID) + "', " +
				"[ParentLanvatiaDepartmentID] = " + m_objAccess.GetForeignKeyString(m_intParentLanvatiaDepartmentID) + ", " +
				"[Name] = '" +	 ENCD.Encode(m_strName) + "', " +
				"[DisplayName] = '" +	 ENCD.Encode(m_strDisplayName) + "', " +
				"[Field1] = '" +	 ENCD.Encode(m_strField1) + "', " +
				"[Field2] = '" +	 ENCD.Encode(m_strField2) + "', " +
				"[Field3] = '" +	 ENCD.Encode(m_strField3) + "', " +
				"[Field4] = '" +	 ENCD.Encode(m_strField4) + "', " +
                "[LogoName] = '" + ENCD.Encode(m_strLogoName) + "', " +
				"[LastDateModified] = '" +	 m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
				"[LastDateSynchronised] = '" +	 m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "', " +
				"[PayPointNumber] = '" +	 ENCD.Encode(m_strPayPointNumber) + "', " +
				"[SiteAgent] = '" +	 ENCD.Encode(m_strSiteAgent) + "', " +
				"[CompanyName] = '" +	 ENCD.Encode(m_strCompanyName) + "' " +
				"WHERE " +
				"(" +
					"[LanvatiaDepartmentID] = " + LanvatiaDepartmentID +
				")";
		}

		/// <summary>
		/// Removes only this department's row, matched by its key.
		/// </summary>
		protected override string QueryForDelete()
		{
            return "DELETE FROM tblLanvatiaDepartment WHERE ([LanvatiaDepartmentID] = " + LanvatiaDepartmentID +")";
		}

		#endregion

		#region Foreign Objects

		/// <summary>
		/// Cached parent object. Whatever object is held here has this instance's commit and delete
		/// handlers attached, and they are detached whenever it is replaced or cleared.
		/// </summary>
		private CLanvatiaDepartment m_objParentLanvatiaDepartment;
		public CLanvatiaDepartment ParentLanvatiaDepartment
		{
			get
			{
				// The cache is rebuilt when it is empty or when ParentLanvatiaDepartmentID was
				// changed directly and no longer matches. For example, a cached parent 5 with the
				// ID set to 7 causes a fresh load of department 7.
				if(m_objParentLanvatiaDepartment == null || m_objParentLanvatiaDepartment.LanvatiaDepartmentID != ParentLanvatiaDepartmentID)
				{
					// Old handlers are removed first, so a discarded parent can no longer rewrite
					// this department's parent ID.
					if(m_objParentLanvatiaDepartment != null)
					{
						m_objParentLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
						m_objParentLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
						m_objParentLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseDeleted);
					}
					if (ParentLanvatiaDepartmentID > 0)
					{
						m_objParentLanvatiaDepartment = new CLanvatiaDepartment(ParentLanvatiaDepartmentID);
					}
					else
					{
						// With no parent (ID 0 or less), an empty, unsaved department is returned
						// instead of null, so this getter never returns null.
						m_objParentLanvatiaDepartment = new CLanvatiaDepartment();
					}

					m_objParentLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
					m_objParentLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
					m_objParentLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseDeleted);
				}

				return m_objParentLanvatiaDepartment;
			}
			set
			{
				if(m_objParentLanvatiaDepartment != null)
				{
					m_objParentLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
					m_objParentLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
					m_objParentLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseDeleted);
				}

				// A null value clears the link by storing 0; otherwise the parent's current ID is
				// copied, which is still 0 for an unsaved parent until the commit handler copies
				// its ID.
				m_intParentLanvatiaDepartmentID = value != null ? value.LanvatiaDepartmentID : 0;
                FnValuesUpdated = true;
				m_objParentLanvatiaDepartment = value;

				if(value != null)
				{
					m_objParentLanvatiaDepartment.DatabaseLoaded += new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
					m_objParentLanvatiaDepartment.DatabaseSaved += new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
					m_objParentLanvatiaDepartment.DatabaseDeleted += new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseDeleted);
				}
			}
		}

		/// <summary>
		/// Like the other related lists below, this one is built on first read for the current
		/// LanvatiaDepartmentID and then cached. It keeps that ID's rows until ClearObjects runs or
		/// a new list is assigned, even if the ID changes afterwards.
		/// </summary>
		private CExportBatchLanvatiaDepartmentList m_objExportBatchLanvatiaDepartments;
		public CExportBatchLanvatiaDepartmentList ExportBatchLanvatiaDepartments
		{
			get
			{
				if (m_objExportBatchLanvatiaDepartments == null)
				{
                    m_objExportBatchLanvatiaDepartments = new CExportBatchLanvatiaDepartmentList(CExportBatchLanvatiaDepartmentList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objExportBatchLanvatiaDepartments;
			}
			set {m_objExportBatchLanvatiaDepartments = value;}
		}

		private CExportBatchRunDepartmentStatusList m_objExportBatchRunDepartmentStatuses;
		public CExportBatchRunDepartmentStatusList ExportBatchRunDepartmentStatuses
		{
			get
			{
				if (m_objExportBatchRunDepartmentStatuses == null)
				{
                    m_objExportBatchRunDepartmentStatuses = new CExportBatchRunDepartmentStatusList(CExportBatchRunDepartmentStatusList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objExportBatchRunDepartmentStatuses;
			}
			set {m_objExportBatchRunDepartmentStatuses = value;}
		}

		private CGroupAllocationList m_objGroupAllocations;
		public CGroupAllocationList GroupAllocations
		{
			get
			{
				if (m_objGroupAllocations == null)
				{
                    m_objGroupAllocations = new CGroupAllocationList(CGroupAllocationList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objGroupAllocations;
			}
			set {m_objGroupAllocations = value;}
		}

		/// <summary>
		/// Filtered by ParentLanvatiaDepartment equal to this department's ID. The recursive
		/// helpers at the end of the class use it as the set of direct child departments.
		/// </summary>
		private CLanvatiaDepartmentList m_objParentLanvatiaDepartments;
		public CLanvatiaDepartmentList ParentLanvatiaDepartments
		{
			get
			{
				if (m_objParentLanvatiaDepartments == null)
				{
                    m_objParentLanvatiaDepartments = new CLanvatiaDepartmentList(CLanvatiaDepartmentList.FilterBy.ParentLanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objParentLanvatiaDepartments;
			}
			set {m_objParentLanvatiaDepartments = value;}
		}

		private CLanvatiaDepartmentLanvatiaEmployeeList m_objLanvatiaDepartmentLanvatiaEmployees;
		public CLanvatiaDepartmentLanvatiaEmployeeList LanvatiaDepartmentLanvatiaEmployees
		{
			get
			{
				if (m_objLanvatiaDepartmentLanvatiaEmployees == null)
				{
                    m_objLanvatiaDepartmentLanvatiaEmployees = new CLanvatiaDepartmentLanvatiaEmployeeList(CLanvatiaDepartmentLanvatiaEmployeeList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objLanvatiaDepartmentLanvatiaEmployees;
			}
			set {m_objLanvatiaDepartmentLanvatiaEmployees = value;}
		}

		private CLanvatiaDepartmentLanvatiaFileList m_objLanvatiaDepartmentLanvatiaFiles;
		public CLanvatiaDepartmentLanvatiaFileList LanvatiaDepartmentLanvatiaFiles
		{
			get
			{
				if (m_objLanvatiaDepartmentLanvatiaFiles == null)
				{
                    m_objLanvatiaDepartmentLanvatiaFiles = new CLanvatiaDepartmentLanvatiaFileList(CLanvatiaDepartmentLanvatiaFileList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objLanvatiaDepartmentLanvatiaFiles;
			}
			set {m_objLanvatiaDepartmentLanvatiaFiles = value;}
		}

		private CLanvatiaUserLanvatiaDepartmentList m_objLanvatiaUserLanvatiaDepartments;
		public CLanvatiaUserLanvatiaDepartmentList LanvatiaUserLanvatiaDepartments
		{
			get
			{
				if (m_objLanvatiaUserLanvatiaDepartments == null)
				{
                    m_objLanvatiaUserLanvatiaDepartments = new CLanvatiaUserLanvatiaDepartmentList(CLanvatiaUserLanvatiaDepartmentList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objLanvatiaUserLanvatiaDepartments;
			}
			set {m_objLanvatiaUserLanvatiaDepartments = value;}
		}

		private CLanvatiaUserLanvatiaDepartmentApproveList m_objLanvatiaUserLanvatiaDepartmentApproves;
		public CLanvatiaUserLanvatiaDepartmentApproveList LanvatiaUserLanvatiaDepartmentApproves
		{
			get
			{
				if (m_objLanvatiaUserLanvatiaDepartmentApproves == null)
				{
                    m_objLanvatiaUserLanvatiaDepartmentApproves = new CLanvatiaUserLanvatiaDepartmentApproveList(CLanvatiaUserLanvatiaDepartmentApproveList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objLanvatiaUserLanvatiaDepartmentApproves;
			}
			set {m_objLanvatiaUserLanvatiaDepartmentApproves = value;}
		}

		private CSMSGroupLanvatiaDepartmentList m_objSMSGroupLanvatiaDepartments;
		public CSMSGroupLanvatiaDepartmentList SMSGroupLanvatiaDepartments
		{
			get
			{
				if (m_objSMSGroupLanvatiaDepartments == null)
				{
                    m_objSMSGroupLanvatiaDepartments = new CSMSGroupLanvatiaDepartmentList(CSMSGroupLanvatiaDepartmentList.FilterBy.LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objSMSGroupLanvatiaDepartments;
			}
			set {m_objSMSGroupLanvatiaDepartments = value;}
		}

		/// <summary>
		/// Filtered by To_LanvatiaDepartment, so it holds messages whose To_ department is this
		/// one.
		/// </summary>
		private CSMSMessageList m_objTo_SMSMessages;
		public CSMSMessageList To_SMSMessages
		{
			get
			{
				if (m_objTo_SMSMessages == null)
				{
					m_objTo_SMSMessages = new CSMSMessageList(CSMSMessageList.FilterBy.To_LanvatiaDepartment, LanvatiaDepartmentID);
				}

				return m_objTo_SMSMessages;
			}
			set {m_objTo_SMSMessages = value;}
		}


		/// <summary>
		/// Detaches the parent's handlers before dropping it, so the parent stops updating this
		/// instance. It then drops every cached list, so the next read queries again with the
		/// current ID, and finally calls the base implementation.
		/// </summary>
		public override void ClearObjects()
		{
			if (m_objParentLanvatiaDepartment != null)
			{
				m_objParentLanvatiaDepartment.DatabaseLoaded -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
				m_objParentLanvatiaDepartment.DatabaseSaved -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseCommit);
				m_objParentLanvatiaDepartment.DatabaseDeleted -= new EntityEventHandler(m_objParentLanvatiaDepartment_DatabaseDeleted);
				m_objParentLanvatiaDepartment = null;
			}

			m_objExportBatchLanvatiaDepartments = null;
			m_objExportBatchRunDepartmentStatuses = null;
			m_objGroupAllocations = null;
			m_objParentLanvatiaDepartments = null;
			m_objLanvatiaDepartmentLanvatiaEmployees = null;
			m_objLanvatiaDepartmentLanvatiaFiles = null;
			m_objLanvatiaUserLanvatiaDepartments = null;
			m_objLanvatiaUserLanvatiaDepartmentApproves = null;
			m_objSMSGroupLanvatiaDepartments = null;
			m_objTo_SMSMessages = null;
			base.ClearObjects();
		}

		/// <summary>
		/// Saves only a parent object that has been cached here; a parent known only by
		/// ParentLanvatiaDepartmentID is not touched.
		/// </summary>
		public override void SaveForeign()
		{
			if (m_objParentLanvatiaDepartment != null)
			{
				m_objParentLanvatiaDepartment.Save();
			}
		}

		/// <summary>
		/// Runs when the cached parent is loaded or saved. It copies the parent's ID, so a parent
		/// that received its ID on insert is linked by that ID when this department is written.
		/// </summary>
		private void m_objParentLanvatiaDepartment_DatabaseCommit(object sender, EventArgs e)
		{
			m_intParentLanvatiaDepartmentID = m_objParentLanvatiaDepartment.LanvatiaDepartmentID;
            FnValuesUpdated = true;
		}

		/// <summary>
		/// Deleting the parent sets the link to 0 and marks this department as changed, so the next
		/// update writes the cleared link.
		/// </summary>
		private void m_objParentLanvatiaDepartment_DatabaseDeleted(object sender, EventArgs e)
		{
			m_intParentLanvatiaDepartmentID = 0;
            FnValuesUpdated = true;
		}
		
		#endregion

		#endregion

		#region Extra Code

        /// <summary>
        /// Returns the decoded DisplayName, not Name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
        
        /// <summary>
        /// Identity is the ID alone: two unsaved departments (both ID 0) are equal, and a
        /// separately loaded copy equals the instance it was read from.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is CLanvatiaDepartment && LanvatiaDepartmentID == (obj as CLanvatiaDepartment).LanvatiaDepartmentID;
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls are equal, one null is not, and otherwise the IDs
        /// decide.
        /// </summary>
        public static bool Equals(CLanvatiaDepartment left, CLanvatiaDepartment right)
        {
            if (left == null && right == null)
                return true;
            if (left == null || right == null)
                return false;

            return left.LanvatiaDepartmentID == right.LanvatiaDepartmentID;
        }

        private CGroupAllocation m_GroupAllocation;
        public CGroupAllocation GroupAllocation
        {
            get
            {
                // Reading this property can write to the database. When the department has no
                // group allocation, one is created for this ID, saved and added to the cached
                // list. Every read also sets the allocation's LanvatiaDepartment back to this
                // instance.
                m_GroupAllocation = (from objGroupAllocation in GroupAllocations select objGroupAllocation).FirstOrDefault();
                if (m_GroupAllocation == null)
                {
                    m_GroupAllocation = new CGroupAllocation();
                    m_GroupAllocation.LanvatiaDepartmentID = this.LanvatiaDepartmentID;
                    m_GroupAllocation.Save();
                    GroupAllocations.Add(m_GroupAllocation);
                }
                m_GroupAllocation.LanvatiaDepartment = this;
                return m_GroupAllocation;
            }
            set { m_GroupAllocation = value; }
        }

        public System.Drawing.Image GetLogo()
        {
            // Logo bytes are looked up by both LogoName and the ID through the global data object;
            // null bytes give a null image rather than an empty one.
            byte[] objByteArray = Class.Global.g_GlobalData.GetLogoByteArray(LogoName, LanvatiaDepartmentID);

            if (objByteArray != null)
            {

                return Class.Global.g_GlobalData.ConvertByteToImage(objByteArray);
            }

            return null;
        }


        /// <summary>
        /// Instance shortcuts for the static overloads below, passing this department; the static
        /// versions also include its descendants through the department filter.
        /// </summary>
        public CLanvatiaEmployeeList GetLanvatiaEmployeeList(DateTime dtAtDate)
        {
            return GetLanvatiaEmployeeList(this, dtAtDate);
        }

        public CLanvatiaEmployeeList GetLanvatiaEmployeeList(DateTime dtFrom, DateTime dtTo)
        {
            return GetLanvatiaEmployeeList(this, dtFrom, dtTo);
        }

        public CExportBatchRunDepartmentStatus GetExportBatchRunCurrentStatus(CExportBatchRun objExportBatchRun)
        {
            // Picks the newest status row by DateApproved for this department in the given run.
            // The run's ID is read directly, so a null run throws.
            string sSQL = @"
select top 1 * from tblExportBatchRunDepartmentStatus
where LanvatiaDepartmentID = " + LanvatiaDepartmentID + @"
and ExportBatchRunID = " + objExportBatchRun.ExportBatchRunID + @"
order by DateApproved desc
";

            CExportBatchRunDepartmentStatusList objExportBatchRunDepartmentStatusList = new CExportBatchRunDepartmentStatusList(sSQL);
            // FirstOrDefault gives null when the run has no status row for this department.
            return objExportBatchRunDepartmentStatusList.FirstOrDefault();
        }

        /// <summary>
        /// Returns the number of departments below this level
        /// </summary>
        public int HierarchyChildrenCount
        {
            get
            {
                return CountHierarcyChildren(this);
            }
        }

        public CLogEntryInstanceList GetLogEntryInstanceList(DateTime dtStart, DateTime dtEnd)
        {
            // Wraps this single department in a new list so the multi-department query can be
            // reused.
            return GetLogEntryInstanceList(new CLanvatiaDepartmentList(false) {this}, dtStart, dtEnd);
        }

        /// <summary>
        /// Delegates to the static version, which appends this department and every descendant to
        /// sWhere.
        /// </summary>
        public string GetDepartmentWhereClause(string sWhere)
        {
            return GetDepartmentWhereClause(this, sWhere);
        }

        /// <summary>
        /// Adds the number of direct children to the descendant count of each child. For example, A
        /// with children B and C, where B has child D, gives 2 + (1 + 0) + 0 = 3. Each level loads
        /// its child list through ParentLanvatiaDepartments.
        /// </summary>
        public static int CountHierarcyChildren(CLanvatiaDepartment objLanvatiaDepartment)
        {
            int iIntDepartmentsTotal = objLanvatiaDepartment.ParentLanvatiaDepartments.Count;
            foreach (CLanvatiaDepartment objCLanvatiaDepartment in objLanvatiaDepartment.ParentLanvatiaDepartments)
            {
                iIntDepartmentsTotal = iIntDepartmentsTotal + CountHierarcyChildren(objCLanvatiaDepartment);
            }
            return iIntDepartmentsTotal;
        }

        /// <summary>
        /// Returns this department's ID followed by its descendants' IDs, depth-first and
        /// comma-separated. For A=1 with children B=2 (which has child D=4) and C=3, the result is
        /// "1,2,4,3".
        /// </summary>
        public static string GetDepartmentChildIDList(CLanvatiaDepartment objLanvatiaDepartment)
        {
            string sParents = "";
            sParents = GetChildDepartmentIDList(sParents, objLanvatiaDepartment);
            return sParents;
        }

        /// <summary>
        /// Appends to the accumulator it is given and adds a comma only when the accumulator
        /// already holds something, so calls can be chained across several trees.
        /// </summary>
        private static string GetChildDepartmentIDList(string sParents, CLanvatiaDepartment objLanvatiaDepartment)
        {
            if (sParents != "")
                sParents = sParents + ",";
            sParents = sParents + objLanvatiaDepartment.LanvatiaDepartmentID;
            foreach (CLanvatiaDepartment objCLanvatiaDepartment in objLanvatiaDepartment.ParentLanvatiaDepartments)
            {
                sParents = GetChildDepartmentIDList(sParents, objCLanvatiaDepartment);
            }
            return sParents;
        }

        public static string GetDepartmentChildIDList(CLanvatiaUser objLanvatiaUser)
        {
            string sIDs = "";
            // Starts only from departments the user can access whose parent ID is 0 and joins
            // their subtrees into one list; an accessible department with a non-zero parent
            // appears only if it lies under one of those roots.
            foreach (CLanvatiaDepartment objLanvatiaDepartment in objLanvatiaUser.Get_LanvatiaDepartmentList_WithAccess.Where(x => x.ParentLanvatiaDepartmentID == 0))
            {
                sIDs = GetChildDepartmentIDList(sIDs, objLanvatiaDepartment);
            }
            return sIDs;
        }

        public static CLogEntryInstanceList GetLogEntryInstanceList(CLanvatiaDepartment objLanvatiaDepartments, DateTime dtStart, DateTime dtEnd)
        {
            return GetLogEntryInstanceList(new CLanvatiaDepartmentList(false) { objLanvatiaDepartments }, dtStart, dtEnd);
        }

        /// <summary>
        /// Get log entries for multiple departments
        /// </summary>
        public static CLogEntryInstanceList GetLogEntryInstanceList(CLanvatiaDepartmentList lstLanvatiaDepartments, DateTime dtStart, DateTime dtEnd)
        {
            // Each bound is written as the corrected date, a space and hour:minute:00, with
            // seconds dropped. Hour and Minute are not zero-padded, so 09:05 is written as 9:5:00.
            string sStart = Class.Global.g_GlobalData.CorrectDateTime(dtStart) + " " + dtStart.Hour + ":" + dtStart.Minute + @":00";
            string sEnd = Class.Global.g_GlobalData.CorrectDateTime(dtEnd) + " " + dtEnd.Hour + ":" + dtEnd.Minute + @":00";

            // An entry is kept when its employee has a department link matching GetDepartmentWhere
            // (the listed departments and all their descendants) and its interval overlaps the
            // range, ending after the start and beginning before the end. An empty list yields an
            // empty filter, so the link check then only requires some department link.
            string sSQL = @"
select tblLogEntryInstance.* 
from tblLogEntryInstance
inner join tblLanvatiaEmployee on tblLogEntryInstance.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
where exists 
    (
        select LanvatiaEmployeeID 
        from tblLanvatiaDepartmentLanvatiaEmployee 
        where tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
" + GetDepartmentWhere(lstLanvatiaDepartments, "") + @")
and EndTime > '" + sStart + "' and StartTime < ' " + sEnd + @"'
                ";

            CLogEntryInstanceList objLogEntryInstanceList = new CLogEntryInstanceList(sSQL);
            return objLogEntryInstanceList;
        }

        /// <summary>
        /// Single-date overloads pass the same moment as both bounds, so they return employees
        /// whose employment and department link both cover that instant.
        /// </summary>
        public static CLanvatiaEmployeeList GetLanvatiaEmployeeList(CLanvatiaDepartment objLanvatiaDepartment, DateTime dtAtDate)
        {
            return GetLanvatiaEmployeeList(objLanvatiaDepartment, dtAtDate, dtAtDate);
        }

        public static CLanvatiaEmployeeList GetLanvatiaEmployeeList(CLanvatiaDepartmentList lstLanvatiaDepartments, DateTime dtAtDate)
        {
            return GetLanvatiaEmployeeList(lstLanvatiaDepartments, dtAtDate, dtAtDate);
        }

        public static CLanvatiaEmployeeList GetLanvatiaEmployeeList(CLanvatiaDepartment objLanvatiaDepartment, DateTime dtFrom, DateTime dtTo)
        {
            return GetLanvatiaEmployeeList(new CLanvatiaDepartmentList(false) { objLanvatiaDepartment }, dtFrom, dtTo);
        }

        public static CLanvatiaEmployeeList GetLanvatiaEmployeeList(CLanvatiaDepartmentList lstLanvatiaDepartments, DateTime dtFrom, DateTime dtTo)
        {
            return GetLanvatiaEmployeeList(lstLanvatiaDepartments, dtFrom, dtTo, null);
        }

        /// <summary>
        /// blnOrderByName chooses the sort: true sorts by name, false sorts by the code column
        /// chosen by CSetting.EmployeeCodeDisplay, and null uses the per-user report settings from
        /// GetOrderBy.
        /// </summary>
        public static CLanvatiaEmployeeList GetLanvatiaEmployeeList(CLanvatiaDepartmentList lstLanvatiaDepartments, DateTime dtFrom, DateTime dtTo, bool? blnOrderByName)
        {
            string sWhere = "";
            sWhere = CLanvatiaDepartment.GetDepartmentWhere(lstLanvatiaDepartments, "");

            // An empty list returns an empty employee list without running a query.
            if (lstLanvatiaDepartments.Count == 0)
                return new CLanvatiaEmployeeList(false);

            string sOrderBy;
            if (blnOrderByName.HasValue)
            {
                if (blnOrderByName.Value)
                {
                    sOrderBy = " FirstnameAndSurname";                    
                }
                else if (CSetting.EmployeeCodeDisplay == "Clock System Code")
                {
                    sOrderBy = " ClockSystemCode";
                }
                else
                {
                    sOrderBy = " VIPEmployeeID";
                }
            }
            else
            {
                sOrderBy = GetOrderBy();
            }

            // An employee qualifies when both an employment history row and a department link
            // overlap the range. A row overlaps when it starts on or before dtTo and is either not
            // terminated or ends on or after dtFrom. For example, a link running from day 1 to day
            // 10 matches a range of days 5 to 20 but not one starting on day 11. sWhere restricts
            // the link to the listed departments and their descendants.
            string sSQL = @"
select * from tblLanvatiaEmployee
where 
	exists
	(
		select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_FromEmployed <= '" + Class.Global.g_GlobalData.CorrectDateTime(dtTo) + " " + dtTo.Hour + ":" + dtTo.Minute + @"' 
        and 
        (IsTerminated = 0 or IsTerminated is null or (isTerminated = 1 and Date_ToEmployed >= '" + Class.Global.g_GlobalData.CorrectDateTime(dtFrom) + " " + dtFrom.Hour + ":" + dtFrom.Minute + @"'))
    ) 
and
	exists 
	(
		select LanvatiaEmployeeID from tblLanvatiaDepartmentLanvatiaEmployee where
		LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID
		and
        Date_From <= '" + Class.Global.g_GlobalData.CorrectDateTime(dtTo) + " " + dtTo.Hour + ":" + dtTo.Minute + @"' 
        and 
        (IsTerminated = 0 or IsTerminated is null or (isTerminated = 1 and Date_To >= '" + Class.Global.g_GlobalData.CorrectDateTime(dtFrom) + " " + dtFrom.Hour + ":" + dtFrom.Minute + @"'))
" + sWhere + @"
    )
Order by " + sOrderBy + @"
";
            CLanvatiaEmployeeList objLanvatiaEmployeeList = new CLanvatiaEmployeeList(sSQL);
            return objLanvatiaEmployeeList;
        }

        /// <summary>
        /// Builds " And (...)" from one equality on
        /// tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID per listed department and
        /// descendant, joined with or. A non-empty sAndUser is kept as a leading condition, and an
        /// empty result stays an empty string. For example, a list holding A=1, whose child is B=2,
        /// gives " And (  ...ID = 1 Or ...ID = 2)".
        /// </summary>
        public static string GetDepartmentWhere(CLanvatiaDepartmentList lstLanvatiaDepartments, string sAndUser)
        {
            List<int> lstLanvatiaDepartmentIDs = new List<int>();
            foreach (CLanvatiaDepartment objLanvatiaDepartment2 in lstLanvatiaDepartments)
            {
                // The shared ID list keeps any department from being written twice, whatever the
                // list order. A child already emitted under its parent is skipped when met in the
                // list, and a child listed before its parent is skipped when the parent's subtree
                // is walked.
                if (!lstLanvatiaDepartmentIDs.Contains(objLanvatiaDepartment2.LanvatiaDepartmentID))
                {
                    if (sAndUser != "")
                        sAndUser = sAndUser + " or ";
                    sAndUser = sAndUser + " tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + objLanvatiaDepartment2.LanvatiaDepartmentID;
                    sAndUser = " " + BuildChildrenDepartments(lstLanvatiaDepartments, lstLanvatiaDepartmentIDs, objLanvatiaDepartment2, sAndUser);
                    lstLanvatiaDepartmentIDs.Add(objLanvatiaDepartment2.LanvatiaDepartmentID);
                }
            }
            if (sAndUser != "")
                sAndUser = " And (" + sAndUser + ")";
            return sAndUser;
        }

        /// <summary>
        /// Recursively appends " Or ...ID = n" for each descendant not yet in the ID list and
        /// records each ID after its own subtree; deptList is passed along unchanged.
        /// </summary>
        private static string BuildChildrenDepartments(CLanvatiaDepartmentList deptList, List<int> lstLanvatiaDepartmentIDs, CLanvatiaDepartment department, string sIn)
        {
            foreach (CLanvatiaDepartment objLanvatiaDepartment2 in department.ParentLanvatiaDepartments)
            {
                if (!lstLanvatiaDepartmentIDs.Contains(objLanvatiaDepartment2.LanvatiaDepartmentID))
                {
                    sIn = sIn + " Or tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID = " + objLanvatiaDepartment2.LanvatiaDepartmentID;
                    sIn = BuildChildrenDepartments(deptList, lstLanvatiaDepartmentIDs, objLanvatiaDepartment2, sIn);
                    lstLanvatiaDepartmentIDs.Add(objLanvatiaDepartment2.LanvatiaDepartmentID);
                }
            }
            return sIn;
        }

        /// <summary>
        /// Starts from LanvatiaEmployeeID. When the current user has a Reports_OrderPrimaryBy
        /// setting, that setting is used instead, followed by Reports_OrderSecondBy if that is set
        /// and differs from the primary setting.
        /// </summary>
        public static string GetOrderBy()
        {
            string sOrderBy = "LanvatiaEmployeeID";
            int iLanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID;
            if (!string.IsNullOrEmpty(CSetting.GetValue("Reports_OrderPrimaryBy", iLanvatiaUserID)))
            {
                sOrderBy = CSetting.GetValue("Reports_OrderPrimaryBy", iLanvatiaUserID);
                // A sort on the converted clock system code becomes VIPEmployeeID when
                // employeedisplay holds anything other than "Clock System Code"; an empty
                // employeedisplay keeps the clock code sort.
                if (sOrderBy == "Convert(int, tblLanvatiaEmployee.ClockSystemCode)" && (CSetting.GetValue("employeedisplay", iLanvatiaUserID) != "" && CSetting.GetValue("employeedisplay", iLanvatiaUserID) != "Clock System Code"))
                    sOrderBy = "VIPEmployeeID";
                // The comparison uses the raw primary setting rather than sOrderBy after the swap
                // above, so a second key equal to the primary setting is dropped even when the
                // primary was swapped.
                if (!string.IsNullOrEmpty(CSetting.GetValue("Reports_OrderSecondBy", iLanvatiaUserID)) && CSetting.GetValue("Reports_OrderSecondBy", iLanvatiaUserID) != CSetting.GetValue("Reports_OrderPrimaryBy", iLanvatiaUserID))
                {
                    string sSecondBy = CSetting.GetValue("Reports_OrderSecondBy", iLanvatiaUserID);
                    if (sSecondBy == "Convert(int, tblLanvatiaEmployee.ClockSystemCode)" && (CSetting.GetValue("employeedisplay", iLanvatiaUserID) != "" && CSetting.GetValue("employeedisplay", iLanvatiaUserID) != "Clock System Code"))
                        sSecondBy = "VIPEmployeeID";
                    sOrderBy = sOrderBy + ", " + sSecondBy;
                }
            }

            {
                // The query in GetLanvatiaEmployeeList reads only tblLanvatiaEmployee and has no
                // join to tblLanvatiaDepartment. A department name sort key is therefore rewritten
                // as a correlated subquery that takes one DisplayName of a department linked to
                // the employee.
                sOrderBy = sOrderBy.Replace("tblLanvatiaDepartment.DisplayName", "(select  top 1 DisplayName from tblLanvatiaDepartmentLanvatiaEmployee inner join tblLanvatiaDepartment on tblLanvatiaDepartment.LanvatiaDepartmentID = tblLanvatiaDepartmentLanvatiaEmployee.LanvatiaDepartmentID \r\nwhere LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID)");
            }

            return sOrderBy;
        }

        /// <summary>
        /// Produces unqualified "LanvatiaDepartmentID = n" conditions joined with " or " for the
        /// department and all its descendants, depth-first, with no And wrapper and no duplicate
        /// check. For example, A=1 with child B=2 gives " LanvatiaDepartmentID = 1 or
        /// LanvatiaDepartmentID = 2".
        /// </summary>
        public static string GetDepartmentWhereClause(CLanvatiaDepartment objLanvatiaDepartment, string sWhere)
        {
            if (sWhere != "")
                sWhere = sWhere + " or ";
            sWhere = sWhere + " LanvatiaDepartmentID = " + objLanvatiaDepartment.LanvatiaDepartmentID;
            foreach (CLanvatiaDepartment objCLanvatiaDepartment in objLanvatiaDepartment.ParentLanvatiaDepartments)
            {
                sWhere = GetDepartmentWhereClause(objCLanvatiaDepartment, sWhere);
            }
            return sWhere;
        }

        #endregion
    }
}
