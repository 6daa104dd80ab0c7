/*
 * Caches the leave records of one date range. Instance(from, to) builds a new g_Leave, and so
 * reruns its query, only when no object exists or the range differs from the cached one;
 * Instance() returns the last built object, or null if none has been built.
 */
using System;
using System.Linq;
using IXLEVEX.Class.Global;

namespace IXLEVEX.Class.Global
{
    public class g_Leave
    {
        static g_Leave m_Leave;
        static DateTime m_dtFrom;
        static DateTime m_dtTo;
        public static g_Leave Instance(DateTime dtFrom, DateTime dtTo)
        {
            if (m_Leave == null|| m_dtFrom!=dtFrom || m_dtTo!=dtTo)
            {
                m_dtFrom = dtFrom;
                m_dtTo = dtTo;
                m_Leave=new g_Leave(dtFrom,dtTo);
            }
            return m_Leave;
        }
        public static g_Leave Instance()
        {

            return m_Leave;
        }
        public CGroupAllocationList GroupAllocationList
        {
            get { return gal; }
        }
        public CAccess LeaveAccessObject
        {
            get { return objLeave; }
        }
        CAccess objLeave = new CAccess();
        CGroupAllocationList gal = new CGroupAllocationList();
        public g_Leave(DateTime dtFrom, DateTime dtTo)
        {
            // nDateTime holds seconds after 1970-01-01 and is turned into a datetime. Rows with
            // nTAResult above 7 and below 11 and a time within both bounds, inclusive, are kept,
            // ordered by time.
            string sSQL = ("\r\nselect DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) As LoggedTime,\r\nnUserIdn, nTAResult from TB_TA_Result\r\nwhere nTAResult > 7 and nTAResult < 11\r\nand DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) >= '" + g_GlobalData.CorrectDateTime(dtFrom) + "' \r\nand DATEADD(second, nDateTime, convert(datetime, '1970/1/1')) <= '" + g_GlobalData.CorrectDateTime(dtTo) + "' \r\norder by loggedtime\r\n");
            objLeave.ExecuteSelect(sSQL);
        }
    }
}
