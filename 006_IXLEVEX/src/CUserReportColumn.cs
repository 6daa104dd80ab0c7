/*
 * Maps one row of tblUserReportColumn, a report column's setup link, position, heading,
 * visibility, width and text styling, onto a CEntityBase object. The overrides near the end give
 * the base class SQL text keyed by UserReportColumnID and read a row back into the fields. Each
 * setter marks FnValuesUpdated. The parent CUserReportSetup is cached and kept in step with the
 * stored UserReportSetupID: this object listens to the setup's load, save and delete events and
 * copies its ID, or 0 on delete, back into the foreign key. Four child column lists are fetched
 * lazily by this column's ID. ClearObjects detaches the handlers and drops every cache.
 */
using System;
using System.Data;
namespace IXLEVEX{
/// <summary>
/// This class give you the ability to use or create UserReportColumn objects.
///
/// Note: this class is generic template of the CEntityBase class
/// </summary>
public class CUserReportColumn : CEntityBase
{

  #region "Member Variables"

  	/// <summary>
  	/// The cached parent setup. While it is held, this object is subscribed to its DatabaseLoaded,
  	/// DatabaseSaved and DatabaseDeleted events, and every path that replaces or clears it
  	/// unsubscribes first.
  	/// </summary>
  	private CUserReportSetup m_objUserReportSetup;
	private CUserReportCustomColumnList m_objUserReportCustomColumns;
	private CUserReportLeaveColumnList m_objUserReportLeaveColumns;
	private CUserReportShiftColumnList m_objUserReportShiftColumns;
	private CUserReportStandardColumnList m_objUserReportStandardColumns;
	private int m_intUserReportColumnID;
	private int m_intUserReportSetupID;
	private int m_intIndex;
	private string m_strHeading;
	private bool m_blnVisible;
	private double m_dblWidth;
	private string m_strColour;
	private string m_strFontType;
	private string m_strBackColour;
	private string m_strHorizontalAlignment;
	private string m_strTextDivider;

  #endregion

  #region "ForeignKey Objects"

  	/// <summary>
  	/// The getter rebuilds the cache when nothing is cached or when the cached setup's ID no longer
  	/// equals UserReportSetupID. For example, if the foreign key is changed from 4 to 9 through the
  	/// int property, the next read drops setup 4 and loads setup 9.
  	/// </summary>
  	public CUserReportSetup UserReportSetup
	{
		get
		{
			
			if (m_objUserReportSetup == null || m_objUserReportSetup.UserReportSetupID != UserReportSetupID)
			{               
				// The old setup is detached before it is replaced. Otherwise its later events
				// would still run the handlers and overwrite this object's foreign key. Removing a
				// newly created delegate works because delegates compare equal by target and
				// method.
				if (m_objUserReportSetup != null)
				{
					m_objUserReportSetup.DatabaseLoaded -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
					m_objUserReportSetup.DatabaseSaved -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
					m_objUserReportSetup.DatabaseDeleted -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseDeleted);
				}
				//create new object and pass it the UserReportSetupID.
				if(UserReportSetupID > 0) {
					// A positive ID loads that setup. Zero or below gives a blank, unsaved setup,
					// which is still cached and subscribed to.
					m_objUserReportSetup = new CUserReportSetup(UserReportSetupID);
				} else {
					m_objUserReportSetup = new CUserReportSetup();
				}

				m_objUserReportSetup.DatabaseLoaded += new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
				m_objUserReportSetup.DatabaseSaved += new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
				m_objUserReportSetup.DatabaseDeleted += new EntityEventHandler(this.m_objUserReportSetup_DatabaseDeleted);
			}
            return m_objUserReportSetup;
		}
		// Assigning a setup also rewrites the foreign key: null gives 0, otherwise the setup's
		// current ID, which may be 0 if the setup has not been inserted yet. The commit handler
		// later corrects that 0 once the setup raises DatabaseSaved.
		set
		{
			//remove the events from previous object.
			if (m_objUserReportSetup != null)
            {
                m_objUserReportSetup.DatabaseLoaded -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
                m_objUserReportSetup.DatabaseSaved -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
                m_objUserReportSetup.DatabaseDeleted -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseDeleted);
			}
			
			m_intUserReportSetupID = (value != null ? value.UserReportSetupID : 0);
			FnValuesUpdated = true;

