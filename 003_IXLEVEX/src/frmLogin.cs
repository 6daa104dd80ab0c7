using System;
using System.Windows.Forms;

namespace IXLEVEX.General
{
    /// <summary>
    /// Signs a user of tblLanvatiaUser in: the password is kept encrypted, as the access control
    /// screen saves it.
    /// </summary>
    public partial class frmLogin : Form
    {
        private readonly CEncrypt enc = new CEncrypt("ENCRYPTION_KEY_PLACEHOLDER");

        public CLanvatiaUser User { get; private set; }

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog; returns the signed-in user, or null when it is cancelled.
        /// </summary>
        public static CLanvatiaUser SignIn()
        {
            using (frmLogin frm = new frmLogin())
            {
                frm.ShowDialog();
                return frm.User;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            CLanvatiaUserList objUsers = new CLanvatiaUserList(true);
            foreach (CLanvatiaUser objUser in objUsers)
            {
                if (string.Equals(objUser.Username, txtUsername.Text.Trim(), StringComparison.OrdinalIgnoreCase) &&
                    !string.IsNullOrEmpty(objUser.Password) && enc.EncrypText(txtPassword.Text) == objUser.Password)
                {
                    User = objUser;
                    Close();
                    return;
                }
            }
            lblMessage.Text = "Wrong username or password.";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
