/*
 * Tests that export batches survive a save, reload, update and delete, that a batch list applies
 * its filters, order and Lookup, and that a batch with automatic month-to-month periods makes one
 * run per month. All tests share one TestDatabase fixture, so rows saved by one test stay for the
 * others. The list tests therefore filter on a name prefix to keep other tests' rows out. xUnit
 * builds a new instance for each test, so the constructor saves and signs in a user before every
 * test.
 */
using System;
using System.Linq;
using Xunit;

namespace IXLEVEX.Tests
{
    // Part 006 entities A–E: an entity's trip through CAccess, a filtered list, and the export
    // batch's automatic run periods.
    public class EntitiesAETests : IClassFixture<TestDatabase>
    {
        public EntitiesAETests(TestDatabase database)
        {
            // A run's status log names the signed-in user, who must be a user of this database.
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Username = "exports";
            objUser.Save();
            // Login gets a copy of the user loaded again by its ID from the saved row.
            IXLEVEX.Class.CustomEntities.g_Login.Login(new CLanvatiaUser(objUser.LanvatiaUserID));
        }

        [Fact]
        public void AnExportBatchIsInsertedReloadedUpdatedAndDeleted()
        {
            CExportBatch objBatch = new CExportBatch();
            // The apostrophe checks that text holding a quote is saved and read back intact.
            objBatch.BatchName = "O'Brien payroll";
            objBatch.CompanyNo = "C01";
            // The decimal, boolean, fractional double and date fields below each check that their
            // type comes back unchanged on reload.
            objBatch.MultiplyNumbersBy = 1.5m;
            objBatch.IsDelimeted = true;
            objBatch.LastShiftRuleTotalMinutes = 90.5;
            objBatch.DateWeekToWeekStart = new DateTime(2024, 1, 1);
            objBatch.ExportBatchTypeID = 3;
            objBatch.Save();
            // Save assigns the new ID, so a positive value shows the insert happened.
            Assert.True(objBatch.ExportBatchID > 0);

            CExportBatch objLoaded = new CExportBatch(objBatch.ExportBatchID);
            Assert.True(objLoaded.FnExists);
            Assert.Equal("O'Brien payroll", objLoaded.BatchName);
            Assert.Equal("C01", objLoaded.CompanyNo);
            Assert.Equal(1.5m, objLoaded.MultiplyNumbersBy);
            Assert.True(objLoaded.IsDelimeted);
            Assert.Equal(90.5, objLoaded.LastShiftRuleTotalMinutes);
            Assert.Equal(new DateTime(2024, 1, 1), objLoaded.DateWeekToWeekStart);
            // Type ID 3 is expected to come back as the type whose Description is Other.
            Assert.Equal("Other", objLoaded.ExportBatchType.Description);

            objLoaded.IsDisabled = true;
            objLoaded.BatchName = "Renamed";
            objLoaded.Save();
            // A fresh load by ID checks that the update reached the database and not only the
            // object in memory.
            CExportBatch objUpdated = new CExportBatch(objBatch.ExportBatchID);
            Assert.True(objUpdated.IsDisabled);
            Assert.Equal("Renamed", objUpdated.BatchName);

            objUpdated.Delete();
            // After Delete, a load by the same ID finds no row, so FnExists is false.
            Assert.False(new CExportBatch(objBatch.ExportBatchID).FnExists);
        }

        [Fact]
        public void AFilteredListHoldsOnlyTheMatchingRowsInOrder()
        {
            foreach (string strName in new[] { "Weekly B", "Monthly", "Weekly A", "Weekly C" })
            {
                CExportBatch objBatch = new CExportBatch();
                objBatch.BatchName = strName;
                // Only Weekly C is disabled, so the disabled filter drops it while the prefix
                // filter drops Monthly.
                objBatch.IsDisabled = strName == "Weekly C";
                objBatch.Save();
            }

            CExportBatchList lstBatches = new CExportBatchList(false);
            lstBatches.AddFilter(CExportBatch.Fields.BatchName, FieldComparer.StartsWith, "Weekly");
            lstBatches.AddFilter(CExportBatch.Fields.IsDisabled, FieldComparer.Equal, false);
            lstBatches.OrderBy = CExportBatch.Fields.BatchName;
            lstBatches.Reload();

            // Of the four rows, Monthly fails the prefix and Weekly C fails the disabled test.
            // Ordering by name then puts Weekly A before Weekly B, against their insert order.
            Assert.Equal(new[] { "Weekly A", "Weekly B" }, lstBatches.Select(x => x.BatchName).ToArray());
            // Index 1 holds Weekly B, and Lookup by its ID must return that same row.
            Assert.Equal("Weekly B", lstBatches.Lookup(lstBatches[1].ExportBatchID).BatchName);
        }

