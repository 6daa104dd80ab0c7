/*
 * Lists every user except the setup's owner as a checkbox, pre-checked when the setup already has
 * a share for that user, and on Save rewrites the setup's shares to match. Save first deletes
 * every existing share of the setup and then saves one new share per checked user, so the stored
 * shares end up equal to the checked list. The setup's share list is then set to null and the form
 * closes with OK. Cancel or Escape closes the form with Cancel and writes nothing.
 */
using IXLEVEX;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelnoVel.forms_sharedcontrols
{
    /// <summary>
    /// Chooses the users a report setup is shared with (tblUserReportShare). Save replaces the
    /// setup's shares with the checked users.
    /// </summary>
    public class frmShareWith : Form
    {
        /// <summary>
        /// Kept for Save, which reads and rewrites this setup's shares.
        /// </summary>
        private CUserReportSetup m_objUserReportSetup;
        private CheckedListBox clbUsers = new CheckedListBox();
        private Button btnSave = new Button();
        private Button btnCancel = new Button();

        public frmShareWith(CUserReportSetup objUserReportSetup)
        {
            m_objUserReportSetup = objUserReportSetup;
            this.Text = "Share " + objUserReportSetup.Name + " With";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 360);
            this.MinimizeBox = false;

            clbUsers.Location = new Point(5, 5);
            clbUsers.Size = new Size(310, 315);
            clbUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            clbUsers.CheckOnClick = true;
            // The items are the user objects themselves, so the list shows their FirstnameLastname
            // property and Save can cast checked items back to users.
            clbUsers.DisplayMember = "FirstnameLastname";
            btnSave.Text = "Save";
            btnSave.Location = new Point(154, 328);
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(235, 328);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { clbUsers, btnSave, btnCancel });

            // Read once before the loop, so every user is checked against the same share list.
            CUserReportShareList lstShares = objUserReportSetup.UserReportShares;
            foreach (CLanvatiaUser objUser in new CLanvatiaUserList(true))
            {
                // The owner always sees the setup, so only the other users are offered.
                if (objUser.LanvatiaUserID == objUserReportSetup.LanvatiaUserID)
                    continue;
                clbUsers.Items.Add(objUser, lstShares.Any(x => x.LanvatiaUserID == objUser.LanvatiaUserID));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (CUserReportShare objShare in m_objUserReportSetup.UserReportShares)
                objShare.Delete();
            foreach (CLanvatiaUser objUser in clbUsers.CheckedItems)
                new CUserReportShare(m_objUserReportSetup.UserReportSetupID, objUser.LanvatiaUserID).Save();
            m_objUserReportSetup.UserReportShares = null;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
