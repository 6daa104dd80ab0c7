using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace IXLEVEX.Class.Database
{
    /// <summary>
    /// Asks for the database server, database, user and password when the start's probe fails,
    /// tests them with the same probe and saves the connection in db.txt beside the program,
    /// where g_GlobalData.DatabaseConnectionString reads it.
    /// </summary>
    public partial class frmSetupDatabase : Form
    {
        public bool Success { get; private set; }

        public frmSetupDatabase()
        {
            InitializeComponent();
            txtDatabase.Text = "BioStar";
            if (File.Exists(DatabaseFile))
            {
                CAccess objAccess = new CAccess();
                txtServer.Text = objAccess.SERVER;
                txtDatabase.Text = objAccess.DATABASE;
                txtUsername.Text = objAccess.USERNAME;
                txtPassword.Text = objAccess.PASSWORD;
            }
        }

        public frmSetupDatabase(string sMessage) : this()
        {
            lblMessage.Text = sMessage;
        }

        private static string DatabaseFile
        {
            get { return Path.Combine(Application.StartupPath, "db.txt"); }
        }

        private string ConnectionString
        {
            get
            {
                return "Provider=SQLOLEDB;Data Source=" + txtServer.Text.Trim() + ";Initial Catalog=" + txtDatabase.Text.Trim() +
                    ";User ID=" + txtUsername.Text.Trim() + ";Password=" + txtPassword.Text;
            }
        }

        /// <summary>
        /// Runs the start's probe against the entered details; the error, if any, is shown.
        /// </summary>
        private bool TestConnection()
        {
            try
            {
                using (OleDbConnection objConnection = new OleDbConnection(ConnectionString))
                {
                    objConnection.Open();
                    new OleDbCommand("Select * from TB_User", objConnection).ExecuteNonQuery();
                }
                lblMessage.Text = "Connection succeeded.";
                return true;
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
                return false;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            TestConnection();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!TestConnection()) return;
            File.WriteAllText(DatabaseFile, ConnectionString);
            Success = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
