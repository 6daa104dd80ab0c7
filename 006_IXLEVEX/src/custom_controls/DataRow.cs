/*
 * Defines an internal class DataRow that holds no state or behavior.
 */
namespace IXLEVEX.custom_controls
{
    class DataRow
    {
        public DataRow()
        {
        }

    }
}
