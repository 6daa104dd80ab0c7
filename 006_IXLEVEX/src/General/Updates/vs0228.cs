/*
 * Holds a list of strings exposed through Queries; the getter returns the list itself, so callers
 * can add to it, and the constructor adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace IXLEVEX.General.Updates
{
    public class vs0228
    {
        private System.Collections.Generic.List<String> lstQueries = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<String> Queries
        {get {return this.lstQueries;}}
        
        public vs0228()
        { 


        }
    }
}
