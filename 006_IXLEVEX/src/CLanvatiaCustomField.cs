/*
 * Represents one row of tblLanvatiaCustomField on top of CEntityBase. This class supplies the SQL
 * text for check, load, insert, update and delete, plus the row mapping in LoadFromDataTable.
 * Field setters flag the object as changed through FnValuesUpdated, and Name is decoded on read
 * and encoded when written into SQL. Five child lists from other tables are built lazily, each
 * filtered by this object's LanvatiaCustomFieldID, and cached until ClearObjects drops them. An ID
 * of 0 is replaced with the next available table ID before insert.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    /// <summary>
    /// Wrapper around tblLanvatiaCustomField
    /// </summary>
	public class CLanvatiaCustomField : CEntityBase
	{
        #region Fields enumeration
        /// <summary>
        /// Names the columns of tblLanvatiaCustomField; None stands for no column.
        /// </summary>
        public enum Fields
        {
            None,
            LanvatiaCustomFieldID,
            Name,
            IsFixed,
            DisplayIndex,
            LastDateModified,
            LastDateSynchronised
        }
        #endregion
        #region Private member variables
        
        /// <summary>
        /// Cached child list: null until its property is first read, and reset to null by
        /// ClearObjects.
        /// </summary>
        private CEmployeeDataReportLanvatiaCustomFieldList m_objEmployeeDataReportLanvatiaCustomFields = null;
        
        
        private CLanvatiaCustomFieldBioStarFieldList m_objLanvatiaCustomFieldBioStarFields = null;
        
        
        private CLanvatiaCustomFieldVIPColumnList m_objLanvatiaCustomFieldVIPColumns = null;
        
        
        private CLanvatiaEmployeeCustomFieldList m_objLanvatiaEmployeeCustomFields = null;
        
        
        private CReportCustomFieldList m_objReportCustomFields = null;
        
        
        private int m_intLanvatiaCustomFieldID;
        private string m_strName;
        private bool m_blnIsFixed;
        private int m_intDisplayIndex;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        #endregion Private member variables

        /// <summary>
        /// To string overload
        /// </summary>
        public override string ToString()
        {
            // Returns the decoded Name.
            return Name;
        }

        /// <summary>
        /// Checks if the two object's id properties are equal
        /// </summary>
        public override bool Equals(object obj)
        {
            // Identity is the ID only. Two objects with the same LanvatiaCustomFieldID are equal
            // even if their other fields differ, and any object that is not a CLanvatiaCustomField
            // gives false.
            return obj is CLanvatiaCustomField && LanvatiaCustomFieldID == (obj as CLanvatiaCustomField).LanvatiaCustomFieldID;
        }

        /// <summary>
        /// Checks if the two object's id properties are equal
        /// </summary>
        public static bool Equals(CLanvatiaCustomField left, CLanvatiaCustomField right)
        {
            // Two nulls count as equal and a single null as unequal, before any IDs are compared.
            if (left == null && right == null) return true;
            if (left == null || right == null) return false;
            return left.LanvatiaCustomFieldID == right.LanvatiaCustomFieldID;
        }
        #region Properties
        /// <summary>
        /// Property
        /// </summary>
        public CEmployeeDataReportLanvatiaCustomFieldList EmployeeDataReportLanvatiaCustomFields
        {
            get
            {
                // The list is built on first read with the ID current at that moment and then
                // reused. If the ID changes later, as CanInsert can make it, the old list stays
                // until ClearObjects or a set.
                if (m_objEmployeeDataReportLanvatiaCustomFields == null)
                {
                    m_objEmployeeDataReportLanvatiaCustomFields = new CEmployeeDataReportLanvatiaCustomFieldList(CEmployeeDataReportLanvatiaCustomFieldList.FilterBy.LanvatiaCustomField, LanvatiaCustomFieldID);
                }
                return m_objEmployeeDataReportLanvatiaCustomFields;
            }
            set
            {
                // Setting replaces the cache directly without a query; setting null makes the next
                // read query again.
                m_objEmployeeDataReportLanvatiaCustomFields = value;
            }
        }
        
        /// <summary>
        /// Property
        /// </summary>
        public CLanvatiaCustomFieldBioStarFieldList LanvatiaCustomFieldBioStarFields
        {
            get
            {
                // Same lazy pattern as EmployeeDataReportLanvatiaCustomFields: filtered by this ID
                // on first read, then cached.
                if (m_objLanvatiaCustomFieldBioStarFields == null)
                {
                    m_objLanvatiaCustomFieldBioStarFields = new CLanvatiaCustomFieldBioStarFieldList(CLanvatiaCustomFieldBioStarFieldList.FilterBy.LanvatiaCustomField, LanvatiaCustomFieldID);
                }
                return m_objLanvatiaCustomFieldBioStarFields;
            }
            set
            {
                m_objLanvatiaCustomFieldBioStarFields = value;
            }
        }
        
        /// <summary>
        /// Property
        /// </summary>
        public CLanvatiaCustomFieldVIPColumnList LanvatiaCustomFieldVIPColumns
        {
            get
            {
                if (m_objLanvatiaCustomFieldVIPColumns == null)
                {
                    m_objLanvatiaCustomFieldVIPColumns = new CLanvatiaCustomFieldVIPColumnList(CLanvatiaCustomFieldVIPColumnList.FilterBy.LanvatiaCustomField, LanvatiaCustomFieldID);
                }
                return m_objLanvatiaCustomFieldVIPColumns;
            }
            set
            {
                m_objLanvatiaCustomFieldVIPColumns = value;
            }
        }
        
        /// <summary>
        /// Property
        /// </summary>
        public CLanvatiaEmployeeCustomFieldList LanvatiaEmployeeCustomFields
        {
            get
            {
                if (m_objLanvatiaEmployeeCustomFields == null)
                {
                    m_objLanvatiaEmployeeCustomFields = new CLanvatiaEmployeeCustomFieldList(CLanvatiaEmployeeCustomFieldList.FilterBy.LanvatiaCustomField, LanvatiaCustomFieldID);
                }
                return m_objLanvatiaEmployeeCustomFields;
            }
            set
            {
                m_objLanvatiaEmployeeCustomFields = value;
            }
        }
        
        /// <summary>
        /// Property
        /// </summary>
        public CReportCustomFieldList ReportCustomFields
        {
            get
            {
                if (m_objReportCustomFields == null)
                {
                    m_objReportCustomFields = new CReportCustomFieldList(CReportCustomFieldList.FilterBy.LanvatiaCustomField, LanvatiaCustomFieldID);
                }
                return m_objReportCustomFields;
            }
            set
            {
                m_objReportCustomFields = value;
            }
        }

        /// <summary>
        /// Dispose of one-to-many lists.
        /// </summary>
        public override void ClearObjects()
        {
            
            
            // Setting each reference to null makes its property query its table again on the next
            // read.
            if (m_objEmployeeDataReportLanvatiaCustomFields != null) m_objEmployeeDataReportLanvatiaCustomFields = null;
            
            
            if (m_objLanvatiaCustomFieldBioStarFields != null) m_objLanvatiaCustomFieldBioStarFields = null;
            
            
            if (m_objLanvatiaCustomFieldVIPColumns != null) m_objLanvatiaCustomFieldVIPColumns = null;
            
            
            if (m_objLanvatiaEmployeeCustomFields != null) m_objLanvatiaEmployeeCustomFields = null;
            
            
            if (m_objReportCustomFields != null) m_objReportCustomFields = null;
            
            // CEntityBase then clears its own state after the child lists.
            base.ClearObjects();
        }




        /// <summary>
        /// Property
        /// </summary>
        public int LanvatiaCustomFieldID { [DebuggerNonUserCode] get { return m_intLanvatiaCustomFieldID; } }

        /// <summary>
        /// Property
        /// </summary>
        public string Name { [DebuggerNonUserCode] get { return ENCD.Decode(m_strName); } [DebuggerNonUserCode] set { m_strName = value; FnValuesUpdated = true; } }

        /// <summary>
        /// Property
        /// </summary>
        public bool IsFixed { [DebuggerNonUserCode] get { return m_blnIsFixed; } [DebuggerNonUserCode] set { m_blnIsFixed = value; FnValuesUpdated = true; } }

        /// <summary>
        /// Property
        /// </summary>
        public int DisplayIndex { [DebuggerNonUserCode] get { return m_intDisplayIndex; } [DebuggerNonUserCode] set { m_intDisplayIndex = value; FnValuesUpdated = true; } }

        /// <summary>
        /// Property
        /// </summary>
        public DateTime LastDateModified { [DebuggerNonUserCode] get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); } [DebuggerNonUserCode] set { m_dtLastDateModified =  m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }

        /// <summary>
        /// Property
        /// </summary>
        public DateTime LastDateSynchronised { [DebuggerNonUserCode] get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); } [DebuggerNonUserCode] set { m_dtLastDateSynchronised =  m_objAccess.GetValidDateTime(value); FnValuesUpdated = true; } }
        #endregion Properties
        
        public CLanvatiaCustomField()
            : base()
        {

        }
        
        /// <summary>
        /// To load the object using the primary key(s)
        /// </summary>
		public CLanvatiaCustomField(int intLanvatiaCustomFieldID)
        {
            // The ID is set before Load because QueryForLoad and QueryForCheckExists build their
            // WHERE clauses from it.
            m_intLanvatiaCustomFieldID = intLanvatiaCustomFieldID;
            
            Load();
        }


        #region methods
        protected override void InitializeValues()
        {
            // Resets every stored column except the ID to its empty value, marks the object
            // changed, then drops the cached child lists.
            m_strName = ""; 
            m_blnIsFixed = false; 
            m_intDisplayIndex = 0; 
            m_dtLastDateModified = default(DateTime);
            m_dtLastDateSynchronised = default(DateTime);
            FnValuesUpdated = true;
            ClearObjects();
        }


        protected override bool CanInsert()
        {
            // A new object left at ID 0 takes the next available ID for tblLanvatiaCustomField;
            // for example, if that call returns 12, the insert writes 12. Insert is allowed only
            // when the resulting ID is positive, so a negative preset ID blocks it.
            if (LanvatiaCustomFieldID == 0)
            {
                m_intLanvatiaCustomFieldID = m_objAccess.GetNextAvailableID("tblLanvatiaCustomField");
            }
            return (LanvatiaCustomFieldID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            // Null cells fall back to 0, empty text, false or default(DateTime). The int and
            // DateTime casts need cells of exactly those types, while IsFixed goes through
            // Convert.ToBoolean, so a numeric 1 reads as true and 0 as false.
            m_intLanvatiaCustomFieldID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaCustomFieldID") ?? 0);
            // Name is kept as stored; decoding happens in the Name getter.
            m_strName = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_blnIsFixed = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsFixed") ?? false);
            m_intDisplayIndex = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "DisplayIndex") ?? 0);
            m_dtLastDateModified = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? default(DateTime));
            m_dtLastDateSynchronised = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? default(DateTime));
        }


        protected override string QueryForCheckExists()
        {
            // The ID is an int, so it is concatenated without quotes.
            return "SELECT [LanvatiaCustomFieldID] FROM tblLanvatiaCustomField WHERE ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblLanvatiaCustomField WHERE ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";
        }

        protected override string QueryForInsert()
        {
            // The column order must match the VALUES order: ID, encoded Name, unquoted boolean
            // string, DisplayIndex, then both dates quoted after GetValidDateTimeString.
            return "INSERT INTO tblLanvatiaCustomField ([LanvatiaCustomFieldID], [Name], [IsFixed], [DisplayIndex], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intLanvatiaCustomFieldID + ", '" + ENCD.Encode(m_strName) + "', " + CAccess.GetBooleanString(m_blnIsFixed) + ", " + m_intDisplayIndex + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        protected override string QueryForUpdate()
        {
            // Writes every column except the ID, which only selects the row in the WHERE clause.
            return "UPDATE tblLanvatiaCustomField SET [Name] = '" + ENCD.Encode(m_strName) + "', [IsFixed] = " + CAccess.GetBooleanString(m_blnIsFixed) + ", [DisplayIndex] = " + m_intDisplayIndex + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";
        }

        protected override string QueryForDelete()
        {
            // Deletes only the row with this ID; the cached child lists are not touched here.
            return "DELETE FROM tblLanvatiaCustomField WHERE ([LanvatiaCustomFieldID] = " + LanvatiaCustomFieldID + ")";
        }
    
        # endregion method
	}
}
