using System;
using System.Windows.Forms;

namespace TorroRo
{
    /// <summary>
    /// Lists the CSV rows that ucSyncExportTimeEntries could not import (no matching employee).
    /// </summary>
    public partial class frmFailedImports : Form
    {
        public frmFailedImports(string sFailedImports)
        {
            InitializeComponent();
            this.txtFailedImports.Text = sFailedImports.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
