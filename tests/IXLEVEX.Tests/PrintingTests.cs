using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IXLEVEX.Class.CustomEntities;
using IXLEVEX.Class.Printing;
using IXLEVEX.Controls;
using IXLEVEX.forms_display;
using MySqlConnector;
using Xunit;

namespace IXLEVEX.Tests
{
    public class PrintingTests
    {
        private static DataTable Table(string sName, int iColumns, int iRows)
        {
            DataTable dt = new DataTable(sName);
            for (int c = 0; c < iColumns; c++)
            {
                dt.Columns.Add(sName + " " + c, typeof(string));
            }
            for (int r = 0; r < iRows; r++)
            {
                object[] values = new object[iColumns];
                values[0] = "Employee " + r;
                for (int c = 1; c < iColumns; c++)
                {
                    values[c] = (r * c).ToString();
                }
                dt.Rows.Add(values);
            }
            return dt;
        }

        /// <summary>
        /// Prints the controller the way the report forms do (PrintPage sets HasMorePages from
        /// PrintDocument) on an A4 page at 100 dpi; returns the page count, or fails after 50.
        /// </summary>
        private static int PrintAll(CPrintController objPrintController)
        {
            Rectangle rectPage = new Rectangle(0, 0, 827, 1169);
            Rectangle rectMargins = new Rectangle(15, 10, 797, 1144);
            using (Bitmap bmp = new Bitmap(rectPage.Width, rectPage.Height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int iPage = 1; iPage <= 50; iPage++)
                {
                    PrintPageEventArgs e = new PrintPageEventArgs(g, rectMargins, rectPage, null);
                    e.HasMorePages = objPrintController.PrintDocument(e);
                    if (!e.HasMorePages)
                    {
                        return iPage;
                    }
                }
            }
            throw new Exception("the report did not end within 50 pages");
        }

        private static CPrintController NewController()
        {
            CPrintController objPrintController = new CPrintController();
            // A logo of its own, so the header does not look one up in the database.
            objPrintController.Header.Logo = new Bitmap(150, 75);
            objPrintController.Header.AddHeadingValue(1, CPrintController.eFontType.TitleBold, "Employee Data Report");
            objPrintController.Header.AddHeadingValue(2, CPrintController.eFontType.ds8p, "Company line");
            objPrintController.Footer.ByUser = "Tester";
            return objPrintController;
        }

        // A table too long for one page continues over the next pages until its last row, the
        // print run then ends and reports the page count; the CSV export holds the same rows.
        [Fact]
        public void LongTableIsLaidOutOverPagesAndExportedAsCsv()
        {
            DataTable dt = Table("Col", 3, 200);
            CPrintController objPrintController = NewController();
            objPrintController.AddSubHeading("Department: Packing", 0);
            objPrintController.AddDatatable(dt, CPrintController.eFontType.ds7p, CPrintController.eFontType.ds8p, 0, 0);

            int iCompletedPages = 0;
            objPrintController.PrintingCompleted += (i) => iCompletedPages = i;

            int iPages = PrintAll(objPrintController);

            Assert.True(iPages > 1, "pages: " + iPages);
            Assert.Equal(iPages, objPrintController.Pages);
            Assert.Equal(iPages, iCompletedPages);

            StringBuilder sb = new StringBuilder();
            objPrintController.CSVDrawDatatable(new CPrintRecord(CPrintController.eRecordType.DataTable, CPrintController.eFontType.ds7p, CPrintController.eFontType.ds8p, dt, 0, 0, 0, 0), sb);
            string[] lines = sb.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(201, lines.Length);
            Assert.Equal("Col 0,Col 1,Col 2,", lines[0]);
            Assert.Equal("Employee 199,199,398,", lines[200]);
        }

        // A report whose second, wider table starts on a later page (the shift rules report
        // prints many tables of different widths) prints to its end.
        [Fact]
        public void WiderTableOnALaterPagePrints()
        {
            CPrintController objPrintController = NewController();
            objPrintController.AddDatatable(Table("Narrow", 1, 120), CPrintController.eFontType.Heading, CPrintController.eFontType.Value, 0, 0);
            objPrintController.AddDatatable(Table("Wide", 6, 5), CPrintController.eFontType.HeadingBold, CPrintController.eFontType.Text, 0, 0);

            int iPages = PrintAll(objPrintController);

            Assert.True(iPages > 1, "pages: " + iPages);
        }

