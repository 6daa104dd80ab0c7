/*
 * Holds a list of query strings, empty after construction, which Queries returns by reference for
 * callers to read or fill.
 */
namespace IXLEVEX.General.Updates
{
    public class vs0221
    {
        public System.Collections.Generic.List<string>  Queries { get { return  lstQueries; } }
	    private System.Collections.Generic.List<string> lstQueries = new System.Collections.Generic.List<string>();

        public vs0221()
        {

        }
    }
}
