/*
 * Maps one row of tblVIPColumnType to an object, and its CEntityBase overrides supply the SQL text
 * to check, load, insert, update and delete it by VIPColumnTypeID. Setters store the value and set
 * FnValuesUpdated. The ID can only be set by the int constructor, by CanInsert or by loading from
 * a table. The related CVIPColumnList is built lazily and dropped by ClearObjects.
 */
using System;

namespace IXLEVEX
{
    public class CVIPColumnType : CEntityBase
    {
        private int m_intVIPColumnTypeID;
        private string m_strName;
        private DateTime m_dtLastDateModified;
        private DateTime m_dtLastDateSynchronised;
        private CVIPColumnList m_objVIPColumns;

        public int VIPColumnTypeID
        {
            get { return m_intVIPColumnTypeID; }
        }

        public string Name
        {
            // The getter returns ENCD.Decode of the stored text, while the setter stores the value
            // as given; insert and update pass it through ENCD.Encode.
            get { return ENCD.Decode(m_strName); }
            set
            {
                m_strName = value;
                FnValuesUpdated = true;
            }
        }

        public DateTime LastDateModified
        {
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

        public CVIPColumnType()
        {
        }

        public CVIPColumnType(int intVIPColumnTypeID)
        {
            // The ID is set before Load because QueryForLoad builds its WHERE clause from
            // VIPColumnTypeID.
            m_intVIPColumnTypeID = intVIPColumnTypeID;
            Load();
        }

        /// <summary>
        /// Resets every field except the ID, marks the object as changed and drops the cached
        /// VIPColumns list.
        /// </summary>
        protected override void InitializeValues()
        {
            m_strName = "";
            m_dtLastDateModified = new DateTime();
            m_dtLastDateSynchronised = new DateTime();
            FnValuesUpdated = true;
            ClearObjects();
        }

        protected override bool CanInsert()
        {
            // 0 marks an object not yet stored; if GetNextAvailableID returns 5, the INSERT then
            // writes VIPColumnTypeID 5.
            if (VIPColumnTypeID == 0)
            {
                m_intVIPColumnTypeID = m_objAccess.GetNextAvailableID("tblVIPColumnType");
            }
            return (VIPColumnTypeID > 0 ? true : false);
        }

        protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
        {
            // A null cell falls back to 0, an empty string or new DateTime(), which is
            // DateTime.MinValue; a non-null cell is unboxed and must hold exactly that type.
            m_intVIPColumnTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnTypeID") ?? 0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
            m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
            m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
        }

        protected override string QueryForCheckExists()
        {
            return "SELECT [VIPColumnTypeID] FROM tblVIPColumnType WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")";
        }

        protected override string QueryForLoad()
        {
            return "SELECT * FROM tblVIPColumnType WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")";
        }

        protected override string QueryForInsert()
        {
            return "INSERT INTO tblVIPColumnType ([VIPColumnTypeID], [Name], [LastDateModified], [LastDateSynchronised]) VALUES (" + m_intVIPColumnTypeID + ", '" + ENCD.Encode(m_strName) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')";
        }

        protected override string QueryForUpdate()
        {
            return "UPDATE tblVIPColumnType SET [Name] = '" + ENCD.Encode(m_strName) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")";
        }

        protected override string QueryForDelete()
        {
            return "DELETE FROM tblVIPColumnType WHERE ([VIPColumnTypeID] = " + VIPColumnTypeID + ")";
        }

        public CVIPColumnList VIPColumns
        {
            get
            {
                if (m_objVIPColumns == null)
                {
                    // Built on first read for the current VIPColumnTypeID, then reused until
                    // ClearObjects or the setter replaces it.
                    m_objVIPColumns = new CVIPColumnList(CVIPColumnList.FilterBy.VIPColumnType, VIPColumnTypeID);
                }
                return m_objVIPColumns;
            }
            set { m_objVIPColumns = value; }
        }

        public override void ClearObjects()
        {
            m_objVIPColumns = null;
            base.ClearObjects();
        }

        #region "Fields Enum"

        public enum Fields : int
        {
            /// <summary>
            /// None comes first, so it is zero, the enum's default value.
            /// </summary>
            None
            , VIPColumnTypeID
            , Name
            , LastDateModified
            , LastDateSynchronised
        }

        #endregion

    }
}
