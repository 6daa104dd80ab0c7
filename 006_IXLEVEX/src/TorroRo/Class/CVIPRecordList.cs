/*
 * A list of CVIPRecord whose PerformSync passes the same two lists to each record's own
 * PerformSync, in list order.
 */
using System.Collections.Generic;
using IXLEVEX;

namespace TorroRo.Class
{
    public class CVIPRecordList: List<CVIPRecord>
    {
        public  void PerformSync(CLanvatiaCustomFieldVIPColumnList lstCus, CLanvatiaCustomFieldList lstLanvatiaCus)
        {
            foreach (CVIPRecord obj in this)
            {
                obj.PerformSync(lstCus, lstLanvatiaCus);
            }
        }
    }
}
