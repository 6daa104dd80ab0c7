/*
 * Fills a resizable error window: the label shows the exception's message, and the text box shows
 * the exception type's full name followed by the stack trace text the caller passes.
 */
using System;
using System.Windows.Forms;

namespace FENTEVEX.Controls
{
    /// <summary>
    /// Shows an unhandled exception's message and stack trace.
    /// </summary>
    public partial class frmErrorMessageBox : Form
    {
        public frmErrorMessageBox(Exception ex, string stackTrace)
        {
            InitializeComponent();
            lblMessage.Text = ex.Message;
            txtStackTrace.Text = ex.GetType().FullName + Environment.NewLine + stackTrace;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
