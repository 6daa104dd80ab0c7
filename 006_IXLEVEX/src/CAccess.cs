/*
 * Runs SQL through one OLE DB connection and keeps the latest SELECT result in memory for typed
 * cell lookups. The constructor takes the connection string from global data, and Initialize
 * builds one adapter whose four commands all share that connection. Each Execute method stores its
 * SQL, sets it on its command, opens the connection, runs the command, closes the connection, and
 * then raises its event. ExecuteSelect fills m_DataTable, and the row, column and cell getters
 * read from it. Connection details for display are parsed separately from the db.txt file beside
 * the executable.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System;
using IXLEVEX;

namespace IXLEVEX
{
public class CAccess
{
    //# Objects
    private OleDbConnection m_Connection;
    /// <summary>
    /// FillTable reaches the database through this adapter's SelectCommand; the other three
    /// commands are run directly by their Execute methods.
    /// </summary>
    private OleDbDataAdapter m_DataAdapter;
    /// <summary>
    /// Holds the result of the most recent ExecuteSelect. Every getter without a DataTable argument
    /// reads it, and each select replaces its rows.
    /// </summary>
    private DataTable m_DataTable;
    private OleDbCommand m_cmdSelect;
    private OleDbCommand m_cmdInsert;
    private OleDbCommand m_cmdUpdate;
    private OleDbCommand m_cmdDelete;

    //# Events
    
    
    //Inserted
    public delegate void DataBaseEventHandler();
    /// <summary>
    /// Each of the four events is raised with no arguments, and only after its Execute method has
    /// finished without throwing.
    /// </summary>
    public event DataBaseEventHandler DataBaseInserted;

    //Updated
    public event DataBaseEventHandler DataBaseUpdated;

    //Deleted
    public event DataBaseEventHandler DataBaseDeleted;

    //Selected
    public event DataBaseEventHandler DataBaseSelected;

    //# Strings
    private string m_sqlSelect;
    private string m_sqlInsert;
    private string m_sqlUpdate;
    private string m_sqlDelete;
    /// <summary>
    /// Because this is a readonly false, GetConnectionString returns strOffline.
    /// </summary>
    private static readonly bool blnConnectOnline = false;
    private static readonly string strOnline = @"Data Source=;
          Initial Catalog=;
          User ID=;
          Password=;
          Provider=SQLOLEDB.1;Persist Security Info=False;Use Procedure for Prepare=1;
          Auto Translate=True;Packet Size=4096;Workstation ID=workstation.example;
          Use Encryption for Data=False;Tag with column collation when possible=False;";
    private static readonly string strOffline = "Provider=SQLNCLI.1;Data Source=dbserver.example\\SQLEXPRESS;User ID=sa;Password=PLACEHOLDER_PASSWORD;Initial Catalog=BioStar";
    
    /// <summary>
    /// Filled lazily by SQLConnectionBuilder and then reused, so later edits to db.txt are not
    /// picked up by SERVER, DATABASE, USERNAME or PASSWORD.
    /// </summary>
    private SqlConnectionStringBuilder m_SQLConnectionBuilder;

    public OleDbConnection CONNECTION
    {
        get { return m_Connection; }
    }

    public string SelectSQL
    {
        get { return m_sqlSelect; }
        set { m_sqlSelect = value; }
    }

    public string InsertSQL
    {
        get { return m_sqlInsert; }
        set { m_sqlInsert = value; }
    }

    public string UpdateSQL
    {
        get { return m_sqlUpdate; }
        set { m_sqlUpdate = value; }
    }

    public string DeleteSQL
    {
        get { return m_sqlDelete; }
        set { m_sqlDelete = value; }
    }

    /// <summary>
    /// Reflects only the last select, so it is zero before any select has run.
    /// </summary>
    public int RowCount
    {
        get { return m_DataTable.Rows.Count; }
    }

    public int ColumnCount
    {
        get { return m_DataTable.Columns.Count; }
    }

    public DataTable GetDataTable()
    {
        return m_DataTable;
    }

    public string CONNECTIONSTRING
    {
        // Re-reads db.txt from the application folder on every access. This string can differ from
        // the one the constructor gave m_Connection.
        get { return File.ReadAllText((Application.StartupPath + "\\db.txt")); }
    }



    /// <summary>
    /// The connection is created here but not opened; each Execute method opens and closes it per
    /// call.
    /// </summary>
    public CAccess()
    {
        // The live connection uses the global setting, not db.txt or GetConnectionString.
        string constr = IXLEVEX.Class.Global.g_GlobalData.DatabaseConnectionString;
        m_Connection = new OleDbConnection(constr);
        try
        {
            this.Connect();
        }
        catch (Exception)
        {

        }


    }

    private void Connect()
    {


        Initialize();
    }

    /// <summary>
    /// Points all four commands at m_Connection, so the connection state that each Execute method
    /// sets applies to whichever command runs.
    /// </summary>
    private void Initialize()
    {

        // The database Objects.

        m_DataAdapter = new OleDbDataAdapter();
        m_DataTable = new DataTable();

        m_cmdSelect = new OleDbCommand();
        m_cmdInsert = new OleDbCommand();
        m_cmdUpdate = new OleDbCommand();
        m_cmdDelete = new OleDbCommand();



        // Setting up the connections.
        m_cmdSelect.Connection = m_Connection;
        m_cmdInsert.Connection = m_Connection;
        m_cmdUpdate.Connection = m_Connection;
        m_cmdDelete.Connection = m_Connection;

        m_DataAdapter.SelectCommand = m_cmdSelect;
        m_DataAdapter.InsertCommand = m_cmdInsert;
        m_DataAdapter.UpdateCommand = m_cmdUpdate;
        m_DataAdapter.DeleteCommand = m_cmdDelete;
    }



    //# Execute Methods
    #region Execute SELECT Query
    public void ExecuteSelect()
    {
        // Reruns SelectSQL, which was last set by ExecuteSelect(string), ExecuteAlterTable or
        // RetrieveBinary.
        ExecuteSelect(SelectSQL);
    }
    public void ExecuteSelect(string sSQL)
    {
        // Opens only when the connection is not already open, because Open on an open connection
        // throws.
        if (m_Connection.State != ConnectionState.Open)
        {
            m_Connection.Open();
        }
        // Stores the statement so the parameterless overload can repeat it later.
        SelectSQL = sSQL;
        m_cmdSelect.CommandText = sSQL;

        this.FillTable();

        // Closes after the fill so the connection is not held between calls.
        m_Connection.Close();

        // Raise event
        if (DataBaseSelected != null)
        {
            DataBaseSelected();
        }
    }
    #endregion

    #region Execute INSERT Query

    //Insert
    public void ExecuteInsert()
    {
        this.ExecuteInsert(this.InsertSQL);
    }
    public void ExecuteInsert(string sSQL)
    {
        try
        {
            m_Connection.Open();
            this.InsertSQL = sSQL;
            m_cmdInsert.CommandText = sSQL;

            m_cmdInsert.ExecuteNonQuery();
        }
        catch(System.Exception exc)
        {
            // Wraps the error with the failing query text and keeps the original as
            // InnerException. Because the method throws here, DataBaseInserted is not raised.
            throw new System.Exception("DB Error: " + exc.Message + " Query: " + sSQL, exc);
        }
        finally
        {
            // Runs on both success and failure, so each call leaves the connection closed.
            m_Connection.Close();
        }

        // Raise event
        if (DataBaseInserted != null)
        {
            DataBaseInserted();
        }
    }
    #endregion

    #region Execute UPDATE Query

    //Update
    public void ExecuteUpdate()
    {
        ExecuteUpdate(UpdateSQL);
    }
    /// <summary>
    /// Follows the same open, run, wrap and close pattern as ExecuteInsert. Any parameters already
    /// on m_cmdUpdate are sent with the statement, which UpdateBinary uses.
    /// </summary>
    public void ExecuteUpdate(string sSQL)
    {
        try
        {
            m_Connection.Open();
            UpdateSQL = sSQL;
            m_cmdUpdate.CommandText = sSQL;

            m_cmdUpdate.ExecuteNonQuery();
        }
        catch(System.Exception exc)
        {
            throw new System.Exception("DB Error: " + exc.Message + " Query: " + sSQL, exc);
        }
        finally
        {
            m_Connection.Close();
        }

        // Raise event
        if (DataBaseUpdated != null)
        {
            DataBaseUpdated();
        }
    }
    #endregion

    #region Execute DELETE query
    //Delete
    public void ExecuteDelete()
    {
        ExecuteDelete(DeleteSQL);
    }
    /// <summary>
    /// Same pattern as ExecuteInsert, but raises DataBaseDeleted on success.
    /// </summary>
    public void ExecuteDelete(string sSQL)
    {
        try
        {
            m_Connection.Open();
            DeleteSQL = sSQL;
            m_cmdDelete.CommandText = sSQL;

            m_cmdDelete.ExecuteNonQuery();
        }
        catch (System.Exception exc)
        {
            throw new System.Exception("DB Error: " + exc.Message + " Query: " + sSQL, exc);
        }
        finally
        {
            m_Connection.Close();
        }

        // Raise event
        if (DataBaseDeleted != null)
        {
            DataBaseDeleted();
        }
    }
    #endregion




    #region Query with no return type
    /// <summary>
    /// Runs a statement that returns no rows through the select command and raises no event.
    /// </summary>
    public void ExecuteAlterTable(string sSQL)
    {
        
        try
        {
            if (m_Connection.State != ConnectionState.Open)
            {
                m_Connection.Open();
            }
        }
        catch (Exception exc)
        {
            // If the connection cannot be opened, the user is shown the reason and the application
            // is asked to exit.
            MessageBox.Show("Unable to connect to the database. " + exc.Message);
            Application.Exit();
        }
            
        // Overwrites SelectSQL and the select command text, so a later parameterless ExecuteSelect
        // would rerun this statement.
        SelectSQL = sSQL;
        m_cmdSelect.CommandText = sSQL;
        try
        {
            
            m_cmdSelect.ExecuteNonQuery();
            
        }
        catch (Exception)
        {
        }
        finally
        {
            m_Connection.Close();
        }
    
    }

    #endregion
    #region FILL TABLE
    /// <summary>
    /// Clears the old rows first, because Fill otherwise adds its rows to those already in the
    /// table.
    /// </summary>
    private void FillTable()
    {
        m_DataTable.Clear();
        m_DataTable.Dispose();

        // fill the Databaset with the SelectCommand. 
        m_DataAdapter.Fill(m_DataTable);
    }
    #endregion




    #region Table Header Functions
    /// <summary>
    /// Joins all column names with ", " and then drops the trailing separator. For columns A and B
    /// it builds "A, B, " and returns "A, B".
    /// </summary>
    private string GetTableColumnHeadings()
    {
        // Required because the Substring below would get a negative length on an empty string.
        if (ColumnCount == 0)
        {
            return "";
        }

        string currenttable = "";

        for (int j = 0; j <= ColumnCount - 1; j++)
        {
            currenttable = currenttable + m_DataTable.Columns[j].ColumnName + ", ";
        }

        return currenttable.Substring(0, (currenttable.Length - 2));
    }

    /// <summary>
    /// Returns the id of the column based on the column heading
    /// </summary>
    /// <param name="sCol"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public int GetColumnID(string sCol)
    {
        // Compares names case-sensitively and keeps the last match. It returns 0 when nothing
        // matches, which looks the same as a match on the first column.
        int index = 0;
        for (int i = 0; i <= m_DataTable.Columns.Count - 1; i++)
        {
            string coldata = m_DataTable.Columns[i].ColumnName;
            if (coldata == sCol)
            {
                index = i;
            }
        }
        return index;
    }

    #endregion


    #region GetCellValue Functions


    /// <summary>
    /// Looks up the column in the last select result and checks row bounds before reading. It
    /// returns null instead of DBNull so callers can use ??.
    /// </summary>
    public object GetCellValueObject(int iRow, string strColumnName)
    {
        int iColumnIndex = m_DataTable.Columns.IndexOf(strColumnName);

        if(iColumnIndex<0)
            throw new IndexOutOfRangeException("Invalid Column Index, must be non-negative.");

        if (iRow < 0)
            throw new IndexOutOfRangeException("Invalid Row Index, must be non-negative.");

        if (m_DataTable.Rows.Count == 0)
            throw new IndexOutOfRangeException("The DataTable is empty.");

        if(iRow > m_DataTable.Rows.Count-1)
            throw new IndexOutOfRangeException("The DataTable has less than " + (iRow+1) + " rows.");


        object objValue = m_DataTable.Rows[iRow].ItemArray[iColumnIndex];

        if (Convert.IsDBNull(objValue)==false)
            return objValue;
        return null;

    }
   

    //HEADING
    public string GetCellValue(int iRow, string sCol)
    {


        // Returns the cell from the last select result as text. Bad row or column arguments throw,
        // and a database NULL gives "".
        if (iRow < 0)
        {
            Exception exc = new Exception("Index out of bounds. The row index cannot be: " + iRow);
            throw exc;
        }

        if (iRow >= RowCount)
        {
            Exception exc = new Exception("Index out of bounds. The select did not return so much rows: " + iRow);
            throw exc;
        }


        string header = this.GetTableColumnHeadings();
        // The header test is only a substring match, so asking for "ID" would pass on
        // "EmployeeID". The second test then compares the exact name at GetColumnID's index, which
        // is 0 when no column matches, and rejects the request.
        if (!header.Contains(sCol) || m_DataTable.Columns[this.GetColumnID(sCol)].ColumnName != sCol)
        {
            Exception exc = new Exception("The Select did not return this column or it may not exists in the table: " + sCol);
            throw exc;
        }
        if (Convert.IsDBNull(m_DataTable.Rows[iRow].ItemArray[this.GetColumnID(sCol)]))
        {
            return "";
        }
        return m_DataTable.Rows[iRow].ItemArray[this.GetColumnID(sCol)].ToString();
    }

    /// <summary>
    /// Reads from the given table. An out-of-range row gives "", and Convert.ToString turns DBNull
    /// into "".
    /// </summary>
    public string GetCellValue(DataTable dtDataSource, int iRow, string sCol)
    {
        if (iRow >= 0 && iRow < dtDataSource.Rows.Count)
        {

            object objCellValue = dtDataSource.Rows[iRow].ItemArray[dtDataSource.Columns.IndexOf(sCol)];
            return Convert.ToString(objCellValue);
        }
        return "";
    }
    /// <summary>
    /// Unlike the overload that reads the last select result, an unknown column returns null here
    /// instead of throwing, which lets LoadFromDataTable use ?? with a default.
    /// </summary>
    public object GetCellValueObject(DataTable dtDataSource, int iRow, string sCol)
    {
        int iColumnIndex = dtDataSource.Columns.IndexOf(sCol);
        if(iColumnIndex<0)
            return null;

        if (iRow < 0)
            throw new IndexOutOfRangeException("Invalid Row Index, must be non-negative.");
        
        //ERROR
        if (dtDataSource.Rows.Count == 0)
            throw new IndexOutOfRangeException("The DataTable is empty.");

        //ERROR
        if(iRow > dtDataSource.Rows.Count-1)
            throw new IndexOutOfRangeException("The DataTable has less than " + (iRow+1) + " rows.");

        

        object objValue = dtDataSource.Rows[iRow].ItemArray[iColumnIndex];

        if(Convert.IsDBNull(objValue) == false)
            return objValue;

        return null;
    }
    /// <summary>
    /// A negative column index returns null. Row checks match the other overloads, and DBNull comes
    /// back as null.
    /// </summary>
    public object GetCellValueObject(int iRow, int iCol)
    {
        if (iCol < 0)
            return null;
            

        if (iRow < 0)
            throw new IndexOutOfRangeException("Invalid Row Index, must be non-negative.");

        //ERROR
        if (m_DataTable.Rows.Count == 0)
            throw new IndexOutOfRangeException("The DataTable is empty.");

        //ERROR
        if (iRow > m_DataTable.Rows.Count - 1)
            throw new IndexOutOfRangeException("The DataTable has less than " + (iRow + 1) + " rows.");

        object objValue = m_DataTable.Rows[iRow].ItemArray[iCol];


        if (Convert.IsDBNull(objValue) == false)
            return objValue;
        return null;


    }
    #endregion

    #region GetColumnHeading Functions

    //INTEGER
    public string GetColumnHeading(int iCounter)
    {

        // Returns "" when the last select returned no columns; otherwise iCounter must be a valid
        // column index.
        if (ColumnCount == 0)
        {
            return "";
        }

        string sString = "";

        sString = m_DataTable.Columns[iCounter].ColumnName;

        return sString;
    }



    //# Foreign Key functions
    //Gets the foreign key value string based on the integer passed in
    public string GetForeignKeyString(int intID)
    {
        // Builds SQL literal text: 0 gives "NULL" and 42 gives "42", so a zero id is written as a
        // database NULL.
        if (intID == 0)
        {
            return "NULL";
        }
        else
        {
            return intID.ToString();
        }
    }

    //Gets a foreign key integer value from the string passed in
    public int GetForeignKeyInteger(string strValue)
    {
        // Reverses GetForeignKeyString: "" or "DBNull" gives 0, and any other text goes to
        // Convert.ToInt32, which throws if it is not numeric.
        if (strValue == "DBNull" || strValue == "")
        {
            return 0;
        }
        else
        {
            return Convert.ToInt32(strValue);
        }
    }
    #endregion


    #region Binary File Transfer

    /// <summary>
    /// Reads the whole file into a byte array and writes it to one column of the rows where whName
    /// equals whVal.
    /// </summary>
    public void UpdateBinary(string tblName, string clName, string whName, string whVal, string sFilePath)
    {

        // Read the image file from disk, in to file stream object
        FileStream fs = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
        //Get the file stream length (in bytes)
        byte[] Image1 = new byte[fs.Length];
        fs.Read(Image1, 0, Image1.Length);

        // Clear the parameters
        m_cmdUpdate.Parameters.Clear();

        // Pass the varbinary value against the ImageFile parameter.
        // (Obviously we are only passing a single parameter which is our PDF file)
        // Set the size to equal the size of the byte array created when file is read.
        // Set the Value property to the Byte Array 
        m_cmdUpdate.Parameters.Add("@OriginalSlide", OleDbType.VarBinary, Image1.Length).Value = Image1;
        // OLE DB matches "?" placeholders by position, not by name. The binary value must
        // therefore be added before the WHERE value, in the order the two placeholders appear.
        m_cmdUpdate.Parameters.AddWithValue("@WhereValue", whVal);
        // Go
        ExecuteUpdate("UPDATE " + tblName + " SET " + clName + " = ? WHERE " + whName + " = ?");

    }

    /// <summary>
    /// Selects the file-name and binary columns of the matching row and writes that row's bytes to
    /// sFilePath.
    /// </summary>
    public void RetrieveBinary(string tblName, string clBinName, string clFileName, string whColumnName, string whValue, string sFilePath)
    {

        m_cmdSelect.Parameters.Clear();
        m_cmdSelect.Parameters.AddWithValue("@WhereValue", whValue);
        try
        {
            ExecuteSelect("SELECT " + clFileName + ", " + clBinName + " FROM " + tblName + " WHERE " + whColumnName + " = ?");
        }
        finally
        {
            // Removes the WHERE parameter even if the select fails, so later selects on
            // m_cmdSelect do not send it.
            m_cmdSelect.Parameters.Clear();
        }

        // No file is written when no row matches or the binary column is NULL. Only the first
        // matching row is used.
        if (m_DataTable.Rows.Count > 0)
        {
            if (Convert.IsDBNull(m_DataTable.Rows[0][clBinName]) == false)
            {
                // This time we have to cast the returned object as a byte array
                byte[] returnedImage = (byte[])m_DataTable.Rows[0][clBinName];

                // Write it response stream.
                File.WriteAllBytes(sFilePath, returnedImage);
            }
        }
    }

    #endregion

    /// <summary>
    /// Returns one more than the current maximum id of the table.
    /// </summary>
    public int GetNextAvailableID(string sTableName)
    {
        // Uses a separate instance so this object's m_DataTable and SelectSQL are left unchanged.
        CAccess objAccess = new CAccess();
        // The id column name is the table name without its first three characters plus "ID". For
        // example, "tblLanvatiaFile" gives MAX(LanvatiaFileID).
        objAccess.ExecuteSelect("SELECT MAX(" + sTableName.Substring(3) + "ID) FROM " + sTableName);
        // MAX over an empty table returns a single NULL, which gives 1. A maximum of 7 gives 8.
        if (Convert.IsDBNull(objAccess.m_DataTable.Rows[0].ItemArray[0]))
            return 1;
        else
            return Convert.ToInt32(objAccess.m_DataTable.Rows[0].ItemArray[0]) + 1;

    }


    /// <summary>
    /// Raises any date before 1900-01-01 00:00:00 to that date, so DateTime.MinValue becomes
    /// 1900-01-01. Later dates pass through unchanged.
    /// </summary>
    public DateTime GetValidDateTime(DateTime dtValue)
    {
        if (dtValue >= new DateTime(1900, 1, 1, 0, 0, 0))
        {
            return dtValue;

        }
        else
        {

            dtValue = new DateTime(1900, 1, 1, 0, 0, 0);
            return dtValue;

        }
    }

    /// <summary>
    /// Chooses between the two built-in connection strings using the readonly flag.
    /// </summary>
    public static string GetConnectionString()
    {
        if(blnConnectOnline==true)
            return strOnline;
        return strOffline;
    }

    //Gets a string in the format MM/dd/yyyy HH:mm:ss:fff
    public string GetValidDateTimeString(DateTime dtValue)
    {
        // Formats with the invariant culture, so results do not vary by machine. For example, 1
        // March 1899 at 10:00 is clamped and becomes "01/01/1900 00:00:00:000".
        return GetValidDateTime(dtValue).ToString("MM/dd/yyyy HH:mm:ss:fff", System.Globalization.CultureInfo.InvariantCulture);
    }

    //Gets a string representation of the boolean
    public static string GetBooleanString(bool blnValue)
    {
        // Gives SQL bit text: false is "0" and true is "1".
        if (blnValue == false)
        {
            return "0";
        }
        else
        {
            return "1";
        }
    }


    /// <summary>
    /// Returns the same connection object as CONNECTION.
    /// </summary>
    public OleDbConnection OleDbConnection
    {
        get { return this.m_Connection; }
    }
    private SqlConnectionStringBuilder SQLConnectionBuilder
    {
        get
        {
            if (this.m_SQLConnectionBuilder== null)
            {
                // Strips the two provider keywords first, because SqlConnectionStringBuilder
                // rejects an unsupported "Provider" keyword. Only these exact two forms are
                // removed.
                m_SQLConnectionBuilder = new SqlConnectionStringBuilder(CONNECTIONSTRING.Replace("Provider=SQLNCLI10;", "").Replace("Provider=SQLOLEDB;", ""));
            }
            return m_SQLConnectionBuilder;
        }
    }

    /// <summary>
    /// SERVER, DATABASE, USERNAME and PASSWORD all read from the cached builder parsed from db.txt.
    /// </summary>
    public string SERVER
    {
        get { return SQLConnectionBuilder.DataSource; }
    }

    public string DATABASE
    {
        get { return SQLConnectionBuilder.InitialCatalog; }
    }

    public string USERNAME
    {
        get { return SQLConnectionBuilder.UserID; }
    }

    public string PASSWORD
    {
        get { return SQLConnectionBuilder.Password; }
    }
    
}
}
