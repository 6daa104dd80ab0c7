/*
 * Loads the user's display, ordering, BioStar sync and update settings from CSetting into the
 * controls, then writes each later change straight back to CSetting from that control's change
 * handler, so there is nothing to save on Close. Many assignments in the constructor raise those
 * same handlers, which write the loaded values back. The isLoad flag keeps the daily hour and
 * minute boxes from storing anything until loading ends. Changes to the sync schedule or interval
 * also raise SyncSettingsChanged. No caller can subscribe before the constructor returns, so
 * loading never raises it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IXLEVEX.edit_forms
{
    public partial class frmMySettings : IXLEVEX.forms_display.frmBase
    {
        public frmMySettings()
        {
            this.InitializeComponent();

            // The lists are bound before their stored values are selected. Any
            // SelectedIndexChanged raised by binding reaches the hour and minute handlers while
            // isLoad is still true, so the stored time is not overwritten with the first list
            // item.
            this.cbAutoDailySyncHours.DataSource = Class.Global.g_GlobalData.HoursList;
            this.cbAutoDailySyncMinutes.DataSource = Class.Global.g_GlobalData.MinutesList;

            // Every date box gets the same three parts in the same order, so any box can show DD,
            // MM or YYYY.
            this.AddOption("DD");
            this.AddOption("MM");
            this.AddOption("YYYY");

            // Each assignment raises the box's SelectedIndexChanged, which writes the value back
            // to CSetting. If the stored value is not among the three parts, the box is left with
            // no selection, and the handler's null check skips the write.
            this.cbOne.SelectedItem = CSetting.DateDisplay_One;
            this.cbTwo.SelectedItem = CSetting.DateDisplay_Two;
            this.cbThree.SelectedItem = CSetting.DateDisplay_Three;

            this.cbDisplay.Items.Add("Clock System Code");
            this.cbDisplay.Items.Add("VIP Employee Code");

            // An empty stored value leaves cbDisplay with nothing selected, so its handler writes
            // nothing.
            if (CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID) != String.Empty)
            {
                this.cbDisplay.SelectedItem = CSetting.GetValue("employeedisplay", Class.CustomEntities.g_Login.CurrentUser.LanvatiaUserID);
            }

            // Each radio pair gets opposite values, so one button in each group box ends up
            // checked. Each button's handler then writes the matching value back.
            this.rbVIPEmployeeIDNumerical.Checked = CSetting.VIPEmployeeID_OrderIsNumerical;
            this.rbVIPEmployeeIDAlphaNumerical.Checked = !CSetting.VIPEmployeeID_OrderIsNumerical;

            this.rbClockSystemCodeNumeric.Checked = CSetting.ClockSystemCode_OrderIsNumerical;
            this.rbClockSystemCodeAlphaNumerical.Checked = !CSetting.ClockSystemCode_OrderIsNumerical;

            this.rb24Hours.Checked = CSetting.TimeDisplay_24Hours;
            this.rbAMPM.Checked = !CSetting.TimeDisplay_24Hours;

            // This radio and rbSyncDaily share gbAutoSyncSettings, so checking one unchecks the
            // other. rbSyncDaily is set later. If both stored flags are true, checking it unchecks
            // this radio, whose handler then stores false for SyncAutomatically.
            this.rbAutomaticallySyncEveryMinutes.Checked = CSetting.AutoBiostarSync_SyncAutomatically;
            this.cbSyncOnStartup.Checked = CSetting.AutoBiostarSync_SyncOnStartup;
            // Setting Text raises TextChanged, which parses the number and stores it again.
            this.txtSyncAutoMinutes.Text = CSetting.AutoBiostarSync_SyncAutomaticallyMinutes.ToString();

            this.cbEnableAutomaticUpdating.Checked = CSetting.AutoUpdate_Enabled;
            this.cbRemoveUpdateFiles.Checked = CSetting.AutoUpdate_RemoveFilesAfterUpdate;
            this.txtUpdateGetFromLocation.Text = CSetting.AutoUpdate_GetFromLocation;
            this.txtSaveUpdateToLocation.Text = CSetting.AutoUpdate_SaveToLocation;
            // Both update-source radios share one group box, and the server radio is set second.
            // If both flags are true, the server option wins. Either handler runs
            // RefreshUpdateInterface, which enables the get-from path only for the custom source.
            this.rbUpdateFromCustomLocation.Checked = CSetting.AutoUpdate_FromCustomLocation;
            this.rbUpdateFromLanvatiaServer.Checked = CSetting.AutoUpdate_FromLanvatiaServer;

            this.rbSyncDaily.Checked = CSetting.AutoBiostarSync_SyncDaily;

            this.cbAutoBiostarSyncAutoCalculateRules.Checked = CSetting.AutoBiostarSync_AutomaticallyCalculateRules;

            // Without sync permission the whole auto-sync group is disabled, though its values are
            // still loaded and shown.
            if (!Class.CustomEntities.g_Login.CurrentUser.Access_Synchronize_BioStarEmployeesTimeEntries)
            {
                this.gbAutoSyncSettings.Enabled = false;
            }

            // The lists hold two-digit items ("07"), so the stored int is padded to match.
            this.cbAutoDailySyncHours.SelectedItem = CSetting.AutoBiostarSync_SyncAutomaticallyDailyHour.ToString().PadLeft(2, '0');
            this.cbAutoDailySyncMinutes.SelectedItem = CSetting.AutoBiostarSync_SyncAutomaticallyDailyMinute.ToString().PadLeft(2, '0');

            // Cleared only as the last step, so the daily hour and minute handlers ignore every
            // selection change made while loading.
            this.isLoad = false;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this is already true when
        /// InitializeComponent and the data binding run.
        /// </summary>
        private bool isLoad = true;

        /// <summary>
        /// Adds one date part to all three boxes at once, keeping their lists identical.
        /// </summary>
        void AddOption(string sOption)
        {
            this.cbOne.Items.Add(sOption);
            this.cbTwo.Items.Add(sOption);
            this.cbThree.Items.Add(sOption);
        }//End private void AddOption(string sOption) 

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }//End private void btnCancel_Click(object sender, EventArgs e) 

        private void cbOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the selection is cleared, for example after an unmatched
            // stored value. The guard avoids calling ToString on null.
            if (this.cbOne.SelectedItem != null)
            {
                CSetting.DateDisplay_One = this.cbOne.SelectedItem.ToString();
            }
        }//End private void cbOne_SelectedIndexChanged(object sender, EventArgs e) 

        private void cbTwo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbTwo.SelectedItem != null)
            {
                CSetting.DateDisplay_Two = this.cbTwo.SelectedItem.ToString(); 
            }
        }//End private void cbTwo_SelectedIndexChanged(object sender, EventArgs e) 

        private void cbThree_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbThree.SelectedItem != null)
            {
                CSetting.DateDisplay_Three = this.cbThree.SelectedItem.ToString(); 
            }
        }//End private void cbThree_SelectedIndexChanged(object sender, EventArgs e) 

        private void cbDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbDisplay.SelectedItem != null)
            {
                CSetting.EmployeeCodeDisplay = this.cbDisplay.SelectedItem.ToString();
            }
        }//End private void cbDisplay_SelectedIndexChanged(object sender, EventArgs e) 

        /// <summary>
        /// Both time radios write the same setting. Clicking 24 Hours unchecks AM/PM, whose handler
        /// writes true, and then rb24Hours writes true, so the two handlers agree in either order.
        /// </summary>
        private void rbAMPM_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.TimeDisplay_24Hours = !this.rbAMPM.Checked; 
        }//End private void rbAMPM_CheckedChanged(object sender, EventArgs e) 

        private void rb24Hours_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.TimeDisplay_24Hours = this.rb24Hours.Checked;
        }//End private void rb24Hours_CheckedChanged(object sender, EventArgs e) 

        private void rbVIPEmployeeIDNumerical_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.VIPEmployeeID_OrderIsNumerical = this.rbVIPEmployeeIDNumerical.Checked;
        }//End private void rbVIPEmployeeIDNumerical_CheckedChanged(object sender, EventArgs e) 

        private void rbVIPEmployeeIDAlphaNumerical_CheckedChanged(object sender, EventArgs e)
        {
            // Reads the Numerical radio instead of this one. Within the group the two are always
            // opposite, so the stored value matches this radio's state.
            CSetting.VIPEmployeeID_OrderIsNumerical = !this.rbVIPEmployeeIDNumerical.Checked; 
        }//End private void rbVIPEmployeeIDAlphaNumerical_CheckedChanged(object sender, EventArgs e) 

        private void rbClockSystemCodeNumeric_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.ClockSystemCode_OrderIsNumerical = this.rbClockSystemCodeNumeric.Checked; 
        }//End private void rbClockSystemCodeNumeric_CheckedChanged(object sender, EventArgs e) 

        private void rbClockSystemCodeAlphaNumerical_CheckedChanged(object sender, EventArgs e)
        {
            // Like the VIP pair, this reads the opposite radio, so each handler in the pair stores
            // the same value.
            CSetting.ClockSystemCode_OrderIsNumerical = !this.rbClockSystemCodeNumeric.Checked; 
        }//End private void rbClockSystemCodeAlphaNumerical_CheckedChanged(object sender, EventArgs e) 

        private void cbSyncOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.AutoBiostarSync_SyncOnStartup = this.cbSyncOnStartup.Checked;
        }//End private void cbSyncOnStartup_CheckedChanged(object sender, EventArgs e) 

        private void txtSyncAutoMinutes_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws on empty text, non-digits or values outside the int range. The
                // empty catch then keeps the last stored minutes and skips the event. Typing "15"
                // stores 1 and then 15, raising SyncSettingsChanged once for each keystroke.
                CSetting.AutoBiostarSync_SyncAutomaticallyMinutes = int.Parse(this.txtSyncAutoMinutes.Text); 

                if (this.SyncSettingsChanged != null)
                {
                    this.SyncSettingsChanged();
                }
            }
            catch { }
        }//End private void txtSyncAutoMinutes_TextChanged(object sender, EventArgs e) 

        private void cbEnableAutomaticUpdating_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.AutoUpdate_Enabled = this.cbEnableAutomaticUpdating.Checked;
        }//End private void cbEnableAutomaticUpdating_CheckedChanged(object sender, EventArgs e) 

        private void rbUpdateFromLanvatiaServer_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.AutoUpdate_FromLanvatiaServer = this.rbUpdateFromLanvatiaServer.Checked;
            // Refreshes after storing, so the path controls match the newly checked source.
            this.RefreshUpdateInterface();
        }//End private void rbUpdateFromLanvatiaServer_CheckedChanged(object sender, EventArgs e) 

        private void rbUpdateFromCustomLocation_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.AutoUpdate_FromCustomLocation = this.rbUpdateFromCustomLocation.Checked;
            this.RefreshUpdateInterface();
        }//End private void rbUpdateFromCustomLocation_CheckedChanged(object sender, EventArgs e) 

        /// <summary>
        /// Enables the get-from path and its Browse button only while the custom source is checked.
        /// The save-to path stays usable in every case.
        /// </summary>
        private void RefreshUpdateInterface()
        {
            if (this.rbUpdateFromCustomLocation.Checked)
            {
                this.txtUpdateGetFromLocation.Enabled = true;
                this.btnBrowseUpdateGetFromLocation.Enabled = true;
            }
            else
            {
                this.txtUpdateGetFromLocation.Enabled = false;
                this.btnBrowseUpdateGetFromLocation.Enabled = false;
            }
        }//End private void RefreshUpdateInterface() 

        private void txtSaveUpdateToLocation_TextChanged(object sender, EventArgs e)
        {
            // Stores every keystroke as typed. The text is not checked to be an existing folder.
            CSetting.AutoUpdate_SaveToLocation = this.txtSaveUpdateToLocation.Text;
        }//End private void txtSaveUpdateToLocation_TextChanged(object sender, EventArgs e) 

        private void txtUpdateGetFromLocation_TextChanged(object sender, EventArgs e)
        {
            CSetting.AutoUpdate_GetFromLocation = this.txtUpdateGetFromLocation.Text;
        }//End private void txtUpdateGetFromLocation_TextChanged(object sender, EventArgs e) 

        private void btnBrowseUpdateSaveToLocation_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The dialog opens at the application's folder rather than at the current path.
            // Cancelling leaves the text unchanged. Choosing a folder sets Text, which stores it
            // through TextChanged.
            folderBrowserDialog.SelectedPath = Application.StartupPath; 
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtSaveUpdateToLocation.Text = folderBrowserDialog.SelectedPath;
            }
        }//End private void btnBrowseUpdateSaveToLocation_Click(object sender, EventArgs e) 

        private void btnBrowseUpdateGetFromLocation_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // Works like the save-to browser but fills the get-from path. That path is enabled
            // only for the custom source.
            folderBrowserDialog.SelectedPath = Application.StartupPath; 
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtUpdateGetFromLocation.Text = folderBrowserDialog.SelectedPath;
            }
        }//End private void btnBrowseUpdateGetFromLocation_Click(object sender, EventArgs e) 

        private void cbRemoveUpdateFiles_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.AutoUpdate_RemoveFilesAfterUpdate = this.cbRemoveUpdateFiles.Checked;
        }//End private void cbRemoveUpdateFiles_CheckedChanged(object sender, EventArgs e) 

        private void rbSyncDaily_CheckedChanged(object sender, EventArgs e)
        {
            // Stored before the event is raised, so a listener sees the new schedule. The hour and
            // minute panel is enabled only while daily sync is chosen.
            CSetting.AutoBiostarSync_SyncDaily = this.rbSyncDaily.Checked;

            if (this.rbSyncDaily.Checked)
            {
                this.panAutomaticSyncDaily.Enabled = true;
            }
            else
            {
                this.panAutomaticSyncDaily.Enabled = false;
            }

            if (this.SyncSettingsChanged != null)
            {
                this.SyncSettingsChanged();
            }
        }//End private void rbSyncDaily_CheckedChanged(object sender, EventArgs e) 

        private void rbAutomaticallySyncEveryMinutes_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between the two sync radios raises this handler and rbSyncDaily's, so
            // SyncSettingsChanged fires twice per switch.
            CSetting.AutoBiostarSync_SyncAutomatically = this.rbAutomaticallySyncEveryMinutes.Checked;

            if (this.SyncSettingsChanged != null)
            {
                this.SyncSettingsChanged();
            }
        }//End private void rbAutomaticallySyncEveryMinutes_CheckedChanged(object sender, EventArgs e) 

        private void cbAutoDailySyncHours_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.isLoad)
                {
                    // The list items are two-digit text, so "07" parses to 7. A null selection
                    // makes ToString throw, and the empty catch leaves the stored hour as it was.
                    CSetting.AutoBiostarSync_SyncAutomaticallyDailyHour = int.Parse(this.cbAutoDailySyncHours.SelectedItem.ToString());
                }
            }
            catch { }
        }//End private void cbAutoDailySyncHours_SelectedIndexChanged(object sender, EventArgs e) 

        private void cbAutoDailySyncMinutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.isLoad)
                {
                    // Same parsing as the hour box: "30" becomes 30, and a missing selection
                    // stores nothing.
                    CSetting.AutoBiostarSync_SyncAutomaticallyDailyMinute = int.Parse(this.cbAutoDailySyncMinutes.SelectedItem.ToString());
                }
            }
            catch { }
        }//End private void cbAutoDailySyncMinutes_SelectedIndexChanged(object sender, EventArgs e) 

        private void cbAutoBiostarSyncAutoCalculateRules_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.AutoBiostarSync_AutomaticallyCalculateRules = this.cbAutoBiostarSyncAutoCalculateRules.Checked;
        }//End private void cbAutoBiostarSyncAutoCalculateRules_CheckedChanged(object sender, EventArgs e) 

        /// <summary>
        /// Carries no data, so a listener must read the new sync values from CSetting. Only the
        /// sync interval and the two sync-mode radios raise it.
        /// </summary>
        public event System.Action SyncSettingsChanged;
    }//End public partial class frmMySettings : IXLEVEX.forms_display.frmBase 
}//End namespace IXLEVEX.edit_forms 
