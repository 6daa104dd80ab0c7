/*
 * Keeps one shared ucReportData for the whole process, created on first read; assigning null makes
 * the next read create a fresh one.
 */
using System.Windows.Forms;
using BelnoVel;

namespace IXLEVEX.Class.Global
{
    public class ActiveScreens
    {
        private static ucReportData m_ucReportData;
        public static ucReportData ucReportData
        {
            get
            {
                if (m_ucReportData == null) m_ucReportData = new ucReportData();
                return m_ucReportData;
            }
            set
            {
                m_ucReportData = value;
            }
        }
    }
}
