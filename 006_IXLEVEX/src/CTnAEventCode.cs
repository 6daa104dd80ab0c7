/*
 * Maps one row of tblTnAEventCode, with key TnAEventCode, Number, Description and two timestamps,
 * onto an entity whose loading and saving run in CEntityBase through the overrides here. Each
 * setter flags FnValuesUpdated. The SQL strings are built from the stored fields, with Description
 * encoded and dates formatted by the access object. The entity owns no child objects.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace IXLEVEX
{
	public class CTnAEventCode : CEntityBase
	{
		public enum Fields
		{
			None,
			TnAEventCode,
			Number,
			Description,
			LastDateModified,
			LastDateSynchronised
		}
		
		private	Int32 m_intTnAEventCode;
		private	Int32 m_intNumber;
		private	String m_strDescription;
		private	DateTime m_dtLastDateModified;
		private	DateTime m_dtLastDateSynchronised;
		
		public override String ToString()
		{
			return Description;
		}

		/// <summary>
		/// There are no child objects here, so only the base state is cleared.
		/// </summary>
		public override void ClearObjects() 
		{
			base.ClearObjects();
		}
		
		[DebuggerNonUserCode()]
		public Int32 TnAEventCode
		{
			get { return m_intTnAEventCode; }
		}			

		[DebuggerNonUserCode()]
		public Int32 Number
		{
			get { return m_intNumber; }
			set
			{ 
				m_intNumber = value;
				FnValuesUpdated = true;
			}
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

		[DebuggerNonUserCode()]
		public DateTime LastDateModified
		{
			// Both reading and writing pass through GetValidDateTime, so the stored value and the
			// returned value are both normalised by the access object.
			get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
			set
			{ 
				m_dtLastDateModified =  m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}			

		[DebuggerNonUserCode()]
		public DateTime LastDateSynchronised
		{
			get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
			set
			{ 
				m_dtLastDateSynchronised =  m_objAccess.GetValidDateTime(value);
				FnValuesUpdated = true;
			}
		}			

		public CTnAEventCode():base() 
		{			
		}
		
		/// <summary>
		/// The key is set before Load because QueryForLoad selects the row by TnAEventCode.
		/// </summary>
		public CTnAEventCode(Int32 intTnAEventCode) : base()
		{
			m_intTnAEventCode= intTnAEventCode;
			Load();
		}
		
		protected override void InitializeValues()
		{
			m_intNumber= 0;
			m_strDescription = "";
			// new DateTime() is the default DateTime value; the getters and the SQL builders pass
			// it through the access object's date helpers.
			m_dtLastDateModified = new DateTime();
			m_dtLastDateSynchronised = new DateTime();
			FnValuesUpdated = true;
			
			ClearObjects();
		}
		
		protected override Boolean CanInsert()
		{
			// A key of 0 counts as unassigned and is replaced by the next ID available in
			// tblTnAEventCode; insertion is allowed only for a positive key.
			if(TnAEventCode == 0)
				m_intTnAEventCode = m_objAccess.GetNextAvailableID("tblTnAEventCode");

			return TnAEventCode > 0;
		}

		protected override void LoadFromDataTable(DataTable dtDataSource, Int32 intIndex) 
		{		
			// Null cells fall back to 0, "" or a default DateTime; non-null cells must already
			// hold the exact type named in each cast.
			m_intTnAEventCode = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TnAEventCode") ?? 0);
			m_intNumber = (Int32)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Number") ?? 0);
			m_strDescription = (String)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
			m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
			m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
		}
		
		protected override String QueryForCheckExists() 
		{
			return "SELECT [TnAEventCode] FROM tblTnAEventCode WHERE ([TnAEventCode] = " + TnAEventCode + ")";
		}
		
		protected override String QueryForLoad() 
		{
			return "SELECT * FROM tblTnAEventCode WHERE ([TnAEventCode] = " + TnAEventCode + ")";
		}
			
		protected override String QueryForInsert() 
		{
			// Number and the key are written unquoted, Description encoded and quoted, and both
			// dates quoted in the access object's date-string format.
			return "INSERT INTO tblTnAEventCode ([TnAEventCode], [Number], [Description], [LastDateModified], [LastDateSynchronised]) VALUES (" 
				+ "" + m_intTnAEventCode +"" 
				+ ", " + m_intNumber +"" 
				+ ", '" + ENCD.Encode(m_strDescription) +"'" 
				+ ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) +"'" 
				+ ", '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) +"')";
		}
			
		protected override String QueryForUpdate() 
		{
			// The key is never changed by an update; it only selects the row.
			return "UPDATE tblTnAEventCode SET [Number] = "+ m_intNumber +"" 
				+ ", [Description] = '"+ ENCD.Encode(m_strDescription) +"'" 
				+ ", [LastDateModified] = '"+ m_objAccess.GetValidDateTimeString(m_dtLastDateModified) +"'" 
				+ ", [LastDateSynchronised] = '"+ m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) +"'" 
				+ " WHERE ([TnAEventCode] = "+ TnAEventCode +")";
		}
		
		protected override String QueryForDelete() 
		{			
			return "DELETE FROM tblTnAEventCode WHERE ([TnAEventCode] = " + TnAEventCode + ")";
		}
	}
}
