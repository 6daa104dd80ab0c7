using System.Data.OleDb;

using IXLEVEX.Properties;

namespace TelraNia
{
    /// <summary>
    /// Row with no members yet.
    /// </summary>
    public class ExportRow
    {
        #region Properties
        public ExportRow()
        {
        }
        #endregion
    }
}
