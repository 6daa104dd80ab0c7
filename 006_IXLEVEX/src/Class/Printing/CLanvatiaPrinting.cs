/*
 * Draws a printed page header with System.Drawing: a logo, an optional title, and up to three
 * columns of strings side by side. PrintDocument is called with the PrintPage arguments. It takes
 * its start positions from the margins and draws the logo, title and column one down the left
 * edge, each step returning the Y below what it drew. Columns two and three start at m_iYStart, at
 * one third and two thirds of the margin width. The shared cursor fields m_iXCurrent and
 * m_iYCurrent then drive the public DrawString(bool), DrawLine, DrawSpace and IncreaseXOffset
 * calls that add content below. Fonts and the brush are created on first read unless a caller sets
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using IXLEVEX.Class.Global;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace IXLEVEX.Class.Printing
{
    #region Print object

    public class CLanvatiaPrinting
    {
        
        private Font m_ReportFont; 
        private Font m_ReportFontHeading;
        private Brush m_FontColor; 
        
        private List<CPrintRecord> lstPrintRecords;
        private CLanvatiaDepartmentList LanvatiaDepartmentList { get; set; }

        /// <summary>
        /// Each string prints on its own line, in list order, in ReportFont.
        /// </summary>
        public List<string> ValuesColumn1 { get; set; }
        public List<string> ValuesColumn2 { get; set; }
        public List<string> ValuesColumn3 { get; set; }

        private int Page;

        public string Title { get; set; }
        private int m_iYStart;
        private int m_iYCurrent;
        private int m_iXCurrent;
        /// <summary>
        /// Extra vertical space added after every line of text, in the Graphics page units.
        /// </summary>
        private int iLinefeed = 5;
        

        public Font ReportFont
        {
            get
            {
                if (m_ReportFont == null)
                {
                    // Created on first read; a font assigned through the setter replaces it.
                    m_ReportFont = new Font("Lucida Console", 9, FontStyle.Regular);
                }
                return m_ReportFont;
            }

            set
            {
                m_ReportFont = value;
            }
        }

        public Font ReportFontHeading
        {
            get
            {
                if (m_ReportFontHeading == null)
                {
                    m_ReportFontHeading = new Font("Lucida Console", 10, FontStyle.Bold);
                }
                return m_ReportFontHeading;
            }

            set
            {
                m_ReportFontHeading = value;
            }
        }

        public Brush FontColor
        {
            get
            {
                if (m_FontColor == null)
                {
                    m_FontColor = Brushes.Black;
                }
                return m_FontColor;
            }

            set { m_FontColor = value; }
        }

        private void SubConstructor()
        {
            lstPrintRecords = new List<CPrintRecord>();
            ValuesColumn1 = new List<string>();
            ValuesColumn2 = new List<string>();
            ValuesColumn3 = new List<string>();
        }

        public CLanvatiaPrinting(CLanvatiaDepartmentList lstLanvatiaDepartments)
        {
            SubConstructor();
            LanvatiaDepartmentList = lstLanvatiaDepartments;
        }

        public CLanvatiaPrinting(CLanvatiaDepartment objLanvatiaDepartment)
        {
            SubConstructor();
            LanvatiaDepartmentList = new CLanvatiaDepartmentList(false);
            // Wrapping the single department in a list makes DrawLogo's Count == 1 check select
            // that department's logo.
            LanvatiaDepartmentList.Add(objLanvatiaDepartment);
        }

        public PrintPageEventArgs PrintDocument(object sender, PrintPageEventArgs e)
        {
            // Columns two and three begin 15 units below the top margin, beside the logo rather
            // than under it.
            m_iYStart = e.MarginBounds.Y + 15;
            m_iXCurrent = e.MarginBounds.X;

            int iY = DrawLogo(e);

            iY = DrawTitle(e,iY);

            iY = DrawColumnOne(e, iY);
            DrawColumnTwo(e, m_iYStart);
            DrawColumnThree(e, m_iYStart);
            // The cursor for later calls takes the bottom of column one only; columns two and
            // three do not move it.
            m_iYCurrent = iY;

            return e;
        }

        public int DrawLogo(PrintPageEventArgs e)
        {
            int iY = e.MarginBounds.Y;

            Image img = null;
            RectangleF logoRect = new RectangleF();

            // A department logo is used only when exactly one department is present. Otherwise, or
            // if the conversion yields null, the built-in resource image is used.
            if (LanvatiaDepartmentList != null && LanvatiaDepartmentList.Count == 1)
            {
                img = g_GlobalData.ConvertByteToImage(g_GlobalData.GetLogoByteArray(LanvatiaDepartmentList[0].LogoName, LanvatiaDepartmentList[0].LanvatiaDepartmentID));
            }
            if (img == null)
            {
                img = NAKOzLibrary.Properties.Resources.lanvatia_logo;
            }

            if (img != null)
            {
                int width = img.Width;
                int height = img.Height;

                // Images up to 75 high are drawn at their own size; taller images are scaled with
                // the aspect ratio kept. For example, 300x150 gives a factor of 75/150 = 0.5, so
                // it draws at 150x75.
                if (img.Height > 75)
                {
                    double dbPercentage = 75 / double.Parse(img.Height.ToString());
                    width = int.Parse(Math.Round((width * dbPercentage),0).ToString());
                    height = int.Parse(Math.Round((height * dbPercentage),0).ToString());
                }

                logoRect = new RectangleF(e.MarginBounds.X, iY, width, height);
                // The next item starts directly under the logo, with no gap added.
                iY = iY + height;
                e.Graphics.DrawImage(img, logoRect);
            }

            return iY;
        }

        private int DrawColumnOne(PrintPageEventArgs e, int iY)
        {
            foreach (string s in ValuesColumn1)
            {
                iY = DrawString(e, iY, e.MarginBounds.X, s, ReportFont);
            }
            return iY;
        }

        private int DrawColumnTwo(PrintPageEventArgs e, int iY)
        {
            if (ValuesColumn2 != null && ValuesColumn2.Count > 0)
            {
                foreach (string s in ValuesColumn2)
                {
                    // With margin X 100 and width 600, column two starts at X 300. Column three
                    // uses 100 + 600/3*2 = 500, where the integer division happens before the
                    // multiplication.
                    iY = DrawString(e, iY, e.MarginBounds.X + (e.MarginBounds.Width / 3), s, ReportFont);
                }
            }
            return iY;
        }

        private int DrawColumnThree(PrintPageEventArgs e, int iY)
        {
            if (ValuesColumn3 != null && ValuesColumn3.Count>0)
            {
                foreach (string s in ValuesColumn3)
                {
                    iY = DrawString(e, iY, e.MarginBounds.X + (e.MarginBounds.Width / 3 * 2), s, ReportFont);
                }
            }
            return iY;
        }

        private int DrawTitle(PrintPageEventArgs e, int iY)
        {
            if (Title != null)
            {
                // At this point m_iXCurrent equals the left margin, as set in PrintDocument.
                iY = DrawString(e, iY, m_iXCurrent, Title, ReportFontHeading);
            }
            return iY;
        }

        public int DrawString(PrintPageEventArgs e, int iY, int iX, string sText, Font DrawFont)
        {
            Font PrintFont = DrawFont;
            StringFormat sFormat = new StringFormat();

            e.Graphics.DrawString(sText, PrintFont, FontColor, new PointF(iX, iY), sFormat);
            
            SizeF charSize = e.Graphics.MeasureString(sText, PrintFont, new PointF(iX, iY), sFormat);
            // The line advance is the measured height rounded up plus iLinefeed; for example, 12.3
            // becomes 13 + 5 = 18.
            iY += int.Parse(Math.Ceiling(charSize.Height).ToString()) + iLinefeed;
            return iY;
        }

        public void DrawString(PrintPageEventArgs e, string sText, bool isBold)
        {
            DrawString(e, sText, isBold, 0, 0);
        }

        public void DrawString(PrintPageEventArgs e, string sText, bool isBold, int xOffset, int yOffset)
        {
            Font PrintFont = ReportFont;
            if (isBold)
            {
                // The bold font is fixed at size 9 whatever ReportFont's size is, and a new Font
                // is created on each call.
                PrintFont = new Font(ReportFont.FontFamily, 9, FontStyle.Bold);
            }

            StringFormat sFormat = new StringFormat();

            // Draws at the shared cursor and moves m_iYCurrent down, so successive calls stack
            // lines.
            e.Graphics.DrawString(sText, PrintFont, FontColor, new PointF(m_iXCurrent, m_iYCurrent), sFormat);

            SizeF charSize = e.Graphics.MeasureString(sText, PrintFont, new PointF(m_iXCurrent, m_iYCurrent), sFormat);
            m_iYCurrent = m_iYCurrent + int.Parse(Math.Ceiling(charSize.Height).ToString()) + iLinefeed;
        }

        public void DrawLine(PrintPageEventArgs e, int iThick) {
            DrawLine(e, iThick, 0, 0);
        }

        public void DrawLine(PrintPageEventArgs e, int iThick, int xOffset, int yOffset)
        {
            // The line runs from the cursor X to x = the margin width; the cursor then moves 15
            // units down.
            e.Graphics.DrawLine(new Pen(Brushes.Black, iThick), new Point(m_iXCurrent, m_iYCurrent), new Point(e.MarginBounds.Width, m_iYCurrent));
            int iYSpaceFromLine = 15;
            m_iYCurrent = m_iYCurrent + iYSpaceFromLine;
        }

        public void DrawSpace(PrintPageEventArgs e, int iHeight)
        {
            // Moves the cursor down by iHeight without drawing anything.
            m_iYCurrent = m_iYCurrent + iHeight;
        }

        public void IncreaseXOffset(int iValue) {
            // The shift applies to every following cursor-based call until PrintDocument resets X
            // to the left margin.
            m_iXCurrent = m_iXCurrent + iValue;
        }

        private void CheckPageEnd(PrintPageEventArgs e)
        {
            int iYTemp = m_iYCurrent + 30;
            int pageMarginHeight = e.MarginBounds.Height;
        }

    }

    #endregion

}
