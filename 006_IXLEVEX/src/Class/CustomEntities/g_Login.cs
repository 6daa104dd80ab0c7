/*
 * Keeps the signed-in user and a logged-in flag as static state shared by the whole program, and
 * lets other code subscribe to an access-reload notification. Login stores the user and, for a
 * non-null user, saves a link record for each form that has none before setting the flag; Logout
 * clears both.
 */
using System;
using System.Linq;

namespace IXLEVEX.Class.CustomEntities
{
    public static class g_Login
    {
        public static event Action ReloadAccess;

        public static void ExecuteReloadAccess()
        {
            // Handlers run only when at least one is subscribed; otherwise the call does nothing.
            if (ReloadAccess != null) ReloadAccess();
        }

        /// <summary>
        /// Is the user logged in?
        /// </summary>
        public static bool IsLoggedIn { get; set; }

        /// <summary>
        /// Current user.
        /// </summary>
        public static CLanvatiaUser CurrentUser { get; set; }

        public static void Login(CLanvatiaUser user)
        {
            CurrentUser = user;

            // A null user leaves the flag false, so Login(null) acts like Logout.
            if (CurrentUser != null)
            {
                CheckFavouriteFormsCount(user);
                IsLoggedIn = true;
            }else
                IsLoggedIn = false;
        }

        private static void CheckFavouriteFormsCount(CLanvatiaUser objLanvatiaUser)
        {
            CLanvatiaFormList objLanvatiaFormList = new CLanvatiaFormList();

            // Equal counts skip the per-form scan.
            if (objLanvatiaUser.LanvatiaFormLanvatiaUsers.Count != objLanvatiaFormList.Count)
            {
                foreach (CLanvatiaForm objForm in objLanvatiaFormList)
                {
                    // For example, with 5 forms and 3 links covering 3 of them, the 2 uncovered
                    // forms each get a new link saved.
                    if (objLanvatiaUser.LanvatiaFormLanvatiaUsers.FirstOrDefault(x => x.LanvatiaFormID == objForm.LanvatiaFormID) == null)
                    {
                        CLanvatiaFormLanvatiaUser objLanvatiaFormLanvatiaUser = new CLanvatiaFormLanvatiaUser(objForm.LanvatiaFormID, objLanvatiaUser.LanvatiaUserID);
                        objLanvatiaFormLanvatiaUser.Save();
                    } 
                }
            }
        }

        public static void Logout()
        {
            CurrentUser = null;
            IsLoggedIn = false;
        }
    }
}
