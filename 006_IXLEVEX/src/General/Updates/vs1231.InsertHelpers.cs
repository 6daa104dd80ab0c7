/*
 * Helpers for the update that builds an id-to-values dictionary and makes sure a master admin user
 * exists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IXLEVEX.General.Updates
{
    public partial class vs1231
    {

        private void AddFieldsToDictionary(Dictionary<int, List<string>> dict, int ID, params string[] values)
        {
            // Dictionary.Add throws ArgumentException when ID is already present. Values keep
            // their order, so ID 4 with "A", "B" gives dict[4] = ["A", "B"].
            dict.Add(ID, new List<string>());
            for (int i = 0; i < values.Length; i++)
            {
                dict[ID].Add(values[i]);
            }
        }


        private void UpdatetMainAdminUser()
        {
            CLanvatiaUserList objAuthorizeUserList = new CLanvatiaUserList(
                @"
select * from tblLanvatiaUser where IsMasterAdmin = 1
");
            // Creates the admin only when no master admin row exists, so running this again adds
            // no second one.
            if (objAuthorizeUserList.Count == 0)
            {
                CLanvatiaUser objMasterAdmin = new CLanvatiaUser();
                objMasterAdmin.Firstname = "Master";
                objMasterAdmin.Lastname = "Admin";
                objMasterAdmin.Username = "admin";
                objMasterAdmin.Password = "PLACEHOLDER_ADMIN_PASSWORD_HASH";
                objMasterAdmin.IsMasterAdmin = true;
                // Gives the new admin add, delete, edit and view rights for user setup.
                objMasterAdmin.Access_Setup_Users_Add = true;
                objMasterAdmin.Access_Setup_Users_Delete = true;
                objMasterAdmin.Access_Setup_Users_Edit = true;
                objMasterAdmin.Access_Setup_Users_View = true;
                objMasterAdmin.Save();
            }
        }
    }
}
