/*
 * Maps one row of tblSMSMessageStatus, which holds a numeric ID and a description, onto an object
 * built on CEntityBase. The ID constructor stores the ID and then calls Load. The protected
 * overrides give the base class the SQL text for each operation, all keyed by that ID, and copy a
 * loaded row back into the fields. The list of SMS messages that have this status is read lazily
 * and cached until ClearObjects drops it.
 */
using System.Data;
namespace IXLEVEX{
/// <summary>
/// This class give you the ability to use or create SMSMessageStatus objects.
///
/// Note: this class is generic template of the CEntityBase class
/// </summary>
public class CSMSMessageStatus : CEntityBase
{

  #region "Member Variables"

  	private CSMSMessageList m_objSMSMessages;
	private int m_intSMSMessageStatusID;
	private string m_strDescription;

  #endregion

  #region "ForeignKey Objects"

  	/// <summary>
  	/// The list is built on first read, filtered on the SMSMessageStatusID at that moment, and then
  	/// reused. A later change of ID does not rebuild it until ClearObjects sets the field back to
  	/// null.
  	/// </summary>
  	public CSMSMessageList SMSMessages
    {
        get
        {
            if (m_objSMSMessages == null)
            {
                m_objSMSMessages = new CSMSMessageList(CSMSMessageList.FilterBy.SMSMessageStatus, this.SMSMessageStatusID);
            }
            return m_objSMSMessages;
        }
        set
        {
            m_objSMSMessages = value;
        }
    }


    public override void ClearObjects()
    {
        //empty the cached values.
		    m_objSMSMessages = null;

        
        base.ClearObjects();  //very important a must always call the supers...      
    }

	

    #endregion

  #region "Properties"

  public int SMSMessageStatusID
	{
		[System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return m_intSMSMessageStatusID;
        }
	}
		

    public string Description
    {
		[System.Diagnostics.DebuggerNonUserCode()]
		get {
			//return cast value of database column
			return ENCD.Decode(m_strDescription);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		set {
			//pass calculated value to local variable
			m_strDescription = value;
			//set fnvalues updated flag so that can determine if needs to be updated.
		    FnValuesUpdated = true;
		}
    }

    #endregion


    #region "Constructors"

    public CSMSMessageStatus() 
    {}

    /// <summary>
    /// The ID is stored before Load runs because the load and exists queries build their WHERE
    /// clause from it.
    /// </summary>
    public CSMSMessageStatus(int intSMSMessageStatusID)  
    {
        this.m_intSMSMessageStatusID = intSMSMessageStatusID;
        Load();
    }

    #endregion

    #region Abstract Methods (CModBase)

    protected override void InitializeValues()
    {
    	m_strDescription = "";
		
      FnValuesUpdated = true;
      ClearObjects();
    }

    /// <summary>
    /// A zero ID means none has been chosen yet, so the next free ID for the table is taken. A
    /// nonzero ID is kept as it is. The insert is refused unless the resulting ID is positive.
    /// </summary>
    protected override bool CanInsert()
    {
      if (this.SMSMessageStatusID == 0)
      {
        this.m_intSMSMessageStatusID = m_objAccess.GetNextAvailableID("tblSMSMessageStatus");
      }
      return (SMSMessageStatusID > 0);
    }

    protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
    {
    	// A null cell falls back to 0 or an empty string. A non-null cell must already hold a
    	// boxed int or string, or the unboxing cast throws.
    	m_intSMSMessageStatusID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SMSMessageStatusID") ?? 0);
		m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
    }

    protected override string QueryForCheckExists()
    {
        return "SELECT [SMSMessageStatusID] FROM tblSMSMessageStatus WHERE ([SMSMessageStatusID] = " + this.SMSMessageStatusID + ")";
    }

    protected override string QueryForLoad()
    {
        return "SELECT * FROM tblSMSMessageStatus WHERE ([SMSMessageStatusID] = " + this.SMSMessageStatusID + ")";
    }

    protected override string QueryForInsert()
    {
        return "INSERT INTO tblSMSMessageStatus ([SMSMessageStatusID], [Description]) VALUES (" 
			+ this.m_intSMSMessageStatusID + ", '"
			+ ENCD.Encode(this.m_strDescription) + "')";
    }

    protected override string QueryForUpdate()
    {
        return "UPDATE tblSMSMessageStatus SET [Description] = '"
			+ ENCD.Encode(this.m_strDescription) + "' WHERE ([SMSMessageStatusID] = "  + this.SMSMessageStatusID + ")";
    }

    protected override string QueryForDelete()
    {
        return "DELETE FROM tblSMSMessageStatus WHERE ([SMSMessageStatusID] = " + SMSMessageStatusID + ")";
    }
    public enum Fields
    {
        None = 0,
     SMSMessageStatusID = 1,
     Description = 2
	}
  #endregion

}
}
