using System;

namespace IXLEVEX.Class.Printing
{
    /// <summary>
    /// Footer for a printed page: who printed the report and when.
    /// </summary>
    public class CPrintFooter
    {
        public string ByUser
        {
            get;
            set;
        }

        public DateTime DatePrinted
        {
            get;
            set;
        }

        public CPrintFooter()
        {
            ByUser = "";
            DatePrinted = DateTime.Now;
        }
    }
}
