using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXLEVEX.Class.Licence;
using Lanvatia.Licence;
using Xunit;

namespace IXLEVEX.Tests
{
    // The licence key file (002 CKeyLanvatia). No key is made here: only refusals are shown.
    public class LicenceKeyFileTests
    {
        private const string CLIENT_KEY = "TEST-CLIENT-0001";

        [Fact]
        public void OpenLicenceRejectsAKeyFileThatIsNotXml()
        {
            CKeyLanvatia key = new CKeyLanvatia(CLIENT_KEY, Lanvatia.Licence.CEncrypt.ComputeHash("secret"));

            Assert.False(key.OpenLicence("<key><reference>not closed"));
            Assert.NotEqual("", key.ErrorMessage);
        }

        // A key file whose reference does not check against this client key and password is
        // refused, and none of its modules is read.
        [Fact]
        public void OpenLicenceRejectsAKeyFileWhosePasswordDoesNotMatch()
        {
            string sXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><key><reference>" + Convert.ToBase64String(new byte[48]) +
                "</reference><company /><modules><module /></modules></key>";
            CKeyLanvatia key = new CKeyLanvatia(CLIENT_KEY, Lanvatia.Licence.CEncrypt.ComputeHash("secret"));

            Assert.False(key.OpenLicence(sXml));
            Assert.Empty(key.Modules);
        }
    }

    // The licence check of the start (CValidateLicence) with no key stored: it asks for the client
    // key; the licence server (stand-in) refuses the key entered; asked again, the user cancels.
    public class LicenceCheckTests : IClassFixture<TestDatabase>
    {
        public LicenceCheckTests(TestDatabase database)
        {
        }

        [Fact]
        public void WithNoKeyTheCheckAsksForTheClientKeyAndRefusesTheStart()
        {
            int iKeyDialogs = 0;
            List<string> lstMessageTitles = new List<string>();
            HashSet<Form> lstClosed = new HashSet<Form>();
            bool blnKeyDialogHidden = true;
            Timer tmrUser = new Timer();
            tmrUser.Interval = 100;
            tmrUser.Tick += delegate
            {
                List<Form> lstVisible = Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList();
                foreach (Form frm in lstVisible)
                {
                    Update_Registration.frmEnterClientKey frmKey = frm as Update_Registration.frmEnterClientKey;
                    if (frmKey != null)
                    {
                        // Each showing of the (one) dialog is answered once.
                        if (!blnKeyDialogHidden) continue;
                        blnKeyDialogHidden = false;
                        iKeyDialogs++;
                        if (iKeyDialogs == 1)
                        {
                            frmKey.ClientKey = "TEST-CLIENT-0001";
                            frmKey.Password = "secret";
                            frmKey.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            frmKey.DialogResult = DialogResult.Cancel;
                        }
                    }
                    else if (lstClosed.Add(frm))
                    {
                        lstMessageTitles.Add(frm.Text);
                        frm.Close();
                    }
                }
                if (!lstVisible.OfType<Update_Registration.frmEnterClientKey>().Any())
                {
                    blnKeyDialogHidden = true;
                }
            };
            tmrUser.Start();
            bool blnPassed;
            try
            {
                blnPassed = new CValidateLicence().RunValidateLicence();
            }
            finally
            {
                tmrUser.Stop();
            }

            Assert.False(blnPassed);
            Assert.Equal(2, iKeyDialogs);
            Assert.Contains("Invalid License", lstMessageTitles);
            Assert.Equal("", CSetting.GetValue("ClientKey"));
            Assert.Equal("", CSetting.GetValue("LicenceKey"));
        }
    }
}
