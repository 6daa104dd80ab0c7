/*
 * Shows an error factory's warnings table in a read-only grid whose columns fill its width, with a
 * Close button that also answers Escape. The grid binds to the factory's WarningsDataTable, so its
 * columns come from that table. A null factory leaves the grid empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXLEVEX.General
{
    /// <summary>
    /// Lists the warnings (employee errors) that an error factory has built for a report or an
    /// export, one row per warning.
    /// </summary>
    public class frmWarnings : Form
    {
        private DataGridView dgvWarnings = new DataGridView();
        private Button btnClose = new Button();

        public frmWarnings(CLanvatiaEmployeeErrorFactory objLanvatiaEmployeeErrorFactory)
        {
            this.Text = "Warnings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(700, 450);
            this.MinimizeBox = false;

            dgvWarnings.Location = new Point(5, 5);
            dgvWarnings.Size = new Size(690, 405);
            dgvWarnings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The grid is read-only and has no add or delete rows, so it only displays the
            // factory's table.
            dgvWarnings.ReadOnly = true;
            dgvWarnings.AllowUserToAddRows = false;
            dgvWarnings.AllowUserToDeleteRows = false;
            dgvWarnings.RowHeadersVisible = false;
            dgvWarnings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvWarnings.BackgroundColor = Color.White;
            btnClose.Text = "Close";
            btnClose.Location = new Point(615, 418);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = btnClose;
            this.Controls.AddRange(new Control[] { dgvWarnings, btnClose });

            // A null factory is allowed and simply shows an empty grid.
            if (objLanvatiaEmployeeErrorFactory != null)
                dgvWarnings.DataSource = objLanvatiaEmployeeErrorFactory.WarningsDataTable;
        }
    }
}
