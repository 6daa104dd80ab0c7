/*
 * Exposes which of four report template radio buttons is checked, each through a read-only bool
 * property; all four share one container, so at most one is true, and Standard Report, Grouped
 * starts checked.
 */
using System.Windows.Forms;

namespace IXLEVEX.forms_reports.sharedcontrols
{
    public partial class ucTemplateOptions : UserControl
    {
        public ucTemplateOptions()
        {
            InitializeComponent();
        }

        public bool StandardReportGrouped
        {
            get
            {
                return this.rbStandardReportGrouped.Checked;
            }
        }

        public bool BasicStandardReportGrouped
        {
            get
            {
                return this.rbBasicStandardReportGrouped.Checked;
            }
        }

        public bool FullReportGrouped
        {
            get
            {
                return this.rbFullReportGrouped.Checked;
            }
        }

        public bool BasicStandardReportDepartmentGrouped
        {
            get
            {
                return this.rbBasicStandardReportDepartmentGrouped.Checked;
            }
        }
    }
}
