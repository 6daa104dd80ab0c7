/*
 * Tests the automatic update and zip extraction with a signed-in user. xUnit makes a new instance
 * for each test, so the constructor signs in a new user before every test and Dispose signs out
 * after it, while the TestDatabase fixture is shared by the class. The version-check test closes
 * the message boxes the checks raise and collects their text. The other two tests work in uniquely
 * named temporary folders that their finally blocks remove.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX_AutoUpdate.classes;
using IXLEVEX_Compression;
using Xunit;

namespace IXLEVEX.Tests
{
    // The automatic update of part 005: its version checks ask the licence server (the stand-in
    // refuses every key) and its downloads are extracted with CNakoCompression.
    public class AutoUpdateTests : IClassFixture<TestDatabase>, IDisposable
    {
        public AutoUpdateTests(TestDatabase database)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            // A six-hex-digit suffix from a new Guid gives each test instance its own username.
            objUser.Username = "update" + Guid.NewGuid().ToString("N").Substring(0, 6);
            objUser.Save();
            // Login is handed a new CLanvatiaUser built from the saved user's LanvatiaUserID.
            g_Login.Login(new CLanvatiaUser(objUser.LanvatiaUserID));
        }

        public void Dispose()
        {
            // Pairs with the Login in the constructor.
            g_Login.Logout();
        }

        // Both checks stop at "You have an invalid license": nothing to fetch, and "ERR" is kept
        // as the latest version seen.
        [Fact]
        public void VersionChecksStopAtTheLicenceRefusal()
        {
            // The status label and progress bar are not placed on any form; the test reads only
            // the return values.
            CAutomaticUpdate objUpdate = new CAutomaticUpdate("1.0.0.0", new ToolStripStatusLabel(), new ToolStripProgressBar(), new ToolStripStatusLabel());

            List<string> lstMessages = new List<string>();
            bool blnUpdater, blnProgram;
            // A Windows Forms Timer ticks on the message loop, which a modal message box pumps, so
            // the handler runs while each box is open and closes it; without it the first box
            // would block the test.
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                objTimer.Tick += delegate
                {
                    // ToList copies the matching forms first, because closing one changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form frm in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // The child controls' texts are joined and the caption appended, so the
                        // phrase is found in either the body or the title.
                        lstMessages.Add(string.Join(" ", frm.Controls.Cast<Control>().Select(x => x.Text)) + frm.Text);
                        frm.Close();
                    }
                };
                objTimer.Start();
                // Reading this property runs the updater check.
                blnUpdater = objUpdate.CheckForUpdaterUpdateRequired;
                blnProgram = objUpdate.CheckForAutoUpdateRequired("1.0.0.0");
            }

            Assert.False(blnUpdater);
            Assert.False(blnProgram);
            // One message per check.
            Assert.Equal(2, lstMessages.Count);
            Assert.All(lstMessages, x => Assert.Contains("Invalid License", x));
            Assert.Equal("ERR", CSetting.AutoUpdate_LatestVersionAvailable);
        }

        // An update from a folder copies the program's zip into the save-to folder, which it
        // creates.
        [Fact]
        public void UpdateFromAFolderCopiesTheZipIntoANewSaveToFolder()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "ixlevex-update-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(Path.Combine(sDir, "from"));
                File.WriteAllText(Path.Combine(sDir, "from", "Ixlevex_9.1.0.0.zip"), "program");
                // These two flags select the custom folder over the server as the source.
                CSetting.AutoUpdate_FromLanvatiaServer = false;
                CSetting.AutoUpdate_FromCustomLocation = true;
                CSetting.AutoUpdate_GetFromLocation = Path.Combine(sDir, "from");
                // The "to" folder is not created here, so the copy shows that GetNako2Update
                // creates it.
                CSetting.AutoUpdate_SaveToLocation = Path.Combine(sDir, "to");
                // Matches the version in the zip's file name, 9.1.0.0.
                CSetting.AutoUpdate_LatestVersionAvailable = "9.1.0.0";

                Assert.True(new CAutomaticUpdate("1.0.0.0", new ToolStripStatusLabel(), new ToolStripProgressBar(), new ToolStripStatusLabel()).GetNako2Update());

                Assert.Equal("program", File.ReadAllText(Path.Combine(sDir, "to", "Ixlevex_9.1.0.0.zip")));
            }
            finally
            {
                if (Directory.Exists(sDir)) Directory.Delete(sDir, true);
            }
        }

        private const string ZIP = "UEsDBBQAAAAAAAAAZFh083ycCwAAAAsAAAATAAAASVhMRVZFWF9VcGRhdGVyLmV4ZW5ldyB1cGRhdGVyUEsDBBQAAAAAAAAAZFgAAAAAAAAAAAAAAAAEAAAAbGliL1BLAwQUAAAAAAAAAGRYjKYbAQUAAAAFAAAADgAAAGxpYi9yZWFkbWUudHh0bm90ZXNQSwECFAMUAAAAAAAAAGRYdPN8nAsAAAALAAAAEwAAAAAAAAAAAAAAgAEAAAAASVhMRVZFWF9VcGRhdGVyLmV4ZVBLAQIUAxQAAAAAAAAAZFgAAAAAAAAAAAAAAAAEAAAAAAAAAAAAAACAATwAAABsaWIvUEsBAhQDFAAAAAAAAABkWIymGwEFAAAABQAAAA4AAAAAAAAAAAAAAIABXgAAAGxpYi9yZWFkbWUudHh0UEsFBgAAAAADAAMArwAAAI8AAAAAAA==";

        // A downloaded archive is extracted with its folders, over files already there.
        [Fact]
        public void ExtractZipWritesTheArchiveEntries()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "ixlevex-zip-" + Guid.NewGuid().ToString("N"));
            // The archive sits beside the target folder, not inside it, and the finally block
            // deletes both.
            string sZip = sDir + ".zip";
            try
            {
                // IXLEVEX_Updater.exe ("new updater"), a folder lib/ and lib/readme.txt ("notes").
                File.WriteAllBytes(sZip, Convert.FromBase64String(ZIP));
                Directory.CreateDirectory(sDir);
                // A file with different content already in place shows that extraction overwrites
                // it.
                File.WriteAllText(Path.Combine(sDir, "IXLEVEX_Updater.exe"), "old updater");

                CNakoCompression.ExtractZip(sZip, "", sDir);

                Assert.Equal("new updater", File.ReadAllText(Path.Combine(sDir, "IXLEVEX_Updater.exe")));
                // This file exists only if the lib folder entry was recreated.
                Assert.Equal("notes", File.ReadAllText(Path.Combine(sDir, "lib", "readme.txt")));
            }
            finally
            {
                // File.Delete does not throw when the file is absent.
                File.Delete(sZip);
                if (Directory.Exists(sDir)) Directory.Delete(sDir, true);
            }
        }
    }
}
