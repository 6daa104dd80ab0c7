using System;
using System.Windows.Forms;
using Lanvatia.Licence;
using IXLEVEX.Class.Licence;

namespace IXLEVEX.forms_clientkey
{
    /// <summary>
    /// Shown when the employees, scanners or user accounts in use exceed the licence: tells the user
    /// and lists what the installed licence key allows.
    /// </summary>
    public partial class frmLicenseKeyInfo : Form
    {
        public frmLicenseKeyInfo()
        {
            InitializeComponent();

            CLanvatiaLicence objLicence = new CLanvatiaLicence();
            txtClientKey.Text = objLicence.ClientKey;
            txtClientCode.Text = objLicence.ClientCode;
            CKeyLanvatia objKey = objLicence.LicenceKey;
            if (objKey != null)
            {
                txtValid.Text = objKey.MainApplication.Dates.DateFrom.ToShortDateString() + " - " + objKey.MainApplication.Dates.DateTo.ToShortDateString();
                txtEmployees.Text = objKey.MainApplication.Contract.Employees.ToString();
                txtScanners.Text = objKey.MainApplication.Contract.Scanners.ToString();
                txtUserAccounts.Text = objKey.MainApplication.Contract.UserAccounts.ToString();
                txtComputers.Text = objKey.MainApplication.Contract.Computers.ToString();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
