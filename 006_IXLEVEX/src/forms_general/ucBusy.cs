using System;
using System.Windows.Forms;

namespace IXLEVEX.forms_general
{
    /// <summary>
    /// A "busy" panel placed over a screen while it loads or calculates: a main progress line and
    /// bar, a second line and bar for the step in progress, and a line of additional detail. Start
    /// shows it and sets the bars moving until the first value arrives; Stop hides it.
    /// </summary>
    public partial class ucBusy : UserControl
    {
        public ucBusy()
        {
            InitializeComponent();
        }

        public string Progress
        {
            get { return lblProgress.Text; }
            set { lblProgress.Text = value; }
        }

        public string Progress2
        {
            get { return lblProgress2.Text; }
            set { lblProgress2.Text = value; }
        }

        public string AdditionalProgress
        {
            get { return lblAdditionalProgress.Text; }
            set { lblAdditionalProgress.Text = value; }
        }

        public int ProgressBarMaximum
        {
            get { return pbProgress.Maximum; }
            set { SetMaximum(pbProgress, value); }
        }

        public int ProgressBarValue
        {
            get { return pbProgress.Value; }
            set { SetValue(pbProgress, value); }
        }

        public int ProgressBarMaximum2
        {
            get { return pbProgress2.Maximum; }
            set { SetMaximum(pbProgress2, value); }
        }

        public int ProgressBarValue2
        {
            get { return pbProgress2.Value; }
            set { SetValue(pbProgress2, value); }
        }

        public void Start()
        {
            Progress2 = "";
            AdditionalProgress = "";
            pbProgress.Style = ProgressBarStyle.Marquee;
            pbProgress2.Style = ProgressBarStyle.Marquee;
            Visible = true;
        }

        public void Stop()
        {
            pbProgress.Style = ProgressBarStyle.Blocks;
            pbProgress2.Style = ProgressBarStyle.Blocks;
            Visible = false;
        }

        private static void SetMaximum(ProgressBar pbBar, int iMaximum)
        {
            pbBar.Maximum = Math.Max(iMaximum, 0);
            if (pbBar.Value > pbBar.Maximum) pbBar.Value = pbBar.Maximum;
        }

        private static void SetValue(ProgressBar pbBar, int iValue)
        {
            pbBar.Style = ProgressBarStyle.Blocks;
            if (iValue > pbBar.Maximum) pbBar.Maximum = iValue;
            pbBar.Value = Math.Max(iValue, 0);
        }
    }
}
