/*
 * Holds a list of query strings exposed through Queries. The constructor adds none, so the list
 * starts empty and callers share the same instance.
 */
using System.Collections.Generic;

namespace IXLEVEX.General.Updates
{
    /// <summary>
    /// Update Class vs0214
    /// </summary>
    public class vs0214
    {

        public List<string> Queries
        {
            get { return lstQueries; }
        }


        #region Properties
        private List<string> lstQueries = new List<string>();
        #endregion

        #region constructors

        public vs0214()
        {
        }


        #endregion

    }
}
