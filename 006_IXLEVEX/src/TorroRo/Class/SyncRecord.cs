/*
 * Holds one user's value from each of two sources for one column pair, plus a flag for whether
 * they differ.
 */
namespace TorroRo.Class
{
    public class SyncRecord
    {
        public int UserID { get; set; }
        public string Value_BioStar { get; set; }
        public string Value_VIP { get; set; }
        public int VIPColumnID { get; set; }
        public string BiostarColumn { get; set; }
        public bool ValuesDiffer { get; set; }

    }
}
