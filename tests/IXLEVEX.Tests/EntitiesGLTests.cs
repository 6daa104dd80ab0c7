using System;
using System.Linq;
using IXLEVEX.Class.CustomEntities;
using Xunit;

namespace IXLEVEX.Tests
{
    // Part 006 entities G–L: the user with its rights, the form links that signing in makes (a
    // two-part key), and the departments a user may see and approve.
    public class EntitiesGLTests : IClassFixture<TestDatabase>
    {
        public EntitiesGLTests(TestDatabase database)
        {
        }

        private static CLanvatiaUser NewUser(string strLastname)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Firstname = "Test";
            objUser.Lastname = strLastname;
            objUser.Username = strLastname.ToLower();
            objUser.Save();
            return objUser;
        }

        // Signing in links every menu form to the user (tblLanvatiaFormLanvatiaUser, keyed by form
        // and user); the weight of one link is saved under both keys and no other link takes it.
        [Fact]
        public void SigningInLinksEveryFormAndAWeightIsKeptPerLink()
        {
            CLanvatiaUser objUser = NewUser("Clerk");
            foreach (string strName in new[] { "frmOne", "frmTwo" })
            {
                CLanvatiaForm objForm = new CLanvatiaForm();
                objForm.FormName = strName;
                objForm.AccessFieldName = "Access_Reports_Latecomers";
                objForm.Save();
            }
            CLanvatiaFormList lstForms = new CLanvatiaFormList();

            g_Login.Login(objUser);
            g_Login.Logout();
            Assert.Equal(lstForms.Count, new CLanvatiaUser(objUser.LanvatiaUserID).LanvatiaFormLanvatiaUsers.Count);

            CLanvatiaFormLanvatiaUser objLink = new CLanvatiaFormLanvatiaUser(lstForms[1].LanvatiaFormID, objUser.LanvatiaUserID);
            Assert.True(objLink.FnExists);
            objLink.Weight = 7.5;
            objLink.Save();

            Assert.Equal(7.5, new CLanvatiaFormLanvatiaUser(lstForms[1].LanvatiaFormID, objUser.LanvatiaUserID).Weight);
            Assert.Equal(0, new CLanvatiaFormLanvatiaUser(lstForms[0].LanvatiaFormID, objUser.LanvatiaUserID).Weight);
            Assert.Equal(lstForms.Count, new CLanvatiaFormLanvatiaUserList(CLanvatiaFormLanvatiaUserList.FilterBy.LanvatiaUser, objUser.LanvatiaUserID).Count);
        }

        // Users come back with their rights and sign-in details, in the list's order (by last
        // name, descending) and through Lookup by ID.
        [Fact]
        public void UsersComeBackWithTheirRightsInOrderAndByLookup()
        {
            CLanvatiaUser objAlpha = NewUser("GL Alpha");
            CLanvatiaUser objZulu = NewUser("GL O'Zulu");
            objZulu.Password = "secret";
            objZulu.Access_Reports_Latecomers = true;
            objZulu.Access_Document_LanvatiaFileTypes = true;
            objZulu.Access_Setup_NAKOLeaveSetup_Edit = true;
            objZulu.DateLastLogin = new DateTime(2024, 3, 1, 8, 30, 0);
            objZulu.Save();

            CLanvatiaUserList lstUsers = new CLanvatiaUserList(false);
            lstUsers.AddFilter(CLanvatiaUser.Fields.Lastname, FieldComparer.StartsWith, "GL ");
            lstUsers.OrderBy = CLanvatiaUser.Fields.Lastname;
            lstUsers.OrderByDescending = true;
            lstUsers.Reload();

            Assert.Equal(new[] { "GL O'Zulu", "GL Alpha" }, lstUsers.Select(x => x.Lastname).ToArray());
            CLanvatiaUser objLoaded = lstUsers.Lookup(objZulu.LanvatiaUserID);
            Assert.Equal("Test GL O'Zulu", objLoaded.ReportDisplay);
            Assert.Equal("secret", objLoaded.Password);
            Assert.True(objLoaded.Access_Reports_Latecomers);
            Assert.True(objLoaded.Access_Document_LanvatiaFileTypes);
            Assert.True(objLoaded.Access_Setup_NAKOLeaveSetup_Edit);
            Assert.False(objLoaded.Access_Setup_Users_Delete);
            Assert.Equal(new DateTime(2024, 3, 1, 8, 30, 0), objLoaded.DateLastLogin);
            Assert.False(lstUsers.Lookup(objAlpha.LanvatiaUserID).Access_Reports_Latecomers);
        }

