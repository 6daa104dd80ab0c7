/*
 * Keeps the application's SQL Server schema in step with what the code expects. LoadTableLists
 * reads the names of primary keys, foreign keys, tables and columns from the system catalog into
 * static snapshots. The Add… methods check those snapshots before they create, alter, drop or fill
 * anything, so each change runs only where it is still absent or still present. The snapshots are
 * not refreshed after a change, so a later check in the same run sees the state from the last
 * load. RunUpdates runs versioned scripts through AddUpdateValues, which records one CSetting
 * marker per query so that each query runs once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXLEVEX.Class.Global;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace IXLEVEX.Class.DataBaseUpdate
{
    public static class g_DataBaseUpdate
    {
        /// <summary>
        /// Names from LoadTableList in name order; null until that runs, so AddCreateTableQuery,
        /// AddDropTableQuery and AddCreateTable throw if they are called first.
        /// </summary>
        public static List<string> TableStringList { get; set; }
        /// <summary>
        /// Primary key constraint names of every table in the database, not only the tbl tables.
        /// </summary>
        public static List<string> PrimaryKeyList { get; set; }
        /// <summary>
        /// One entry per foreign key column pair, so a key over two columns appears twice.
        /// </summary>
        public static List<string> ForeignKeyList { get; set; }
        /// <summary>
        /// Table name to its column names in column order, as read by LoadTableColumnList.
        /// </summary>
        public static Dictionary<string, List<string>> TableColumnValues { get; set; }
        /// <summary>
        /// Queries passed to AddUpdateValues, added before they run, so failed ones are listed too;
        /// LoadTableLists creates it afresh.
        /// </summary>
        public static List<string> Queries { get; set; }
        /// <summary>
        /// Raw rows of LoadTableColumnList (table, column, type), kept for GetColumnType and
        /// AddTriggers.
        /// </summary>
        static CAccess m_TableColumnAccess = new CAccess();
        /// <summary>
        /// Raw rows of LoadTableList, kept for TableExists and AddTriggers.
        /// </summary>
        static CAccess m_TableList = new CAccess();
        /// <summary>
        /// AddAlterColumnQuery writes a member's lowercased name as the SQL type, so INT becomes
        /// int; VARBINARYMAX is the one member it spells out as varbinary(max).
        /// </summary>
        public enum ColumnType { NONE,DECIMAL,INT,BIT,TEXT,NVARCHAR,VARCHAR,DATETIME,FLOAT,VARBINARYMAX }

        /// <summary>
        /// Reloads all four catalog snapshots and clears Queries; run it before any method that
        /// checks a snapshot, and again after changes if later checks must see them.
        /// </summary>
        public static void LoadTableLists()
        {
            Queries = new List<string>();
            LoadPrimaryKeyList();
            LoadForeignKeyList();
            LoadTableList();
            LoadTableColumnList();
        }
        /// <summary>
        /// Case-sensitive exact match against the rows of the last LoadTableList, so a table
        /// created since then is not found.
        /// </summary>
        public static bool TableExists(string sTable)
        {

            for (int i = 0; i < m_TableList.RowCount; i++)
            {
                if (m_TableList.GetCellValue(i, "table_name") == sTable)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the nullable datetime columns LastDateModified and then LastDateSynchronised to
        /// each user table whose name contains tbl and which lacks a column of that name. Each
        /// column is looked up on its own, and the second select runs after the first set of
        /// ALTERs, so a table that already has one of the two still gets the other.
        /// </summary>
        public static void AddDateColumns()
        {
            CAccess objDataAccess = new CAccess();
            // Distinct collapses the several rows per table that the column join yields, leaving
            // one table name per row.
            objDataAccess.ExecuteSelect(@"
SELECT  Distinct table_name=A.name
	FROM sysobjects A
	JOIN syscolumns B ON A.id = B.id
	JOIN systypes ON B.xtype=systypes.xtype
   WHERE A.xtype='U' and (A.name like '%tbl%')
   and A.name not in 
   (
select sysobjects.name
from sysobjects
JOIN syscolumns ON sysobjects.id = syscolumns.id
JOIN systypes ON syscolumns.xtype=systypes.xtype
where syscolumns.name = 'LastDateModified'
)
ORDER BY A.name
");

            for (int i = 0; i < objDataAccess.RowCount; i++)
            {
                // Each table is altered through its own CAccess, one statement per table.
                string sSQL = "alter table " + objDataAccess.GetCellValue(i, "table_name") + @"
	add LastDateModified	datetime	null
";
                CAccess objData_Access = new CAccess();
                objData_Access.ExecuteAlterTable(sSQL);
            }
            CAccess objData_Access1 = new CAccess();
            objData_Access1.ExecuteSelect(@"
SELECT  Distinct table_name=A.name
	FROM sysobjects A
	JOIN syscolumns B ON A.id = B.id
	JOIN systypes ON B.xtype=systypes.xtype
   WHERE A.xtype='U' and (A.name like '%tbl%')
   and A.name not in 
   (
select sysobjects.name
from sysobjects
JOIN syscolumns ON sysobjects.id = syscolumns.id
JOIN systypes ON syscolumns.xtype=systypes.xtype
where syscolumns.name = 'LastDateSynchronised'
)
ORDER BY A.name
");

            for (int i = 0; i < objData_Access1.RowCount; i++)
            {
                string sSQL = "alter table " + objData_Access1.GetCellValue(i, "table_name") + @"
	add LastDateSynchronised	datetime	null
";
                CAccess objData_Access = new CAccess();
                objData_Access.ExecuteAlterTable(sSQL);
            }
        }

        /// <summary>
        /// Creates an AFTER INSERT, UPDATE trigger named &lt;table&gt;_LastModified on every table
        /// in the last LoadTableList whose name starts with tbl. It needs LoadTableList and
        /// LoadTableColumnList to have run, and the trigger sets LastDateModified, which
        /// AddDateColumns adds.
        /// </summary>
        public static void AddTriggers()
        {
            for (int i = 0; i < m_TableList.RowCount; i++)
            {

                if (m_TableList.GetCellValue(i, "table_name").StartsWith("tbl"))
                {
                    string sTableName = m_TableList.GetCellValue(i, "table_name");
                    // The fallback key column is the name without its tbl prefix, e.g. tblEmployee
                    // gives Employee.
                    string sTablePrimaryColumn = sTableName.Substring(3, sTableName.Length - 3);
                    // Column rows come ordered by table and column position, so the first column
                    // whose name contains ID wins; for tblEmployee with EmployeeID before
                    // DepartmentID, EmployeeID is used. The match is case-sensitive.
                    for (int j = 0; j < m_TableColumnAccess.RowCount; j++)
                    {
                        if (m_TableColumnAccess.GetCellValue(j, "table_name") == sTableName
                            && m_TableColumnAccess.GetCellValue(j, "column_name").Contains("ID"))
                        {
                            sTablePrimaryColumn = m_TableColumnAccess.GetCellValue(j, "column_name");
                            break;
                        }
                    }
                    // The trigger matches every row in inserted, so a multi-row insert or update
                    // stamps all of those rows.
                    string sSQLTrigger =
@"
CREATE TRIGGER " + sTableName + @"_LastModified -- Define n naam vir jou triggier 
   ON  " + sTableName + @" -- Define n tablename
   AFTER UPDATE, INSERT
AS 
DECLARE 
 @tableid int
BEGIN
 
 UPDATE " + sTableName + " SET LastDateModified = CURRENT_TIMESTAMP WHERE " + sTablePrimaryColumn + @" IN (SELECT i." + sTablePrimaryColumn + @" FROM inserted i);
END";


                    // Each trigger is sent as its own batch, as SQL Server requires CREATE TRIGGER
                    // to be the first statement of a batch.
                    CAccess objData_Access = new CAccess();
                    objData_Access.ExecuteAlterTable(sSQLTrigger);
                }
            }
        }

        /// <summary>
        /// Selects user tables whose name contains tbl or one of the TB_ names. In LIKE, _ matches
        /// any one character and %TB_USER% also takes in TB_USER_DEPT and any other name containing
        /// TB_USER.
        /// </summary>
        public static void LoadTableList()
        {
            m_TableList.ExecuteSelect(@"
SELECT distinct table_name=sysobjects.name
	FROM sysobjects 
	JOIN syscolumns ON sysobjects.id = syscolumns.id
	JOIN systypes ON syscolumns.xtype=systypes.xtype
   WHERE sysobjects.xtype='U' and (sysobjects.name like '%tbl%' 
or sysobjects.name like '%TB_USER%' 
or sysobjects.name like '%TB_EVENT_LOG%' 
or sysobjects.name like '%TB_TA_RESULT%'
or sysobjects.name like '%TB_EVENT_LOG_MODIFY%')
ORDER BY sysobjects.name");
            // A new list is built on each call, so callers that hold the old reference keep the
            // old names.
            TableStringList = new List<string>();
            for (int i = 0; i < m_TableList.RowCount; i++)
            {
                TableStringList.Add(m_TableList.GetCellValue(i, "table_name"));
            }
        }

        /// <summary>
        /// Reads every foreign key column pair with both tables and columns, but keeps only
        /// FK_NAME.
        /// </summary>
        public static void LoadForeignKeyList()
        {
            CAccess objDataAccess = new CAccess();

            objDataAccess.ExecuteSelect(@"SELECT PKTABLE_QUALIFIER = CONVERT(SYSNAME,DB_NAME()), 
	   PKTABLE_OWNER = CONVERT(SYSNAME,SCHEMA_NAME(O1.SCHEMA_ID)), 
	   PKTABLE_NAME = CONVERT(SYSNAME,O1.NAME), 
	   PKCOLUMN_NAME = CONVERT(SYSNAME,C1.NAME), 
	   FKTABLE_QUALIFIER = CONVERT(SYSNAME,DB_NAME()), 
	   FKTABLE_OWNER = CONVERT(SYSNAME,SCHEMA_NAME(O2.SCHEMA_ID)), 
	   FKTABLE_NAME = CONVERT(SYSNAME,O2.NAME), 
	   FKCOLUMN_NAME = CONVERT(SYSNAME,C2.NAME), 
	   -- Force the column to be non-nullable (see SQL BU 325751) 
	   --KEY_SEQ             = isnull(convert(smallint,k.constraint_column_id), sysconv(smallint,0)), 
	   UPDATE_RULE = CONVERT(SMALLINT,CASE OBJECTPROPERTY(F.OBJECT_ID,'CnstIsUpdateCascade')  
										WHEN 1 THEN 0 
										ELSE 1 
									  END), 
	   DELETE_RULE = CONVERT(SMALLINT,CASE OBJECTPROPERTY(F.OBJECT_ID,'CnstIsDeleteCascade')  
										WHEN 1 THEN 0 
										ELSE 1 
									  END), 
	   FK_NAME = CONVERT(SYSNAME,OBJECT_NAME(F.OBJECT_ID)), 
	   PK_NAME = CONVERT(SYSNAME,I.NAME), 
	   DEFERRABILITY = CONVERT(SMALLINT,7)   -- SQL_NOT_DEFERRABLE 
FROM   SYS.ALL_OBJECTS O1, 
	   SYS.ALL_OBJECTS O2, 
	   SYS.ALL_COLUMNS C1, 
	   SYS.ALL_COLUMNS C2, 
	   SYS.FOREIGN_KEYS F 
	   INNER JOIN SYS.FOREIGN_KEY_COLUMNS K 
		 ON (K.CONSTRAINT_OBJECT_ID = F.OBJECT_ID) 
	   INNER JOIN SYS.INDEXES I 
		 ON (F.REFERENCED_OBJECT_ID = I.OBJECT_ID 
			 AND F.KEY_INDEX_ID = I.INDEX_ID) 
WHERE  O1.OBJECT_ID = F.REFERENCED_OBJECT_ID 
	   AND O2.OBJECT_ID = F.PARENT_OBJECT_ID 
	   AND C1.OBJECT_ID = F.REFERENCED_OBJECT_ID 
	   AND C2.OBJECT_ID = F.PARENT_OBJECT_ID 
	   AND C1.COLUMN_ID = K.REFERENCED_COLUMN_ID
	   AND C2.COLUMN_ID = K.PARENT_COLUMN_ID
");
            // Names keep their case; AddCreateForeignQuery compares them ignoring case, while
            // AddDeleteForeignQuery compares them exactly.
            ForeignKeyList = new List<string>();
            for (int i = 0; i < objDataAccess.RowCount; i++)
            {
                ForeignKeyList.Add(objDataAccess.GetCellValue(i, "FK_NAME"));
            }
        }

        public static void LoadTableColumnList()
        {
            // Unlike LoadTableList, the TB_USER and TB_USER_DEPT patterns here have no trailing %,
            // so they match only names that end with those letters.
            m_TableColumnAccess.ExecuteSelect(@"
SELECT  table_name=sysobjects.name,
		column_name=syscolumns.name,
		type_name=systypes.name
	FROM sysobjects 
	JOIN syscolumns ON sysobjects.id = syscolumns.id
	JOIN systypes ON syscolumns.xtype=systypes.xtype
   WHERE sysobjects.xtype='U' and (sysobjects.name like '%tbl%' 
or sysobjects.name like '%TB_USER'
or sysobjects.name like '%TB_USER_DEPT'
or sysobjects.name like '%TB_EVENT_LOG%'
or sysobjects.name like '%TB_TA_RESULT%'
or sysobjects.name like '%TB_EVENT_LOG_MODIFY%'
)
ORDER BY sysobjects.name,syscolumns.colid
");
            // The first row seen for a table creates its list and later rows append, e.g. rows
            // (tblA, ID) and (tblA, Name) give tblA → [ID, Name].
            TableColumnValues = new Dictionary<string, List<string>>();
            for (int i = 0; i < m_TableColumnAccess.RowCount; i++)
            {
                string sTableName = m_TableColumnAccess.GetCellValue(i, "table_name");
                if (!TableColumnValues.ContainsKey(sTableName))
                {
                    TableColumnValues.Add(sTableName, new List<string>());
                }
                TableColumnValues[sTableName].Add(m_TableColumnAccess.GetCellValue(i, "column_name"));

            }
        }

        /// <summary>
        /// Uses the first row that matches table and column exactly. decimal, int, bit, nvarchar,
        /// text and datetime map to their members, and any other type or an unknown column gives
        /// NONE, so VARCHAR, FLOAT and VARBINARYMAX are never returned.
        /// </summary>
        private static ColumnType GetColumnType(string sTable, string sColumn)
        {
            for (int i = 0; i < m_TableColumnAccess.RowCount; i++)
            {
                if (m_TableColumnAccess.GetCellValue(i, "table_name") == sTable && m_TableColumnAccess.GetCellValue(i, "column_name") == sColumn)
                {
                    if (m_TableColumnAccess.GetCellValue(i, "type_name") == "decimal")
                    {
                        return ColumnType.DECIMAL;
                    }
                    if (m_TableColumnAccess.GetCellValue(i, "type_name") == "int")
                    {
                        return ColumnType.INT;
                    }
                    if (m_TableColumnAccess.GetCellValue(i, "type_name") == "bit")
                    {
                        return ColumnType.BIT;
                    }
                    if (m_TableColumnAccess.GetCellValue(i, "type_name") == "nvarchar")
                    {
                        return ColumnType.NVARCHAR;
                    }
                    if (m_TableColumnAccess.GetCellValue(i, "type_name") == "text")
                    {
                        return ColumnType.TEXT;
                    }
                    if (m_TableColumnAccess.GetCellValue(i, "type_name") == "datetime")
                    {
                        return ColumnType.DATETIME;
                    }
                }
            }
            return ColumnType.NONE;
        }

        /// <summary>
        /// Reads every primary key constraint in the database with its schema and table, keeping
        /// only the constraint name.
        /// </summary>
        public static void LoadPrimaryKeyList()
        {

            CAccess objDataAccess = new CAccess();

            objDataAccess.ExecuteSelect(@"  
SELECT OBJECT_NAME(OBJECT_ID) AS NameofConstraint,
SCHEMA_NAME(schema_id) AS SchemaName,
OBJECT_NAME(parent_object_id) AS TableName,
type_desc AS ConstraintType
FROM sys.objects
WHERE type_desc LIKE '%CONSTRAINT' and type_desc = 'PRIMARY_KEY_CONSTRAINT'
");
            PrimaryKeyList = new List<string>();
            for (int i = 0; i < objDataAccess.RowCount; i++)
            {
                PrimaryKeyList.Add(objDataAccess.GetCellValue(i, "NameofConstraint"));
            }
        }
        /// <summary>
        /// Keys are table names and values are the scripts that create them; a script runs only
        /// when its key is not in TableStringList, compared exactly, including case.
        /// </summary>
        public static void AddCreateTableQuery(Dictionary<string, string> dictCreateTableQueries)
        {
            foreach (var keypair in dictCreateTableQueries)
            {
                if (TableStringList.FirstOrDefault(x => x == keypair.Key) == null)
                {
                    try
                    {
                        CAccess objDataAccess = new CAccess();
                        objDataAccess.ExecuteUpdate(keypair.Value);
                    }
                    catch (Exception ex)
                    {
                        // The rethrown exception carries only the message text, prefixed with
                        // Update error; the original type and stack are not attached.
                        throw new Exception("Update error " + ex.Message);
                    }

                }
            }
        }


        /// <summary>
        /// Runs the script for each key not in ForeignKeyList, comparing without regard to case, so
        /// FK_a and FK_A count as the same constraint.
        /// </summary>
        public static void AddCreateForeignQuery(Dictionary<string, string> dictCreateForeignQueries)
        {
            foreach (var keypair in dictCreateForeignQueries)
            {
                if (ForeignKeyList.FirstOrDefault(x => x.ToUpper() == keypair.Key.ToUpper()) == null)
                {
                    ExecuteCreateTable(keypair.Value);
                }
            }
        }

        /// <summary>
        /// Runs any statement through ExecuteUpdate, whatever its kind; a failure is rethrown with
        /// the message Update error followed by the original message.
        /// </summary>
        public static void ExecuteCreateTable(string sQuery)
        {
            try
            {
                CAccess objDataAccess = new CAccess();
                objDataAccess.ExecuteUpdate(sQuery);
            }
            catch (Exception ex)
            {
                throw new Exception("Update error " + ex.Message);
            }
        }

        /// <summary>
        /// Runs each script whose key is not in PrimaryKeyList (exact match); any failure is
        /// swallowed, so one failing script does not stop the rest and leaves no trace.
        /// </summary>
        public static void AddCreatePrimaryQuery(Dictionary<string, string> dictCreateForeignQueries)
        {
            foreach (var keypair in dictCreateForeignQueries)
            {
                if (PrimaryKeyList.FirstOrDefault(x => x == keypair.Key) == null)
                {
                    try
                    {
                        CAccess objDataAccess = new CAccess();
                        objDataAccess.ExecuteUpdate(keypair.Value);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// The reverse of AddCreateForeignQuery: a script runs only when its key is already in
        /// ForeignKeyList, and here the match is case-sensitive.
        /// </summary>
        public static void AddDeleteForeignQuery (Dictionary<string,string> dictCreateForeignQueries)
        {
                        foreach (var keypair in dictCreateForeignQueries)
            {
                if (ForeignKeyList.FirstOrDefault(x => x == keypair.Key) != null)
                {
                    try
                    {
                        CAccess objDataAccess = new CAccess();
                        objDataAccess.ExecuteUpdate(keypair.Value);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Update error " + ex.Message);
                    }

                }
            }
        }

        /// <summary>
        /// Runs sQuery only when the table is in TableColumnValues and lacks sColumn; for a table
        /// that is not in the snapshot, nothing runs and no error is raised.
        /// </summary>
        public static void AddColumnsQuery(string sTable, string sColumn, string sQuery)
        {
            if (TableColumnValues.ContainsKey(sTable))
            {
                if (TableColumnValues[sTable].FirstOrDefault(x => x == sColumn) == null)
                {
                    try
                    {
                        CAccess objDataAccess = new CAccess();
                        objDataAccess.ExecuteAlterTable(sQuery);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Update error " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Drops sColumn only when the snapshot shows it on sTable; the statement is built from
        /// both names as given.
        /// </summary>
        public static void  AddDropColumnQuery(string sTable, string sColumn)
        {
            if (TableColumnValues.ContainsKey(sTable))
            {
                if (TableColumnValues[sTable].FirstOrDefault(x => x == sColumn) != null)
                {
                    try
                    {
                        CAccess objDataAccess = new CAccess();
                        objDataAccess.ExecuteAlterTable("alter table "+sTable+" drop column "+sColumn);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Update error " + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Drops sTable only when it is in TableStringList; the snapshot keeps the name afterwards,
        /// so a second call in the same run would try the drop again.
        /// </summary>
        public static void AddDropTableQuery(string sTable)
        {
            {
                if (TableStringList.FirstOrDefault(x => x == sTable) != null)
                {
                    try
                    {
                        CAccess objDataAccess = new CAccess();
                        objDataAccess.ExecuteAlterTable("drop table " + sTable);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Update error " + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Alters only a column the snapshot already has. stypeAdd follows the lowercased type name
        /// with no space, e.g. NVARCHAR with "(50) null" gives ALTER COLUMN Name nvarchar(50) null,
        /// while VARBINARYMAX puts a space before it.
        /// </summary>
        public static void AddAlterColumnQuery(string sTable, string sColumn, ColumnType newtype,string stypeAdd )
        {
            if (TableColumnValues.ContainsKey(sTable))
            {
                if (TableColumnValues[sTable].FirstOrDefault(x => x == sColumn) != null)
                {
                    try
                    {
                        CAccess objDataAccess = new CAccess();
                        if (newtype == ColumnType.VARBINARYMAX)
                        {
                            objDataAccess.ExecuteAlterTable("ALTER TABLE " + sTable + " ALTER COLUMN " + sColumn + @" varbinary(max) " + stypeAdd);
                        }
                        else
                        {
                            objDataAccess.ExecuteAlterTable("ALTER TABLE " + sTable + " ALTER COLUMN " + sColumn + " " + newtype.ToString().ToLower() + stypeAdd);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Update error " + ex.Message);
                    }

                }
            }
        }


        /// <summary>
        /// sWhere completes a predicate on sIDField, e.g. sIDField LeaveID and sWhere "in (3,4)"
        /// give where LeaveID in (3,4); the delete runs only when that predicate counts at least
        /// one row.
        /// </summary>
        public static void AddDeleteFieldQuery(string sTable, string sIDField, string sWhere)
        {
            CAccess objDataAccess = new CAccess();
            objDataAccess.ExecuteSelect(@"
select 
Count(" + sIDField + @") As MyCount 
from " + sTable + @" 
where " + sIDField + " " + sWhere);
            // The count is compared as text, so only the exact string 0 skips the delete.
            if (objDataAccess.GetCellValue(0, "MyCount") != "0")
            {
                try
                {
                    CAccess objData_Access = new CAccess();
                    objData_Access.ExecuteUpdate("delete from " + sTable + " where " + sIDField + @" " + sWhere);
                }
                catch (Exception ex)
                {
                    throw new Exception("Update error " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Seeds rows by ID. When the row count already equals the number of entries nothing is
        /// checked; otherwise every key absent from sIDField is inserted.
        /// </summary>
        public static void AddInsertStatements(Dictionary<int, List<string>> dictionary, string sTable, string sIDField)
        {
            CAccess objDataAccess = new CAccess();
            objDataAccess.ExecuteSelect("select Count(" + sIDField + ") as MyCount from " + sTable);
            // Only the counts are compared, so a table with as many rows as entries is left
            // unchanged whatever its IDs are.
            if (Convert.ToInt32(objDataAccess.GetCellValue(0, "MyCount")) != dictionary.Count)
            {
                CAccess objDataAccess2 = new CAccess();
                objDataAccess2.ExecuteSelect("Select * from " + sTable);
                CAccess objDataAccess3 = new CAccess();

                foreach (KeyValuePair<int, List<string>> list in dictionary)
                {
                    bool bFound = false;
                    // objDataAccess2 was read once before the loop, so rows inserted by this loop
                    // are not in it; IDs are compared as text with key.ToString().
                    for (int i = 0; i < objDataAccess2.RowCount; i++)
                    {
                        if (objDataAccess2.GetCellValue(i, sIDField) == list.Key.ToString())
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        // Values are positional and must follow the table's column order after the
                        // ID. For key 3 and the values Sick, null and it's, the statement is
                        // insert into T values (3, 'Sick', null, 'it''s').
                        string sSQL = "insert into " + sTable + " values (" + list.Key + "{0})"; ;
                        string svalues = "";
                        foreach (var sValue in list.Value)
                        {
                            // NULL in any casing is written bare as SQL NULL; every other value is
                            // quoted, with its single quotes doubled.
                            if (sValue.ToUpper() != "NULL")
                            {
                                svalues = svalues + ", '" + sValue.Replace("'", "''") + "'";
                            }
                            else
                            {
                                svalues = svalues + ", " + sValue;
                            }
                        }
                        sSQL = string.Format(sSQL, svalues);
                        try
                        {
                            objDataAccess3.ExecuteInsert(sSQL);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Update error " + ex.Message);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Uses the same count check and ID search as the overload above, but each value is a
        /// complete insert statement that runs as given.
        /// </summary>
        public static void AddInsertStatements(Dictionary<int, string> dictionary, string sTable, string sIDField)
        {
            CAccess objDataAccess = new CAccess();
            objDataAccess.ExecuteSelect("select Count(" + sIDField + ") as MyCount from " + sTable);
            if (Convert.ToInt32(objDataAccess.GetCellValue(0, "MyCount")) != dictionary.Count)
            {
                CAccess objDataAccess2 = new CAccess();
                objDataAccess2.ExecuteSelect("Select * from " + sTable);
                CAccess objDataAccess3 = new CAccess();

                foreach (KeyValuePair<int, string> list in dictionary)
                {
                    bool bFound = false;
                    for (int i = 0; i < objDataAccess2.RowCount; i++)
                    {
                        if (objDataAccess2.GetCellValue(i, sIDField) == list.Key.ToString())
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        try
                        {
                            objDataAccess3.ExecuteInsert(list.Value);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Update error " + ex.Message);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The SQL text itself is the CSetting key: the statement runs only if no value is stored
        /// for it, and 1 is stored after it succeeds.
        /// </summary>
        public static void ExecuteUpdateQuery(string sSQL)
        {
            if (string.IsNullOrEmpty(CSetting.GetValue(sSQL)))
            {
                try
                {
                    CAccess objDataAccess = new CAccess();
                    try
                    {
                        objDataAccess.ExecuteUpdate(sSQL);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Update error " + ex.Message);
                    }
                    // Reached only after success. The wrapped exception from above is caught and
                    // dropped by the outer catch, so a failed statement leaves no marker and runs
                    // again on the next call.
                    CSetting.SetValue(sSQL, "1");
                }
                catch
                {

                }
            }
        }

        #region xml

        /// <summary>
        /// Runs the update and marks it done only once it has run, so a failed run is retried at
        /// the next start.
        /// </summary>
        public static void AddUpdateValues(string sQuery, string sVersion, string sID)
        {
            try
            {
                // The marker key is Update_<version>_<id>, e.g. Update_0213_2 for the third query
                // of version 0213.
                if (!g_GlobalData.HasBeenUpdated("Update_" + sVersion + "_" + sID))
                {
                    // Queries must already exist, and LoadTableLists creates it. If it is null,
                    // the Add throws, the catch below swallows the exception, and the query
                    // neither runs nor is marked.
                    Queries.Add(sQuery);
                    // If this throws, SetValue is skipped, so no marker is written.
                    new CAccess().ExecuteUpdate(sQuery);
                    CSetting.SetValue("Update_" + sVersion + "_" + sID, "1");
                }
            }
            catch (Exception )
            {
                
            }
        }
        /// <summary>
        /// The update run at the start, before anything else reads the database: vs1231 (whose
        /// checks make a repeat run change nothing), then the queries of the later versions, each
        /// run once (AddUpdateValues keys them in tblSetting).
        /// </summary>
        public static void RunUpdates()
        {
            // Only the constructor is wanted here; the instance is discarded.
            new IXLEVEX.General.Updates.vs1231();
            // Versions run in this order, and each version's queries run in list order.
            AddUpdateValues("0211", new IXLEVEX.General.Updates.vs0211().Queries);
            AddUpdateValues("0213", new IXLEVEX.General.Updates.vs0213().Queries);
            AddUpdateValues("0214", new IXLEVEX.General.Updates.vs0214().Queries);
            AddUpdateValues("0221", new IXLEVEX.General.Updates.vs0221().Queries);
            AddUpdateValues("0228", new IXLEVEX.General.Updates.vs0228().Queries);
        }

        /// <summary>
        /// The list position is the ID, so queries may only be appended. Inserting X before A and B
        /// gives X the marker of A, so X is skipped, and B gets a new ID and runs again.
        /// </summary>
        private static void AddUpdateValues(string sVersion, List<string> lstQueries)
        {
            for (int i = 0; i < lstQueries.Count; i++)
            {
                AddUpdateValues(lstQueries[i], sVersion, i.ToString());
            }
        }

        /// <summary>
        /// Only appends; nothing runs until the list is passed on.
        /// </summary>
        public static void AddUpdate(List<string> lstQueries, string sQuery)
        {
            lstQueries.Add(sQuery);
        }
        /// <summary>
        /// Queues sQuery only when sTable is absent from TableStringList as last loaded; two calls
        /// for the same new table both queue.
        /// </summary>
        public static void AddCreateTable(List<string> lstQueries, string sTable, string sQuery)
        {
            if (TableStringList.FirstOrDefault(x => x == sTable) == null)
            {
                AddUpdate(lstQueries, sQuery);
            }
        }
        #endregion

        /// <summary>
        /// Fills LanvatiaDepartmentID from tblLanvatiaDepartment by matching ClockSystemID to
        /// DepartmentID, but only when some row still has it null.
        /// </summary>
        public static void UpdateDepartmentIDs()
        {
            CAccess objDataAccess = new CAccess();
            objDataAccess.ExecuteSelect(@"select count(GroupAllocationID) As MyCount from tblGroupAllocation 
Where LanvatiaDepartmentID is null");
            if (objDataAccess.GetCellValue(0, "MyCount") != "0")
            {
                // ExecuteUpdateQuery keys on this exact text, so after one success the update
                // never runs again, even if nulls appear later; the update sets every row, not
                // only the null ones.
                ExecuteUpdateQuery("update tblGroupAllocation set LanvatiaDepartmentID = (select LanvatiaDepartmentID from tblLanvatiaDepartment where ClockSystemID = tbLGroupAllocation.DepartmentID)");
            }
        }
    }
}