        // A text record before a table that spills over is printed once: the next pages go on
        // with the table, so the report takes at most one page more than the table alone.
        [Fact]
        public void TableAfterATextSpillsOverWithoutTheText()
        {
            CPrintController objTableAlone = NewController();
            objTableAlone.AddDatatable(Table("Col", 3, 200), CPrintController.eFontType.ds7p, CPrintController.eFontType.ds8p, 0, 0);
            int iTablePages = PrintAll(objTableAlone);

            CPrintController objPrintController = NewController();
            objPrintController.AddString("Department: Packing", CPrintController.eFontType.H3, 0, 0, 500);
            objPrintController.AddDatatable(Table("Col", 3, 200), CPrintController.eFontType.ds7p, CPrintController.eFontType.ds8p, 0, 0);

            int iPages = PrintAll(objPrintController);

            Assert.True(iPages <= iTablePages + 1, "pages: " + iPages + ", the table alone: " + iTablePages);
        }
    }

    // On the database: the report header's logo, and a frmBase screen as the main window hosts
    // it, signed in as the master admin.
    public class ScreenHostTests : IClassFixture<TestDatabase>
    {
        private readonly TestDatabase m_Database;

        public ScreenHostTests(TestDatabase database)
        {
            m_Database = database;
        }

        private double Weight(string sFormName)
        {
            using (MySqlConnection objConnection = m_Database.Open())
            {
                MySqlCommand objCommand = new MySqlCommand("SELECT fu.Weight FROM tblLanvatiaFormLanvatiaUser fu JOIN tblLanvatiaForm f ON f.LanvatiaFormID = fu.LanvatiaFormID JOIN tblLanvatiaUser u ON u.LanvatiaUserID = fu.LanvatiaUserID WHERE f.FormName = @form AND u.Username = 'admin'", objConnection);
                objCommand.Parameters.AddWithValue("@form", sFormName);
                return Convert.ToDouble(objCommand.ExecuteScalar());
            }
        }

        // With neither a department logo nor a company logo (setting CompanyLogo) the header
        // prints the program's own logo (an embedded resource).
        [Fact]
        public void HeaderWithoutDepartmentOrCompanyLogoUsesTheBuiltInLogo()
        {
            CPrintLanvatiaHeader objHeader = new CPrintLanvatiaHeader();
            Assert.NotNull(objHeader.Logo);
        }

        // Loading the screen adds 0.01 to the signed-in user's weight for that form (the usage
        // behind the favourites); closing it disposes its tab and hides the empty tab strip.
        [Fact]
        public void LoadAddsUsageWeightAndClosingDisposesTheTab()
        {
            int iAdminID;
            using (MySqlConnection objConnection = m_Database.Open())
            {
                iAdminID = Convert.ToInt32(new MySqlCommand("SELECT LanvatiaUserID FROM tblLanvatiaUser WHERE Username = 'admin'", objConnection).ExecuteScalar());
            }
            g_Login.Login(new CLanvatiaUser(iAdminID));
            double dBefore = Weight("frmDailyAttendanceRegister");

            TabControl tabScreens = new TabControl();
            CustomTabPage objPage = new CustomTabPage();
            tabScreens.TabPages.Add(objPage);
            frmBase frmScreen = new frmBase();
            frmScreen.Name = "frmDailyAttendanceRegister";
            objPage.frmBase = frmScreen;
            frmScreen.TabPag = objPage;
            frmScreen.TabCtrl = tabScreens;

            frmScreen.Show();
            Assert.True(frmScreen.IsLoaded);
            for (int i = 0; i < 100 && Math.Abs(Weight("frmDailyAttendanceRegister") - dBefore - 0.01) > 0.0001; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(dBefore + 0.01, Weight("frmDailyAttendanceRegister"), 4);

            frmScreen.Close();
            Assert.True(objPage.IsDisposed);
            Assert.False(tabScreens.Visible);
        }
    }
}
