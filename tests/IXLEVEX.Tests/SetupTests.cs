/*
 * Drives the user access-control screen and the settings form through their controls and private
 * handlers, using the Field and Call helpers, and then reads the stored records back. Before each
 * test the constructor saves a new master-admin user and logs it in. Dispose logs it out
 * afterwards, so every screen opens under a logged-in session. The TestDatabase fixture is shared
 * by the whole class, so records saved by one test stay in the database for the others. The
 * helpers and assertions therefore match departments by ID, not by object or count.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.forms_setup;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // Part 012: user access control and the program settings, through their screens.
    public class SetupTests : IClassFixture<TestDatabase>, IDisposable
    {
        /// <summary>
        /// Logs in a copy of the admin reloaded by ID, so the session holds the values as stored
        /// rather than the unsaved object.
        /// </summary>
        public SetupTests(TestDatabase database)
        {
            CLanvatiaUser objAdmin = new CLanvatiaUser();
            // Format "N" gives 32 hex digits with no hyphens; taking the first six gives each
            // test's admin its own username with high likelihood.
            objAdmin.Username = "admin" + Guid.NewGuid().ToString("N").Substring(0, 6);
            objAdmin.IsMasterAdmin = true;
            objAdmin.Access_Setup_Users_Edit = true;
            objAdmin.Save();
            // LanvatiaUserID is read only after Save, which is what fills it in on the saved
            // object.
            g_Login.Login(new CLanvatiaUser(objAdmin.LanvatiaUserID));
        }

        /// <summary>
        /// xUnit builds a new instance of this class for each test and disposes it afterwards, so
        /// every login made in a test or in the constructor ends here.
        /// </summary>
        public void Dispose()
        {
            g_Login.Logout();
        }

        /// <summary>
        /// The list holds department objects that the screen loaded itself, so they are matched by
        /// ID. Every match is ticked, and when nothing matches the list is left as it was.
        /// </summary>
        private static void Check(CheckedListBox clb, CLanvatiaDepartment objDepartment)
        {
            for (int i = 0; i < clb.Items.Count; i++)
                if (((CLanvatiaDepartment)clb.Items[i]).LanvatiaDepartmentID == objDepartment.LanvatiaDepartmentID)
                    clb.SetItemChecked(i, true);
        }

        /// <summary>
        /// Casts each checked item to a department and returns true if any of them has the same ID.
        /// </summary>
        private static bool IsChecked(CheckedListBox clb, CLanvatiaDepartment objDepartment)
        {
            return clb.CheckedItems.Cast<CLanvatiaDepartment>().Any(x => x.LanvatiaDepartmentID == objDepartment.LanvatiaDepartmentID);
        }

        // A new user with two rights and one department (which has a child department), saved
        // through the screen: the rights, the department with its child, the approval department and
        // the encrypted password come back when the user is loaded into the screen again.
        [Fact]
        public void UserRightsAndDepartmentsSurviveSaveAndReload()
        {
            // Only the parent is ticked in the screen, but the assertion on the user's department
            // links also expects the child.
            CLanvatiaDepartment objParent = new CLanvatiaDepartment();
            objParent.Name = objParent.DisplayName = "Stores";
            objParent.Save();
            CLanvatiaDepartment objChild = new CLanvatiaDepartment();
            objChild.Name = objChild.DisplayName = "Stores Night";
            objChild.ParentLanvatiaDepartmentID = objParent.LanvatiaDepartmentID;
            objChild.Save();
            CLanvatiaDepartment objOther = new CLanvatiaDepartment();
            objOther.Name = objOther.DisplayName = "Workshop";
            objOther.Save();

            CLanvatiaUser objUser = new CLanvatiaUser();
            // Set by the control's Close event, which shows that the save path closed the screen.
            bool blnClosed = false;
            using (ucAccessControl_User uc = new ucAccessControl_User(objUser))
            {
                uc.Close += () => blnClosed = true;
                Field<TextBox>(uc, "txtFirstname").Text = "Thandi";
                Field<TextBox>(uc, "txtLastname").Text = "Nkosi";
                Field<TextBox>(uc, "txtUsername").Text = "thandi";
                Field<TextBox>(uc, "txtPassword").Text = "s3cret";
                Field<CheckBox>(uc, "cbEmployeesView").Checked = true;
                Field<CheckBox>(uc, "cbAttendanceRegister").Checked = true;
                Check(Field<CheckedListBox>(uc, "clbDepartmentList"), objParent);
                Check(Field<CheckedListBox>(uc, "cbDepartmentsApprove"), objOther);
                // Save is invoked inside the using block, so the screen is disposed only after the
                // user has been written.
                Call(uc, "btnSave_Click_1");
            }
            Assert.True(blnClosed);
            // The same object given to the screen now has a database ID, which shows the screen
            // saved into it and not into a copy.
            Assert.True(objUser.LanvatiaUserID > 0);

            CLanvatiaUser objLoaded = new CLanvatiaUser(objUser.LanvatiaUserID);
            Assert.True(objLoaded.Access_MyData_Employees_View);
            Assert.True(objLoaded.Access_Reports_AttendanceRegister);
            Assert.False(objLoaded.Access_MyData_Employees_Edit);
            // The stored password differs from the typed one, yet the reloaded screen below shows
            // "s3cret" in the password box again.
            Assert.NotEqual("s3cret", objLoaded.Password);
            // Both sequences are sorted because Assert.Equal compares sequences in order.
            Assert.Equal(new[] { objParent.LanvatiaDepartmentID, objChild.LanvatiaDepartmentID }.OrderBy(x => x),
                objLoaded.LanvatiaUserLanvatiaDepartments.Select(x => x.LanvatiaDepartmentID).OrderBy(x => x));

            using (ucAccessControl_User uc = new ucAccessControl_User(objLoaded))
            {
                Assert.Equal("s3cret", Field<TextBox>(uc, "txtPassword").Text);
                Assert.True(Field<CheckBox>(uc, "cbEmployeesView").Checked);
                Assert.False(Field<CheckBox>(uc, "cbEmployeesEdit").Checked);
                CheckedListBox clb = Field<CheckedListBox>(uc, "clbDepartmentList");
                Assert.True(IsChecked(clb, objParent) && IsChecked(clb, objChild) && !IsChecked(clb, objOther));
                CheckedListBox clbApprove = Field<CheckedListBox>(uc, "cbDepartmentsApprove");
                Assert.True(IsChecked(clbApprove, objOther) && !IsChecked(clbApprove, objParent));
            }
        }

        // A user who is not master admin presses "select all" on another user's rights and saves:
        // every right is given, but the master-admin box, which such a user cannot change, is not.
        [Fact]
        public void SelectAllByAUserWhoIsNotMasterAdminDoesNotMakeMasterAdmin()
        {
            // A user with the edit right but without master admin; logging in as this user
            // replaces the constructor's admin for the rest of the test.
            CLanvatiaUser objManager = new CLanvatiaUser();
            objManager.Username = "manager";
            objManager.Access_Setup_Users_Edit = true;
            objManager.Save();
            g_Login.Login(new CLanvatiaUser(objManager.LanvatiaUserID));

            CLanvatiaUser objUser = new CLanvatiaUser();
            using (ucAccessControl_User uc = new ucAccessControl_User(objUser))
            {
                Field<TextBox>(uc, "txtFirstname").Text = "Sipho";
                Field<TextBox>(uc, "txtLastname").Text = "Dlamini";
                Field<TextBox>(uc, "txtUsername").Text = "sipho";
                Field<TextBox>(uc, "txtPassword").Text = "s3cret";
                // Ticks every right box; the assertions check that the master-admin flag stays
                // false after the save.
                Call(uc, "btnAccessSelectAll_Click");
                Call(uc, "btnSave_Click_1");
            }

            CLanvatiaUser objLoaded = new CLanvatiaUser(objUser.LanvatiaUserID);
            Assert.True(objLoaded.Access_MyData_Employees_Edit);
            Assert.False(objLoaded.IsMasterAdmin);
        }

        // A user whose department and approval links name no department (ID 0) opens in the
        // screen with no department ticked.
        [Fact]
        public void LinksToNoDepartmentOpenWithNothingTicked()
        {
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment();
            objDepartment.Name = objDepartment.DisplayName = "Dispatch";
            objDepartment.Save();
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "nodepartment";
            objUser.Save();
            // No LanvatiaDepartmentID is set, so the link keeps the default 0 and names no
            // department, and the same holds for the approval link below.
            new CLanvatiaUserLanvatiaDepartment { LanvatiaUserID = objUser.LanvatiaUserID }.Save();
            new CLanvatiaUserLanvatiaDepartmentApprove { LanvatiaUserID = objUser.LanvatiaUserID }.Save();

            using (ucAccessControl_User uc = new ucAccessControl_User(new CLanvatiaUser(objUser.LanvatiaUserID)))
            {
                Assert.Empty(Field<CheckedListBox>(uc, "clbDepartmentList").CheckedItems);
                Assert.Empty(Field<CheckedListBox>(uc, "cbDepartmentsApprove").CheckedItems);
            }
        }

        // Settings typed into the settings screen are stored at once and shown by the next one;
        // the portrait FTP address lands under the key the employee screens read.
        [Fact]
        public void SettingsAreSavedAtOnceAndShownAgain()
        {
            // No save handler is called: the values are typed in and the form is disposed, and the
            // next lines read them from storage.
            using (frmNakoSettings frm = new frmNakoSettings())
            {
                Field<TextBox>(frm, "txtLeaveFTPAddress").Text = "127.0.0.1";
                Field<TextBox>(frm, "txtNakoEmployeeFTPAddress").Text = "ftp://127.0.0.1";
                Field<TextBox>(frm, "txtEmailPort").Text = "2525";
            }
            Assert.Equal("127.0.0.1", CSetting.Leave_FTPAddress);
            // Only checks that the key holds a value; the exact text shows up through the second
            // form.
            Assert.False(string.IsNullOrEmpty(CSetting.GetValue("LanvatiaEmployeeFTPAddress")));
            using (frmNakoSettings frm = new frmNakoSettings())
            {
                Assert.Equal("127.0.0.1", Field<TextBox>(frm, "txtLeaveFTPAddress").Text);
                Assert.Equal("ftp://127.0.0.1", Field<TextBox>(frm, "txtNakoEmployeeFTPAddress").Text);
                Assert.Equal("2525", Field<TextBox>(frm, "txtEmailPort").Text);
            }
        }

        // "Test Settings" sends a mail through the SMTP stand-in (stubs/Mail, 127.0.0.1:2525) and
        // reports success; the stand-in keeps it in stubs/.data/mail.
        [Fact]
        public void TestSettingsSendsAMailToTheSmtpServer()
        {
            string sMailDir = Path.Combine(TestDatabase.FindRepository(), "stubs/.data/mail");
            // Counts the files already present, or zero if the folder does not exist yet, so the
            // test expects exactly one new file however many earlier runs left behind.
            int iBefore = Directory.Exists(sMailDir) ? Directory.GetFiles(sMailDir).Length : 0;
            string sMessage = null;
            using (frmNakoSettings frm = new frmNakoSettings())
            {
                Field<TextBox>(frm, "txtEmailServer").Text = "127.0.0.1";
                Field<TextBox>(frm, "txtEmailPort").Text = "2525";
                Field<TextBox>(frm, "txtEmailUsername").Text = "attendance@mail.example";
                Field<TextBox>(frm, "txtEmailPassword").Text = "secret";
                // The result shows in a message box: read its title and close it from inside its loop.
                Timer tmr = new Timer();
                // While the handler below waits on the result window, this Windows Forms timer
                // still ticks on the UI thread, every 200 ms.
                tmr.Interval = 200;
                tmr.Tick += delegate
                {
                    // Takes the last open form other than the settings form; if none has opened
                    // yet, it returns and waits for the next tick.
                    Form frmBox = Application.OpenForms.Cast<Form>().LastOrDefault(x => x != frm);
                    if (frmBox == null) return;
                    // The timer stops before the window is closed, so later ticks cannot close
                    // another form.
                    tmr.Stop();
                    sMessage = frmBox.Text;
                    frmBox.Close();
                };
                tmr.Start();
                // Returns only after the tick handler has closed the result window.
                Call(frm, "btnTestEmailSettings_Click");
                tmr.Dispose();
            }
            Assert.Equal("Message successfully sent", sMessage);
            // Exactly one new file must appear, one for each mail sent.
            Assert.Equal(iBefore + 1, Directory.GetFiles(sMailDir).Length);
        }
    }
}
