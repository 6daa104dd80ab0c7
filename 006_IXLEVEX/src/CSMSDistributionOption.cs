/*
 * Maps one row of tblSMSDistributionOption, its ID and Description, onto an entity whose loading
 * and saving run in CEntityBase through the query and load overrides here. Description is read
 * back through ENCD.Decode and written to SQL through ENCD.Encode. Equality depends only on the
 * ID. The list of linked users is loaded lazily for this ID and dropped by ClearObjects.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;


namespace IXLEVEX
{
	public class CSMSDistributionOption: CEntityBase 
	{
		public enum Fields
		{
			None,
			SMSDistributionOptionID,
			Description
		}
		
		private	Int32 m_intSMSDistributionOptionID;
		private	String m_strDescription;

		private CSMSDistributionOptionLanvatiaUserList m_objSMSDistributionOptionLanvatiaUsers;		
		
		public override String ToString()
		{
			return Description;
		}
		
		#region EQUALITY
		public override Boolean Equals (System.Object obj)
		{
			return (obj is CSMSDistributionOption &&
			        SMSDistributionOptionID == (obj as CSMSDistributionOption).SMSDistributionOptionID);
		}
		/// <summary>
		/// Two nulls are equal and one null is unequal; otherwise only the IDs are compared.
		/// </summary>
		public static Boolean Equals(CSMSDistributionOption left, CSMSDistributionOption right)
		{			
			if(left == null && right == null)
				return true;
			
			if( left == null | right == null )			
				return false;
			
			return (left.SMSDistributionOptionID == right.SMSDistributionOptionID);
		}		
		#endregion	
		
		[DebuggerNonUserCode()]
		public Int32 SMSDistributionOptionID
		{
			get { return m_intSMSDistributionOptionID; }
		}			

		[DebuggerNonUserCode()]
		public String Description
		{
			get { return ENCD.Decode(m_strDescription); }
			set
			{ 
				m_strDescription = value;
				FnValuesUpdated = true;
			}
		}			

		public CSMSDistributionOption():base() 
		{			
		}
		
		/// <summary>
		/// The ID is set before Load because QueryForLoad builds its WHERE clause from it.
		/// </summary>
		public CSMSDistributionOption(Int32 intSMSDistributionOptionID) : base()
		{
			m_intSMSDistributionOptionID= intSMSDistributionOptionID;
			Load();
		}
		
		protected override void InitializeValues()
		{
			m_strDescription = "";
			// Marks the fresh defaults as changed values.
			FnValuesUpdated = true;
			
			ClearObjects();
		}
		
		protected override Boolean CanInsert()
		{
			// An ID of 0 means none has been assigned yet, so one is taken from GetNextAvailableID
			// for the table; insertion goes ahead only if the result is positive.
			if(SMSDistributionOptionID == 0)
				m_intSMSDistributionOptionID = m_objAccess.GetNextAvailableID("tblSMSDistributionOption");

			return SMSDistributionOptionID > 0;
		}

		protected override void LoadFromDataTable(DataTable dtDataSource, Int32 intIndex) 
		{		
			// A null cell falls back to 0 or ""; a non-null cell must hold an Int32 or a String
			// for the casts to succeed.
			m_intSMSDistributionOptionID = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSDistributionOptionID") ?? 0);
			m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
		}
		
		protected override String QueryForCheckExists() 
		{
			return "SELECT [SMSDistributionOptionID] FROM tblSMSDistributionOption WHERE ([SMSDistributionOptionID] = " + SMSDistributionOptionID + ")";
		}
		
		protected override String QueryForLoad() 
		{
			return "SELECT * FROM tblSMSDistributionOption WHERE ([SMSDistributionOptionID] = " + SMSDistributionOptionID + ")";
		}
			
		protected override String QueryForInsert() 
		{
			// The ID is written unquoted and Description encoded inside single quotes.
			return "INSERT INTO tblSMSDistributionOption ([SMSDistributionOptionID], [Description]) VALUES (" 
				+ "" + m_intSMSDistributionOptionID +"" 
				+ ", '" + ENCD.Encode(m_strDescription) +"')";
		}
			
		protected override String QueryForUpdate() 
		{
			return "UPDATE tblSMSDistributionOption SET [Description] = '"+ ENCD.Encode(m_strDescription) +"'" 
				+ " WHERE ([SMSDistributionOptionID] = "+ SMSDistributionOptionID +")";
		}
		
		protected override String QueryForDelete() 
		{			
			return "DELETE FROM tblSMSDistributionOption WHERE ([SMSDistributionOptionID] = " + SMSDistributionOptionID + ")";
		}

		public CSMSDistributionOptionLanvatiaUserList SMSDistributionOptionLanvatiaUsers
		{
			get 
			{ 
				// Built on first access with the ID the object has at that moment, then cached
				// until ClearObjects or the setter replaces it.
				if(m_objSMSDistributionOptionLanvatiaUsers == null)
							m_objSMSDistributionOptionLanvatiaUsers = new CSMSDistributionOptionLanvatiaUserList(CSMSDistributionOptionLanvatiaUserList.FilterBy.SMSDistributionOption, SMSDistributionOptionID);
				
				return m_objSMSDistributionOptionLanvatiaUsers; 
			}
			set { m_objSMSDistributionOptionLanvatiaUsers = value; }
		}
	
		public override void ClearObjects() 
		{
			// Dropping the cached list makes the next access query the users again.
			m_objSMSDistributionOptionLanvatiaUsers = null;

			base.ClearObjects();
		}		
		
	}
}
