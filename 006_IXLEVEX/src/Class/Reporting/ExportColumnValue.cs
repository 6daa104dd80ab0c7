namespace IXLEVEX.Class.Reporting
{
    /// <summary>
    /// An entry of ReportUser.ExportColumnValues; the report code keeps the list and reads no
    /// member of its entries.
    /// </summary>
    public class ExportColumnValue
    {
    }
}
