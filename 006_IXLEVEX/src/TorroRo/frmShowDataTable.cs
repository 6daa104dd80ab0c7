using System.Data;
using System.Windows.Forms;

namespace TorroRo
{
    /// <summary>
    /// Shows a DataTable read from VIP in a read-only grid (mySync.Retrieve).
    /// </summary>
    public partial class frmShowDataTable : Form
    {
        public frmShowDataTable(DataTable dt)
        {
            InitializeComponent();
            dgvData.DataSource = dt;
            Text = "VIP Data (" + dt.Rows.Count + " rows)";
        }
    }
}
