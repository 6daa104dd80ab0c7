/*
 * Base window that pairs itself with a page of an external tab control and records, per logged-in
 * user, each time it loads. Activation selects the assigned page and makes the tab control
 * visible. Closing disposes that page and hides the control once it has no child controls left.
 * Loading any form whose Name is not "frmHome" starts a background update that adds 0.01 to the
 * weight row for that form and user. TabPag and TabCtrl must be set by the caller, or activation
 * does nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IXLEVEX;
using IXLEVEX.Class;
using IXLEVEX.Class.CustomEntities;

namespace IXLEVEX.forms_display
{
    public class frmBase : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private TabControl tabCtrl;
        private TabPage tabPag;
        /// <summary>
        /// Set true by the Load handler and never reset in this class.
        /// </summary>
        public bool IsLoaded;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(89)))));
            this.ClientSize = new System.Drawing.Size(963, 585);
            this.Name = "frmBase";
            this.Text = "frmBase";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.ResumeLayout(false);

        }

        public TabPage TabPag
        {
            get { return tabPag; }
            set { tabPag = value; }
        }

        /// <summary>
        /// Write-only; read only by the Activated and FormClosing handlers.
        /// </summary>
        public TabControl TabCtrl
        {
            set { tabCtrl = value; }
        }

        public frmBase()
        {
            this.InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(frmBase_FormClosing);
            this.Activated += new EventHandler(frmBase_Activated);
        }

        void frmBase_Activated(object sender, EventArgs e)
        {
            if (tabCtrl != null && tabPag != null)
            {
                tabCtrl.SelectedTab = tabPag;
                if (!tabCtrl.Visible)
                {
                    tabCtrl.Visible = true;
                }
            }

        }

        /// <summary>
        /// If TabPag or TabCtrl was never set, the resulting exception is caught and the form still
        /// closes.
        /// </summary>
        void frmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                tabPag.Dispose();

                if (!tabCtrl.HasChildren)
                {
                    tabCtrl.Visible = false;
                }
            }
            catch
            { }
        }

        void frmBase_Load(object sender, EventArgs e)
        {
            IsLoaded = true;

            string formName = this.Name;

            // Name is "frmBase" unless a derived form's designer assigns its own.
            switch (formName)
            {
                case "frmHome":
                    break;
                default:
                    BackgroundWorker bg = new BackgroundWorker();
                    bg.DoWork += new DoWorkEventHandler((s, ee) =>
                        {
                            // With no logged-in user, no update runs.
                            if (g_Login.CurrentUser != null)
                            {
                                // Doubles single quotes so the name fits inside the quoted SQL
                                // literal.
                                string safeFormName = formName == null ? null : formName.Replace("'", "''");

                                CAccess c = new CAccess();
                                c.ExecuteUpdate("UPDATE tblLanvatiaFormLanvatiaUser\r\n" +
                                "SET [weight] = [weight] + 0.01\r\n" +
                                "FROM tblLanvatiaForm\r\n" +
                                "WHERE tblLanvatiaForm.LanvatiaFormID = tblLanvatiaFormLanvatiaUser.LanvatiaFormID\r\n" +
                                "  AND tblLanvatiaForm.FormName = '" + safeFormName + "'\r\n" +
                                "  and LanvatiaUserID = " + g_Login.CurrentUser.LanvatiaUserID
                                );
                            }
                        });
                    // Runs on a thread-pool thread so the load isn't held up; no completion
                    // handler is attached.
                    bg.RunWorkerAsync();
                    
                    break;
            }
        }
    }

}
