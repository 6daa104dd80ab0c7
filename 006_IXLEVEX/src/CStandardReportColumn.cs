/*
 * Represents one row of tblStandardReportColumn, identified by StandardReportColumnID and carrying
 * a Name. Name is passed through ENCD.Encode when it is written to SQL and through ENCD.Decode
 * when it is read back through the property. CanInsert assigns a new ID from the data access
 * object when the key is still 0. The UserReportStandardColumns list is built on first use,
 * filtered by this column's ID, and dropped by ClearObjects.
 */
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
    public class CStandardReportColumn : CEntityBase
    {
        public enum Fields
        {
            None = 0,
            StandardReportColumnID = 1,
            Name = 2,
        }

        #region HELPERS
        #endregion

        #region VARIABLES
        private int m_intStandardReportColumnID;
        private string m_strName;
        #endregion

		#region PUBLIC PROPERTIES
		public int StandardReportColumnID
        {
			[DebuggerNonUserCode()]
            get { return m_intStandardReportColumnID; }
        }

		/// <summary>
		/// The getter returns ENCD.Decode of the stored field; the setter stores the value as given
		/// and marks the entity changed.
		/// </summary>
		public string Name
        {
			[DebuggerNonUserCode()]
            get { return ENCD.Decode(m_strName); }
			[DebuggerNonUserCode()]
            set { m_strName = value; FnValuesUpdated = true; }
        }
		#endregion

		#region PUBLIC CONSTRUCTORS
		public CStandardReportColumn()
		{
		}

        /// <summary>
        /// The ID is set before Load() because the query builders read it.
        /// </summary>
        public CStandardReportColumn(int intStandardReportColumnID)
        {
            m_intStandardReportColumnID = intStandardReportColumnID; Load();
        }
		#endregion

		#region INTERNAL (base entity) IMPLEMENTATIONS
		/// <summary>
		/// Resets Name to an empty string and drops the cached list through ClearObjects.
		/// </summary>
		protected override void InitializeValues()
        {
            m_strName = "";

			FnValuesUpdated = true;
			ClearObjects();
		}

        /// <summary>
        /// A 0 ID is replaced by GetNextAvailableID for the table, e.g. it becomes 15 if that call
        /// returns 15, and the method then returns true. Because the ID is no longer 0 afterwards,
        /// a later call keeps it rather than fetching another.
        /// </summary>
        protected override bool CanInsert() 
		{
            if (StandardReportColumnID == 0) m_intStandardReportColumnID = m_objAccess.GetNextAvailableID("tblStandardReportColumn");
            return (StandardReportColumnID > 0);
		} 

		/// <summary>
		/// Null cells fall back to 0 for the ID and to an empty string for Name.
		/// </summary>
		protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
		{
            m_intStandardReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "StandardReportColumnID") ?? 0);
            m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
		}

		protected override string QueryForCheckExists()
		{
            return @"SELECT [StandardReportColumnID] FROM tblStandardReportColumn WHERE ([StandardReportColumnID] = " + StandardReportColumnID + @")";
		}

		protected override string QueryForLoad()
		{
            return @"SELECT * FROM tblStandardReportColumn WHERE ([StandardReportColumnID] = " + StandardReportColumnID + @")";
		}

        protected override string QueryForInsert()
		{
            // Name is encoded with ENCD.Encode and placed in single quotes, while the int ID is
            // concatenated directly.
            return @"INSERT INTO tblStandardReportColumn ([StandardReportColumnID], [Name]) VALUES (" + m_intStandardReportColumnID + @", '" + ENCD.Encode(m_strName) + @"')";
		}

		protected override string QueryForUpdate()
		{
            return @"UPDATE tblStandardReportColumn SET [Name] = '" + ENCD.Encode(m_strName) + @"' WHERE ([StandardReportColumnID] = " + StandardReportColumnID + @")";
		}

		protected override string QueryForDelete()
		{
			return @"DELETE FROM tblStandardReportColumn WHERE ([StandardReportColumnID] = " + StandardReportColumnID + @")";
		}
		#endregion

        #region FOREIGN kEY OBJECTS
        #region UserReportStandardColumns
        private CUserReportStandardColumnList m_objUserReportStandardColumns;

        /// <summary>
        /// The list is built once with the ID current at the first read. Reading it before an ID is
        /// assigned filters on 0, and that list stays cached until ClearObjects or the setter
        /// replaces it. The setter does not mark the entity changed.
        /// </summary>
        public CUserReportStandardColumnList UserReportStandardColumns
        {
            get
            {
                if (m_objUserReportStandardColumns == null)
                {
                    m_objUserReportStandardColumns = new CUserReportStandardColumnList(CUserReportStandardColumnList.FilterBy.StandardReportColumn, StandardReportColumnID);
                }
                return m_objUserReportStandardColumns;
            }
            set { m_objUserReportStandardColumns = value; }
        }
        #endregion
        #endregion
        #region OVERWIDGEN
        /// <summary>
        /// Dropping the list makes the next read rebuild it with the current ID.
        /// </summary>
        public override void ClearObjects()
        {
            m_objUserReportStandardColumns = null;
            base.ClearObjects();
        }

        #endregion
    }
}
