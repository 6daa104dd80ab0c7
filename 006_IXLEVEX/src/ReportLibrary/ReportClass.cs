/*
 * Lays out the tables of ReportSourceSet over the pages of one PrintDocument and keeps its place
 * in fields, so each PrintPage call resumes where the previous one stopped. BeginPrint resets that
 * place and records the table order. Each PrintPage call draws the header, then the footer (which
 * fixes the lowest body line), then fills the body until a row no longer fits and sets
 * HasMorePages. EndPrint stores the page count and raises PrintingCompleted. DrawRow merges the
 * column's settings with the row's settings for every cell, and all rows share one fixed height
 * taken from the cell font.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ReportLibrary
{
    /// <summary>
    /// Prints a set of tables as one report through its own PrintDocument (ReportPrintDocument).
    /// Each page has a header (logo, the four address lines, the title and the small maker logo)
    /// and a footer (user, print date and page number). Each table of ReportSourceSet is printed
    /// under its key/value lines from ReportTitleSet, ReportTitleSet2 and ReportTitleSet3, as a
    /// grid whose heading row is repeated on every page it runs onto.
    /// Column looks come from ColumnParameters ("FONTTYPE=Bold;COLOUR=-16777216;BACKCOLOUR=-1;
    /// ALIGNMENT=Left", colours as ARGB numbers), column widths from ColumnWidthPercentages, and
    /// row looks from PrintParameters, one entry per data row across all tables in order
    /// ("FONTTYPE=BOLD;BACKGROUND=WHITESMOKE", colour by name).
    /// PrintingCompleted is raised when the document has been printed or previewed; TotalPages
    /// then holds its page count.
    /// </summary>
    public class ReportClass
    {
        /// <summary>
        /// The event handlers are attached in the constructor. The properties must be set before
        /// printing or previewing starts, because BeginPrint and PrintPage read them as they run.
        /// </summary>
        private readonly PrintDocument m_document = new PrintDocument();
        /// <summary>
        /// The cell font sets the row height in RowHeight and is the base from which DrawRow builds
        /// each styled cell font; the address lines and footer use it too.
        /// </summary>
        private readonly Font m_fontCell = new Font("Arial", 8f);
        private readonly Font m_fontHeading = new Font("Arial", 8f, FontStyle.Bold);
        private readonly Font m_fontTitle = new Font("Arial", 14f, FontStyle.Bold);

        // Position reached in the report, kept between pages.
        private List<int> m_keys;
        /// <summary>
        /// This is an index into m_keys, not a ReportSourceSet key.
        /// </summary>
        private int m_table;
        /// <summary>
        /// This keeps its value across pages, so a table that is split over pages resumes at its
        /// first undrawn row.
        /// </summary>
        private int m_row;
        /// <summary>
        /// Counts data rows across all tables and is only reset in BeginPrint; it indexes
        /// PrintParameters, and totals rows do not advance it.
        /// </summary>
        private int m_printRow;
        /// <summary>
        /// Set once a table's title lines are drawn, so a page that continues the table repeats
        /// only the heading row.
        /// </summary>
        private bool m_tableStarted;
        /// <summary>
        /// Incremented at the start of every PrintPage call, so page numbers start at 1.
        /// </summary>
        private int m_page;

        public ReportClass()
        {
            TableWidth = 0;
            ReportTitle = "";
            Line1 = Line2 = Line3 = Line4 = "";
            User = "";
            // Each print or preview run fires BeginPrint once, PrintPage once per page, then
            // EndPrint.
            m_document.BeginPrint += Document_BeginPrint;
            m_document.PrintPage += Document_PrintPage;
            m_document.EndPrint += Document_EndPrint;
        }

        /// <summary>
        /// Raised from EndPrint after TotalPages has been set.
        /// </summary>
        public event Action PrintingCompleted;

        public PrintDocument ReportPrintDocument
        {
            get { return m_document; }
        }

        public Dictionary<int, DataTable> ReportSourceSet { get; set; }
        public Dictionary<int, Dictionary<string, string>> ReportTitleSet { get; set; }
        public Dictionary<int, Dictionary<string, string>> ReportTitleSet2 { get; set; }
        public Dictionary<int, Dictionary<string, string>> ReportTitleSet3 { get; set; }
        public List<int> ColumnWidthPercentages { get; set; }
        public List<string> ColumnParameters { get; set; }
        public List<string> PrintParameters { get; set; }

        public string ReportTitle { get; set; }
        public bool HasTitle { get; set; }
        public bool ReportTitleFirstPageOnly { get; set; }
        public bool ReportHasLogo { get; set; }
        public Image ReportLogo { get; set; }
        public bool ReportHasLanvatiaLogo { get; set; }
        public Image LanvatiaLogo { get; set; }
        public bool ReportHasNakoLogo { get; set; }
        public Image NakoLogo { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
        public string User { get; set; }
        public bool ReportShowTotals { get; set; }
        public bool IsLandscape { get; set; }
        public bool HideGrid { get; set; }

        /// <summary>Width of the tables in hundredths of an inch; 0 (or wider than the page) uses the page width.</summary>
        public int TableWidth { get; set; }

        public int TotalPages { get; private set; }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            // Set at the start of each run, so a change to IsLandscape applies to the next run.
            m_document.DefaultPageSettings.Landscape = IsLandscape;
            // Table order follows the dictionary's key enumeration. With a null ReportSourceSet,
            // PrintPage finds no tables and prints one page holding only the header and footer.
            m_keys = ReportSourceSet == null ? new List<int>() : ReportSourceSet.Keys.ToList();
            // Resetting every position lets a preview and a print of the same object both start at
            // the first table.
            m_table = 0;
            m_row = 0;
            m_printRow = 0;
            m_tableStarted = false;
            m_page = 0;
        }

        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            TotalPages = m_page;
            if (PrintingCompleted != null)
                PrintingCompleted();
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.MarginBounds;
            // Incremented before drawing, so DrawHeader's first-page test and the footer's page
            // number both see this page.
            m_page++;

            float y = DrawHeader(g, bounds);
            float bodyTop = y;
            // The footer is drawn before the body because its return value is the body's lower
            // limit.
            float bottom = DrawFooter(g, bounds);

            while (m_table < m_keys.Count)
            {
                int key = m_keys[m_table];
                DataTable table = ReportSourceSet[key];

                if (!m_tableStarted)
                {
                    List<string> lines = TitleLines(key);
                    // Room is needed for the title lines (heading font height + 2 each) plus two
                    // rows, the heading and one data row. For example, 2 title lines need 2*(h+2)
                    // + 2*RowHeight.
                    float needed = lines.Count * (m_fontHeading.GetHeight(g) + 2) + 2 * RowHeight(g);
                    // A table starts on a new page unless its titles, heading and one row fit.
                    if (y + needed > bottom && y > bodyTop)
                    {
                        // m_tableStarted stays false, so the next page draws this table's titles.
                        // The y > bodyTop test means a table that starts a page is always begun,
                        // which prevents an endless run of blank pages.
                        e.HasMorePages = true;
                        return;
                    }
                    foreach (string line in lines)
                    {
                        g.DrawString(line, m_fontHeading, Brushes.Black, bounds.Left, y);
                        y += m_fontHeading.GetHeight(g) + 2;
                    }
                    m_tableStarted = true;
                }

                float[] widths = ColumnWidths(table, bounds);
                // The heading row is drawn on every page the table reaches. It passes no row
                // parameter, so only the column ALIGNMENT affects it.
                y = DrawRow(g, bounds.Left, y, widths, HeadingCells(table), null, true);

                int rows = table.Rows.Count;
                while (m_row < rows)
                {
                    // When the next row would cross the footer limit, the method stops with m_row
                    // still on that row, so the next page draws it after the repeated heading.
                    if (y + RowHeight(g) > bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    // PrintParameters is indexed by the running count, not m_row, so its entries
                    // carry on from one table into the next.
                    y = DrawRow(g, bounds.Left, y, widths, Cells(table.Rows[m_row]), RowParameter(m_printRow), false);
                    m_row++;
                    m_printRow++;
                }

                if (ReportShowTotals)
                {
                    // If the totals row does not fit, the next page repeats the heading. Because
                    // m_row already equals rows, the totals row follows at once.
                    if (y + RowHeight(g) > bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    // This string goes through Parameters like any row parameter, so bold is added
                    // to each column's own style.
                    y = DrawRow(g, bounds.Left, y, widths, TotalCells(table), "FONTTYPE=BOLD", false);
                }

                // One empty row height separates consecutive tables.
                y += RowHeight(g);
                m_table++;
                m_row = 0;
                m_tableStarted = false;
            }
            // Reached only when every table, including its totals, has been drawn.
            e.HasMorePages = false;
        }

        private float RowHeight(Graphics g)
        {
            // Every row type, and the gap between tables, uses this height: the cell font height
            // plus 6.
            return m_fontCell.GetHeight(g) + 6;
        }

        /// <summary>Draws the page header and returns where the body starts.</summary>
        private float DrawHeader(Graphics g, Rectangle bounds)
        {
            float y = bounds.Top;
            // On later pages the body starts at the top margin, with no logos, address lines or
            // title.
            if (ReportTitleFirstPageOnly && m_page > 1)
                return y;

            float logoHeight = 0;
            float x = bounds.Left;
            if (ReportHasLogo && ReportLogo != null)
            {
                SizeF size = Fit(ReportLogo.Size, 200, 60);
                g.DrawImage(ReportLogo, x, y, size.Width, size.Height);
                // The address lines start 10 units to the right of the logo, or at the left margin
                // when there is no logo.
                x += size.Width + 10;
                logoHeight = size.Height;
            }
            float lineY = y;
            foreach (string line in new[] { Line1, Line2, Line3, Line4 })
            {
                // Empty address lines are skipped, so they leave no blank gap.
                if (string.IsNullOrEmpty(line))
                    continue;
                g.DrawString(line, m_fontCell, Brushes.Black, x, lineY);
                lineY += m_fontCell.GetHeight(g);
            }

            // When both flags are set, only the first flag's image is drawn; it is aligned to the
            // right margin.
            Image makerLogo = ReportHasLanvatiaLogo ? LanvatiaLogo : (ReportHasNakoLogo ? NakoLogo : null);
            if (makerLogo != null)
            {
                SizeF size = Fit(makerLogo.Size, 120, 40);
                g.DrawImage(makerLogo, bounds.Right - size.Width, y, size.Width, size.Height);
                logoHeight = Math.Max(logoHeight, size.Height);
            }

            // The body or title starts 6 units below whichever is lower: the tallest logo or the
            // last address line.
            y = Math.Max(y + logoHeight, lineY) + 6;
            if (HasTitle && !string.IsNullOrEmpty(ReportTitle))
            {
                SizeF title = g.MeasureString(ReportTitle, m_fontTitle);
                // The title is centred across the width of the margin bounds.
                g.DrawString(ReportTitle, m_fontTitle, Brushes.Black, bounds.Left + (bounds.Width - title.Width) / 2, y);
                y += title.Height + 6;
            }
            return y;
        }

        /// <summary>Draws the page footer and returns the lowest line the body may use.</summary>
        private float DrawFooter(Graphics g, Rectangle bounds)
        {
            float height = m_fontCell.GetHeight(g);
            float y = bounds.Bottom - height;
            // The date is read on every page in the current culture's "g" form, so pages of one
            // run can show different times.
            string left = (string.IsNullOrEmpty(User) ? "" : "Printed by " + User + " on ") + DateTime.Now.ToString("g");
            g.DrawString(left, m_fontCell, Brushes.Black, bounds.Left, y);
            string page = "Page " + m_page;
            g.DrawString(page, m_fontCell, Brushes.Black, bounds.Right - g.MeasureString(page, m_fontCell).Width, y);
            g.DrawLine(Pens.Gray, bounds.Left, y - 2, bounds.Right, y - 2);
            // The body limit lies 4 units above the rule, which itself sits 2 units above the
            // footer text.
            return y - 6;
        }

        private static SizeF Fit(Size image, float maxWidth, float maxHeight)
        {
            // The scale is capped at 1, so images are only ever shrunk. For example, a 400x100
            // image in a 200x60 box gives min(0.5, 0.6) = 0.5, so it is drawn at 200x50.
            float scale = Math.Min(1f, Math.Min(maxWidth / image.Width, maxHeight / image.Height));
            return new SizeF(image.Width * scale, image.Height * scale);
        }

        private List<string> TitleLines(int key)
        {
            List<string> lines = new List<string>();
            // Each set adds at most one line, and only when it has a non-empty entry for this key.
            // For example, {"Store":"A","Shift":"2"} gives "Store: A     Shift: 2".
            foreach (Dictionary<int, Dictionary<string, string>> set in new[] { ReportTitleSet, ReportTitleSet2, ReportTitleSet3 })
            {
                Dictionary<string, string> values;
                if (set == null || !set.TryGetValue(key, out values) || values.Count == 0)
                    continue;
                lines.Add(string.Join("     ", values.Select(v => v.Key + ": " + v.Value)));
            }
            return lines;
        }

        private float[] ColumnWidths(DataTable table, Rectangle bounds)
        {
            int count = table.Columns.Count;
            // TableWidth is used only when it is positive and narrower than the margin width.
            float width = TableWidth > 0 && TableWidth < bounds.Width ? TableWidth : bounds.Width;
            float[] widths = new float[count];
            // Percentages are used only when there is one per column and their sum is positive;
            // otherwise the width is split evenly. They need not add up to 100: [1,1,2] over 800
            // gives 200, 200, 400.
            bool percentages = ColumnWidthPercentages != null && ColumnWidthPercentages.Count == count && ColumnWidthPercentages.Sum() > 0;
            for (int i = 0; i < count; i++)
            {
                widths[i] = percentages
                    ? width * ColumnWidthPercentages[i] / ColumnWidthPercentages.Sum()
                    : width / count;
            }
            return widths;
        }

        private static string[] HeadingCells(DataTable table)
        {
            return table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        private static string[] Cells(DataRow row)
        {
            // Convert.ToString turns DBNull into an empty string, so null cells print blank.
            return row.ItemArray.Select(v => Convert.ToString(v)).ToArray();
        }

        /// <summary>Sums each column whose filled cells are all numbers; the first column says "Total".</summary>
        private static string[] TotalCells(DataTable table)
        {
            string[] cells = new string[table.Columns.Count];
            for (int c = 0; c < cells.Length; c++)
            {
                double sum = 0;
                bool numeric = true;
                bool any = false;
                foreach (DataRow row in table.Rows)
                {
                    string text = Convert.ToString(row[c]);
                    // Blank cells are ignored, so they neither count toward the sum nor make the
                    // column non-numeric.
                    if (text == "")
                        continue;
                    double value;
                    // NumberStyles.Any accepts the current culture's currency symbols and group
                    // separators. A single unparsable cell leaves the whole column's total blank.
                    if (!double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value))
                    {
                        numeric = false;
                        break;
                    }
                    sum += value;
                    any = true;
                }
                // The format "0.##" keeps at most two decimals, so 10 prints as "10" and 3.5 as
                // "3.5".
                cells[c] = numeric && any ? sum.ToString("0.##") : "";
            }
            // The first column is labelled "Total" only when it has no sum of its own.
            if (cells.Length > 0 && cells[0] == "")
                cells[0] = "Total";
            return cells;
        }

        private string RowParameter(int printRow)
        {
            // Returns null when the list is missing or too short, and such rows get no row
            // styling.
            return PrintParameters != null && printRow < PrintParameters.Count ? PrintParameters[printRow] : null;
        }

        private static Dictionary<string, string> Parameters(string text)
        {
            // Keys are case-insensitive, and a repeated key keeps its last value.
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(text))
                return values;
            foreach (string part in text.Split(';'))
            {
                int equals = part.IndexOf('=');
                // Parts without '=' or with nothing before it are skipped; keys and values are
                // trimmed.
                if (equals > 0)
                    values[part.Substring(0, equals).Trim()] = part.Substring(equals + 1).Trim();
            }
            return values;
        }

        private static Color ParseColour(string text, Color fallback)
        {
            int argb;
            if (string.IsNullOrEmpty(text))
                return fallback;
            // Numeric text is taken as an ARGB value; other text must name a known colour, or the
            // fallback is used.
            if (int.TryParse(text, out argb))
                return Color.FromArgb(argb);
            Color named = Color.FromName(text);
            return named.IsKnownColor ? named : fallback;
        }

        private static FontStyle ParseFontStyle(string text)
        {
            FontStyle style;
            // The case-insensitive parse accepts "BOLD" and "Bold"; null or unknown text gives
            // Regular.
            return Enum.TryParse(text, true, out style) ? style : FontStyle.Regular;
        }

        private float DrawRow(Graphics g, float left, float y, float[] widths, string[] cells, string rowParameter, bool heading)
        {
            float height = RowHeight(g);
            Dictionary<string, string> row = Parameters(rowParameter);
            float x = left;
            for (int c = 0; c < widths.Length; c++)
            {
                // Settings are matched by column position, so the same ColumnParameters entries
                // apply to every table.
                Dictionary<string, string> column = Parameters(ColumnParameters != null && c < ColumnParameters.Count ? ColumnParameters[c] : null);
                RectangleF cell = new RectangleF(x, y, widths[c], height);

                // Heading cells are light grey. Other cells use the column's BACKCOLOUR or white,
                // and a row's BACKGROUND overrides either.
                Color back = heading ? Color.LightGray : ParseColour(column.ContainsKey("BACKCOLOUR") ? column["BACKCOLOUR"] : null, Color.White);
                if (row.ContainsKey("BACKGROUND"))
                    back = ParseColour(row["BACKGROUND"], back);
                using (SolidBrush brush = new SolidBrush(back))
                    g.FillRectangle(brush, cell);

                FontStyle style = heading ? FontStyle.Bold : ParseFontStyle(column.ContainsKey("FONTTYPE") ? column["FONTTYPE"] : null);
                // The row style is OR-ed onto the column style, so a row can add bold or italic
                // but never remove them.
                if (row.ContainsKey("FONTTYPE"))
                    style |= ParseFontStyle(row["FONTTYPE"]);
                // The text colour comes from the column only, since no row key sets it.
                Color fore = heading ? Color.Black : ParseColour(column.ContainsKey("COLOUR") ? column["COLOUR"] : null, Color.Black);

                // NoWrap with an ellipsis cuts long text at the cell edge instead of letting it
                // spill into the next row.
                StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.LineAlignment = StringAlignment.Center;
                string alignment = column.ContainsKey("ALIGNMENT") ? column["ALIGNMENT"] : "";
                format.Alignment = alignment.Equals("Right", StringComparison.OrdinalIgnoreCase) ? StringAlignment.Far
                                 : alignment.Equals("Center", StringComparison.OrdinalIgnoreCase) ? StringAlignment.Center
                                 : StringAlignment.Near;

                // A font is built for each cell from the cell font with the chosen style and
                // disposed once the text is drawn.
                using (Font font = new Font(m_fontCell, style))
                using (SolidBrush text = new SolidBrush(fore))
                    g.DrawString(cells[c], font, text, RectangleF.Inflate(cell, -2, 0), format);

                if (!HideGrid)
                    g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                x += widths[c];
            }
            // Returns the top of the next row.
            return y + height;
        }
    }
}
