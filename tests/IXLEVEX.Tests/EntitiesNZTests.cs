using IXLEVEX.Class.CustomEntities;
using Xunit;

namespace IXLEVEX.Tests
{
    // CSetting (tblSetting): shared values (no user) and per-user values (the signed-in user).
    public class EntitiesNZTests : IClassFixture<TestDatabase>
    {
        public EntitiesNZTests(TestDatabase database)
        {
        }

        private static CLanvatiaUser NewUser(string sUsername)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = sUsername;
            objUser.Save();
            return objUser;
        }

        // Typed settings as the screens use them: a per-user one keeps each signed-in user's value,
        // a shared one is the same for all, an encrypted shared one reads back as written.
        [Fact]
        public void SharedAndPerUserSettingsRoundTrip()
        {
            CLanvatiaUser objAnna = NewUser("anna");
            CLanvatiaUser objBen = NewUser("ben");
            try
            {
                g_Login.Login(objAnna);
                CSetting.AutoUpdate_SaveToLocation = "/updates/anna/";
                CSetting.ExportRequiresApproval = true;
                CSetting.Email_ServerAddress = "127.0.0.1";

                g_Login.Login(objBen);
                CSetting.AutoUpdate_SaveToLocation = "/updates/ben/";
                Assert.True(CSetting.ExportRequiresApproval);
                Assert.Equal("127.0.0.1", CSetting.Email_ServerAddress);
                Assert.NotEqual("127.0.0.1", CSetting.GetValue("Email_ServerAddress"));

                g_Login.Login(objAnna);
                Assert.Equal("/updates/anna/", CSetting.AutoUpdate_SaveToLocation);
            }
            finally
            {
                g_Login.Logout();
            }
        }

        // A key stored both for a user and shared keeps two rows: neither read nor write of the
        // shared value reaches the user's row, nor the other way round.
        [Fact]
        public void SharedValueAndUserValueOfOneKeyStayApart()
        {
            int intUserID = NewUser("carl").LanvatiaUserID;

            CSetting.SetValue("Reports_OrderPrimaryBy", intUserID, "Code");
            Assert.Equal("", CSetting.GetValue("Reports_OrderPrimaryBy"));

            CSetting.SetValue("Reports_OrderPrimaryBy", "Name");
            Assert.Equal("Name", CSetting.GetValue("Reports_OrderPrimaryBy"));
            Assert.Equal("Code", CSetting.GetValue("Reports_OrderPrimaryBy", intUserID));
        }
    }
}