            m_objUserReportSetup = value;
			//now add event handlers for new object.
			if (value != null) {
				m_objUserReportSetup.DatabaseLoaded += new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
				m_objUserReportSetup.DatabaseSaved += new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
				m_objUserReportSetup.DatabaseDeleted += new EntityEventHandler(this.m_objUserReportSetup_DatabaseDeleted);
			}
		}		
	}
	/// <summary>
	/// The four child lists follow the same pattern. Each is created on first read, filtered by the
	/// UserReportColumnID at that moment, and cached. A list read while the ID is still 0 keeps
	/// that filter until ClearObjects or the setter replaces it.
	/// </summary>
	public CUserReportCustomColumnList UserReportCustomColumns
    {
        get
        {
            if (m_objUserReportCustomColumns == null)
            {
                m_objUserReportCustomColumns = new CUserReportCustomColumnList(CUserReportCustomColumnList.FilterBy.UserReportColumn, this.UserReportColumnID);
            }
            return m_objUserReportCustomColumns;
        }
        set
        {
            m_objUserReportCustomColumns = value;
        }
    }
	public CUserReportLeaveColumnList UserReportLeaveColumns
    {
        get
        {
            if (m_objUserReportLeaveColumns == null)
            {
                m_objUserReportLeaveColumns = new CUserReportLeaveColumnList(CUserReportLeaveColumnList.FilterBy.UserReportColumn, this.UserReportColumnID);
            }
            return m_objUserReportLeaveColumns;
        }
        set
        {
            m_objUserReportLeaveColumns = value;
        }
    }
	public CUserReportShiftColumnList UserReportShiftColumns
    {
        get
        {
            if (m_objUserReportShiftColumns == null)
            {
                m_objUserReportShiftColumns = new CUserReportShiftColumnList(CUserReportShiftColumnList.FilterBy.UserReportColumn, this.UserReportColumnID);
            }
            return m_objUserReportShiftColumns;
        }
        set
        {
            m_objUserReportShiftColumns = value;
        }
    }
	public CUserReportStandardColumnList UserReportStandardColumns
    {
        get
        {
            if (m_objUserReportStandardColumns == null)
            {
                m_objUserReportStandardColumns = new CUserReportStandardColumnList(CUserReportStandardColumnList.FilterBy.UserReportColumn, this.UserReportColumnID);
            }
            return m_objUserReportStandardColumns;
        }
        set
        {
            m_objUserReportStandardColumns = value;
        }
    }


    /// <summary>
    /// Handlers are removed before the reference is dropped so a discarded setup can no longer
    /// change this object's foreign key. The lists are set to null so the next read fetches them
    /// again.
    /// </summary>
    public override void ClearObjects()
    {
        //stop listening to events from the events (check they are not null first) then empty values.
			if (m_objUserReportSetup != null)
            {
                m_objUserReportSetup.DatabaseLoaded -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
                m_objUserReportSetup.DatabaseSaved -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseCommit);
                m_objUserReportSetup.DatabaseDeleted -= new EntityEventHandler(this.m_objUserReportSetup_DatabaseDeleted);
                m_objUserReportSetup = null;
			}
		    m_objUserReportCustomColumns = null;
		    m_objUserReportLeaveColumns = null;
		    m_objUserReportShiftColumns = null;
		    m_objUserReportStandardColumns = null;
        
        base.ClearObjects();  //very important a must always call the supers...      
    }

    /// <summary>
    /// Only a setup that is cached here, because it was read through UserReportSetup or assigned to
    /// it, is saved. A foreign key set directly through UserReportSetupID has no cached object, so
    /// nothing is saved for it.
    /// </summary>
    public override void SaveForeign()
    {
        if(m_objUserReportSetup != null) {
		    m_objUserReportSetup.Save();
		} 
	}

	//method created to update local id if new UserReportSetup is inserted into DB.
	private void m_objUserReportSetup_DatabaseCommit(object sender, EventArgs e) {
	    // This runs for both DatabaseLoaded and DatabaseSaved, so a setup that receives its ID
	    // when it is first saved passes that ID into this column's foreign key and marks the
	    // column for update.
	    m_intUserReportSetupID = m_objUserReportSetup.UserReportSetupID;
	    FnValuesUpdated = true;
	}
	
	//If the UserReportSetup is deleted remove the FK's value from current class and
	//let it save the value.
	private void m_objUserReportSetup_DatabaseDeleted(object sender, EventArgs e) {
	    // The foreign key becomes 0 when the setup is deleted, and the dirty flag lets the next
	    // save write that value.
	    m_intUserReportSetupID = 0;
	    FnValuesUpdated = true;
	}
	

    #endregion

  #region "Properties"

  public int UserReportColumnID
	{
		[System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return m_intUserReportColumnID;
        }
	}
		
	/// <summary>
	/// Setting this does not touch the cached setup. The UserReportSetup getter notices the changed
	/// ID on its next read and swaps the cache then.
	/// </summary>
	public int UserReportSetupID
	{
		[System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return m_intUserReportSetupID;
        }
		[System.Diagnostics.DebuggerNonUserCode()]
        set
        {
            m_intUserReportSetupID = value;
			FnValuesUpdated = true;
        }
	}
		
	public int Index
	{
		[System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return m_intIndex;
        }
		[System.Diagnostics.DebuggerNonUserCode()]
        set
        {
            m_intIndex = value;
			FnValuesUpdated = true;
        }
	}	


    /// <summary>
    /// The string setters store the value as given. The getters pass the stored text through
    /// ENCD.Decode, and the insert and update queries pass it through ENCD.Encode.
    /// </summary>
    public string Heading
    {
		[System.Diagnostics.DebuggerNonUserCode()]
		get {
			//return cast value of database column
			return ENCD.Decode(m_strHeading);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		set {
			//pass calculated value to local variable
			m_strHeading = value;
			//set fnvalues updated flag so that can determine if needs to be updated.
		    FnValuesUpdated = true;
		}
    }
		
	public bool Visible
	{
		[System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return m_blnVisible;
        }
		[System.Diagnostics.DebuggerNonUserCode()]
        set
        {
            m_blnVisible = value;
			FnValuesUpdated = true;
        }
	}	
	public double Width
	{
		[System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return m_dblWidth;
        }
		[System.Diagnostics.DebuggerNonUserCode()]
        set
        {
            m_dblWidth = value;
			FnValuesUpdated = true;
        }
	}	


    public string Colour
    {
		[System.Diagnostics.DebuggerNonUserCode()]
		get {
			//return cast value of database column
			return ENCD.Decode(m_strColour);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		set {
			//pass calculated value to local variable
			m_strColour = value;
			//set fnvalues updated flag so that can determine if needs to be updated.
		    FnValuesUpdated = true;
		}
    }

    public string FontType
    {
		[System.Diagnostics.DebuggerNonUserCode()]
		get {
			//return cast value of database column
			return ENCD.Decode(m_strFontType);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		set {
			//pass calculated value to local variable
			m_strFontType = value;
			//set fnvalues updated flag so that can determine if needs to be updated.
		    FnValuesUpdated = true;
		}
    }

    public string BackColour
    {
		[System.Diagnostics.DebuggerNonUserCode()]
		get {
			//return cast value of database column
			return ENCD.Decode(m_strBackColour);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		set {
			//pass calculated value to local variable
			m_strBackColour = value;
			//set fnvalues updated flag so that can determine if needs to be updated.
		    FnValuesUpdated = true;
		}
    }

    public string HorizontalAlignment
    {
		[System.Diagnostics.DebuggerNonUserCode()]
		get {
			//return cast value of database column
			return ENCD.Decode(m_strHorizontalAlignment);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		set {
			//pass calculated value to local variable
			m_strHorizontalAlignment = value;
			//set fnvalues updated flag so that can determine if needs to be updated.
		    FnValuesUpdated = true;
		}
    }

    public string TextDivider
    {
		[System.Diagnostics.DebuggerNonUserCode()]
		get {
			//return cast value of database column
			return ENCD.Decode(m_strTextDivider);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		set {
			//pass calculated value to local variable
			m_strTextDivider = value;
			//set fnvalues updated flag so that can determine if needs to be updated.
		    FnValuesUpdated = true;
		}
    }

    #endregion


    #region "Constructors"

    public CUserReportColumn() 
    {}

    /// <summary>
    /// The ID is stored before Load because the load and exists queries read it to build their
    /// WHERE clause.
    /// </summary>
    public CUserReportColumn(int intUserReportColumnID)  
    {
        this.m_intUserReportColumnID = intUserReportColumnID;
        Load();
    }

    #endregion

    #region Abstract Methods (CModBase)

    /// <summary>
    /// Every field except the row ID is reset to its default. ClearObjects then detaches from and
    /// drops the cached setup and child lists so they cannot carry stale data into the reset
    /// object.
    /// </summary>
    protected override void InitializeValues()
    {
    	m_intUserReportSetupID = 0;
		m_intIndex = 0;
		m_strHeading = "";
		m_blnVisible = false;
		m_dblWidth = 0.0;
		m_strColour = "";
		m_strFontType = "";
		m_strBackColour = "";
		m_strHorizontalAlignment = "";
		m_strTextDivider = "";
		
      FnValuesUpdated = true;
      ClearObjects();
    }

    /// <summary>
    /// A zero ID is replaced by the next free ID for the table. A caller-set nonzero ID is kept.
    /// The insert may go ahead only if the result is positive, so a negative ID refuses it.
    /// </summary>
    protected override bool CanInsert()
    {
      if (this.UserReportColumnID == 0)
      {
        this.m_intUserReportColumnID = m_objAccess.GetNextAvailableID("tblUserReportColumn");
      }
      return (UserReportColumnID > 0);
    }

    protected override void LoadFromDataTable(DataTable dtDataSource, int intIndex)
    {
    	// Each null cell takes its default. A non-null int, double or string cell must hold
    	// exactly that boxed type, or the unboxing cast throws.
    	m_intUserReportColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportColumnID") ?? 0);
		m_intUserReportSetupID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "UserReportSetupID") ?? 0);
		m_intIndex = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Index") ?? 0);
		m_strHeading = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Heading") ?? "");
		// Convert.ToBoolean is used here instead of a cast, so any convertible value, such as the
		// number 1 or the text "True", becomes a bool.
		m_blnVisible = Convert.ToBoolean(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Visible") ?? false);
		m_dblWidth = (double)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Width") ?? 0.0);
		m_strColour = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Colour") ?? "");
		m_strFontType = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "FontType") ?? "");
		m_strBackColour = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "BackColour") ?? "");
		m_strHorizontalAlignment = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "HorizontalAlignment") ?? "");
		m_strTextDivider = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "TextDivider") ?? "");
    }

    protected override string QueryForCheckExists()
    {
        return "SELECT [UserReportColumnID] FROM tblUserReportColumn WHERE ([UserReportColumnID] = " + this.UserReportColumnID + ")";
    }

    protected override string QueryForLoad()
    {
        return "SELECT * FROM tblUserReportColumn WHERE ([UserReportColumnID] = " + this.UserReportColumnID + ")";
    }

    protected override string QueryForInsert()
    {
        // The value list follows the column list one to one. Width is formatted with the invariant
        // culture, so 12.5 is written as 12.5 and not 12,5. A comma there would split the value
        // and shift every later column in the list.
        return "INSERT INTO tblUserReportColumn ([UserReportColumnID], [UserReportSetupID], [Index], [Heading], [Visible], [Width], [Colour], [FontType], [BackColour], [HorizontalAlignment], [TextDivider]) VALUES (" 
			+ this.m_intUserReportColumnID + ", "
			+ m_objAccess.GetForeignKeyString(this.m_intUserReportSetupID) + ", "
			+ this.m_intIndex + ", '"
			+ ENCD.Encode(this.m_strHeading) + "', "
			+ CAccess.GetBooleanString(m_blnVisible) + ", "
			+ this.m_dblWidth.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '"
			+ ENCD.Encode(this.m_strColour) + "', '"
			+ ENCD.Encode(this.m_strFontType) + "', '"
			+ ENCD.Encode(this.m_strBackColour) + "', '"
			+ ENCD.Encode(this.m_strHorizontalAlignment) + "', '"
			+ ENCD.Encode(this.m_strTextDivider) + "')";
    }

    protected override string QueryForUpdate()
    {
        // Every column except the key is rewritten on each update, and the row is matched by
        // UserReportColumnID.
        return "UPDATE tblUserReportColumn SET [UserReportSetupID] = "
			+ m_objAccess.GetForeignKeyString(this.m_intUserReportSetupID) + ", [Index] = "
			+ this.m_intIndex + ", [Heading] = '"
			+ ENCD.Encode(this.m_strHeading) + "', [Visible] = "
			+ CAccess.GetBooleanString(m_blnVisible) + ", [Width] = "
			+ this.m_dblWidth.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [Colour] = '"
			+ ENCD.Encode(this.m_strColour) + "', [FontType] = '"
			+ ENCD.Encode(this.m_strFontType) + "', [BackColour] = '"
			+ ENCD.Encode(this.m_strBackColour) + "', [HorizontalAlignment] = '"
			+ ENCD.Encode(this.m_strHorizontalAlignment) + "', [TextDivider] = '"
			+ ENCD.Encode(this.m_strTextDivider) + "' WHERE ([UserReportColumnID] = "  + this.UserReportColumnID + ")";
    }

    protected override string QueryForDelete()
    {
        return "DELETE FROM tblUserReportColumn WHERE ([UserReportColumnID] = " + UserReportColumnID + ")";
    }
    /// <summary>
    /// Values 1 to 11 follow the order of the columns in the insert query, and None is 0.
    /// </summary>
    public enum Fields
    {
        None = 0,
     UserReportColumnID = 1,
     UserReportSetupID = 2,
     Index = 3,
     Heading = 4,
     Visible = 5,
     Width = 6,
     Colour = 7,
     FontType = 8,
     BackColour = 9,
     HorizontalAlignment = 10,
     TextDivider = 11
	}
  #endregion

}
}
