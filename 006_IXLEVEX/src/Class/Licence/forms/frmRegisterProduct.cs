using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace IXLEVEX.Update_Registration
{
    /// <summary>
    /// Registers this computer (its MAC address) on the licence: shows the client key and code,
    /// asks for the licence password and the name of the person registering. CValidateLicence
    /// reads ClientKey, Password, Mac and FullName after an OK.
    /// </summary>
    public partial class frmRegisterProduct : Form
    {
        public string ClientKey
        {
            get { return txtClientKey.Text; }
            set { txtClientKey.Text = value ?? ""; }
        }

        public string ClientCode
        {
            get { return txtClientCode.Text; }
            set { txtClientCode.Text = value ?? ""; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value ?? ""; }
        }

        public string FullName
        {
            get { return txtFullName.Text.Trim(); }
            set { txtFullName.Text = value ?? ""; }
        }

        /// <summary>
        /// The MAC address of this computer.
        /// </summary>
        public string Mac
        {
            get { return txtMac.Text; }
        }

        public frmRegisterProduct()
        {
            InitializeComponent();
            txtMac.Text = LocalMacAddress();
        }

        /// <summary>
        /// The physical address of the first working network card that is not the loopback, as
        /// hexadecimal digits (e.g. 001A2B3C4D5E); empty when there is none.
        /// </summary>
        public static string LocalMacAddress()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                .OrderBy(n => n.OperationalStatus == OperationalStatus.Up ? 0 : 1)
                .ThenBy(n => n.Name)
                .FirstOrDefault();
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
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
