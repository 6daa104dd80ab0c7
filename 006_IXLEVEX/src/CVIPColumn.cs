/*
 * Maps one tblVIPColumn row to an entity, with the same query overrides as the other CEntityBase
 * types plus a link to its column type. VIPColumnTypeID and the cached CVIPColumnType object are
 * kept in step in both directions. The VIPColumnType getter reloads the object when the ID no
 * longer matches, and the setter writes the object's ID into the field. Handlers on the object's
 * load, save and delete events copy its ID, or 0, back. SaveForeign saves the cached type, the
 * custom field list is loaded on demand by VIPColumnID, and equality and ToString use VIPColumnID
 * and Name.
 */
namespace IXLEVEX {
  using System;
  using System.Data;
  using System.Diagnostics;
  using System.Data.OleDb;


  public class CVIPColumn : CEntityBase {

    private int m_intVIPColumnID;
    /// <summary>
    /// 0 means no type; the queries write it through GetForeignKeyString instead of as a plain
    /// number.
    /// </summary>
    private int m_intVIPColumnTypeID;
    private string m_strName;
    private string m_strVIPColumnName;
    private DateTime m_dtLastDateModified;
    private DateTime m_dtLastDateSynchronised;
    
    public int VIPColumnID {
      [DebuggerNonUserCode()]
      get { return m_intVIPColumnID; }
    }

    public int VIPColumnTypeID {
      [DebuggerNonUserCode()]
      get { return m_intVIPColumnTypeID; }
      [DebuggerNonUserCode()]
      set {
        m_intVIPColumnTypeID = value;
        FnValuesUpdated = true;
      }
    }

    /// <summary>
    /// Stored as set and decoded on read; it is encoded only when put into SQL, like VIPColumnName.
    /// </summary>
    public string Name {
      [DebuggerNonUserCode()]
      get { return ENCD.Decode(m_strName); }
      [DebuggerNonUserCode()]
      set {
        m_strName = value;
        FnValuesUpdated = true;
      }
    }

    public string VIPColumnName {
      [DebuggerNonUserCode()]
      get { return ENCD.Decode(m_strVIPColumnName); }
      [DebuggerNonUserCode()]
      set {
        m_strVIPColumnName = value;
        FnValuesUpdated = true;
      }
    }

    public DateTime LastDateModified {
      [DebuggerNonUserCode()]
      get { return m_objAccess.GetValidDateTime(m_dtLastDateModified); }
      [DebuggerNonUserCode()]
      set {
        m_dtLastDateModified = m_objAccess.GetValidDateTime(value);
        FnValuesUpdated = true;
      }
    }

    public DateTime LastDateSynchronised {
      [DebuggerNonUserCode()]
      get { return m_objAccess.GetValidDateTime(m_dtLastDateSynchronised); }
      [DebuggerNonUserCode()]
      set {
        m_dtLastDateSynchronised = m_objAccess.GetValidDateTime(value);
        FnValuesUpdated = true;
      }
    }

    public CVIPColumn() {
    }

    public CVIPColumn(int intVIPColumnID) {
      // The key is set first so QueryForLoad can use it.
      m_intVIPColumnID = intVIPColumnID;
      Load();
    }

    /// <summary>
    /// Also sets the type ID to 0, and ClearObjects detaches and drops the cached type object.
    /// </summary>
    protected override void InitializeValues() {
      m_intVIPColumnTypeID = 0;
      m_strName = "";
      m_strVIPColumnName = "";
      m_dtLastDateModified = new DateTime();
      m_dtLastDateSynchronised = new DateTime();
      FnValuesUpdated = true;
      ClearObjects();
    }

    /// <summary>
    /// Same rule as the other entities: 0 draws the next ID for tblVIPColumn, and only a positive
    /// ID may be inserted.
    /// </summary>
    protected override bool CanInsert() {
      if (VIPColumnID == 0) {
        m_intVIPColumnID = m_objAccess.GetNextAvailableID("tblVIPColumn");
      }
      return (VIPColumnID > 0);
    }

    protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex) {
      // Null cells fall back to 0, "" or new DateTime().
      m_intVIPColumnID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnID") ?? 0);
      m_intVIPColumnTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnTypeID") ?? 0);
      m_strName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Name") ?? "");
      m_strVIPColumnName = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "VIPColumnName") ?? "");
      m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
      m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
    }

    protected override string QueryForCheckExists() {
      return "SELECT [VIPColumnID] FROM tblVIPColumn" + " " +
             "WHERE ([VIPColumnID] = " + VIPColumnID + ")";
    }

    protected override string QueryForLoad() {
      return "SELECT * FROM tblVIPColumn" + " " +
             "WHERE ([VIPColumnID] = " + VIPColumnID + ")";
    }

    protected override string QueryForInsert() {
      return "INSERT INTO tblVIPColumn (" +
               "[VIPColumnID], " +
               "[VIPColumnTypeID], " +
               "[Name], " +
               "[VIPColumnName], " +
               "[LastDateModified], " +
               "[LastDateSynchronised]" +
             ") VALUES (" +
               m_intVIPColumnID + ", " +
               m_objAccess.GetForeignKeyString(m_intVIPColumnTypeID) + ", " +
               "'" + ENCD.Encode(m_strName) + "', " +
               "'" + ENCD.Encode(m_strVIPColumnName) + "', " +
               "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
               "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) +
             "')";
    }

    /// <summary>
    /// Updates every column except VIPColumnID, which only selects the row.
    /// </summary>
    protected override string QueryForUpdate() {
      return "UPDATE tblVIPColumn SET" + " " + 
               "[VIPColumnTypeID] = " + m_objAccess.GetForeignKeyString(m_intVIPColumnTypeID) + ", " +
               "[Name] = '" + ENCD.Encode(m_strName) + "', " +
               "[VIPColumnName] = '" + ENCD.Encode(m_strVIPColumnName) + "', " +
               "[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
               "[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' " +
             "WHERE ([VIPColumnID] = " + VIPColumnID + ")";
    }

    protected override string QueryForDelete() {
      return "DELETE FROM tblVIPColumn" + " " + 
             "WHERE ([VIPColumnID] = " + VIPColumnID + ")";
    }

		/// <summary>
		/// The tblVIPColumnType ids as seeded by the database update (vs1231.InsertStatements.cs): type 1 is the
		/// "Select One" row, which has no VIP column behind it; type 2 is "Ignore".
		/// </summary>
		public enum ColumnType {
			LanvatiaColumn = 1,
			IgnoreColumn = 2,
		}

		public enum Fields {
			None,
			VIPColumnID,
			VIPColumnTypeID,
			Name,
			VIPColumnName,
			LastDateModified,
			LastDateSynchronised,
		}

    /// <summary>
    /// While this is set, the three event handlers below are attached to it.
    /// </summary>
    private CVIPColumnType m_objVIPColumnType;

    public CVIPColumnType VIPColumnType {
      get {
        // Reloads when nothing is cached or the ID field has changed. For example, with type 3
        // cached and VIPColumnTypeID now 5, it detaches from 3 and loads CVIPColumnType(5); a
        // non-positive ID gives a blank object instead of a load.
        if ((m_objVIPColumnType == null) || (m_objVIPColumnType.VIPColumnTypeID != VIPColumnTypeID)) {
          if (m_objVIPColumnType != null) {
            // Detaching stops the old object's events from writing its ID into this column.
            m_objVIPColumnType.DatabaseLoaded -= m_objVIPColumnType_DatabaseCommit;
            m_objVIPColumnType.DatabaseSaved -= m_objVIPColumnType_DatabaseCommit;
            m_objVIPColumnType.DatabaseDeleted -= m_objVIPColumnType_DatabaseDeleted;
          }
          if (VIPColumnTypeID > 0) {
            m_objVIPColumnType = new CVIPColumnType(VIPColumnTypeID);
          } else {
            m_objVIPColumnType = new CVIPColumnType();
          }
          m_objVIPColumnType.DatabaseLoaded += m_objVIPColumnType_DatabaseCommit;
          m_objVIPColumnType.DatabaseSaved += m_objVIPColumnType_DatabaseCommit;
          m_objVIPColumnType.DatabaseDeleted += m_objVIPColumnType_DatabaseDeleted;
        };
        return m_objVIPColumnType;
      }
      set {
	      if (m_objVIPColumnType != null) {
		      m_objVIPColumnType.DatabaseLoaded -= m_objVIPColumnType_DatabaseCommit;
          m_objVIPColumnType.DatabaseSaved -= m_objVIPColumnType_DatabaseCommit;
		      m_objVIPColumnType.DatabaseDeleted -= m_objVIPColumnType_DatabaseDeleted;
	      }
	
        // Null clears the ID to 0; otherwise the object's current ID is copied at once, before
        // that object is saved.
        m_intVIPColumnTypeID = value != null ? value.VIPColumnTypeID : 0;
        FnValuesUpdated = true;
        m_objVIPColumnType = value;
	      if (value != null) {
          m_objVIPColumnType.DatabaseLoaded += m_objVIPColumnType_DatabaseCommit;
          m_objVIPColumnType.DatabaseSaved += m_objVIPColumnType_DatabaseCommit;
		      m_objVIPColumnType.DatabaseDeleted += m_objVIPColumnType_DatabaseDeleted;
	      }
      }
    }

    private CLanvatiaCustomFieldVIPColumnList m_objLanvatiaCustomFieldVIPColumns;

    public CLanvatiaCustomFieldVIPColumnList LanvatiaCustomFieldVIPColumns {
      get {
        // Created once from VIPColumnID at first read and kept until ClearObjects.
        if (m_objLanvatiaCustomFieldVIPColumns == null) {
          m_objLanvatiaCustomFieldVIPColumns = new CLanvatiaCustomFieldVIPColumnList(CLanvatiaCustomFieldVIPColumnList.FilterBy.VIPColumn, VIPColumnID);
        }
        return m_objLanvatiaCustomFieldVIPColumns;
      }
      set {
        m_objLanvatiaCustomFieldVIPColumns = value;
      }
    }

	  public override void ClearObjects() {
      // Handlers are detached before the type is dropped, so the dropped object no longer calls
      // back into this column.
      if (m_objVIPColumnType != null) {
        m_objVIPColumnType.DatabaseLoaded -= m_objVIPColumnType_DatabaseCommit;
        m_objVIPColumnType.DatabaseSaved -= m_objVIPColumnType_DatabaseCommit;
        m_objVIPColumnType.DatabaseDeleted -= m_objVIPColumnType_DatabaseDeleted;
        m_objVIPColumnType = null;
      }
      m_objLanvatiaCustomFieldVIPColumns = null;
      base.ClearObjects();
    }

    public override void SaveForeign() {
		  // Saves the type only if it has been read or set; an untouched type is not loaded just
		  // to be saved.
		  if (m_objVIPColumnType != null) {
			  m_objVIPColumnType.Save();
		  }
	  }

	  private void m_objVIPColumnType_DatabaseCommit(object sender, EventArgs e) {
      // After the type is loaded or saved, its ID is copied here: a new type saved with ID 6 makes
      // VIPColumnTypeID 6 and marks this column as changed.
      m_intVIPColumnTypeID = m_objVIPColumnType.VIPColumnTypeID;
      FnValuesUpdated = true;
	  }

	  private void m_objVIPColumnType_DatabaseDeleted(object sender, EventArgs e) {
      // Deleting the linked type resets the foreign key to 0.
      m_intVIPColumnTypeID = 0;
      FnValuesUpdated = true;
	  }

    public override string ToString() {
      return this.Name;
    }

    public override bool Equals(object obj) {
      // Compares by VIPColumnID only, so two unsaved columns, both with ID 0, count as equal.
      return (obj is CVIPColumn) && (this.VIPColumnID == (obj as CVIPColumn).VIPColumnID);
    }

    public static bool Equals(CVIPColumn left, CVIPColumn right) {
      // If both are null, or both are same instance, return true.
      if (left == null && right == null) return true;

      // If one is null, but not both, return false.
      if (left == null || right == null) return false;

      // When both are present they are equal if their IDs match, the same test as the instance
      // Equals.
      return (left.VIPColumnID == right.VIPColumnID);
    }
  }
}
