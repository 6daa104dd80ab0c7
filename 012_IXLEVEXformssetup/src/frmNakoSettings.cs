/*
 * A settings form that loads the stored configuration into its controls and writes each control's
 * value back as the user changes it. The export, automatic-backup, document-management, FTP,
 * email, warnings and export-date settings all go through the static CSetting. During
 * construction, the load flag stays true while controls are filled, so most change handlers skip
 * writing values that were just read. The four employee FTP values are decrypted on load and
 * re-encrypted on every edit, sharing one CEncrypt instance. There is no save step, so Cancel only
 * closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IXLEVEX.forms_setup
{
    public partial class frmNakoSettings : IXLEVEX.forms_display.frmBase
    {
        /// <summary>
        /// The same instance decrypts the stored FTP values in the constructor and encrypts them in
        /// the text handlers, so both directions use one key.
        /// </summary>
        CEncrypt objEncrypt = new CEncrypt("ENCRYPTION_KEY_PLACEHOLDER");
        /// <summary>
        /// True while the constructor fills the controls. Setting Checked, Text or SelectedItem
        /// there raises the change events, and handlers that test this flag then skip writing the
        /// value back. It is set to false as the constructor's last step.
        /// </summary>
        private bool load = true;

        public frmNakoSettings()
        {
            InitializeComponent();

            // The data sources are bound before any SelectedItem is assigned further down, so
            // those assignments have items to match against.
            cbAutoBackupWeeklyHour.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbAutoBackupWeeklyMinute.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;

            cbAutoBackupDayHour.DataSource = IXLEVEX.Class.Global.g_GlobalData.HoursList;
            cbAutoBackupDayMinute.DataSource = IXLEVEX.Class.Global.g_GlobalData.MinutesList;
            cbAutoBackupWeeklyDay.DataSource = IXLEVEX.Class.Global.g_GlobalData.DayList;

            cbExportOneStep.Checked = IXLEVEX.CSetting.ExportOneStep;
            cbExportRequiresApproval.Checked = IXLEVEX.CSetting.ExportRequiresApproval;

            // Only a non-empty stored value is passed to DecreyptText. With nothing stored, the
            // text box keeps its designer default.
            if (!String.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPAddress")))
                txtNakoEmployeeFTPAddress.Text = objEncrypt.DecreyptText(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPAddress"));

            if (!String.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPUsername")))
                txtNakoEmployeeFTPUsername.Text = objEncrypt.DecreyptText(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPUsername"));

            if (!String.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPPassword")))
                txtNakoEmployeeFTPPassword.Text = objEncrypt.DecreyptText(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPPassword"));

            if (!String.IsNullOrEmpty(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPPort")))
                txtNakoEmployeeFTPPort.Text = objEncrypt.DecreyptText(IXLEVEX.CSetting.GetValue("LanvatiaEmployeeFTPPort"));

            cbDisableFileEncryption.Checked = IXLEVEX.CSetting.DocumentManagement_DisableEncryption;
            cbDisableFileCompression.Checked = IXLEVEX.CSetting.DocumentManagement_DisableCompression;
            cbKeepDeletedFileBackups.Checked = IXLEVEX.CSetting.DocumentManagement_KeepOnlineBackupsOfDeletedFiles;

            txtAutoBackupMinutes.Text = IXLEVEX.CSetting.AutoBackup_MinuteMinutes.ToString();

            cbAutomaticBackup.Checked = IXLEVEX.CSetting.AutoBackup_IsOn;
            // Each radio button's CheckedChanged handler runs even while loading and refreshes
            // which group box is enabled, so the boxes match the stored mode once these three
            // lines are done.
            rbAutoBackupDay.Checked = IXLEVEX.CSetting.AutoBackup_IsDaily;
            rbAutoBackupMinute.Checked = IXLEVEX.CSetting.AutoBackup_IsMinutes;
            rbAutoBackupWeekly.Checked = IXLEVEX.CSetting.AutoBackup_IsWeekly;

            // A negative stored hour leaves the combo untouched. Otherwise the number is padded to
            // two digits to match the list entries, so 7 becomes "07" while 14 stays "14".
            if (IXLEVEX.CSetting.AutoBackup_DayHour >= 0)
                cbAutoBackupDayHour.SelectedItem = IXLEVEX.CSetting.AutoBackup_DayHour.ToString().PadLeft(2, '0');

            if (IXLEVEX.CSetting.AutoBackup_DayMinute >= 0)
                cbAutoBackupDayMinute.SelectedItem = IXLEVEX.CSetting.AutoBackup_DayMinute.ToString().PadLeft(2, '0');

            // The weekday is stored as text and selected by that text directly, with no padding.
            if (!String.IsNullOrEmpty(IXLEVEX.CSetting.AutoBackup_WeekDay))
                cbAutoBackupWeeklyDay.SelectedItem = IXLEVEX.CSetting.AutoBackup_WeekDay.ToString();

            if (IXLEVEX.CSetting.AutoBackup_WeekHour >= 0)
                cbAutoBackupWeeklyHour.SelectedItem = IXLEVEX.CSetting.AutoBackup_WeekHour.ToString().PadLeft(2, '0');

            if (IXLEVEX.CSetting.AutoBackup_WeekMinute >= 0)
                cbAutoBackupWeeklyMinute.SelectedItem = IXLEVEX.CSetting.AutoBackup_WeekMinute.ToString().PadLeft(2, '0');

            cbMoveDatabaseFile.Checked = IXLEVEX.CSetting.AutoBackup_MoveBackup;
            cbCompressDatabaseFiles.Checked = IXLEVEX.CSetting.AutoBackup_CompressBackup;


            txtAutoBackup_OutputPath.Text = IXLEVEX.CSetting.AutoBackup_OutputPath;
            txtAutoBackupDestinationDirectory.Text = IXLEVEX.CSetting.AutoBackup_DestinationDirectory;

            txtLeaveFTPAddress.Text = IXLEVEX.CSetting.Leave_FTPAddress;
            txtLeaveFTPUsername.Text = IXLEVEX.CSetting.Leave_FTPUsername;
            txtLeaveFTPPassword.Text = IXLEVEX.CSetting.Leave_FTPPassword;
            txtLeaveFTPPort.Text = IXLEVEX.CSetting.Leave_FTPPort;

            txtEmailServer.Text = IXLEVEX.CSetting.Email_ServerAddress;
            txtEmailUsername.Text = IXLEVEX.CSetting.Email_Username;
            txtEmailPassword.Text = IXLEVEX.CSetting.Email_Password;
            txtEmailPort.Text = IXLEVEX.CSetting.Email_Port;


            cbWarningsIncludeAbsenteeism.Checked = IXLEVEX.CSetting.Warnings_IncludeAbsenteeism;

            txtExport_FromDateDaysInclude.Text = IXLEVEX.CSetting.Exporting_IncludeExportFromDateWithinDays.ToString();
            // From here on, user edits in the guarded handlers are persisted as they happen.
            load = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Every change has already been written to CSetting as it was made, so closing does
            // not undo anything.
            this.Close();
        }

        private void cbExportRequiresApproval_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is stored as the text form of the bool, "True" or "False", under
            // the same key the constructor reads through ExportRequiresApproval.
            if (!load)
                IXLEVEX.CSetting.SetValue("ExportRequiresApproval", cbExportRequiresApproval.Checked.ToString());
        }

        private void cbExportOneStep_CheckedChanged(object sender, EventArgs e)
        {
            if (!load)
                IXLEVEX.CSetting.SetValue("ExportOneStep", cbExportOneStep.Checked.ToString());
        }

        private void txtNakoEmployeeFTPAddress_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                // The whole current text is encrypted and stored on each keystroke. This keeps the
                // value in the same encrypted form the constructor decrypts.
                CSetting.SetValue("LanvatiaEmployeeFTPAddress", objEncrypt.EncrypText(txtNakoEmployeeFTPAddress.Text));
            }
        }

        private void txtNakoEmployeeFTPUsername_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                CSetting.SetValue("LanvatiaEmployeeFTPUsername", objEncrypt.EncrypText(txtNakoEmployeeFTPUsername.Text));
            }
        }

        private void txtNakoEmployeeFTPPassword_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                CSetting.SetValue("LanvatiaEmployeeFTPPassword", objEncrypt.EncrypText(txtNakoEmployeeFTPPassword.Text));
            }
        }

        private void txtNakoEmployeeFTPPort_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                CSetting.SetValue("LanvatiaEmployeeFTPPort", objEncrypt.EncrypText(txtNakoEmployeeFTPPort.Text));
            }
        }

        /// <summary>
        /// Stores the backup interval in minutes. Text that does not parse as an int is stored as
        /// 0, including empty text, letters and numbers too large for an int. For example, "15"
        /// stores 15 and "" stores 0.
        /// </summary>
        private void txtAutoBackupMinutes_TextChanged(object sender, EventArgs e)
        {
            if (!this.load)
            {
                try
                {
                    IXLEVEX.CSetting.AutoBackup_MinuteMinutes = int.Parse(this.txtAutoBackupMinutes.Text);
                }
                catch
                {
                    IXLEVEX.CSetting.AutoBackup_MinuteMinutes = 0;
                }
            }
        }

        private void cbAutoBackupDayHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.load)
            {
                // SelectedValue can be null while the bound list changes, so nothing is stored
                // then. A value such as "07" parses to 7, the reverse of the padding done in the
                // constructor.
                if (cbAutoBackupDayHour.SelectedValue != null)
                    IXLEVEX.CSetting.AutoBackup_DayHour = int.Parse(cbAutoBackupDayHour.SelectedValue.ToString());
            }
        }

        private void cbAutoBackupDayMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.load && cbAutoBackupDayMinute.SelectedValue != null)
            {
                IXLEVEX.CSetting.AutoBackup_DayMinute = int.Parse(cbAutoBackupDayMinute.SelectedValue.ToString());
            }
        }

        private void cbAutoBackupWeeklyDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.load)
            {
                // Unlike the hour and minute handlers, the day is stored as its text, with no
                // parsing.
                if (cbAutoBackupWeeklyDay.SelectedValue != null)
                    IXLEVEX.CSetting.AutoBackup_WeekDay = cbAutoBackupWeeklyDay.SelectedValue.ToString();
            }
        }

        private void cbAutoBackupWeeklyHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.load)
            {
                if (cbAutoBackupWeeklyHour.SelectedValue != null)
                    IXLEVEX.CSetting.AutoBackup_WeekHour = int.Parse(cbAutoBackupWeeklyHour.SelectedValue.ToString());
            }
        }

        private void cbAutoBackupWeeklyMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.load)
            {
                IXLEVEX.CSetting.AutoBackup_WeekMinute = int.Parse(cbAutoBackupWeeklyMinute.SelectedValue.ToString());
            }
        }

        private void cbAutomaticBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.load)
            {
                IXLEVEX.CSetting.AutoBackup_IsOn = cbAutomaticBackup.Checked;
            }
        }

        /// <summary>
        /// The three radio handlers each refresh the group boxes and then store their own bool.
        /// Switching modes raises one event for the button turned off and one for the button turned
        /// on, so both flags are updated.
        /// </summary>
        private void rbAutoBackupMinute_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEnabledAutoBackupGroupBoxes();

            if (!this.load)
            {
                IXLEVEX.CSetting.AutoBackup_IsMinutes = rbAutoBackupMinute.Checked;
            }
        }

        private void rbAutoBackupDay_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEnabledAutoBackupGroupBoxes();

            if (!this.load)
            {
                IXLEVEX.CSetting.AutoBackup_IsDaily = rbAutoBackupDay.Checked;
            }
        }

        private void rbAutoBackupWeekly_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEnabledAutoBackupGroupBoxes();

            if (!this.load)
            {
                IXLEVEX.CSetting.AutoBackup_IsWeekly = rbAutoBackupWeekly.Checked;
            }
        }

        /// <summary>
        /// Enables only the group box for the chosen backup mode and disables the other two. If no
        /// radio button is checked, all three stay disabled.
        /// </summary>
        private void UpdateEnabledAutoBackupGroupBoxes()
        {
            // All three are reset first so a box enabled for an earlier choice does not stay
            // enabled.
            this.gbDay.Enabled = false;
            this.gbWeek.Enabled = false;
            this.gbMinute.Enabled = false;

            if (this.rbAutoBackupDay.Checked)
            {
                this.gbDay.Enabled = true;
            }
            else if (this.rbAutoBackupMinute.Checked)
            {
                this.gbMinute.Enabled = true;
            }
            else if (this.rbAutoBackupWeekly.Checked)
            {
                this.gbWeek.Enabled = true;
            }
        }

        /// <summary>
        /// Shows or hides the move-file options according to the checkbox. This runs even while
        /// loading, so the panel's state matches the stored setting. Only the stored value is
        /// guarded by the load flag.
        /// </summary>
        private void cbMoveDatabaseFile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbMoveDatabaseFile.Checked)
            {
                this.panMoveFile.Enabled = true;
            }
            else
            {
                this.panMoveFile.Enabled = false;
            }

            if (!load)
            {
                IXLEVEX.CSetting.AutoBackup_MoveBackup = cbMoveDatabaseFile.Checked;
            }
        }

        private void cbCompressDatabaseFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.AutoBackup_CompressBackup = cbCompressDatabaseFiles.Checked;
            }
        }

        private void btnAutoBackupBrowseDestination_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd_folder = new FolderBrowserDialog();

            // With no stored destination, the dialog opens at a fixed default folder. Otherwise it
            // opens at the current setting.
            if (String.IsNullOrEmpty(CSetting.AutoBackup_DestinationDirectory))
                fd_folder.SelectedPath = @"C:\Program Files\Microsoft SQL Server\";
            else
                fd_folder.SelectedPath = CSetting.AutoBackup_DestinationDirectory;

            if (fd_folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Assigning the text raises txtAutoBackupDestinationDirectory_TextChanged, which
                // stores the path. If the dialog is cancelled, nothing changes.
                this.txtAutoBackupDestinationDirectory.Text = fd_folder.SelectedPath;
            }
        }

        private void txtAutoBackupDestinationDirectory_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.AutoBackup_DestinationDirectory = txtAutoBackupDestinationDirectory.Text;
            }
        }

        private void txtAutoBackup_OutputPath_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.AutoBackup_OutputPath = txtAutoBackup_OutputPath.Text;
            }
        }

        private void btnAutoBackupBrowseOutputPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd_folder = new FolderBrowserDialog();

            // Works like the destination browse button, starting from the stored output path or
            // the same fixed default folder.
            if (String.IsNullOrEmpty(CSetting.AutoBackup_OutputPath))
                fd_folder.SelectedPath = @"C:\Program Files\Microsoft SQL Server\";
            else
                fd_folder.SelectedPath = CSetting.AutoBackup_OutputPath;

            if (fd_folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The output path is saved through txtAutoBackup_OutputPath_TextChanged, which
                // this assignment triggers.
                this.txtAutoBackup_OutputPath.Text = fd_folder.SelectedPath;
            }
        }

        private void cbDisableFileEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.DocumentManagement_DisableEncryption = cbDisableFileEncryption.Checked;
            }
        }

        private void cbDisableFileCompression_CheckedChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.DocumentManagement_DisableCompression = cbDisableFileCompression.Checked;
            }
        }

        private void cbKeepDeletedFileBackups_CheckedChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.DocumentManagement_KeepOnlineBackupsOfDeletedFiles = cbKeepDeletedFileBackups.Checked;
            }
        }

        private void txtLeaveFTPAddress_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.Leave_FTPAddress = txtLeaveFTPAddress.Text;
            }
        }

        private void txtLeaveFTPUsername_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.Leave_FTPUsername = txtLeaveFTPUsername.Text;
            }
        }

        private void txtLeaveFTPPassword_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.Leave_FTPPassword = txtLeaveFTPPassword.Text;
            }
        }

        private void txtLeaveFTPPort_TextChanged(object sender, EventArgs e)
        {
            if (!load)
            {
                IXLEVEX.CSetting.Leave_FTPPort = txtLeaveFTPPort.Text;
            }
        }

        private void cbWarningsIncludeAbsenteeism_CheckedChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.Warnings_IncludeAbsenteeism = cbWarningsIncludeAbsenteeism.Checked;
        }

        private void txtEmailServer_TextChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.Email_ServerAddress = txtEmailServer.Text;
        }

        private void txtEmailUsername_TextChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.Email_Username = txtEmailUsername.Text;
        }

        private void txtEmailPassword_TextChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.Email_Password = txtEmailPassword.Text;
        }

        private void txtEmailPort_TextChanged(object sender, EventArgs e)
        {
            IXLEVEX.CSetting.Email_Port = txtEmailPort.Text;
        }

        /// <summary>
        /// Stores the number of days used by the export from-date setting whenever the text parses
        /// as an int.
        /// </summary>
        private void txtExport_FromDateDaysInclude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // If parsing fails, for example on empty or non-numeric text, the exception is
                // swallowed and the earlier stored value stays in place. This differs from the
                // backup-minutes handler, which stores 0.
                IXLEVEX.CSetting.Exporting_IncludeExportFromDateWithinDays = int.Parse(txtExport_FromDateDaysInclude.Text);
            }
            catch
            { }
        }

        /// <summary>
        /// Sends a fixed test message using the values now in the email text boxes, not the stored
        /// settings.
        /// </summary>
        private void btnTestEmailSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The username box serves both as the login and as the sender address.
                cSendMail sendMailClass = new cSendMail(txtEmailUsername.Text, txtEmailPassword.Text, txtEmailServer.Text, txtEmailPort.Text);

                sendMailClass.FromAddress(txtEmailUsername.Text, "Test Message");
                sendMailClass.AddBody("Test message");
                sendMailClass.AddSubject("Test message");
                sendMailClass.AddToAddress("test.recipient@mail.example");

                // Any exception from building or sending the message goes to the catch below and
                // is shown to the user with its message text, not rethrown.
                sendMailClass.Send();

                Class.Global.g_GlobalData.ShowMessageBox("Message successfully sent", "Message sent.");
            }
            catch(Exception ex)
            {
                Class.Global.g_GlobalData.ShowMessageBox("Failed to send message", "Error: "+ex.Message);
            }
        }
    }
}
