/*
 * Lays out a report from a list of records (text, rules and data tables) queued by the Add
 * methods, and draws it one page per PrintDocument call from a PrintPage handler. Drawing advances
 * a shared vertical position, m_iCurrentY. m_iCurrentRecord and ReportRowCount survive between
 * calls, so each page resumes at the record, and inside a table at the row, where the previous
 * page stopped. Every page starts with the header (a logo and up to three columns of values) and
 * ends with a footer showing the user, print date and page number. ExportCSV walks the same
 * records and writes text and tables to a CSV file chosen in a save dialog. PrintingCompleted
 * fires with the page count once PrintDocument finds nothing left.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Data;

namespace IXLEVEX.Class.Printing
{
    public class CPrintController
    {

        /// <summary>
        /// Raised by PrintDocument when it decides no pages remain. The argument is Pages.
        /// </summary>
        public event Action<int> PrintingCompleted;

        #region Fonts

        public enum eFontType
        {
            H1,
            H2,
            H3,
            H4,
            p,
            pSmall,
            plain_12,
            bold_10,
            bold_14,
            ds7p,
            ds8p,
            ds14,
            Value,
            Text,
            Heading,
            HeadingBold,
            TitleBold
        }

        public enum eRecordType
        {
            String,
            Line,
            DataTable,
            PageBreak
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Records are drawn and exported in the order they were added.
        /// </summary>
        private List<CPrintRecord> lstPrintRecords = new List<CPrintRecord>();
        private CPrintLanvatiaHeader objLanvatiaHeader = new CPrintLanvatiaHeader();
        private CPrintFooter objPrintFooter = new CPrintFooter();

        private int m_iOriginalY;
        /// <summary>
        /// Vertical pen position. It is reset to the top margin at the start of each page and
        /// advanced by every draw method.
        /// </summary>
        private int m_iCurrentY;
        private int m_iCurrentX;
        /// <summary>
        /// Index of the record the next page resumes from: the record after the last one that
        /// finished printing, or a table that spilled over.
        /// </summary>
        private int m_iCurrentRecord;
        /// <summary>
        /// Incremented once per PrintDocument call and not reset in this class. The footer prints
        /// it as the page number.
        /// </summary>
        public int Pages = 0;
        private bool m_BottomOfPage = false;
        /// <summary>
        /// Index of the next row to print in the current table. It persists across pages and goes
        /// back to 0 when a table finishes.
        /// </summary>
        private int ReportRowCount;
        /// <summary>
        /// Last measured row and heading heights. They are also passed to GetRowHeight as the
        /// fallback when measuring fails.
        /// </summary>
        private int iRowHeight;
        private int iHeaderRowHeight;
        /// <summary>
        /// Extra vertical gap added after each header value, string and line.
        /// </summary>
        private int m_iLinefeed = 4;
        /// <summary>
        /// Per-column running sums for the current table. A value of -1 marks a column where a
        /// non-numeric cell was found.
        /// </summary>
        private decimal[] TotCol = new decimal[0];

        #endregion

        #region Properties

        public CPrintLanvatiaHeader Header { get; set; }

        public CPrintFooter Footer
        {
            get { return objPrintFooter; }
        }

        #endregion

        #region Constructors

        public CPrintController()
        {
            this.Header = new CPrintLanvatiaHeader();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Call once per page with that page's event args. It returns true while records remain and
        /// false after the last page, when PrintingCompleted is also raised.
        /// </summary>
        public bool PrintDocument(PrintPageEventArgs e)
        {
            m_iCurrentY = e.MarginBounds.Y;
            m_iOriginalY = m_iCurrentY;
            m_iCurrentX = e.MarginBounds.X;
            m_BottomOfPage = false;
            Pages++;

            // The heading is drawn first, so body records start below the logo and the column 1
            // values.
            DrawHeading(e);

            if (lstPrintRecords.Count > 0)
            {
                // Starts at m_iCurrentRecord, so a later page picks up the record where the
                // previous page stopped.
                for (int i = m_iCurrentRecord; i < lstPrintRecords.Count; i++)
                {
                    CPrintRecord objPrintRecord = lstPrintRecords[i];
                    bool blnRecordPrinted = false;

                    switch (objPrintRecord.RecordType)
                    {
                        case CPrintController.eRecordType.String:
                            this.DrawString(objPrintRecord, e);
                            blnRecordPrinted = true;
                            break;

                        case CPrintController.eRecordType.Line:
                            this.DrawLine(objPrintRecord, e);
                            blnRecordPrinted = true;
                            break;

                        case CPrintController.eRecordType.DataTable:
                            // A table returns false while rows remain; the record index then points
                            // at it and the next page continues the same table.
                            blnRecordPrinted = this.DrawDatatable(objPrintRecord, e);
                            if (blnRecordPrinted == true)
                            {
                                ReportRowCount = 0;
                            }
                            break;
                    }

                    // The index is stored before the page-full check. A finished record is stepped
                    // past, while an unfinished table stays current. Example: the bottom is 1000,
                    // so the threshold is 950. A string at record 4 moves Y to 960, so the next
                    // page starts at record 5. If record 4 were a table with rows left, the next
                    // page would restart it at 4.
                    m_iCurrentRecord = i;
                    // near end of page , dont print anymore.
                    if (m_iCurrentY >= e.MarginBounds.Bottom - 50)
                    {
                        if (blnRecordPrinted == true)
                        {
                            m_iCurrentRecord++;
                        }
                        m_BottomOfPage = true;
                        break;
                    }
                }
            }

            DrawFooter(e);

            // Printing ends only when the last record was reached and the loop was not stopped by
            // the page threshold. With 6 records and room to spare, the index ends at 5, and 5 >=
            // 5 completes. An empty list completes after one page, since 0 >= -1.
            if (m_iCurrentRecord >= lstPrintRecords.Count - 1 && !m_BottomOfPage)
            {
                if (PrintingCompleted != null) PrintingCompleted(Pages);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Starts at m_iCurrentRecord, the same resume index printing uses. Line records have no
        /// case here and produce no output.
        /// </summary>
        public void ExportCSV()
        {
            System.Text.StringBuilder csvbuilder = new System.Text.StringBuilder();

            if (lstPrintRecords.Count > 0)
            {
                for (int i = m_iCurrentRecord; i < lstPrintRecords.Count; i++)
                {
                    CPrintRecord objPrintRecord = lstPrintRecords[i];

                    switch (objPrintRecord.RecordType)
                    {
                        case CPrintController.eRecordType.String:
                            csvbuilder.Append(CSVDrawString(objPrintRecord) + "\r\n");
                            break;
                        case CPrintController.eRecordType.DataTable:
                            ReportRowCount = 0;
                            CSVDrawDatatable(objPrintRecord, csvbuilder);
                            break;
                    }

                }
            }

            ExportFile(csvbuilder);
        }

        /// <summary>
        /// The file is written inside the FileOk handler, so it is written only after the user
        /// confirms a name. Cancelling writes nothing. ShowDialog is modal.
        /// </summary>
        public void ExportFile(System.Text.StringBuilder sbMyExport)
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.FileOk += (s, e) => System.IO.File.WriteAllText(sfd.FileName, sbMyExport.ToString());
            sfd.Filter = "CSV|*.csv";
            sfd.ShowDialog();
        }

        private string CSVDrawString(CPrintRecord objPrintRecord)
        {
            return objPrintRecord.Value;
        }

        /// <summary>
        /// Writes a line of column names, then one line per row. Every field is followed by a
        /// comma, so each line ends with one. Values are written as their ToString() text with no
        /// quoting or escaping.
        /// </summary>
        public void CSVDrawDatatable(CPrintRecord objPrintRecord, System.Text.StringBuilder sbCSVBuilder)
        {
            System.Data.DataTable dt = objPrintRecord.DataTable;
            string sHeading = "";
            foreach (DataColumn dc in dt.Columns)
            {
                sHeading = sHeading + dc.ColumnName + ",";
            }

            sbCSVBuilder.Append(sHeading + "\r\n");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.Rows[i];
                string sLine = "";
                foreach (DataColumn dc in dt.Columns)
                {
                    sLine = sLine + dr[dc].ToString() + ",";
                }
                sbCSVBuilder.Append(sLine + "\r\n");
            }
        }
        /// <summary>
        /// Column 1 values use H1 and columns 2 and 3 use p. The footer's user text comes from the
        /// current login's ReportDisplay.
        /// </summary>
        private void BuildHeader(string[] arrColumn1, string[] arrColumn2, string[] arrColumn3)
        {
            foreach (string sValue in arrColumn1)
            {
                Header.AddHeadingValue(1, eFontType.H1, sValue);
            }

            foreach (string sValue in arrColumn2)
            {
                Header.AddHeadingValue(2, eFontType.p, sValue);
            }

            foreach (string sValue in arrColumn3)
            {
                Header.AddHeadingValue(3, eFontType.p, sValue);
            }

            Footer.ByUser = IXLEVEX.Class.CustomEntities.g_Login.CurrentUser.ReportDisplay;
        }
        #endregion

        #region Drawing

        /// <summary>
        /// A logo taller than 75 is scaled to height 75 with its aspect ratio kept. For example,
        /// 300x150 gives a factor of 0.5, so it is drawn at 150x75. Column 1 starts below the logo.
        /// Columns 2 and 3 start at the top margin, at one third and two thirds of the margin
        /// width.
        /// </summary>
        private void DrawHeading(PrintPageEventArgs e)
        {
            #region Logo

            Image objImage = Header.Logo;
            if (objImage != null)
            {
                int iWidth = objImage.Width;
                int iHeight = objImage.Height;

                if (objImage.Height > 75)
                {
                    double factor = 75.0 / double.Parse(objImage.Height.ToString());

                    iWidth = int.Parse(Math.Round(iWidth * factor, 0).ToString());
                    iHeight = int.Parse(Math.Round(iHeight * factor, 0).ToString());
                }

                RectangleF destRect = new RectangleF(e.MarginBounds.X,
                    m_iCurrentY, iWidth, iHeight);

                m_iCurrentY = m_iCurrentY + iHeight;

                e.Graphics.DrawImage(objImage, destRect);
            }

            #endregion

            if (Header.Column1Values.Count > 0)
            {
                DrawColumnValues(e, m_iCurrentY, e.MarginBounds.X, Header.Column1Values, 1);
            }

            if (Header.Column2Values.Count > 0)
            {
                DrawColumnValues(e, e.MarginBounds.Y, e.MarginBounds.X + (e.MarginBounds.Width / 3), Header.Column2Values, 2);
            }

            if (Header.Column3Values.Count > 0)
            {
                DrawColumnValues(e, e.MarginBounds.Y, e.MarginBounds.X + (e.MarginBounds.Width / 3) * 2, Header.Column3Values, 3);
            }
        }

        /// <summary>
        /// Each value is drawn, measured, and followed by a step of ceil(height) plus the line
        /// feed. For example, a height of 18.3 steps 19 + 4 = 23. Only column 1 updates
        /// m_iCurrentY, so body content is placed below column 1 alone.
        /// </summary>
        private void DrawColumnValues(PrintPageEventArgs e, int myY, int myX, List<CPrintLanvatiaHeaderValue> lstValues, int iColumn)
        {
            int iCurrentY = myY;

            foreach (CPrintLanvatiaHeaderValue objHeadingValue in lstValues)
            {
                StringFormat frmt = new StringFormat();

                string sText = objHeadingValue.Value;

                Font fnt = CPrintFonts.GetFont(objHeadingValue.FontType);

                e.Graphics.DrawString(
                    sText,
                    fnt,
                    Brushes.Black,
                    new PointF(myX, iCurrentY),
                    frmt);

                SizeF sReportHeaderRowSize = e.Graphics.MeasureString(sText, fnt, new PointF(myX, iCurrentY), frmt);

                iCurrentY = iCurrentY + int.Parse(Math.Ceiling(sReportHeaderRowSize.Height).ToString()) + m_iLinefeed;

                if (iColumn == 1)
                {
                    m_iCurrentY = iCurrentY;
                }
            }
        }

        /// <summary>
        /// If either X or Y is above 0, the pair replaces the flow position; the offsets are then
        /// added. m_iCurrentY still grows from its own value by ceil(height) + BottomMargin + 4.
        /// For example, a height of 14.2 with a margin of 0 adds 19, even for text drawn at fixed
        /// coordinates.
        /// </summary>
        private void DrawString(CPrintRecord objPrintRecord, PrintPageEventArgs e)
        {
            Font fnt = CPrintFonts.GetFont(objPrintRecord.FontType);

            StringFormat frmt = new StringFormat();

            int iCurrentY = m_iCurrentY;
            int iCurrentX = m_iCurrentX;

            string sText = objPrintRecord.Value;

            if (objPrintRecord.X > 0 || objPrintRecord.Y > 0)
            {
                iCurrentY = objPrintRecord.Y;
                iCurrentX = objPrintRecord.X;
            }

            iCurrentX = iCurrentX + objPrintRecord.XOffset;
            iCurrentY = iCurrentY + objPrintRecord.YOffset;

            e.Graphics.DrawString(sText,
                fnt,
                Brushes.Black,
                new PointF(iCurrentX, iCurrentY),
                frmt);

            SizeF sReportHeaderRowSize = e.Graphics.MeasureString(sText, fnt, new PointF(iCurrentX, iCurrentY), frmt);

            m_iCurrentY += int.Parse(Math.Ceiling(sReportHeaderRowSize.Height).ToString()) + objPrintRecord.BottomMargin + m_iLinefeed;
        }

        /// <summary>
        /// Uses the same X/Y rule as DrawString. The line runs to x equal to MarginBounds.Width.
        /// The flow advances by BottomMargin, the line feed and YOffset, and the line's thickness
        /// is not counted.
        /// </summary>
        public void DrawLine(CPrintRecord objPrintRecord, PrintPageEventArgs e)
        {
            int iCurrentY = m_iCurrentY;
            int iCurrentX = m_iCurrentX;

            if (objPrintRecord.X > 0 || objPrintRecord.Y > 0)
            {
                iCurrentY = objPrintRecord.Y;
                iCurrentX = objPrintRecord.X;
            }

            iCurrentX = iCurrentX + objPrintRecord.XOffset;
            iCurrentY = iCurrentY + objPrintRecord.YOffset;

            e.Graphics.DrawLine(new Pen(Brushes.Black,
                objPrintRecord.LineThickness),
                new Point(iCurrentX, iCurrentY),
                new Point(e.MarginBounds.Width, iCurrentY));

            m_iCurrentY += objPrintRecord.BottomMargin + m_iLinefeed + objPrintRecord.YOffset;
        }

        /// <summary>
        /// Draws the heading row and then as many data rows as fit before bottom margin minus 50.
        /// It returns true once every row has been printed. The record's X and Y are not used;
        /// placement comes from the current position plus the offsets.
        /// </summary>
        public bool DrawDatatable(CPrintRecord objPrintRecord, PrintPageEventArgs e)
        {
            int colCount;
            int rowCount;
            int totalCells;
            int iPrintableWidth = 0;

            DataTable dt = objPrintRecord.DataTable;

            // top value of inside box ( row1 in CSV)
            int iCurrentY = m_iCurrentY + objPrintRecord.YOffset;
            int iCurrentX = m_iCurrentX + objPrintRecord.XOffset;

            colCount = dt.Columns.Count;
            rowCount = dt.Rows.Count;
            // One cell per row and column, plus one row of cells for the headings.
            totalCells = (colCount * rowCount) + colCount;

            // The totals array is resized when a table starts, so sums keep accumulating when a
            // table continues onto later pages.
            if (ReportRowCount == 0)
            {
                //ReDim only when the table starts
                this.ReDim(ref TotCol, colCount);
            }
            if (iPrintableWidth == 0)
            {
                iPrintableWidth = e.MarginBounds.Width - objPrintRecord.XOffset;
            }

            //fixed width of columns
            int iColWidth;
            iColWidth = iPrintableWidth;
            if (colCount > 0)
            {
                // Integer division gives equal column widths. For example, a width of 700 with 3
                // columns gives 233 each, leaving 1 unit unused at the right.
                iColWidth = System.Convert.ToInt32(iPrintableWidth / colCount); //needs to be like this for aligning heading and values
            }
            bool blnNoBorder = false;
            bool blnPrintTotals = false;

            // draw cell pens
            Pen sreportRectanglePen = new Pen(Color.Black);

            RectangleF[] cellRectangles = new RectangleF[totalCells + colCount];

            // Raised to 1 only after the widths are set, so a table with no columns still gets a
            // one-slot array for CopyTo and GetRowHeight.
            if (colCount == 0) colCount = 1;
            int iCount = 0;
            int iColLocalCount = 0;
            StringAlignment stringFormat;
            StringAlignment alignFormat = StringAlignment.Center;
            stringFormat = alignFormat;

            StringFormat strFormat = new StringFormat();

            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Alignment = StringAlignment.Center;

            object[] arr = new object[colCount];
            dt.Columns.CopyTo(arr, 0);


            Font fnt = objPrintRecord.HeadingFont;
            Font fntBody = objPrintRecord.Font;
            Brush fillBrush = Brushes.White;
            Brush fontBrush = Brushes.Black;

            // The heading height comes from the tallest column name wrapped to the column width,
            // plus 2 here on top of GetRowHeight's own 2.
            iHeaderRowHeight = System.Convert.ToInt32(GetRowHeight(arr, fnt, iColWidth, iHeaderRowHeight, e)) + 2;

            //draw columns headings based on above

            foreach (DataColumn dc in dt.Columns)
            {
                //rectangle filling the column
                Rectangle rectGrayFill = new Rectangle(iCurrentX, iCurrentY, iColWidth, iHeaderRowHeight);

                //rectangle container for actual text
                Rectangle rectColumn = new Rectangle(iCurrentX + 3, iCurrentY + 3, iColWidth - 3, iHeaderRowHeight - 3);

                e.Graphics.FillRectangle(fillBrush
                            , rectGrayFill);

                if(!blnNoBorder)
                    e.Graphics.DrawRectangle(sreportRectanglePen, rectGrayFill);

                e.Graphics.DrawString(dc.ToString(), fnt, fontBrush, rectColumn, strFormat);
                iCurrentX += iColWidth;
                iColLocalCount++;
            }

            //rows behind them
            int NoofRow = 1;

            // Returns to the left edge and moves below the heading row before the data rows.
            iCurrentX = e.MarginBounds.X + objPrintRecord.XOffset;
            iCurrentY += iHeaderRowHeight;

            // iLocalY holds the bottom of the last row drawn, and the loop stops once it passes
            // bottom margin minus 50. A row is drawn before this check, so the final row on a page
            // can cross that line.
            for (int iLocalY = 0; iLocalY <= e.MarginBounds.Bottom - 50; )
            {

                iCurrentX = iCurrentX = e.MarginBounds.X + objPrintRecord.XOffset;
                iColLocalCount = 0;


                //If ReportRowCount is currently matching with the
                //Number of Records width also match we Make sure the 
                //Print Has More Pages and stuff !

                if (ReportRowCount == dt.Rows.Count)
                {
                    if (blnPrintTotals)
                    {
                        foreach (DataColumn dc in dt.Columns)
                        {
                            //rectangle for the column
                            cellRectangles[iCount] = new RectangleF(iCurrentX, iCurrentY, iColWidth, iRowHeight);

                            if (!blnNoBorder)
                                e.Graphics.DrawRectangle(sreportRectanglePen, iCurrentX, iCurrentY, iColWidth, iRowHeight);

                            if (iColLocalCount == 0)
                            {
                                strFormat.LineAlignment = StringAlignment.Near;
                                strFormat.Alignment = StringAlignment.Near;

                                e.Graphics.DrawString("Total", fnt, Brushes.Black
                                        , cellRectangles[iCount]
                                        , strFormat);
                            }
                            else if (TotCol[iColLocalCount] != -1)
                            {
                                strFormat.LineAlignment = StringAlignment.Near;
                                strFormat.Alignment = stringFormat;

                                e.Graphics.DrawString(TotCol[iColLocalCount].ToString(), fnt, Brushes.Black
                                        , cellRectangles[iCount]
                                        , strFormat);
                            }

                            //increment the x Value by colWidth ( Cell)
                            iCurrentX += iColWidth;

                            //increment number of columns
                            iColLocalCount++;

                            //Storing the cell rectangle column count 
                            //in the array RectangleF tobe used to draw rectangle over the cells later.

                            iCount++;
                        }
                    }
                    //Sets the record pointer back to zero
                    ReportRowCount = 0;

                    // Reaching the row count ends the table: the counter is reset and the loop
                    // exits. An empty table takes this path on the first pass.
                    break;
                }

                // still going through records ?
                if (ReportRowCount < dt.Rows.Count)
                {
                    // Rows are read from ReportRowCount, so a continued table resumes on the row
                    // after the last one printed on the previous page.
                    DataRow row2 = dt.Rows[ReportRowCount];

                    // Each row is as tall as its tallest cell wrapped to the column width. Heights
                    // therefore vary from row to row.
                    iRowHeight = System.Convert.ToInt32(GetRowHeight(row2.ItemArray, fntBody, iColWidth, iRowHeight, e)) + 2;

                    //This loop actually prints the dataRow
                    foreach (DataColumn dc in dt.Columns)
                    {
                        cellRectangles[iCount] = new RectangleF(iCurrentX, iCurrentY, iColWidth, iRowHeight);
                        if (!blnNoBorder)
                            e.Graphics.DrawRectangle(sreportRectanglePen, iCurrentX, iCurrentY, iColWidth, iRowHeight);
                        // A numeric cell is centred and added to its column total. For example,
                        // "12.5" adds 12.5. Text is left-aligned and marks the column with -1.
                        if (IsNumeric(row2.ItemArray[iColLocalCount].ToString()))
                        {
                            strFormat.LineAlignment = StringAlignment.Near;

                            //Missing alignment applied right here.
                            strFormat.Alignment = stringFormat;

                            TotCol[iColLocalCount] = TotCol[iColLocalCount] + System.Convert.ToDecimal(row2.ItemArray[iColLocalCount]);
                        }
                        else //matches the condition during the printing 
                        {
                            strFormat.LineAlignment = StringAlignment.Near;
                            strFormat.Alignment = StringAlignment.Near;

                            TotCol[iColLocalCount] = -1;
                        }

                        // The text box is inset 2 units inside the bordered cell.
                        cellRectangles[iCount] = new RectangleF(iCurrentX + 2, iCurrentY + 2, iColWidth - 2, iRowHeight - 2);
                        //Setting the actual Measurements of the elements
                        e.Graphics.DrawString(row2.ItemArray[iColLocalCount].ToString(), fntBody, Brushes.Black
                                , cellRectangles[iCount]
                                , strFormat);


                        iCurrentX += iColWidth;
                        iColLocalCount++;
                        iCount++;

                    }
                }


                //INcrements the row and imcrements the x and y axis
                Rectangle rectBottom = e.MarginBounds;
                iCurrentX = rectBottom.Top;
                iCurrentY = iCurrentY + iRowHeight;
                // Sharing the bottom of the last row lets PrintDocument's threshold check, and any
                // following records, continue from where the table ended.
                m_iCurrentY = iCurrentY;
                iLocalY = iCurrentY;

                //This increments the working row
                NoofRow = NoofRow + 1;
                ReportRowCount++;
                // HasMorePages stays true while rows remain. This method returns its negation,
                // which keeps PrintDocument on this table for the next page.
                if (ReportRowCount < dt.Rows.Count)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }// end of big for loop

            // For an empty table, the flow continues just below the heading row.
            if (dt.Rows.Count == 0)
            {
                m_iCurrentY = iCurrentY;
            }

            return !e.HasMorePages;
        }



        /// <summary>
        /// Text starts 10 units above the bottom margin edge. The page number sits 50 units left of
        /// x equal to MarginBounds.Width.
        /// </summary>
        public void DrawFooter(PrintPageEventArgs e)
        {
            StringFormat frmt = new StringFormat();

            Font fnt = CPrintFonts.GetFont(eFontType.p);

            int iLeftX;
            int iBottomY;

            iLeftX = e.MarginBounds.X;
            iBottomY = e.MarginBounds.Bottom - 10;

            e.Graphics.DrawString("Printed by " + Footer.ByUser + " on " + Footer.DatePrinted,
                fnt,
                Brushes.Gray,
                new PointF(iLeftX, iBottomY),
                frmt);

            e.Graphics.DrawString("Page " + Pages,
                fnt,
                Brushes.Gray,
                new PointF(e.MarginBounds.Width - 50, iBottomY),
                frmt);

            return;
        }

        #endregion

        #region Public Adds

        public void AddBreakLine()
        {
        }

        /// <summary>
        /// Table overloads. X and Y are stored, but DrawDatatable places tables by the flow
        /// position plus the offsets only.
        /// </summary>
        public void AddDatatable(DataTable dt, CPrintController.eFontType HeadingFont, CPrintController.eFontType BodyFont, int iXOffset, int iYOffset)
        {
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.DataTable, HeadingFont, BodyFont, dt, 0, 0, iXOffset, iYOffset));
        }

        public void AddDatatable(DataTable dt, CPrintController.eFontType HeadingFont, CPrintController.eFontType BodyFont, int iXOffset, int iYOffset, int iBottomMargin)
        {
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.DataTable, dt, HeadingFont, BodyFont, 0, 0, iXOffset, iYOffset, iBottomMargin));
        }

        public void AddDatatable(DataTable dt, eFontType HeadingFont, eFontType BodyFont, int iX, int iY, int iXOffset, int iYOffset)
        {
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.DataTable, HeadingFont, BodyFont, dt, iX, iY, iXOffset, iYOffset));
        }

        public void AddString(string sText, eFontType FontType, int iXOffset, int iYOffset)
        {
            // X and Y of 0 make the text follow the flow position, because DrawString uses
            // explicit coordinates only when one of them is above 0.
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.String, sText, 0, 0, iXOffset, iYOffset, FontType));
        }

        public void AddString(string sText, eFontType FontType, int iXOffset, int iYOffset, int iMarginBottom)
        {
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.String, sText, 0, 0, iXOffset, iYOffset, FontType, iMarginBottom));
        }

        public void AddString(string sText, eFontType FontType, int iX, int iY, int iXOffset, int iYOffset)
        {
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.String, sText, iX, iY, iXOffset, iYOffset, FontType));
        }

        /// <summary>
        /// An H3 string followed by a rule of thickness 1 with a bottom margin of 10, both at the
        /// same X offset.
        /// </summary>
        public void AddSubHeading(string sText, int XOffset)
        {
            AddString(sText, eFontType.H3, XOffset, 0);
            AddLine(1, XOffset, 0, 10);
        }

        public void AddThirdHeading(string sText, int XOffset)
        {
            AddThirdHeading(sText, XOffset, 0);
        }

        public void AddThirdHeading(string sText, int XOffset, int iYOffset)
        {
            AddString(sText, eFontType.H4, XOffset, iYOffset);
            AddLine(1, XOffset, iYOffset, 10);
        }

        public void AddLine(int iLineThickness, int iXOffset, int iYOffset)
        {
            // X and Y of 0 mean the rule is drawn at the current flow position.
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.Line, 0, 0, iXOffset, iYOffset, iLineThickness));
        }

        public void AddLine(int iLineThickness, int iXOffset, int iYOffset, int iBottomMargin)
        {
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.Line, 0, 0, iXOffset, iYOffset, iLineThickness, iBottomMargin));
        }

        public void AddLine(int iLineThickness, int iX, int iY, int iXOffset, int iYOffset, int iBottomMargin)
        {
            lstPrintRecords.Add(new CPrintRecord(CPrintController.eRecordType.Line, iX, iY, iXOffset, iYOffset, iLineThickness, iBottomMargin));
        }
    

        #endregion



        //We calculate the row srize with MeasureString

        private float GetRowHeight(object[] sArray, Font fntReportBodyFont, int colWidth, int defaultValue, PrintPageEventArgs e)
        {
            //We need to remove the inner paddings of the cell so there are no hangup in the rendering.
            //We use a safe +2 amount added to the height 
            colWidth = colWidth - 3;

            int sloop = 0;
            float x = 0;
            float y = 0;

            try
            {
                // Each value is measured wrapped to the column width minus 3, and the largest
                // height is kept. If any measurement throws, defaultValue is used instead.
                // Example: a tallest cell of 30.4 returns 32.4, which the caller converts to 32
                // and then adds 2, giving 34.
                for (sloop = 0; sloop <= sArray.GetUpperBound(0); sloop++)
                {
                    y = e.Graphics.MeasureString(sArray[sloop].ToString(), fntReportBodyFont, colWidth).Height;
                    x = Math.Max(x, y);
                }
            }
            catch
            {
                x = defaultValue;
            }
            //Giving + 2 points as the minimum space around the text.
            return x + 2;
        }

        /// <summary>
        /// Returns a zero-filled array of the new length and copies over the first min(old, new)
        /// values. For example, [5, 7, -1] resized to 2 becomes [5, 7].
        /// </summary>
        private void ReDim(ref decimal[] arr, int length)
        {

            decimal[] newArray = new decimal[length];
            if (length > arr.Length)
            {
                System.Array.Copy(arr, 0, newArray, 0, arr.Length);
                arr = newArray;
            }
            else
            {
                System.Array.Copy(arr, 0, newArray, 0, length);
                arr = newArray;
            }
        }

        /// <summary>
        /// True only when decimal.Parse accepts the text under the current culture. An empty
        /// string, which is also what DBNull prints as, gives false.
        /// </summary>
        public bool IsNumeric(string s)
        {
            try
            {
                decimal d = decimal.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }


}
