/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Data.OleDb;


namespace TelraNia
{
    public class ExportRow
    {
        #region Properties
        public ExportRow()
        {
        }
        #endregion
    }
}
