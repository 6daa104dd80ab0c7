/*
 * Maps one tblExportBatchType row to an entity object. Its CEntityBase overrides supply the SQL
 * for the existence check, load, insert, update and delete, and copy a result row into the fields.
 * Setters change the fields and set FnValuesUpdated; nothing is written until those queries are
 * used. The ID comes from the ID constructor or is assigned in CanInsert. The related export
 * batches are loaded on demand and dropped again by ClearObjects.
 */
namespace IXLEVEX {
  using System;
  using System.Data;
  using System.Diagnostics;
  using System.ComponentModel;
  using System.Data.OleDb;


  public class CExportBatchType : CEntityBase {

    /// <summary>
    /// Read-only from outside; set by the ID constructor, LoadFromDataTable or CanInsert.
    /// </summary>
    private int m_intExportBatchTypeID;
    private string m_strDescription;
    private DateTime m_dtLastDateModified;
    private DateTime m_dtLastDateSynchronised;
    
    public int ExportBatchTypeID {
      [DebuggerNonUserCode()]
      get { return m_intExportBatchTypeID; }
    }

    /// <summary>
    /// The getter passes the stored value through ENCD.Decode, while the setter stores it as given;
    /// the insert and update queries pass it through ENCD.Encode.
    /// </summary>
    public string Description {
      [DebuggerNonUserCode()]
      get { return ENCD.Decode(m_strDescription); }
      [DebuggerNonUserCode()]
      set {
        m_strDescription = value;
        FnValuesUpdated = true;
      }
    }

    /// <summary>
    /// Both directions go through m_objAccess.GetValidDateTime, so the field holds the result of
    /// that call, not the raw value.
    /// </summary>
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

    public CExportBatchType() {
    }

    public CExportBatchType(int intExportBatchTypeID) {
      // The key is set before Load because QueryForLoad builds its WHERE clause from
      // ExportBatchTypeID.
      m_intExportBatchTypeID = intExportBatchTypeID;
      Load();
    }

    /// <summary>
    /// Resets every field except the ID, marks the values as changed and drops the cached batch
    /// list.
    /// </summary>
    protected override void InitializeValues() {
      m_strDescription = "";
      m_dtLastDateModified = new DateTime();
      m_dtLastDateSynchronised = new DateTime();
      FnValuesUpdated = true;
      ClearObjects();
    }

    /// <summary>
    /// An ID of 0 counts as unsaved and gets the value GetNextAvailableID returns for
    /// tblExportBatchType; insert is allowed only when the ID ends up positive.
    /// </summary>
    protected override bool CanInsert() {
      if (ExportBatchTypeID == 0) {
        m_intExportBatchTypeID = m_objAccess.GetNextAvailableID("tblExportBatchType");
      }
      return (ExportBatchTypeID > 0);
    }

    protected override void LoadFromDataTable(System.Data.DataTable dtDataSource, int intIndex) {
      // A null cell falls back to 0, "" or new DateTime(); the casts need the columns to hold int,
      // string and DateTime values.
      m_intExportBatchTypeID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "ExportBatchTypeID") ?? 0);
      m_strDescription = (string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");
      m_dtLastDateModified = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateModified") ?? new DateTime());
      m_dtLastDateSynchronised = (DateTime)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LastDateSynchronised") ?? new DateTime());
    }

    protected override string QueryForCheckExists() {
      return "SELECT [ExportBatchTypeID] FROM tblExportBatchType" + " " +
             "WHERE ([ExportBatchTypeID] = " + ExportBatchTypeID + ")";
    }

    protected override string QueryForLoad() {
      return "SELECT * FROM tblExportBatchType" + " " +
             "WHERE ([ExportBatchTypeID] = " + ExportBatchTypeID + ")";
    }

    /// <summary>
    /// The ID is written explicitly, since CanInsert has already chosen it.
    /// </summary>
    protected override string QueryForInsert() {
      return "INSERT INTO tblExportBatchType (" +
               "[ExportBatchTypeID], " +
               "[Description], " +
               "[LastDateModified], " +
               "[LastDateSynchronised]" +
             ") VALUES (" +
               m_intExportBatchTypeID + ", " +
               "'" + ENCD.Encode(m_strDescription) + "', " +
               "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
               "'" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) +
             "')";
    }

    /// <summary>
    /// The key appears only in WHERE, so an update never changes the ID.
    /// </summary>
    protected override string QueryForUpdate() {
      return "UPDATE tblExportBatchType SET" + " " + 
               "[Description] = '" + ENCD.Encode(m_strDescription) + "', " +
               "[LastDateModified] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateModified) + "', " +
               "[LastDateSynchronised] = '" + m_objAccess.GetValidDateTimeString(m_dtLastDateSynchronised) + "' " +
             "WHERE ([ExportBatchTypeID] = " + ExportBatchTypeID + ")";
    }

    protected override string QueryForDelete() {
      return "DELETE FROM tblExportBatchType" + " " + 
             "WHERE ([ExportBatchTypeID] = " + ExportBatchTypeID + ")";
    }

		public enum Fields {
			None,
			ExportBatchTypeID,
			Description,
			LastDateModified,
			LastDateSynchronised,
		}

    private CExportBatchList m_objExportBatchs;

    public CExportBatchList ExportBatchs {
      get {
        // Created on first read with the ID as it is then; a later ID change is not seen until
        // ClearObjects drops the list.
        if (m_objExportBatchs == null) {
          m_objExportBatchs = new CExportBatchList(CExportBatchList.FilterBy.ExportBatchType, ExportBatchTypeID);
        }
        return m_objExportBatchs;
      }
      set {
        m_objExportBatchs = value;
      }
    }

	  public override void ClearObjects() {
      m_objExportBatchs = null;
      base.ClearObjects();
    }
  }
}
