using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IXLEVEX.Class.DataBaseUpdate;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXLEVEX.Tests
{
    /// <summary>
    /// A fresh database for one test class, on the local MariaDB that stubs/start-hosts.sh starts
    /// (127.0.0.1:3307): created with the same setup SQL as start-hosts.sh (the SQL Server catalog,
    /// BioStar's tables, base-schema.sql), brought up to date by the program's own update as the start
    /// does, and named in db.txt beside the program, where g_GlobalData.DatabaseConnectionString reads
    /// it. Dropped afterwards. The database has one name per test process, since the program keeps
    /// CAccess objects (and so their connection string) in static fields; and as db.txt is one file,
    /// the test classes run one after the other. Under dotnet test the program's folder is the test
    /// host's, which every test run on the machine shares: a lock on db.txt.lock there makes other
    /// runs wait while a class uses the database.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        public const string SERVER = "127.0.0.1,3307";
        public const string USER = "ixlevex";
        public const string PASSWORD = "ixlevex";
        public static readonly string NAME = "IXLEVEX_Test_" + System.Diagnostics.Process.GetCurrentProcess().Id;

        private readonly FileStream m_Lock;

        public TestDatabase()
        {
            m_Lock = new FileStream(DbTxt + ".lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            for (DateTime dtGiveUp = DateTime.Now.AddMinutes(20); ; Thread.Sleep(200))
            {
                try
                {
                    m_Lock.Lock(0, 1);
                    break;
                }
                catch (IOException)
                {
                    if (DateTime.Now > dtGiveUp)
                        throw;
                }
            }
            string sRepo = FindRepository();
            using (MySqlConnection objConnection = OpenServer())
            {
                Execute(objConnection, "DROP DATABASE IF EXISTS `" + NAME + "`; CREATE DATABASE `" + NAME + "`");
                if (Convert.ToInt32(new MySqlCommand("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = 'sys' AND TABLE_NAME = 'objects'", objConnection).ExecuteScalar()) == 0)
                    Execute(objConnection, File.ReadAllText(Path.Combine(sRepo, "stubs/SqlServer/sys.sql")));
                objConnection.ChangeDatabase(NAME);
                Execute(objConnection, File.ReadAllText(Path.Combine(sRepo, "stubs/SqlServer/catalog.sql")));
                Execute(objConnection, File.ReadAllText(Path.Combine(sRepo, "stubs/BioStar/biostar.sql")));
                Execute(objConnection, File.ReadAllText(Path.Combine(sRepo, "006_IXLEVEX/src/General/Updates/base-schema.sql")));
            }
            File.WriteAllText(DbTxt, ConnectionString(PASSWORD));
            g_DataBaseUpdate.RunUpdates();
        }

        /// <summary>db.txt beside the program (Application.StartupPath), as CAccess reads it.</summary>
        public static string DbTxt
        {
            get { return Path.Combine(Application.StartupPath, "db.txt"); }
        }

        /// <summary>The OLE DB connection string the program keeps in db.txt.</summary>
        public static string ConnectionString(string sPassword)
        {
            return "Provider=SQLOLEDB;Data Source=" + SERVER + ";Initial Catalog=" + NAME + ";User ID=" + USER + ";Password=" + sPassword;
        }

        /// <summary>A direct session on the test database, to look at what the program wrote.</summary>
        public MySqlConnection Open()
        {
            MySqlConnection objConnection = OpenServer();
            objConnection.ChangeDatabase(NAME);
            return objConnection;
        }

        public void Dispose()
        {
            using (MySqlConnection objConnection = OpenServer())
                Execute(objConnection, "DROP DATABASE IF EXISTS `" + NAME + "`");
            File.Delete(DbTxt);
            m_Lock.Unlock(0, 1);
            m_Lock.Dispose();
        }

        private static MySqlConnection OpenServer()
        {
            MySqlConnection objConnection = new MySqlConnection("Server=127.0.0.1;Port=3307;User ID=" + USER + ";Password=" + PASSWORD + ";SslMode=None;AllowUserVariables=true");
            objConnection.Open();
            return objConnection;
        }

        private static void Execute(MySqlConnection objConnection, string sSQL)
        {
            using (MySqlCommand objCommand = new MySqlCommand(sSQL, objConnection))
                objCommand.ExecuteNonQuery();
        }

        /// <summary>The repository holding the setup SQL: above the test output, else IXLEVEX_REPO,
        /// else /work/main (where a copy of the tests elsewhere comes from).</summary>
        internal static string FindRepository()
        {
            DirectoryInfo objDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (objDir != null && !File.Exists(Path.Combine(objDir.FullName, "stubs/start-hosts.sh")))
                objDir = objDir.Parent;
            if (objDir != null)
                return objDir.FullName;
            return Environment.GetEnvironmentVariable("IXLEVEX_REPO") ?? "/work/main";
        }
    }

}
