/*
 * Starts the WinForms application. It installs handlers that show otherwise unhandled exceptions
 * in an error dialog. It then probes the database with a query on TB_User. If the query fails, its
 * message goes to the setup dialog, and the main form opens only if setup reports success.
 */
using System;
using System.Windows.Forms;
using IXLEVEX.General;
using FENTEVEX.Controls;
using System.Threading;
using System.Diagnostics;
using IXLEVEX.Class.Database;

namespace IXLEVEX
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // ThreadException covers exceptions raised in the UI message loop, and
            // UnhandledException covers those from other threads.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // Stays true when the probe query succeeds, so the main form opens without a setup
            // step.
            bool NotExit = true;
            try
            {
                CAccess Access = new CAccess();
                Access.ExecuteSelect("Select * from TB_User");
                // Set only after the query returns without throwing.
                IXLEVEX.Class.Global.g_GlobalData.IsOnline = true;
            }
            catch (Exception ex)
            {
                NotExit = SetupDatabase(ex.Message);
            }
            if (NotExit)
            {
                frmMain frm = new frmMain();
                Application.Run(frm);
            }
        }

        public static bool SetupDatabase( string sMessage)
        {
            frmSetupDatabase frm = new frmSetupDatabase(sMessage);
            frm.ShowDialog();
            if (frm.Success)
            {
                return true;
            }
            else
            {
                // The false return, not this call, is what makes Main skip creating frmMain.
                Application.Exit();
                return false;
            }
        }

        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                // While a debugger is attached, no dialog is shown.
                if (!Debugger.IsAttached)
                {
                    frmErrorMessageBox frm = new frmErrorMessageBox(ex, ex.StackTrace);
                    frm.ShowDialog();
                }
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            if (ex != null)
            {
                if (!Debugger.IsAttached)
                {
                    frmErrorMessageBox frm = new frmErrorMessageBox(ex, ex.StackTrace);
                    frm.ShowDialog();
                }
            }
        }
    }
}
