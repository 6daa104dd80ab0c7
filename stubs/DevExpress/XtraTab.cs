// Stand-in for DevExpress.XtraTab (DevExpress WinForms, not available here): XtraTabControl and
// XtraTabPage on the WinForms TabControl and TabPage, with the members the program uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>Appearance of the tab headers and of the page area.</summary>
    public class PageAppearance
    {
        public PageAppearance(Action changed)
        {
            Header = new AppearanceObject(changed);
            HeaderActive = new AppearanceObject(changed);
            PageClient = new AppearanceObject(changed);
        }

        public AppearanceObject Header { get; private set; }
        public AppearanceObject HeaderActive { get; private set; }
        public AppearanceObject PageClient { get; private set; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            Appearance = new AppearanceObject(ApplyAppearance);
            AppearancePage = new PageAppearance(ApplyAppearance);
        }

        /// <summary>Background of the control (BackColor when Options.UseBackColor).</summary>
        public new AppearanceObject Appearance { get; private set; }

        /// <summary>Appearance given to every page's headers.</summary>
        public PageAppearance AppearancePage { get; private set; }

        /// <summary>Name of the DevExpress paint style; WinForms draws its own tabs.</summary>
        public string PaintStyleName { get; set; }

        // A page chosen before it is added (as the Designer does) is selected once it is added.
        private XtraTabPage m_pendingPage;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                m_pendingPage = TabPages.Contains(value) ? null : value;
                if (m_pendingPage == null)
                    SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == m_pendingPage)
            {
                m_pendingPage = null;
                SelectedTab = (TabPage)e.Control;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            Appearance = new PageAppearance(ApplyAppearance);
        }

        /// <summary>PageClient.BackColor colours the page when Options.UseBackColor.</summary>
        public PageAppearance Appearance { get; private set; }

        private void ApplyAppearance()
        {
            if (Appearance.PageClient.Options.UseBackColor)
                BackColor = Appearance.PageClient.BackColor;
        }
    }
}
