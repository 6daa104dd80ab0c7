/*
 * A borderless list box fills the control; the owner loads it with LoadList and listens to
 * IndexChanged for the user's picks. m_blnSetting is true around every change made from code. This
 * stops the list box's SelectedIndexChanged, which fires for those changes too, from being passed
 * on as IndexChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXLEVEX.Stats
{
    /// <summary>
    /// The list beside the statistics graphs: one name a graph, in graph order. Picking a name
    /// raises IndexChanged with its position; SetIndex moves the selection without raising it.
    /// </summary>
    public class ucStatsList : UserControl
    {
        private IContainer components;
        private ListBox lbItems;
        private bool m_blnSetting;

        public event Action<int> IndexChanged;

        public ucStatsList()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        public void LoadList(List<string> lstItems)
        {
            m_blnSetting = true;
            lbItems.Items.Clear();
            foreach (string sItem in lstItems)
            {
                lbItems.Items.Add(sItem);
            }
            m_blnSetting = false;
        }

        public void SetIndex(int iIndex)
        {
            // An index outside the list, such as -1 or Count, is ignored and the current selection
            // stays.
            if (iIndex < 0 || iIndex >= lbItems.Items.Count)
                return;

            m_blnSetting = true;
            lbItems.SelectedIndex = iIndex;
            m_blnSetting = false;
        }

        private void lbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (SelectedIndex -1) is not reported, and nothing is raised when
            // no handler is attached.
            if (!m_blnSetting && lbItems.SelectedIndex >= 0 && IndexChanged != null)
            {
                IndexChanged(lbItems.SelectedIndex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbItems = new ListBox();
            this.SuspendLayout();
            // 
            // lbItems
            // 
            this.lbItems.BorderStyle = BorderStyle.None;
            this.lbItems.Dock = DockStyle.Fill;
            this.lbItems.FormattingEnabled = true;
            this.lbItems.IntegralHeight = false;
            this.lbItems.Location = new Point(0, 0);
            this.lbItems.Name = "lbItems";
            this.lbItems.Size = new Size(262, 630);
            this.lbItems.TabIndex = 0;
            this.lbItems.SelectedIndexChanged += new EventHandler(this.lbItems_SelectedIndexChanged);
            // 
            // ucStatsList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbItems);
            this.Name = "ucStatsList";
            this.Size = new Size(262, 630);
            this.ResumeLayout(false);
        }
    }
}
