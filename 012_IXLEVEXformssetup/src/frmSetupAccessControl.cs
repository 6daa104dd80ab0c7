/*
 * A two-pane user screen built in code, with the user list on the left and an editor panel filling
 * the rest. Choosing a list entry or pressing Add User replaces any open ucAccessControl_User with
 * a new one in panUser. The editor's Close event removes and disposes it, then refills the list.
 * The ucUser field ensures at most one editor exists at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;

namespace IXLEVEX.forms_setup
{
    /// <summary>
    /// "Setup - User Access Control" (menu FormName frmSetupAccessControl): lists the users; the
    /// picked user, or a new one from Add User, is edited in a ucAccessControl_User beside the list.
    /// When that screen closes (Save, Cancel, Delete User) the list is read again.
    /// </summary>
    public class frmSetupAccessControl : IXLEVEX.forms_display.frmBase
    {
        private ListBox lstUsers = new ListBox();
        private Button btnAddUser = new Button();
        private Panel panUser = new Panel();
        /// <summary>
        /// This is null whenever no editor is shown.
        /// </summary>
        private ucAccessControl_User ucUser;

        public frmSetupAccessControl()
        {
            this.Text = "User Access Control";

            Panel panList = new Panel();
            panList.Dock = DockStyle.Left;
            panList.Width = 220;
            panList.Padding = new Padding(6);

            lstUsers.Dock = DockStyle.Fill;
            lstUsers.IntegralHeight = false;
            lstUsers.DisplayMember = "FirstnameLastname";
            lstUsers.SelectedIndexChanged += new EventHandler(lstUsers_SelectedIndexChanged);

            btnAddUser.Text = "Add User";
            btnAddUser.Dock = DockStyle.Bottom;
            btnAddUser.Height = 30;
            btnAddUser.BackColor = SystemColors.Control;
            // Add User is enabled only when the signed-in user has the add-users permission.
            btnAddUser.Enabled = g_Login.CurrentUser.Access_Setup_Users_Add;
            btnAddUser.Click += new EventHandler(btnAddUser_Click);

            // Docking runs from the last-added control backwards, so the button claims the bottom
            // strip first and the list fills the space above it.
            panList.Controls.Add(lstUsers);
            panList.Controls.Add(btnAddUser);

            panUser.Dock = DockStyle.Fill;
            panUser.AutoScroll = true;

            // The left-docked list panel is added last, so it is laid out first and the fill panel
            // takes the remaining width.
            this.Controls.Add(panUser);
            this.Controls.Add(panList);

            this.LoadUsers();
        }

        private void LoadUsers()
        {
            // Clearing raises SelectedIndexChanged with no selected item, which the handler
            // ignores because of its null check.
            lstUsers.Items.Clear();
            foreach (CLanvatiaUser objUser in new CLanvatiaUserList(true))
                lstUsers.Items.Add(objUser);
        }

        private void ShowUser(CLanvatiaUser objUser)
        {
            // The old editor is removed first, so the panel never holds two.
            this.RemoveUser();
            ucUser = new ucAccessControl_User(objUser);
            ucUser.Dock = DockStyle.Fill;
            ucUser.Close += new Action(ucUser_Close);
            panUser.Controls.Add(ucUser);
        }

        private void RemoveUser()
        {
            if (ucUser != null)
            {
                panUser.Controls.Remove(ucUser);
                // Removing a control from Controls does not dispose it, so it is disposed here.
                ucUser.Dispose();
                ucUser = null;
            }
        }

        private void ucUser_Close()
        {
            this.RemoveUser();
            // Reloading clears the selection, so the closed editor is not reopened.
            this.LoadUsers();
        }

        private void lstUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            CLanvatiaUser objUser = lstUsers.SelectedItem as CLanvatiaUser;
            if (objUser != null)
                this.ShowUser(new CLanvatiaUser(objUser.LanvatiaUserID));
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            // Clearing the selection means that picking the same user afterwards counts as a
            // change and opens an editor again.
            lstUsers.ClearSelected();
            this.ShowUser(new CLanvatiaUser());
        }
    }
}
