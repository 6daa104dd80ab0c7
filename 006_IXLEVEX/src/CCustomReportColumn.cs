/*
 * Maps one row of tblCustomReportColumn, keyed by CustomReportColumnID and holding a Description,
 * onto a CEntityBase entity. The id constructor stores the key and calls Load, and the overrides
 * give CEntityBase the SQL for each operation with the key written in, LoadFromDataTable to fill
 * the fields from a result row, and CanInsert to assign a key. Description is stored as given,
 * decoded with ENCD on read and encoded with ENCD when written into SQL. The related user report
 * columns for this key are fetched lazily and released by ClearObjects.
 */
using System;
using System.Data;
using System.Diagnostics;

using IXLEVEX;

namespace IXLEVEX
{
    public class CCustomReportColumn : CEntityBase
    {
        #region Members
        private CUserReportCustomColumnList m_objUserReportCustomColumns;
        private int m_intCustomReportColumnID;
        private string m_strDescription;
        #endregion

        #region Constructors
        public CCustomReportColumn()
        {
        }

        /// <summary>
        /// Load comes after the assignment because every query builder reads CustomReportColumnID.
        /// </summary>
        public CCustomReportColumn(int intCustomReportColumnID) 
        {
        	m_intCustomReportColumnID = intCustomReportColumnID;
         	Load();
        }
        #endregion
        #region Properties
        public CUserReportCustomColumnList UserReportCustomColumns
        {
            get 
            {
                // The list is filtered by the key as it stands on first access and is then reused,
                // so a later key change is not reflected until ClearObjects or the setter replaces
                // it.
                if (m_objUserReportCustomColumns == null)
                {
                    m_objUserReportCustomColumns = new CUserReportCustomColumnList(CUserReportCustomColumnList.FilterBy.CustomReportColumn, CustomReportColumnID);
                }
                return m_objUserReportCustomColumns;
            }
            set { m_objUserReportCustomColumns = value; }
        }
        #endregion

        #region Methods
        public override void ClearObjects()
        {
            m_objUserReportCustomColumns = null;

            base.ClearObjects();
        }
        #endregion

        #region Accessors
        [DebuggerNonUserCode()]
        public int CustomReportColumnID
        {
            get 
            {
                return m_intCustomReportColumnID;
            }
		}
        [DebuggerNonUserCode()]
        public string Description
        {
            get 
            {
                return ENCD.Decode(m_strDescription);
            }
            set 
            {
                // FnValuesUpdated becomes true on each set, whether or not the text changed.
                m_strDescription = value;
                FnValuesUpdated = true;
            }
        }
        #endregion

        /// <summary>
        /// The key is left untouched; only Description and the cached list are reset.
        /// </summary>
        protected override void InitializeValues()
        {
        	m_strDescription = "";
        	FnValuesUpdated  = true;
            ClearObjects();
        }

        /// <summary>
        /// With no key (0), the next free ID of tblCustomReportColumn is fetched and kept, so the
        /// following insert statement contains it. Only a positive key allows the insert.
        /// </summary>
        protected override bool CanInsert()
        {
            if (CustomReportColumnID == 0)
            {
                m_intCustomReportColumnID = m_objAccess.GetNextAvailableID("tblCustomReportColumn");
            }   
            return CustomReportColumnID > 0;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
        	// Missing cells become 0 and an empty string; present values must already be Int32 and
        	// String for the casts to succeed.
        	m_intCustomReportColumnID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "CustomReportColumnID") ?? 0);
        	m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
        }

        protected override string QueryForCheckExists()
        {
        	return "SELECT [CustomReportColumnID] FROM tblCustomReportColumn WHERE ([CustomReportColumnID] = " + CustomReportColumnID + ")";
        }

        protected override string QueryForLoad()
        {
        	return "SELECT * FROM tblCustomReportColumn WHERE ([CustomReportColumnID] = " + CustomReportColumnID + ")";
        }

        protected override string QueryForInsert()
        {
        	return "INSERT INTO tblCustomReportColumn ([CustomReportColumnID], [Description]) VALUES (" +
        		m_intCustomReportColumnID + ", '" +
        		ENCD.Encode(m_strDescription) + "')";
        }

        /// <summary>
        /// The WHERE clause uses the current key, and the key column itself is not updated.
        /// </summary>
        protected override string QueryForUpdate()
        {
        	return "UPDATE tblCustomReportColumn SET [Description] = '" +
        		ENCD.Encode(m_strDescription) + "' WHERE ([CustomReportColumnID] = " + CustomReportColumnID + ")";
        }

        protected override string QueryForDelete()
        {
        	return "DELETE FROM tblCustomReportColumn WHERE ([CustomReportColumnID] = " + CustomReportColumnID + ")";
        }

        public enum Fields
        {
            None = 0,
        	CustomReportColumnID = 1,
        	Description = 2
        }
    }
}
