/*
 * Collects a name and a description, and on Save builds a new report setup owned by the signed-in
 * user, saves it and closes with OK. The saved setup is exposed through UserReportSetup, which
 * stays null when the dialog is cancelled, so callers should read it only after an OK result. A
 * blank or whitespace-only name shows a message and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    /// <summary>
    /// Asks for the name and description of a new report setup and saves it for the signed-in
    /// user, listing records individually and printing sequentially until the user changes that.
    /// </summary>
    public class frmAddReportSetup : Form
    {
        private TextBox txtName = new TextBox();
        private TextBox txtDescription = new TextBox();
        private Button btnSave = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// Set only after the setup has been saved.
        /// </summary>
        public CUserReportSetup UserReportSetup { get; private set; }

        public frmAddReportSetup()
        {
            this.Text = "Add Report Setup";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(360, 150);

            Label lblName = new Label() { Text = "Name", Location = new Point(10, 14), Size = new Size(80, 17) };
            Label lblDescription = new Label() { Text = "Description", Location = new Point(10, 42), Size = new Size(80, 17) };
            txtName.Location = new Point(95, 11);
            txtName.Size = new Size(255, 20);
            txtDescription.Location = new Point(95, 39);
            txtDescription.Size = new Size(255, 60);
            // AcceptsReturn is left at its default, so pressing Enter in the description triggers
            // Save instead of adding a line.
            txtDescription.Multiline = true;
            btnSave.Text = "Save";
            btnSave.Location = new Point(194, 112);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(275, 112);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblName, lblDescription, txtName, txtDescription, btnSave, btnCancel });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The name is trimmed before the check, so a name of only spaces counts as empty.
            if (txtName.Text.Trim() == "")
            {
                Class.Global.g_GlobalData.ShowMessageBox("Report Setup", "Please enter a name for the report setup.");
                return;
            }
            CUserReportSetup objUserReportSetup = new CUserReportSetup();
            // The name is stored trimmed and the description exactly as typed.
            objUserReportSetup.Name = txtName.Text.Trim();
            objUserReportSetup.Description = txtDescription.Text;
            objUserReportSetup.LanvatiaUserID = Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID;
            // Only these two layout flags are set here; the setup's other properties keep whatever
            // CUserReportSetup gives them.
            objUserReportSetup.ListRecordsIndividually = true;
            objUserReportSetup.PrintSequentially = true;
            objUserReportSetup.Save();
            UserReportSetup = objUserReportSetup;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
