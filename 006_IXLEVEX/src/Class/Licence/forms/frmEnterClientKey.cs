using System;
using System.IO;
using System.Windows.Forms;

namespace IXLEVEX.Update_Registration
{
    /// <summary>
    /// Asks for the client key and password that LANVATIA issued, and optionally for a key file on
    /// disk (offline licence). CValidateLicence reads ClientKey, Password, KeyFile and KeyFilePath
    /// after an OK, and sets KeyFile itself when it downloads the key file.
    /// </summary>
    public partial class frmEnterClientKey : Form
    {
        private string m_sKeyFile = "";

        public string ClientKey
        {
            get { return txtClientKey.Text.Trim(); }
            set { txtClientKey.Text = value ?? ""; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value ?? ""; }
        }

        /// <summary>
        /// The contents of the licence key file (never null).
        /// </summary>
        public string KeyFile
        {
            get { return m_sKeyFile; }
            set { m_sKeyFile = value ?? ""; }
        }

        /// <summary>
        /// The path of a key file chosen on disk; empty when the key file comes from the licence server.
        /// </summary>
        public string KeyFilePath
        {
            get { return txtKeyFilePath.Text; }
            set { txtKeyFilePath.Text = value ?? ""; }
        }

        public frmEnterClientKey()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Key files (*.xml;*.key)|*.xml;*.key|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    KeyFilePath = dlg.FileName;
                }
            }
        }

        private void btnClearKeyFile_Click(object sender, EventArgs e)
        {
            KeyFilePath = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A chosen key file is read here; without one the key file is fetched from the licence server.
            if (KeyFilePath != "")
            {
                if (!File.Exists(KeyFilePath))
                {
                    MessageBox.Show("The key file could not be found.", "Client Key");
                    return;
                }
                KeyFile = File.ReadAllText(KeyFilePath);
            }
            else
            {
                KeyFile = "";
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
