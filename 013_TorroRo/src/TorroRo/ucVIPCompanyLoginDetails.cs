/*
 * Shows one company's VIP logon values in text boxes for editing and writes them back to the
 * object passed to the constructor. Saving copies every box into that object and calls its Save
 * before raising the Save event, so handlers run after the values are stored.
 */
using System;
using System.Windows.Forms;
using IXLEVEX;

namespace TorroRo
{
    /// <summary>
    /// The VIP ODBC logon values of one company (tblVIPPayrolCompany: Username, PasswordHashed,
    /// NTL, LLU, RDB, PC, DS, RO), as g_GlobalData.VIPCompanyConnectionString passes them on.
    /// Save stores them and raises Save; Cancel raises Cancel.
    /// </summary>
    public partial class ucVIPCompanyLoginDetails : UserControl
    {
        public event Action Cancel;
        public event Action Save;

        private CVIPPayrolCompany m_objCompany;

        /// <summary>
        /// Each box is filled from the property that btnSave_Click later writes it back to, so
        /// adding a field means changing both methods.
        /// </summary>
        public ucVIPCompanyLoginDetails(CVIPPayrolCompany objCompany)
        {
            InitializeComponent();
            m_objCompany = objCompany;
            this.lblHeading.Text = objCompany.Name;
            this.txtUsername.Text = objCompany.Username;
            this.txtPassword.Text = objCompany.PasswordHashed;
            this.txtNTL.Text = objCompany.NTL;
            this.txtLLU.Text = objCompany.LLU;
            this.txtRDB.Text = objCompany.RDB;
            this.txtPC.Text = objCompany.PC;
            this.txtDS.Text = objCompany.DS;
            this.txtRO.Text = objCompany.RO;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_objCompany.Username = this.txtUsername.Text;
            m_objCompany.PasswordHashed = this.txtPassword.Text;
            m_objCompany.NTL = this.txtNTL.Text;
            m_objCompany.LLU = this.txtLLU.Text;
            m_objCompany.RDB = this.txtRDB.Text;
            m_objCompany.PC = this.txtPC.Text;
            m_objCompany.DS = this.txtDS.Text;
            m_objCompany.RO = this.txtRO.Text;
            m_objCompany.Save();
            if (Save != null)
            {
                Save();
            }
        }

        /// <summary>
        /// Nothing is copied back here, so any edits in the boxes are dropped and the company
        /// object keeps its loaded values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel();
            }
        }
    }
}
