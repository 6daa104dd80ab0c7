/*
 * Checks for, fetches and stages application updates on a BackgroundWorker while mirroring
 * progress into three status-strip controls. AutoUpdate shows the controls and starts the worker.
 * The worker first checks the updater's own version, fetching and extracting the updater archive
 * if needed. It then checks the main application version, fetches that archive, and offers to
 * launch the updater and exit. Archives come either over FTP or by copying from a folder,
 * depending on the settings, and are saved as Type_version.zip; negative progress values select a
 * status phrase, while reports tagged with a user state carry byte counts for the progress bar.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;
using IXLEVEX;
using IXLEVEX.Class.Licence;
using IXLEVEX.Class.Global;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using IXLEVEX_FTP;
using FENTEVEX;
using IXLEVEX_Compression;

namespace IXLEVEX_AutoUpdate.classes
{
    public class CAutomaticUpdate
    {
        /// <summary>
        /// Status-strip controls supplied by the caller; they are made visible by AutoUpdate and
        /// hidden again when the worker completes, however it ended.
        /// </summary>
        private ToolStripStatusLabel m_sbStatusText;
        private ToolStripProgressBar m_sbStatusBar;
        private ToolStripStatusLabel m_sbStatusSplit;
        /// <summary>
        /// Runs the whole check-and-download sequence off the calling thread; cancellation support
        /// lets Cancel stop the transfer loops.
        /// </summary>
        BackgroundWorker bwMain = new BackgroundWorker();
        /// <summary>
        /// Size of the current transfer in megabytes, rounded to two places; set by the total
        /// report and used to format every following current report.
        /// </summary>
        private double m_dTotal;
        private double m_dCurrent;

        /// <summary>
        /// The status phrase and the progress text are kept separately across reports and joined on
        /// each one, so a byte report only replaces the progress part and the phrase stays.
        /// </summary>
        private String sProgress = "";
        private String sStatus = "";
        /// <summary>
        /// Version of the running application, compared against the newest known release in DoWork.
        /// </summary>
        private string m_sMyVersion = "";

        public CAutomaticUpdate(string sMyNako2Version, ToolStripStatusLabel sbStatusText, ToolStripProgressBar sbStatusBar, ToolStripStatusLabel sbStatusSplit)
        {
            m_sbStatusText = sbStatusText;
            m_sbStatusBar = sbStatusBar;
            m_sbStatusSplit = sbStatusSplit;
            m_sMyVersion = sMyNako2Version;

            bwMain.WorkerReportsProgress = true;
            bwMain.WorkerSupportsCancellation = true;
            bwMain.DoWork += new DoWorkEventHandler(bwMain_DoWork);
            bwMain.ProgressChanged += new ProgressChangedEventHandler(bwMain_ProgressChanged);
            bwMain.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwMain_RunWorkerCompleted);
        }
        #region BackgroundWorker
        /// <summary>
        /// The updater is refreshed before the main application is checked, because the final step
        /// launches the updater executable from the startup folder.
        /// </summary>
        private void bwMain_DoWork(object sender, DoWorkEventArgs e)
        {
            // Negative values carry no byte count; ProgressChanged maps -1 to -4 to the four phase
            // phrases.
            bwMain.ReportProgress(-1);
            Thread.Sleep(200);
            if (CheckForUpdaterUpdateRequired)
            {
                /// Download it
                /// Extract it
                try
                {
                    // Any exception from fetching or extracting the updater is shown in a message
                    // box and the run goes on to the main application check.
                    bwMain.ReportProgress(-2);
                    GetFTP();
                    GetUpdaterUpdate();
                    ExtractUpdater();
                }
                catch (Exception ex1)
                {
                    g_GlobalData.ShowMessageBox("Nako Update Error", "Error occurred trying to update the Nako 2 Updater. " + ex1.Message);
                }
            }
            
            bwMain.ReportProgress(-3);
            Thread.Sleep(200);
            if (CheckForAutoUpdateRequired(m_sMyVersion))
            {
                bwMain.ReportProgress(-4);
                // On the FTP path this is false only when the transfer throws; the copy path
                // returns true even if no source archive was found.
                if (GetNako2Update())
                {
                    if (g_GlobalData.ShowMessageBoxYesNo("Update Downloaded", "A new NAKO 2 version has been downloaded. Would you like to update now?"))
                    {
                        // The updater is started as a separate process and the application then
                        // exits.
                        Process.Start(Application.StartupPath + "\\IXLEVEX_Updater.exe");
                        Application.Exit();
                    }
                }
            }
        }
        /// <summary>
        /// Handles two report shapes: a user state of "KiloBytesTotal" or "KiloBytesCurrent" with a
        /// byte count in ProgressPercentage, or no user state with a negative phase code. The
        /// counts are bytes, divided by 1024 twice to give megabytes.
        /// </summary>
        private void bwMain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.UserState != null && !string.IsNullOrEmpty(e.UserState.ToString()))
                {
                    if (e.UserState.ToString() == "KiloBytesTotal")
                    {
                        // The bar's Maximum is set to the raw byte count so later current values,
                        // also in bytes, stay in range; e.g. 3,145,728 bytes shows as 3MB.
                        m_dTotal = Math.Round(Convert.ToDouble(e.ProgressPercentage) / 1024 /1024, 2);
                        m_dCurrent = 0;
                        m_sbStatusBar.Value = 0;
                        m_sbStatusBar.Maximum = e.ProgressPercentage;
                        sProgress = "0kb" + " of " + m_dTotal + "MB";
                    }
                    else if (e.UserState.ToString() == "KiloBytesCurrent")
                    {
                        m_dCurrent = Math.Round(Convert.ToDouble(e.ProgressPercentage) / 1024 / 1024, 2);
                        m_sbStatusBar.Value = e.ProgressPercentage;
                        // The current figure is padded with zeros to the length of the total's
                        // text, e.g. total 12.5 and current 1.5 give "1.50MB of 12.5MB".
                        sProgress = m_dCurrent.ToString().PadRight(m_dTotal.ToString().Length, '0') + "MB of " + m_dTotal + "MB";
                    }

                }
                else
                {
                    // Phrases for -2 and -4 end with ": " so byte progress appended later reads
                    // on; -1 and -3 clear the previous progress text.
                    if (e.ProgressPercentage == -1)
                    {
                        sStatus = "Checking updater version";
                        sProgress = "";
                    }
                    if (e.ProgressPercentage == -2)
                    {
                        sStatus = "Downloading Updater: ";
                    }
                    if (e.ProgressPercentage == -3)
                    {
                        sStatus = "Checking IXLEVEX version";
                        sProgress = "";
                    }
                    if (e.ProgressPercentage == -4)
                    {
                        sStatus = "Downloading IXLEVEX: ";
                    }
                }
                // Any exception here is swallowed, so a failed status update never stops the
                // worker.
                m_sbStatusText.Text = sStatus + sProgress;

            }
            catch { }
        }
        private void bwMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShowHideStatus(false);
        }

        #endregion

        #region public
        /// <summary>
        /// BackgroundWorker.RunWorkerAsync throws InvalidOperationException if a run is still busy.
        /// </summary>
        public void AutoUpdate()
        {
            ShowHideStatus(true);
            bwMain.RunWorkerAsync();
        }
        /// <summary>
        /// Uses the cached latest version, which CheckForAutoUpdateRequired refreshes from the
        /// server first; the server source wins if both source settings are set.
        /// </summary>
        public bool GetNako2Update()
        {
            string sLatestRelease = CSetting.AutoUpdate_LatestVersionAvailable;
            if (CSetting.AutoUpdate_FromLanvatiaServer)
            {
                return DownloadFile(sLatestRelease, "Ixlevex");
            }
            else if (CSetting.AutoUpdate_FromCustomLocation)
            {
                return CopyFile(sLatestRelease, "Ixlevex");
            }
            // Neither source is selected, so nothing is fetched.
            return false;
        }
        /// <summary>
        /// An empty latest updater version means nothing to fetch; the fetch result is not
        /// returned.
        /// </summary>
        public void GetUpdaterUpdate()
        {
            string sLatestRelease = CSetting.AutoUpdate_LatestUpdaterVersionAvailable;
            if (sLatestRelease == "")
            {
                return;
            }

            if(CSetting.AutoUpdate_FromLanvatiaServer)
            {
                DownloadFile(sLatestRelease, "Updater");
            }
            else if (CSetting.AutoUpdate_FromCustomLocation)
            {
                CopyFile(sLatestRelease, "Updater");
            }
        }
        #endregion

        #region private
        /// <summary>
        /// An archive already in the save folder is reused and the method returns true without
        /// connecting. Otherwise the remote file version.zip is read from a directory named after
        /// the file type.
        /// </summary>
        private bool DownloadFile(string sLatestRelease, string sFileType)
        {
            Directory.CreateDirectory(CSetting.AutoUpdate_SaveToLocation);

            if (!File.Exists(CSetting.AutoUpdate_SaveToLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip"))
            {
                try
                {
                    LanvatiaFTP ftp = GetFTP();
                    ftp.ChangeDir(sFileType);
                    ftp.OpenDownload(sLatestRelease + ".zip", CSetting.AutoUpdate_SaveToLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip", false);
                    // The total is reported before the loop so the bar's Maximum is set first;
                    // Convert.ToInt32 throws above int.MaxValue, which the catch turns into false.
                    bwMain.ReportProgress(Convert.ToInt32(ftp.FileSize), "KiloBytesTotal");
                    // Each pass reports the cumulative byte count until DoDownload returns zero or
                    // less.
                    while (ftp.DoDownload() > 0)
                    {
                        if (bwMain.CancellationPending) break;
                        bwMain.ReportProgress(Convert.ToInt32(ftp.BytesTotal), "KiloBytesCurrent");
                    }
                }
                catch
                {
                    return false;
                }

                // A cancelled transfer deletes the partial archive, so a later run does not find a
                // truncated file and skip the download.
                if (bwMain.CancellationPending)
                {
                    if (File.Exists(CSetting.AutoUpdate_SaveToLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip"))
                    {
                        File.Delete(CSetting.AutoUpdate_SaveToLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip");
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Copies only when the source archive exists and no copy is already in the save folder;
        /// returns true in every case.
        /// </summary>
        private bool CopyFile(string sLatestRelease, string sFileType)
        {
            Directory.CreateDirectory(CSetting.AutoUpdate_SaveToLocation);

            if (File.Exists(CSetting.AutoUpdate_GetFromLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip"))
            {
                if (!File.Exists(CSetting.AutoUpdate_SaveToLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip"))
                {
                    string source = CSetting.AutoUpdate_GetFromLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip";
                    string target = CSetting.AutoUpdate_SaveToLocation + "\\" + sFileType + "_" + sLatestRelease + ".zip";
                    ExecCopyFile(source, target);
                }
            }
            return true;
        }
        /// <summary>
        /// Backs up the current updater, extracts the archive into the startup folder, then keeps
        /// the result if the updater executable is present, or restores the backup if not. If the
        /// archive is missing, the backup copy is left in place.
        /// </summary>
        private void ExtractUpdater()
        {
            string sLatestRelease = CSetting.AutoUpdate_LatestUpdaterVersionAvailable;
            string sArchivePath = CSetting.AutoUpdate_SaveToLocation + @"\Updater" + "_" + sLatestRelease + ".zip";
            if (File.Exists(Application.StartupPath + "\\IXLEVEX_Updater.exe"))
            {
                // Overwrite is allowed so a backup left by an earlier run is replaced.
                File.Copy(Application.StartupPath + "\\IXLEVEX_Updater.exe", Application.StartupPath + "\\BACKUP_IXLEVEX_Updater.exe", true);
            }
            if (File.Exists(sArchivePath))
            {
                CNakoCompression.ExtractZip(sArchivePath, "", Application.StartupPath);
                // Only when the executable exists after extraction is the updater version
                // recorded, so the next check compares against it.
                if (File.Exists(Application.StartupPath + "\\IXLEVEX_Updater.exe"))
                {
                    /// The update was performed, there for it's save to delete the backup of the update!
                    CSetting.AutoUpdate_MyUpdaterVersion = sLatestRelease;
                    if (File.Exists(Application.StartupPath + "\\BACKUP_IXLEVEX_Updater.exe"))
                    {
                        File.Delete(Application.StartupPath + "\\BACKUP_IXLEVEX_Updater.exe");
                    }

                    if (CSetting.AutoUpdate_RemoveFilesAfterUpdate)
                    {
                        File.Delete(sArchivePath);
                    }
                }
                else if (File.Exists(Application.StartupPath + "\\BACKUP_IXLEVEX_Updater.exe"))
                {
                    // Extraction left no executable, so the backup is moved back under the
                    // original name.
                    File.Move(Application.StartupPath + "\\BACKUP_IXLEVEX_Updater.exe", Application.StartupPath + "\\IXLEVEX_Updater.exe");
                }
            }

        }
        /// <summary>
        /// Reads the whole source into memory, then writes it in 5000-byte chunks, reporting after
        /// each chunk. FileMode.CreateNew throws if the target exists, which CopyFile checks
        /// beforehand.
        /// </summary>
        private void ExecCopyFile(string source, string target)
        {

            FileStream input = new FileStream(source, FileMode.Open);
            long lFileSize = input.Length;
            FileInfo sourceFile = new FileInfo(source);
            byte[] ContentArray = new byte[Convert.ToInt32(lFileSize)];
            input.Read(ContentArray, 0, Convert.ToInt32(lFileSize));
            input.Close();
            int bytesProcessed = 0;

            FileStream output = new FileStream(target, FileMode.CreateNew);
            BinaryWriter output2 = new BinaryWriter(output);
            
            bwMain.ReportProgress(Convert.ToInt32(ContentArray.Length), "KiloBytesTotal");
            int Length = 5000;
            // Example with 12,000 bytes: offsets 0 and 5000 write 5000 each, reporting 5000 then
            // 10000; offset 10000 takes the else branch, writing 2000 and reporting 12000.
            for (int l = 0; l < ContentArray.Length; l = l + 5000)
            {
                if (bwMain.CancellationPending) break;

                if (l + 5000 < ContentArray.Length)
                {
                    bytesProcessed = bytesProcessed + Length;
                    output2.Write(ContentArray, l, Length);
                    bwMain.ReportProgress(bytesProcessed, "KiloBytesCurrent");
                }
                else
                {
                    bytesProcessed = ContentArray.Length;
                    output2.Write(ContentArray, l, ContentArray.Length - l);
                    bwMain.ReportProgress(bytesProcessed, "KiloBytesCurrent");
                }
            }
            output2.Close();
            output.Close();
            // After a cancelled loop the partly written target is deleted.
            if (bwMain.CancellationPending)
            {
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
            }
        }
        /// <summary>
        /// In server mode, the latest version is fetched with the licence client key and stored in
        /// settings when it differs. An "ERR" reply or any exception shows a message and yields
        /// false. In custom-location mode the stored setting is used without contacting anything.
        /// </summary>
        public bool CheckForAutoUpdateRequired(string sMyVersion)
        {
            string sLatestAvailable = CSetting.AutoUpdate_LatestVersionAvailable;
            if (CSetting.AutoUpdate_FromLanvatiaServer)
            {
                try
                {
                    CLanvatiaLicence lic = new CLanvatiaLicence();
                    sLatestAvailable = g_GlobalData.LicenseServer.GetNewestNako2Release(lic.ClientKey);
                    if (sLatestAvailable != CSetting.AutoUpdate_LatestVersionAvailable)
                    {
                        CSetting.AutoUpdate_LatestVersionAvailable = sLatestAvailable;
                    }
                    if (sLatestAvailable == "ERR")
                    {
                        g_GlobalData.ShowMessageBox("Invalid License", "You have an invalid license. NAKO will not check for an update. Please contact Dalnonix.");
                        return false;
                    }
                }
                catch
                {
                    g_GlobalData.ShowMessageBox("Can not connect to server", "Unable to check if a newer version is available.");
                    return false;
                }
            }

            // An empty latest version makes IsMyVersionNewerAsSelectedVersion return true, so no
            // update; an empty own version against a non-empty latest means an update is needed.
            if (sLatestAvailable == sMyVersion || IsMyVersionNewerAsSelectedVersion(sMyVersion, sLatestAvailable))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Read on each access and contacts the server in server mode, with the same refresh, "ERR"
        /// and exception handling as CheckForAutoUpdateRequired.
        /// </summary>
        public bool CheckForUpdaterUpdateRequired
        {
            get
            {
                string sMyVersion = CSetting.AutoUpdate_MyUpdaterVersion;
                string sLatestAvailable = CSetting.AutoUpdate_LatestUpdaterVersionAvailable;
                if (CSetting.AutoUpdate_FromLanvatiaServer)
                {
                    try
                    {
                        CLanvatiaLicence lic = new CLanvatiaLicence();
                        sLatestAvailable = g_GlobalData.LicenseServer.GetNewestUpdaterRelease(lic.ClientKey);
                        if (sLatestAvailable != CSetting.AutoUpdate_LatestUpdaterVersionAvailable)
                        {
                            CSetting.AutoUpdate_LatestUpdaterVersionAvailable = sLatestAvailable;
                        }
                        if (sLatestAvailable == "ERR")
                        {
                            g_GlobalData.ShowMessageBox("Invalid License", "You have an invalid license. NAKO will not check for an update. Please contact Dalnonix.");
                            return false;
                        }
                    }
                    catch
                    {
                        g_GlobalData.ShowMessageBox("Can not connect to server", "Unable to check if a newer version is available.");
                        return false;
                    }
                }
                // When Ixlevex_Updater.exe is absent from the save folder, an update is reported
                // as required without comparing versions.
                if (File.Exists(CSetting.AutoUpdate_SaveToLocation + @"\Ixlevex_Updater.exe"))
                {
                    if (sLatestAvailable == sMyVersion || IsMyVersionNewerAsSelectedVersion(sMyVersion, sLatestAvailable))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        #region dll downnload
        /// <summary>
        /// Builds and connects an FTP client from fixed settings, using port 21 when the port text
        /// is empty.
        /// </summary>
        private LanvatiaFTP GetFTP()
        {
            string sFTPServer = "updates.example";
            string sFTPUser = "updates_user";
            string sFTPPass = "FTP_PASSWORD";
            string sFTPPort = "21";

            try
            {
                LanvatiaFTP ftp = new LanvatiaFTP(sFTPServer, sFTPPort != "" ? int.Parse(sFTPPort): 21, sFTPUser, sFTPPass);
                ftp.Connect();
                return ftp;
            }
            catch (Exception Ex)
            {
                string sErr = Ex.Message;
                g_GlobalData.ShowMessageBox("Unable to connect to FTP", "NAKO was unable to connect to the NAKO Ftp server. " + sErr);
                // A null result makes DownloadFile's next call throw, and its catch returns false.
                return null;
            }
        }
        #endregion
        private bool IsMyVersionNewerAsSelectedVersion(string sMyVersion, string sCompareToVersion)
        {
            if (sCompareToVersion == "")
            {
                return true;
            }
            else if(sMyVersion == "")
            {
                return false;
            }
            string[] sa1 = sMyVersion.Split('.');
            string[] sbLatest = sCompareToVersion.Split('.');
            // A later part is only compared when every earlier part is equal.
            if (IsVersionNewer(sa1, sbLatest, 0))
            {
                return true;
            }
            else if (IsVersionTheSame(sa1, sbLatest, 0))
            {
                if (IsVersionNewer(sa1, sbLatest, 1))
                {
                    return true;
                }
                else if (IsVersionTheSame(sa1, sbLatest, 1))
                {
                    if (IsVersionNewer(sa1, sbLatest, 2))
                    {
                        return true;
                    }
                    else if (IsVersionTheSame(sa1, sbLatest, 2))
                    {
                        if (IsVersionNewer(sa1, sbLatest, 3))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Both arrays must have a part at iIndex, and each part must parse as a 16-bit integer, or
        /// Convert.ToInt16 throws.
        /// </summary>
        private bool IsVersionNewer(string[] sMyVersion, string[] sLatestVersion, int iIndex)
        {
            if (Convert.ToInt16(sMyVersion[iIndex]) > Convert.ToInt16(sLatestVersion[iIndex]))
            {
                return true;
            }
            return false;
        }
        private bool IsVersionTheSame(string[] sMyVersion, string[] sLatestVersion, int iIndex)
        {
            if (Convert.ToInt16(sMyVersion[iIndex]) == Convert.ToInt16(sLatestVersion[iIndex]))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Exceptions are swallowed so hiding or showing the controls never throws to the caller.
        /// </summary>
        public void ShowHideStatus(bool isVisible)
        {
            try
            {
                m_sbStatusText.Visible = isVisible;
                m_sbStatusBar.Visible = isVisible;
                m_sbStatusSplit.Visible = isVisible;
            }
            catch { }
        }
        /// <summary>
        /// Only requests cancellation; the transfer loops in DownloadFile and ExecCopyFile check
        /// for it, while the version checks run to completion.
        /// </summary>
        public void Cancel()
        {
            if (bwMain != null)
            {
                if (bwMain.IsBusy == true)
                {
                    bwMain.CancelAsync();
                }
            }
        }
        #endregion
    }
}
