/*
 * A borderless panel that slides up over its parent form, uploads pending files on a
 * BackgroundWorker and shows the progress. SlideIn places it just below the parent and a 10 ms
 * timer raises it, while SlideOut lowers and hides it the same way. StartSync reloads the
 * CFileSync lists, sizes the progress bars and starts the worker. DoWork reports progress with
 * string tags in UserState, and ProgressChanged turns those into fields and label text on the UI
 * thread. On completion the lists are reloaded, the start controls come back, the panel closes
 * itself when nothing is left to sync, and SyncCompleted fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX;

namespace MelroDex.usercontrols
{
    public partial class frmSyncFiles : Form
    {
        #region "Fields"
        /// <summary>
        /// Slide-in timer; SetupSlideTimers gives it a 10 ms interval and its Tick handler.
        /// </summary>
        Timer t = new Timer();
        Timer tSlideOut = new Timer();

        /// <summary>
        /// Pixels moved per slide tick; each tick adds one, so the motion speeds up: 5, 6, 7 moves
        /// 18 px in three ticks. SlideOut resets it to 5, but SlideIn starts from whatever value is
        /// left.
        /// </summary>
        int iSlideSpeed = 5;
        BackgroundWorker bwSyncFiles = new BackgroundWorker();

        /// <summary>
        /// Last status tag that matched no other branch in ProgressChanged, such as "Uploading"; it
        /// prefixes the lblFileProgress text.
        /// </summary>
        String m_sType = "";
        int m_iCurrentItem;

        /// <summary>
        /// These counters mirror the worker's reports and are only written in ProgressChanged, on
        /// the UI thread.
        /// </summary>
        int m_iTotalFiles;
        int m_iCurrentFile;
        String m_sFileName = "";

        int m_iTotalItems;

        int m_iFileSize;
        int m_iFileProgress;

        Form m_ParentForm;

        CFileSync m_FileSync;
        #endregion

        #region "Events"
        /// <summary>
        /// Raised after every worker run ends, whether it finished, was cancelled or stopped on a
        /// failed upload.
        /// </summary>
        public event Action SyncCompleted;
        #endregion

        #region "Constructors"
        public frmSyncFiles(Form myParent, CFileSync objFileSync)
        {
            InitializeComponent();

            m_ParentForm = myParent;

            m_FileSync = objFileSync;

            SetupSlideTimers();

            objFileSync.ListsReloaded += () => { };

            // Both flags must be set before ReportProgress and CancelAsync are used; otherwise
            // BackgroundWorker throws InvalidOperationException.
            bwSyncFiles.WorkerReportsProgress = true;
            bwSyncFiles.WorkerSupportsCancellation = true;

            bwSyncFiles.ProgressChanged += new ProgressChangedEventHandler(bwSyncFiles_ProgressChanged);
            bwSyncFiles.DoWork += new DoWorkEventHandler(bwSyncFiles_DoWork);
            bwSyncFiles.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwSyncFiles_RunWorkerCompleted);

            // Setting Checked to true raises CheckedChanged, which writes the same value back and
            // starts the timer; starting it again here does no harm.
            cbAutomaticSync.Checked = CSetting.DocumentManagement_AutomaticallyUploadFiles;
            if (CSetting.DocumentManagement_AutomaticallyUploadFiles)
                tmrAutomaticSync.Start();
        }

        private void SetDataForToStartSync()
        {
            this.lblMainProgress.Text = m_FileSync.TotalFilesToSync + " files to synchronize.";
        }

        private void SetupSlideTimers()
        {
            t.Interval = 10;
            t.Tick += new EventHandler(t_Tick);

            tSlideOut.Interval = 10;
            tSlideOut.Tick += new EventHandler(tSlideOut_Tick);
        }

        /// <summary>
        /// Stops itself while moving, then restarts until the top edge reaches 50 px above where
        /// the panel would touch the parent's bottom. For example, with a parent height of 600 and
        /// a panel height of 252, it stops once Y ≤ 298.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            t.Stop();

            Location = new Point(Location.X, Location.Y - iSlideSpeed);
            iSlideSpeed++;
            if (Location.Y <= m_ParentForm.Height - this.Height - 50)
            {
                this.BringToFront();
                this.Focus();
            }
            else 
            {
                t.Start();
            }
        }

        /// <summary>
        /// Moves the panel down each tick until its top is past the parent's height, then hides it
        /// and leaves the timer stopped.
        /// </summary>
        private void tSlideOut_Tick(object sender, EventArgs e)
        {
            tSlideOut.Stop();

            Location = new Point(Location.X, Location.Y + iSlideSpeed);
            iSlideSpeed++;
            if (Location.Y > m_ParentForm.Height)
            {
                this.SendToBack();
                this.Hide();
            }
            else
            {
                tSlideOut.Start();
            }
        }

        /// <summary>
        /// Centres the panel horizontally, with its top at the parent's height. For example, a
        /// parent width of 800 and a panel width of 409 give X = 400 − 204 = 196.
        /// </summary>
        public void SlideIn()
        {
            this.SetDataForToStartSync();

            this.StartPosition = FormStartPosition.Manual;
            Location = new Point(m_ParentForm.Width / 2 - this.Width / 2, m_ParentForm.Height);

            this.TopMost = true;
            this.Show();

            t.Start();
        }

        public void SlideOut()
        {

            iSlideSpeed = 5;

            tSlideOut.Enabled = true;
            tSlideOut.Start();
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            SlideOut();
        }
        #endregion

        #region "Synchronize operations"

        private void btnStartSync_Click(object sender, EventArgs e)
        {
            StartSync();
        }

        /// <summary>
        /// The IsBusy check ignores a second start while a run is active, because RunWorkerAsync
        /// would throw. The auto-sync timer is stopped for the run, and the completion handler
        /// restarts it.
        /// </summary>
        private void StartSync()
        {
            if (bwSyncFiles.IsBusy)
                return;

            tmrAutomaticSync.Stop();
            SetStartSync();

            m_FileSync.ReloadLists();
            m_iTotalItems = m_FileSync.TotalFilesToSync;

            // The file bars keep a Maximum of 0 until the worker reports a "TotalFiles" or
            // "KiloBytesTotal" value.
            pbMainProgress.Value = 0;
            pbFileProgress.Value = 0;
            pbFileProgress.Maximum = 0;

            pbFileUploadProgress.Value = 0;
            pbFileUploadProgress.Maximum = 0;
            pbMainProgress.Maximum = m_iTotalItems;

            bwSyncFiles.RunWorkerAsync();
        }

        private void bwSyncFiles_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            m_FileSync.ReloadLists();

            SetCancelSync();

            if (m_FileSync.TotalFilesToSync == 0)
                tmrAutoClose.Start();

            if (CSetting.DocumentManagement_AutomaticallyUploadFiles)
                tmrAutomaticSync.Start();
            
            if (this.SyncCompleted != null)
                this.SyncCompleted();
        }

        /// <summary>
        /// Runs on a pool thread, so it only talks to the UI through ReportProgress.
        /// ProgressPercentage carries counts here, not percentages. The worker is passed to
        /// UploadFile. If an upload returns false, the loop ends without setting Cancel, and the
        /// completion handler runs as usual.
        /// </summary>
        private void bwSyncFiles_DoWork(Object sender, DoWorkEventArgs e)
        {
            int iTotalFilesReported = 0;
            int iTotalFilesUploaded = 0;

            bwSyncFiles.ReportProgress(0, "Uploading");
            bwSyncFiles.ReportProgress(m_FileSync.TotalFilesToUpload, "TotalFiles");

            if (m_FileSync.FilesForUpload != null)
            {
                foreach (CLanvatiaFile objFile in m_FileSync.FilesForUpload)
                {
                    // Cancellation is checked only before each file, so a file already being
                    // uploaded is not interrupted here.
                    if (bwSyncFiles.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (!m_FileSync.UploadFile(objFile, bwSyncFiles))
                        return;

                    // Both counters advance together: "CurrentItem" drives the main bar and
                    // "CurrentFile" drives the file bar.
                    iTotalFilesReported++;
                    iTotalFilesUploaded++;

                    bwSyncFiles.ReportProgress(iTotalFilesReported, "CurrentItem");
                    bwSyncFiles.ReportProgress(iTotalFilesUploaded, "CurrentFile");
                    System.Threading.Thread.Sleep(1500);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread and dispatches on the UserState tag. The label lines below run for
        /// every report, so each label shows the latest value of each field.
        /// </summary>
        private void bwSyncFiles_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                if (e.UserState.ToString() == "CurrentItem")
                {
                    m_iCurrentItem = e.ProgressPercentage;

                    // Setting Value above Maximum throws ArgumentOutOfRangeException, so larger
                    // counts leave the bar where it is.
                    if (m_iCurrentItem <= pbMainProgress.Maximum)
                        pbMainProgress.Value = m_iCurrentItem;
                }
                else if (e.UserState.ToString() == "TotalFiles")
                {
                    m_iTotalFiles = e.ProgressPercentage;

                    pbFileProgress.Maximum = m_iTotalFiles;
                }
                else if (e.UserState.ToString() == "CurrentFile")
                {
                    m_iCurrentFile = e.ProgressPercentage;
                    pbFileProgress.Value = m_iCurrentFile;
                }
                else if (e.UserState.ToString().Contains("TotalFileUploaded"))
                {
                    // Keeps the text between the first and second colon. For example,
                    // "TotalFileUploaded:a.pdf" yields "a.pdf".
                    String[] sValAttachment = e.UserState.ToString().Split(':');
                    m_sFileName = sValAttachment[1];
                }
                else if (e.UserState.ToString() == "KiloBytesTotal") 
                {
                    m_iFileSize = e.ProgressPercentage;
                    pbFileUploadProgress.Maximum = e.ProgressPercentage; 
                }
                else if (e.UserState.ToString() == "KiloBytesCurrent") 
                { 
                    m_iFileProgress = e.ProgressPercentage;
                    pbFileUploadProgress.Value = e.ProgressPercentage;
                }
                else
                    m_sType = e.UserState.ToString();
            }


            lblFileProgress.Text = "" + m_sType + " " + m_iCurrentFile + " of " + m_iTotalFiles + " files.";

            lblMainProgress.Text = "Synchronizing " + m_iCurrentItem + " of " + m_iTotalItems + " files.";
            lblFileProgressInfo.Text = m_iFileProgress + " kb of " + m_iFileSize + " kb uploaded.";
        }


        /// <summary>
        /// CancelAsync only sets CancellationPending. The start controls come back at once, while
        /// the worker may still finish its current file. StartSync ignores clicks until IsBusy
        /// clears.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            bwSyncFiles.CancelAsync();
            SetCancelSync();
        }
        #endregion

        #region "Set Visible"

        /// <summary>
        /// Shows or hides the in-progress group: the cancel button and all three progress bars with
        /// their labels.
        /// </summary>
        private void SetVisibleMainSet(Boolean isVisible)
        {
            this.btnCancel.Visible = isVisible;
            this.lblFileProgress.Visible = isVisible;
            this.pbFileProgress.Visible = isVisible;

            this.lblFileProgressTitle.Visible = isVisible;
            this.lblFileProgressInfo.Visible = isVisible;
            this.pbFileUploadProgress.Visible = isVisible;

            this.pbMainProgress.Visible = isVisible;
        }

        /// <summary>
        /// Shows or hides the idle group: the start button and the auto-sync checkbox.
        /// </summary>
        private void SetVisibleStartSet(Boolean isVisible)
        {
            this.btnStartSync.Visible = isVisible;
            this.cbAutomaticSync.Visible = isVisible;
        }
        #endregion

        #region "UI Helpers"

        /// <summary>
        /// Returns to the idle view and refreshes the pending-file count shown in lblMainProgress.
        /// </summary>
        private void SetCancelSync()
        {
            SetVisibleMainSet(false);
            SetVisibleStartSet(true);

            this.SetDataForToStartSync();
        }

        private void SetStartSync()
        {
            SetVisibleMainSet(true);
            SetVisibleStartSet(false);
        }
        #endregion

        /// <summary>
        /// Fires once, 1500 ms after a run leaves nothing to sync; it stops itself after starting
        /// the slide-out.
        /// </summary>
        private void tmrAutoClose_Tick(object sender, EventArgs e)
        {
            this.SlideOut();
            this.tmrAutoClose.Stop();
        }

        /// <summary>
        /// Saves the checkbox state to the setting and starts or stops the 5-second poll to match.
        /// </summary>
        private void cbAutomaticSync_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.DocumentManagement_AutomaticallyUploadFiles = cbAutomaticSync.Checked;

            if (CSetting.DocumentManagement_AutomaticallyUploadFiles)
                tmrAutomaticSync.Start();
            else
                tmrAutomaticSync.Stop();
        }

        /// <summary>
        /// On each tick, starts a sync only if files are pending; if the setting has been turned
        /// off elsewhere, the timer stops itself.
        /// </summary>
        private void tmrAutomaticSync_Tick(object sender, EventArgs e)
        {
            if (CSetting.DocumentManagement_AutomaticallyUploadFiles)
            {
                if (m_FileSync.TotalFilesToSync > 0)
                    this.StartSync();
            }
            else
                tmrAutomaticSync.Stop();
        }
    }
}
