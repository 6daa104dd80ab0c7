using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace IXLEVEX.Tests
{
    // Reaches a screen's controls and handlers as its own buttons and events do.
    internal static class TestScreens
    {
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
