/*
 * Tab page that also carries a reference to a frmBase form.
 */
using System.Windows.Forms;

namespace IXLEVEX.Controls
{
    public class CustomTabPage : TabPage
    {
        // Main form
        public forms_display.frmBase frmBase { get; set; }
    }
}
