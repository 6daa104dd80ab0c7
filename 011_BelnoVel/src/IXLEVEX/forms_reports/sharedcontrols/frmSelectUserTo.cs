/*
 * A modal dialog, built entirely in code, that picks a copy target. The user combo is filled once
 * from CLanvatiaUserList(true), and its items are the user objects themselves. Pressing OK checks
 * that a user is chosen when "User" is ticked, then copies the radio states into the three
 * properties and closes with DialogResult.OK. Callers should read the properties only after
 * ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    /// <summary>
    /// Chooses who receives a copy of a report setup: one user, everyone, or everyone but the
    /// signed-in user. Closing without OK leaves all three empty.
    /// </summary>
    public class frmSelectUserTo : Form
    {
        private RadioButton rbUser = new RadioButton();
        private RadioButton rbEveryone = new RadioButton();
        private RadioButton rbEveryoneExceptMe = new RadioButton();
        private ComboBox cbUser = new ComboBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public CLanvatiaUser LanvatiaUser { get; private set; }
        public bool CopyToEveryone { get; private set; }
        public bool CopyToEveryoneExceptMe { get; private set; }

        public frmSelectUserTo()
        {
            this.Text = "Copy Report Setup To";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(330, 150);

            rbUser.Text = "User";
            rbUser.Location = new Point(10, 12);
            rbUser.Size = new Size(60, 20);
            // "User" starts ticked and the combo keeps its default Enabled state, so the two agree
            // before the handler below has ever run.
            rbUser.Checked = true;
            cbUser.Location = new Point(75, 11);
            cbUser.Size = new Size(245, 21);
            cbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combo displays this property of each CLanvatiaUser, while SelectedItem still
            // returns the whole object for the cast in btnOK_Click.
            cbUser.DisplayMember = "FirstnameLastname";
            foreach (CLanvatiaUser objUser in new CLanvatiaUserList(true))
                cbUser.Items.Add(objUser);
            rbEveryone.Text = "Everyone";
            rbEveryone.Location = new Point(10, 42);
            rbEveryone.Size = new Size(200, 20);
            rbEveryoneExceptMe.Text = "Everyone except me";
            rbEveryoneExceptMe.Location = new Point(10, 70);
            rbEveryoneExceptMe.Size = new Size(200, 20);
            // The three radios share one container, so they are mutually exclusive; leaving "User"
            // greys the combo but keeps whatever it had selected.
            rbUser.CheckedChanged += delegate { cbUser.Enabled = rbUser.Checked; };
            btnOK.Text = "OK";
            btnOK.Location = new Point(164, 112);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(245, 112);
            // Because this button has a DialogResult, it closes the modal dialog without a
            // handler, and the properties keep their defaults.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { rbUser, cbUser, rbEveryone, rbEveryoneExceptMe, btnOK, btnCancel });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty user choice keeps the dialog open, and nothing is assigned.
            if (rbUser.Checked && cbUser.SelectedItem == null)
            {
                Class.Global.g_GlobalData.ShowMessageBox("Copy Report Setup", "Please select a user.");
                return;
            }
            // Only one radio can be checked, so exactly one of the user or the two flags ends up
            // set.
            LanvatiaUser = rbUser.Checked ? cbUser.SelectedItem as CLanvatiaUser : null;
            CopyToEveryone = rbEveryone.Checked;
            CopyToEveryoneExceptMe = rbEveryoneExceptMe.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
