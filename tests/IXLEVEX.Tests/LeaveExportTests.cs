/*
 * Tests ucExportLeave's leave export against the test database. The constructor makes sure the
 * payroll custom field exists and signs in a user who has the leave export right. AddLeave stores
 * one employee, their payroll number and one leave. The test saves an export batch and two leaves,
 * sets the control's date range and Record option, and builds the preview grid. It then passes the
 * batch and the grid's table to ExportVIPPremier and checks the returned text line by line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using MySqlConnector;
using TelraNia;
using Xunit;
using static IXLEVEX.Tests.TestScreens;

namespace IXLEVEX.Tests
{
    // Part 009: ucExportLeave's Record preview and the VIP Premier fixed-width leave file built
    // from it.
    public class LeaveExportTests : IClassFixture<TestDatabase>
    {
        public LeaveExportTests(TestDatabase database)
        {
            // Custom field 16 holds the payroll number (CLanvatiaEmployee.PayRollID).
            using (MySqlConnection objConnection = database.Open())
            using (MySqlCommand objCommand = new MySqlCommand("INSERT INTO tblLanvatiaCustomField (LanvatiaCustomFieldID, Name) SELECT 16, 'Payroll ID' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM tblLanvatiaCustomField WHERE LanvatiaCustomFieldID = 16)", objConnection))
                objCommand.ExecuteNonQuery();
            // The user is saved with Access_ExportLeave_Export set true and made
            // g_Login.CurrentUser before any control is created.
            CLanvatiaUser objUser = new CLanvatiaUser();
            objUser.Firstname = "Leave";
            objUser.Lastname = "Exporter";
            objUser.Username = "leaveexport";
            objUser.Access_ExportLeave_Export = true;
            objUser.Save();
            g_Login.CurrentUser = objUser;
        }

        /// <summary>
        /// Each call creates a new employee, so two calls give two employees even when the names
        /// match; the custom field row for this employee and field 16 holds sPayroll.
        /// </summary>
        private static void AddLeave(string sName, string sPayroll, int iLeaveTypeID, DateTime dtFrom, DateTime dtTo, double dHours, bool blnNote, string sDoctor)
        {
            CLanvatiaEmployee objEmployee = new CLanvatiaEmployee();
            objEmployee.FirstnameAndSurname = sName;
            objEmployee.Save();
            CLanvatiaEmployeeCustomField objPayroll = new CLanvatiaEmployeeCustomField(objEmployee.LanvatiaEmployeeID, 16);
            objPayroll.Value = sPayroll;
            objPayroll.Save();
            CLeave objLeave = new CLeave();
            objLeave.LanvatiaEmployeeID = objEmployee.LanvatiaEmployeeID;
            objLeave.LeaveTypeID = iLeaveTypeID;
            objLeave.LeaveTakenFrom = dtFrom;
            objLeave.LeaveTakenTo = dtTo;
            // Every leave made here gets reason code 1.
            objLeave.ReasonCodeID = 1;
            objLeave.HoursTaken = dHours;
            objLeave.NoteRecieved = blnNote;
            objLeave.DoctorName = sDoctor;
            objLeave.Save();
        }

        // Two leaves in the range (data type HH:DD, hours) give one line each: company number,
        // payroll number, leave code and reason, dates, hours x 10000, sign, note flag, padded
        // reference, doctor, practice and comments, ending in Z.
        [Fact]
        public void RecordExport_WritesOneFixedWidthLinePerLeave()
        {
            CExportBatch objBatch = new CExportBatch();
            objBatch.BatchName = "VIP";
            objBatch.CompanyNo = "77";
            objBatch.Save();
            // Both leaves fall inside 1 to 31 March, and Sam's starts and ends on the same day. In
            // the expected lines, 16 hours becomes 000160000 and 7.5 becomes 000075000, and the
            // note flag prints as N and then Y.
            AddLeave("Anna Annual", "P001", 1, new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), 16, false, "");
            AddLeave("Sam Sick", "P002", 2, new DateTime(2024, 3, 11), new DateTime(2024, 3, 11), 7.5, true, "Dr Who");

            using (ucExportLeave uc = new ucExportLeave())
            {
                Field<DateTimePicker>(uc, "dtpStart").Value = new DateTime(2024, 3, 1);
                Field<DateTimePicker>(uc, "dtpEnd").Value = new DateTime(2024, 3, 31);
                Field<RadioButton>(uc, "radRecord").Checked = true;
                Call(uc, "btnBuild_Click");

                DataTable dtRecord = (DataTable)Field<DataGridView>(uc, "dgvExport").DataSource;
                Assert.Equal(2, dtRecord.Rows.Count);
                // Batch 0 is expected to be the VIP batch saved above, and its CompanyNo 77
                // follows the leading D of each line.
                string sFile = (string)Call(uc, "ExportVIPPremier", Field<CExportBatchList>(uc, "exportBatchList")[0], dtRecord);

                string sTail = new string(' ', 15 + 20) + new string(' ', 15 + 50) + "Z";
                // RemoveEmptyEntries drops the empty piece a final line break would leave, so only
                // the two record lines are counted.
                string[] arrLines = sFile.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, arrLines.Length);
                Assert.Contains("D77@1P001        ANN 2024030420240305000160000+N" + sTail, arrLines);
                // Here the doctor's name fills the 20-character field after the 15 blank reference
                // characters.
                Assert.Contains("D77@1P002        SIC 2024031120240311000075000+Y" + new string(' ', 15) + "Dr Who".PadRight(20) + new string(' ', 15 + 50) + "Z", arrLines);
            }
        }
    }
}