        [Fact]
        public void LookupFindsALaterItemAfterAnEarlierOneIsRemoved()
        {
            foreach (string strName in new[] { "Lookup A", "Lookup B", "Lookup C" })
            {
                CExportBatch objBatch = new CExportBatch();
                objBatch.BatchName = strName;
                objBatch.Save();
            }

            CExportBatchList lstBatches = new CExportBatchList(false);
            // The trailing space in the prefix keeps out names that merely start with Lookup.
            lstBatches.AddFilter(CExportBatch.Fields.BatchName, FieldComparer.StartsWith, "Lookup ");
            lstBatches.OrderBy = CExportBatch.Fields.BatchName;
            lstBatches.Reload();
            // The ID of Lookup C is taken while it is still at index 2, before removal shifts the
            // indexes.
            int intLastID = lstBatches[2].ExportBatchID;

            // Removing index 0 leaves Lookup C at index 1, so Lookup must find it by ID and not by
            // its old position.
            lstBatches.Remove(lstBatches[0]);

            Assert.Equal("Lookup C", lstBatches.Lookup(intLastID).BatchName);
        }

        // A batch with automatic month-to-month periods makes the run of the month the first time a
        // day of it is asked for, and finds that run again afterwards; a batch without automatic
        // periods gives no run.
        [Fact]
        public void AnAutomaticMonthlyBatchCreatesEachMonthsRunOnce()
        {
            CExportBatch objBatch = new CExportBatch();
            objBatch.BatchName = "Automatic";
            objBatch.UseAutomaticBatchRunPeriods = true;
            objBatch.AutomaticPeriodMonthToMonth = true;
            objBatch.CalculateBatchRunHoursByCustomValue = true;
            objBatch.CustomBatchRunRequiredHours = 160;
            objBatch.Save();

            // 15 February 2024 is in a leap year, so the run spans 1 February 00:00 to 29 February
            // 23:59:59.
            CExportBatchRun objRun = objBatch.GetExportBatchRun(new DateTime(2024, 2, 15, 10, 0, 0), null);
            Assert.Equal(new DateTime(2024, 2, 1), objRun.DateFrom);
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), objRun.DateTo);
            // The 160 custom hours set on the batch are expected on the run.
            Assert.Equal(160, objRun.RequiredHours);
            Assert.Equal(5, objRun.BatchRunStatusID);

            // A later hour on the last day of February finds the same run instead of making
            // another.
            Assert.Equal(objRun.ExportBatchRunID, objBatch.GetExportBatchRun(new DateTime(2024, 2, 29, 23, 0, 0), null).ExportBatchRunID);
            // 1 March lies outside February, so a second run is made.
            Assert.NotEqual(objRun.ExportBatchRunID, objBatch.GetExportBatchRun(new DateTime(2024, 3, 1), null).ExportBatchRunID);
            // Two runs exist for the batch, one for each month asked for; the repeated February
            // request added none.
            Assert.Equal(2, new CExportBatchRunList(CExportBatchRunList.FilterBy.ExportBatch, objBatch.ExportBatchID).Count);

            CExportBatch objManual = new CExportBatch();
            objManual.BatchName = "Manual";
            objManual.Save();
            // A batch saved without automatic periods gives null rather than a new run.
            Assert.Null(objManual.GetExportBatchRun(new DateTime(2024, 2, 15), null));
        }
    }
}
