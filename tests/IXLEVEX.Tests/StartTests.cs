/*
 * Tests the database setup dialog, the login form, the main window's menu and tab handling, and
 * the timed Biostar sync, all against the shared TestDatabase fixture. Each test drives a real
 * form by setting its named controls with Field and invoking its named handlers with Call, then
 * checks the form's public results or the files and settings it leaves behind. The login held in
 * g_Login is shared state, so the tests that need a user log one in and Dispose logs out again.
 * The setup test deletes the connection file that other tests depend on and always writes it back
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Database;
using IXLEVEX.General;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // The start (part 003): the database setup dialog and the main window's menu and tabs.
    public class StartTests : IClassFixture<TestDatabase>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so this logout
        /// keeps one test's signed-in user out of the next test.
        /// </summary>
        public void Dispose()
        {
            g_Login.Logout();
        }

        /// <summary>
        /// The four connection fields come from the fixture's constants and only the password
        /// varies, so the two save attempts in SetupDatabase differ by the password alone.
        /// </summary>
        private static void Fill(frmSetupDatabase frm, string sPassword)
        {
            Field<TextBox>(frm, "txtServer").Text = TestDatabase.SERVER;
            Field<TextBox>(frm, "txtDatabase").Text = TestDatabase.NAME;
            Field<TextBox>(frm, "txtUsername").Text = TestDatabase.USER;
            Field<TextBox>(frm, "txtPassword").Text = sPassword;
        }

        [Fact]
        public void SetupDatabaseSavesOnlyAConnectionThatAnswersTheProbe()
        {
            // Starting without the file lets the failed attempt prove that it writes nothing.
            File.Delete(TestDatabase.DbTxt);
            try
            {
                SetupDatabase();
            }
            finally
            {
                // The finally block rewrites the fixture's own connection string even when an
                // assertion fails, so later tests that read the file can still connect.
                File.WriteAllText(TestDatabase.DbTxt, TestDatabase.ConnectionString(TestDatabase.PASSWORD));
            }
        }

        private static void SetupDatabase()
        {
            using (frmSetupDatabase frm = new frmSetupDatabase("probe failed"))
            {
                // With a wrong password, Success must stay false, no file may appear, and the
                // message label must contain "denied".
                Fill(frm, "wrong");
                Call(frm, "btnSave_Click");
                Assert.False(frm.Success);
                Assert.False(File.Exists(TestDatabase.DbTxt));
                Assert.Contains("denied", Field<Label>(frm, "lblMessage").Text);

                // The same form is reused, so the second click retries with only the password
                // corrected.
                Fill(frm, TestDatabase.PASSWORD);
                Call(frm, "btnSave_Click");
                Assert.True(frm.Success);
            }
            // The saved file must hold exactly the fixture's connection string, and a select on
            // TB_User through CAccess must then run without throwing.
            Assert.Equal(TestDatabase.ConnectionString(TestDatabase.PASSWORD), File.ReadAllText(TestDatabase.DbTxt));
            new CAccess().ExecuteSelect("Select * from TB_User");
        }

        [Fact]
        public void SignInTakesOnlyTheUsersOwnPassword()
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "signin";
            // The stored password is the CEncrypt output for "s3cret", so sign-in succeeds only if
            // the form encrypts or decrypts with the same key.
            objUser.Password = new CEncrypt("ENCRYPTION_KEY_PLACEHOLDER").EncrypText("s3cret");
            objUser.Save();
            // The seeded admin's stored password does not decrypt: no typed text may match it.
            Assert.Null(SignIn("admin", "false"));
            Assert.Null(SignIn("signin", "wrong"));
            // The correct password must return the user who was just saved, which is matched by ID
            // rather than by reference.
            Assert.Equal(objUser.LanvatiaUserID, SignIn("signin", "s3cret").LanvatiaUserID);
        }

        /// <summary>
        /// This returns frm.User as it stands after the login click, and the asserts above treat
        /// null as a refused sign-in.
        /// </summary>
        private static CLanvatiaUser SignIn(string sUsername, string sPassword)
        {
            using (frmLogin frm = new frmLogin())
            {
                Field<TextBox>(frm, "txtUsername").Text = sUsername;
                Field<TextBox>(frm, "txtPassword").Text = sPassword;
                Call(frm, "btnLogin_Click");
                return frm.User;
            }
        }

        [Fact]
        public void TheMenuHoldsTheSignedInUsersRowsAndOpensAScreenInATab()
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "clerk";
            // The new user gets master admin plus exactly two access rights, and the menu must
            // list just those two entries.
            objUser.IsMasterAdmin = true;
            objUser.Access_Reports_Latecomers = true;
            objUser.Access_MyData_Shifts_View = true;
            objUser.Save();
            g_Login.Login(new CLanvatiaUser(objUser.LanvatiaUserID));

            using (frmMain frm = new frmMain())
            {
                Call(frm, "BuildMenu");
                MenuStrip mnuMain = Field<MenuStrip>(frm, "mnuMain");
                // The Tools menu is skipped, and each remaining submenu item is flattened to
                // "Top/Sub", for example "Report/Latecomers Report", so the order of entries is
                // checked too.
                string[] sItems = mnuMain.Items.OfType<ToolStripMenuItem>().Where(x => x.Text != "Tools")
                    .SelectMany(x => x.DropDownItems.OfType<ToolStripMenuItem>().Select(y => x.Text + "/" + y.Text)).ToArray();
                Assert.Equal(new[] { "Report/Latecomers Report", "MyData/Shifts" }, sItems);

                frm.OpenScreen("frmDataShifts");
                // Opening the same screen twice must still leave one tab and one MDI child, so
                // OpenScreen reuses a screen that is already open.
                frm.OpenScreen("frmDataShifts");
                TabControl tabScreens = Field<TabControl>(frm, "tabScreens");
                Assert.Equal(1, tabScreens.TabPages.Count);
                Assert.Equal("frmDataShifts", frm.MdiChildren.Single().Name);
                frm.MdiChildren.Single().Close();
                Assert.Empty(frm.MdiChildren);
            }
        }

        // Every 30 minutes: the first tick synchronises, the next (a minute later) does not.
        [Fact]
        public void TheBiostarScheduleSynchronisesOncePerInterval()
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "scheduler";
            objUser.Save();
            g_Login.Login(new CLanvatiaUser(objUser.LanvatiaUserID));
            CSetting.AutoBiostarSync_SyncAutomatically = true;
            CSetting.AutoBiostarSync_SyncAutomaticallyMinutes = 30;

            using (frmMain frm = new frmMain())
            {
                Call(frm, "tmrBiostarSync_Tick");
                BackgroundWorker bwFirst = Field<BackgroundWorker>(frm, "m_bwBiostarSync");
                // The first tick must have started the worker, and pumping messages lets its
                // completion, which is posted back to this thread, be processed until IsBusy turns
                // false.
                while (bwFirst.IsBusy)
                    Application.DoEvents();
                Call(frm, "tmrBiostarSync_Tick");
                // The same worker instance after the second tick shows that no new sync was
                // started within the 30-minute interval.
                Assert.Same(bwFirst, Field<BackgroundWorker>(frm, "m_bwBiostarSync"));
            }
        }
    }
}
