/*
 * Maps one row of tblLanvatiaReportField, keyed by LanvatiaReportFieldID, onto an entity whose
 * base class runs load, insert, update and delete through the query strings and hooks overridden
 * here. Constructing with an ID loads at once, while the parameterless constructor leaves the ID
 * at zero until CanInsert picks one. Property setters flag the entity as changed through
 * FnValuesUpdated. ReportCustomFields lazily builds a list of custom fields filtered by this
 * entity's ID, and ClearObjects discards that list.
 */
namespace IXLEVEX
{
	// Entity CLanvatiaReportField
	// General Names
	public class CLanvatiaReportField: CEntityBase
	{
		#region Variables

		#region Private
		/// <summary>
		/// Zero means not yet assigned. CanInsert fetches the next free ID from
		/// tblLanvatiaReportField.
		/// </summary>
		private int m_intLanvatiaReportFieldID;
		private string m_strDescription;
		private System.DateTime m_dtLastDateModified;
		private System.DateTime m_dtLastDateSynchronised;

		private CReportCustomFieldList m_objReportCustomFields;
		#endregion

		#region Public
		#endregion

		#endregion

		public int LanvatiaReportFieldID
		{
			get { return (m_intLanvatiaReportFieldID); }
		}

		/// <summary>
		/// Reads back the stored text through ENCD.Decode. The setter keeps the value as given, and
		/// the insert and update queries pass it through ENCD.Encode.
		/// </summary>
		public string Description
		{
			get { return (ENCD.Decode(m_strDescription)); }
			set 
			{ 
				m_strDescription = value;
				FnValuesUpdated = true;
			}
		}

		/// <summary>
		/// Both getter and setter route the date through GetValidDateTime, so the stored value
		/// passes the same check on write and on read.
		/// </summary>
		public System.DateTime LastDateModified
		{
			get { return (m_objAccess.GetValidDateTime(m_dtLastDateModified)); }
			set 
			{ 
				m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		public System.DateTime LastDateSynchronised
		{
			get { return (m_objAccess.GetValidDateTime(m_dtLastDateSynchronised)); }
			set 
			{ 
				m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}

		#region Constructors
	    public CLanvatiaReportField()
	    {
	    }

		public CLanvatiaReportField(int intLanvatiaReportFieldID)
		{
			m_intLanvatiaReportFieldID = intLanvatiaReportFieldID;
			Load();
		}
		#endregion

		#region EntityState methods
		/// <summary>
		/// Resets every field except the ID, so a reset entity keeps its key. ClearObjects then
		/// drops the cached custom-field list.
		/// </summary>
		protected override void InitializeValues()
		{

			m_strDescription = "";
			m_dtLastDateModified = new System.DateTime();
			m_dtLastDateSynchronised = new System.DateTime();
			FnValuesUpdated = true;
			ClearObjects();
		}

		protected override bool CanInsert()
		{
			// A negative ID is neither replaced nor accepted: -3 skips the lookup, and the check
			// below returns false.
			if (LanvatiaReportFieldID == 0)
			{
				m_intLanvatiaReportFieldID = m_objAccess.GetNextAvailableID("tblLanvatiaReportField");
			}
			return (LanvatiaReportFieldID > 0);
		}


		protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex)
		{
			// Unboxing with (int) needs the cell to hold exactly an int. A null from
			// GetCellValueObject falls back to 0, and the other columns fall back to an empty
			// string or a default DateTime.
			m_intLanvatiaReportFieldID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaReportFieldID") ?? 0);
			m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
			m_dtLastDateModified = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new System.DateTime());
			m_dtLastDateSynchronised = (System.DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new System.DateTime());
		}

		protected override string QueryForCheckExists()
		{
			return ("SELECT [LanvatiaReportFieldID] FROM tblLanvatiaReportField WHERE ([LanvatiaReportFieldID] = " + LanvatiaReportFieldID + ")");
		}	

		protected override string QueryForLoad()
		{
			return ("SELECT * FROM tblLanvatiaReportField WHERE ([LanvatiaReportFieldID] = " + LanvatiaReportFieldID + ")");
		}

		protected override string QueryForInsert()
		{
			return ("INSERT INTO tblLanvatiaReportField ([LanvatiaReportFieldID], [Description], [LastDateModified], [LastDateSynchronised])" +
				" VALUES (" + m_intLanvatiaReportFieldID + ", '" + ENCD.Encode(m_strDescription) + 
				"', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "')");
		}
  
		protected override string QueryForUpdate()
		{
			return ("UPDATE tblLanvatiaReportField SET [Description] = '" + ENCD.Encode(m_strDescription) + "', [LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', [LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' WHERE ([LanvatiaReportFieldID] = " + LanvatiaReportFieldID + ")");
		}

		protected override string QueryForDelete()
		{
			return ("DELETE FROM tblLanvatiaReportField WHERE ([LanvatiaReportFieldID] = " + LanvatiaReportFieldID + ")");
		}

			#endregion
		#region Methods

		#region Properties

		public CReportCustomFieldList ReportCustomFields
		{
			get
            {
                if (m_objReportCustomFields == null)
                {
                    // Built once from the ID current at first access. If CanInsert later assigns
                    // an ID, the list keeps filtering by the old value until ClearObjects resets
                    // it.
                    m_objReportCustomFields = new CReportCustomFieldList(
						CReportCustomFieldList.FilterBy.LanvatiaReportField, LanvatiaReportFieldID);
                }
                return (m_objReportCustomFields);
             }
			set
            {
                m_objReportCustomFields = value;
             }
		}
		#endregion

		#region Clear, Save

		public override void ClearObjects()
		{

			m_objReportCustomFields = null;
			base.ClearObjects();
		}

		#endregion

		#endregion


		#region Enums
		/// <summary>
		/// Values follow declaration order: None is 0, LanvatiaReportFieldID is 1, and so on up to
		/// LastDateSynchronised, which is 4.
		/// </summary>
		public enum Fields
		{
		    None = 0, 
		    LanvatiaReportFieldID, 
		    Description, 
		    LastDateModified, 
		    LastDateSynchronised
		}
		#endregion
	}
}
