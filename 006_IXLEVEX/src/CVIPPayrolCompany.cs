/*
 * Maps one row of tblVIPPayrolCompany to an object keyed by VIPPayrolCompanyID: a name, login
 * fields, the NTL to RO text fields and two timestamps. The protected overrides give CEntityBase
 * the defaults, the ID check before insert, row reading and the SQL for exists, load, insert,
 * update and delete. Text fields are passed through ENCD.Encode when written into SQL and through
 * ENCD.Decode when read by the getters, and every setter raises FnValuesUpdated. The related
 * CLanvatiaCustomFieldVIPColumnList is built on first read for this company's ID and dropped again
 * by ClearObjects.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    ///<summary>		
    /// This object represents the properties and methods of a tblVIPPayrolCompany.
    ///</summary>
    public class CVIPPayrolCompany : CEntityBase
    {
        /// <summary>
        /// None comes first, so a default Fields value means no field.
        /// </summary>
        public enum Fields
        {
            None,
            VIPPayrolCompanyID,
            Name,
            Username,
            PasswordHashed,
            NTL,
            LLU,
            RDB,
            PC,
            DS,
            RO,
            LastDateModified,
            LastDateSynchronised
        }

        private int m_intVIPPayrolCompanyID;
        private string m_strName;
        private string m_strUsername;
        private string m_strPasswordHashed;
        private string m_strNTL;
        private string m_strLLU;
        private string m_strRDB;
        private string m_strPC;
        private string m_strDS;
        private string m_strRO;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        /// <summary>
        /// Null until LanvatiaCustomFieldVIPColumns is first read; ClearObjects resets it to null.
        /// </summary>
        private CLanvatiaCustomFieldVIPColumnList m_objLanvatiaCustomFieldVIPColumns = null;

        ///<summary>		
        ///Gets the VIPPayrolCompanyID value.
        ///</summary>
        public int VIPPayrolCompanyID
        {
            get{return m_intVIPPayrolCompanyID;}
        }
        ///<summary>		
        ///Gets or sets the Name value.
        ///</summary>
        public string Name
        {
            // The getter decodes the stored text while the setter stores the value unchanged; the
            // other text properties follow the same pattern.
            get{return ENCD.Decode(m_strName);}
            set{m_strName = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the Username value.
        ///</summary>
        public string Username
        {
            get{return ENCD.Decode(m_strUsername);}
            set{m_strUsername = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the PasswordHashed value.
        ///</summary>
        public string PasswordHashed
        {
            get{return ENCD.Decode(m_strPasswordHashed);}
            set{m_strPasswordHashed = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the NTL value.
        ///</summary>
        public string NTL
        {
            get{return ENCD.Decode(m_strNTL);}
            set{m_strNTL = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the LLU value.
        ///</summary>
        public string LLU
        {
            get{return ENCD.Decode(m_strLLU);}
            set{m_strLLU = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the RDB value.
        ///</summary>
        public string RDB
        {
            get{return ENCD.Decode(m_strRDB);}
            set{m_strRDB = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the PC value.
        ///</summary>
        public string PC
        {
            get{return ENCD.Decode(m_strPC);}
            set{m_strPC = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the DS value.
        ///</summary>
        public string DS
        {
            get{return ENCD.Decode(m_strDS);}
            set{m_strDS = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the RO value.
        ///</summary>
        public string RO
        {
            get{return ENCD.Decode(m_strRO);}
            set{m_strRO = value;
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the LastDateModified value.
        ///</summary>
        public DateTime LastDateModified
        {
            // Both directions go through GetValidDateTime, so stored and returned values pass the
            // same CAccess check.
            get{return m_objAccess.GetValidDateTime(m_dtLastDateModified);}
            set{m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
			FnValuesUpdated = true;}
        }
        ///<summary>		
        ///Gets or sets the LastDateSynchronised value.
        ///</summary>
        public DateTime LastDateSynchronised
        {
            get{return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised);}
            set{m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
			FnValuesUpdated = true;}
        }
        /// <summary>
        /// Leaves the ID at 0 so that an insert takes the next free ID in CanInsert.
        /// </summary>
        public CVIPPayrolCompany()
        {

        }

        public CVIPPayrolCompany(int intVIPPayrolCompanyID)
        {
            // The key is set before Load because QueryForLoad builds its WHERE from
            // VIPPayrolCompanyID.
            m_intVIPPayrolCompanyID = intVIPPayrolCompanyID;
            Load();
        }

        /// <summary>
        /// Resets every field except the ID to empty text or new DateTime(), which is
        /// DateTime.MinValue, marks values as changed and drops the cached child list.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strName = "";
            m_strUsername = "";
            m_strPasswordHashed = "";
            m_strNTL = "";
            m_strLLU = "";
            m_strRDB = "";
            m_strPC = "";
            m_strDS = "";
            m_strRO = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            FnValuesUpdated = true;
            ClearObjects();
        }

        protected override bool CanInsert()
        {
            // ID 0 means not yet keyed, so the next free ID is fetched. Example: if
            // GetNextAvailableID returns 8, the row is inserted as 8; a result of 0 or less makes
            // CanInsert return false.
            if (VIPPayrolCompanyID == 0)
            {
                m_intVIPPayrolCompanyID = m_objAccess.GetNextAvailableID("tblVIPPayrolCompany");
            }

            return VIPPayrolCompanyID > 0;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Null cells fall back to 0, empty text or DateTime.MinValue; the casts expect int,
            // string and DateTime column values.
            m_intVIPPayrolCompanyID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPPayrolCompanyID") ?? 0);
            m_strName = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_strUsername = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Username") ?? "");
            m_strPasswordHashed = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PasswordHashed") ?? "");
            m_strNTL = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "NTL") ?? "");
            m_strLLU = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LLU") ?? "");
            m_strRDB = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "RDB") ?? "");
            m_strPC = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "PC") ?? "");
            m_strDS = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DS") ?? "");
            m_strRO = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "RO") ?? "");
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }

        protected override string QueryForCheckExists()
        {
            // Only the key is selected, enough to tell whether the row exists.
            return "SELECT [VIPPayrolCompanyID] FROM tblVIPPayrolCompany WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblVIPPayrolCompany WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")";
        }

        protected override string QueryForInsert()
        {
            // The column list and VALUES must stay in the same order; the ID goes in bare, text
            // encoded and quoted, dates through GetValidDateTimeString and quoted.
            return "INSERT INTO tblVIPPayrolCompany ([VIPPayrolCompanyID], [Name], [Username], [PasswordHashed], [NTL], [LLU], [RDB], [PC], [DS], [RO], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intVIPPayrolCompanyID + ", '" + ENCD.Encode(m_strName) + "', '" + ENCD.Encode(m_strUsername) + "', '" + ENCD.Encode(m_strPasswordHashed) + "', '" + ENCD.Encode(m_strNTL) + "', '" + ENCD.Encode(m_strLLU) + "', '" + ENCD.Encode(m_strRDB) + "', '" + ENCD.Encode(m_strPC) + "', '" + ENCD.Encode(m_strDS) + "', '" + ENCD.Encode(m_strRO) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        protected override string QueryForUpdate()
        {
            // Every non-key column is written, not only changed ones; the WHERE uses the current
            // ID.
            return "UPDATE tblVIPPayrolCompany SET [Name] = '" + ENCD.Encode(m_strName) + "', [Username] = '" + ENCD.Encode(m_strUsername) + "', [PasswordHashed] = '" + ENCD.Encode(m_strPasswordHashed) + "', [NTL] = '" + ENCD.Encode(m_strNTL) + "', [LLU] = '" + ENCD.Encode(m_strLLU) + "', [RDB] = '" + ENCD.Encode(m_strRDB) + "', [PC] = '" + ENCD.Encode(m_strPC) + "', [DS] = '" + ENCD.Encode(m_strDS) + "', [RO] = '" + ENCD.Encode(m_strRO) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblVIPPayrolCompany WHERE ([VIPPayrolCompanyID] = " + this.VIPPayrolCompanyID + ")";
        }

        /// <summary>
        /// The list is built with the ID at first read and kept, so it follows a later ID change
        /// only after ClearObjects or a null set.
        /// </summary>
        public CLanvatiaCustomFieldVIPColumnList LanvatiaCustomFieldVIPColumns
        {
            get
            {
                if (m_objLanvatiaCustomFieldVIPColumns == null)
                {
                    m_objLanvatiaCustomFieldVIPColumns = new CLanvatiaCustomFieldVIPColumnList(CLanvatiaCustomFieldVIPColumnList.FilterBy.VIPPayrolCompany, VIPPayrolCompanyID);
                }

                return m_objLanvatiaCustomFieldVIPColumns;
            }
            set { m_objLanvatiaCustomFieldVIPColumns = value; }
        }

        public override void ClearObjects()
        {
            m_objLanvatiaCustomFieldVIPColumns = null;

            base.ClearObjects();
        }

        public override string ToString()
        {
            // Returns the decoded name.
            return (Name);
        }

        public override bool Equals(object obj)
        {
            // Equality is by ID only, so two unsaved objects, both with ID 0, compare equal.
            return obj is CVIPPayrolCompany && VIPPayrolCompanyID == (obj as CVIPPayrolCompany).VIPPayrolCompanyID;
        }

        /// <summary>
        /// Two nulls are equal and one null is not; otherwise the IDs are compared as in the
        /// instance Equals.
        /// </summary>
        public static bool Equals(CVIPPayrolCompany left, CVIPPayrolCompany right)
        {
            if (left == null && right == null)
            {
                return true;
            }
            if (left == null || right == null)
            {
                return false;
            }
            return left.VIPPayrolCompanyID == right.VIPPayrolCompanyID;
        }
    }
}
