using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using TelraNia;
using Xunit;

namespace IXLEVEX.Tests
{
    // Part 008: export batch setup, export batch runs and their approval, driven through the
    // screens' own handlers as their buttons call them.
    public class ExportTests : IClassFixture<TestDatabase>
    {
        public ExportTests(TestDatabase database)
        {
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "payroll";
            objUser.Access_ExportSetup_Add = true;
            objUser.Access_ExportSetup_Edit = true;
            objUser.Access_ExportSetup_Delete = true;
            objUser.Save();
            g_Login.Login(objUser);
        }

        // Export Setup's New makes a batch with its Company and Employee columns; the name typed
        // into the details and saved is read back, and the batch is listed.
        [Fact]
        public void ExportSetupNewBatchHasCompanyAndEmployeeColumnsAndSavesItsName()
        {
            using (ucExportBatches ucSetup = new ucExportBatches())
            {
                Call(ucSetup, "btnNewExportBatch_Click");
                CExportBatch objCurrent = ucSetup.CurrentExportBatch;
                Field<TextBox>(ucSetup, "txtBatchName").Text = "Monthly payroll";
                objCurrent.BatchName = "Monthly payroll";
                Call(ucSetup, "btnSave_Click");

                CExportBatch objLoaded = new CExportBatch(objCurrent.ExportBatchID);
                Assert.Equal("Monthly payroll", objLoaded.BatchName);
                Assert.Equal(new[] { "Company", "Employee" }, objLoaded.ExportBatchColumns.Select(x => x.ColumnName).OrderBy(x => x).ToArray());
                Assert.Equal(new[] { 2, 3 }, objLoaded.ExportBatchColumns.SelectMany(x => x.ExportBatchColumnShifts).Select(x => x.ExportBatchColumnShiftTypeID).OrderBy(x => x).ToArray());
                Assert.Contains(Field<ListView>(ucSetup, "lvExportBatches").Items.Cast<ListViewItem>(), x => x.Text == "Monthly payroll");
            }
        }

        // Export Batches' Save creates, for the ticked batch, a run over the chosen dates with the
        // custom required hours; the batch finds it again for a day inside the period.
        [Fact]
        public void CreateExportBatchRunsSavesARunForTheDateRangeThatIsFoundAgain()
        {
            CExportBatch objBatch = NewBatchWithDepartment("Weekly", NewDepartment("Stores"));
            DateTime dtFrom = new DateTime(2024, 3, 1);
            DateTime dtTo = new DateTime(2024, 3, 31);

            using (frmCreateExprotBatchRuns frmRuns = new frmCreateExprotBatchRuns(objBatch))
            {
                Field<DevExpress.XtraEditors.DateEdit>(frmRuns, "deStart").DateTime = dtFrom;
                Field<DevExpress.XtraEditors.DateEdit>(frmRuns, "deEnd").DateTime = dtTo;
                Field<RadioButton>(frmRuns, "rbCustomRequiredHours").Checked = true;
                Field<TextBox>(frmRuns, "txtCustomRequiredHours").Text = "160";
                bool blnSaved = false;
                frmRuns.Saved += () => blnSaved = true;
                Call(frmRuns, "btnSave_Click");
                Assert.True(blnSaved);
            }

            CExportBatchRun objRun = Assert.Single(new CExportBatch(objBatch.ExportBatchID).ExportBatchRuns);
            Assert.Equal(dtFrom, objRun.DateFrom.Date);
            Assert.Equal(dtTo, objRun.DateTo.Date);
            Assert.True(objRun.UseCustomRequiredHours);
            Assert.Equal(160, objRun.RequiredHours);
            Assert.False(objRun.IsLocked);
            Assert.Equal(objRun.ExportBatchRunID, new CExportBatch(objBatch.ExportBatchID).GetExportBatchRun(new DateTime(2024, 3, 15), null).ExportBatchRunID);
        }

        // Approving a department records its approval and locks the run's values of that
        // department's employees only; un-approving unlocks them again.
        [Fact]
        public void ApprovingADepartmentLocksOnlyItsEmployeesEntries()
        {
            CLanvatiaDepartment objApproved = NewDepartment("Packing");
            CLanvatiaDepartment objOther = NewDepartment("Transport");
            CExportBatch objBatch = NewBatchWithDepartment("Approval", objApproved);
            CExportBatchColumn objColumn = new CExportBatchColumn { ExportBatchID = objBatch.ExportBatchID, ColumnName = "Normal", ColumnHeading = "Normal" };
            objColumn.Save();
            CExportBatchRun objRun = objBatch.CreateNewExportBatchRun(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), objApproved, false, false, true, false, 160, 0);

            int iInDepartment = NewRunValue(objRun, objColumn, NewEmployee("Sipho", objApproved));
            int iElsewhere = NewRunValue(objRun, objColumn, NewEmployee("Lerato", objOther));

            objRun.ApproveDepartment(new CLanvatiaDepartmentList(false) { objApproved }, true);

            Assert.True(new CExportBatchRunExportBatchColumn(iInDepartment).IsLocked);
            Assert.False(new CExportBatchRunExportBatchColumn(iElsewhere).IsLocked);
            Assert.True(objApproved.GetExportBatchRunCurrentStatus(objRun).IsApproved);

            objRun = new CExportBatchRun(objRun.ExportBatchRunID);
            objRun.ApproveDepartment(new CLanvatiaDepartmentList(false) { objApproved }, false);
            Assert.False(new CExportBatchRunExportBatchColumn(iInDepartment).IsLocked);
        }

        private static CLanvatiaDepartment NewDepartment(string sName)
        {
            CLanvatiaDepartment objDepartment = new CLanvatiaDepartment { Name = sName, DisplayName = sName };
            objDepartment.Save();
            return objDepartment;
        }

        private static CExportBatch NewBatchWithDepartment(string sName, CLanvatiaDepartment objDepartment)
        {
            CExportBatch objBatch = new CExportBatch { BatchName = sName, MultiplyNumbersBy = 1, ExportBatchTypeID = 3 };
            objBatch.Save();
            new CExportBatchLanvatiaDepartment { ExportBatchID = objBatch.ExportBatchID, LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID }.Save();
            return new CExportBatch(objBatch.ExportBatchID);
        }

        private static CLanvatiaEmployee NewEmployee(string sName, CLanvatiaDepartment objDepartment)
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee { Firstname = sName, Lastname = "Test", FirstnameAndSurname = sName + " Test" };
            objEmployee.Save();
            new CLanvatiaEmployeeEmployementHistory { LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_FromEmployed = new DateTime(2020, 1, 1) }.Save();
            new CLanvatiaDepartmentLanvatiaEmployee { LanvatiaDepartmentID = objDepartment.LanvatiaDepartmentID, LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID, Date_From = new DateTime(2020, 1, 1) }.Save();
            return objEmployee;
        }

        private static int NewRunValue(CExportBatchRun objRun, CExportBatchColumn objColumn, CLanvatiaEmployee objEmployee)
        {
            CExportBatchRunExportBatchColumn objValue = new CExportBatchRunExportBatchColumn
            {
                ExportBatchRunID = objRun.ExportBatchRunID,
                ExportBatchColumnID = objColumn.ExportBatchColumnID,
                LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID,
                Total = 8,
                DateStart = objRun.DateFrom,
                DateEnd = objRun.DateTo
            };
            objValue.Save();
            return objValue.ExportBatchRunExportBatchColumnID;
        }

        private static T Field<T>(object obj, string sName)
        {
            return (T)obj.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        private static void Call(object obj, string sName)
        {
            try
            {
                obj.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
