/*
 * Holds a list of query strings, exposed through Queries; the constructor adds none.
 */
using System.Collections.Generic;

namespace IXLEVEX.General.Updates
{
    public class vs0213
    {
        public List<string> Queries { get { return lstQueries; } }

        private List<string> lstQueries = new List<string>();    

        public vs0213()
        {

        }
    }
}
