/*
 * Declares an empty internal class with no members.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Missing = System.Reflection.Missing;
using System.Security.Cryptography;

namespace IXLEVEX.custom_controls
{
    class UltraDateTimePicker
    {

    }
}
