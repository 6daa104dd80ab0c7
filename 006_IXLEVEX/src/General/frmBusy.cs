using System;
using System.Windows.Forms;

namespace IXLEVEX.General
{
    /// <summary>
    /// The modal "busy" dialog shown while a background job runs: a progress text, an optional
    /// progress bar and an optional Cancel button that raises Cancel. The job's completion handler
    /// closes it.
    /// </summary>
    public partial class frmBusy : Form
    {
        public event Action Cancel;

        public frmBusy()
        {
            InitializeComponent();
            ProgressBarVisibile = false;
            ShowCancel = false;
        }

        public string Progress
        {
            get { return lblProgress.Text; }
            set { lblProgress.Text = value; }
        }

        public bool ProgressBarVisibile
        {
            get { return pbProgress.Visible; }
            set { pbProgress.Visible = value; }
        }

        public bool ShowCancel
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; }
        }

        public int ProgressBarMaximum
        {
            get { return pbProgress.Maximum; }
            set
            {
                // Negative maxima become 0, and the value is pulled down so it never exceeds the
                // maximum.
                pbProgress.Maximum = Math.Max(value, 0);
                if (pbProgress.Value > pbProgress.Maximum) pbProgress.Value = pbProgress.Maximum;
            }
        }

        public int ProgressBarValue
        {
            get { return pbProgress.Value; }
            set
            {
                // A value above the maximum raises the maximum rather than being rejected, so
                // callers may set the value first. Negative values become 0.
                if (value > pbProgress.Maximum) pbProgress.Maximum = value;
                pbProgress.Value = Math.Max(value, 0);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second click cannot raise Cancel again while the job winds
            // down. OnShown enables it again for the next showing.
            btnCancel.Enabled = false;
            Progress = "Cancelling...";
            if (Cancel != null) Cancel();
        }

        protected override void OnShown(EventArgs e)
        {
            // A Cancel click on an earlier showing leaves the button disabled, so every showing
            // starts with it enabled.
            btnCancel.Enabled = true;
            base.OnShown(e);
        }
    }
}