        // A user sees the departments linked to the account; of an export run's departments he
        // may approve only those of the run's batch that are linked for approval.
        [Fact]
        public void AUserSeesHisDepartmentsAndApprovesOnlyThoseOfTheRun()
        {
            CLanvatiaUser objUser = NewUser("Approver");
            CLanvatiaDepartment[] arrDepartments = new CLanvatiaDepartment[3];
            for (int i = 0; i < 3; i++)
            {
                arrDepartments[i] = new CLanvatiaDepartment();
                arrDepartments[i].Name = "Dept " + (char)('C' - i);
                arrDepartments[i].Save();
            }
            foreach (int i in new[] { 0, 1 })
            {
                CLanvatiaUserLanvatiaDepartment objAccess = new CLanvatiaUserLanvatiaDepartment();
                objAccess.LanvatiaUser = objUser;
                objAccess.LanvatiaDepartment = arrDepartments[i];
                objAccess.Save();
            }
            Assert.Equal(new[] { "Dept B", "Dept C" }, objUser.Get_LanvatiaDepartmentList_WithAccess.Select(x => x.Name).ToArray());
            Assert.Equal(2, objUser.LanvatiaUserLanvatiaDepartments.Count);

            CExportBatch objBatch = new CExportBatch();
            objBatch.BatchName = "Approval";
            objBatch.Save();
            foreach (int i in new[] { 1, 2 })
            {
                CExportBatchLanvatiaDepartment objBatchDepartment = new CExportBatchLanvatiaDepartment();
                objBatchDepartment.ExportBatchID = objBatch.ExportBatchID;
                objBatchDepartment.LanvatiaDepartmentID = arrDepartments[i].LanvatiaDepartmentID;
                objBatchDepartment.Save();
            }
            foreach (int i in new[] { 0, 1 })
            {
                CLanvatiaUserLanvatiaDepartmentApprove objApprove = new CLanvatiaUserLanvatiaDepartmentApprove();
                objApprove.LanvatiaUserID = objUser.LanvatiaUserID;
                objApprove.LanvatiaDepartmentID = arrDepartments[i].LanvatiaDepartmentID;
                objApprove.Save();
            }
            CExportBatchRun objRun = new CExportBatchRun();
            objRun.ExportBatchID = objBatch.ExportBatchID;
            objRun.Save();

            CLanvatiaDepartmentList lstApprove = objUser.Get_LanvatiaDepartmentList_WithAccessAndApproval(objRun);
            Assert.Equal(new[] { arrDepartments[1].LanvatiaDepartmentID }, lstApprove.Select(x => x.LanvatiaDepartmentID).ToArray());
            Assert.Equal(2, objUser.LanvatiaUserLanvatiaDepartmentApproves.Count);
        }

        // With the order field left at its default (None), descending order adds neither ORDER BY
        // nor DESC, so the clock events still load.
        [Fact]
        public void ClockEventsLoadDescendingWithoutAnOrderField()
        {
            CLogEntryEventList lstEvents = new CLogEntryEventList(false);
            lstEvents.OrderByDescending = true;
            lstEvents.Reload();

            Assert.NotEmpty(lstEvents);
            Assert.Equal(new CLogEntryEventList("SELECT * FROM [tblLogEntryEvent]").Count, lstEvents.Count);
        }

        // A fraction is written with a point whatever the culture: under a comma culture the
        // reader's minute limit is saved and read back.
        [Fact]
        public void AFractionIsSavedUnderACommaCulture()
        {
            System.Globalization.CultureInfo objCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            try
            {
                CLanvatiaReader objReader = new CLanvatiaReader();
                objReader.Name = "Gate";
                objReader.AutoSetMinuteLimit = 2.5;
                objReader.Save();
                Assert.Equal(2.5, new CLanvatiaReader(objReader.LanvatiaReaderID).AutoSetMinuteLimit);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = objCulture;
            }
        }

        // A stored leave with an empty line number is passed over: the next number follows the
        // numbered ones.
        [Fact]
        public void AnEmptyLineNumberIsPassedOverWhenNumberingLeave()
        {
            CLeaveType objType = new CLeaveType();
            objType.Save();
            CReasonCode objReason = new CReasonCode();
            objReason.Save();
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.Save();
            CLeave objLeave = new CLeave();
            objLeave.LeaveTypeID = objType.LeaveTypeID;
            objLeave.ReasonCodeID = objReason.ReasonCodeID;
            objLeave.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLeave.LeaveLineNr = "";
            objLeave.Save();
            Assert.Equal("0001", CLeave.GenerateLineNr());
        }

        // Deleting a clocking through the time page list takes it out of the list and deletes
        // its row.
        [Fact]
        public void DeletingFromTheTimePageListRemovesTheEntryAndItsRow()
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.Save();
            CLogEntry objEntry = objEmployee.CreateLogEntry(new DateTime(2024, 4, 1, 8, 0, 0), 1);
            CLogEntryTimePageList lstEntries = new CLogEntryTimePageList(false);
            lstEntries.AddFilter(CLogEntry.Fields.LanvatiaEmployeeID, FieldComparer.Equal, objEmployee.LanvatiaEmployeeID);
            lstEntries.Reload();
            Assert.Single(lstEntries);

            lstEntries.Delete(objEntry.LogEntryID);

            Assert.Empty(lstEntries);
            Assert.False(new CLogEntry(objEntry.LogEntryID).FnExists);
        }
    }
}
