/*
 * Maps one row of tblBatchRunStatus, keyed by BatchRunStatusID and holding a Description, onto an
 * entity derived from CEntityBase. The overrides give CEntityBase the SQL for check-exists, load,
 * insert, update and delete, each with the key written into it, plus LoadFromDataTable to copy a
 * result row into the fields and CanInsert to assign a key when none is set. Description is stored
 * as given and passed through ENCD.Decode when read and ENCD.Encode when written into SQL. Two
 * related lists, filtered by this key, are fetched on first access and dropped again by
 * ClearObjects.
 */
using System;
using System.Data;
using System.Diagnostics;

using IXLEVEX;

namespace IXLEVEX
{
    public class CBatchRunStatus : CEntityBase
    {
        #region Members
        private CExportBatchRunList m_objExportBatchRuns;
        private CExportBatchRunStatusList m_objExportBatchRunStatuses;
        private int m_intBatchRunStatusID;
        private string m_strDescription;
        #endregion

        #region Constructors
        public CBatchRunStatus()
        {
        }

        /// <summary>
        /// The key is set before Load because QueryForLoad reads BatchRunStatusID to build its
        /// WHERE clause.
        /// </summary>
        public CBatchRunStatus(int intBatchRunStatusID) 
        {
        	m_intBatchRunStatusID = intBatchRunStatusID;
         	Load();
        }
        #endregion
        #region Properties
        public CExportBatchRunList ExportBatchRuns
        {
            get 
            {
                // The list is built once, from the key at that moment; if the key changes later,
                // the cached list keeps the old rows until ClearObjects runs or the setter
                // replaces it.
                if (m_objExportBatchRuns == null)
                {
                    m_objExportBatchRuns = new CExportBatchRunList(CExportBatchRunList.FilterBy.BatchRunStatus, BatchRunStatusID);
                }
                return m_objExportBatchRuns;
            }
            set { m_objExportBatchRuns = value; }
        }
        public CExportBatchRunStatusList ExportBatchRunStatuses
        {
            get 
            {
                if (m_objExportBatchRunStatuses == null)
                {
                    m_objExportBatchRunStatuses = new CExportBatchRunStatusList(CExportBatchRunStatusList.FilterBy.BatchRunStatus, BatchRunStatusID);
                }
                return m_objExportBatchRunStatuses;
            }
            set { m_objExportBatchRunStatuses = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// After both fields are nulled, the next getter call queries storage again for the current
        /// key.
        /// </summary>
        public override void ClearObjects()
        {
            m_objExportBatchRuns = null;
            m_objExportBatchRunStatuses = null;

            base.ClearObjects();
        }
        #endregion

        #region Accessors
        [DebuggerNonUserCode()]
        public int BatchRunStatusID
        {
            get 
            {
                return m_intBatchRunStatusID;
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
                m_strDescription = value;
                // FnValuesUpdated is set on every assignment, even when the new value equals the
                // old one.
                FnValuesUpdated = true;
            }
        }
        #endregion

        /// <summary>
        /// Description and the cached lists are reset, but BatchRunStatusID keeps its value.
        /// </summary>
        protected override void InitializeValues()
        {
        	m_strDescription = "";
        	FnValuesUpdated  = true;
            ClearObjects();
        }

        /// <summary>
        /// A key of 0 means none is set yet, so the next free ID of tblBatchRunStatus is taken and
        /// stored, and QueryForInsert then uses it. The result is true only for a positive key, so
        /// a negative key given to the constructor never passes.
        /// </summary>
        protected override bool CanInsert()
        {
            if (BatchRunStatusID == 0)
            {
                m_intBatchRunStatusID = m_objAccess.GetNextAvailableID("tblBatchRunStatus");
            }   
            return BatchRunStatusID > 0;
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
        	// A null cell falls back to 0 or an empty string; otherwise the casts require the
        	// columns to hold Int32 and String values.
        	m_intBatchRunStatusID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BatchRunStatusID") ?? 0);
        	m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
        }

        protected override string QueryForCheckExists()
        {
        	return "SELECT [BatchRunStatusID] FROM tblBatchRunStatus WHERE ([BatchRunStatusID] = " + BatchRunStatusID + ")";
        }

        protected override string QueryForLoad()
        {
        	return "SELECT * FROM tblBatchRunStatus WHERE ([BatchRunStatusID] = " + BatchRunStatusID + ")";
        }

        protected override string QueryForInsert()
        {
        	return "INSERT INTO tblBatchRunStatus ([BatchRunStatusID], [Description]) VALUES (" +
        		m_intBatchRunStatusID + ", '" +
        		ENCD.Encode(m_strDescription) + "')";
        }

        protected override string QueryForUpdate()
        {
        	// Only Description is written; an update never changes the key.
        	return "UPDATE tblBatchRunStatus SET [Description] = '" +
        		ENCD.Encode(m_strDescription) + "' WHERE ([BatchRunStatusID] = " + BatchRunStatusID + ")";
        }

        protected override string QueryForDelete()
        {
        	return "DELETE FROM tblBatchRunStatus WHERE ([BatchRunStatusID] = " + BatchRunStatusID + ")";
        }

        public enum Fields
        {
            None = 0,
        	BatchRunStatusID = 1,
        	Description = 2
        }
    }
}
