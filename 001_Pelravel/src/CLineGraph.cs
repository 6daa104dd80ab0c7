/*
 * Draws a line graph of one or more two-column DataTables onto a Graphics surface. Column 0 gives
 * X, either as numbers or as DateTimes that are plotted by row index with date labels, and column
 * 1 gives Y. Tables are added through f_AddDataTable. Draw then sorts them by their Y sums, uses
 * the table with the largest Y value to fix one scale for all, draws the frame and axes, draws one
 * curve or dot series per table, and ends with a legend. The shared values array holds whichever
 * table was loaded last, so every helper that reads it depends on getValues having just run for
 * the right table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Pelravel
{
    /// <summary>
    /// The plot area runs from m_pt (top-left) to m_endx, m_endy (right, bottom) in pixels, and
    /// every element is placed relative to those numbers.
    /// </summary>
    public class CLineGraph
    {
        /// <summary>
        /// These are short-date strings for the rows of the last date table loaded. drawXAxis shows
        /// them instead of numeric labels whenever this is not null.
        /// </summary>
        string[] dates;
        double xsection; //the width of the each section on the cartesian grid
        double ysection;

        /// <summary>
        /// Both dividers are set in Draw from the largest-Y table alone, so every plotted table
        /// shares one scale.
        /// </summary>
        double xdevider; //the value of each division on the axis
        double ydevider;
        Color colour;
        bool isDot;
        bool isLine;

        /// <summary>
        /// m_data and m_headings stay index-paired, because swap reorders both and f_AddDataTable
        /// grows both together.
        /// </summary>
        DataTable[] m_data;
        string[] m_headings;
        /// <summary>
        /// This is refilled with random colours on each Draw, so series colours can change between
        /// draws.
        /// </summary>
        Color[] m_colours;
        CBlur myBlurEffect = new CBlur();
        Point m_pt = new Point(70, 45); //where we begin the graph

        /// <summary>
        /// These are the right and bottom pixel edges of the plot; the defaults give a plot 400
        /// wide and 255 high.
        /// </summary>
        int m_endx = 470;
        int m_endy = 300;
        string m_descr = "My Line Graph";  //Title of the graph
        string m_xdescr = "X axis";
        string m_ydescr = "Y axis";

        Font m_ftH = new Font("Arial Narrow", 14, FontStyle.Bold | FontStyle.Italic);
        Font m_ftT = new Font("Arial", 8, FontStyle.Bold | FontStyle.Italic);
        Font m_ftaxis = new Font("Arial Narrow", 10, FontStyle.Bold | FontStyle.Italic);

        int m_linewidth = 1;

        /// <summary>
        /// values[0] holds the X values and values[1] holds the Y values of whichever table
        /// getValues loaded last.
        /// </summary>
        double[][] values = new double[2][];

        /// <summary>
        /// drawLine uses this as the full width and height of each dot.
        /// </summary>
        int myDotRadius = 12;

        bool myDrawPointValues = false;

        public int DotRadius
        {
            get { return myDotRadius; }
            set { myDotRadius = value; }
        }

        Random rnd = new Random();

        bool isFillLine = true;

        /// <summary>
        /// XLabels sets the number of X ticks, and Draw also divides both section sizes and both
        /// dividers by it.
        /// </summary>
        int myXLabels = 12;  // on X axis
        int myYLabels = 5;   // on Y axis
        
        public CLineGraph()
        {
 
        }
        public int XLabels { get { return myXLabels; } set { myXLabels = value; } }
        public int YLabels { get { return myYLabels; } set { myYLabels = value; } }

        #region member functions
        /// <summary>
        /// Draw needs m_data to exist, and only f_AddDataTable creates it. Order matters: the sort
        /// comes before getmaxDT so the index it returns points into the sorted array, and the axes
        /// are drawn while values still holds the largest-Y table.
        /// </summary>
        public void Draw(Graphics gr)
        {
            gr.SmoothingMode = SmoothingMode.AntiAlias;
            gr.CompositingQuality = CompositingQuality.HighQuality;
            gr.InterpolationMode = InterpolationMode.HighQualityBilinear;
            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            myBlurEffect.ShadowedText(new System.Drawing.Point(centreHeading(gr) - 2, m_pt.Y - 35), m_ftH, m_descr,
                Color.LightGray, Color.Black, gr);

            // The pixel difference is divided as an int before rounding. With the defaults, 400 /
            // 12 gives 33, and (45 - 300) / 12 gives -21, which drawLine uses through Math.Abs.
            xsection = Math.Round((double)((m_endx - m_pt.X)/ XLabels));
            ysection = Math.Round((double)((m_pt.Y - m_endy) / XLabels));

            // Sorting runs before colours are assigned, so m_colours[i] matches the sorted
            // m_data[i]. m_headings is reordered with it, so legend labels stay with their
            // tables.
            sortarray();//sort the array of data tables by the sum of their values in descending order

            // Format the graph...

            getValues(m_data[getmaxDT()]);
            // For example, a largest X of 120 gives 10 units per section, and a largest Y of 50
            // gives about 4.17.
            xdevider = maxXValue() / XLabels;
            ydevider = maxYValue() / XLabels;

            
            drawOutline(gr);
            drawYAxis(gr); //draws the y axis
            drawXAxis(gr); //draw the x axis


            m_colours = new Color[m_data.Length];
            // Draw the plots
            for (int i = 0; i < m_data.Length; i++)
            {
                m_colours[i] = Color.FromArgb(rnd.Next(70,255), rnd.Next(70, 255), rnd.Next(70, 255));
                getValues(m_data[i]);
               
                drawLine(gr, m_colours[i]);

            }

            drawDescr(gr);

        }
        /// <summary>
        /// Turns the loaded values into pixel points and draws them. Unless dot mode is on, it
        /// draws a 0.3-tension curve with an optional gradient fill below it. It then draws a dot
        /// on each data point.
        /// </summary>
        private void drawLine(Graphics gr, Color colour)
        {
            //New point 0 for x=0 and appropriate y value
            /* this adds the first value at x=0 
             to make the line start from the y-axis and 
             not from the beginning of the graph*/
            if (values[0].Length == 0) return;
            Point[] pt = new Point[values[0].Length + 1];
            // This extra first point sits at the bottom-left corner, so the curve starts from the
            // axis origin.
            pt[0] = new Point(m_pt.X, m_endy);

            for (int i = 0; i < values[0].Length; i++)
            {
                // Default trace with X 60, xdevider 10 and xsection 33 gives x = 70 + 6*33 = 268.
                // With Y 50, ydevider 50/12 and |ysection| 21 it gives y = 300 - 12*21 = 48.
                pt[i + 1] = new Point((int)Math.Round(m_pt.X + values[0][i]/xdevider*xsection),
                    (int)Math.Round((m_endy - (ydevider == 0 ? 0 : values[1][i]/ydevider)*Math.Abs(ysection))));
            }

            if (!isDot)
            {

                gr.DrawCurve(new Pen(colour, 2), pt, 0.3f);
                // Create a path that consists of a single closed curve
                GraphicsPath curvePath = new GraphicsPath();

                curvePath.StartFigure();
                curvePath.AddCurve(pt, 0.3f);
                // The path runs from the last point to the bottom-right corner, then along the
                // bottom edge back to the origin, and encloses the area under the curve.
                curvePath.AddLine(pt[pt.Length - 1], new Point(m_endx, m_endy));
                curvePath.AddLine(new Point(m_endx, m_endy), new Point(m_pt.X, m_endy));
                curvePath.CloseFigure();

                if (s_isFillLine)
                {
                    // The fill fades vertically from the series colour at alpha 110 at the top
                    // edge to white at alpha 80 at the bottom edge.
                    LinearGradientBrush b = new LinearGradientBrush(new Point(m_pt.X, m_pt.Y), new Point(m_pt.X, m_endy),
                        Color.FromArgb(110, colour), Color.FromArgb(80, Color.White)); //fills the the grap with the specified colour
                    gr.FillPath(b, curvePath);
                }
                
            }

            // The loop starts at 1, so no dot is drawn on the added origin point.
            for (int i = 1; i < pt.Length; i++)
            {
                LinearGradientBrush b2;
                if (isDot)
                {
                      b2 =
                    new LinearGradientBrush(new Point(pt[i].X - 6, pt[i].Y - 6), new Point(pt[i].X + 6, pt[i].Y + 6),
                        colour, Color.White);
                }
                else
                {
                     b2 =
                    new LinearGradientBrush(new Point(pt[i].X - 6, pt[i].Y - 6), new Point(pt[i].X + 6, pt[i].Y + 6),
                        Color.Gray, Color.White);
                }


                // The integer half of DotRadius centres the circle on the point. The gradient box
                // stays 12 pixels wide whatever the radius.
                gr.FillEllipse(b2, new Rectangle(new Point(pt[i].X - DotRadius / 2, pt[i].Y - DotRadius / 2),
                    new Size(DotRadius, DotRadius)));
                gr.DrawEllipse(new Pen(Color.Black,1), new Rectangle(new Point(pt[i].X - DotRadius / 2, pt[i].Y - DotRadius / 2),
                    new Size(DotRadius, DotRadius)));
            }


           
        }
        /// <summary>
        /// Draws the left, bottom and right edges (the top is left open), five translucent vertical
        /// bands, and YLabels horizontal grid lines.
        /// </summary>
        private void drawOutline(Graphics gr)
        {
            /*** Outline of the graph ***/
            gr.DrawLine(new Pen(Color.FromArgb(200, Color.Gray), m_linewidth), m_pt, new Point(m_pt.X, m_endy));
            gr.DrawLine(new Pen(Color.FromArgb(200, Color.Gray), m_linewidth), new Point(m_pt.X, m_endy), new Point(m_endx, m_endy));
            gr.DrawLine(new Pen(Color.FromArgb(200, Color.Gray), m_linewidth), new Point(m_endx, m_pt.Y), new Point(m_endx, m_endy));
            
            // Band width is an integer division; 400 / 5 gives 80 with the defaults.
            int width = (int)Math.Round((double)((m_endx - m_pt.X) / 5));
            Color fillcolor;
            for (int i = 0; i < 5; i++)
            {
                if (i%2 == 0)
                {
                    fillcolor = Color.FromArgb(25, Color.White);
                }
                else
                {
                    fillcolor = Color.FromArgb(25, Color.Gray);
                }
                gr.FillRectangle(new SolidBrush(fillcolor), new Rectangle(new Point(m_pt.X + width*i, m_pt.Y), new Size(width, m_endy - m_pt.Y)));
            }

            /*** Draw grid ***/
            
            double increments = (m_endy - m_pt.Y) / (double)YLabels;
            // Lines run from the top edge downward. With the defaults the step is 255 / 5 = 51,
            // and the bottom edge is covered by the outline instead.
            for (int i = 0; i < YLabels ; i++)
            {
                
                gr.DrawLine(new Pen(Color.FromArgb(120, Color.Gray), m_linewidth), new Point(m_pt.X, m_pt.Y + (int)Math.Round(increments * i)), 
                    new Point(m_endx, m_pt.Y + (int)Math.Round(increments * i)));
            }
        }
        /// <summary>
        /// Labels the Y axis from the largest Y value downward and centres the rotated axis title
        /// beside it.
        /// </summary>
        private void drawYAxis(Graphics gr)
        {
            double j = maxYValue();
            double k = 0;

            // The largest value, formatted with two decimals, is measured once. Its width
            // right-aligns every label and its height positions the title.
            SizeF t = gr.MeasureString(string.Format("{0:F2}", j), m_ftT);
            double increments = (m_endy - m_pt.Y)/(double)YLabels;
            for (int i = 0; i < YLabels; i++) //starting from the top
            {
            
                gr.DrawLine(new Pen(Color.Black, m_linewidth), new Point(m_pt.X - 2, m_pt.Y + (int)Math.Round(increments * i)), 
                    new Point(m_pt.X + 2, m_pt.Y + (int)Math.Round(increments * i))); //draws division on the axis
                // For example, with j = 50 and 5 labels the ticks read 50, 40, 30, 20 and 10 from
                // the top. Zero is not labelled.
                k = j - ((j / YLabels) * i);

                gr.DrawString(String.Format("{0:0}", k), m_ftT, new SolidBrush(Color.Black),
                    new Point(m_pt.X - (int)t.Width - 7, m_pt.Y + (int)Math.Round(increments * i) - (int)(t.Height / 2)));

            }

            // This reads t before t is reassigned below, so it uses the label height rather than
            // the title size.
            int xofdescr = (int)Math.Round(((double)m_pt.X - 55 - t.Height));
            t = gr.MeasureString(m_ydescr, m_ftaxis);
            t = gr.MeasureString(m_ydescr, m_ftaxis);
            // The title is drawn vertically, so its measured width is its vertical extent when
            // centring it between the top and bottom edges.
            int yofdescr = (int)Math.Round((((double)m_endy - m_pt.Y - t.Width) / 2) + m_pt.Y);
            myBlurEffect.VerticalShadowedText(new System.Drawing.Point(xofdescr,yofdescr), m_ftaxis, m_ydescr, Color.LightGray, Color.Black, gr);

        }
        /// <summary>
        /// Draws XLabels tick marks, starting one section right of the origin and stepping by
        /// xsection. Each tick gets a vertical numeric or date label, and the axis title is centred
        /// below.
        /// </summary>
        private void drawXAxis(Graphics gr)
        {
            int i = (int)Math.Round((double)m_pt.X + xsection);
            double j = maxXValue();
          

            SizeF size;

            if (dates == null)
            {
                size = gr.MeasureString(string.Format("{0:F2}", j), m_ftT);
            }
            else
            {
                size = gr.MeasureString(dates[0], m_ftT);
            }

            StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical);  // Define reverse format

            double y2=0;
            for (int k = XLabels-1; k >= 0; k--)
            {
                gr.DrawLine(new Pen(Color.Black, 1), new Point(i, m_endy - 2), new Point(i, m_endy + 2));
                if (dates == null)
                {
                    // As k counts down, the labels rise. With j = 120 and 12 labels they read 10,
                    // 20, … 120, matching the positions drawLine gives those values.
                    y2 = j - (j / XLabels) * k;
                    gr.DrawString(String.Format("{0:0}", y2), m_ftT, new SolidBrush(Color.Black), new Point(i - 6, m_endy + 8), format);
                }
                else
                {
                    // Each tick shows the date of the row plotted at its position, so labels
                    // step by j / XLabels rows.
                    y2 = Math.Round(j / XLabels * (XLabels - k));
                    // With 24 date rows the largest X is 23, so the labels pick dates[2],
                    // dates[4], … dates[23] after rounding 23/12 times 1 to 12.
                    gr.DrawString(dates[(int)y2], m_ftT, new SolidBrush(Color.Black), new Point(i - 6, m_endy + 8), format);
                }
                
                i = i + (int)xsection; //the next point location

            }

            int xofdescr;
            // This uses the vertical label's measured width, read before size is reused for the
            // title, so the title sits below the longest label.
            int yofdescr = (int)Math.Round((((double)m_endy + 15 + size.Width)));
            size = gr.MeasureString(m_xdescr, m_ftaxis);
            xofdescr = (int)Math.Round(((double)(m_endx - m_pt.X - size.Width) / 2) + m_pt.X); // centres the string

            myBlurEffect.ShadowedText(new System.Drawing.Point(xofdescr, yofdescr), m_ftaxis, m_xdescr, Color.LightGray, Color.Black, gr);
            
        }
        /// <summary>
        /// A bubble sort over adjacent pairs that swaps only on a strictly smaller sum, so tables
        /// with equal sums keep their order. Each comparison recomputes both sums.
        /// </summary>
        private void sortarray() //sorts the array in descending order with the larger sum of items at the lowest index
        {
            for (int j = 0; j < m_data.Length; j++)
            {
                for (int i = 0; i < m_data.Length - 1; i++)
                {
                    if (getDTSum(m_data[i]) < getDTSum(m_data[i + 1]))
                        swap(i);

                }
            }
        }
        /// <summary>
        /// Swaps the headings as well as the tables, so each legend label stays with its table.
        /// </summary>
        private void swap(int i)
        {
            DataTable temp;

            temp = m_data[i];
            m_data[i] = m_data[i + 1];
            m_data[i + 1] = temp;

            string tempHeading = m_headings[i];
            m_headings[i] = m_headings[i + 1];
            m_headings[i + 1] = tempHeading;
        }
        private double getDTSum(DataTable dt)
        {
            double sum = 0; //holds the sum of all the items

            for (int j = 0; j < (dt.Rows.Count); j++)
            {

                sum = sum + Convert.ToDouble(dt.Rows[j].ItemArray[1]);
            }

            return sum;
        }
        /// <summary>
        /// Loads a table into the shared values array and overwrites whatever was there. Only the
        /// first row's column 0 decides between date mode and numeric mode.
        /// </summary>
        private void getValues(DataTable dt)
        {
            // An empty table leaves values empty, so nothing is drawn for it.
            if (dt.Rows.Count == 0) { values[0] = new double[0]; values[1] = new double[0]; return; }
            if (dt.Rows[0].ItemArray[0] is DateTime)
            {
                getValues_dates(dt);
                return;
            }
            
            values[0] = new double[dt.Rows.Count];
            values[1] = new double[dt.Rows.Count];
          
            //there should only be two collumns under the x and y axes 
            for (int j = 0; j < (dt.Rows.Count); j++)
            {

                values[0][j] = Convert.ToDouble(dt.Rows[j].ItemArray[0]);
                values[1][j] = Convert.ToDouble(dt.Rows[j].ItemArray[1]);
            }
        }
        /// <summary>
        /// In date mode X is the row index 0 to n-1, so rows are spaced evenly whatever the gaps
        /// between the dates.
        /// </summary>
        private void getValues_dates(DataTable dt)
        {
            values[0] = new double[dt.Rows.Count];
            values[1] = new double[dt.Rows.Count];
            dates = new string[dt.Rows.Count];
            //there should only be two collumns under the x and y axes 
            for (int j = 0; j < (dt.Rows.Count); j++)
            {
                dates[j] = Convert.ToString(Convert.ToDateTime(dt.Rows[j].ItemArray[0]).ToShortDateString());
                
                values[0][j] = Convert.ToDouble(j);
                values[1][j] = Convert.ToDouble(dt.Rows[j].ItemArray[1]);
            }
        }
        /// <summary>
        /// Returns the x where the heading starts so it is centred over the plot. A 160-pixel
        /// heading over the default 400-pixel width gives 70 + 120 = 190.
        /// </summary>
        private int centreHeading(Graphics gr)
        {
            SizeF size; //to hold the values of the string, used to center it
            size = new SizeF(); // blank it
            size = gr.MeasureString(m_descr, m_ftH);
            return (int)Math.Round((m_pt.X + ((double)(m_endx - m_pt.X - size.Width) / 2)));
        }
        private double maxYValue()
        {
            double biggest = 0;

            for (int i = 0; i < values[1].Length; i++)
                if (values[1][i] > biggest)
                    biggest = values[1][i];
            // Starting from 0 means all-negative data gives 0 as the maximum; drawLine then
            // places every point on the axis.
            return biggest;
        }
        /// <summary>
        /// Reads the loaded values and starts from 0, then rounds the result to a whole number.
        /// </summary>
        private double maxXValue()
        {
            double biggest = 0;

            for (int i = 0; i < values[1].Length; i++)
                if (values[0][i] > biggest)
                    biggest = values[0][i];
            return Math.Round(biggest);
        }
        /// <summary>
        /// Calls getValues on every table, so values ends holding the last table and Draw has to
        /// reload the chosen one.
        /// </summary>
        private int getmaxDT() //get the maximum (y) value in each dt and then get the dt with the highest
        {
            double tmax=0;
            int index=0;
            for (int i = 0; i < m_data.Length; i++)
            {
                getValues(m_data[i]);
                // Ties keep the earlier index. If every maximum is 0 or less, index 0 is
                // returned.
                if (tmax < maxYValue())
                {
                    tmax = maxYValue();
                    index = i;
                }
                
            }

            return index;
        }


        #endregion

        /// <summary>
        /// Grows both arrays by one, copying the existing entries. Before the first add m_data is
        /// null, so reading its Length throws and the catch block starts single-entry arrays
        /// instead.
        /// </summary>
        public void f_AddDataTable(DataTable dt, string descr)
        {
            try
            {
                DataTable[] temp = new DataTable[m_data.Length + 1];
                string[] temp2 = new string[m_headings.Length + 1];
                for (int i = 0; i < m_data.Length; i++)
                {
                    temp[i] = m_data[i];
                    temp2[i] = m_headings[i];
                }

                temp[m_data.Length] = dt;
                temp2[m_headings.Length] = descr;
                m_data = null;
                m_data = temp;

                m_headings = null;
                m_headings = temp2;
            }
            catch
            {
                m_data = new DataTable[1]; //first table: start a new array
                m_data[0] = dt;

                m_headings = new string[1];
                m_headings[0] = descr;
            }
        }
        /// <summary>
        /// Needs m_colours from the current Draw. Each entry is a 15-pixel swatch (translucent
        /// fill, solid border) with its heading, stacked 25 pixels apart from the plot's top.
        /// </summary>
        private void drawDescr(Graphics gr)
        {

            for (int i = 0; i < m_headings.Length; i++)
            {
                // The swatch's x offset from the right edge is XLabels pixels, 482 with the
                // defaults, while the text starts at m_endx + 30.
                gr.FillRectangle(new SolidBrush(Color.FromArgb(100, m_colours[i])), new Rectangle(new Point(m_endx + XLabels, m_pt.Y + (i * 25)), new Size(15, 15)));
                gr.DrawRectangle(new Pen(m_colours[i], 1), new Rectangle(new Point(m_endx + XLabels, m_pt.Y + (i * 25)), new Size(15, 15)));
                myBlurEffect.ShadowedText(new Point(m_endx + 30, m_pt.Y + (i * 25)), m_ftT, m_headings[i],
                    Color.LightGray, Color.Black, gr);
            
            }
            
        
        }

        public bool DrawPointValues
        {
            get { return myDrawPointValues; }
            set { myDrawPointValues = value; }
        }
        #region getters and settters

        /// <summary>
        /// The getter and setter use different sums. With the default origin, setting 400 makes
        /// m_endx 470, and reading it back then gives 540.
        /// </summary>
        public int s_Width
        {
            get
            {
                return m_pt.X + m_endx;
            }
            set 
            { 
                m_endx = (m_pt.X + value);
            }
        }
        /// <summary>
        /// The setter adds m_pt.Y as it stands at that moment, so set s_InitialPoint first if both
        /// are used.
        /// </summary>
        public int s_Height
        {
            get
            {
                return m_pt.Y + m_endy;
            }
            set
            {
                m_endy =  (m_pt.Y + value);
            }
        }
        /// <summary>
        /// The setter adds 70 and 50 to leave room for the axis labels. The getter returns the
        /// shifted point, so setting (0, 0) reads back as (70, 50).
        /// </summary>
        public Point s_InitialPoint
        {
            get { return m_pt; }
            set 
            { 
                m_pt.X = value.X + 70; // conpensates for the x and y axes
                m_pt.Y = value.Y + 50; 
            }
        }
        public String s_Heading
        {
            get { return m_descr; }
            set { m_descr = value; }
        }
        public Font s_HeadingFont
        {
            get { return m_ftH; }
            set { m_ftH = value; }
        }
        public String s_X_Description
        {
            get { return m_xdescr; }
            set { m_xdescr = value; }
        }
        public String s_Y_Description
        {
            get { return m_ydescr; }
            set { m_ydescr = value; }
        }
        public Font s_AxisFont
        {
            get { return m_ftaxis; }
            set { m_ftaxis = value; }
        }
        /// <summary>
        /// When true, drawLine skips the curve and the fill and draws the dots in the series colour
        /// instead of gray.
        /// </summary>
        public bool s_isDot
        {
            get { return isDot; }
            set { isDot = value; }
        }
        public bool s_isPlainLine
        {
            get { return isLine; }
            set { isLine = value; }
        }
        /// <summary>
        /// Has an effect only when s_isDot is false, since the fill belongs to the curve branch.
        /// </summary>
        public bool s_isFillLine
        {
            get { return isFillLine; }
            set { isFillLine = value; }
        }
        #endregion
    }
}
