/*
 * Counts users, enabled readers and currently employed employees on a background thread, then
 * reports them with the licence client key to the shared licence server.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using IXLEVEX;
using IXLEVEX.Class.Licence;
using IXLEVEX.Class.Global;

namespace FENTEVEX.Licence
{
    public class CLicenseFunctions
    {
        public static void RegisterLicenseContents()
        {
            BackgroundWorker wrk = new BackgroundWorker();
            wrk.DoWork += new DoWorkEventHandler(delegate(object s, DoWorkEventArgs ee)
            {
                // Any failure in the queries, parsing or registration is swallowed, so nothing is
                // reported and the caller is not told.
                try
                {
                    CLanvatiaLicence objLicense = new CLanvatiaLicence();

                    CAccess sqlLanvatiaUser = new CAccess();
                    sqlLanvatiaUser.ExecuteSelect("select count(LanvatiaUserID) as MyCount from tblLanvatiaUser");

                    CAccess sqlLanvatiaReader = new CAccess();
                    sqlLanvatiaReader.ExecuteSelect("select count(LanvatiaReaderID) as MyCount from tblLanvatiaReader where [Disabled] = 0");

                    CAccess sqlLanvatiaEmployee = new CAccess();
                    // An employee counts if a history row starts by the end of today and is not
                    // terminated, or ends at or after today's start.
                    sqlLanvatiaEmployee.ExecuteSelect("select count (LanvatiaEmployeeID) as MyCount from tblLanvatiaEmployee\r\nwhere LanvatiaEmployeeID in \r\n(select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory\r\nwhere Date_FromEmployed <= '" + Date.GetSQLDate(DateTime.Now) + " 23:59:59' and (IsTerminated is null or IsTerminated = 0 or Date_ToEmployed >= '" + Date.GetSQLDate(DateTime.Now) + " 00:00:00')\r\n)");

                    // Each count comes from row 0's MyCount column; the fourth argument is fixed
                    // at 1.
                    g_GlobalData.LicenseServer.RegisterActualNumbers(objLicense.ClientKey, int.Parse(sqlLanvatiaUser.GetCellValue(0, "MyCount")), 1, int.Parse(sqlLanvatiaReader.GetCellValue(0, "MyCount")), int.Parse(sqlLanvatiaEmployee.GetCellValue(0, "MyCount")));
                }
                catch { }
            });
            wrk.RunWorkerAsync();
        }

    }
}
