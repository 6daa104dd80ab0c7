using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using IXLEVEX.Class.CustomEntities;

namespace IXLEVEX.Tests
{
    // Reaches a screen's controls and handlers as its own buttons and events do.
    internal static class TestScreens
    {
        // A new user, named from sPrefix, with access to a new department, signed in; returns the
        // department.
        internal static CLanvatiaDepartment SignInWithNewDepartment(string sPrefix)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = sPrefix + Guid.NewGuid().ToString("N").Substring(0, 6);
            objUser.Save();
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment();
            objDepartment.Name = objDepartment.DisplayName = "Dept " + objUser.Username;
            objDepartment.Save();
            CLanvatiaUserLanvatiaDepartment objAccess = new CLanvatiaUserLanvatiaDepartment();
            objAccess.LanvatiaUserID = objUser.LanvatiaUserID;
            objAccess.LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID;
            objAccess.Save();
            g_Login.Login(new CLanvatiaUser(objUser.LanvatiaUserID));
            return objDepartment;
        }

        internal static T Field<T>(object obj, string sName)
        {
            return (T)obj.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        // Calls a method of the screen; an event handler called without arguments gets
        // (null, EventArgs.Empty). An exception it throws comes out as itself.
        internal static object Call(object obj, string sName, params object[] args)
        {
            MethodInfo objMethod = obj.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (args.Length == 0 && objMethod.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            try
            {
                return objMethod.Invoke(obj, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
