/*
 * Hosts screens as maximised MDI children, each mirrored by a tab. The menu is built from the form
 * rows whose access property the signed-in user holds. m_dctScreens, filled in the constructor,
 * links a form name to a factory: BuildMenu enables only items with a factory, and OpenScreen
 * calls it. Load runs in a fixed order: database updates, licence check, sign-in, menu,
 * synchronisation and its timer, automatic update, then the upload prompt. Both a failed licence
 * and a cancelled sign-in stop that sequence and close the window. A per-minute timer rereads the
 * settings to decide when a background synchronisation is due.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Licence;
using IXLEVEX.Controls;
using IXLEVEX.forms_display;

namespace IXLEVEX.General
{
    /// <summary>
    /// The main window: a tabbed host for the frmBase screens, a menu built from the tblLanvatiaForm
    /// rows the signed-in user has access to, and the start-up duties (database update, licence
    /// check, sign-in, the timers and services the settings switch on).
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The screen each tblLanvatiaForm.FormName opens.
        /// </summary>
        private readonly Dictionary<string, Func<Form>> m_dctScreens = new Dictionary<string, Func<Form>>();

        /// <summary>
        /// RegisterScreens runs here, before Load builds the menu, because BuildMenu enables items
        /// only for names already registered.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            RegisterScreens();
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each name can be registered once. Each value
        /// is a factory, so every open builds a fresh screen.
        /// </summary>
        private void RegisterScreens()
        {
            // Screens that no menu row names, opened from "Tools"
            m_dctScreens.Add("frmMySettings", () =>
            {
                // Stopping and starting the timer restarts its one-minute countdown.
                edit_forms.frmMySettings frm = new edit_forms.frmMySettings();
                // Re-arms the schedule when the sync settings change.
                frm.SyncSettingsChanged += () => { tmrBiostarSync.Stop(); tmrBiostarSync.Start(); };
                return frm;
            });
            m_dctScreens.Add("frmNakoSettings", () => new forms_setup.frmNakoSettings());
            // Statistics (003)
            m_dctScreens.Add("frmStatsDepartmentSummary", () => Wrap("Departmental Summary", new Stats.ucStats_DeparmtentSummary()));
            // Absenteeism (004)
            m_dctScreens.Add("frmAbsenteeismReport", () => new forms_absenteeisms.frmAbsenteeismReport());
            // Leave (009)
            m_dctScreens.Add("frmLeaveExportLeave", () => Wrap("Export Leave", new TelraNia.ucExportLeave()));
            // Export (008)
            m_dctScreens.Add("frmExportBatches", () => Wrap("Export Setup", new TelraNia.ucExportBatches()));
            // Keys are matched to tblLanvatiaForm.FormName exactly and case-sensitively, spelling
            // included.
            m_dctScreens.Add("frmExportBatchRuns", () => new TelraNia.frmCreateExprotBatchRuns());
            m_dctScreens.Add("frmExportAnalysisRepotr", () => new TelraNia.forms_export.frmExportAnalysisReport());
            m_dctScreens.Add("frmApproveExportValues", () => new forms_export.frmApproveExportValues());
            m_dctScreens.Add("frmAnalysis_LogBrowser", () =>
            {
                TelraNia.ucBioStarExport ucScreen = new TelraNia.ucBioStarExport();
                frmBase frm = Wrap("Export Employees/Departments", ucScreen);
                // The control's Closed event closes the wrapping frmBase, so the screen can close
                // its own tab. The screens below do the same through an event named Close.
                ucScreen.Closed += frm.Close;
                return frm;
            });
            // Synchronize (013)
            m_dctScreens.Add("frmVIPSync", () => Wrap("Synchronize Softline VIP", new TorroRo.ucVIPSync()));
            m_dctScreens.Add("frmSyncExportImportTimeEntries", () => Wrap("Import/Export Time Entries", new TelraNia.ucSyncExportTimeEntries()));
            m_dctScreens.Add("frmSyncBiostarLeave", () =>
            {
                TelraNia.ucSyncBiostarLeaveToNako ucScreen = new TelraNia.ucSyncBiostarLeaveToNako();
                frmBase frm = Wrap("Synchronize BioStar Leave", ucScreen);
                ucScreen.Closed += frm.Close;
                return frm;
            });
            m_dctScreens.Add("frmSetupBioStarSyncSetup", () => new frmEditUC(frmEditUC.EditType.BiostarSyncSetup));
            // MyData (010)
            m_dctScreens.Add("frmDataEmployees", () => Wrap("Employees", new edit_forms.ucEmployeeManagement()));
            m_dctScreens.Add("frmDataShifts", () =>
            {
                lists.shift_list ucScreen = new lists.shift_list();
                frmBase frm = Wrap("Shifts", ucScreen);
                ucScreen.Close += frm.Close;
                return frm;
            });
            m_dctScreens.Add("frmDataDepartmentRules", () =>
            {
                edit_forms.DepartmentRules.ucDepartmentRulesMain ucScreen = new edit_forms.DepartmentRules.ucDepartmentRulesMain();
                frmBase frm = Wrap("Department Rules", ucScreen);
                ucScreen.Close += frm.Close;
                return frm;
            });
            // Setup (012)
            m_dctScreens.Add("frmSetupAccessControl", () => new forms_setup.frmSetupAccessControl());
            // Reports (011)
            m_dctScreens.Add("frmDailyAttendanceRegister", () => Wrap("Daily Attendance Register", new BelnoVel.ucDailyAttendanceRegister()));
            m_dctScreens.Add("frmAttendanceRegister", () => Wrap("Attendance Register", new BelnoVel.ucAttendanceRegister()));
            m_dctScreens.Add("frmEmployeeReport", () => Wrap("Employee Report", new BelnoVel.ucEmployeeTransactionList()));
            m_dctScreens.Add("frmLatecomersReport", () => new forms_reports.frmLatecomersReport());
            m_dctScreens.Add("frmShiftRulesReport", () => new BelnoVel.forms_reports.frmShiftRulesReport());
            m_dctScreens.Add("frmDepartmentalAttendanceRegister", () => new BelnoVel.forms_reports.frmDepartmentalAttendanceRegister());
            m_dctScreens.Add("frmEmployeeDataReport", () => new BelnoVel.forms_reports.frmEmployeeDataReport());
        }

        /// <summary>
        /// Wraps a UserControl screen in the frmBase that its menu row names.
        /// </summary>
        private static frmBase Wrap(string sText, Control objScreen)
        {
            // The text set here later becomes the tab caption in ShowScreen. Dock Fill makes the
            // screen follow the form's size.
            frmBase frm = new frmBase();
            frm.Text = sText;
            objScreen.Dock = DockStyle.Fill;
            frm.Controls.Add(objScreen);
            return frm;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Updates run before the licence check and sign-in, so the user list and settings are
            // read from the updated database.
            Class.DataBaseUpdate.g_DataBaseUpdate.RunUpdates();
            if (!new CValidateLicence().RunValidateLicence())
            {
                // Closed once Load has returned: Mono's Application.Run shows the form after Load.
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            FENTEVEX.Licence.CLicenseFunctions.RegisterLicenseContents();
            CLanvatiaUser objUser = frmLogin.SignIn();
            if (objUser == null)
            {
                // A cancelled sign-in ends the same way as a failed licence: no login, no menu and
                // no timers.
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            g_Login.Login(objUser);
            // The subscription comes after Login, so a later reload of rights rebuilds the menu.
            // BuildMenu clears first, so repeated rebuilds do not duplicate items.
            g_Login.ReloadAccess += BuildMenu;
            BuildMenu();
            // A start-up synchronisation stamps m_dtLastBiostarSync, so the interval schedule
            // counts from start-up.
            if (CSetting.AutoBiostarSync_SyncOnStartup)
            {
                SyncBiostar();
            }
            // The timer starts whatever the settings say; each tick decides from the current
            // settings whether to synchronise.
            tmrBiostarSync.Start();
            if (CSetting.AutoUpdate_Enabled)
            {
                // An empty version setting falls back to Application.ProductVersion.
                string sVersion = CSetting.AutoUpdate_MyLanvatia2Version;
                m_objAutomaticUpdate = new IXLEVEX_AutoUpdate.classes.CAutomaticUpdate(string.IsNullOrEmpty(sVersion) ? Application.ProductVersion : sVersion,
                    lblUpdateStatus, pbUpdate, lblUpdateSplit);
                m_objAutomaticUpdate.AutoUpdate();
            }
            MelroDex.CFileSync objFileSync = new MelroDex.CFileSync();
            // The upload dialog slides in only when the setting is on and files are waiting.
            if (CSetting.DocumentManagement_AutomaticallyUploadFiles && objFileSync.HasFilesToSync)
            {
                new MelroDex.usercontrols.frmSyncFiles(this, objFileSync).SlideIn();
            }
        }

        /// <summary>
        /// Set only when automatic updating is on, so FormClosing checks it for null before
        /// cancelling.
        /// </summary>
        private IXLEVEX_AutoUpdate.classes.CAutomaticUpdate m_objAutomaticUpdate;

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_objAutomaticUpdate != null) m_objAutomaticUpdate.Cancel();
        }

        #region BioStar synchronisation
        private BackgroundWorker m_bwBiostarSync;
        /// <summary>
        /// Starting at MinValue makes the first interval-mode tick synchronise at once, because the
        /// gap is far larger than any minute setting.
        /// </summary>
        private DateTime m_dtLastBiostarSync = DateTime.MinValue;

        /// <summary>
        /// Imports BioStar's departments, users and clockings on a background worker.
        /// </summary>
        private void SyncBiostar()
        {
            // A tick or menu click while a synchronisation is still running is ignored and does
            // not move the last-run time.
            if (m_bwBiostarSync != null && m_bwBiostarSync.IsBusy) return;
            // The time is stamped at the start, not at completion, so a long run does not delay
            // the next interval.
            m_dtLastBiostarSync = DateTime.Now;
            TorroRo_BioStarLogEntries.Sync_BiostarTimeEntries objSync = new TorroRo_BioStarLogEntries.Sync_BiostarTimeEntries();
            m_bwBiostarSync = new BackgroundWorker();
            m_bwBiostarSync.WorkerReportsProgress = true;
            m_bwBiostarSync.WorkerSupportsCancellation = true;
            // DoWork runs off the UI thread. Started from the UI thread, ProgressChanged and
            // RunWorkerCompleted are raised back on it, which is why they can set lblStatus. A
            // progress of -100 signals that there was nothing to do.
            m_bwBiostarSync.DoWork += (s, e) => e.Result = objSync.SyncBiostar((BackgroundWorker)s);
            m_bwBiostarSync.ProgressChanged += (s, e) => lblStatus.Text = e.ProgressPercentage == -100 ? "BioStar: nothing to synchronize" : "BioStar synchronization...";
            // e.Error is set when the synchronisation threw, and its message is shown instead of
            // success.
            m_bwBiostarSync.RunWorkerCompleted += (s, e) => lblStatus.Text = e.Error != null ? "BioStar synchronization failed: " + e.Error.Message : "BioStar synchronized";
            m_bwBiostarSync.RunWorkerAsync();
        }

        /// <summary>
        /// Runs the synchronisation on the schedule of My Settings: every N minutes, or daily at a
        /// time. The settings are read at each tick, so a change in My Settings applies at once.
        /// </summary>
        private void tmrBiostarSync_Tick(object sender, EventArgs e)
        {
            DateTime dtNow = DateTime.Now;
            DateTime dtLast = m_dtLastBiostarSync;
            if (CSetting.AutoBiostarSync_SyncAutomatically)
            {
                // Interval mode takes precedence over daily mode. With 30 minutes and a last run
                // at 10:00, the first tick at or after 10:30 synchronises; with a tick each
                // minute, a run can start up to a minute late.
                if (dtNow.Subtract(dtLast).TotalMinutes >= CSetting.AutoBiostarSync_SyncAutomaticallyMinutes) SyncBiostar();
            }
            else if (CSetting.AutoBiostarSync_SyncDaily)
            {
                // The due time is today at the set hour and minute, for example 06:15. It fires on
                // the first tick at or after 06:15 if the last run was before 06:15. A start-up
                // run at 07:00 is already past the due time, so no daily run follows until the
                // next day.
                DateTime dtDue = dtNow.Date.AddHours(CSetting.AutoBiostarSync_SyncAutomaticallyDailyHour).AddMinutes(CSetting.AutoBiostarSync_SyncAutomaticallyDailyMinute);
                if (dtNow >= dtDue && dtLast < dtDue) SyncBiostar();
            }
        }
        #endregion

        /// <summary>
        /// The screens that no tblLanvatiaForm row names, offered under "Tools".
        /// </summary>
        private void AddToolsMenu()
        {
            // Appended after the group menus, with "My Settings" and "Upload Documents" always
            // offered and the other items only with the matching right.
            ToolStripMenuItem mnuTools = new ToolStripMenuItem("Tools");
            mnuTools.DropDownItems.Add("My Settings", null, (s, e) => OpenScreen("frmMySettings"));
            if (HasAccess("Access_Synchronize_BioStarEmployeesTimeEntries"))
            {
                mnuTools.DropDownItems.Add("Synchronize BioStar", null, (s, e) => SyncBiostar());
            }
            if (HasAccess("Access_Setup_LanvatiaSettings"))
            {
                mnuTools.DropDownItems.Add("Program Settings", null, (s, e) => OpenScreen("frmNakoSettings"));
            }
            mnuTools.DropDownItems.Add("Upload Documents", null, (s, e) =>
            {
                // A fresh CFileSync with its lists reloaded; unlike at start-up, the dialog shows
                // whether or not files are waiting.
                MelroDex.CFileSync objFileSync = new MelroDex.CFileSync();
                objFileSync.ReloadLists();
                new MelroDex.usercontrols.frmSyncFiles(this, objFileSync).SlideIn();
            });
            if (HasAccess("Access_MyData_ApproveExportValues"))
            {
                mnuTools.DropDownItems.Add("Approve Export Values", null, (s, e) => OpenScreen("frmApproveExportValues"));
            }
            mnuMain.Items.Add(mnuTools);
        }


        /// <summary>
        /// One menu per group ("Group - Title" caption), one item per form the user may open.
        /// </summary>
        private void BuildMenu()
        {
            // Clear also removes the Tools menu, which AddToolsMenu adds again at the end.
            mnuMain.Items.Clear();
            // Ordering by ID sets the item order, and each group's place follows its first row.
            foreach (CLanvatiaForm objForm in new CLanvatiaFormList().OrderBy(x => x.LanvatiaFormID))
            {
                if (!HasAccess(objForm.AccessFieldName)) continue;
                // "Reports - Attendance" gives the group "Reports", and a name without " - " goes
                // under "Other". The item's caption comes from LinkDisplayText, not from the rest
                // of Name.
                int iSplit = objForm.Name.IndexOf(" - ");
                string sGroup = iSplit < 0 ? "Other" : objForm.Name.Substring(0, iSplit);
                // Rows with the same group text share one top-level menu.
                ToolStripMenuItem mnuGroup = mnuMain.Items.OfType<ToolStripMenuItem>().FirstOrDefault(x => x.Text == sGroup);
                if (mnuGroup == null)
                {
                    mnuGroup = new ToolStripMenuItem(sGroup);
                    mnuMain.Items.Add(mnuGroup);
                }
                // Copied to a local so each click handler opens its own row's form.
                string sFormName = objForm.FormName;
                ToolStripMenuItem mnuItem = new ToolStripMenuItem(objForm.LinkDisplayText);
                // Items without a factory are disabled, so OpenScreen is never reached with a name
                // it cannot look up.
                mnuItem.Enabled = m_dctScreens.ContainsKey(sFormName);
                mnuItem.Click += (s, ee) => OpenScreen(sFormName);
                mnuGroup.DropDownItems.Add(mnuItem);
            }
            AddToolsMenu();
        }

        /// <summary>
        /// The signed-in user's right of the given name (a bool property of CLanvatiaUser).
        /// </summary>
        private static bool HasAccess(string sAccessFieldName)
        {
            CLanvatiaUser objUser = g_Login.CurrentUser;
            // The right is read by reflection. A null, unknown or non-bool name gives false; for
            // example, "Access_Setup_LanvatiaSettings" reads that bool property of the current
            // user.
            PropertyInfo objProperty = typeof(CLanvatiaUser).GetProperty(sAccessFieldName ?? "");
            return objProperty != null && objProperty.PropertyType == typeof(bool) && (bool)objProperty.GetValue(objUser, null);
        }

        /// <summary>
        /// Activates the screen when it is open, else opens it in a new tab.
        /// </summary>
        public void OpenScreen(string sFormName)
        {
            // Matches on the Name set below, so each form name has at most one tabbed instance.
            // Dialogs are not MDI children, so each opening makes a new one.
            Form frmOpen = MdiChildren.FirstOrDefault(x => x.Name == sFormName);
            if (frmOpen != null)
            {
                frmOpen.Activate();
                return;
            }
            // An unregistered name throws KeyNotFoundException here.
            Form frm = m_dctScreens[sFormName]();
            frm.Name = sFormName;
            ShowScreen(frm);
        }

        private void ShowScreen(Form frm)
        {
            // A frmBase screen becomes a tabbed MDI child. Any other form opens modally, owned by
            // this window, and blocks until it closes.
            frmBase frmScreen = frm as frmBase;
            if (frmScreen == null)
            {
                // A plain form (not a frmBase screen) is a dialog.
                frm.ShowDialog(this);
                return;
            }
            // The page and the form point at each other, so selecting a tab can activate its form,
            // and the frmBase knows its page and tab control.
            CustomTabPage objPage = new CustomTabPage();
            objPage.Text = frm.Text;
            objPage.frmBase = frmScreen;
            tabScreens.TabPages.Add(objPage);
            frmScreen.TabPag = objPage;
            frmScreen.TabCtrl = tabScreens;
            // MdiParent is set before Show, and the form is maximised so it fills the client area
            // under the tabs.
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void tabScreens_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomTabPage objPage = tabScreens.SelectedTab as CustomTabPage;
            // Activation is skipped when the page's form is already the active child.
            if (objPage != null && objPage.frmBase != null && ActiveMdiChild != objPage.frmBase)
            {
                objPage.frmBase.Activate();
            }
        }
    }
}
