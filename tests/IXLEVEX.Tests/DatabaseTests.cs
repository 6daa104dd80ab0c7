/*
 * Checks CAccess against the MySQL test database from TestDatabase. The tests cover statements in
 * the program's SQL Server dialect, connection reuse after an ALTER, a bad password, and the
 * schema update run by g_DataBaseUpdate. Snapshot counts schema objects and rows over a direct
 * MySqlConnector connection, so the update is measured without going through CAccess. The
 * wrong-password test rewrites the connection file and restores it in finally, because later tests
 * need the correct string there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IXLEVEX.Class.DataBaseUpdate;
using IXLEVEX.Class.Global;
using MySqlConnector;
using Xunit;

namespace IXLEVEX.Tests
{
    // The SQL Server stand-in (stubs/SqlServer) under CAccess, and the program's own schema update.
    public class DatabaseTests : IClassFixture<TestDatabase>
    {
        private readonly TestDatabase m_Database;

        public DatabaseTests(TestDatabase database)
        {
            m_Database = database;
        }

        // A table as the update scripts write it, filled and read in the program's own shapes:
        // [names], its 'MM/dd/yyyy HH:mm:ss:fff' dates, ISNULL, TOP, GETDATE, "alias = expr",
        // BioStar's seconds through DATEADD/CONVERT; values come back in SQL Server's .NET types.
        [Fact]
        public void TheProgramsSqlRunsAndReadsBackInSqlServerTypes()
        {
            CAccess objAccess = new CAccess();
            // The bracketed names, bracketed types and tab layout are kept as the update scripts
            // write them.
            objAccess.ExecuteUpdate(@"
create table tmpShape
(
	[ShapeID]		[int]			PRIMARY KEY,
	[Name]			[nvarchar](150)	NULL,
	[Stamp]			datetime		null,
	IsOn			bit				null,
	Hours			decimal(18,2)	null,
	Rate			float			null,
	Notes			text			null
)");
            // Milliseconds are included so the full-value comparison below shows
            // GetValidDateTimeString and the read-back both keep them.
            DateTime dtStamp = new DateTime(2011, 5, 18, 13, 45, 10, 123);
            // 'O''Neil' uses SQL's doubled quote. The C# literal puts one backslash into
            // 'C:\temp', and the assertion on Notes checks that it is not read as an escape.
            objAccess.ExecuteInsert("insert into tmpShape values (1, 'O''Neil', '" + objAccess.GetValidDateTimeString(dtStamp) + "', " + CAccess.GetBooleanString(true) + ", 7.25, 1.5, 'C:\\temp')");
            // The second row gets id 2, as the Total and max results of 2 below show, and its Name
            // is null.
            objAccess.ExecuteInsert("insert into tmpShape ([ShapeID], [Name]) values (" + objAccess.GetNextAvailableID("tmpShape") + ", null)");

            objAccess.ExecuteSelect("select top 1 *, Label = ISNULL([Name], 'none'), GETDATE() as Now from tmpShape where [Stamp] >= '" +
                objAccess.GetValidDateTimeString(dtStamp.Date) + "' order by ShapeID desc");
            Assert.Equal(1, objAccess.RowCount);
            Assert.Equal(1, objAccess.GetCellValueObject(0, "ShapeID"));
            Assert.Equal("O'Neil", objAccess.GetCellValueObject(0, "Label"));
            Assert.Equal(dtStamp, objAccess.GetCellValueObject(0, "Stamp"));
            Assert.Equal(true, objAccess.GetCellValueObject(0, "IsOn"));
            Assert.Equal(7.25m, objAccess.GetCellValueObject(0, "Hours"));
            Assert.Equal(1.5, objAccess.GetCellValueObject(0, "Rate"));
            Assert.Equal("C:\\temp", objAccess.GetCellValueObject(0, "Notes"));
            Assert.IsType<DateTime>(objAccess.GetCellValueObject(0, "Now"));

            CAccess objCount = new CAccess();
            // Only row 2 has a null Name, so the count is 1 and the sum and max are both 2; the
            // unnamed max column is read by its index 2.
            objCount.ExecuteSelect("select Count(ShapeID) As MyCount, sum(ShapeID) as Total, max(ShapeID) from tmpShape where Name is null");
            Assert.Equal(1, objCount.GetCellValueObject(0, "MyCount"));
            Assert.Equal(2, objCount.GetCellValueObject(0, "Total"));
            Assert.Equal(2, objCount.GetCellValueObject(0, 2));

            // The insert names TB_TA_RESULT and the select names TB_TA_Result, so the table name
            // must resolve regardless of case; nDateTime holds seconds counted from 1970.
            objAccess.ExecuteInsert("insert into TB_TA_RESULT (nUserIdn, nDateTime, nShiftIdn, nTAResult) values (5, 1305726310, 0, 8)");
            CAccess objBioStar = new CAccess();
            objBioStar.ExecuteSelect("\r\nselect DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,\r\n" +
                "CONVERT(VARCHAR(10), DATEADD(second, nDateTime, convert(datetime, '1970/1/1')), 111) + ' x' As Day\r\nfrom TB_TA_Result where nTAResult > 7");
            // Style 111 formats the date part as yyyy/MM/dd, and the literal " x" shows string
            // concatenation with + works on the result.
            Assert.Equal(new DateTime(2011, 5, 18, 13, 45, 10), objBioStar.GetCellValueObject(0, "LoggedTime"));
            Assert.Equal("2011/05/18 x", objBioStar.GetCellValueObject(0, "Day"));
        }

        // An ALTER closes its connection again, so the same CAccess runs the next statement.
        [Fact]
        public void AnAlterTableLeavesTheConnectionFreeForTheNextStatement()
        {
            CAccess objAccess = new CAccess();
            objAccess.ExecuteUpdate("create table tmpAlter ([AlterID] [int] PRIMARY KEY)");
            objAccess.ExecuteAlterTable("alter table tmpAlter add [Name] [nvarchar](50) null");
            objAccess.ExecuteInsert("insert into tmpAlter ([AlterID], [Name]) values (1, 'one')");
            objAccess.ExecuteSelect("select [Name] from tmpAlter");
            Assert.Equal("one", objAccess.GetCellValue(0, "Name"));
        }

        /// <summary>
        /// Writes a connection string with a wrong password into TestDatabase.DbTxt and accepts any
        /// exception type; the finally puts the real password back so later tests can connect.
        /// </summary>
        [Fact]
        public void AWrongPasswordMakesCAccessThrow()
        {
            File.WriteAllText(TestDatabase.DbTxt, TestDatabase.ConnectionString("wrong"));
            try
            {
                Assert.ThrowsAny<Exception>(() => new CAccess().ExecuteSelect("Select * from TB_User"));
            }
            finally
            {
                File.WriteAllText(TestDatabase.DbTxt, TestDatabase.ConnectionString(TestDatabase.PASSWORD));
            }
        }

        // The fixture has run the update once on the fresh database, as the start does.
        [Fact]
        public void TheUpdateCreatesTheTablesKeysAndSeedRowsAndASecondRunAddsNothing()
        {
            // 90 and 50 are lower bounds, but the 50 form rows are exact. STATISTICS has one row
            // per indexed column, so 2 for the pk comment means a two-column key.
            Dictionary<string, long> dctBefore = Snapshot();
            Assert.True(dctBefore["tables"] > 90);
            Assert.True(dctBefore["foreign keys"] > 50);
            Assert.Equal(50, dctBefore["tblLanvatiaForm"]);
            Assert.Equal(2, dctBefore["pk_tblLanvatiaFormLanvatiaUser"]);
            CLanvatiaUserList colAdmins = new CLanvatiaUserList("select * from tblLanvatiaUser where IsMasterAdmin = 1");
            Assert.Equal("admin", Assert.Single(colAdmins).Username);

            // Running the update again must add nothing: Assert.Equal on the dictionaries compares
            // every key and every count.
            g_DataBaseUpdate.RunUpdates();

            Assert.Equal(dctBefore, Snapshot());
        }

        // The seeded lists file each row under its own list: the e-mail column under the e-mail
        // list type, and each country's national day (Lesotho's 11 March, Namibia's 21 March)
        // under that country's day list only.
        [Fact]
        public void SeededRowsStandInTheirOwnLists()
        {
            // Finds the EMailAddress column, loads its type by id and checks that the type's name
            // is the e-mail list.
            Assert.Equal("Email List", new CVIPColumnType(new CVIPColumnList().Single(x => x.VIPColumnName == "EMailAddress").VIPColumnTypeID).Name);
            CDayListList lstDayLists = new CDayListList();
            // Single throws if a day list with that name is missing or duplicated, so the checks
            // also prove each country list is unique.
            Func<string, int, bool> HasMarchDay = (sName, iDay) => lstDayLists.Single(x => x.Name == sName).DayListDaies.Any(x => x.Month == 3 && x.Day == iDay);
            Assert.True(HasMarchDay("Lesotho", 11) && !HasMarchDay("Lesotho", 21));
            Assert.True(HasMarchDay("Namibia", 21) && !HasMarchDay("Namibia", 11));
        }

        // A version update that fails (its table is not there yet) is not marked done, so the next
        // start runs it again; once it has run it is marked done.
        [Fact]
        public void AVersionUpdateThatFailsIsNotMarkedDoneAndRunsAgain()
        {
            // The table lists are loaded before either AddUpdateValues call.
            g_DataBaseUpdate.LoadTableLists();
            string sQuery = "insert into tmpRetry ([RetryID]) values (1)";
            // This first call fails because tmpRetry does not exist yet, and the update key built
            // from "9999" and "0" must stay unmarked.
            g_DataBaseUpdate.AddUpdateValues(sQuery, "9999", "0");
            Assert.False(g_GlobalData.HasBeenUpdated("Update_9999_0"));

            CAccess objAccess = new CAccess();
            objAccess.ExecuteUpdate("create table tmpRetry ([RetryID] [int] PRIMARY KEY)");
            // The same query and version run again after the table exists. This time it succeeds
            // and is marked, and the count of 1 shows the row was inserted once.
            g_DataBaseUpdate.AddUpdateValues(sQuery, "9999", "0");
            Assert.True(g_GlobalData.HasBeenUpdated("Update_9999_0"));
            objAccess.ExecuteSelect("select count(RetryID) As MyCount from tmpRetry");
            Assert.Equal("1", objAccess.GetCellValue(0, "MyCount"));
        }

        /// <summary>Tables, columns, keys, triggers and the rows of every table.</summary>
        private Dictionary<string, long> Snapshot()
        {
            // All counts go into one dictionary, so two snapshots compare with a single
            // Assert.Equal.
            Dictionary<string, long> dct = new Dictionary<string, long>();
            using (MySqlConnection objConnection = m_Database.Open())
            {
                dct["tables"] = Scalar(objConnection, "select count(*) from information_schema.TABLES where TABLE_SCHEMA = database() and TABLE_TYPE = 'BASE TABLE'");
                dct["columns"] = Scalar(objConnection, "select count(*) from information_schema.COLUMNS c join information_schema.TABLES t using (TABLE_SCHEMA, TABLE_NAME) where c.TABLE_SCHEMA = database() and t.TABLE_TYPE = 'BASE TABLE'");
                dct["foreign keys"] = Scalar(objConnection, "select count(*) from information_schema.REFERENTIAL_CONSTRAINTS where CONSTRAINT_SCHEMA = database()");
                dct["triggers"] = Scalar(objConnection, "select count(*) from information_schema.TRIGGERS where TRIGGER_SCHEMA = database()");
                dct["pk_tblLanvatiaFormLanvatiaUser"] = Scalar(objConnection, "select count(*) from information_schema.STATISTICS where TABLE_SCHEMA = database() and INDEX_COMMENT = 'pk_tblLanvatiaFormLanvatiaUser'");
                List<string> lstTables = new List<string>();
                // The list is read to the end before any counting, because a connection cannot run
                // another command while a reader is open on it.
                using (MySqlDataReader objReader = new MySqlCommand("select TABLE_COMMENT from information_schema.TABLES where TABLE_SCHEMA = database() and TABLE_TYPE = 'BASE TABLE'", objConnection).ExecuteReader())
                    while (objReader.Read())
                        lstTables.Add(objReader.GetString(0));
                foreach (string sTable in lstTables)
                    dct[sTable] = Scalar(objConnection, "select count(*) from `" + sTable + "`");
            }
            return dct;
        }

        private static long Scalar(MySqlConnection objConnection, string sSQL)
        {
            // ExecuteScalar returns count(*) as an object; converting it to long gives every value
            // in the snapshot the same type for comparison.
            return Convert.ToInt64(new MySqlCommand(sSQL, objConnection).ExecuteScalar());
        }
    }
}
