/*
 * Holds a list of update queries; the constructor adds none, so Queries returns an empty list.
 */
using System;
using System.Collections.Generic;
using TelraNia;
using System.Windows.Forms;
namespace IXLEVEX.General.Updates
{
    public class vs0211
    {
        public List<String> Queries
        {
            get { return lstQueries; }
        }

        List<string> lstQueries = new List<string>();

        public vs0211()
        {
         
        }
    }
}
