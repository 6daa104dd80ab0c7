/*
 * Represents one row of tblReasonCode, keyed by ReasonCodeID, together with the leave list for
 * that code, which is loaded lazily on demand. Code and Description are stored as assigned. They
 * are read back through ENCD.Decode and written into SQL through ENCD.Encode. Both dates go
 * through GetValidDateTime on every get and set. Each setter flags FnValuesUpdated, and CanInsert
 * draws a fresh ID from tblReasonCode when none is set yet.
 */
using System;
using System.Data;

namespace IXLEVEX
{
    public class CReasonCode : CEntityBase
    {
        #region Variables
        /// <summary>
        /// Built on the first read of Leaves, filtered by the ReasonCodeID current at that moment.
        /// It is then reused until ClearObjects or the setter replaces it.
        /// </summary>
        private CLeaveList m_objLeaves;
 
        // DATABASE VARIABLES
        private int m_intReasonCodeID;
        private string m_strCode;
        private string m_strDescription;
        private bool m_blnIsDisabled;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        #endregion

        #region Property methods
        // OBJECT PROPERTIES
        public CLeaveList Leaves
        {
            get
            {
                if (m_objLeaves == null)
                {
                    // A later change of ReasonCodeID does not rebuild this list by itself.
                    m_objLeaves = new CLeaveList(CLeaveList.FilterBy.ReasonCode, ReasonCodeID);
                }
                return m_objLeaves;
            }
            set
            {
                m_objLeaves = value;
            }
        }

        public override void ClearObjects()
        {
            m_objLeaves = null;

            base.ClearObjects();
        }


        // DATABASE PROPERTIES
        public int ReasonCodeID
        {
            get { return m_intReasonCodeID; }
        }

        public string Code
        {
            // The stored field is returned through ENCD.Decode. The raw value is passed through
            // ENCD.Encode only when building SQL.
            get { return ENCD.Decode(m_strCode); }
            set
            {
                m_strCode = value;
                FnValuesUpdated = true;
            }
        }


        public string Description
        {
            get { return ENCD.Decode(m_strDescription); }
            set
            {
                m_strDescription = value;
                FnValuesUpdated = true;
            }
        }


        public bool IsDisabled
        {
            get { return m_blnIsDisabled; }
            set
            {
                m_blnIsDisabled = value;
                FnValuesUpdated = true;
            }
        }


        public DateTime LastDateModified
        {
            // Both read and write pass through GetValidDateTime, so the default DateTime set by
            // InitializeValues goes through it too.
            get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
            set
            {
                m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }


        public DateTime LastDateSynchronised
        {
            get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
            set
            {
                m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
                FnValuesUpdated = true;
            }
        }

        #endregion

        #region Enumerators
        public enum Fields
        {
            None,
            ReasonCodeID,
            Code,
            Description,
            IsDisabled,
            LastDateModified,
            LastDateSynchronised
        }
        #endregion

        #region Constructors
        public CReasonCode()
        {

        }


        public CReasonCode(int intReasonCodeID)
        {
            m_intReasonCodeID = intReasonCodeID;
            Load();
        }
        #endregion

        #region Initializer methods
        // INITIALIZER METHODS
        protected override void InitializeValues()
        {
            m_strCode = "";
            m_strDescription = "";
            m_blnIsDisabled = false;
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            FnValuesUpdated = true;
            ClearObjects();
        }

        protected override bool CanInsert()
        {
            // An ID of 0 marks a new row, so the next free ID is taken from tblReasonCode. Insert
            // is then allowed only for a positive ID.
            if (ReasonCodeID == 0)
            {
                m_intReasonCodeID = m_objAccess.GetNextAvailableID("tblReasonCode");
            }
            return (ReasonCodeID > 0);
        }

        protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
        {
            m_intReasonCodeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ReasonCodeID") ?? 0);
            m_strCode = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Code") ?? "");
            m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
            // Convert.ToBoolean accepts a bool or a numeric cell, with any nonzero number giving
            // true. A null cell gives false.
            m_blnIsDisabled = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "IsDisabled") ?? false);
            // A null date cell becomes the default DateTime.
            m_dtLastDateModified = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }


        protected override string QueryForCheckExists()
        {
            return "SELECT [ReasonCodeID] FROM tblReasonCode WHERE ([ReasonCodeID] = " + ReasonCodeID + ")";
        }


        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblReasonCode WHERE ([ReasonCodeID] = " + ReasonCodeID + ")";
        }


        protected override string QueryForInsert()
        {
            return "INSERT INTO tblReasonCode ([ReasonCodeID], [Code], [Description], [IsDisabled], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intReasonCodeID + ", '" + ENCD.Encode(m_strCode) + "', '" + ENCD.Encode(m_strDescription) + "', " + CAccess.GetBooleanString(m_blnIsDisabled) + ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }


        protected override string QueryForUpdate()
        {
            return "UPDATE tblReasonCode SET [Code] = '" + ENCD.Encode(m_strCode) + "', [Description] = '" + ENCD.Encode(m_strDescription) + "', [IsDisabled] = " + CAccess.GetBooleanString(m_blnIsDisabled) + ", [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([ReasonCodeID] = " + ReasonCodeID + ")";
        }


        protected override string QueryForDelete()
        {
            return "DELETE FROM tblReasonCode WHERE ([ReasonCodeID] = " + ReasonCodeID + ")";
        }
        #endregion

        #region Standard method overrides
        /// <summary>
        /// For example, Code "X1" and Description "Sick" give "X1 - Sick".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", this.Code, this.Description);
        }

        public override bool Equals(object obj)
        {
            // Equality uses only ReasonCodeID, so two unsaved codes, both with ID 0, compare equal
            // whatever their text.
            return ((obj is CReasonCode) && (ReasonCodeID == ((CReasonCode) obj).ReasonCodeID));
        }
        #endregion
    }
}
